/*
 * Pauses this object's splineMove path follower when it enters a trigger tagged Respawn, and
 * resumes it when it leaves one tagged Player. It vibrates the device both times and records the
 * state in isCarStop.
 */
using UnityEngine;
using SWS;

namespace SWS
{
    public class OnTraficCollision : MonoBehaviour
    {
        /// <summary>
        /// The flag is static, so all instances share one value and the latest event from any car
        /// sets it.
        /// </summary>
        public static bool isCarStop = false;
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        void OnTriggerEnter(Collider other)
        {
            if (other.tag == "Respawn")
            {
                Debug.Log("Traffic Collision");
                Handheld.Vibrate();
                isCarStop = true;
                gameObject.GetComponent<splineMove>().Pause(0);
            }
        }
        void OnTriggerExit(Collider other)
        {
            if (other.tag == "Player")
            {
                Handheld.Vibrate();
                isCarStop = false;
                gameObject.GetComponent<splineMove>().Resume();
            }
        }
    }
}
