/*
 * Loads the next scene in build order, the current build index plus one, when a Player-tagged
 * collider enters the trigger or start is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class nextlevel : MonoBehaviour
{
    int currentscene;

     void Start()
    {

        currentscene = SceneManager.GetActiveScene().buildIndex;
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            SceneManager.LoadScene(currentscene+1);
        }

    }

public void start(){
    SceneManager.LoadScene(currentscene+1);
}
   
}
