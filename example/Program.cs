using System;

/// <summary>
/// Starts the game as Unity would, then reads one command a line until quit or end of input.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Console.WriteLine ("Commands: tap NAME | drag NAME TO | key escape | wait S | send NAME METHOD [ARG] | show | quit");
		Game.Start ();
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			string answer = Game.Do (line);
			if (answer != "")
				Console.WriteLine (answer);
		}
	}
}
