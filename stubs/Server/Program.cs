// Stands in for the tracking server: `dotnet run --project stubs/Server` starts it on
// http://127.0.0.1:5080 and keeps it running until the process is stopped.
using System;
using System.Threading;

namespace DraroZo.Server
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			TrackingServer.Start();
			Console.WriteLine("Tracking server stand-in listening on " + TrackingServer.Url + " (Ctrl+C stops it)");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
