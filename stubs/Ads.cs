// Stand-ins for the ad networks' SDKs (Chartboost, AppLovin, AdMob, Unity Ads, Vungle): ad
// services, not rebuilt, with no network. No network has an ad unless a test's own call gives it
// one through AdStock; then caching or preloading makes it ready, and showing uses it up and
// writes a line naming the network and the place.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public static class AdStock
{
	static Dictionary<string, int> stock = new Dictionary<string, int> ();
	internal static Action<bool> playing;

	/// <summary>Gives a network ("Chartboost", "AppLovin", "AdMob", "UnityAds", "Vungle") one ad. Tests only.</summary>
	public static void Give (string network) => stock [network] = Count (network) + 1;

	/// <summary>Ends the ad that is playing, watched to the end or not. Tests only.</summary>
	public static void End (bool watched)
	{
		Action<bool> end = playing;
		playing = null;
		end?.Invoke (watched);
	}

	internal static int Count (string network) => stock.TryGetValue (network, out int n) ? n : 0;

	internal static bool Take (string network)
	{
		if (Count (network) == 0)
			return false;
		stock [network]--;
		return true;
	}

	internal static void Shown (string network, string place) => Host.Log ("ad: " + network + " " + place);
}

namespace ChartboostSDK
{
	public enum CBLocation
	{
		MainMenuStart,
		Static,
		GameLoopEnd,
		MainMenuEnd
	}

	public static class Chartboost
	{
		static HashSet<CBLocation> cached = new HashSet<CBLocation> ();

		public static bool hasInterstitial (CBLocation location) => cached.Contains (location);

		public static void cacheInterstitial (CBLocation location)
		{
			if (!cached.Contains (location) && AdStock.Take ("Chartboost"))
				cached.Add (location);
		}

		public static void showInterstitial (CBLocation location)
		{
			if (cached.Remove (location))
				AdStock.Shown ("Chartboost", location.ToString ());
		}
	}
}

public static class AppLovin
{
	static bool preloaded;

	public static bool HasPreloadedInterstitial () => preloaded;

	public static void PreloadInterstitial () => preloaded = preloaded || AdStock.Take ("AppLovin");

	public static void ShowInterstitial ()
	{
		if (preloaded)
			AdStock.Shown ("AppLovin", "interstitial");
		preloaded = false;
	}

	public static bool IsIncentInterstitialReady () => AdStock.Count ("AppLovin") > 0;

	public static void ShowRewardedInterstitial ()
	{
		if (AdStock.Take ("AppLovin"))
			AdStock.Shown ("AppLovin", "rewarded");
	}
}

public static class AdMob
{
	public static bool IsInterstitialReady () => AdStock.Count ("AdMob") > 0;

	public static void ShowInterstitial ()
	{
		if (AdStock.Take ("AdMob"))
			AdStock.Shown ("AdMob", "interstitial");
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady () => AdStock.Count ("UnityAds") > 0;

		public static bool IsReady (string placementId) => IsReady ();

		public static void Show () => Show ("video", null);

		// The result comes through the callback when the test ends the ad.
		public static void Show (string placementId, ShowOptions options)
		{
			if (!AdStock.Take ("UnityAds")) {
				options?.resultCallback?.Invoke (ShowResult.Failed);
				return;
			}
			AdStock.Shown ("UnityAds", placementId);
			AdStock.playing = watched => options?.resultCallback?.Invoke (watched ? ShowResult.Finished : ShowResult.Skipped);
		}
	}
}

public class AdFinishedEventArgs
{
	public bool IsCompletedView { get; set; }
}

public static class Vungle
{
	public static event Action onInitializeEvent;
	public static event Action<string> onAdStartedEvent;
	public static event Action<string, AdFinishedEventArgs> onAdFinishedEvent;

	static List<string> placements = new List<string> ();

	public static void init (string appId, string[] placementIds)
	{
		placements.AddRange (placementIds);
		onInitializeEvent?.Invoke ();
	}

	// Only a placement that init loaded can have an ad.
	public static bool isAdvertAvailable (string placementId) => placements.Contains (placementId) && AdStock.Count ("Vungle") > 0;

	// Raises onAdStartedEvent now, and onAdFinishedEvent when the test ends the ad.
	public static void playAd (string placementId)
	{
		if (!isAdvertAvailable (placementId) || !AdStock.Take ("Vungle"))
			return;
		AdStock.Shown ("Vungle", placementId);
		AdStock.playing = watched => onAdFinishedEvent?.Invoke (placementId, new AdFinishedEventArgs { IsCompletedView = watched });
		onAdStartedEvent?.Invoke (placementId);
	}
}
