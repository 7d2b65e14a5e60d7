using UnityEngine;

public class characterSelection : MonoBehaviour {

	public GameObject[] Character;


	// Use this for initialization
	void Start ()
	{
		// Index comes from the saved choice; it must be within the Character array, and it
		// defaults to 0 when nothing was saved.
		Character [PlayerPrefs.GetInt ("Character")].SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {
	}
}
