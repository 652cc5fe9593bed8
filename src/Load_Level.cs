/*
 * Runs the main menu as a chain of panels switched on and off with SetActive: home, player choice,
 * bus choice, mode choice, level list, and then loading into Scene1. PlayerPrefs is the shared
 * state. Player, SelectBus and Level are written here for the game scene to read, while coins,
 * unlock flags, sound and level progress are read back from it. Start restores sound, city locks
 * and level locks once. Update redraws the coin total and hides unlock overlays every frame, so
 * the coin purchases only set flags and leave it to Update to show the result.
 */
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Load_Level : MonoBehaviour
{

    public GameObject Pre_b2;
    public GameObject NextB5;
    public GameObject Pre_B5;
    public GameObject SelectBus5;
    public GameObject SelectB5Lock;
    public GameObject NextB6;
    public GameObject Pre_B6;
    public GameObject SelectBus6;
    public GameObject SelectB6Lock;
    public GameObject Bus5;
    public GameObject Bus6;
    public GameObject Bus3;
    public GameObject Bus4;
    public GameObject NextB3;
    public GameObject Pre_B3;
    public GameObject SelectBus3;
    public GameObject SelectB3Lock;
    public GameObject NextB4;
    public GameObject Pre_B4;
    public GameObject SelectB4;
    public GameObject SelectB4Lock;
    public GameObject Quit_Confirm;
    public GameObject Coins;
    public Text CoinsText1,CoinsText2,CoinsText3;
    public GameObject UnlockBus2;
    public GameObject UnlockPlayer2;
    public GameObject UnlockPlayer3;
    public GameObject Player1;
    public GameObject Player2nd;
    public GameObject Player3;
    public GameObject NextP;
    public GameObject NextP2;
    public GameObject NextP3;
    public GameObject PreP;
    public GameObject PreP2;
    public GameObject PreP3;
    public GameObject SelectP1;
    public GameObject SelectP2;
    public GameObject SelectP3;
    public GameObject Bus_P;
    public GameObject PLayer_p;
    public GameObject MainCamera;
    public GameObject City1Lock;
    public GameObject City2Lock;
    public GameObject Home_penal;
    public GameObject Mode_Selection;
    public GameObject BUS1;
    public GameObject Bus2;
    public GameObject SelectB1;
    public GameObject SelectB2;
    public GameObject NextBus;
    public GameObject PreBus;
    public GameObject NextB2;
    public GameObject Level_penal;
    public GameObject Level_penal2;
    public GameObject Level_penal3;
    public GameObject Level_penal4;
    public GameObject Loading_penal;
    public GameObject SoundOn;
    public GameObject SoundOff;
    public static bool next = false;
    /// <summary>
    /// Level lock overlays. Start hides entries 0 up to reminder for the first group and entries 10
    /// up to reminder2 for the second, so the array must reach the largest index those stored
    /// values can produce.
    /// </summary>
    public GameObject [] Unlock;
    /// <summary>
    /// u and s hold the stored Unlock and Unlock1 values. a is the loop index for the first lock
    /// group and starts at 0.
    /// </summary>
    int s,u,a=0;
    /// <summary>
    /// The highest progress seen so far for each lock group, saved back to PlayerPrefs under the
    /// same key names.
    /// </summary>
    int reminder, reminder2;
    /// <summary>
    /// Float copy of the integer Coins key, refreshed every frame for display.
    /// </summary>
    public float Coin;
    
	/// <summary>
	/// The first index of the second lock group inside Unlock.
	/// </summary>
	int c = 10;
   
  
  
    void Start()
	{  
        // Unity Ads is started here, before Select or Loadding can call Advertisement.Show.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZVideoAd.fetch();
        Heyzap.HZInterstitialAd.fetch();
        // A Modes value of 1 skips the home panel and opens mode selection directly. Resetting it
        // to 0 makes this happen on one menu load only.
        if (PlayerPrefs.GetInt("Modes") == 1)
        {
            Home_penal.SetActive(false);
            Mode_Selection.SetActive(true);
            PlayerPrefs.SetInt("Modes", 0);
        }
		// An unset key reads as 0, so a first launch is stored as sound on (1) before the check
		// below.
		if (PlayerPrefs.GetInt ("SoundCheck") == 0)
			PlayerPrefs.SetInt ("SoundCheck", 1);
		// The game scene sets timeScale to 0 on failure, and the wait in Loadding runs on scaled
		// time. Time has to be back at 1 or that wait would never finish.
		Time.timeScale = 1;
	  
      // UnlockCity 1 removes the first city lock and 2 removes both. A value of 0, or any other
      // value, leaves both locks as placed in the scene.
      if (PlayerPrefs.GetInt("UnlockCity") == 1)
       {
            Debug.Log("City2 unlocked");
            City1Lock.SetActive(false);
        }
       if (PlayerPrefs.GetInt("UnlockCity") == 2)
        {
            Debug.Log("City2 unlocked");
            City1Lock.SetActive(false);
            City2Lock.SetActive(false);

        }

        // These are read before the comparisons below, so the stored marks can only grow from run
        // to run.
        reminder = PlayerPrefs.GetInt("reminder");
        reminder2 = PlayerPrefs.GetInt("reminder2");
        Debug.Log(PlayerPrefs.GetInt("test") + " test ans");
        Debug.Log(PlayerPrefs.GetInt("Unlock") + " unlock ans");
        Debug.Log(PlayerPrefs.GetInt("reminder") + " reminder ans");
        Debug.Log(PlayerPrefs.GetInt("Unlock1") + " unlock2 ans");
        Debug.Log(PlayerPrefs.GetInt("reminder2") + " reminder2 ans");

		// 1 means on and 2 means off, the same values SoundOnn and SoundOf store.
		if (PlayerPrefs.GetInt ("SoundCheck") == 1) {
			SoundOn.SetActive(true);
			SoundOff.SetActive (false);
			AudioListener.volume = 1;
	
		} 
		else if (PlayerPrefs.GetInt ("SoundCheck") == 2) {

			SoundOff.SetActive(true);
			SoundOn.SetActive (false);
			AudioListener.volume = 0;
		}
        u = PlayerPrefs.GetInt("Unlock");
        s = PlayerPrefs.GetInt("Unlock1");
        // Keep the larger of the stored high-water mark and the current progress, so hidden locks
        // stay hidden even if Unlock drops. Example: reminder 3 and Unlock 5 give reminder 5,
        // which hides Unlock[0] through Unlock[5].
        if (reminder <= u)
        {
            reminder = u;
        }
        // The range is inclusive, so Unlock[0] is hidden even on a fresh install. Unlock must hold
        // at least reminder + 1 entries or this throws.
        while (a <= reminder)
        {
            Unlock[a].SetActive(false);
	        ++a;
        }
        // The same high-water rule applies to the second group, driven by Unlock1.
        if (reminder2 <= s)
        {
            reminder2 = s;
        }
	    // Runs only when reminder2 is 10 or more. Example: reminder2 12 hides Unlock[10],
	    // Unlock[11] and Unlock[12].
	    while (c <= reminder2)
	    {
		    Unlock[c].SetActive(false);
	        ++c;
	    }
	   
        // Persisting the raised values lets the next Start use them as its starting point.
        PlayerPrefs.SetInt("reminder", reminder);
        PlayerPrefs.SetInt("reminder2", reminder2);
    }




	/// <summary>
	/// Moves from the home panel to player selection. The main camera stays off while the player
	/// and bus panels are shown, and comes back on through the SelectBUS methods or the back button
	/// to home.
	/// </summary>
	public void Play()
	{
		MainCamera.SetActive(false);
		Home_penal.SetActive(false);
		PLayer_p.SetActive(true);


	}


	/// <summary>
	/// Does the same as OnClickBackFromBus_Selection: it returns from the bus panel to the player
	/// panel.
	/// </summary>
	public void OnClickBackFromBUSpenal()
	
	{
		Bus_P.SetActive (false);
		PLayer_p.SetActive (true);
	}
	/// <summary>
	/// Returns to home and turns the camera back on, undoing Play.
	/// </summary>
	public void OnClickBackFromPlayerpenal()
	{
        MainCamera.SetActive(true);
        Home_penal.SetActive(true);
        PLayer_p.SetActive(false);
		
			

	}
	/// <summary>
	/// Goes from mode selection back to bus selection. The camera is turned off again to match the
	/// state Play set for those panels.
	/// </summary>
	public void OnClickBackFromModePenal()
	{   
        MainCamera.SetActive(false);
       
        Mode_Selection.SetActive (false);
		Bus_P.SetActive (true);
	}
	/// <summary>
	/// Each level panel's back button returns to mode selection, except panel 4, which returns to
	/// panel 3.
	/// </summary>
	public void OnClickBackFromLevel1()
	{

		
		Level_penal.SetActive (false);
		Mode_Selection.SetActive (true);
	}
	public void OnClickBackFromLevel2()
	{
		
		Level_penal2.SetActive (false);
		Mode_Selection.SetActive (true);
	}
	public void OnClickBackFromBus_Selection()
	{
		Bus_P.SetActive (false);
		PLayer_p.SetActive (true);
	}
	public void OnClickBackFromLevel3()
	{
		Level_penal3.SetActive (false);
		Mode_Selection.SetActive (true);
	}

	/// <summary>
	/// Moves from the first level panel to the second, and also hides the loading and home panels.
	/// </summary>
	public void OnClickNext() {
		Level_penal.SetActive (false);
		Loading_penal.SetActive (false);
		Home_penal.SetActive (false);
		Level_penal2.SetActive (true);

	}

	/// <summary>
	/// Reloads the game scene without writing Level again, so the last stored Level is played
	/// again.
	/// </summary>
	public void OnClickReplay() {
				  
				  SceneManager.LoadScene ("Scene1");

	}

	/// <summary>
	/// Polls PlayerPrefs every frame rather than reacting to events, so any script that changes
	/// Coins or an unlock flag shows up here within a frame. Overlays are only ever hidden here.
	/// The carousel methods show them again on every visit, and this hides them once more while the
	/// flag stays 1.
	/// </summary>
	void Update()
    {   
		Coin = PlayerPrefs.GetInt("Coins");
		// The "0" format prints a whole number, so a stored 3500 shows as 3500.
		CoinsText1.text = Coin.ToString("0");
		CoinsText2.text = Coin.ToString("0");
		CoinsText3.text = Coin.ToString("0");
		if(PlayerPrefs.GetInt("Bus2IsUnlocked") == 1)
		{
			UnlockBus2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Bus3IsUnlocked") == 1)
		{
			SelectB3Lock.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Bus4IsUnlocked") == 1)
		{
			SelectB4Lock.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Bus5IsUnlocked") == 1)
		{
			SelectB5Lock.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Bus6IsUnlocked") == 1)
		{
			SelectB6Lock.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Player2IsUnlocked") == 1)
		{
			Debug.Log("Player 2 is Unlock");
			UnlockPlayer2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Player3IsUnlocked") == 1)
		{
			Debug.Log("Player 3 is Unlock");
			UnlockPlayer3.SetActive(false);
		}
	}

		/// <summary>
		/// level is the zero-based level index passed on to the game scene.
		/// </summary>
		public void Select(int level)
	{
        Advertisement.Show();

        // Stored so the game scene can read it after the scene load.
        PlayerPrefs.SetInt("Level", level);	
		// The coroutine is started by name, so this string must exactly match the method name
		// Loadding.
		StartCoroutine ("Loadding");

	}

	public void RateUs()
	{

		Application.OpenURL("market://details?id=com.example.busgame");
	}
	public void SoundOnn()
	{
        SoundOff.SetActive(false);
        SoundOn.SetActive(true);
		AudioListener.volume = 1;
		PlayerPrefs.SetInt ("SoundCheck", 1);

	}
	/// <summary>
	/// Off is stored as 2 rather than 0, because Start treats 0, the unset value, as on.
	/// </summary>
	public void SoundOf()
	{
        SoundOn.SetActive (false);
		SoundOff.SetActive (true);
		AudioListener.volume = 0;
		PlayerPrefs.SetInt ("SoundCheck", 2);
	}


	/// <summary>
	/// Each of the first three modes opens its own level panel. Mode4 is reached from panel 3.
	/// </summary>
	public void Mode1()
	{
        Mode_Selection.SetActive(false);
        Level_penal.SetActive(true);
    }
	public void Mode2()
	{
        Mode_Selection.SetActive(false);
        Level_penal2.SetActive(true);
    }
	public void Mode3()
	{
        Mode_Selection.SetActive(false);
        Level_penal3.SetActive(true);
    }
	public void Mode4()
	{
        Level_penal3.SetActive(false);
        Level_penal4.SetActive(true);
    }

	public void OnClickBackFromLevel4()
	{
		
		Level_penal3.SetActive (true);	
		Level_penal4.SetActive (false);
	}
	/// <summary>
	/// Shows the loading panel and plays a Unity ad if one is ready, otherwise plays none. Either
	/// way it waits one second of scaled time and then loads Scene1.
	/// </summary>
	IEnumerator Loadding ()
	{   
        Debug.Log("Loading");
		Loading_penal.SetActive(true);
        if(Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        yield return new WaitForSeconds (1f);
        SceneManager.LoadScene ("Scene1");


	}

	/// <summary>
	/// The bus methods form a ring. nextBUS through nextBUS6 step BUS1, Bus2, Bus3, Bus4, Bus5,
	/// Bus6 and back to BUS1, while preBUS through preBUS6 step the other way, with preBUS going
	/// from BUS1 to Bus6. Each step hides the shown bus's model, Next/Pre objects, select button
	/// and lock overlay, then shows those of the neighbouring bus.
	/// </summary>
	public void nextBUS()
	{
	   

		Pre_b2.SetActive (true);
		Bus2.SetActive (true);
		SelectB2.SetActive (true);
		// The lock overlay is shown on every visit. Update hides it again when Bus2IsUnlocked is
		// 1.
		UnlockBus2.SetActive (true);
		BUS1.SetActive (false);
		NextBus.SetActive (false);
		SelectB1.SetActive (false);
		PreBus.SetActive (false);
		NextB2.SetActive (true);
       
       
    }
	public void nextBUS2()
	{
		
		NextB2.SetActive (false);
		Pre_b2.SetActive (false);
		Bus2.SetActive (false);
		SelectB2.SetActive (false);
		UnlockBus2.SetActive (false);
		Bus3.SetActive (true);
		NextB3.SetActive (true);
		SelectBus3.SetActive (true);
		Pre_B3.SetActive (true);
		SelectB3Lock.SetActive (true);
        

    }

	public void nextBUS3()
	{

        NextB4.SetActive(true);
        Pre_B4.SetActive(true);
        Bus4.SetActive(true);
        SelectB4.SetActive(true);
        SelectB4Lock.SetActive(true);
        Bus3.SetActive (false);
		Pre_B3.SetActive (false);
		NextB3.SetActive (false);
		SelectBus3.SetActive (false);
		Bus3.SetActive (false);
		SelectB3Lock.SetActive (false);
		

    }
	public void nextBUS4()
	{
		   
		NextB4.SetActive (false);
		Pre_B4.SetActive (false);
		Bus4.SetActive (false);
		SelectB4.SetActive (false);
		SelectB4Lock.SetActive (false);
		Bus5.SetActive (true);
		Pre_B5.SetActive (true);
		NextB5.SetActive (true);
		SelectB5Lock.SetActive (true);
		SelectBus5.SetActive (true);
        

    }
	public void nextBUS5()
	{
		
		NextB5.SetActive (false);
		Pre_B5.SetActive (false);
		Bus5.SetActive (false);
		SelectBus5.SetActive (false);
		SelectB5Lock.SetActive (false);
		Bus6.SetActive (true);
		Pre_B6.SetActive (true);
		NextB6.SetActive (true);
		SelectB6Lock.SetActive (true);
		SelectBus6.SetActive (true);
        

    }
	/// <summary>
	/// Wraps from the sixth bus back to the first. BUS1 has no lock overlay to show.
	/// </summary>
	public void nextBUS6()
	{

		NextBus.SetActive (true);
		PreBus.SetActive (true);
		BUS1.SetActive (true);
		SelectB1.SetActive (true);
		Bus6.SetActive (false);
		Pre_B6.SetActive (false);
		NextB6.SetActive (false);
		SelectB6Lock.SetActive (false);
		SelectBus6.SetActive (false);
	}

	/// <summary>
	/// Wraps backwards from the first bus to the sixth, showing its lock overlay.
	/// </summary>
	public void preBUS()
	{
        NextB6.SetActive(true);
        SelectB6Lock.SetActive(true);
        Pre_B6.SetActive(true);
        Bus6.SetActive(true);
        SelectBus6.SetActive(true);
        BUS1.SetActive(false);
        NextBus.SetActive(false);
        SelectB1.SetActive(false);
        PreBus.SetActive(false);
        
    }

	public void preBUS2()
	{
	
		NextB2.SetActive (false);
		UnlockBus2.SetActive (false);
		Pre_b2.SetActive (false);
		Bus2.SetActive (false);
		SelectB2.SetActive (false);
		BUS1.SetActive (true);
		NextBus.SetActive (true);
		SelectB1.SetActive (true);
		PreBus.SetActive (true);
       

    }
	public void preBUS3()
	{
		UnlockBus2.SetActive (true);
		Pre_b2.SetActive(true);
        NextB2.SetActive(true);
        Bus2.SetActive (true);
		SelectB2.SetActive (true);
		UnlockBus2.SetActive (true);
		Bus3.SetActive (false);
		NextB3.SetActive (false);
		SelectBus3.SetActive (false);
		Pre_B3.SetActive (false);
		SelectB3Lock.SetActive (false);
        
    }

	public void preBUS4()
	{
		
		SelectB4Lock.SetActive (false);
		Pre_B4.SetActive (false);
		NextB4.SetActive (false);
		Bus4.SetActive (false);
		SelectB4.SetActive (false);
		Bus3.SetActive (true);
		NextB3.SetActive (true);
		SelectBus3.SetActive (true);
		Pre_B3.SetActive (true);
		SelectB3Lock.SetActive (true);
        
    }	
		
	public void preBUS5()
	{
        NextB4.SetActive(true);
        Pre_B4.SetActive(true);
        Bus4.SetActive(true);
        SelectB4.SetActive(true);
        SelectB4Lock.SetActive(true);
        Bus5.SetActive(false);
        Pre_B5.SetActive(false);
        NextB5.SetActive(false);
        SelectB5Lock.SetActive(false);
        SelectBus5.SetActive(false);

    }
	public void preBUS6()
	{
        NextB5.SetActive(true);
        Pre_B5.SetActive(true);
        Bus5.SetActive(true);
        SelectBus5.SetActive(true);
        SelectB5Lock.SetActive(true);
        Bus6.SetActive(false);
        Pre_B6.SetActive(false);
        NextB6.SetActive(false);
        SelectB6Lock.SetActive(false);
        SelectBus6.SetActive(false);

        
    }
	/// <summary>
	/// Each SelectBUS method stores its bus number, 1 to 6, under SelectBus, which Walk reads to
	/// pick a look target. It then moves on to mode selection with the camera back on.
	/// </summary>
	public void SelectBUS1()
	{
		
        MainCamera.SetActive(true);
        Bus_P.SetActive (false);
        Mode_Selection.SetActive(true);
		PlayerPrefs.SetInt ("SelectBus", 1);
		Debug.Log ("Fist Bus Is Selected");
	}

	public void SelectBUS2()
	{
	
		
	    MainCamera.SetActive (true);
		Bus_P.SetActive (false);
		Mode_Selection.SetActive(true);
		PlayerPrefs.SetInt ("SelectBus", 2);
		Debug.Log ("2nd Bus Is Selected");
	}

	public void SelectBUS3()
	{
       
		MainCamera.SetActive (true);
		Bus_P.SetActive (false);
        Mode_Selection.SetActive(true);
		PlayerPrefs.SetInt ("SelectBus", 3);
		Debug.Log ("3 Bus Is Selected");
	}

	public void SelectBUS4()
	{
		
		MainCamera.SetActive (true);
		Bus_P.SetActive (false);
		Mode_Selection.SetActive(true);
		PlayerPrefs.SetInt ("SelectBus", 4);
		Debug.Log ("4 Bus Is Selected");
	}

	public void SelectBUS5()
	{
		     
		MainCamera.SetActive (true);
		Bus_P.SetActive (false);
		Mode_Selection.SetActive(true);
		PlayerPrefs.SetInt ("SelectBus", 5);
		Debug.Log ("5 Bus Is Selected");
	}

	public void SelectBUS6()
	{
        
		MainCamera.SetActive (true);
		Bus_P.SetActive (false);
		Mode_Selection.SetActive(true);
        PlayerPrefs.SetInt ("SelectBus", 6);
		Debug.Log ("6 Bus Is Selected");
	}

	/// <summary>
	/// The player methods form a three-item ring like the bus one. nextPlayer1, NextPlayer2 and
	/// Nextp3 step Player1, Player2nd, Player3 and back to Player1, while prePlayer1, PrePlayer3
	/// and PrePlayer2 step the other way. Player1 has no unlock overlay.
	/// </summary>
	public void prePlayer1()
	{
		Debug.Log("Ok");
        PreP.SetActive(false);
        Player1.SetActive(false);
        SelectP1.SetActive(false);
        NextP.SetActive(false);
        Player3.SetActive(true);
        NextP3.SetActive(true);
        SelectP3.SetActive(true);
        PreP3.SetActive(true);
        UnlockPlayer3.SetActive(true);
    }

	public void PrePlayer3()
	{
		
        NextP3.SetActive(false);
        PreP3.SetActive(false);
        Player3.SetActive(false);
        SelectP3.SetActive(false);
        UnlockPlayer3.SetActive(false);
        PreP3.SetActive(false);
        Player2nd.SetActive(true);
        NextP2.SetActive(true);
        SelectP2.SetActive(true);
        UnlockPlayer2.SetActive(true);
        PreP2.SetActive(true);

    }

	public void PrePlayer2()
	{
		
        PreP2.SetActive(false);
        Player2nd.SetActive(false);
        SelectP2.SetActive(false);
        NextP2.SetActive(false);
        UnlockPlayer2.SetActive(false);
        Player1.SetActive(true);
        NextP.SetActive(true);
        PreP.SetActive(true);
        SelectP1.SetActive (true);

    }

	public void nextPlayer1()
	{
		
        PreP.SetActive(false);
        Player1.SetActive(false);
        NextP.SetActive(false);
        SelectP1.SetActive(false);
        SelectP2.SetActive(true);
        PreP2.SetActive(true);
        Player2nd.SetActive(true);
        NextP2.SetActive(true);
        UnlockPlayer2.SetActive(true);
    }

	public void NextPlayer2()
	{
       
        PreP2.SetActive(false);
        Player2nd.SetActive(false);
        NextP2.SetActive(false);
        SelectP2.SetActive(false);
        UnlockPlayer2.SetActive(false);
        NextP3.SetActive(true);
        PreP3.SetActive(true);
        UnlockPlayer3.SetActive(true);
        Player3.SetActive(true);
        SelectP3.SetActive(true);
    }

	public void Nextp3()
	{
		
        PreP.SetActive(true);
        Player1.SetActive(true);
        SelectP1.SetActive(true);
        NextP.SetActive(true);
        Player3.SetActive(false);
        NextP3.SetActive(false);
        SelectP3.SetActive(false);
        PreP3.SetActive(false);
        UnlockPlayer3.SetActive(false);
    }

	/// <summary>
	/// Each SelectPlayer method stores 1, 2 or 3 under Player and moves on to bus selection.
	/// </summary>
	public void SelectPlayer1()
	{
      
        PLayer_p.SetActive(false);
        Bus_P.SetActive(true);
		PlayerPrefs.SetInt ("Player",1);

    }

	public void SelectPlayer2()
	{
		
        PLayer_p.SetActive(false);
        Bus_P.SetActive(true);
		PlayerPrefs.SetInt ("Player",2);
	}

	public void SelectPlayer3()
	{
		
        PLayer_p.SetActive(false);
        Bus_P.SetActive(true);
		PlayerPrefs.SetInt ("Player",3);

    }

	/// <summary>
	/// Deducts 3000 coins and sets Bus2IsUnlocked to 1 only when the balance covers the cost. For
	/// example, 3500 coins leave 500 and unlock the bus, while 2999 changes nothing. The flag is
	/// not checked first, so a repeat call with enough coins deducts 3000 again.
	/// </summary>
	public void UnlockBusByCoins()
	{
		if(PlayerPrefs.GetInt("Coins")>=3000)
		{
			PlayerPrefs.SetInt("Coins" ,PlayerPrefs.GetInt("Coins")-3000);
			PlayerPrefs.SetInt("Bus2IsUnlocked" ,1);
		}
		Debug.Log("Not Have Coins");
	}

	/// <summary>
	/// Uses the same rule and price as the bus 2 unlock, and sets its own flag. Buses 4 to 6 follow
	/// the same pattern.
	/// </summary>
	public void UnlockBus3ByCoins()
	{
		if(PlayerPrefs.GetInt("Coins")>=3000)
		{
			PlayerPrefs.SetInt("Coins" ,PlayerPrefs.GetInt("Coins")-3000);
			PlayerPrefs.SetInt("Bus3IsUnlocked" ,1);
		}
		Debug.Log("Not Have Coins");
	}

	public void UnlockBus4ByCoins()
	{
		if(PlayerPrefs.GetInt("Coins")>=3000)
		{
			PlayerPrefs.SetInt("Coins" ,PlayerPrefs.GetInt("Coins")-3000);
			PlayerPrefs.SetInt("Bus4IsUnlocked" ,1);
		}
		Debug.Log("Not Have Coins");
	}
	public void UnlockBus5ByCoins()
	{
		if(PlayerPrefs.GetInt("Coins")>=3000)
		{
			PlayerPrefs.SetInt("Coins" ,PlayerPrefs.GetInt("Coins")-3000);
			PlayerPrefs.SetInt("Bus5IsUnlocked" ,1);
		}
		Debug.Log("Not Have Coins");
	}

	public void UnlockBus6ByCoins()
	{
		if(PlayerPrefs.GetInt("Coins")>=3000)
		{
			PlayerPrefs.SetInt("Coins" ,PlayerPrefs.GetInt("Coins")-3000);
			PlayerPrefs.SetInt("Bus6IsUnlocked" ,1);
		}
		Debug.Log("Not Have Coins");
	}
	/// <summary>
	/// Players cost 500 rather than 3000, but the check and deduction work the same way.
	/// </summary>
	public void UnlockPlayerByCoins()
	{
		if(PlayerPrefs.GetInt("Coins")>=500)
		{
			PlayerPrefs.SetInt("Coins" ,PlayerPrefs.GetInt("Coins")-500);
			PlayerPrefs.SetInt("Player2IsUnlocked" ,1);
		}
		Debug.Log("Not Have Coins");
	}

    public void UnlockPlayer3ByCoins()
	{
		if(PlayerPrefs.GetInt("Coins")>=500)
		{
			PlayerPrefs.SetInt("Coins" ,PlayerPrefs.GetInt("Coins")-500);
			PlayerPrefs.SetInt("Player3IsUnlocked" ,1);
		}
		Debug.Log("Not Have Coins");
	}


	/// <summary>
	/// Adds 100 to the stored balance. The displayed total changes on the next Update.
	/// </summary>
	public void GetCoinByVideo()
	{
		PlayerPrefs.SetInt("Coins" ,PlayerPrefs.GetInt("Coins")+100);
	}

    /// <summary>
    /// Only opens the confirmation panel. QuitGame and CencelQuitGame are that panel's two answers.
    /// </summary>
    public void Quit()
	{
        Quit_Confirm.SetActive(true);
	}

    public void QuitGame()
	{
        // Has no effect in the Unity editor, only in a built player.
        Application.Quit ();
    }
    public void CencelQuitGame()
    {
        Quit_Confirm.SetActive(false);
    }
}
