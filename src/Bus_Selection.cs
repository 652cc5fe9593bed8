/*
 * Reads the saved SelectBus value on scene start, activates the matching one of six bus objects,
 * then removes the StartApp top banner. Any value outside 1 to 6, including 0 when nothing was
 * saved, leaves every bus inactive.
 */
using UnityEngine;
using StartApp;

public class Bus_Selection : MonoBehaviour {

	public GameObject Bus1;
	public GameObject Bus2;
	public GameObject Bus3;
	public GameObject Bus4;
	public GameObject Bus5;
	public GameObject Bus6;

	// Use this for initialization
	void Start () {


		// Each check rereads the same key, and the values exclude each other, so at most one bus
		// turns on.
		if (PlayerPrefs.GetInt ("SelectBus")  == 1) 
		{
			Bus1.SetActive (true);
			Debug.Log ("Fist Bus Is Activated");
		}
		if (PlayerPrefs.GetInt ("SelectBus") == 2) 
		{
			Bus2.SetActive (true);
			Debug.Log ("2nd Bus Is Activated");
		}
		if (PlayerPrefs.GetInt ("SelectBus") == 3) 
		{
			Bus3.SetActive (true);
			Debug.Log ("3rd Bus Is Activated");
		}
		if (PlayerPrefs.GetInt ("SelectBus") == 4) 
		{
			Bus4.SetActive (true);
			Debug.Log ("3rd Bus Is Activated");
		}
		if (PlayerPrefs.GetInt ("SelectBus") == 5) 
		{
			Bus5.SetActive (true);
			Debug.Log ("3rd Bus Is Activated");
		}
		if (PlayerPrefs.GetInt ("SelectBus") == 6) 
		{
			Bus6.SetActive (true);
			Debug.Log ("3rd Bus Is Activated");
		}
		StartAppWrapper.removeBanner (StartAppWrapper.BannerPosition.TOP);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
