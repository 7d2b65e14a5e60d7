/*
 * Starts the attached AudioSource at start if CCAppController.music is set.
 */
using UnityEngine;

public class MusicOn : MonoBehaviour {
	void Start () {
		if(CCAppController.music)
		{
			GetComponent<AudioSource>().Play();
		}
	}
	
	void Update () {
	
	}
}
