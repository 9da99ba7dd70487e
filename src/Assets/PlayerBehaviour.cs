using UnityEngine;

public class PlayerBehaviour : MonoBehaviour
{
    [HideInInspector] public bool jump; // Variable to check whether or not the player should jump
    public float jumpForce; // How high the player can go while staying in the air
    public Transform groundCheck;  // Used to check if the player is on the ground to allow him to jump
    private bool grounded; // Determines whether the player is on the ground or in the air

    private Animator anim;
    private Rigidbody2D rb2d; // Rigidbody component reference
    public float jumpSpeed = 5f;

    void Awake()
    {
        anim = GetComponent<Animator>();
        
        // Setting up reference to rigidbody component
        rb2d = GetComponent<Rigidbody2D>();

        anim.SetBool("IsRunning", true);
    }

    void Update()
    {
        // Checks whether or not the player is on the ground or the middle of a jump
        grounded = Physics2D.Linecast(transform.position, groundCheck.position, 1 << LayerMask.NameToLayer("Blocking"));

        // Grounded is rechecked every frame against the Blocking layer only.
        if (grounded)
        {
            // Resetting on landing makes the next airborne hold ramp up again from jumpSpeed.
            jumpForce = 0;
            anim.SetBool("IsJumping", false);
            anim.SetBool("Grounded", true);

            if (Input.GetKeyDown(KeyCode.Space))
            {
                jumpForce = jumpSpeed;
                anim.SetTrigger("Jumps");
                // Impulse applies the whole take-off push at once.
                rb2d.AddForce(new Vector2(0, jumpForce), ForceMode2D.Impulse);
            }
        }
        else
        {
            anim.SetBool("Grounded", false);

            // With jumpSpeed 5, holding Space after take-off adds forces of 10, 15, ... 50, then
            // stops once jumpForce reaches 50.
            if (Input.GetKey(KeyCode.Space) && jumpForce < 50)
            {
                jumpForce += jumpSpeed;
                anim.SetBool("IsJumping", true);
                // Default Force mode, so each frame adds a smaller push than the take-off impulse.
                rb2d.AddForce(new Vector2(0, jumpForce));
            }
        }
    }
}
