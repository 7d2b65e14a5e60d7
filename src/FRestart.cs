/*
 * On start, marks the game over, keeps the higher of Fscore and Fhighscore and saves it. A click
 * then clears the flag and loads scene 2.
 */
using UnityEngine;

public class FRestart : MonoBehaviour {
	void Start () {
		CCAppController.gameOver = true;
		if(CCAppController.Fhighscore < CCAppController.Fscore){
			CCAppController.Fhighscore = CCAppController.Fscore;
		}
		
		PlayerPrefs.SetInt("FHighScore", CCAppController.Fhighscore);
        PlayerPrefs.Save();
	}
	
	
	void Update () {
		if(!CCAppController.backScreen && !CCAppController.chartBoostShow)
		if(Utility.isClicked_2D(this.GetComponent<Collider2D>()))
		{
			CCAppController.gameOver = false;
			Application.LoadLevel(2);
		}
		
	}
}
