// Stand-in for the ad network's wrapper, DorbeVan: no ad network can be had here, so each call
// prints one line of what it would show.
using System;

public class DorbeVan
{
	public enum TeldetixAdPostion
	{
		TopCenter,
		BottomLeft,
		BottomCenter
	}

	public static void ShowAddBanner(TeldetixAdPostion position) => Console.WriteLine("Ad: banner at " + position);
	public static void HideAddBanner() => Console.WriteLine("Ad: banner hidden");
	public static void ShowInterstitial() => Console.WriteLine("Ad: interstitial");
	public static void ShowUnityAd() => Console.WriteLine("Ad: Unity ad");
}
