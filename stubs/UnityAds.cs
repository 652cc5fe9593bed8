// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad network. It prints a line for
// each call and is ready with an ad once initialized.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId)
		{
			initialized = true;
			Console.WriteLine("Unity Ads: initialized for " + gameId);
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show()
		{
			Console.WriteLine(initialized ? "Unity Ads: a video ad shows" : "Unity Ads: no ad is ready");
		}
	}
}
