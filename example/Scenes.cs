/*
 * Builds, through Host.Load, every scene's objects that Game.Start registers, by build index. Make
 * and Add are the two primitives; Blank, Solid, Button and Cam stack on them. Each builder runs
 * while Host holds back Awake, so the fields set in Add's callbacks are in place before any script
 * wakes; Host.Load then wakes the root objects. Cells and notes are prefabs that no scene holds.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects, as Unity reads them from the scene files: the components, children
/// and names that the scripts look up, with their inspector fields filled. Art is blank. Colliders
/// do not overlap at rest, since an overlap fires a trigger.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The three characters, in selection order; Selection's buttons carry their index as
	/// IntParameter, and Store names its walking copies the same.
	/// </summary>
	static readonly string[] walkers = { "Boy", "Girl", "Kid" };

	/// <summary>
	/// Local position with z 0; passing false to SetParent keeps the given coordinates relative to
	/// the parent.
	/// </summary>
	static GameObject Make (string name, float x, float y, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject (name);
		o.transform.SetParent (parent?.transform, false);
		o.transform.localPosition = new Vector3 (x, y);
		o.SetActive (active);
		return o;
	}

	/// <summary>
	/// The set callback runs before Add returns, so inspector fields are filled before the scene
	/// wakes.
	/// </summary>
	static T Add<T> (GameObject o, Action<T> set = null) where T : Component, new()
	{
		T component = o.AddComponent<T> ();
		set?.Invoke (component);
		return component;
	}

	static GameObject Blank (string name, float x, float y, GameObject parent = null, bool active = true)
	{
		GameObject o = Make (name, x, y, parent, active);
		Add<SpriteRenderer> (o);
		return o;
	}

	// A blank sprite with a square box collider.
	static GameObject Solid (string name, float x, float y, GameObject parent = null, float size = 1, bool on = true, bool active = true)
	{
		GameObject o = Blank (name, x, y, parent, active);
		Add<BoxCollider2D> (o, c => {
			c.size = new Vector2 (size, size);
			c.enabled = on;
		});
		return o;
	}

	// A ButtonClicked button that sends to the target, or to itself without one.
	static GameObject Button (string name, float x, float y, GameObject target, string message, GameObject parent = null, int number = -1, string text = "None")
	{
		// Number -1 and text "None" are the values a button has when its message takes no
		// argument.
		GameObject o = Solid (name, x, y, parent);
		Add<ButtonClicked> (o, b => {
			b.TragetObject = target ?? o;
			b.SendMessageToTraget = message;
			b.IntParameter = number;
			b.StringParameter = text;
		});
		return o;
	}

	/// <summary>
	/// The camera sits 10 units behind the z 0 plane where Make puts every other object.
	/// </summary>
	static GameObject Cam ()
	{
		GameObject o = Make ("Main Camera", 0, 0);
		o.transform.localPosition = new Vector3 (0, 0, -10);
		Add<Camera> (o);
		return o;
	}

	static void GamePlayMusic () => Add<SoundInit> (Make ("GamePlayM", 0, 0), s => s.SoundClip = new AudioClip ("gameplay"));

	/// <summary>
	/// 0: the persistent objects.
	/// </summary>
	public static void Logo ()
	{
		// Enum.GetNames yields the names in the enum's order, giving one clip per SoundName in the
		// order that ProjectManager indexes by.
		Add<ProjectManager> (Make ("ProjectManager", 0, 0), p => {
			p.sounds = Enum.GetNames (typeof (SoundName)).Select (n => new AudioClip (n)).ToArray ();
			p.vungleAppID = "stand-in-app";
			p.vunglePlacementID = "REWARDED";
		});
		GameObject caller = Make ("RewardedVideoCaller", 0, 0);
		Add<WatchVideo> (caller);
		// Both panels start inactive under the caller, and each Close button sends ClosePanel back
		// to the caller.
		foreach (string panel in new[] { "NoInternetPanel", "NoVideoPanel" })
			Button ("Close", 0, -1.5f, caller, "ClosePanel", Make (panel, 0, 11.98f, caller, false));
		Add<VungleScript> (Make ("Vungle", 0, 0));
	}

	public static void MainMenu ()
	{
		Cam ();
		Add<MultiResolution_Telrara> (Make ("MultiResolution", 0, 0));
		// The cart is a child of ch, so it moves with it.
		Blank ("cart1", 1, -0.5f, Blank ("ch", 11.42f, -1.5f));
		GameObject belt = Blank ("belt", 1.57f, -2.5f);
		Blank ("bag1", 4.11f, 0.48f, belt);
		Blank ("bag2", 6.07f, 0.41f, belt);
		Blank ("bag3", 8.01f, 0.41f, belt);
		Add<SpriteRenderer> (Make ("MacLight", -3, 0)).enabled = false;
		Add<MainMenuScr> (Make ("MainMenuScr", 0, 0), m => {
			m.pos1 = new Vector3 (1.4f, -1.7f);
			m.pos2 = new Vector3 (1.7f, -1.7f);
			m.pos3 = new Vector3 (2f, -1.7f);
			m.par = Blank ("par", -3, 1, null, false);
		});
		Add<Audio> (Make ("Audio", 0, 0));
		GameObject music = Make ("Music", 0, 0);
		Add<AudioSource> (music, a => {
			a.clip = new AudioClip ("mainmenu");
			a.loop = true;
		});
		Add<MusicOn> (music);
		GameObject events = Make ("Events", 0, 0);
		// "Selection_Scene" is the name that Game.Start registers as build index 3.
		GameObject play = Button ("Play", 0, -4, events, "PlayBtnClick", text: "Selection_Scene");
		Add<Animator> (play).enabled = false;
		Blank ("PlayShine", 0, 0, play, false);
		Add<FunctionsEvent> (events, f => f.Selection = new[] { play });
		Add<ChartBoostGeneric> (Make ("Ads", 0, 0), a => a.CallTypeName = ChartBoostGeneric.CallType.MainMenu);
	}

	/// <summary>
	/// 2: the "find the odd one" mini-game.
	/// </summary>
	public static void MiniGame ()
	{
		Cam ();
		Add<MultiRes> (Make ("MultiRes", 0, 0), m => m.current = 1);
		FSpawner spawner = Add<FSpawner> (Make ("spawner", 0, 0));
		// Reflection fills the public fields character1 to character10, each with a common cell
		// and its odd one.
		for (int k = 1; k <= 10; k++)
			typeof (FSpawner).GetField ("character" + k).SetValue (spawner, new[] { Cell ("Item" + k, false), Cell ("Odd" + k, true) });
		GameObject timeOver = Make ("TimeOver", 0, 0, null, false);
		Add<FRestart> (Solid ("Restart", -2, 0, timeOver));
		// Continue sends Load to itself; its disabled FTimer still receives the message, since
		// SendMessage reaches disabled behaviours.
		Add<FTimer> (Button ("Continue", 2, 0, null, "Load", timeOver)).enabled = false;
		// The timer starts inactive; the intro's Go object holds it in plays.
		GameObject timer = Make ("Timer", 0, 0, null, false);
		Add<FTimer> (timer, t => {
			t.timeOver = timeOver;
			t.timer = 30;
			t.testFont = new GUIStyle ();
			t.timerPosition = new Vector2 (1150, 30);
		});
		Add<FHighScore> (Make ("Score", 0, 0), s => {
			s.bubbleStyle = new GUIStyle ();
			s.fontSize = 40;
			s.ScorePos = new Vector2 (30, 30);
		});
		Add<FPlay> (Solid ("Go", 7, -4, Make ("Intro", 0, 0)), p => p.plays = new[] { timer });
	}

	// A prefab cell of the grid: the common item or the odd one, with its tap sound and its mark.
	static GameObject Cell (string name, bool odd)
	{
		// Host.Live leaves out the Mark child too, because its root is a prefab.
		GameObject cell = Host.Prefab (name);
		Add<SpriteRenderer> (cell);
		Add<BoxCollider2D> (cell, c => c.size = new Vector2 (1.5f, 1.5f));
		Add<AudioSource> (cell, a => a.clip = new AudioClip ("tap"));
		Add<FSpriteClick> (cell, f => f.isOdd = odd);
		Blank ("Mark", 0, 0, cell, false);
		return cell;
	}

	public static void Selection ()
	{
		Blank ("Backdrop", 0, 0, Cam ());
		GameObject events = Make ("Events", 0, 0);
		GameObject characters = Make ("Characters", 0, 0);
		// Boy, Girl and Kid stand at x -4, 0 and 4 and send their index 0, 1 or 2.
		for (int i = 0; i < 3; i++)
			Button (walkers [i], 4 * i - 4, 0, events, "CharacterSelection", characters, i);
		GameObject stores = Make ("Stores", 0, -3, null, false);
		// Each store button's text is a registered scene name: Cosmetics is 4, Accessories 5,
		// counter 6.
		Button ("Cosmetics", -4, 0, events, "Counter", stores, text: "Cosmetics");
		// The lock is a child of the Accessories button, and its Unlock button a child of the
		// lock, so hiding the lock hides Unlock as well.
		GameObject locked = Make ("AccessoriesLock", 0, 0, Button ("Accessories", 0, 0, events, "Counter", stores, text: "Accessories"));
		Add<WatchVideoCaller> (locked);
		Button ("Unlock", 0, 0, locked, "RewardedVideoAdCaller", locked);
		Button ("Counter", 4, 0, events, "Counter", stores, text: "counter");
		Add<FunctionsEvent> (events, f => {
			f.Selection = new[] { characters, stores };
			f.cont = stores;
			f.pos = new Vector3 (0, 0);
		});
		Button ("Home", -7.5f, 4, events, "Home");
		Add<ChartBoostGeneric> (Make ("Ads", 0, 0), a => a.CallTypeName = ChartBoostGeneric.CallType.Selection);
		GamePlayMusic ();
	}

	/// <summary>
	/// 4 and 5: a store of the category. Goods "0" to "4" stand on the first shelf and "5" to "9"
	/// on the second; the cart, the walkers and the buttons follow the camera.
	/// </summary>
	public static void Store (int category)
	{
		GameObject cam = Cam ();
		// The walkers are inactive children of the camera at x -7, -6 and -5.
		GameObject[] walking = walkers.Select ((n, i) => Make (n, i - 7, -2.5f, cam, false)).ToArray ();
		foreach (GameObject w in walking)
			Add<Animator> (w);
		GameObject shelf = Make ("Shelf", 0, 0);
		for (int i = 0; i < 10; i++) {
			// The x is 1.5i - 7.5 on the first shelf and 1.5i - 2.5 on the second: good "4" stands
			// at -1.5 and "5" at 5, leaving a gap between shelves. Colliders start disabled.
			GameObject good = Solid (i.ToString (), 1.5f * i - (i < 5 ? 7.5f : 2.5f), 2, shelf, on: false);
			Add<Drag_Telrara> (good, d => d.spriteToChange = new Sprite[0]);
			// Even goods get a disabled scale helper, odd ones a disabled rotate helper.
			if (i % 2 == 0)
				Add<iTweenScaleHelper> (good).enabled = false;
			else
				Add<iTweenRotateHelper> (good).enabled = false;
		}
		GameObject events = Make ("Events", 0, 0);
		Add<Animator> (events);
		Add<FunctionsEvent> (events, f => {
			f.Selection = walking;
			f.Item = shelf;
		});
		Add<characterSelection> (Make ("characterSelection", 0, 0), c => c.Character = walking);
		GameObject buttons = Make ("Buttons", 0, 0, cam, false);
		// A 2x2 trigger under the camera, so goods dragged onto it fire OnTriggerEnter2D.
		GameObject cart = Solid ("Cart", -2, -3, cam, 2);
		cart.GetComponent<BoxCollider2D> ().isTrigger = true;
		Blank ("CartFill", 0, 0, cart, false);
		Add<AddingInList> (cart, a => {
			a.TotalItems = 4;
			a.cart1 = Blank ("Trolley", -2, -3.2f, cam);
			a.itemColOff = shelf;
			a.buttons = buttons;
			a.WalingAnim = walking;
			a.CartPosition = new Vector3 (-0.5f, 0.3f);
			a.Catgerory = category;
			a.indicator = Blank ("Indicator", -2, -1.5f, cam);
		});
		// Next and Done sit in the inactive Buttons panel and send to the cart.
		Button ("Next", 5, -4, cart, "Next", buttons);
		Button ("Done", 7, -4, cart, "Done", buttons);
		Button ("Home", -7.5f, 4, events, "Home");
		// Only the cosmetics store gets the doors, with the open one hidden.
		if (category == 1) {
			Blank ("doorcloses", 0, 0);
			Blank ("dooropen", 0, 0).GetComponent<SpriteRenderer> ().enabled = false;
		}
		GamePlayMusic ();
	}

	/// <summary>
	/// 6: the checkout counter. The counter's trigger is the bag's drop zone.
	/// </summary>
	public static void Counter ()
	{
		Cam ();
		// Built with its collider disabled, then made a trigger.
		counter c = Add<counter> (Solid ("counter", 3.18f, 1.32f, null, 2, false));
		c.GetComponent<BoxCollider2D> ().isTrigger = true;
		// Cat1 to Cat3 each hold ten inactive goods named by kind and index, from "Cosmetic0" to
		// "Grocery9".
		GameObject[] cats = new[] { "Cosmetic", "Accessory", "Grocery" }.Select ((kind, n) => {
			GameObject cat = Make ("Cat" + (n + 1), 0, 0);
			for (int i = 0; i < 10; i++)
				Add<Drag_Telrara> (Solid (kind + i, -2, 1.5f, cat, active: false), d => d.spriteToChange = new Sprite[0]);
			return cat;
		}).ToArray ();
		c.Cat1 = cats [0];
		c.Cat2 = cats [1];
		c.Cat3 = cats [2];
		c.Number = Make ("Number", 0, 0);
		for (int i = 0; i < 10; i++) {
			// Keys 0 to 4 run along y -2.2 and 5 to 9 along y -4.2, at x 2(i mod 5) - 8: Key7 is
			// at (-4, -4.2). Each sends ClickEvent with its digit to the counter.
			GameObject key = Button ("Key" + i, 2 * (i % 5) - 8, i < 5 ? -2.2f : -4.2f, c.gameObject, "ClickEvent", c.Number, i);
			// Scaled before the helper's Start reads localScale, so the pulse goes up to 1.98.
			key.transform.localScale = new Vector3 (1.8f, 1.8f, 1.8f);
			Add<iTweenScaleHelper> (key);
		}
		c.AddBtn = Button ("Add", 2.5f, -3.2f, c.gameObject, "AddItem");
		c.AddBtn.transform.localScale = new Vector3 (1.8f, 1.8f, 1.8f);
		Add<iTweenScaleHelper> (c.AddBtn).enabled = false;
		Add<Animator> (c.AddBtn).enabled = false;
		c.HandIndicator = Blank ("HandIndicator", 3.18f, 3.5f, null, false);
		c.calculatorText = Add<Text> (Make ("calculatorText", -4, 4));
		c.calculatorText2 = Add<Text> (Make ("calculatorText2", 4, 4));
		c.PriceTag = Blank ("PriceTag", -2, 3, null, false);
		c.priceTagText = Add<Text> (Make ("priceTagText", 0, 0, c.PriceTag));
		c.Bag = Blank ("Bag", 8.7f, 1.32f);
		c.machineAnim = Solid ("Machine", 12, -1.83f, null, 2, false);
		c.IndicatorMoneny = Blank ("IndicatorMoneny", 6, -2, null, false);
		// The first money entry is a scene object; the four notes are prefabs.
		c.monenyPrefab = new[] { Make ("Money", 6, -3), Note ("Note5"), Note ("Note10"), Note ("Note20"), Note ("Note50") };
		c.Particle = Make ("Particle", 3.18f, 2, null, false);
		Add<ParticleSystem> (c.Particle);
		Add<CFX_AutoDestructShuriken> (c.Particle, p => p.OnlyDeactivate = true);
		// The pause panel starts inactive, and MultiRes holds it as off.
		GameObject pause = Make ("PausePanel", 0, 0, null, false);
		Add<ToPlay> (Solid ("Resume", 0, 0, pause), t => t.parent = pause);
		Add<ChartBoostGeneric> (Make ("PauseAds", 0, 0, pause), a => a.CallTypeName = ChartBoostGeneric.CallType.Pause);
		Add<MultiRes> (Make ("MultiRes", 0, 0), m => m.off = pause);
		Add<ChartBoostGeneric> (Make ("Ads", 0, 0));
		// No target, so Home goes to the button itself and reaches its own FunctionsEvent.
		Add<FunctionsEvent> (Button ("Home", -7.5f, 4, null, "Home"));
	}

	static GameObject Note (string name)
	{
		GameObject note = Host.Prefab (name);
		Add<SpriteRenderer> (note);
		return note;
	}
}
