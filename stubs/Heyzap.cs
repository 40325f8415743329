// A plain stand-in for the Heyzap ads SDK: it reaches no ad network.
using System;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	internal static bool started;

	public static void start(string publisherId, int flags)
	{
		started = true;
	}
}

public static class HZInterstitialAd
{
	public static bool isAvailable(string tag)
	{
		return HeyzapAds.started;
	}

	public static void show(string tag)
	{
		Console.WriteLine("Interstitial " + tag + " shown");
	}
}

public static class HZBannerAd
{
	public const string POSITION_BOTTOM = "bottom";

	public static void show(string position)
	{
		Console.WriteLine("Banner shown at " + position);
	}
}
