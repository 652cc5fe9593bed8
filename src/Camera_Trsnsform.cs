using UnityEngine;

public class Camera_Trsnsform : MonoBehaviour {

	public GameObject Target;

	public Camera cam; 
	Vector3 offset;
	// Use this for initialization
	void Start () {
		// Target is looked up once by the Player tag, replacing any Inspector value.
		Target = GameObject.FindGameObjectWithTag ("Player");
		// The camera keeps the offset from the target that it has at the start.
		offset = cam.transform.position - Target.transform.position;
	}
	
	// Update is called once per frame
	void Update () {

		cam.transform.position = Target.transform.position + offset;
		cam.transform.LookAt(Target.transform.position);
	
	}
}
