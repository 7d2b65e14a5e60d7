/*
 * Drives the game through scripted taps, key presses and waits passed to Do, then checks scene
 * objects, labels, PlayerPrefs and recorded sounds and ad calls. Three fixtures cover the
 * color-odd mini-game, the checkout counter's keypad and note payment, and rewarded-video unlocks.
 * xUnit builds a new fixture instance for every test, so each constructor's navigation runs again
 * before each fact.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class MiniGameRules : Play
{
	/// <summary>
	/// Every mini-game test starts with a round already begun, because Go has been tapped.
	/// </summary>
	public MiniGameRules ()
	{
		ToStores ();
		Do ("tap Cosmetics", "wait 1.2", "tap Go", "wait 0.1");
	}

	/// <summary>
	/// Grid cells are whichever scene objects carry an FSpriteClick.
	/// </summary>
	static GameObject[] Cells () => Host.Objects.Where (o => o.GetComponent<FSpriteClick> () != null).ToArray ();

	[Fact]
	public void GridGrowsEverySecondRoundAndACommonItemScoresNothing ()
	{
		List<int> sizes = new List<int> ();
		// Each size is read before that round's tap, so sizes[0] is the opening grid. Tapping a
		// common cell still advances the round.
		for (int round = 0; round < 8; round++) {
			sizes.Add (Cells ().Length);
			Do ("tap " + Cells ().First (o => !o.GetComponent<FSpriteClick> ().isOdd).name, "wait 0.6");
		}
		// The sizes go 4, 4, 6, 6, 9, 9, 12, 12, so the grid grows after every second round.
		Assert.Equal (new[] { 4, 4, 6, 6, 9, 9, 12, 12 }, sizes);
		Assert.Equal (0, CCAppController.Fscore);
	}

	[Fact]
	public void TimeOverEndsTheRoundAndRestartKeepsTheHigherScore ()
	{
		// One odd tap scores 10 (compare the last mini-game test). After about 22.6 seconds the
		// label shows 07, and 7.5 seconds more reach TimeOver.
		Do ("tap " + Odd (), "wait 0.6", "wait 22");
		Assert.Contains ("07", Host.Labels);
		Do ("wait 7.5");
		Assert.NotNull (Find ("TimeOver"));
		Assert.Empty (Cells ());
		Assert.Equal (10, PlayerPrefs.GetInt ("FHighScore"));
		Do ("tap Restart", "wait 0.1");
		Assert.Equal ("CMain Scene", Application.loadedLevelName);
		Assert.Equal (0, CCAppController.Fscore);
		// The replayed round scores nothing, so the stored high score must stay at the earlier 10.
		Do ("tap Go", "wait 30.1");
		Assert.NotNull (Find ("TimeOver"));
		Assert.Equal (10, PlayerPrefs.GetInt ("FHighScore"));
	}

	[Fact]
	public void RestartAfterARoundWonByScoreStartsWithNothingClicked ()
	{
		WinRound ();
		Assert.NotNull (Find ("TimeOver"));
		Do ("tap Restart", "wait 0.1", "tap Go", "wait 0.1");
		Do ("tap " + Odd (), "wait 0.6");
		Assert.Equal (10, CCAppController.Fscore);
	}

	[Fact]
	public void EscapeLeavesTheMiniGameForTheMenu ()
	{
		Do ("key escape", "wait 0.1");
		Assert.Equal (1, Application.loadedLevel);
	}
}

public class CounterRules : Play
{
	static string Display () => Find ("calculatorText").GetComponent<Text> ().text;

	[Fact]
	public void AddNeedsThePriceAndATwoDigitPriceNeedsBothDigitsRight ()
	{
		ToCounter ();
		Do ("tap Add");
		Assert.Equal ("Sorry,Wrong Operation", Display ());
		Assert.True (Said ("sound: wrong"));
		counter.price = 15;
		Do ("tap Key1");
		Assert.Equal ("1", Display ());
		Do ("tap Key2");
		Assert.Equal ("Sorry,Wrong Input,Expected Value:15", Display ());
		Do ("tap Key5");
		Assert.Equal ("Sorry,Wrong Input,Expected Value:15", Display ());
		Do ("tap Key1", "tap Key5");
		Assert.Equal ("15", Display ());
		Assert.False (Find ("Key1").GetComponent<ButtonClicked> ().enabled);
		Do ("tap Add");
		Assert.Equal ("Total Price :  15", Display ());
	}

	[Fact]
	public void ShoppingListEndsOnItsLastItemAndPaysTheFewestNotes ()
	{
		ToStores ();
		counter.gamePlayConter = true;
		counter.Catgeroy = 2;
		counter.ItemList = new List<int> { 3, 1, 4, 0 };
		Do ("tap Counter", "wait 1.2", "wait 2.1");
		// Category 2 shows Accessory items in list order, with no notes on screen before each
		// checkout.
		foreach ((int item, int price) in new[] { (3, 20), (1, 20), (4, 20), (0, 25) }) {
			Assert.Empty (Notes ());
			Assert.Equal ("Accessory" + item, Shown ());
			counter.price = price;
			Checkout (price);
		}
		// The prices sum to 20+20+20+25 = 85, paid as 50+20+10+5.
		Assert.Equal (new[] { "Note50(Clone)", "Note20(Clone)", "Note10(Clone)", "Note5(Clone)" }, Notes ());
		Assert.NotNull (Find ("IndicatorMoneny"));
		Do ("tap Home", "wait 0.1");
		ToCounter ();
		// With no shopping list, the counter cycles through Cosmetic, Accessory and Grocery.
		foreach (string kind in new[] { "Cosmetic", "Accessory", "Grocery" }) {
			Assert.StartsWith (kind, Shown ());
			Checkout (counter.price);
		}
		Do ("tap Home", "wait 0.1");
		ToStores ();
		counter.gamePlayConter = true;
		counter.ItemList = new List<int> { 2 };
		Do ("tap Counter", "wait 1.2", "wait 2.1");
		Assert.Equal ("Accessory2", Shown ());
		Checkout (counter.price);
		Assert.NotEmpty (Notes ());
	}
}

public class RewardedVideoRules : Play
{
	public RewardedVideoRules () => ToStores ();

	static bool Unlocked () => Find ("Accessories").GetComponent<BoxCollider2D> ().enabled;

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void UnityAdsUnlocksForGoodOnlyAFinishedVideo (bool finished)
	{
		AdStock.Give ("UnityAds");
		Do ("tap Unlock");
		Assert.True (Said ("ad: UnityAds rewardedVideo"));
		// The unlock is persisted under the "Accessories" key only when the video finished.
		AdStock.End (finished);
		Assert.Equal (finished, Unlocked ());
		Assert.Equal (finished ? 1 : 0, PlayerPrefs.GetInt ("Accessories"));
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void VungleUnlocksOnlyACompletedViewAndRestoresTimeAndSound (bool completed)
	{
		AdStock.Give ("Vungle");
		Do ("tap Unlock");
		// While the Vungle ad plays, time and sound are paused. They come back whether or not the
		// view completed.
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		AdStock.End (completed);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.False (AppController.adShowing);
		// Reloading the stores scene shows whether the unlock was kept.
		Do ("tap Home", "wait 0.1");
		ToStores ();
		Assert.Equal (completed, Unlocked ());
	}

	[Fact]
	public void OfflineShowsTheNoInternetPanelAndUnlocksNothing ()
	{
		Application.internetReachability = NetworkReachability.NotReachable;
		Do ("tap Unlock");
		Assert.NotNull (Find ("NoInternetPanel"));
		Assert.False (Unlocked ());
		Do ("tap Close");
		Assert.Null (Find ("NoInternetPanel"));
		Assert.Equal (0f, Camera.main.transform.position.y);
	}

	[Fact]
	public void ALockNamedLikeAnotherUnlocksOnlyItsOwnItem ()
	{
		// The lock opens the collider of its own parent, whatever the lock's name, so the real
		// Accessories item stays locked.
		GameObject groceries = new GameObject ("Groceries");
		groceries.AddComponent<BoxCollider2D> ();
		GameObject lockOf = new GameObject ("AccessoriesLock");
		lockOf.transform.SetParent (groceries.transform);
		lockOf.AddComponent<WatchVideoCaller> ();
		lockOf.SendMessage ("RewardedVideoAdCaller");
		Assert.True (groceries.GetComponent<BoxCollider2D> ().enabled);
		Assert.False (Unlocked ());
	}
}
