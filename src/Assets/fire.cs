using UnityEngine;

public class fire : MonoBehaviour
{
    public GameObject cavas;
    SpriteRenderer spr;
    public GameObject man;


    // Start is called before the first frame update
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {
     
    }

    /// <summary>
    /// Shows the canvas when the player touches this object; tryagain hides it again.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision){
        if(collision.gameObject.CompareTag("Player")){
            cavas.gameObject.SetActive(true);
            
        }
    }

    public void tryagain(){
        cavas.gameObject.SetActive(false);
       
    }

    
}
