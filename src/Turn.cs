/*
 * Yaws the object at a fixed iTurnForce degrees per second while Left or Right is held, tracking
 * key state in flags set on key-down and cleared on key-up.
 */
using UnityEngine;

public class Turn : MonoBehaviour
{
    private Vector3 currentEulerAngles;

    public bool bTurnRight;
    public bool bTurnLeft;

    public int iTurnForce = 10;


    // Use this for initialization
    void Start ()
    {
        currentEulerAngles = transform.eulerAngles;
    }
	
	// Update is called once per frame
	void Update ()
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

        // Both flags can be set at once; the two steps then cancel and the heading stays put.
        if (bTurnRight)
        {
            currentEulerAngles += new Vector3(0, iTurnForce * Time.deltaTime, 0);
        }

        if (bTurnLeft)
        {
            currentEulerAngles -= new Vector3(0, iTurnForce * Time.deltaTime, 0);
        }

        // Replaces the whole rotation every frame.
        transform.eulerAngles = currentEulerAngles;
    }
}
