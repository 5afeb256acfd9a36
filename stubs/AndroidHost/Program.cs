// Stands in for a person at the phone: starts the server stand-in and the app, prints the screen,
// and reads commands (README, "Start the app") from standard input until `quit` or its end.
using System;

namespace DraroZo.AndroidHost
{
	public static class Program
	{
		public static void Main()
		{
			// What the app writes to the console goes to the phone's log (stderr), not to its screen.
			System.IO.TextWriter lScreen = Console.Out;
			Console.SetOut(Console.Error);
			Phone lPhone = Phone.Start();
			lScreen.WriteLine(lPhone.Screen);
			string lLine;
			while ((lLine = Console.ReadLine()) != null && lLine.Trim() != "quit")
			{
				if (lLine.Trim().Length == 0)
				{
					continue;
				}
				if (Console.IsInputRedirected)
				{
					lScreen.WriteLine("> " + lLine);
				}
				lScreen.WriteLine(lPhone.Do(lLine));
			}
		}
	}
}
