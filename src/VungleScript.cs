/*
 * Starts the Vungle SDK with one placement and, while enabled, handles its ad events. It grants
 * the reward for completed rewarded views and undoes the pause that ad callers apply.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class VungleScript : MonoBehaviour {

	/// <summary>
	/// Set by callers before an ad plays and reset after every finished ad; rewardedAd decides
	/// whether a completed view earns the reward.
	/// </summary>
	public static bool simpleAd;
	public static bool rewardedAd;

	/// <summary>
	/// key and vunglePlacementID must be assigned before Start runs, since Vungle.init reads them
	/// only there.
	/// </summary>
	public static string key;
	public static string vunglePlacementID;

	private string[] placementID = new string[1];

	void Start()
	{
		// Kept across scene loads so the event handlers stay subscribed for ads played from any
		// scene.
		DontDestroyOnLoad (gameObject);
		Dictionary<string, bool> pidDictionary = new Dictionary<string, bool>{{vunglePlacementID, false}};

		string[] pidArray = new string[pidDictionary.Keys.Count];
		pidDictionary.Keys.CopyTo(pidArray, 0);

		// initializes the SDK and loads the list of placement IDs
		Vungle.init( key, pidArray );
	}

	void OnEnable(){
		Vungle.onInitializeEvent += onInitializeEvent;
		Vungle.onAdStartedEvent += onAdStartedEvent;
		Vungle.onAdFinishedEvent += onAdFinishedEvent;
	}

	void OnDisable(){
		Vungle.onInitializeEvent -= onInitializeEvent;
		Vungle.onAdStartedEvent -= onAdStartedEvent;
		Vungle.onAdFinishedEvent -= onAdFinishedEvent;
	}

	//when Vungle is successfully initialized
	void onInitializeEvent(){
		Debug.Log("onInitializeEvent");
	}

	//when ad starts
	void onAdStartedEvent( string placementID ){
		Debug.Log("onAdStartedEvent");
	}

	//when ad is over
	void onAdFinishedEvent( string placementID, AdFinishedEventArgs arg ){

		// Runs for every finished ad, completed or not. Time scale, volume and
		// AppController.adShowing are restored even when no reward is given.
		if(arg.IsCompletedView){
			if (rewardedAd) {
				Data.RewardedAdWatched ();
			}
		}

		simpleAd = false;
		rewardedAd = false;
		AppController.adShowing = false;
		Time.timeScale = 1.0f;
		AudioListener.volume = 1;
	}

	//when ad is playable
	void adPlayableEvent( bool playable ){
		Debug.Log("adPlayableEvent: " + playable);
	}

	void Update () {
	}
}
