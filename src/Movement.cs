/*
 * Pushes the player's rigidbody forward every frame and sideways while A or D or the public button
 * methods hold a direction flag. It also plays a bounce sound and shows the collider name on
 * contact, respawns the player after a fall, and returns to the previous scene on request.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Movement : MonoBehaviour
{
    public Rigidbody rb;
    public float Foward = 10f;
    public float SideForce = 10f;

    /// <summary>
    /// The keys and the Left/Right Down/Up methods both write these flags, so whichever input came
    /// last sets them.
    /// </summary>
    bool moveLeft = false;
    bool moveRight = false;

    public Vector3 playerPosition;

    public Text stagetext;
 
    void OnCollisionEnter(Collision collision)
    {
        // Uses the first GameManager found in the scene.
        stagetext.text = collision.collider.name;
        FindObjectOfType<GameManager>().Play("Bounce");
    }
   
    void Update()
    {
        if(Input.GetKeyDown("a"))
        {
            moveLeft = true;
        }

        if(Input.GetKeyDown("d"))
        {
            moveRight = true;
        }

        if(Input.GetKeyUp("a"))
        {
            moveLeft = false;
        }

        if(Input.GetKeyUp("d"))
        {
            moveRight = false;
        }

        if(moveLeft)
        {
            // Force is scaled by the frame time, so faster frame rates push less per frame.
            rb.AddForce(-SideForce * Time.deltaTime,0,0,ForceMode.Force);
        }

        if(moveRight)
        {
            rb.AddForce(SideForce * Time.deltaTime,0,0,ForceMode.Force);
        }
        
        rb.AddForce(0,0,Foward * Time.deltaTime);

        // A fall below y = -2 moves the player back to playerPosition and clears its velocity.
        if(transform.position.y < -2f)
        {
            transform.position = playerPosition;
            rb.velocity = new Vector3(0,0,0);
        }

        // The single | evaluates all three key checks, and any one of them being true triggers the
        // action.
        if(Input.GetKeyDown("q") | Input.GetKeyDown("escape") | Input.GetKeyDown ("e"))
        {
            ButtonQuit();
        }
    }

    //Main Menu
    public void ButtonQuit(){
        Debug.Log ("Main Menu");
        // Loads the previous scene in build order, so index 1 loads 0.
        SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex -1);
    }


    public void LeftDown()
    {
        moveLeft = true;
    }

    public void RightDown()
    {
        moveRight = true;
    }

    public void LeftUp()
    {
        moveLeft = false;
    }

    public void RightUp()
    {
        moveRight = false;
    }

}
