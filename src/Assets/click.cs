/*
 * Plays the assigned button AudioSource whenever Click is invoked.
 */
using UnityEngine;

public class click : MonoBehaviour
{
        public AudioSource button;
    public void Click()
    {
        button.Play();
    }
}
