/*
 * Drives the menu, scene 1, through Load_Level button commands and checks which objects are active
 * and what is stored in PlayerPrefs. Each test builds on SceneTest, which clears the engine, so
 * any preferences set before Open are what the menu reads when it starts. The carousel tables give
 * each page's objects in page order, and OnlyPage checks the visible page against them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// One row per driver page, indexed by page number; a row holds every object that must be
	/// active only while that page shows.
	/// </summary>
	static readonly string[][] drivers =
	{
		new[] { "Player1", "NextP", "PreP", "SelectP1" },
		new[] { "Player2nd", "NextP2", "PreP2", "SelectP2", "UnlockPlayer2" },
		new[] { "Player3", "NextP3", "PreP3", "SelectP3", "UnlockPlayer3" },
	};

	/// <summary>
	/// The six bus pages, in the same layout as the driver pages.
	/// </summary>
	static readonly string[][] buses =
	{
		new[] { "BUS1", "NextBus", "PreBus", "SelectB1" },
		new[] { "Bus2", "NextB2", "Pre_b2", "SelectB2", "UnlockBus2" },
		new[] { "Bus3", "NextB3", "Pre_B3", "SelectBus3", "SelectB3Lock" },
		new[] { "Bus4", "NextB4", "Pre_B4", "SelectB4", "SelectB4Lock" },
		new[] { "Bus5", "NextB5", "Pre_B5", "SelectBus5", "SelectB5Lock" },
		new[] { "Bus6", "NextB6", "Pre_B6", "SelectBus6", "SelectB6Lock" },
	};

	/// <summary>
	/// Asserts that every object of the given page is active and every object of every other page
	/// is inactive, so a stray object from another page also fails.
	/// </summary>
	static void OnlyPage(string[][] pages, int page)
	{
		for (int i = 0; i < pages.Length; i++)
			if (i == page)
				Shown(pages[i]);
			else
				Hidden(pages[i]);
	}

	[Fact]
	public void OpeningTheMenuAppliesTheSavedProgress()
	{
		PlayerPrefs.SetInt("UnlockCity", 1);
		PlayerPrefs.SetInt("Unlock", 3);
		PlayerPrefs.SetInt("reminder", 5);
		PlayerPrefs.SetInt("Unlock1", 12);
		PlayerPrefs.SetInt("reminder2", 11);
		// Modes 1 makes the menu open on mode selection with the home panel hidden.
		PlayerPrefs.SetInt("Modes", 1);
		Open(1);
		Hidden("City1Lock", "Unlock[0]", "Unlock[5]", "Unlock[10]", "Unlock[12]", "Home_penal");
		Shown("City2Lock", "Unlock[6]", "Unlock[9]", "Unlock[13]", "Mode_Selection");
		// reminder2 at 11, below Unlock1's 12, is raised to 12, while reminder at 5, above
		// Unlock's 3, stays at 5; Modes is reset to 0 after being used.
		Assert.Equal(5, PlayerPrefs.GetInt("reminder"));
		Assert.Equal(12, PlayerPrefs.GetInt("reminder2"));
		Assert.Equal(0, PlayerPrefs.GetInt("Modes"));

		// Preferences carry over to the second open, so Modes is now 0 and the home panel shows
		// instead of mode selection; UnlockCity 2 also hides the second city's lock.
		PlayerPrefs.SetInt("UnlockCity", 2);
		Open(1);
		Hidden("City1Lock", "City2Lock", "Unlock[5]", "Mode_Selection");
		Shown("Unlock[6]", "Home_penal");
	}

	[Fact]
	public void EachPanelOpensAndEachBackButtonReturns()
	{
		Open(1);
		Do("click Load_Level Play");
		Shown("PLayer_p");
		Hidden("Home_penal", "MainCamera");
		Do("click Load_Level OnClickBackFromPlayerpenal");
		Shown("Home_penal", "MainCamera");
		Hidden("PLayer_p");
		// Both back buttons on the bus panel must return to the driver panel.
		Do("click Load_Level Play", "click Load_Level SelectPlayer1", "click Load_Level OnClickBackFromBUSpenal");
		Shown("PLayer_p");
		Hidden("Bus_P");
		Do("click Load_Level SelectPlayer1", "click Load_Level OnClickBackFromBus_Selection");
		Shown("PLayer_p");
		Hidden("Bus_P");
		Do("click Load_Level SelectPlayer1", "click Load_Level SelectBUS1", "click Load_Level OnClickBackFromModePenal");
		Shown("Bus_P");
		Hidden("Mode_Selection", "MainCamera");
		Do("click Load_Level SelectBUS1");
		// Each of modes 1 to 3 opens its own level panel; the first panel has no number suffix, so
		// mode 1 maps to Level_penal and mode 2 to Level_penal2.
		foreach (int mode in new[] { 1, 2, 3 })
		{
			string panel = mode == 1 ? "Level_penal" : "Level_penal" + mode;
			Do("click Load_Level Mode" + mode);
			Shown(panel);
			Hidden("Mode_Selection");
			Do("click Load_Level OnClickBackFromLevel" + mode);
			Shown("Mode_Selection");
			Hidden(panel);
		}
		// Mode 4 is opened from inside mode 3's level panel, and its back button returns there
		// rather than to mode selection.
		Do("click Load_Level Mode3", "click Load_Level Mode4");
		Shown("Level_penal4");
		Hidden("Level_penal3");
		Do("click Load_Level OnClickBackFromLevel4");
		Shown("Level_penal3");
		Hidden("Level_penal4");
		Do("click Load_Level Mode1", "click Load_Level OnClickNext");
		Shown("Level_penal2");
		Hidden("Level_penal", "Loading_penal", "Home_penal");
	}

	[Fact]
	public void TheDriverCarouselStepsThroughThreePagesBothWays()
	{
		Open(1);
		OnlyPage(drivers, 0);
		int page = 0;
		// Each next button belongs to the page it is on; page + 1 mod 3 sends the third click from
		// page 2 back to page 0.
		foreach (string next in new[] { "nextPlayer1", "NextPlayer2", "Nextp3" })
		{
			Do("click Load_Level " + next);
			OnlyPage(drivers, page = (page + 1) % 3);
		}
		// Adding 2 mod 3 steps back one page: from 0 to 2, then 1, then 0, which matches the
		// buttons on pages 1, 3 and 2.
		foreach (string previous in new[] { "prePlayer1", "PrePlayer3", "PrePlayer2" })
		{
			Do("click Load_Level " + previous);
			OnlyPage(drivers, page = (page + 2) % 3);
		}
	}

	[Fact]
	public void TheBusCarouselStepsThroughSixPagesBothWays()
	{
		Open(1);
		OnlyPage(buses, 0);
		for (int page = 1; page <= 6; page++)
		{
			// The first page's button has no suffix and the others carry the page's one-based
			// number, from nextBUS2 to nextBUS6; page % 6 wraps the sixth click to page 0.
			Do("click Load_Level nextBUS" + (page == 1 ? "" : page.ToString()));
			OnlyPage(buses, page % 6);
		}
		for (int page = 1; page <= 6; page++)
		{
			// Going back from page 0 uses preBUS and lands on index 5; the second click is on
			// index 5, whose one-based number is 6, which is 8 - 2.
			Do("click Load_Level preBUS" + (page == 1 ? "" : (8 - page).ToString()));
			OnlyPage(buses, 6 - page);
		}
	}

	[Fact]
	public void ChoosingADriverAndABusStoresThemAndMovesOn()
	{
		Open(1);
		for (int driver = 1; driver <= 3; driver++)
		{
			// A selection hides the driver panel, so it is shown again before each pass.
			Find("PLayer_p").SetActive(true);
			Do("click Load_Level SelectPlayer" + driver);
			Assert.Equal(driver, PlayerPrefs.GetInt("Player"));
			Shown("Bus_P");
			Hidden("PLayer_p");
		}
		for (int bus = 1; bus <= 6; bus++)
		{
			// The bus panel is shown again, and the camera and mode selection are hidden, so that
			// the asserts see the pick turn them on.
			Find("Bus_P").SetActive(true);
			Find("MainCamera").SetActive(false);
			Find("Mode_Selection").SetActive(false);
			Do("click Load_Level SelectBUS" + bus);
			Assert.Equal(bus, PlayerPrefs.GetInt("SelectBus"));
			Shown("Mode_Selection", "MainCamera");
			Hidden("Bus_P");
		}
	}

	[Fact]
	public void BuyingCostsThreeThousandABusAndFiveHundredADriver()
	{
		var purchases = new (string method, string lockName, string key, int price)[]
		{
			("UnlockBusByCoins", "UnlockBus2", "Bus2IsUnlocked", 3000),
			("UnlockBus3ByCoins", "SelectB3Lock", "Bus3IsUnlocked", 3000),
			("UnlockBus4ByCoins", "SelectB4Lock", "Bus4IsUnlocked", 3000),
			("UnlockBus5ByCoins", "SelectB5Lock", "Bus5IsUnlocked", 3000),
			("UnlockBus6ByCoins", "SelectB6Lock", "Bus6IsUnlocked", 3000),
			("UnlockPlayerByCoins", "UnlockPlayer2", "Player2IsUnlocked", 500),
			("UnlockPlayer3ByCoins", "UnlockPlayer3", "Player3IsUnlocked", 500),
		};
		Open(1);
		foreach (var (method, lockName, key, price) in purchases)
		{
			Find(lockName).SetActive(true);
			// One coin short, the click must neither spend coins nor remove the lock, even a frame
			// later.
			PlayerPrefs.SetInt("Coins", price - 1);
			Do("click Load_Level " + method);
			Frame();
			Assert.Equal(price - 1, PlayerPrefs.GetInt("Coins"));
			Shown(lockName);

			PlayerPrefs.SetInt("Coins", price);
			// With exactly the price, the unlock key is set at once, but the lock goes and the
			// coins drop only on the next frame: 3000 becomes 0, and all three coin labels read 0.
			Do("click Load_Level " + method);
			Assert.Equal(1, PlayerPrefs.GetInt(key));
			Shown(lockName);
			Frame();
			Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
			Hidden(lockName);
			foreach (string text in new[] { "CoinsText1", "CoinsText2", "CoinsText3" })
				Assert.Equal("0", Find(text).GetComponent<Text>().text);
		}
	}

	[Fact]
	public void AVideoEarnsAHundredCoins()
	{
		Open(1);
		PlayerPrefs.SetInt("Coins", 50);
		Do("click Load_Level GetCoinByVideo");
		Assert.Equal(150, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void SelectingALevelStoresItAndLoadsTheGameASecondLater()
	{
		Open(1);
		// The command passes 7 as the level; the menu scene, SceneMain, is still loaded at 0.9
		// seconds and the game scene by 1.1 seconds.
		Do("click Load_Level Select 7");
		Assert.Equal(7, PlayerPrefs.GetInt("Level"));
		Shown("Loading_penal");
		Engine.Run(0.9f);
		Assert.Equal("SceneMain", Engine.loadedScene);
		Engine.Run(0.2f);
		Assert.Equal("Scene1", Engine.loadedScene);
	}

	[Fact]
	public void SoundTurnsOffAndOnAndStaysOffInTheNextScenes()
	{
		Open(1);
		// SwitchSound ends with sound on, so the extra SoundOf click turns it off; opening scene 2
		// and then scene 1 must keep it off.
		SwitchSound("Load_Level");
		Do("click Load_Level SoundOf");
		foreach (int scene in new[] { 2, 1 })
		{
			Open(scene);
			Assert.Equal(0, AudioListener.volume);
			Shown("SoundOff");
			Hidden("SoundOn");
		}
	}

	[Fact]
	public void RateUsOpensTheStoreAndQuittingAsksFirst()
	{
		Open(1);
		Do("click Load_Level RateUs");
		Assert.Contains("Opens market://details?id=com.example.busgame", Printed());
		Do("click Load_Level Quit");
		Shown("Quit_Confirm");
		// Cancelling hides the confirmation without quitting; only QuitGame quits.
		Do("click Load_Level CencelQuitGame");
		Hidden("Quit_Confirm");
		Assert.False(Engine.quit);
		Do("click Load_Level Quit", "click Load_Level QuitGame");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ReplayLoadsTheGame()
	{
		Open(1);
		Do("click Load_Level OnClickReplay");
		// The replay load happens on the next frame, not during the click.
		Frame();
		Assert.Equal("Scene1", Engine.loadedScene);
	}

	[Fact]
	public void TheButtonSoundPlaysItsClip()
	{
		Open(1);
		Do("click Button_Sound SoundPlay");
		Assert.Contains("Sound plays: myclip", Printed());
	}

	[Fact]
	public void TheTurningPiecesTurn()
	{
		Open(0);
		// Open runs one frame, so the spinner has turned 5 degrees.
		Assert.Equal(5, Find("Loading").transform.rotation.eulerAngles.z, 2);

		Open(1);
		// Together with Open's frame this makes five frames: Aero turns 25 degrees, and the bus
		// model and wheel turn 5.
		Engine.Run(4 / 60f);
		Assert.Equal(25, Find("Aero").transform.rotation.eulerAngles.z, 2);
		Assert.Equal(5, Find("Bus_Selection_Model").transform.rotation.eulerAngles.y, 2);
		Assert.Equal(5, Find("Wheel").transform.rotation.eulerAngles.z, 2);
		Assert.Equal(-1, (Find("Money_Bag").transform.rotation * Vector3.up).y, 2);
		Vector3 cube = Find("Cube").transform.position, camera = Find("Bus_Camera").transform.position;
		// The camera, starting at the origin, should have circled the cube about the vertical axis
		// by speed × 5/60 degrees.
		Vector3 circled = cube + Quaternion.AngleAxis(Script<Bus_Camera>().speed * 5 / 60, Vector3.up) * (new Vector3() - cube);
		Assert.Equal(circled.x, camera.x, 2);
		Assert.Equal(circled.z, camera.z, 2);
	}

	[Fact]
	public void TheAdButtonsShowEachNetworksAd()
	{
		Open(1);
		// Clears the setup output so that only the button output is compared.
		Printed();
		Do("click AdsScript Unity", "click AdsScript Heyzap", "click AdsScript StartApp", "click AdsScript Applovin");
		// The StartApp button loads a new ad after showing one, so it prints two lines.
		Assert.Equal(new[] { "Unity Ads: a video ad shows", "Heyzap: an interstitial ad shows", "StartApp: an ad shows", "StartApp: ad loaded", "AppLovin: an interstitial ad shows" },
			Printed().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}
}
