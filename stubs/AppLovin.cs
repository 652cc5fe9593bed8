// Stand-in for the AppLovin ads SDK: no ad network. It prints a line for each call and keeps
// whether an interstitial was preloaded.
using System;

public static class AppLovin
{
	static bool preloaded;

	public static void SetSdkKey(string sdkKey)
	{
		Console.WriteLine("AppLovin: SDK key set");
	}

	public static void InitializeSdk()
	{
		Console.WriteLine("AppLovin: initialized");
	}

	public static void PreloadInterstitial()
	{
		preloaded = true;
		Console.WriteLine("AppLovin: interstitial preloaded");
	}

	public static void ShowInterstitial()
	{
		Console.WriteLine(preloaded ? "AppLovin: an interstitial ad shows" : "AppLovin: no interstitial is preloaded");
	}
}
