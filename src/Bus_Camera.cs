using UnityEngine;

public class Bus_Camera : MonoBehaviour {

	public GameObject Cube;

	 public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		OrbitAround ();
	
	}

	/// <summary>
	/// Circles Cube around world up at speed degrees per second.
	/// </summary>
	public void OrbitAround()
	{
		
		transform.RotateAround (Cube.transform.position, Vector3.up, speed * Time.deltaTime); // rotates around the default center at a decent speed or wherever you want it to go

	}
}
