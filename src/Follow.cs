using UnityEngine;

public class Follow : MonoBehaviour
{
    public GameObject objTarget;
    public Vector3 v3Pos;
    public int iSmooth = 1;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Only the offset's z (along the target's forward) and y (world up) are used; x is
        // ignored. Example: z = -5, y = 2 puts the camera 5 behind and 2 above.
        transform.position = objTarget.transform.position + v3Pos.z * objTarget.transform.forward + Vector3.up * v3Pos.y;
        transform.rotation = Quaternion.Lerp(transform.rotation, objTarget.transform.rotation, Time.deltaTime * iSmooth);
	}
}
