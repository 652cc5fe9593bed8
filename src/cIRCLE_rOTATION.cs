using UnityEngine;

public class cIRCLE_rOTATION : MonoBehaviour {


	// Update is called once per frame
	void Update () {
		
		// Turns 5 degrees about Z each frame, so spin speed follows frame rate.
		transform.Rotate(0f, 0f, 5);
		
	}
}
