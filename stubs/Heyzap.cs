// Stand-in for the Heyzap ads SDK: no ad network. It prints a line for each call and keeps which
// ads were fetched. Start/start and Fetch/fetch are the two spellings the scripts call.
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options)
		{
			Console.WriteLine("Heyzap: started for " + publisherId);
		}

		public static void start(string publisherId, int options)
		{
			Start(publisherId, options);
		}
	}

	public static class HZInterstitialAd
	{
		static bool fetched;

		public static void Fetch()
		{
			fetched = true;
			Console.WriteLine("Heyzap: interstitial fetched");
		}

		public static void fetch()
		{
			Fetch();
		}

		public static void Show()
		{
			Console.WriteLine(fetched ? "Heyzap: an interstitial ad shows" : "Heyzap: no interstitial is fetched");
		}
	}

	public static class HZVideoAd
	{
		static bool fetched;

		public static void fetch()
		{
			fetched = true;
			Console.WriteLine("Heyzap: video fetched");
		}

		public static bool isAvailable()
		{
			return fetched;
		}

		public static void show()
		{
			Console.WriteLine(fetched ? "Heyzap: a video ad shows" : "Heyzap: no video is fetched");
		}
	}
}
