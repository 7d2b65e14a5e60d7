public class AppController
{
	/// <summary>
	/// True while a rewarded ad plays over the game.
	/// </summary>
	public static bool adShowing;
}
