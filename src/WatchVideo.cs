/*
 * Shows a rewarded video on request, trying Unity Ads, then AppLovin, then Vungle. When none is
 * ready, it shows a panel from its own children instead. That path hides the camera's children,
 * stores the camera position in a static field and moves the camera; ClosePanel undoes these
 * steps. With a connection but no ad, the locked object saved under ObjectToFind is unlocked for
 * now; offline, it stays locked.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class WatchVideo : MonoBehaviour
{
	public bool RemoveAllAds;
	public bool DeleteAllPlayerPrefabs;

	public static bool ForMainMenuAdsData = true;

	/// <summary>
	/// Inspector switches: DeleteAllPlayerPrefabs wipes every saved preference, and RemoveAllAds
	/// sets the RemoveAds key that the other ad scripts check.
	/// </summary>
	private void Start ()
	{
		if (DeleteAllPlayerPrefabs) {
			PlayerPrefs.DeleteAll ();
		}
		if (RemoveAllAds) {
			PlayerPrefs.SetInt ("RemoveAds", 1);
		}
		DontDestroyOnLoad (gameObject);
	}

	public void ShowRewardedAd ()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			if (Advertisement.IsReady ("rewardedVideo")) {
				var options = new ShowOptions { resultCallback = HandleShowResult };
				Advertisement.Show ("rewardedVideo", options);
			} else if (AppLovin.IsIncentInterstitialReady ()) {
				AppLovin.ShowRewardedInterstitial ();
			} else if (Vungle.isAdvertAvailable (VungleScript.vunglePlacementID)) { 
				Vungle.playAd (VungleScript.vunglePlacementID);
				// Marks the ad as rewarded so VungleScript grants the reward on a completed view.
				VungleScript.rewardedAd = true;
				AppController.adShowing = true;
				Time.timeScale = 0;
				AudioListener.volume = 0;
			} else {
				for (int i = 0; i < Camera.main.transform.childCount; i++) {
					Camera.main.transform.GetChild (i).gameObject.SetActive (false);
				}
				cameraPosition = Camera.main.transform.position;
				// Child 1 is the no-ad panel and child 0 is the offline panel; ClosePanel hides
				// both.
				transform.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				GameObject.Find (PlayerPrefs.GetString ("ObjectToFind")).SendMessage ("TempUnlock");
				Camera.main.transform.position = new Vector3 (0, 11.98f, -10);
			}
		} else {
			for (int i = 0; i < Camera.main.transform.childCount; i++) {
				Camera.main.transform.GetChild (i).gameObject.SetActive (false);
			}
			cameraPosition = Camera.main.transform.position;
			transform.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			Camera.main.transform.position = new Vector3 (0, 11.98f, -10);
		}
	}

	/// <summary>
	/// The close button of each panel: hides the panel, shows the camera's children again and moves
	/// the camera back.
	/// </summary>
	public void ClosePanel ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
		transform.GetChild (1).gameObject.SetActive (false);
		for (int i = 0; i < Camera.main.transform.childCount; i++) {
			Camera.main.transform.GetChild (i).gameObject.SetActive (true);
		}
		Camera.main.transform.position = cameraPosition;
	}

	/// <summary>
	/// Only Finished grants the reward; skipped and failed views just log.
	/// </summary>
	private void HandleShowResult (ShowResult result)
	{
		switch (result) {
			case ShowResult.Finished:
				Data.RewardedAdWatched ();
				break;
			case ShowResult.Skipped:
				Debug.Log ("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError ("The ad failed to be shown.");
				break;
		}
	}

	public static int soundval;
	public static Vector3 cameraPosition;

}
