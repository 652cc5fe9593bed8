using UnityEngine;

public class rotation : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns 60 degrees per second about Z, scaled by frame time, so a full turn takes 6
        // seconds.
        transform.Rotate(new Vector3(0, 0, 60) * Time.deltaTime);
    }
}
