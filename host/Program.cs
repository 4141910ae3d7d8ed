// Starts the game in this host and reads typed commands; see README.md.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	private const string Help = "commands: click NAME | throw [X DX DY FRAMES] | wait SECONDS | press LABEL | type TEXT | escape | quit";

	public static int Main(string[] args)
	{
		// Invariant culture makes float.Parse and int.Parse read a dot as the decimal mark, so
		// "wait 0.5" means half a second on any machine.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		int fps = 50;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--fps")
			{
				// The value follows the flag, so the index steps past it; fps sets the length of
				// every simulated frame.
				fps = int.Parse(args[++i]);
			}
			else
			{
				Console.Error.WriteLine("usage: kegeln [--fps N]");
				return 2;
			}
		}
		Scene scene = new Scene(fps);
		Console.WriteLine(Help);
		Console.Write(scene.Look());
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			// Splits into at most two parts, the command and the rest kept whole, so "type" can
			// take text with spaces: "throw 500 0 300" gives "throw" and "500 0 300".
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			try
			{
				switch (words.Length == 0 ? "" : words[0])
				{
					case "click":
						scene.Click(words[1]);
						break;
					case "throw":
						float[] n = Array.ConvertAll(words.Length > 1 ? words[1].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new string[0], float.Parse);
						// Missing numbers take defaults, so "throw 500" drags from x 500, 0 across
						// and 300 up, over 4 frames; a frame count is truncated to a whole number.
						scene.Throw(n.Length > 0 ? n[0] : 480, n.Length > 1 ? n[1] : 0, n.Length > 2 ? n[2] : 300, n.Length > 3 ? (int)n[3] : 4);
						break;
					case "wait":
						scene.Wait(float.Parse(words[1]));
						break;
					case "press":
						scene.Press(words[1]);
						break;
					case "type":
						scene.Type(words[1]);
						break;
					case "escape":
						scene.Escape();
						break;
					case "quit":
						return 0;
					default:
						Console.WriteLine(Help);
						continue;
				}
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				// Bad input prints the message and skips the Look below, so the screen is not
				// printed again.
				Console.WriteLine(e.Message);
				continue;
			}
			Console.Write(scene.Look());
		}
		return 0;
	}
}
