using UnityEngine;

public class Audio : MonoBehaviour
{
	void Awake()
	{
		
		GameObject musicobj = GameObject.Find("GamePlayM");
		if (musicobj)
		{
			// Clearing the flag lets a later SoundInit start looping music again.
			SoundInit.AudioBegin = false;
			Destroy(musicobj);
			
		}
	}

	// Use this for initialization
	void Start ()
	{
		
		}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

}
