/*
 * Plays the game scene through SceneTest's helpers and checks what a player would see: which
 * placeholders are shown or hidden, PlayerPrefs, time scale and transforms. Most steps are strings
 * in the form Program.Command reads. An enter line makes a new object with the given tag and sends
 * OnTriggerEnter to the object that holds the script. Waits go through Engine.Run, which plays
 * round(seconds × 60) frames, so checks at 3.9 s and 4.1 s bracket an event timed at 4 s.
 */
using System.Collections.Generic;
using SWS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : SceneTest
{
	/// <summary>
	/// Countdown in seconds per level, index 0 being level 1; level 1 starts at 127, which
	/// RunningOutOfTime brackets at 126.8 s and 127.2 s.
	/// </summary>
	static readonly int[] seconds = { 127, 100, 130, 130, 130, 170, 180, 130, 180, 150, 100, 100, 150, 150, 170, 170, 170, 130, 150, 200 };

	/// <summary>
	/// The checkpoint tags of levels 2 to 20 in order, ending with the tag that pays.
	/// </summary>
	static readonly string[] chains =
	{
		"2Start 2Chk_point_1 2Chk_point_2 2Chk_point_3 2End_State back2",
		"3Start 3Chk_point_1 3Chk_point_2 3Chk_point_3 3Chk_point_4 3Chk_point_5 3End_State back3",
		"4Start 4Chk_point_1 4Chk_point_2 4Chk_point_3 4Chk_point_4 4End back4",
		"5Start 5chk_1 5chk_2 5chk_3 5End back5",
		"6Start 6chk_1 6chk_2 6chk_3 6End 6back",
		"7Start 7chk_1 7chk_2 7chk_3 7End back7",
		"8Start 8chk_1 8chk_2 8chk_3 8chk_4 8End back8",
		"9Start 9chk_1 9chk_2 9chk_3 9End back9",
		"10Start 10chk_1 10chk_2 10chk_3 10End back10",
		"11Start 11chk_1 11chk_2 11chk_3 11End back11",
		"12Start 12chk_1 12chk_2 12chk_3 12chk_4 12chk_5 12chk_6 12chk_7 12End back12",
		"13Start 13chk_1 13chk_2 13chk_3 13chk_4 13chk_5 13chk_6 13End back13",
		"14Start 14chk_1 14chk_2 14chk_3 14chk_4 14End back14",
		"15Start 15chk_1 15chk_2 15chk_3 15chk_4 15chk_5 15chk_6 15chk_7 15chk_8 15chk_9 15chk_10 15End back15",
		"16Start 16chk_1 16_chk2 16chk_3 16chk_4 16End back16",
		"17Start 17_chk_1 17chk_2 17chk_3 17chk_4 17End back17",
		"18Start 18chk_1 18chk_2 18chk_3 18End back18",
		"19Start 19chk_1 19chk_2 19chk_3 19chk_4 19End back19",
		"20Start 20chk_1 20chk_2 20chk_3 20chk_4 20chk_5 20chk_6 20chk_7 20chk_8 20chk_9 20chk_10 20End back20",
	};

	[Fact]
	public void ALevelStartsAtItsPointWithItsCountdownAndFirstMarker()
	{
		// level is 0-based while names are 1-based, so level 0 shows Level_1[0]; levels 1 to 10
		// show etc and hide Environment, levels 11 to 20 swap the two.
		for (int level = 0; level < 20; level++)
		{
			StartLevel(level);
			Assert.Equal(Find("starting_Point[" + level + "]").transform.position, Find("Bus").transform.position);
			// Precision 0 means both values are rounded to whole numbers before they are compared.
			Assert.Equal(seconds[level], Script<Game_Play>().timer, 0);
			Shown("Level_" + (level + 1) + "[0]", "Levels[" + level + "]", level < 10 ? "etc" : "Environment");
			Hidden(level < 10 ? "Environment" : "etc");
		}
	}

	[Fact]
	public void TheChosenBusAndDriverShowAndTheWalkerAndCameraFindThem()
	{
		// Player stays 2 while the bus goes 2 then 3; 5 - bus names the other bus, so choosing 2
		// hides Bus3 and choosing 3 hides Bus2.
		PlayerPrefs.SetInt("Player", 2);
		foreach (int bus in new[] { 2, 3 })
		{
			PlayerPrefs.SetInt("SelectBus", bus);
			StartLevel(0);
			Shown("Bus" + bus, "Player2");
			Hidden("Bus" + (5 - bus), "Player1", "Player3");
			Transform walker = Find("Walker").transform;
			Vector3 look = Find("look" + bus).transform.position;
			Assert.Equal(Quaternion.LookRotation(look - walker.position).eulerAngles.y, walker.rotation.eulerAngles.y, 3);
			Transform body = Find("Bus").transform, cam = Find("cam").transform;
			float z = cam.position.z;
			// After the bus moves one unit and one frame passes, the camera must have moved the
			// same 1 in z and aim at the bus from a different point.
			body.Translate(Vector3.forward);
			Frame();
			Assert.NotEqual(body.position, cam.position);
			Assert.Equal(z + 1, cam.position.z, 3);
			Assert.Equal(Quaternion.LookRotation(body.position - cam.position), cam.rotation);
		}
	}

	[Fact]
	public void BoardingShowsTheDriverAndTheIntroThenTheDriveStarts()
	{
		PlayerPrefs.SetInt("Player", 3);
		StartLevel(0, "Bus3_Driver_Cam");
		// Before boarding, time must be stopped or nearly so; the bound avoids demanding exactly
		// 0.
		Assert.True(Time.timeScale < 0.001f);
		Shown("PlayerUI", "I_Peanl");
		Do("enter Game_Play Driver");
		Assert.Equal(1, Time.timeScale);
		Shown("Driver_Cam", "driver3", "I_Peanl", "RCCCanvas");
		Hidden("PlayerUI", "driver1", "Driver2");
		// Program.Touch made an object tagged Driver for the enter line; none may remain
		// afterwards.
		Assert.DoesNotContain(Engine.objects, o => o.CompareTag("Driver"));
		Do("click CanvasBtn Remove_I_Penal");
		Hidden("I_Peanl", "Driver_Cam", "Bus3_Driver_Cam");
		Shown("RccCam1", "CFCanvas", "MiniMap", "timer", "R", "F");
	}

	[Fact]
	public void LevelOneRunsFromStartToCompletion()
	{
		StartLevel(0);
		Game_Play play = Script<Game_Play>();
		Rigidbody bus = Find("Bus").GetComponent<Rigidbody>();
		Do("click CanvasBtn Remove_I_Penal", "enter Game_Play Start");
		Hidden("Level_1[0]");
		Shown("Level_1[1]");
		Assert.Same(Find("Level_1[1]"), play.Target);
		Assert.True(bus.isKinematic);
		// The bus is kinematic for about 7 s after the start: at 7.1 s it must be free.
		Engine.Run(7.1f);
		Assert.False(bus.isKinematic);
		Shown("Third_Person");
		Hidden("Start_Cam");

		Do("enter Game_Play Chk_point_1");
		Hidden("Level_1[1]");
		Shown("Level_1[2]", "pessengerCam", "Door");
		Assert.Equal(RigidbodyConstraints.FreezeAll, bus.constraints);
		// The passenger stop at checkpoint 1 lasts about 15 s: still kinematic at 14.9 s, free and
		// unconstrained by 15.1 s.
		Engine.Run(14.9f);
		Assert.True(bus.isKinematic);
		Engine.Run(0.2f);
		Assert.False(bus.isKinematic);
		Assert.Equal(RigidbodyConstraints.None, bus.constraints);
		Hidden("pessengerCam");

		Do("enter Game_Play Chk_point_2", "enter Game_Play Chk_point_3");
		Hidden("Level_1[3]");
		Shown("Level_1[4]");
		Frame();
		Transform arrow = Find("arrow").transform;
		Assert.Equal(Quaternion.LookRotation(Find("Level_1[4]").transform.position - arrow.position), arrow.rotation);

		Do("enter Game_Play End_State");
		Shown("Level_1[5]");
		// End_State pays 800; back1 sets Unlock and Modes to 1 and shows C_penal, and between 3.9
		// s and 4.1 s later Compelete shows and C_penal hides.
		Assert.Equal(800, PlayerPrefs.GetInt("Coins"));
		Do("enter Game_Play back1");
		Assert.Equal(1, PlayerPrefs.GetInt("Unlock"));
		Assert.Equal(1, PlayerPrefs.GetInt("Modes"));
		Shown("C_penal");
		Engine.Run(3.9f);
		Hidden("Compelete");
		Engine.Run(0.2f);
		Shown("Compelete");
		Hidden("C_penal");

		// Levels 11 to 20 record progress in Unlock1: level 11 stores 11. Level 5 stores 5 in
		// Unlock and sets UnlockCity to 1.
		StartLevel(10);
		Do("enter Game_Play back11");
		Assert.Equal(11, PlayerPrefs.GetInt("Unlock1"));
		StartLevel(4);
		Do("enter Game_Play back5");
		Assert.Equal(5, PlayerPrefs.GetInt("Unlock"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockCity"));
	}

	[Fact]
	public void EveryLevelsCheckpointsLeadToItsEndAndItsLastTagPays()
	{
		for (int level = 2; level <= 20; level++)
		{
			StartLevel(level - 1);
			string[] tags = chains[level - 2].Split(' ');
			// Tag k hides marker k and shows marker k + 1, so level 2's five steps walk Level_2[0]
			// to Level_2[5] before back2.
			for (int k = 0; k < tags.Length - 1; k++)
			{
				Do("enter Game_Play " + tags[k]);
				Hidden("Level_" + level + "[" + k + "]");
				Shown("Level_" + level + "[" + (k + 1) + "]");
			}
			Do("enter Game_Play " + tags[^1]);
			// Coins carry over from level to level, 800 each: 800 after level 2, 19 × 800 = 15200
			// after level 20.
			Assert.Equal(800 * (level - 1), PlayerPrefs.GetInt("Coins"));
		}
	}

	[Fact]
	public void DamageMovesHealthOnlyAtItsThresholds()
	{
		StartLevel(0);
		Do("click CanvasBtn Remove_I_Penal");
		Slider health = Find("sliderhealth").GetComponent<Slider>();
		// Health after the n-th hit changes only at these counts and keeps its value between them;
		// for example, hits 3 and 4 leave it at 95. Only the 18th hit shows Resume_p.
		var thresholds = new Dictionary<int, float> { { 2, 95 }, { 5, 90 }, { 7, 80 }, { 9, 70 }, { 11, 55 }, { 13, 40 }, { 16, 20 }, { 18, 0 } };
		float expected = 100;
		for (int hit = 1; hit <= 18; hit++)
		{
			Do("enter Game_Play Respawn");
			if (thresholds.TryGetValue(hit, out float value))
				expected = value;
			Assert.Equal(expected, health.value);
			Assert.Equal(hit == 18, Find("Resume_p").activeSelf);
		}
		// The warning is shown 2.9 s after the last hit and hidden by 3.1 s.
		Engine.Run(2.9f);
		Shown("DriveCarefuly");
		Engine.Run(0.2f);
		Hidden("DriveCarefuly");
	}

	[Fact]
	public void RunningOutOfTimeOffersAVideoOrFails()
	{
		StartLevel(0);
		Do("click CanvasBtn Remove_I_Penal");
		Engine.Run(126.8f);
		Hidden("Resume_p");
		Engine.Run(0.4f);
		Shown("Resume_p");
		Game_Play play = Script<Game_Play>();
		float timer = play.timer;
		// Two hits bring health to 95 first, so the video's reset to 0 damage and 100 health is
		// visible, along with its extra 10 s.
		Do("enter Game_Play Respawn", "enter Game_Play Respawn", "click Game_Play WatchVideo");
		Assert.Equal(timer + 10, play.timer, 3);
		Assert.Equal(0, play.demage);
		Assert.Equal(100, Find("sliderhealth").GetComponent<Slider>().value);
		Hidden("Resume_p");
		Do("click Game_Play NoWatchVideo");
		Shown("Fail");
		Hidden("Resume_p");
	}

	[Fact]
	public void WaterFailsTheLevel()
	{
		StartLevel(0);
		Do("enter Game_Play Water");
		Shown("Fail");
	}

	[Fact]
	public void TrafficStopsForThePlayerAndATrafficCarFailsTheLevel()
	{
		StartLevel(0);
		Transform car = Find("Traffic_Car").transform;
		Rigidbody body = car.GetComponent<Rigidbody>();
		// A Player in AI_Traffic's trigger freezes the car for 5 s: kinematic with FreezeAll,
		// released by 5.1 s.
		Do("click CanvasBtn Remove_I_Penal", "enter AI_Traffic Player");
		Assert.True(body.isKinematic);
		Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
		Engine.Run(5.1f);
		Assert.False(body.isKinematic);
		Assert.Equal(RigidbodyConstraints.None, body.constraints);

		// isCarStop is static and shared by every instance. The car holds while the player is in
		// the zone and for 10 s after the player leaves; the second entry falls inside the first
		// 10 s.
		Do("enter BreakOnCarCollision Player");
		Assert.True(BreakOnCarCollision.isCarStop);
		float stopped = car.position.z;
		Do("exit BreakOnCarCollision Player");
		Assert.False(BreakOnCarCollision.isCarStop);
		Engine.Run(5);
		Do("enter BreakOnCarCollision Player");
		Engine.Run(5.1f);
		Assert.Equal(stopped, car.position.z);
		Do("exit BreakOnCarCollision Player");
		Engine.Run(9.9f);
		Assert.Equal(stopped, car.position.z);
		Engine.Run(0.2f);
		// z grows because the stub splineMove translates the car forward on each unpaused frame.
		Assert.True(car.position.z > stopped);

		Do("enter OnTraficCollision Respawn");
		Assert.True(OnTraficCollision.isCarStop);
		stopped = car.position.z;
		Engine.Run(1);
		Assert.Equal(stopped, car.position.z);
		Do("exit OnTraficCollision Player");
		Frame();
		Assert.True(car.position.z > stopped);

		Printed();
		// A TrafficCar hit sets timeScale and volume to 0, shows LevelFailed and vibrates.
		Do("enter Game_Play TrafficCar");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Shown("LevelFailed");
		Assert.Contains("The device vibrates", Printed());
	}

	[Fact]
	public void TheInGameButtonsSwitchLightsCamerasPauseSteeringAndSound()
	{
		StartLevel(0);
		Do("click CanvasBtn Lights");
		Shown("F_light");
		Do("click CanvasBtn Lights");
		Hidden("F_light");
		Do("click CanvasBtn changecamera");
		Shown("Cam1");
		Hidden("RccCam1");
		Do("click CanvasBtn changecamera");
		Shown("RccCam1");
		Hidden("Cam1");
		Do("click CanvasBtn OnPause");
		Shown("Pause_Penal");
		Hidden("timer");
		Do("click CanvasBtn OnResume");
		Shown("timer");
		Hidden("Pause_Penal");
		Assert.Equal(1, Time.timeScale);

		// Accelerometer steering starts on so Steer can be seen clearing it while it turns the
		// wheel on; Both turns the wheel off again.
		RCC_Settings.Instance.useAccelerometerForSteering = true;
		Do("click CanvasBtn Steer");
		Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
		Shown("both");
		Hidden("ster");
		Do("click CanvasBtn Both");
		Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
		Shown("ster");
		Hidden("both");

		SwitchSound("CanvasBtn");
		SwitchSound("Game_Play");

		Do("click CanvasBtn RateUs", "click CanvasBtn Walk");
		Assert.Contains("Opens market://details?id=com.example.busgame", Printed());
		Assert.Equal(1, PlayerPrefs.GetInt("Driver_Walk"));
	}

	[Fact]
	public void NextReplayAndHomeLeaveTheLevel()
	{
		StartLevel(0);
		Do("click CanvasBtn OnNext");
		Assert.Equal(1, PlayerPrefs.GetInt("Modes"));
		// A requested scene loads at the start of the next Engine frame, so the scene changes only
		// once Frame runs.
		Frame();
		Assert.Equal("SceneMain", Engine.loadedScene);
		Shown("Mode_Selection");

		StartLevel(0);
		GameObject bus = Find("Bus");
		Do("click CanvasBtn OnReplay");
		Frame();
		Assert.Equal("Scene1", Engine.loadedScene);
		// A reload builds new objects, so the Bus found before differs.
		Assert.NotSame(bus, Find("Bus"));

		Do("click CanvasBtn home");
		Shown("loadingpannel");
		// Home switches to Loading about 1 s later: not at 0.9 s, done by 1.1 s.
		Engine.Run(0.9f);
		Assert.Equal("Scene1", Engine.loadedScene);
		Engine.Run(0.2f);
		Assert.Equal("Loading", Engine.loadedScene);
	}

	[Fact]
	public void TheCompletePanelOpensFourSecondsAfterItStartsAndStopsTime()
	{
		StartLevel(0);
		Do("click CanvasBtn Remove_I_Penal", "enter Game_Play back1");
		Frame();
		Engine.Run(3.9f);
		Hidden("completepenal");
		Engine.Run(0.2f);
		Shown("completepenal");
		Assert.True(Time.timeScale < 0.001f);
	}
}
