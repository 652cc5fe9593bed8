// Stand-in for the StartApp ads SDK: no ad network. It prints a line for each call; showing an ad
// uses up the one loaded.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public enum BannerPosition { TOP }

		static bool loaded;

		public static void init()
		{
			Console.WriteLine("StartApp: initialized");
		}

		public static void loadAd()
		{
			loaded = true;
			Console.WriteLine("StartApp: ad loaded");
		}

		public static void showAd()
		{
			Console.WriteLine(loaded ? "StartApp: an ad shows" : "StartApp: no ad is loaded");
			loaded = false;
		}

		public static void showSplash()
		{
			Console.WriteLine("StartApp: splash ad shows");
		}

		public static void removeBanner(BannerPosition position)
		{
			Console.WriteLine("StartApp: " + position + " banner removed");
		}
	}
}
