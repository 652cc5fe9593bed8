using UnityEngine;

public class BSU_Selection_Rotation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // One degree per frame, so speed follows frame rate: 60 fps spins 60 degrees per second.
        transform.RotateAround(transform.position, Vector3.up, 1.0f);
    }
}
