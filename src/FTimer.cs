/*
 * Counts timer down in FixedUpdate and shows it as a two-digit label. The round ends when time
 * runs out or Fscore reaches requiredScore. Ending sets Ftimeover, which stops FSpawner
 * respawning, shows timeOver and disables this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FTimer : MonoBehaviour
{
	public GameObject timeOver;
	public float timer;
	public GUIStyle testFont;
	string seconds;
	public static string totalTime;
	public Vector2 timerPosition;
	bool GameEnd;
	void Start ()
	{
		GameEnd = false;

	}

	public void Load() {

		// Leaving the finished round clears its game-over flag, as FRestart does for a new round.
		CCAppController.gameOver = false;
		SceneManager.LoadScene(DProjectManager.loadSceneName);

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(CCAppController.Fscore >= DProjectManager.requiredScore){
			GameEnd = true;
			CCAppController.Ftimeover = true; //  Winner
			timeOver.SetActive(true);
			gameObject.SetActive(false);
			print ("Score");
		}
	}
	void FixedUpdate () {
		if(!GameEnd)
		timer -= Time.deltaTime;
		
		if (timer <= 0) {
			GameEnd = true;
			CCAppController.Ftimeover = true;
			timeOver.SetActive(true);
			gameObject.SetActive(false);
		}
		// Casting truncates toward zero, so 9.7 shows as 09 and 0.4 as 00.
		int intTime = (int)timer;

		seconds = intTime.ToString();
		if (seconds.Length == 1) {
			seconds = "0" + seconds;
		}
		
		
		}
	
	void OnGUI(){
		
		testFont.fontSize = (int)CCAppController.getMWidth(65f);
		totalTime = seconds;
		GUI.Label (new Rect(CCAppController.getMWidth(timerPosition.x),CCAppController.getMHeight(timerPosition.y), 0, 0), totalTime, testFont );
	}


}
