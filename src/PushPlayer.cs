using UnityEngine;

public class PushPlayer : MonoBehaviour
{
    private Vector3 currentEulerAngles;
    private float fInclination;

    private Rigidbody rb;

    public int iPushForce = 10;


    // Use this for initialization
    void Start()
    {
        currentEulerAngles = transform.eulerAngles;
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            // Pushes once per key press, in world +Z and with unit force; iPushForce is not
            // applied.
            rb.AddForce(Vector3.forward);
        }
    }
}
