/*
 * Runs a timed passenger-pickup driving game from the object this component sits on. Start reads
 * the saved "Level" index from PlayerPrefs, moves this object to that level's starting point, sets
 * the countdown and activates checkpoint 0 of that level's array. After that, OnTriggerEnter does
 * the work each time the player touches a tagged trigger. It deactivates the current checkpoint,
 * activates the next one and points Target at it, and Update turns the arrow toward Target every
 * frame. Many steps also start Black, Wait or DriverWait, which fade out the black screen or
 * freeze this object's Rigidbody for some seconds. A level's "back" trigger adds 800 coins, stores
 * an unlock value and starts CompeleteLevel, which offers an ad before showing the completion
 * panel.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using Heyzap;
using UnityEngine.Advertisements;
using UnityStandardAssets.Effects;

namespace SWS
{
	/// <summary>
	/// Must sit on an object that has both a Rigidbody and a trigger-capable collider. Wait and
	/// DriverWait fetch the Rigidbody on each call and need it present, and OnTriggerEnter only
	/// fires through the collider.
	/// </summary>
	public class Game_Play : MonoBehaviour
	{

        /// <summary>
        /// Continue-or-fail panel. OnTriggerEnter shows it when demage reaches 18, and Update shows
        /// it on every frame once timer is at or below zero. NoWatchVideo and WatchVideo hide it
        /// again.
        /// </summary>
        public GameObject Resume_p;
        /// <summary>
        /// World objects for the later levels. Start switches them on only when the saved level is
        /// above 9, and nothing here switches them off.
        /// </summary>
        public GameObject Environment;
        /// <summary>
        /// Full-screen cover that many checkpoints switch on just before starting Black. Black
        /// turns it off after its delay. When two Black coroutines overlap, whichever finishes
        /// first uncovers the screen.
        /// </summary>
        public GameObject Black_Screen;
		public GameObject PlayerUI;
        public GameObject RCCCanvas;
		/// <summary>
		/// Warning shown on every "Respawn" contact. DriveCarefully hides it three seconds later.
		/// </summary>
		public GameObject DriveCarefuly;
		public GameObject Steering;
		/// <summary>
		/// Third-person view or character. A "Driver" trigger hides it, and DriverWait shows it
		/// again once its freeze has ended.
		/// </summary>
		public  GameObject Third_Person;
		public GameObject Pessenger;
		/// <summary>
		/// driver1, Driver2 and driver3 are chosen by the saved "Player" value 1, 2 or 3 when a
		/// "Driver" trigger is hit. Any other value activates none of them.
		/// </summary>
		public GameObject driver1;
		public GameObject driver3;
		public GameObject Driver2;
		public GameObject First_Level_Gate;
		public GameObject Drop_Pessenger;
		/// <summary>
		/// SoundOn and SoundOff are shown one at a time by SoundOnn and SoundOf, so exactly one of
		/// the pair is visible after either call.
		/// </summary>
		public GameObject SoundOn;
		public GameObject SoundOff;
		/// <summary>
		/// Pickup camera that many checkpoints switch on together with a Wait coroutine. Every Wait
		/// turns it off when its delay ends, so this view lasts as long as the shortest running
		/// Wait.
		/// </summary>
		public GameObject pessengerCam;
        /// <summary>
        /// Second passenger camera. Drop-off checkpoints and back triggers switch it on. In this
        /// class only the "Last_Person" trigger switches it off.
        /// </summary>
        public GameObject pessengerCam2;
        /// <summary>
        /// Panel shown while CompeleteLevel counts down its delay. It is replaced by Compelete
        /// afterwards.
        /// </summary>
        public GameObject C_penal;
		/// <summary>
		/// Door and close_Door mark the opened and closed door states. Pickup checkpoints switch
		/// Door on, and "Last_Person" swaps Door off and close_Door on.
		/// </summary>
		public GameObject Door;
		public GameObject close_Door;
		/// <summary>
		/// Camera used for the opening shot. Start switches it on, and it stays on until a level's
		/// start trigger runs DriverWait to the end.
		/// </summary>
		public GameObject Start_Cam;
		public GameObject Driver_Button;
		public GameObject I_Peanl;
		public GameObject Driver_Cam;
		public GameObject RccCam;
		/// <summary>
		/// TimeText shows timer and CoinsText shows Coin. Update writes both on every frame, so
		/// both must be assigned before the first frame.
		/// </summary>
		public GameObject time;
		public Text  TimeText;
		public GameObject Coins;
		public Text  CoinsText;
		public GameObject Men;
		public GameObject girl;
		/// <summary>
		/// Pointer that Update turns toward Target on every frame.
		/// </summary>
		public GameObject arrow;

		/// <summary>
		/// The checkpoint the player should drive to next. Each checkpoint step in OnTriggerEnter
		/// sets it to the object just activated. Start does not assign it, so it must already refer
		/// to an object when the first Update runs.
		/// </summary>
		public GameObject Target;
		public bool canControl=true;

		/// <summary>
		/// Spawn transforms indexed by the saved level. It needs at least level + 1 entries, so
		/// level 19 needs 20.
		/// </summary>
		public GameObject[] starting_Point;
		/// <summary>
		/// One root object per level, indexed from 0. Start activates the entry at the saved level.
		/// On every trigger contact, OnTriggerEnter reads entries 0 to 19 to test them for null, so
		/// the array must hold at least 20 elements or that method throws before reaching later
		/// checks.
		/// </summary>
		public GameObject[] Levels;
		/// <summary>
		/// Level_1 to Level_20 are ordered checkpoint chains. The saved level n uses array
		/// Level_(n+1). Start activates element 0, and each matching trigger hides element i, shows
		/// element i + 1 and makes it the Target. Each array must be long enough for the highest
		/// index its region of OnTriggerEnter uses.
		/// </summary>
		public GameObject[] Level_1;
		public GameObject[] Level_2;
		public GameObject[] Level_3;
		public GameObject[] Level_4;
		public GameObject[] Level_5;
		public GameObject[] Level_6;
		public GameObject[] Level_7;
		public GameObject[] Level_8;
		public GameObject[] Level_9;
		public GameObject[] Level_10;
		public GameObject[] Level_11;
		public GameObject[] Level_12;
		public GameObject[] Level_13;
		public GameObject[] Level_14;
		public GameObject[] Level_15;
		public GameObject[] Level_16;
		public GameObject[] Level_17;
		public GameObject[] Level_18;
        public GameObject[] Level_19;
        public GameObject[] Level_20;
        /// <summary>
        /// Failure panel. A "Water" contact or NoWatchVideo shows it.
        /// </summary>
        public GameObject Fail;
		/// <summary>
		/// Success panel. CompeleteLevel shows it once its delay ends.
		/// </summary>
		public GameObject Compelete;
		public GameObject Pause;
		/// <summary>
		/// Seconds left in the level. Start sets it per level, Update subtracts Time.deltaTime from
		/// it, WatchVideo adds 10 and NoWatchVideo sets it to 1.
		/// </summary>
		public float  timer;
		/// <summary>
		/// Number of "Respawn" contacts since the level started or since WatchVideo last reset it.
		/// OnTriggerEnter maps particular counts to health slider values.
		/// </summary>
		public  int demage;
		/// <summary>
		/// Float copy of the saved "Coins" integer, refreshed every frame so CoinsText can format
		/// it.
		/// </summary>
		public float Coin;
		public GameObject etc;
		/// <summary>
		/// Health bar read as 0 to 100. It starts at 100 and is lowered in steps by the "Respawn"
		/// branch.
		/// </summary>
		public Slider sliderhealth;
        /// <summary>
        /// Saved level index cached by Start. Both the starting point and the Levels entry are
        /// chosen from it.
        /// </summary>
        private int level;

        private void Awake(){
		}
		private void Start()
		{
            // Initialises Unity Ads. Every later Advertisement.Show call in this class is guarded
            // by Advertisement.IsReady, so nothing is shown until an ad has loaded.
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

         
            // Starts Heyzap and requests a video ad and an interstitial. CompeleteLevel shows the
            // Heyzap video when Unity Ads has nothing ready and HZVideoAd reports one available.
            HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
			HZVideoAd.fetch();

			HZInterstitialAd.fetch();
            
            // A demage of zero means no hits yet, so the health bar is filled to 100. A non-zero
            // value left in demage leaves the slider as it is.
            if (demage == 0) {
				sliderhealth.value = 100;
			}

            // PlayerPrefs.GetInt returns 0 for a key that was never set, so a first run counts as
            // level 0 and takes this branch. Exactly one of etc and Environment is switched on,
            // with 9 as the boundary.
            if (PlayerPrefs.GetInt("Level") <= 9)
            {
                etc.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Level") > 9)
            {
                Environment.SetActive(true);
            }




            // Opening camera on. Each level block below sets it again, and DriverWait switches it
            // off.
            Start_Cam.SetActive (true);


			// Time.timeScale carries over between scene loads in Unity, so it is reset here. The
			// countdown in Update and the WaitForSeconds delays both run on scaled time.
			Time.timeScale = 1;

            // Only indices 0 to 19 match one of the blocks below. Any other saved value still
            // places the object, but it leaves timer at its inspector value and activates no
            // checkpoint.
            level=PlayerPrefs.GetInt("Level");
            Debug.Log("Level Activated"+level);

            // Every block does the same four things with its own countdown: place this object at
            // starting_Point[level], set timer in seconds, and activate element 0 of the level's
            // chain. For example, a saved level of 5 gives timer 170 and activates Level_6[0], and
            // Update then counts 170 down to 0.
            if (level==0) {
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 127;
                Debug.Log("Level1 Is activated");
                Level_1[0].SetActive (true);
                    }
            if (level==1) {
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 100;
                Time.timeScale = 1;
                Level_2[0].SetActive (true);
            }
            if (level==2) {
              Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 130;
                Time.timeScale = 1;
                Level_3[0].SetActive (true);
             }
            if (level==3) {
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 130;
                Time.timeScale = 1;
                Level_4[0].SetActive (true);
             }
            if (level==4) {
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 130;
                Time.timeScale = 1;
                Level_5[0].SetActive (true);
            }
            if (level==5) {
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 170;
                Time.timeScale = 1;  
                Level_6[0].SetActive (true);
            }
			if(level==6){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 180;
                Time.timeScale = 1;
				Level_7[0].SetActive (true);
			}
			if(level==7){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 130;
                Time.timeScale = 1;
				Level_8[0].SetActive (true);
			}
			if(level==8){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 180;
                Time.timeScale = 1;
				Level_9[0].SetActive (true);
			}
			if(level==9){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 150;
                Time.timeScale = 1;
				Level_10[0].SetActive (true);
			}
			if(level==10){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 100;
                Time.timeScale = 1;
				Level_11[0].SetActive (true);
			}
			if(level==11){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 100;
                Time.timeScale = 1;
				Level_12[0].SetActive (true);
			}
			if(level==12){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 150;
                Time.timeScale = 1;
				Level_13[0].SetActive (true);
			}
			if(level==13){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 150;
                Time.timeScale = 1;
				Level_14[0].SetActive (true);
			}
			if(level==14){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 170;
                Time.timeScale = 1;
				Level_15[0].SetActive (true);
			}
			if(level==15){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 170;
                Time.timeScale = 1;
				Level_16[0].SetActive (true);
			}
			if(level==16){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 170;
                Time.timeScale = 1;
				Level_17[0].SetActive (true);
			}
			if(level==17){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 130;
                Time.timeScale = 1;
				Level_18[0].SetActive (true);
			}
			if(level==18){
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 150;
                Time.timeScale = 1;
				Level_19[0].SetActive (true);
			}
            if (level == 19)
            {
                Start_Cam.SetActive(true);
                transform.position = starting_Point[level].transform.position;
                transform.rotation = starting_Point[level].transform.rotation;
                timer = 200;
                Time.timeScale = 1;
                Level_20[0].SetActive(true);
            }

            // Runs for every index, including values no block above matched. level therefore has to
            // stay within Levels' length.
            Levels [level].active = true;
			
	    }
		
		 /// <summary>
		 /// Unity calls this once for each trigger collider this object's collider enters. The
		 /// branches are separate ifs on the tag, and a GameObject has a single tag, so one contact
		 /// matches one branch at most. Every contact also evaluates all twenty Levels null guards,
		 /// whatever the tag.
		 /// </summary>
		 public void OnTriggerEnter (Collider col){
			 // Hazard contact: show the warning for three seconds, then count the hit.
			 if (col.CompareTag ("Respawn"))  {
				 
				DriveCarefuly.SetActive(true);
				StartCoroutine(DriveCarefully(3f));
				
				// The health bar only changes when the count lands exactly on a threshold: 2 gives
				// 95, 5 gives 90, 7 gives 80, 9 gives 70, 11 gives 55, 13 gives 40, 16 gives 20
				// and 18 gives 0. For example, the third and fourth hits leave the bar at 95.
				// Counts above 18 match no branch and change nothing.
				demage=demage+1;
                if (demage==2) {
						sliderhealth.value = 95;
					}
				 

				if(demage==5){
					sliderhealth.value=(90f);
				}
				else if(demage==7){
					sliderhealth.value=(80f);
					
				}
				else if(demage==9){
					sliderhealth.value=(70f);
					
				}
				else if (demage == 11) {
					sliderhealth.value=(55f);

					}
				else if (demage== 13) {
					sliderhealth.value=(40f);
					}

				else if (demage == 16) {
						sliderhealth.value=(20f);

					}
				else if (demage== 18) {
					// The eighteenth hit empties the bar and opens the continue-or-fail panel.
					// WatchVideo is what resets demage and refills the bar.
					sliderhealth.value=(0f);
					Debug.Log("100% demage");
				    Resume_p.SetActive(true);
					}
				    else{

				}
			 }
             // Water ends the run: an ad is shown if one is ready, then the Fail panel. Time and
             // physics are not stopped here.
             if (col.CompareTag("Water"))
             {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                Debug.Log("this is water");
                Fail.SetActive(true);
             }
			 // Touching a "Person" trigger removes that object. Because the object is destroyed,
			 // it cannot fire again.
			 if (col.CompareTag("Person"))  {
				 Destroy (col.gameObject);
			 }
				 

			      // Boarding point. The saved "Player" value picks which driver model appears, the
			      // third-person view and PlayerUI are hidden, and the vehicle canvas, camera and
			      // I_Peanl are shown. The trigger object is destroyed, so this runs once per
			      // boarding point.
			      if(col.CompareTag("Driver")){
					Driver_Cam.SetActive (true);

					if (PlayerPrefs.GetInt ("Player") == 1) {
						driver1.SetActive (true);
					}

					if (PlayerPrefs.GetInt ("Player") ==2) {
						Driver2.SetActive (true);
					}

					if(PlayerPrefs.GetInt("Player")==3){
						driver3.SetActive (true);
					}


					Black_Screen.SetActive(true);
					StartCoroutine (Black (3f));

					PlayerUI.SetActive (false);

					// The time scale is set back to 1 so that the Black coroutine started just
					// above can count down even if play was paused.
					Time.timeScale = 1;
					Third_Person.SetActive (false);
					Destroy (col.gameObject);
                    RCCCanvas.SetActive(true);
					I_Peanl.SetActive (true);
					Driver_Cam.SetActive (true);

				}


               
		          // Final passenger drop: the second passenger camera goes off, the door swaps to
		          // its closed state, and the screen is covered for three seconds. The trigger is
		          // destroyed so the drop cannot repeat.
		          if (col.CompareTag("Last_Person")){
                pessengerCam2.SetActive(false);
				Door.SetActive(false);
				close_Door.SetActive(true);
				
				Black_Screen.SetActive(true);
				StartCoroutine (Black (3f));
				Destroy (col.gameObject);	
					}



		         #region Levels

              // The guard only checks that the Levels entry is assigned; it does not check that
              // this level is the one being played. Which triggers can actually be touched depends
              // on which checkpoint objects are active, and Start only activates the chain of the
              // saved level.
              if( Levels[0]!=null) {
		          // Level 1 start: move from checkpoint 0 to 1. DriverWait freezes the Rigidbody
		          // for 7 seconds, then restores the third-person view and drops the opening
		          // camera.
		          if (col.CompareTag("Start")){
		

						Level_1 [0].SetActive	(false);
						Level_1 [1].SetActive	(true);
						StartCoroutine (DriverWait (7f));

						Target = 	Level_1 [1];
					}

					// Pickup stop: cover the screen, open the door and switch to the pickup
					// camera. Wait(15) holds the vehicle still for 15 seconds, then turns the
					// pickup camera off.
					if (col.CompareTag("Chk_point_1")){
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));

						Level_1 [1].SetActive	(false);
						Level_1 [2].SetActive	(true);
						pessengerCam.SetActive (true);
			            Door.SetActive(true);

					Target = 	Level_1 [2];
						StartCoroutine (Wait (15f));
					}

					// Next leg toward checkpoint 3. The First_Level_Gate object is switched on at
					// the same time.
					if (col.CompareTag("Chk_point_2")){
						StartCoroutine (Black (3f));
						First_Level_Gate.SetActive (true);

						Level_1 [2].SetActive	(false);
						Level_1 [3].SetActive	(true);
					Target = 	Level_1 [3];
					}

					if (col.CompareTag("Chk_point_3")){


						Level_1 [3].SetActive	(false);
						Level_1 [4].SetActive	(true);

					Target = 	Level_1 [4];
					}

		 			 // Level 1 hands out its 800 coins here, at the end point, and not in its back
		 			 // trigger as the later levels do. Update shows the new total on the next
		 			 // frame because it reads "Coins" on every frame.
		 			 if (col.CompareTag("End_State")){

						Level_1 [4].SetActive	(false);
						Level_1 [5].SetActive	(true);
						StartCoroutine (Wait (5f));
                        pessengerCam2.SetActive(true);

						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
			}
       // Level 1 completion: stores Modes 1 and Unlock 1, shows Drop_Pessenger and starts the
       // completion sequence with a 4 second delay.
       if (col.CompareTag("back1"))
									 {
									 	PlayerPrefs.SetInt ("Modes", 1);
										Drop_Pessenger.SetActive (true);


				   						Debug.Log("LoadComplate");
						PlayerPrefs.SetInt ("Unlock", 1);
						StartCoroutine (CompeleteLevel (4f));
			  }
              }

		         #endregion


			#region Level 2
              // Level 2 uses Level_2 indices 0 to 5, so that array needs at least six elements.
              if(   Levels[1]!=null) {
					if (col.CompareTag("2Start")){
					Black_Screen.SetActive(true);
					StartCoroutine (Black (3f));
					StartCoroutine (DriverWait (6f));

						Level_2 [0].SetActive	(false);
						Level_2 [1].SetActive	(true);
					Target = 	Level_2 [1];
					}

						if (col.CompareTag("2Chk_point_1")){
                       Door.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						Level_2 [1].SetActive	(false);
						Level_2 [2].SetActive	(true);
                        pessengerCam.SetActive(true);
						Target = 	Level_2 [2];
						StartCoroutine (Wait (10f));
					}

					// Drop-off stop: the second passenger camera comes on and the Rigidbody is
					// frozen for 6 seconds while the chain moves to checkpoint 3.
					if (col.CompareTag("2Chk_point_2")){
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (Wait	(6f));
					
						pessengerCam2.SetActive (true);
						Level_2 [2].SetActive	(false);
						Level_2 [3].SetActive	(true);
					Target = 	Level_2 [3];
					}

					if (col.CompareTag("2Chk_point_3")){
					
						Level_2 [3].SetActive	(false);
						Level_2 [4].SetActive	(true);

					Target = 	Level_2 [4];
					}

		 			 if (col.CompareTag("2End_State")){
		
						Level_2 [4].SetActive	(false);
						Level_2 [5].SetActive	(true);
						StartCoroutine (Wait (3f));
                        pessengerCam2.SetActive(true);

					}

					// Level 2 completion: the Rigidbody is frozen for 3 seconds, Unlock is set to
					// 2, 800 coins are added, and CompeleteLevel runs with a 4 second delay.
					if (col.CompareTag("back2"))
					{
						StartCoroutine (Wait (3f));
						PlayerPrefs.SetInt("Unlock", 2);
						StartCoroutine(CompeleteLevel(4f));
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
					}
             }

			#endregion


		#region Level 3
              // Level 3 has two stops between its start and end, so its chain runs to index 7 and
              // Level_3 needs at least eight elements.
              if ( Levels[2]!=null) {
					if (col.CompareTag("3Start"))
					{

						Level_3[0].SetActive (false);
						Level_3[1].SetActive (true);
						StartCoroutine (DriverWait (7f));

						Target = Level_3[1];
					}

						if (col.CompareTag("3Chk_point_1")){
			            Door.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
							StartCoroutine (Black (3f));
						Level_3 [1].SetActive	(false);
						Level_3 [2].SetActive	(true);
						pessengerCam.SetActive (true);

						Target = 	Level_3 [2];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("3Chk_point_2")){
						Level_3 [2].SetActive	(false);
						Level_3 [3].SetActive	(true);

					Target = 	Level_3 [3];
					}

					if (col.CompareTag("3Chk_point_3"))
					{

						Level_3 [3].SetActive	(false);
						Level_3 [4].SetActive	(true);
					Target = 	Level_3 [4];
					}

					// Second stop of level 3: drop-off camera, covered screen, and a 5 second
					// freeze while the chain moves from 4 to 5.
					if (col.CompareTag("3Chk_point_4"))
					{
						pessengerCam2.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (Wait (5f));

						Level_3 [4].SetActive	(false);
						Level_3 [5].SetActive	(true);
					Target = 	Level_3 [5];
					}

					if (col.CompareTag("3Chk_point_5"))
					{

						Level_3 [5].SetActive	(false);
						Level_3 [6].SetActive	(true);
					Target = 	Level_3 [6];
					}

					if (col.CompareTag("3End_State")){

						Level_3 [6].SetActive	(false);
						Level_3 [7].SetActive	(true);
						StartCoroutine (Wait (3f));

                        pessengerCam2.SetActive(true);

					}

					// Level 3 completion: covers the screen for 3 seconds, sets Unlock to 3, adds
					// 800 coins and starts CompeleteLevel(4).
					if (col.CompareTag("back3"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						PlayerPrefs.SetInt("Unlock", 3);
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						StartCoroutine(CompeleteLevel(4f));
					}

             }
			#endregion


		#region Level 4
              // Level 4 runs from index 0 to 6, so Level_4 needs at least seven elements. Its end
              // tag is "4End" and not a name ending in "End_State".
              if ( Levels[3]!=null) {
					if (col.CompareTag("4Start"))
					{
						StartCoroutine (DriverWait (7f));
						Level_4[0].SetActive (false);
						Level_4[1].SetActive (true);
						Target = Level_4[1];
					}

						if (col.CompareTag("4Chk_point_1"))
						{
							Black_Screen.SetActive(true);
							StartCoroutine (Black (3f));
							Level_4 [1].SetActive	(false);
							Level_4 [2].SetActive	(true);
                            pessengerCam.SetActive(true);
                            Door.SetActive(true);
                        Target = 	Level_4 [2];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("4Chk_point_2")){

						Level_4 [2].SetActive	(false);
						Level_4 [3].SetActive	(true);

					Target = 	Level_4 [3];
					}

					// Drop-off stop of level 4: second passenger camera, covered screen, and a 6
					// second freeze.
					if (col.CompareTag("4Chk_point_3"))
					{
						pessengerCam2.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (Wait (6f));

						Level_4 [3].SetActive	(false);
						Level_4 [4].SetActive	(true);
					Target = 	Level_4 [4];
					}

					if (col.CompareTag("4Chk_point_4"))
					{

						Level_4 [4].SetActive	(false);
						Level_4 [5].SetActive	(true);
					Target = 	Level_4 [5];
					}

					if (col.CompareTag("4End"))
					{

						Level_4 [5].SetActive	(false);
						Level_4 [6].SetActive	(true);
						StartCoroutine (Wait (3f));

                        pessengerCam2.SetActive(true);
                    }

					// Level 4 completion: 800 coins, Unlock set to 4, completion panel after 4
					// seconds.
					if (col.CompareTag("back4"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock", 4);
						StartCoroutine(CompeleteLevel(4f));
					}
             }
         #endregion


		#region Level 5
              // Level 5 uses lower-case "5chk_" tags and indices 0 to 5.
              if ( Levels[4]!=null) {

					if (col.CompareTag("5Start"))
					{

						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_5[0].SetActive (false);
						Level_5[1].SetActive (true);
					Target = 	Level_5 [1];
					}

					if (col.CompareTag("5chk_1"))
					{
						Door.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
						Level_5 [1].SetActive	(false);
						Level_5 [2].SetActive	(true);
					Target = 	Level_5 [2];
						StartCoroutine (Wait (10f));
					}

					if (col.CompareTag("5chk_2")){

						Level_5 [2].SetActive	(false);
						Level_5 [3].SetActive	(true);
					Target = 	Level_5 [3];
					}

					if (col.CompareTag("5chk_3"))
					{

						pessengerCam2.SetActive (true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (Wait (6f));
						Level_5 [3].SetActive	(false);
						Level_5 [4].SetActive	(true);
					Target = 	Level_5 [4];
					}

					if (col.CompareTag("5End"))
					{

						Level_5 [4].SetActive	(false);
						Level_5 [5].SetActive	(true);
						StartCoroutine (Wait (6f));
                        pessengerCam2.SetActive(true);
                    }

					// Level 5 completion also sets UnlockCity to 1, on top of Unlock 5. It adds a
					// 6 second freeze that overlaps the 4 second CompeleteLevel delay, so the
					// completion panel appears while the vehicle is still frozen.
					if (col.CompareTag("back5"))
					{

						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);

						Drop_Pessenger.SetActive (true);
						StartCoroutine (Wait (6f));
					PlayerPrefs.SetInt("Unlock", 5);
					PlayerPrefs.SetInt ("UnlockCity", 1);
						StartCoroutine(CompeleteLevel(4f));

					}


             }
         #endregion

		#region Level 6
              // Level 6 has two consecutive pickup stops, 6chk_1 and 6chk_2. Each one opens the
              // door, shows the pickup camera and freezes the vehicle for 6 seconds.
              if ( Levels[5]!=null) {
					if (col.CompareTag("6Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (7f));
						Level_6[0].SetActive (false);
						Level_6[1].SetActive (true);
					Target = 	Level_6 [1];
					}

					if (col.CompareTag("6chk_1"))
					{

						Door.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);

						Level_6 [1].SetActive	(false);
						Level_6 [2].SetActive	(true);
					Target = 	Level_6 [2];
						StartCoroutine (Wait (6f));
					}

					if (col.CompareTag("6chk_2")){
						Door.SetActive(true);
						pessengerCam.SetActive (true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (Wait (6f));

						Level_6 [2].SetActive	(false);
						Level_6 [3].SetActive	(true);
					Target = 	Level_6 [3];
					}

					if (col.CompareTag("6chk_3"))
					{

						Level_6 [3].SetActive	(false);
						Level_6 [4].SetActive	(true);
					Target = 	Level_6 [4];
					}

					// Level 6 end point: drop-off camera on, chain moved to index 5, and a 3
					// second freeze.
					if (col.CompareTag("6End"))
					{
                        pessengerCam2.SetActive(true);
                        Level_6 [4].SetActive	(false);
						Level_6 [5].SetActive	(true);
						StartCoroutine (Wait (3f));
					}

					if (col.CompareTag("6back"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock", 6);
						StartCoroutine(CompeleteLevel(4f));
					}

             }


             #endregion

		#region Level 7
              // Level 7 uses indices 0 to 5. Its first stop starts four coroutines at once: two
              // Black and one Wait(8).
              if ( Levels[6]!=null)
				{
					if (col.CompareTag("7Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (7f));
						Level_7[0].SetActive (false);
						Level_7[1].SetActive (true);
					Target = 	Level_7 [1];
					}

					if (col.CompareTag("7chk_1"))
					{
						Door.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						Level_7 [1].SetActive	(false);
						Level_7 [2].SetActive	(true);
					Target = 	Level_7 [2];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("7chk_2")){

						Level_7 [2].SetActive	(false);
						Level_7 [3].SetActive	(true);
					Target = 	Level_7 [3];
					}

					if (col.CompareTag("7chk_3"))
					{

						pessengerCam2.SetActive (true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (Wait (6f));
						Level_7 [3].SetActive	(false);
						Level_7 [4].SetActive	(true);
					Target = 	Level_7 [4];
					}

					if (col.CompareTag("7End"))
					{
					Black_Screen.SetActive(true);
					StartCoroutine (Black (3f));
						Level_7 [4].SetActive	(false);
						Level_7 [5].SetActive	(true);
						pessengerCam2.SetActive(true);
						StartCoroutine (Wait (8f));
					}

					// Level 7 completion: 800 coins, Unlock 7, CompeleteLevel(4).
					if (col.CompareTag("back7"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock", 7);
						StartCoroutine(CompeleteLevel(4f));
					}
				}


         #endregion

		#region Level 8
              // Level 8 needs indices 0 to 6. Its drop-off camera comes on at 8chk_2, before two
              // plain steps and the end point.
              if ( Levels[7]!=null)
				{
					if (col.CompareTag("8Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (7f));
						Level_8[0].SetActive (false);
						Level_8[1].SetActive (true);
					Target = 	Level_8 [1];
					}

					if (col.CompareTag("8chk_1")){
						Door.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						Level_8 [1].SetActive	(false);
						Level_8 [2].SetActive	(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
					Target = 	Level_8 [2];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("8chk_2"))
					{
						pessengerCam2.SetActive (true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (Wait (6f));

						Level_8 [2].SetActive	(false);
						Level_8 [3].SetActive	(true);
					Target = 	Level_8 [3];
					}

					if (col.CompareTag("8chk_3")){

						Level_8 [3].SetActive	(false);
						Level_8 [4].SetActive	(true);
					Target = 	Level_8 [4];
					}

					if (col.CompareTag("8chk_4"))
					{
						Level_8 [4].SetActive	(false);
						Level_8 [5].SetActive	(true);
					Target = 	Level_8 [5];
					}

					// Level 8 end point: chain moved to index 6, a 4 second freeze, and the screen
					// covered for 3 seconds.
					if (col.CompareTag("8End"))
					{
						Level_8 [5].SetActive	(false);
						Level_8 [6].SetActive	(true);
						StartCoroutine (Wait (4f));
						pessengerCam2.SetActive (true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
					}

					if (col.CompareTag("back8"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock", 8);
						StartCoroutine(CompeleteLevel(4f));
					}

				}

              #endregion
		#region Level 9
              // Level 9 uses indices 0 to 5, with a pickup at 9chk_1 and a drop-off at 9chk_3.
              if ( Levels[8]!=null)
				{
					if (col.CompareTag("9Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_9[0].SetActive (false);
						Level_9[1].SetActive (true);
					Target = 	Level_9 [1];
					}

					if (col.CompareTag("9chk_1"))
					{
						Door.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
						Level_9 [1].SetActive	(false);
						Level_9 [2].SetActive	(true);
				     Target = 	Level_9 [2];
						StartCoroutine (Wait (10f));
					}

					if (col.CompareTag("9chk_2"))
					{

						Level_9 [2].SetActive	(false);
						Level_9 [3].SetActive	(true);
				     Target = 	Level_9 [3];
					}

					if (col.CompareTag("9chk_3"))
					{
						pessengerCam2.SetActive (true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (Wait (6f));

						Level_9 [3].SetActive	(false);
						Level_9 [4].SetActive	(true);
				Target = 	Level_9 [4];
					}

					if (col.CompareTag("9End"))
					{

						Level_9 [4].SetActive	(false);
						Level_9 [5].SetActive	(true);
						 pessengerCam2.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (Wait (4f));
					}

					// Level 9 completion: 800 coins, screen covered for 3 seconds, Unlock 9,
					// drop-off camera on, and CompeleteLevel(4).
					if (col.CompareTag("back9"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);

						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
					PlayerPrefs.SetInt("Unlock", 9);
						pessengerCam2.SetActive (true);
					StartCoroutine(CompeleteLevel(4f));
					}
				}


               #endregion

		#region Level 10
              // Level 10 uses indices 0 to 5. It is the last level whose completion writes to the
              // "Unlock" key.
              if ( Levels[9]!=null)
				{
					if (col.CompareTag("10Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_10[0].SetActive (false);
						Level_10[1].SetActive (true);
					Target = 	Level_10 [1];
					}

					if (col.CompareTag("10chk_1"))
					{
						Door.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						Level_10 [1].SetActive	(false);
						Level_10 [2].SetActive	(true);
						pessengerCam.SetActive (true);
					Target = 	Level_10 [2];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("10chk_2"))
					{
						Level_10 [2].SetActive	(false);
						Level_10 [3].SetActive	(true);
					Target = 	Level_10 [3];
					}

					if (col.CompareTag("10chk_3")){
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam2.SetActive (true);
						Level_10 [3].SetActive	(false);
						Level_10 [4].SetActive	(true);
						StartCoroutine (Wait (8f));
					Target = 	Level_10 [4];
					}

					if (col.CompareTag("10End"))
					{

						Level_10 [4].SetActive	(false);
						Level_10 [5].SetActive	(true);
                        pessengerCam2.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (Wait (4f));
					}

					// Level 10 completion: 800 coins, Unlock 10, CompeleteLevel(4).
					if (col.CompareTag("back10"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
					PlayerPrefs.SetInt("Unlock", 10);
						StartCoroutine(CompeleteLevel(4f));
					}

				}
              #endregion

		#region Level 11
              // Levels 11 to 20 store their completion in the separate "Unlock1" key, using the
              // level number as the value. Level 11 uses indices 0 to 5.
              if ( Levels[10]!=null)
				{
					if (col.CompareTag("11Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_11[0].SetActive (false);
						Level_11[1].SetActive (true);
						Target = 	Level_11 [1];
					}

					if (col.CompareTag("11chk_1"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						Door.SetActive(true);
						pessengerCam.SetActive (true);
						Level_11 [1].SetActive	(false);
						Level_11 [2].SetActive	(true);
						Target = 	Level_11 [2];
						StartCoroutine (Wait (10f));
					}

					if (col.CompareTag("11chk_2"))
					{
						Level_11 [2].SetActive	(false);
						Level_11 [3].SetActive	(true);
						Target = 	Level_11 [3];
					}

					if (col.CompareTag("11chk_3"))
					{
						Level_11 [3].SetActive	(false);
						Level_11 [4].SetActive	(true);
						Target = 	Level_11 [4];
					}

					// Level 11 end point: the screen is covered and the pickup camera switches on
					// together with Wait(8). That same Wait turns the camera off once the 8
					// seconds have passed.
					if (col.CompareTag("11End"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive(true);
						Level_11 [4].SetActive	(false);
						Level_11 [5].SetActive	(true);
						StartCoroutine (Wait (8f));
						
                    }

					// Level 11 completion waits 5 seconds before the ad and the completion panel,
					// one second longer than levels 1 to 10.
					if (col.CompareTag("back11"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock1", 11);
						StartCoroutine(CompeleteLevel(5f));
					}

				}
              #endregion

		#region Level 12
              // Level 12 has the longest middle stretch of plain steps, from 12chk_1 to 12chk_7
              // and then 12End, so Level_12 needs at least ten elements.
              if ( Levels[11]!=null)
				{
					if (col.CompareTag("12Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_12[0].SetActive (false);
						Level_12[1].SetActive (true);
						Target = 	Level_12 [1];
					}

					if (col.CompareTag("12chk_1"))
					{
						Door.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
						Level_12 [1].SetActive	(false);
						Level_12 [2].SetActive	(true);
						Target = 	Level_12 [2];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("12chk_2"))
					{
						Level_12 [2].SetActive	(false);
						Level_12 [3].SetActive	(true);
						Target = 	Level_12 [3];
					}

					if (col.CompareTag("12chk_3"))
					{
						Level_12 [3].SetActive	(false);
						Level_12 [4].SetActive	(true);
						Target = 	Level_12 [4];
					}

					if (col.CompareTag("12chk_4"))
					{
						Level_12 [4].SetActive	(false);
						Level_12 [5].SetActive	(true);
					Target = 	Level_12 [5];
					}

				// Drop-off stop of level 12 at index 6: second passenger camera, covered screen
				// and a 5 second freeze.
				if (col.CompareTag("12chk_5"))
				{
					StartCoroutine (Wait (5f));
					Black_Screen.SetActive(true);
					StartCoroutine (Black (3f));
                    pessengerCam2.SetActive(true);
					Level_12 [5].SetActive	(false);
				   Level_12 [6].SetActive	(true);
				    Target = Level_12 [6];
				}

				if (col.CompareTag("12chk_6"))
				{
					Level_12 [6].SetActive	(false);
					Level_12 [7].SetActive	(true);
				     Target = 	Level_12 [7];
				}
				if (col.CompareTag("12chk_7"))
				{
					Level_12 [7].SetActive	(false);
					Level_12 [8].SetActive	(true);
				     Target = 	Level_12 [8];
				}

				// Level 12 end point: the chain moves to index 9 and the pickup camera is shown
				// for the 6 seconds of the Wait.
				if (col.CompareTag("12End"))
				{
					Level_12 [8].SetActive	(false);
					Level_12 [9].SetActive	(true);
					pessengerCam.SetActive (true);
						StartCoroutine (Wait (6f));
				}

				// Level 12 completion: 800 coins, screen covered for 3 seconds, Unlock1 set to 12,
				// CompeleteLevel(4).
				if (col.CompareTag("back12"))
				{
					PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						Black_Screen.SetActive(true);
					StartCoroutine (Black (3f));
					PlayerPrefs.SetInt("Unlock1", 12);
						StartCoroutine(CompeleteLevel(4f));
				}
				}
              #endregion


		#region Level 13
              // Level 13 uses indices 0 to 8. Neither of its stops, 13chk_1 and 13chk_4, covers
              // the screen.
              if ( Levels[12]!=null)
				{
					if (col.CompareTag("13Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_13[0].SetActive (false);
						Level_13[1].SetActive (true);
						Target = 	Level_13 [1];
					}

					if (col.CompareTag("13chk_1"))
					{
					
					pessengerCam.SetActive (true);

						Level_13 [1].SetActive	(false);
						Level_13 [2].SetActive	(true);
					Door.SetActive(true);
					Target = 	Level_13 [2];
						StartCoroutine (Wait (6f));
					}

					if (col.CompareTag("13chk_2"))
					{
						Level_13 [2].SetActive	(false);
						Level_13 [3].SetActive	(true);
					Target = 	Level_13 [3];
					}

					if (col.CompareTag("13chk_3"))
					{
						Level_13 [3].SetActive	(false);
						Level_13 [4].SetActive	(true);
					Target = 	Level_13 [4];
					}

					if (col.CompareTag("13chk_4"))
					{
						pessengerCam2.SetActive (true);
					Door.SetActive(true);
						StartCoroutine (Wait (6f));

						Level_13 [4].SetActive	(false);
						Level_13 [5].SetActive	(true);
					Target = 	Level_13 [5];
					}

					if (col.CompareTag("13chk_5"))
					{
						Level_13 [5].SetActive	(false);
						Level_13 [6].SetActive	(true);
					Target = 	Level_13 [6];
					}

					if (col.CompareTag("13chk_6"))
					{

						Level_13 [6].SetActive	(false);
						Level_13 [7].SetActive	(true);
					Target = 	Level_13 [7];
					}

					if (col.CompareTag("13End")){
						Level_13 [7].SetActive	(false);
						Level_13 [8].SetActive	(true);
						StartCoroutine (Wait (3f));
						pessengerCam.SetActive (true);

					}

					// Level 13 completion: 800 coins, Unlock1 13, CompeleteLevel(4).
					if (col.CompareTag("back13"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock1", 13);
						StartCoroutine(CompeleteLevel(4f));
					}

				}
              #endregion

		#region Level 14
              // Level 14 uses indices 0 to 6, with door stops at 14chk_1 and 14chk_3.
              if ( Levels[13]!=null)
				{
					if (col.CompareTag("14Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_14[0].SetActive (false);
						Level_14[1].SetActive (true);
					Target = 	Level_14 [1];
					}

					if (col.CompareTag("14chk_1"))
					{

						Level_14 [1].SetActive	(false);
						Level_14 [2].SetActive	(true);
					Target = 	Level_14 [2];
						pessengerCam.SetActive (true);
						Door.SetActive(true);
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("14chk_2"))
					{
						Level_14 [2].SetActive	(false);
						Level_14 [3].SetActive	(true);
					Target = 	Level_14 [3];
					}

					if (col.CompareTag("14chk_3"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
						Door.SetActive(true);
						Level_14 [3].SetActive	(false);
						Level_14 [4].SetActive	(true);
					Target = 	Level_14 [4];
						StartCoroutine (Wait (6f));
					}

					if (col.CompareTag("14chk_4"))
					{
						Level_14 [4].SetActive	(false);
						Level_14 [5].SetActive	(true);
				     Target = 	Level_14 [5];
					}

					if (col.CompareTag("14End"))
					{
						Level_14 [5].SetActive	(false);
						Level_14 [6].SetActive	(true);
						StartCoroutine (Wait (3f));
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
					}

					// Level 14 completion shows the pickup camera. No Wait is started here, so
					// nothing in this class switches that camera off afterwards.
					if (col.CompareTag("back14"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
					pessengerCam.SetActive (true);
						PlayerPrefs.SetInt("Unlock1", 14);
						StartCoroutine(CompeleteLevel(4f));
					}
				}
              #endregion


		#region Level 15
              // Level 15 runs from index 0 to 12, so Level_15 needs at least thirteen elements.
              // Its tags 15chk_1 to 15chk_10 must match the scene's tags exactly.
              if ( Levels[14]!=null)
				{
					if (col.CompareTag("15Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_15[0].SetActive (false);
						Level_15[1].SetActive (true);
					Target = 	Level_15 [1];
					}

					if (col.CompareTag("15chk_1"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
						Door.SetActive(true);
						Level_15 [1].SetActive	(false);
						Level_15 [2].SetActive	(true);
					Target = 	Level_15 [2];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("15chk_2"))
					{
						Level_15 [2].SetActive	(false);
						Level_15 [3].SetActive	(true);
					Target = 	Level_15 [3];
					}
					if (col.CompareTag("15chk_3"))
					{
						Level_15 [3].SetActive	(false);
						Level_15 [4].SetActive	(true);
					Target = 	Level_15 [4];
					}

					if (col.CompareTag("15chk_4"))
					{
						Level_15 [4].SetActive	(false);
						Level_15 [5].SetActive	(true);
					Target = 	Level_15 [5];
					}

					// Drop-off stop of level 15 at index 6: covered screen, second passenger
					// camera, door open and a 6 second freeze.
					if (col.CompareTag("15chk_5"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam2.SetActive (true);
					Door.SetActive(true);
						StartCoroutine (Wait (6f));
						Level_15 [5].SetActive	(false);
						Level_15 [6].SetActive	(true);
					Target = 	Level_15 [6];
					}

					if (col.CompareTag("15chk_6"))
					{

						Level_15 [6].SetActive	(false);
						Level_15 [7].SetActive	(true);
					Target = 	Level_15 [7];
					}

					if (col.CompareTag("15chk_7"))
					{

						Level_15 [7].SetActive	(false);
						Level_15 [8].SetActive	(true);
					Target = 	Level_15 [8];
					}

					if (col.CompareTag("15chk_8"))
					{

						Level_15 [8].SetActive	(false);
						Level_15 [9].SetActive	(true);
					Target = 	Level_15 [9];
					}

					if (col.CompareTag("15chk_9"))
					{
						Level_15 [9].SetActive	(false);
						Level_15 [10].SetActive	(true);
					Target = 	Level_15 [10];
					}

					if (col.CompareTag("15chk_10"))
					{
						Level_15 [10].SetActive	(false);
						Level_15 [11].SetActive	(true);
					Target = 	Level_15 [11];
					}

					// Level 15 end point: the chain moves to index 12, with a 5 second freeze that
					// outlasts the 3 second black screen.
					if (col.CompareTag("15End"))
					{
						Level_15 [11].SetActive	(false);
						Level_15 [12].SetActive	(true);
						StartCoroutine (Wait (5f));
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
					}

					// Level 15 completion: 800 coins, Unlock1 15, drop-off camera on, and
					// CompeleteLevel(5).
					if (col.CompareTag("back15"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock1", 15);
					pessengerCam2.SetActive(true);
						StartCoroutine(CompeleteLevel(5f));

					}
				}
              #endregion


		#region Level 16
              // Level 16 uses indices 0 to 6. Its second step is tagged "16_chk2", and that tag is
              // matched exactly as written.
              if ( Levels[15]!=null)
				{
					if (col.CompareTag("16Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_16[0].SetActive (false);
						Level_16[1].SetActive (true);
					Target = 	Level_16 [1];
					}

					if (col.CompareTag("16chk_1"))
					{
						
						pessengerCam.SetActive (true);
						Door.SetActive(true);
						Level_16 [1].SetActive	(false);
						Level_16 [2].SetActive	(true);
					Target = 	Level_16 [2];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("16_chk2"))
					{
						Level_16 [2].SetActive	(false);
						Level_16 [3].SetActive	(true);
					Target = 	Level_16 [3];
					}

					if (col.CompareTag("16chk_3"))
					{
						Level_16 [3].SetActive	(false);
						Level_16 [4].SetActive	(true);
					Target = 	Level_16 [4];
					}

					// Second door stop of level 16: covered screen, pickup camera and an 8 second
					// freeze.
					if (col.CompareTag("16chk_4"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
					Door.SetActive(true);
						StartCoroutine (Wait (8f));
						Level_16 [4].SetActive	(false);
						Level_16 [5].SetActive	(true);
					Target = 	Level_16 [5];
					}

					if (col.CompareTag("16End"))
					{
						Level_16 [5].SetActive	(false);
						Level_16 [6].SetActive	(true);
						StartCoroutine (Wait (5f));
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
					}

					// Level 16 completion: 800 coins, Unlock1 16, second passenger camera,
					// CompeleteLevel(5).
					if (col.CompareTag("back16"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock1", 16);
					pessengerCam2.SetActive(true);
						StartCoroutine(CompeleteLevel(5f));

					}
				}
              #endregion


		#region Level 17
              // Level 17 uses indices 0 to 6. Its first stop is tagged "17_chk_1", and that exact
              // string must be the trigger's tag.
              if ( Levels[16]!=null)
				{
					if (col.CompareTag("17Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_17[0].SetActive (false);
						Level_17[1].SetActive (true);
					Target = 	Level_17 [1];
					}

					if (col.CompareTag("17_chk_1"))
					{
						
						pessengerCam.SetActive (true);
						Door.SetActive(true);
						Level_17 [1].SetActive	(false);
						Level_17 [2].SetActive	(true);
					Target = 	Level_17 [2];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("17chk_2"))
					{
						Level_17 [2].SetActive	(false);
						Level_17 [3].SetActive	(true);
					Target = 	Level_17 [3];
					}

					if (col.CompareTag("17chk_3"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
						Door.SetActive(true);
						Black_Screen.SetActive(true);
						StartCoroutine (Wait (8f));
						Level_17 [3].SetActive	(false);
						Level_17 [4].SetActive	(true);
					Target = 	Level_17 [4];
					}

					if (col.CompareTag("17chk_4"))
					{
						Level_17 [4].SetActive	(false);
						Level_17 [5].SetActive	(true);
					Target = 	Level_17 [5];
					}

					if (col.CompareTag("17End"))
					{
						Level_17 [5].SetActive	(false);
						Level_17 [6].SetActive	(true);
						StartCoroutine (Wait (5f));
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
					}

					// Level 17 completion: 800 coins, Unlock1 17, second passenger camera,
					// CompeleteLevel(5).
					if (col.CompareTag("back17"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock1", 17);
					pessengerCam2.SetActive(true);
						StartCoroutine(CompeleteLevel(5f));

					}

				}
              #endregion Level 17


		#region Level18
              // Level 18 uses indices 0 to 5, with back-to-back door stops at 18chk_1 and 18chk_2
              // that each freeze the vehicle for 8 seconds.
              if ( Levels[17]!=null)
				{
					if (col.CompareTag("18Start"))
					{
					Debug.Log("18START");
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_18[0].SetActive (false);
						Level_18[1].SetActive (true);
					Target = 	Level_18 [1];
					}

					if (col.CompareTag("18chk_1"))
					{
						
						pessengerCam.SetActive (true);
						Door.SetActive(true);
						StartCoroutine (Wait (8f));
						Level_18 [1].SetActive	(false);
						Level_18 [2].SetActive	(true);
					Target = 	Level_18 [2];
					}
					if (col.CompareTag("18chk_2"))
					{
						
						pessengerCam.SetActive (true);
						Door.SetActive(true);
						StartCoroutine (Wait (8f));
						Level_18 [2].SetActive	(false);
						Level_18 [3].SetActive	(true);
					Target = 	Level_18 [3];
					}

					if (col.CompareTag("18chk_3"))
					{
						Level_18 [3].SetActive	(false);
						Level_18 [4].SetActive	(true);
					Target = 	Level_18 [4];
					}

					if (col.CompareTag("18End"))
					{
						Level_18 [4].SetActive	(false);
						Level_18 [5].SetActive	(true);
						StartCoroutine (Wait (5f));
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
					}

					// Level 18 completion: 800 coins, Unlock1 18, pickup camera on,
					// CompeleteLevel(5).
					if (col.CompareTag("back18"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock1", 18);
						pessengerCam.SetActive(true);

						StartCoroutine(CompeleteLevel(5f));

					}

				}
              #endregion Level 18

		#region LEVEL 19 
              // Level 19 uses indices 0 to 6, with door stops at 19chk_1 and 19chk_3, each with a
              // covered screen and an 8 second freeze.
              if ( Levels[18]!=null)
				{
					if (col.CompareTag("19Start"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						StartCoroutine (DriverWait (6f));
						Level_19[0].SetActive (false);
						Level_19[1].SetActive (true);
					Target = 	Level_19 [1];
					}

					if (col.CompareTag("19chk_1"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
						Door.SetActive(true);
						Level_19 [1].SetActive	(false);
						Level_19 [2].SetActive	(true);
					Target = 	Level_19 [2];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("19chk_2"))
					{
						Level_19 [2].SetActive	(false);
						Level_19 [3].SetActive	(true);
					Target = 	Level_19 [3];
					}

					if (col.CompareTag("19chk_3"))
					{
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
						pessengerCam.SetActive (true);
						Door.SetActive(true);
						Level_19 [3].SetActive	(false);
						Level_19 [4].SetActive	(true);
					Target = 	Level_19 [4];
						StartCoroutine (Wait (8f));
					}

					if (col.CompareTag("19chk_4"))
					{
						Level_19 [4].SetActive	(false);
						Level_19 [5].SetActive	(true);
					Target = 	Level_19 [5];
					}

					if (col.CompareTag("19End"))
					{
						Level_19 [5].SetActive	(false);
						Level_19 [6].SetActive	(true);
						StartCoroutine (Wait (5f));
						Black_Screen.SetActive(true);
						StartCoroutine (Black (3f));
					}

					// Level 19 completion: 800 coins, Unlock1 19, second passenger camera,
					// CompeleteLevel(5).
					if (col.CompareTag("back19"))
					{
						PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 800);
						PlayerPrefs.SetInt("Unlock1", 19);
						pessengerCam2.SetActive(true);
						StartCoroutine(CompeleteLevel(5f));

					}

				}
              #endregion 
		#region Level 20
              // Level 20 runs from index 0 to 12 with three door stops, at 20chk_1, 20chk_3 and
              // 20chk_5. Level_20 needs at least thirteen elements.
              if (Levels[19] != null)
              {
                  if (col.CompareTag("20Start"))
                  {
                      Black_Screen.SetActive(true);
                      StartCoroutine(Black(3f));
                      StartCoroutine(DriverWait(6f));
                      Level_20[0].SetActive(false);
                      Level_20[1].SetActive(true);
                      Target = Level_20[1];
                  }

                  if (col.CompareTag("20chk_1"))
                  {

                      pessengerCam.SetActive(true);
                      Door.SetActive(true);
                      Level_20[1].SetActive(false);
                      Level_20[2].SetActive(true);
                      Target = Level_20[2];
                      StartCoroutine(Wait(8f));
                  }

                  if (col.CompareTag("20chk_2"))
                  {
                      Level_20[2].SetActive(false);
                      Level_20[3].SetActive(true);
                      Target = Level_20[3];
                  }

                  if (col.CompareTag("20chk_3"))
                  {
                      pessengerCam.SetActive(true);
                      Door.SetActive(true);
                      Level_20[3].SetActive(false);
                      Level_20[4].SetActive(true);
                      Target = Level_20[4];
                      StartCoroutine(Wait(8f));
                  }

                  if (col.CompareTag("20chk_4"))
                  {
                      Level_20[4].SetActive(false);
                      Level_20[5].SetActive(true);
                      Target = Level_20[5];
                  }

                  if (col.CompareTag("20chk_5"))
                  {
                      Black_Screen.SetActive(true);
                      StartCoroutine(Black(3f));
                      pessengerCam.SetActive(true);
                      Door.SetActive(true);
                      Level_20[5].SetActive(false);
                      Level_20[6].SetActive(true);
                      Target = Level_20[6];
                      StartCoroutine(Wait(8f));
                  }

                  if (col.CompareTag("20chk_6"))
                  {
                      Debug.Log("chk6");
                      Level_20[6].SetActive(false);
                      Level_20[7].SetActive(true);
                      Target = Level_20[7];
                  }

                  if (col.CompareTag("20chk_7"))
                  {
                      Level_20[7].SetActive(false);
                      Level_20[8].SetActive(true);
                      Target = Level_20[8];
                  }

                  if (col.CompareTag("20chk_8"))
                  {
                      Level_20[8].SetActive(false);
                      Level_20[9].SetActive(true);
                      Target = Level_20[9];
                  }

                  if (col.CompareTag("20chk_9"))
                  {
                      Level_20[9].SetActive(false);
                      Level_20[10].SetActive(true);
                      Debug.Log("chk9");
                      Target = Level_20[10];
                  }
                  if (col.CompareTag("20chk_10"))
                  {
                      Level_20[10].SetActive(false);
                      Level_20[11].SetActive(true);
                      Target = Level_20[11];
                  }


                  if (col.CompareTag("20End"))
                  {
                      Level_20[11].SetActive(false);
                      Level_20[12].SetActive(true);
                      StartCoroutine(Wait(5f));
                      Black_Screen.SetActive(true);
                      StartCoroutine(Black(3f));
                  }

                  // Level 20 completion: adds 800 coins, writes 19 to Unlock1, shows the second
                  // passenger camera, and starts CompeleteLevel(5).
                  if (col.CompareTag("back20"))
                  {
                      PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 800);
                      PlayerPrefs.SetInt("Unlock1", 19);
                      pessengerCam2.SetActive(true);
                      StartCoroutine(CompeleteLevel(5f));

                  }

              }
              #endregion
          }

		/// <summary>
		/// Holds the vehicle still for the given number of seconds by making its Rigidbody
		/// kinematic and freezing every axis. It then restores dynamic physics and turns the pickup
		/// camera off. WaitForSeconds runs on scaled time, so a time scale of 0 would keep the
		/// vehicle frozen. Overlapping Waits are not coordinated: the first one to finish releases
		/// the body even while a longer one is still running.
		/// </summary>
		IEnumerator Wait(float delay){
			gameObject.transform.GetComponent<Rigidbody> ().isKinematic = true;
			gameObject.transform.GetComponent<Rigidbody> ().constraints= RigidbodyConstraints.FreezeAll;
			yield return new WaitForSeconds(delay);
			gameObject.transform.GetComponent<Rigidbody> ().isKinematic = false;
			gameObject.transform.GetComponent<Rigidbody> ().constraints= RigidbodyConstraints.None;
			pessengerCam.SetActive (false);
		}
		void start(){
			TimeText=GetComponent<Text>();
		
			CoinsText = GetComponent<Text>();

	   }
		/// <summary>
		/// Runs every frame and refreshes the pointer, the coin text and the countdown, in that
		/// order.
		/// </summary>
		void Update(){
		

		// Throws if Target is null, which is why Target has to be set before the first frame.
		arrow.transform.LookAt (Target.transform.position);
		
		// Coins are read from PlayerPrefs on every frame, so coins added by triggers show up on
		// the next frame. The format "0" rounds to a whole number: 1250 shows as "1250" and a
		// timer of 12.6 shows as "13".
		Coin = PlayerPrefs.GetInt ("Coins"); 
		CoinsText.text = Coin.ToString("0");
		
		
		   // Time.deltaTime is scaled, so setting Time.timeScale to 0 would stop the countdown.
		   // For example, 100 seconds at 60 frames per second drops by about 0.0167 per frame.
		   timer=timer-Time.deltaTime;
		TimeText.text=timer.ToString("0");
		// Once time has run out, this re-activates Resume_p on every frame while timer stays at or
		// below zero, and timer keeps falling below zero. WatchVideo adds 10, so for example -0.4
		// becomes 9.6 and the check stops firing.
		if (timer <= 0) {
				Resume_p.SetActive (true);
		}


	}
		
		/// <summary>
		/// Shows C_penal for the given delay, then offers one ad. Unity Ads is used when it is
		/// ready, and the Heyzap video is used otherwise if it is available. The coroutine does not
		/// wait for the ad to close, so Compelete is activated right after the show call returns.
		/// </summary>
		IEnumerator CompeleteLevel(float timedelay){
			C_penal.SetActive (true);
			yield return new WaitForSeconds (timedelay);
			if (Advertisement.IsReady()) {
				Advertisement.Show ();
			} else if (HZVideoAd.isAvailable()) {
      HZVideoAd.show ();
			}

			C_penal.SetActive (false);
			Compelete.SetActive(true);

		}

		/// <summary>
		/// Turns global audio back on by setting AudioListener.volume to 1. It stores 1 under
		/// SoundCheck, and SoundOf stores 2, so the saved value tells the two states apart.
		/// </summary>
		public void SoundOnn(){
			SoundOff.SetActive (false);

			SoundOn.SetActive (true);

			AudioListener.volume = 1;
			PlayerPrefs.SetInt ("SoundCheck",1);
		}

		/// <summary>
		/// Mutes all audio through AudioListener.volume, which affects every AudioSource. It stores
		/// 2 under SoundCheck.
		/// </summary>
		public void SoundOf(){
			SoundOn.SetActive (false);

			SoundOff.SetActive (true);

			AudioListener.volume = 0;
			PlayerPrefs.SetInt ("SoundCheck", 2);
		}
/// <summary>
/// Same freeze as Wait, for the start of a level. When the delay ends, it starts Black(3), shows
/// the third-person view and hides the opening camera. For example, a start trigger with Black(3)
/// and DriverWait(6) uncovers the screen at 3 seconds, releases the vehicle at 6 seconds, and runs
/// a second Black that finishes at 9 seconds.
/// </summary>
IEnumerator DriverWait(float delay){
			
			gameObject.transform.GetComponent<Rigidbody> ().isKinematic = true;
			gameObject.transform.GetComponent<Rigidbody> ().constraints= RigidbodyConstraints.FreezeAll;
			yield return new WaitForSeconds(delay);
			gameObject.transform.GetComponent<Rigidbody> ().isKinematic = false;
			gameObject.transform.GetComponent<Rigidbody> ().constraints= RigidbodyConstraints.None;
			StartCoroutine (Black (3f));

			Third_Person.SetActive (true);

			Start_Cam.SetActive (false);
		}

		/// <summary>
		/// Hides the warning after the delay. Each "Respawn" contact starts its own copy, so after
		/// quick repeated hits the warning disappears three seconds after the first one.
		/// </summary>
		IEnumerator DriveCarefully(float delay){
			yield return new WaitForSeconds(delay);
			DriveCarefuly.SetActive(false);
		}

		/// <summary>
		/// Only uncovers the screen; callers switch Black_Screen on themselves before starting
		/// this.
		/// </summary>
		IEnumerator Black(float delay){
			yield return new WaitForSeconds(delay);
			Black_Screen.SetActive(false);
		}
		/// <summary>
		/// Public and not called within this class. It offers an ad if one is ready, shows Fail,
		/// hides Resume_p, and sets timer to 1 second.
		/// </summary>
		public void NoWatchVideo(){
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            Fail.SetActive(true);
			Resume_p.SetActive(false);
			timer = 1;
		}
		/// <summary>
		/// Public and not called within this class. It offers an ad if one is ready, hides
		/// Resume_p, and adds 10 seconds to the current timer. It then clears the hit count and
		/// refills the health bar to 100, and sets the time scale back to 1 so the countdown and
		/// coroutines run again.
		/// </summary>
		public void WatchVideo(){
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            WatchVideoWait();
			Resume_p.SetActive(false);
			timer = timer + 10f;
			demage = 0;
			if (demage == 0) {
				sliderhealth.value = 100;
			}
			Time.timeScale=1;
		}
		IEnumerator WatchVideoWait(){
			yield return new WaitForSeconds(6f);


		}

	}

}
