/*
 * Starts one looping background track that survives scene loads. The first Awake with IsMusick set
 * and AudioBegin false adds and plays an AudioSource, then sets AudioBegin so later copies skip
 * it. Audio clears the flag when it destroys the object named GamePlayM.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour
{
	public static bool AudioBegin = false;
    public AudioClip SoundClip;
    [HideInInspector]
    public AudioSource SoundSource;

	void Awake()
	{
		if (AudioBegin == false && CCAppController.IsMusick)
		{
			DontDestroyOnLoad(gameObject);
			SoundSource = gameObject.AddComponent<AudioSource>();
			SoundSource.loop = true;
			SoundSource.clip = SoundClip;
			SoundSource.volume = 1;
			SoundSource.Play();
			AudioBegin = true;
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
