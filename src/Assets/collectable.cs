/*
 * On Player contact, plays a sound, shows a canvas and picks a multiplication question scaled by
 * build index, publishing a, b, product c and slot d statically for another script.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class collectable : MonoBehaviour
{  
    public static int a;
    public static int b;
    public static int c;
    public static int d;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            applesound.Play();
            canvas.gameObject.SetActive(true);
             // Integer Random.Range excludes the maximum, so d is 1, 2 or 3, and scene 1 gives a =
             // 2 with b from 10 to 29.
             d = Random.Range(1, 4);
            if(currentscene == 1){
                    a = Random.Range(2, 3);
                    b = Random.Range(10, 30);
                }
                else if(currentscene == 2){
                    a = Random.Range(3, 5);
                    b = Random.Range(10, 30);
                }
                else{
                    a = Random.Range(4, 8);
                    b = Random.Range(11, 50);
                }
            c = a*b;

          
          
            Destroy (apple.gameObject);
             Destroy (other.gameObject);

        }
        
    }

public AudioSource applesound;

public GameObject other;
public GameObject apple;
    
    int currentscene;
   public GameObject canvas;

    void Start()
    {
        currentscene = SceneManager.GetActiveScene().buildIndex;
        
    }


}
