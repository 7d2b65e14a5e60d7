/*
 * Shows an interstitial ad whenever this object is enabled, unless the RemoveAds preference is
 * set. CallTypeName picks a placement, and the code falls back through several ad networks until
 * one is ready. Awake can first switch the type to GameEnd using a flag from ProjectManager, then
 * caches any of the four Chartboost locations not yet cached so later enables find them ready.
 * Each OnEnable call shows at most one ad itself. When the Chartboost location is not ready, it
 * requests that location for next time before trying the other networks.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.Advertisements;


public class ChartBoostGeneric : MonoBehaviour
{
	/// <summary>
	/// Chooses which ad sequence OnEnable runs; None matches no case, so no ad is shown.
	/// </summary>
	public enum CallType
	{
		None,
		MainMenu,
		Selection,
		Pause,
		GameEnd}
	;

	public CallType CallTypeName;


	/// <summary>
	/// Static, so it lasts across scene loads for the whole run: only the first main menu enable of
	/// the run takes the delayed path.
	/// </summary>
	private static bool firstTimeOnMainMenu = true;
		private static bool firstEnd = true;

		private float delay = 3f;

		/// <summary>
		/// Awake runs before OnEnable, so a type switched here is used by this same activation. The
		/// flag is cleared at once, so only the first instance to wake after gameplay switches to
		/// GameEnd. A missing RemoveAds key reads as 0, which means ads are on.
		/// </summary>
		void Awake ()
		{
		    if (ProjectManager.isFromGamePlay) {
                CallTypeName = CallType.GameEnd;
                ProjectManager.isFromGamePlay = false;
            }
            if (PlayerPrefs.GetInt("RemoveAds") == 0) {
                if (!Chartboost.hasInterstitial(CBLocation.MainMenuStart))
                {
                    Chartboost.cacheInterstitial(CBLocation.MainMenuStart);
                }
                if (!Chartboost.hasInterstitial(CBLocation.Static))
                {
                    Chartboost.cacheInterstitial(CBLocation.Static);
                }
                if (!Chartboost.hasInterstitial(CBLocation.GameLoopEnd))
                {
                    Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
                }
                if (!Chartboost.hasInterstitial(CBLocation.MainMenuEnd))
                {
                    Chartboost.cacheInterstitial(CBLocation.MainMenuEnd);
                }
            }
        }

		/// <summary>
		/// Called by Invoke after the delay; if the ad is still not cached, it only requests one,
		/// and nothing is shown this time.
		/// </summary>
		void MainMenuDelay ()
		{
				if (Chartboost.hasInterstitial (CBLocation.MainMenuStart)) {
						Chartboost.showInterstitial (CBLocation.MainMenuStart);
				} else {
						Chartboost.cacheInterstitial (CBLocation.MainMenuStart);
				}
		}

		/// <summary>
		/// Runs on every enable, not just once, so reactivating the object shows another ad.
		/// </summary>
		void OnEnable ()
		{
				if (PlayerPrefs.GetInt ("RemoveAds") == 0) {
		
						switch (CallTypeName) {
						case CallType.MainMenu:
								if (!firstTimeOnMainMenu) {
										if (Chartboost.hasInterstitial (CBLocation.MainMenuEnd)) {
												Chartboost.showInterstitial (CBLocation.MainMenuEnd);
										} else {
											Chartboost.cacheInterstitial(CBLocation.MainMenuEnd);
											// After Chartboost, the order here is AppLovin, then
											// AdMob, Unity Ads and Vungle; a failed AppLovin check
											// also starts an AppLovin preload for next time.
											if (AppLovin.HasPreloadedInterstitial())
											{
												AppLovin.ShowInterstitial();
											}
											else
											{
												AppLovin.PreloadInterstitial();
												if (AdMob.IsInterstitialReady())
												{
													AdMob.ShowInterstitial();
												}
												else if (Advertisement.IsReady()) {
													Advertisement.Show ();
												} else if (Vungle.isAdvertAvailable(VungleScript.vunglePlacementID)) { 
													Vungle.playAd(VungleScript.vunglePlacementID);
													// Stops game time and sound for the Vungle ad;
													// VungleScript.onAdFinishedEvent sets both back to
													// 1.
													Time.timeScale = 0;
													AudioListener.volume = 0;
												}
											}
										}
								} else {
										// Invoke counts scaled time, so the 3 second wait
										// stretches while Time.timeScale is 0.
										Invoke ("MainMenuDelay", delay);
										firstTimeOnMainMenu = false;
								}

								break;


						case CallType.Selection:

								if (Chartboost.hasInterstitial (CBLocation.Static)) {
										Chartboost.showInterstitial (CBLocation.Static);
								} else {
										Chartboost.cacheInterstitial (CBLocation.Static);
										// Selection and GameEnd try AdMob before AppLovin, unlike
										// MainMenu and Pause.
										if (AdMob.IsInterstitialReady())
										{
											AdMob.ShowInterstitial();
										}
										else if (AppLovin.HasPreloadedInterstitial())
										{
											AppLovin.ShowInterstitial();
										}
										else
										{
											AppLovin.PreloadInterstitial();
											if (Advertisement.IsReady())
											{
												Advertisement.Show();
											}
											else if (Vungle.isAdvertAvailable(VungleScript.vunglePlacementID))
											{ 
												Vungle.playAd(VungleScript.vunglePlacementID);
												Time.timeScale = 0;
												AudioListener.volume = 0;
											}
										}
								}
								break;


						// Pause tries no Chartboost location and starts with AppLovin, then AdMob,
						// Unity Ads and Vungle.
						case CallType.Pause:

							if (AppLovin.HasPreloadedInterstitial())
							{
								AppLovin.ShowInterstitial();
							}
							else
							{
								AppLovin.PreloadInterstitial();
								if (AdMob.IsInterstitialReady())
								{
									AdMob.ShowInterstitial();
								}
								else if (Advertisement.IsReady())
								{
									Advertisement.Show();
								}
								else if (Vungle.isAdvertAvailable(VungleScript.vunglePlacementID))
								{
									Vungle.playAd(VungleScript.vunglePlacementID);
									Time.timeScale = 0;
									AudioListener.volume = 0;
								}
							}
			
								break;


						case CallType.GameEnd:

								if (Chartboost.hasInterstitial (CBLocation.GameLoopEnd)) {
										Chartboost.showInterstitial (CBLocation.GameLoopEnd);
								} else {
										Chartboost.cacheInterstitial (CBLocation.GameLoopEnd);
										if (AdMob.IsInterstitialReady())
										{
											AdMob.ShowInterstitial();
										}
										else if (AppLovin.HasPreloadedInterstitial())
										{
											AppLovin.ShowInterstitial();
										}
										else
										{
											AppLovin.PreloadInterstitial();
											if (Advertisement.IsReady())
											{
												Advertisement.Show();
											}
											else if (Vungle.isAdvertAvailable(VungleScript.vunglePlacementID))
											{ 
												Vungle.playAd(VungleScript.vunglePlacementID);
												Time.timeScale = 0;
												AudioListener.volume = 0;
											}
										}
								}
								break;

						}
				}
		}

		void Start ()
		{
				
	
		}

		// Update is called once per frame
		void Update ()
		{
	
		}
}
