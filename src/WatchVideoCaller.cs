/*
 * Locks the parent object's input until a rewarded video has been watched for it. Awake disables
 * the parent's Button, BoxCollider2D, ButtonClicked and Drag_Telrara unless ads are removed or the
 * parent's PlayerPrefs key is 1. In those cases, VideoWatched re-enables them and destroys this
 * lock. RewardedVideoAdCaller saves this lock's path and asks WatchVideo to show an ad;
 * TempUnlock, reached through that saved path, enables the parent without saving anything.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class WatchVideoCaller : MonoBehaviour
{
		// Use this for initialization
		void Awake ()
		{
			if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
				if (!hasVideoWatched ())
			    {	
				if (transform.parent.GetComponent<UnityEngine.UI.Button> ()) {
					transform.parent.GetComponent<UnityEngine.UI.Button> ().enabled = false;
				}
				if (transform.parent.GetComponent<BoxCollider2D> ()) {
					transform.parent.GetComponent<BoxCollider2D> ().enabled = false;
				}
				if (transform.parent.GetComponent<ButtonClicked> ()) {
					transform.parent.GetComponent<ButtonClicked> ().enabled = false;
				}
				if (transform.parent.GetComponent<Drag_Telrara> ()) {
					transform.parent.GetComponent<Drag_Telrara> ().enabled = false;
				}
			}
				else
				{
					VideoWatched ();
				}
			} else {
				VideoWatched ();
			}
		}

/// <summary>
/// The key is the parent's name alone, so locks whose parents share a name share one unlock state;
/// a missing key reads 0, which means locked.
/// </summary>
public bool hasVideoWatched ()
		{
				Debug.Log ("hasVideoWatched : " + PlayerPrefs.GetInt (transform.parent.name));
				if (PlayerPrefs.GetInt (transform.parent.name) == 1) {
						return true;
				}
				return false;
		}

		public void RewardedVideoAdCaller ()
		{
			// The ad is requested only while the RewardedVideoCaller object holding WatchVideo is
			// active.
			if (GameObject.Find ("RewardedVideoCaller").activeInHierarchy) {
				
				// WatchVideo later looks up this object by this saved path, parent then name, to call
				// TempUnlock on it, so a lock named like another's is not taken for it.
				PlayerPrefs.SetString ("ObjectToFind", transform.parent.name + "/" + gameObject.name);
				GameObject.Find ("RewardedVideoCaller").GetComponent<WatchVideo> ().SendMessage ("ShowRewardedAd");
			}
		}

		/// <summary>
		/// Saves 1 under the parent's name so later Awake calls skip the lock; with ads removed,
		/// Awake takes this path too and saves the same key.
		/// </summary>
		public void VideoWatched ()
		{
			PlayerPrefs.SetInt (transform.parent.name, 1);   

			if (transform.parent.GetComponent<UnityEngine.UI.Button> ()) {
				transform.parent.GetComponent<UnityEngine.UI.Button> ().enabled = true;
			}
			if (transform.parent.GetComponent<BoxCollider2D> ()) {
				transform.parent.GetComponent<BoxCollider2D> ().enabled = true;
			}
			if (transform.parent.GetComponent<ButtonClicked> ()) {
				transform.parent.GetComponent<ButtonClicked> ().enabled = true;
			}
			if (transform.parent.GetComponent<Drag_Telrara> ()) {
				transform.parent.GetComponent<Drag_Telrara> ().enabled = true;
			}
			Destroy (gameObject);
		}

		/// <summary>
		/// Does the same enabling as VideoWatched but saves nothing, so the lock returns the next
		/// time this object wakes.
		/// </summary>
		public void TempUnlock ()
		{
			if (transform.parent.GetComponent<UnityEngine.UI.Button> ()) {
				transform.parent.GetComponent<UnityEngine.UI.Button> ().enabled = true;
			}
			if (transform.parent.GetComponent<BoxCollider2D> ()) {
				transform.parent.GetComponent<BoxCollider2D> ().enabled = true;
			}
			if (transform.parent.GetComponent<ButtonClicked> ()) {
				transform.parent.GetComponent<ButtonClicked> ().enabled = true;
			}
			if (transform.parent.GetComponent<Drag_Telrara> ()) {
				transform.parent.GetComponent<Drag_Telrara> ().enabled = true;
			}
			Destroy (gameObject);
		}

		// Update is called once per frame
		void Update ()
		{
		}
}
