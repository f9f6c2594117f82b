using UnityEngine;

/// <summary>
/// Spawns one copy of goBall every fSpeed seconds of game time, at this object's pose.
/// </summary>
public class SpawnBall : MonoBehaviour
{
    public GameObject goBall;
    public float fSpeed = 0.2f;
    private int iCount = 1;
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Compares against a schedule, not a timer, so one spawn per frame at most; after a long
        // stall it catches up over several frames.
        if (Time.time > iCount * fSpeed)
        {
            Instantiate(goBall, transform.position, transform.rotation);
            iCount++;
        }
    }
}
