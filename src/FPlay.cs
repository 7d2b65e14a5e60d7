/*
 * A click on this collider, ignored while backScreen is set, activates every plays object when
 * volume is on, then hides this object's parent.
 */
using UnityEngine;

public class FPlay : MonoBehaviour {
	public GameObject[] plays;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!CCAppController.backScreen)
		if(Utility.isClicked_2D(this.GetComponent<Collider2D>())){
			if(CCAppController.volume)
			{
				for(int i = 0; i < plays.Length; i++){
					plays[i].SetActive(true);
				}
			}	
			gameObject.transform.parent.gameObject.SetActive(false);	
		}
	}
}
