// Stands in for a person at the phone: starts the server stand-in and the app, prints the screen,
// and reads commands (README, "Start the app") from standard input until `quit` or its end.
using System;

namespace DraroZo.AndroidHost
{
	public static class Program
	{
		public static void Main()
		{
			Phone lPhone = Phone.Start();
			Console.WriteLine(lPhone.Screen);
			string lLine;
			while ((lLine = Console.ReadLine()) != null && lLine.Trim() != "quit")
			{
				if (lLine.Trim().Length == 0)
				{
					continue;
				}
				if (Console.IsInputRedirected)
				{
					Console.WriteLine("> " + lLine);
				}
				Console.WriteLine(lPhone.Do(lLine));
			}
		}
	}
}
