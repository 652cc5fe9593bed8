/*
 * Handles the in-game UI buttons of a driving scene: pause and resume, scene loads, camera and
 * light toggles, steering mode and sound. Start sets up the Unity Ads and Heyzap services and
 * drops time to a near-stop, so the scene stays frozen until Remove_I_Penal, OnResume or home sets
 * Time.timeScale back to 1. The sound choice is stored in PlayerPrefs under SoundCheck and
 * restored on each Start. The counters f and i keep toggle state between clicks.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using EasyRoads3D;
using System.Collections.Generic;
using SWS;
using UnityEngine.Advertisements;
using Heyzap;


namespace SWS{
public class CanvasBtn : MonoBehaviour {

	public GameObject MiniMap;
	public GameObject CFCanvas;
	public GameObject drive_Cam;
	public GameObject Driver;

	public GameObject RccCam1;
	public GameObject Cam1;
	public GameObject innerCam1;
	public GameObject timer;
	public GameObject F_light;
	public GameObject B_light;
	public GameObject R_light;

	public GameObject RccCam2;
	public GameObject Cam2;
	public GameObject innerCam2;
	public GameObject I_penal;
	public GameObject  T;
	public GameObject  R;
	public GameObject F;
	public GameObject Right;
	public GameObject Left;

	public GameObject Bus2_Driver_Cam;
	public GameObject Bus4_Driver_Cam;
	public GameObject Bus3_Driver_Cam;
	public GameObject Bus5_Driver_Cam;
	public GameObject Bus6_Driver_Cam;

	/// <summary>
	/// Click counters: i drives changecamera and f drives Lights, and each returns to 0 after every
	/// second press.
	/// </summary>
	int i=0;
	int f=0;
	public GameObject Pause_Penal;
	public GameObject ster;
	public GameObject tillt;
	public GameObject both;
	public GameObject playerCar;

	public GameObject SoundOn;
	public GameObject SoundOff;
	public GameObject loadingpannel;


		// Use this for initialization
		void Start () {

			Advertisement.Initialize("UNITY_ADS_GAME_ID");
			HeyzapAds.start("HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

			HZVideoAd.fetch ();
			HZInterstitialAd.fetch ();

			// A tiny non-zero timeScale leaves the scene effectively paused until a button
			// restores it to 1.
			Time.timeScale = 0.00001f;
			// SoundCheck starts at 1 when it was never saved, so sound begins on; 1 means on, 2
			// means off.
			if (PlayerPrefs.GetInt ("SoundCheck") == 0)
				PlayerPrefs.SetInt ("SoundCheck",1);

			F_light.SetActive (false);

			if (PlayerPrefs.GetInt ("SoundCheck") == 1) 
			{
				SoundOn.SetActive (true);
				SoundOff.SetActive (false);

				 AudioListener.volume = 1.0f;
			} 
			else if (PlayerPrefs.GetInt ("SoundCheck") == 2) 
			{
				SoundOff.SetActive (true);
				SoundOn.SetActive (false);

				 AudioListener.volume = 0f;
			}
		}

		public void Lights()
		{
		// f goes 1 then 2: odd presses turn the front light on, and even presses turn it off and
		// reset f to 0.
		f++;
		if (f==1) 
		{		
				Debug.Log ("Lights");
			F_light.SetActive (true);
			f=1;
			}
		if (f == 2) 
		{
			Debug.Log ("Lightsoff");
			F_light.SetActive (false);
				f = 0;
			} 
		
		}
			public void changecamera()
		    {
		// The first press shows Cam1; the second shows RccCam1 and resets i to 0, so presses
		// alternate between the two views.
		i++;	
		if(i == 2)
			{
				RccCam1.SetActive (true);
				Cam1.SetActive (false);
				innerCam1.SetActive (false);
			i = 0;

			}
		if(i == 1)
			{
				Cam1.SetActive (true);
				RccCam1.SetActive (false);
				innerCam1.SetActive (false);
			}
			
		  }
	
		// Update is called once per frame
		void Update () {
			
		}
		
		public void OnPause()
		{
			
			Pause_Penal.SetActive (true);
			timer.SetActive (false);
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			}
		}
		public void OnResume()
		{
			
			timer.SetActive (true);
			Pause_Penal.SetActive (false);
			// Resuming also releases the near-stop set in Start.
			Time.timeScale = 1;
		}
		public void OnNext()
		{
		PlayerPrefs.SetInt ("Modes",1);
			Application.LoadLevel ("SceneMain");
		}
		
		public void OnReplay()
		{
			
			Application.LoadLevel ("Scene1");
		}
		
		public void home()
		{
		Time.timeScale = 1;

		loadingpannel.SetActive (true);
		StartCoroutine (GoToHome ());
		}

		/// <summary>
		/// The one-second wait runs in scaled time, which home has just set to 1, so it finishes in
		/// real time before the ad and the load of scene 0.
		/// </summary>
		IEnumerator GoToHome(){

		yield return new WaitForSeconds (1f);
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
		Application.LoadLevel (0);
	}


		public void Steer()
		{
	
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			RCC_Settings.Instance.useAccelerometerForSteering = false;

		ster.SetActive (false);
		both.SetActive (true);
		}

		/// <summary>
		/// Turns off both wheel and accelerometer steering in the shared RCC settings and swaps the
		/// buttons back, undoing Steer.
		/// </summary>
		public void Both()

		{
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			RCC_Settings.Instance.useAccelerometerForSteering = false;

		ster.SetActive (true);
		both.SetActive (false);

		}

		public void RateUs()
		{
		
		Application.OpenURL("market://details?id=com.example.busgame");
		}


	    public void SoundOnn() 
		{
			SoundOff.SetActive (false);
			SoundOn.SetActive (true);

			AudioListener.volume = 1.0f;
		PlayerPrefs.SetInt ("SoundCheck",1);
		}
		public void SoundOf() 
		{
		
			SoundOn.SetActive (false);
			SoundOff.SetActive (true);

			AudioListener.volume = 0f;
		PlayerPrefs.SetInt ("SoundCheck",2);
		}

		public void Remove_I_Penal()
		{
	     // Dismissing the intro panel starts play: time returns to normal, every driver camera is
	     // switched off, and RccCam1 becomes the view with the controls and minimap shown.
	     Time.timeScale = 1;
		I_penal.SetActive (false);
		timer.SetActive (true);
		R.SetActive (true);
		F.SetActive (true);

		drive_Cam.SetActive (false);
		Bus2_Driver_Cam.SetActive (false);
		Bus3_Driver_Cam.SetActive (false);
		Bus4_Driver_Cam.SetActive (false);
		Bus5_Driver_Cam.SetActive (false);
		Bus6_Driver_Cam.SetActive (false);
		RccCam1.SetActive (true);
		CFCanvas.SetActive (true);
		MiniMap.SetActive (true);
		}

		public void Walk()
		{
		
		PlayerPrefs.SetInt ("Driver_Walk", 1);
		}

}
}
