using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace SWS{
public class BreakOnCarCollision : MonoBehaviour 
{
        /// <summary>
        /// Static, so every instance shares it; the last trigger entered or left decides it.
        /// </summary>
        public static bool isCarStop = false;
		public  GameObject car;
		
		// Use this for initialization
		void Start () 
		{
		
		}

		// Update is called once per frame
		void Update () 
		{
		
		}

		void OnTriggerEnter(Collider other)
		{
				if (other.tag == "Player") 
				{
				StopAllCoroutines ();
				car.GetComponent<splineMove> ().Pause(0);
				isCarStop = true;
				car.GetComponent<splineMove> ().Pause (0);
				} 
		}


		/// <summary>
		/// The flag clears at once on exit, but the car resumes only ten seconds later; entering
		/// again first cancels that.
		/// </summary>
		IEnumerator OnTriggerExit(Collider other)
		{
				if (other.tag == "Player") 
				{
				isCarStop = false;
				yield return new WaitForSeconds (10);
					car.GetComponent<splineMove> ().Resume ();
				} 
		}
}
}
