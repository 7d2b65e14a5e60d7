using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh, as dotnet run --project example does, and plays it with the
/// example's commands.
/// </summary>
public abstract class Play
{
	protected Play () => Game.Start ();

	protected static void Do (params string[] lines)
	{
		foreach (string line in lines)
			Assert.Equal ("", Game.Do (line));
	}

	protected static GameObject Find (string name) => GameObject.Find (name);

	protected static bool Said (string line) => Host.Lines.Contains (line);

	// The mini-game's one odd cell.
	protected static string Odd () => Host.Objects.Single (o => o.GetComponent<FSpriteClick> ()?.isOdd == true).name;

	// Five odd ones in a row: the required score, which ends the round.
	protected static void WinRound ()
	{
		for (int round = 0; round < 5; round++)
			Do ("tap " + Odd (), "wait 0.6");
	}

	// From the main menu to the stores, with the first character chosen.
	protected static void ToStores () => Do ("tap Play", "wait 1.2", "tap Boy", "wait 1.2");

	// From the main menu to the counter's first item, shown after 2 s.
	protected static void ToCounter ()
	{
		ToStores ();
		Do ("tap Counter", "wait 1.2", "wait 2.1");
	}

	// The good that the counter shows.
	protected static string Shown () => Host.Objects.First (o => o.transform.parent?.name.StartsWith ("Cat") == true).name;

	// Types the price, adds it, and drops the shown good in the bag.
	protected static void Checkout (int price)
	{
		if (price >= 10)
			Do ("tap Key" + price / 10);
		Do ("tap Key" + price % 10, "tap Add", "wait 1.1", "drag " + Shown () + " Bag", "wait 1.1");
	}

	protected static string[] Notes () => Host.Objects.Where (o => o.transform.parent?.name == "Money").Select (o => o.name).ToArray ();
}
