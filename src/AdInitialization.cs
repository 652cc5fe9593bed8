/*
 * Starts the ad networks when the object wakes, but only while the stored ADSUNLOCK value is 0,
 * which is also what an unset key reads as. It then shows a StartApp splash at once.
 */
using UnityEngine;
using StartApp;
using Heyzap;

public class AdInitialization : MonoBehaviour
{

    void Awake()
    {
        // The game scene sets timeScale to 0 when a level fails. This puts time back to normal
        // speed before anything else runs.
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

            HZInterstitialAd.Fetch();

            StartAppWrapper.init();
            StartAppWrapper.loadAd();
            AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
            AppLovin.InitializeSdk();
            AppLovin.PreloadInterstitial();
            // Here this only shows the StartApp splash, which runs right after StartApp's loadAd
            // call.
            ShowInterstitial();
        }
    }
    void ShowNextLevel()
    {

    }
    void ShowInterstitial()
    {
        StartAppWrapper.showSplash();

    }
    public void func1()
    {

    }
    public void func2()
    {
    }

    public void func3()
    {
    }

    public void func4()
    {
    }

    public void func5()
    {
    }

    public void func6()
    {
    }
}
