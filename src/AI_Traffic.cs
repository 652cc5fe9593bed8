/*
 * Freezes this object's Rigidbody for five seconds whenever an object tagged Player enters its
 * trigger, then restores normal physics.
 */
using UnityEngine;
using System.Collections;

public class AI_Traffic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter(Collider col)
	{
		if(col.CompareTag ("Player"))
		{
			Debug.Log ("Bus Coolide with Traffic");
			StartCoroutine (TrafficWait ());
			
		}
	}
	IEnumerator TrafficWait()
	{
		GetComponent<Rigidbody> ().isKinematic = true;
		GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;

		// The wait runs in scaled time, so it lengthens if Time.timeScale is lowered.
		yield return new WaitForSeconds (5f);
		GetComponent<Rigidbody> ().isKinematic = false;
		GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
	}
}
