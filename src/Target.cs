using UnityEngine;

public class Target : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("test");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any trigger contact removes the target, whatever the other object's tag.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.tag);

        Destroy(gameObject);
    }
}   
