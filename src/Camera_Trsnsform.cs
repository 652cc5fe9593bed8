using UnityEngine;

public class Camera_Trsnsform : MonoBehaviour {

	public GameObject Target;

	public Camera cam; 
	// Use this for initialization
	void Start () {
		// Target is looked up once by the Player tag, replacing any Inspector value.
		Target = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {

		cam.GetComponent<Camera>().transform.position = Target.transform.position;
		cam.transform.LookAt(Target.transform.position);
	
	}
}
