/*
 * Plays the game from a fresh start in each test, since the Play base constructor calls
 * Game.Start. Each test feeds text commands such as tap, wait, drag, send and key to Do, and Do
 * asserts that every command returns an empty string. The tests then check the outcome through
 * found objects, loaded scene names, PlayerPrefs, the game's static fields, and the lines and
 * labels that Host recorded. Commands run in the order given, so the wait lengths between steps
 * decide which state an assertion sees.
 */
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, played from the start.
/// </summary>
public class JobTests : Play
{
	[Fact]
	public void MainMenuBeltMovesTheBagsIntoTheCartAndRepeats ()
	{
		// The menu music's loop line is logged within 0.98 s, while "par" appears only between
		// 0.98 s and 1.02 s.
		Do ("wait 0.98");
		Assert.True (Said ("sound: mainmenu (loop)"));
		Assert.Null (Find ("par"));
		Do ("wait 0.04");
		Assert.NotNull (Find ("par"));
		// By 13.52 s all three bags are under cart1. Three seconds later bag1 is back on the belt,
		// and eight seconds after that it is in cart1 again, so the cycle repeats.
		Do ("wait 12.5");
		Assert.All (new[] { "bag1", "bag2", "bag3" }, bag => Assert.Equal ("cart1", Find (bag).transform.parent.name));
		Do ("wait 3");
		Assert.Equal ("belt", Find ("bag1").transform.parent.name);
		Do ("wait 8");
		Assert.Equal ("cart1", Find ("bag1").transform.parent.name);
	}

	[Fact]
	public void PlayOpensTheSelectionAfterASecond ()
	{
		Do ("send Events PlayBtn");
		Assert.True (Find ("Play").GetComponent<Animator> ().enabled);
		Assert.NotNull (Find ("PlayShine"));
		// The scene is still MainMenu 0.9 s after the tap and Selection_Scene by 1.1 s, so the
		// load falls between the two.
		Do ("tap Play", "wait 0.9");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Do ("wait 0.2");
		Assert.Equal ("Selection_Scene", Application.loadedLevelName);
	}

	[Fact]
	public void ChosenCharacterIsSavedAndWalksInTheStore ()
	{
		PlayerPrefs.SetInt ("RemoveAds", 1);
		Do ("tap Play", "wait 1.2", "tap Kid", "wait 1.2", "tap Cosmetics", "wait 1.2");
		// Choosing Kid stores 2 under Character, and the store then shows Kid and no Boy.
		Assert.Equal (2, PlayerPrefs.GetInt ("Character"));
		Assert.Equal ("Cosmetics", Application.loadedLevelName);
		Assert.NotNull (Find ("Kid"));
		Assert.Null (Find ("Boy"));
	}

	[Fact]
	public void StoresGoThroughTheMiniGameAndHomeReturns ()
	{
		Do ("tap Play", "wait 1.2", "tap Home", "wait 0.1");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		ToStores ();
		Do ("tap Cosmetics", "wait 1.2");
		Assert.Equal ("CMain Scene", Application.loadedLevelName);
		// The Cosmetics store is reached through "CMain Scene", with DProjectManager.loadSceneName
		// holding the destination.
		Assert.Equal ("Cosmetics", DProjectManager.loadSceneName);
	}

	[Fact]
	public void MiniGameScoresTheOddOneAndGoesOnToTheStore ()
	{
		ToStores ();
		Do ("tap Cosmetics", "wait 1.2", "tap Go", "wait 0.1");
		Assert.Contains ("Score : 0", Host.Labels);
		Assert.Contains ("29", Host.Labels);
		// Each of the five rounds has exactly one odd cell, and tapping it adds 10 to Fscore, so
		// the score reads 10, 20, 30, 40 and then 50.
		for (int round = 1; round <= 5; round++) {
			Assert.Equal (1, Host.Objects.Count (o => o.GetComponent<FSpriteClick> ()?.isOdd == true));
			Do ("tap " + Odd (), "wait 0.6");
			Assert.Equal (10 * round, CCAppController.Fscore);
		}
		Assert.NotNull (Find ("TimeOver"));
		Do ("tap Continue", "wait 0.1");
		Assert.Equal ("Cosmetics", Application.loadedLevelName);
	}

	[Fact]
	public void ShoppingFillsTheCartThenWalksOutToTheCounter ()
	{
		PlayerPrefs.SetInt ("RemoveAds", 1);
		ToStores ();
		Do ("tap Cosmetics", "wait 1.2", "wait 0.5");
		Assert.True (Find ("dooropen").GetComponent<SpriteRenderer> ().enabled);
		Assert.False (Find ("doorcloses").GetComponent<SpriteRenderer> ().enabled);
		// Item 0, dragged onto item 1, ends at x = -7.5 rather than being taken.
		Do ("send Events Legs", "send Events CartOff", "send Events ObjectDragOn", "wait 0.1", "drag 0 1");
		Assert.False (Find ("Events").GetComponent<Animator> ().enabled);
		Assert.Equal (-7.5f, Find ("0").transform.position.x);
		// Three items in the cart do not bring up Buttons; the fourth does.
		Do ("drag 0 Cart", "drag 1 Cart", "drag 2 Cart");
		Assert.Null (Find ("Buttons"));
		Do ("drag 3 Cart");
		Assert.Equal ("Cart", Find ("3").transform.parent.name);
		Assert.NotNull (Find ("Buttons"));
		Do ("tap Next", "wait 2.6", "drag 5 Cart", "drag 6 Cart", "drag 7 Cart", "tap Done", "wait 2.6");
		Assert.True (Said ("sound: dragdrop") && Said ("sound: cart"));
		// ItemList holds the dragged items in drop order; item 4 was never dragged, so it is
		// absent.
		Assert.Equal (new[] { 0, 1, 2, 3, 5, 6, 7 }, counter.ItemList);
		Assert.Equal ("counter", Application.loadedLevelName);
		Assert.Equal (1, counter.Catgeroy);
	}

	[Fact]
	public void CheckoutPaysTheTotalOutInNotes ()
	{
		ToCounter ();
		int total = 0;
		// The three goods come in the order Cosmetic, Accessory, Grocery. Each price is 5, 10, 15
		// or 20, and the tag shows it with a trailing "$", for example "15$".
		for (int item = 0; item < 3; item++) {
			Assert.StartsWith (new[] { "Cosmetic", "Accessory", "Grocery" } [item], Shown ());
			Assert.Contains (counter.price, new[] { 5, 10, 15, 20 });
			Assert.Equal (counter.price + "$", Find ("priceTagText").GetComponent<UnityEngine.UI.Text> ().text);
			total += counter.price;
			Checkout (counter.price);
		}
		Do ("wait 1");
		Assert.Equal ("Total Price :  " + total, Find ("calculatorText").GetComponent<UnityEngine.UI.Text> ().text);
		// Each note's value sits in its name after the first four characters and before the last
		// seven; the values must add up to the total paid.
		Assert.Equal (total, Notes ().Sum (n => int.Parse (n.Substring (4, n.Length - 11))));
		Assert.Equal (-0.099f, Find ("Machine").transform.position.x, 3);
		Assert.Null (Find ("Particle"));
	}

	[Fact]
	public void EscapePausesTheCounterAndResumeContinues ()
	{
		ToStores ();
		Do ("tap Cosmetics", "wait 1.2", "tap Go", "wait 0.1");
		WinRound ();
		Do ("tap Continue", "wait 0.1", "tap Home", "wait 0.1");
		ToStores ();
		Do ("tap Counter", "wait 1.2", "key escape", "wait 3");
		// After escape, timeScale is 0 and the pause panel replaces the price tag; Resume restores
		// both.
		Assert.Equal (0, Time.timeScale);
		Assert.NotNull (Find ("PausePanel"));
		Assert.Null (Find ("PriceTag"));
		Do ("tap Resume", "wait 2.1");
		Assert.Equal (1, Time.timeScale);
		Assert.Null (Find ("PausePanel"));
		Assert.NotNull (Find ("PriceTag"));
	}

	[Fact]
	public void EachInterstitialSlotTriesItsNetworksInItsOwnOrder ()
	{
		// AdMob and a preloaded AppLovin are ready before each step; the networks shown, in order.
		void Slots (string shown, params string[] commands)
		{
			AdStock.Give ("AdMob");
			AdStock.Give ("AppLovin");
			AppLovin.PreloadInterstitial ();
			Host.Lines.Clear ();
			Do (commands);
			Assert.Equal (shown, string.Join (" ", Host.Lines.Where (l => l.StartsWith ("ad: ")).Select (l => l.Split (' ') [1])));
		}
		// Chartboost is stocked and cached only once, before the first step, while every step
		// refills AdMob and AppLovin.
		AdStock.Give ("Chartboost");
		Chartboost.cacheInterstitial (CBLocation.Static);
		Slots ("Chartboost", "tap Play", "wait 1.2");
		Slots ("AppLovin", "tap Home", "wait 0.1");
		Slots ("AdMob", "tap Play", "wait 1.2", "tap Boy", "wait 1.2");
		ProjectManager.isFromGamePlay = true;
		Slots ("AdMob", "tap Counter", "wait 1.2");
		Slots ("AppLovin", "key escape");
	}

	[Fact]
	public void LockedStoreWithoutAnAdIsUnlockedForNowAndThePanelGoesBack ()
	{
		ToStores ();
		// The Accessories collider starts disabled. Unlock without a video enables it but leaves
		// the saved Accessories value at 0, shows NoVideoPanel, and moves the camera to y = 11.98;
		// Close undoes the panel and the camera move.
		Assert.False (Find ("Accessories").GetComponent<BoxCollider2D> ().enabled);
		Do ("tap Unlock");
		Assert.NotNull (Find ("NoVideoPanel"));
		Assert.Null (Find ("Backdrop"));
		Assert.Equal (11.98f, Camera.main.transform.position.y);
		Assert.True (Find ("Accessories").GetComponent<BoxCollider2D> ().enabled);
		Assert.Equal (0, PlayerPrefs.GetInt ("Accessories"));
		Do ("tap Close");
		Assert.Null (Find ("NoVideoPanel"));
		Assert.NotNull (Find ("Backdrop"));
		Assert.Equal (0f, Camera.main.transform.position.y);
	}

	[Fact]
	public void GamePlayMusicIsKeptAcrossScenesAndStoppedOnTheMenu ()
	{
		PlayerPrefs.SetInt ("RemoveAds", 1);
		ToStores ();
		Assert.Contains (Host.Lines, l => l.StartsWith ("sound: click"));
		GameObject music = Find ("GamePlayM");
		Do ("tap Cosmetics", "wait 1.2");
		// The same music object survives the scene change, and its loop line is logged only once.
		Assert.Same (music, Find ("GamePlayM"));
		Assert.Single (Host.Lines, "sound: gameplay (loop)");
		Do ("tap Home", "wait 0.1");
		Assert.Null (Find ("GamePlayM"));
		// Two menu-music lines are logged: one at the start and one on returning Home.
		Assert.Equal (2, Host.Lines.Count (l => l == "sound: mainmenu (loop)"));
	}

	[Fact]
	public void SceneLoaderLoadsScenesAndCountsEachCompletedOnce ()
	{
		SceneLoader.LoadScene (SceneToLoad.Selection_Scene);
		// The load takes effect only at the end of a frame, so Frame is run before the scene is
		// checked.
		Host.Frame ();
		Assert.Equal (3, Application.loadedLevel);
		SceneLoader.SceneCompletedUpdateSelectionScene ();
		// A second completion call in the same scene does not add to the count, but one after
		// loading another scene does, raising it to 2.
		SceneLoader.SceneCompletedUpdateSelectionScene ();
		Assert.Equal (1, PlayerPrefs.GetInt ("NumberOfUnlockScenes"));
		SceneLoader.LoadScene (2);
		Host.Frame ();
		SceneLoader.SceneCompletedUpdateSelectionScene ();
		Assert.Equal (2, PlayerPrefs.GetInt ("NumberOfUnlockScenes"));
		SceneLoader.LoadScene ("counter");
		Host.Frame ();
		Assert.Equal ("counter", Application.loadedLevelName);
	}
}
