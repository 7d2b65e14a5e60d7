using UnityEngine;

public class Data
{
	/// <summary>
	/// The reward of a finished rewarded video: the locked item that WatchVideoCaller saved under
	/// "ObjectToFind" is unlocked for good.
	/// </summary>
	public static void RewardedAdWatched ()
	{
		GameObject.Find (PlayerPrefs.GetString ("ObjectToFind")).SendMessage ("VideoWatched");
	}
}
