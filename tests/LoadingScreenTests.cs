/*
 * Checks the loading scene, scene 0: it moves on to the menu scene four seconds after opening,
 * sets up the ad networks unless ADSUNLOCK is 1, and hides its black screen after three seconds.
 */
using UnityEngine;
using Xunit;

public class LoadingScreenTests : SceneTest
{
	[Fact]
	public void TheMenuOpensFourSecondsAfterTheScreenStartsEvenFromAStoppedGame()
	{
		// With the time scale at zero, a scaled timer would never run out, so the load at 4
		// seconds shows that the delay ignores the time scale.
		Time.timeScale = 0;
		Open(0);
		Engine.Run(3.9f);
		Assert.Equal("Loading", Engine.loadedScene);
		Engine.Run(0.2f);
		Assert.Equal("SceneMain", Engine.loadedScene);
	}

	[Fact]
	public void AdsAreSetUpUnlessUnlocked()
	{
		Open(0);
		string printed = Printed();
		foreach (string setUp in new[] { "Heyzap: started", "Heyzap: interstitial fetched", "StartApp: initialized", "StartApp: ad loaded", "StartApp: splash ad shows", "AppLovin: SDK key set", "AppLovin: initialized", "AppLovin: interstitial preloaded" })
			Assert.Contains(setUp, printed);

		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		Open(0);
		printed = Printed();
		foreach (string network in new[] { "Heyzap", "StartApp", "AppLovin" })
			Assert.DoesNotContain(network, printed);
	}

	[Fact]
	public void TheBlackScreenGoesThreeSecondsAfterTheStart()
	{
		Open(0);
		Engine.Run(2.9f);
		Shown("Screen");
		Engine.Run(0.2f);
		Hidden("Screen");
	}
}
