/*
 * Moves a rigidbody from a two-axis input action: the callback stores the latest value, and each
 * physics step turns it into a velocity.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class movment : MonoBehaviour
{
   
    public Rigidbody rb;
    private Vector2 moveInput;

    public void Onkkooe(InputAction.CallbackContext context)
    {
        


        moveInput = context.ReadValue<Vector2>();

        Debug.Log(moveInput.x);

    }


    private void FixedUpdate()
    {
       

        // Normalizing gives full speed 10 for any nonzero input, diagonals included, while zero
        // input stays zero.
        Vector3 move = new Vector3(moveInput.x , 0, moveInput.y).normalized;

        rb.linearVelocity = move * 10f;
        
    }

    private void OnCollisionEnter(Collision collision)
    {
        
    }



   



        
}
