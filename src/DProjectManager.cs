/// <summary>
/// Hands the mini-game its goal and the scene that it goes on to.
/// </summary>
public class DProjectManager
{
	// Set by FunctionsEvent when a store is routed through the mini-game; FTimer.Load loads it.
	public static string loadSceneName;
	// The score that wins a round; it must be above 0, or FTimer ends the round at once.
	public static int requiredScore = 50;
}
