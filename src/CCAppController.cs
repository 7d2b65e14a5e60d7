using UnityEngine;

/// <summary>
/// Shared state of the mini-game package: the scores and flags that its scripts read and MultiRes
/// resets, the sound settings (on by default), and the scaling of lengths given for the 1280x720
/// design screen to the real screen.
/// </summary>
public class CCAppController
{
	public static int Fscore;
	public static int Fhighscore;
	public static int FnoOfGames;
	public static bool Ftimeover;
	public static bool gameOver;
	public static bool backScreen;
	public static bool chartBoostShow;
	public static bool chartBoostMainMenu;
	public static bool volume = true;
	public static bool music = true;
	public static bool IsMusick = true;
	public static int scene;
	public static int animAt;
	public static int Bscore;
	public static int Cscore;
	public static int Dscore;
	public static int Escore;
	public static float Bend;
	public static bool Btilting;
	public static bool Bletstart;
	public static bool Bchalbhai;
	public static bool Ctimeover;
	public static bool Cbombing;
	public static int Dmissed;
	public static bool Dgameover;
	public static bool Dfruitdestroy;
	public static int Ejellylength;
	public static bool Etimeover;

	public static float getMWidth (float value)
	{
		return value * Screen.width / 1280f;
	}

	public static float getMHeight (float value)
	{
		return value * Screen.height / 720f;
	}
}
