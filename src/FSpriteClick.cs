/*
 * Handles a tap on a grid cell. The static isClicked lets only one tap count until CallDestroy
 * runs. Each counted tap adds 1 to FnoOfGames, and an odd cell adds 10 to Fscore. After 0.5 s the
 * spawner rebuilds the grid.
 */
using UnityEngine;

public class FSpriteClick : MonoBehaviour {
	GameObject spawner;
	public static bool isClicked = false;
	public bool isOdd;
	
	void Start(){
		
	}
	
	void Update(){
		{
			if(!CCAppController.backScreen)
			if(Utility.isClicked_2D(this.GetComponent<Collider2D>()))
		if(!isClicked){
			if(CCAppController.volume)
				GetComponent<AudioSource>().Play();
				CCAppController.FnoOfGames += 1;
				
				
				
				isClicked = true;
				if(isOdd){
					CCAppController.Fscore = CCAppController.Fscore + 10;
					gameObject.transform.GetChild(0).gameObject.SetActive(true);
					Invoke("CallDestroy", 0.5f);
				}else{
					gameObject.transform.GetChild(0).gameObject.SetActive(true);
					Invoke ("CallDestroy", 0.5f);
				}
				
				
		}
	}
	}
	
	void CallDestroy(){
		isClicked = false;
		spawner = GameObject.Find ("spawner");
        spawner.GetComponent<FSpawner>().DestroyGameObjects();
	}
}
