/*
 * Drives a Rigidbody from the arrow keys: while Up is held it is pushed along its facing, and
 * while Left or Right is held it yaws at a rate scaled by its speed. Key-down and key-up events
 * set flags that persist across frames. Start caches the Rigidbody and the starting angles that
 * Update's helpers then use.
 */
using UnityEngine;

public class Run : MonoBehaviour
{
    private Vector3 currentEulerAngles;
    private float fInclination;

    private Rigidbody rb;

    public bool bForward;
    public bool bTurnRight;
    public bool bTurnLeft;

    public int iPushForce = 10;
    public int iTurnForce = 10;


    // Use this for initialization
    void Start ()
    {
        currentEulerAngles = transform.eulerAngles;
        rb = GetComponent<Rigidbody>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        ForwardMove();
        TurnLeftOrRight();
    }

    void ForwardMove()
    {
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            bForward = true;
        }
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            bForward = false;
        }

        if (bForward)
        {
            rb.AddForce(transform.forward * iPushForce);
            Debug.Log(transform.forward.ToString());
        }
    }

    void TurnLeftOrRight()
    {
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            bTurnRight = true;
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            bTurnRight = false;
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            bTurnLeft = true;
        }
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            bTurnLeft = false;
        }

        if (bTurnRight)
        {
            // Turn step scales with speed, so a body at rest cannot turn; speed 2, iTurnForce 10
            // and deltaTime 0.02 give 0.4 degrees.
            currentEulerAngles += new Vector3(0, rb.velocity.magnitude * iTurnForce * Time.deltaTime, 0);
        }

        if (bTurnLeft)
        {
            currentEulerAngles -= new Vector3(0, rb.velocity.magnitude * iTurnForce * Time.deltaTime, 0);
        }

        // Overwrites the rotation each frame, so physics never changes it.
        transform.eulerAngles = currentEulerAngles;
    }
}
