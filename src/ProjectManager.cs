using UnityEngine;

/// <summary>
/// Persistent object of the first scene. Plays and stops one clip per SoundName, keeps where the
/// player comes from, and hands the Vungle app key and placement to VungleScript before its Start.
/// </summary>
public class ProjectManager : MonoBehaviour
{
	public static bool isFromCounter;
	public static bool isFromGamePlay;
	/// <summary>
	/// One clip per SoundName, in the enum's order.
	/// </summary>
	public AudioClip[] sounds;
	public string vungleAppID;
	public string vunglePlacementID;
	static AudioSource[] sources;

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
		VungleScript.key = vungleAppID;
		VungleScript.vunglePlacementID = vunglePlacementID;
		sources = new AudioSource[sounds.Length];
		for (int i = 0; i < sounds.Length; i++) {
			sources [i] = gameObject.AddComponent<AudioSource> ();
			sources [i].clip = sounds [i];
		}
	}

	public static void PlaySound (SoundName sound, bool loop, float delay)
	{
		sources [(int)sound].loop = loop;
		sources [(int)sound].PlayDelayed (delay);
	}

	public static void StopSound (SoundName sound)
	{
		sources [(int)sound].Stop ();
	}
}
