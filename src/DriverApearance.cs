using UnityEngine;

public class DriverApearance : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;
	public GameObject Player3;
	// Use this for initialization
	void Start () {

		// Activates the driver model for stored Player 1 to 3; unset or other values show none.
		if (PlayerPrefs.GetInt ("Player") == 1) 
		{
			Player1.SetActive (true);
		} 
		if (PlayerPrefs.GetInt ("Player") == 2) 
		{
			Player2.SetActive (true);
		} 
		if (PlayerPrefs.GetInt ("Player") == 3) 
		{
			Player3.SetActive (true);
		} 

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
