/*
 * Moves the player sideways from the horizontal input axis, clamped between two x borders, and
 * passes the axis value to the animator.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    [SerializeField] private float moveSpeed = 10f;
    [SerializeField] private float leftBorder = -3f;
    [SerializeField] private float rightBorder =  3f;

    private Animator animator;   

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        float moveX = Input.GetAxis("Horizontal") * Time.deltaTime * moveSpeed;
        // At speed 10, full input and a 0.02 s frame, the step is 0.2; from x 2.9 that clamps to
        // the right border 3.
        float newX = Mathf.Clamp(transform.position.x + moveX, leftBorder, rightBorder);

        transform.position = new Vector2(newX, transform.position.y);

        animator.SetFloat("MoveX", Input.GetAxis("Horizontal")); 
        animator.SetBool("IsMoving", Mathf.Abs(Input.GetAxis("Horizontal")) > 0.01f); 
    }
}
