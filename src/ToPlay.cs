using UnityEngine;

public class ToPlay : MonoBehaviour {
	public GameObject parent;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Utility.isClicked_2D(this.GetComponent<Collider2D>())){
			CCAppController.backScreen = false;
			// Undoes the pause set by MultiRes, where timeScale was set to 0.
			Time.timeScale = 1;
			parent.SetActive(false);
		}
	}
}
