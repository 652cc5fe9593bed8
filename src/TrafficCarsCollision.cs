using UnityEngine;

public class TrafficCarsCollision : MonoBehaviour
{
    public GameObject LevelFailed;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "TrafficCar")
        {
            Handheld.Vibrate();
            Handheld.Vibrate();
            // Freezes physics and scaled timers until another scene resets timeScale. LevelFailed
            // must be assigned.
            Time.timeScale = 0;
            AudioListener.volume = 0;
            LevelFailed.SetActive(true);
        }
    }
}
