using UnityEngine;

public class Monaey_Bag_Rotate : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A half turn about local X every frame, not scaled by time, so the bag alternates between
		// two poses.
		transform.Rotate (180, 0, 0);
	}

}
