using UnityEngine;

/// <summary>
/// Flies along its own forward axis and removes itself after lifeTime seconds, after travelling
/// dist units, or on touching any trigger.
/// </summary>
public class ball : MonoBehaviour
{
    public int speed = 1;
    public double lifeTime = 5;
    public double dist = 10;

    private double spawnTime;
    // Start is called before the first frame update
    void Start()
    {
        spawnTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += speed * Time.deltaTime * transform.forward;

        // dist counts down remaining travel; at speed 1 and dist 10 it runs out after 10 seconds.
        dist -= speed * Time.deltaTime;

        if(Time.time > spawnTime + lifeTime || dist < 0)
        {
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        Destroy(gameObject);
    }
}
