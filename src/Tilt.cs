/*
 * Rolls the object 30 degrees about z when Left or Right is pressed, then eases it back toward
 * zero.
 */
using UnityEngine;

public class Tilt : MonoBehaviour
{
    private Vector3 currentEulerAngles;

    public float fTilt;
    public int iTiltForce = 10;

    // Use this for initialization
    void Start ()
    {
        currentEulerAngles = transform.eulerAngles;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(Input.GetKeyDown(KeyCode.RightArrow))
        {
            fTilt = -30;
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            fTilt = 30;
        }

        // Covers a deltaTime fraction of the remaining roll each frame.
        fTilt = Mathf.Lerp(fTilt, 0, Time.deltaTime);
        
        // X and Y stay zero, replacing any other rotation.
        currentEulerAngles = new Vector3(0,0,fTilt);
        transform.eulerAngles = currentEulerAngles;
    }
}
