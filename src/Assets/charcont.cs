/*
 * Moves a 2D character sideways each frame from the A and D keys, sets Animator parameters and
 * sprite flipping, and applies an upward impulse jump on W. A ground overlap test around checkbox
 * restores the single jump. Touching a "fire" or "fire2" trigger loads build index 7 and records
 * which tag in a static flag, which survives the scene load and lets tryagain choose index 5 or 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class charcont: MonoBehaviour
{
  public GameObject backsound;
    public float speed;
    int direction = 1;
     bool grounded = true;
     int extrajump = 1;

    public Transform checkbox;
    public LayerMask whatisground;
    
    Rigidbody2D rgd;
    Animator anim;
    Collider2D col;
    float  jumpforce;
    private bool jump;
    int currentscene;
    static bool fire2 = false;
    
    void Awake(){
        anim = GetComponent<Animator>();
        rgd = GetComponent<Rigidbody2D>();

        col = GetComponent<Collider2D>();

    }

    void Start(){
        currentscene = SceneManager.GetActiveScene().buildIndex;
    }
    
   void Update()
   {

       // The test uses a radius 0.5 circle against the whatisground layers.
       grounded = Physics2D.OverlapCircle(checkbox.position, 0.50f, whatisground);

       // Uses last frame's speed and direction, because input is read below; e.g. speed 4,
       // direction -1 and deltaTime 0.02 shift x by -0.08.
       transform.position = new Vector3(transform.position.x + speed*direction*Time.deltaTime, transform.position.y, transform.position.z);
    
  

    if(grounded) 
    {
        anim.SetBool("grounded", grounded);
       
        jumpforce = 0.0f;

       extrajump = 1;
    
  
    }

    

    if(Input.GetKey(KeyCode.A))
    {
        speed = 4.0f;
        direction = -1;
      
        anim.SetFloat("speed", speed);

        GetComponent<SpriteRenderer>().flipX = true;
        
    
    }
     
     
    else if(Input.GetKey(KeyCode.D))
    {
        speed = 4.0f;
        direction = 1;
      anim.SetFloat("speed", speed);

        GetComponent<SpriteRenderer>().flipX = false;
    }
    else{
    speed = 0.0f;
    anim.SetFloat("speed", speed);

    }


     Jump();
       
       
   }

void Jump ()
{

    // extrajump is refilled only while grounded, so one W press is allowed per landing, whether in
    // the air or on the ground.
    if (extrajump > 0 && Input.GetKeyDown(KeyCode.W)) 
    {
     
        anim.SetTrigger("jump");
        grounded = false;
        rgd.AddForce(new Vector2(0, 4.0f), ForceMode2D.Impulse);
        extrajump--;
        
    }

    else if(extrajump == 0 && Input.GetKeyDown(KeyCode.W) && grounded == true)
    {
        rgd.AddForce(new Vector2(0, 4.0f), ForceMode2D.Impulse);
    }}
  

 public void nextcharacter()
    {
        
        SceneManager.LoadScene(currentscene+1);
       
    }

private void OnTriggerEnter2D(Collider2D collision){
    if(collision.gameObject.CompareTag("fire")){
        SceneManager.LoadScene(7);
        fire2 = false;
    }
    if(collision.gameObject.CompareTag("fire2")){
        SceneManager.LoadScene(7);
        fire2 = true;
    }
}

public void tryagain(){
    if(!fire2){
    SceneManager.LoadScene(5);
    }
    if(fire2){
    
    SceneManager.LoadScene(6);
    }
}

public void playagain(){
    SceneManager.LoadScene(0);
}

public void backsounddelete(){
    Destroy (backsound.gameObject);
}

}
