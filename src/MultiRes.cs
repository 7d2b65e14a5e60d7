/*
 * Keeps the screen awake and forces a 16:9 camera aspect. Where current is 1, it also resets all
 * shared scores and round flags in CCAppController. Escape does nothing while chartBoostShow or
 * gameOver is set. Otherwise it pauses other scenes by showing off, or loads scene 1 from the
 * current-1 scene.
 */
using UnityEngine;

public class MultiRes : MonoBehaviour
{
	public int current;
	public GameObject off;
	void Awake() {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if(current  == 1){
			CCAppController.gameOver = false;
			CCAppController.Bscore = 0;
			CCAppController.Cscore = 0;
			CCAppController.Fscore = 0;
			CCAppController.Escore = 0;
      		CCAppController.Dscore = 0;
    		CCAppController.Bend = -6.0f;
    		CCAppController.Btilting = true;
    		CCAppController.Bletstart  = false;
    		CCAppController.Bchalbhai = false;
    		CCAppController.Ctimeover = false;
    		CCAppController.Cbombing = false;
    		CCAppController.Dmissed = 0;
			CCAppController.Dgameover = false;
			CCAppController.Dfruitdestroy = true;
   			CCAppController.Ejellylength = 0;
   			CCAppController.Etimeover = false;
 			CCAppController.FnoOfGames = 0;
			CCAppController.Ftimeover = false;			
			CCAppController.scene = 3;
			CCAppController.animAt = 0;
			CCAppController.backScreen = false;
		}
		
		Camera.main.aspect = 16f/9f;
		
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!CCAppController.chartBoostShow)
		if(!CCAppController.gameOver && Input.GetKeyDown(KeyCode.Escape))
		{
			if(current != 1)
			{
			off.SetActive(true);
			// Zero timeScale halts FTimer's countdown. backScreen blocks taps in FPlay, FRestart
			// and FSpriteClick until ToPlay clears it and restores timeScale.
			Time.timeScale = 0;
			CCAppController.backScreen = true;
			}else{
				CCAppController.chartBoostMainMenu = true;
				Application.LoadLevel(1);
			}
			
		}
	}
}
