// Stand-in for splineMove, the waypoint mover of the Simple Waypoint System store asset. It has
// no path: it moves its object forward at speed each frame unless paused.
using System.Collections;
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public float speed = 5;
		bool paused;

		void Update()
		{
			if (!paused)
				transform.Translate(Vector3.forward * speed * Time.deltaTime);
		}

		/// <summary>
		/// Holds the object for seconds; 0 holds it until Resume.
		/// </summary>
		public void Pause(float seconds)
		{
			paused = true;
			if (seconds > 0)
				StartCoroutine(ResumeAfter(seconds));
		}

		IEnumerator ResumeAfter(float seconds)
		{
			yield return new WaitForSeconds(seconds);
			Resume();
		}

		public void Resume()
		{
			paused = false;
		}
	}
}
