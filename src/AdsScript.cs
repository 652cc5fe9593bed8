/*
 * Starts four ad networks in Start and gives each one a public method that shows its ad, so
 * buttons or other scripts can call them. Start has to run before any show method, because each
 * show relies on its network already being started and fetched.
 */
using UnityEngine;
using StartApp;

using UnityEngine.Advertisements;

public class AdsScript : MonoBehaviour
{

    void Start()
    {
        Advertisement.Initialize("YOUR_OTHER_UNITY_ADS_GAME_ID");
        // The global:: prefix is needed because this class has a method named Heyzap, which hides
        // the Heyzap namespace inside the class.
        global::Heyzap.HeyzapAds.Start("YOUR_OTHER_HEYZAP_PUBLISHER_ID", global::Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        global::Heyzap.HZInterstitialAd.Fetch();
        StartAppWrapper.init();
        StartAppWrapper.loadAd();
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();

    }
    // Update is called once per frame
    void Update()
    {
     
    }
    public void AdmobInter()
    {
    }
    public void Unity()
    {
        Advertisement.Show();
    }
    public void Heyzap()
    {
        global::Heyzap.HZInterstitialAd.Show();
    }
    public void StartApp()
    {
        StartAppWrapper.showAd();
        // Loads the next ad straight after showing one, so a later call has one ready.
        StartAppWrapper.loadAd();
    }
    public void Applovin()
    {
        AppLovin.ShowInterstitial();
    }

}
