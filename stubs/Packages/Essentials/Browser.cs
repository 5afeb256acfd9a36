// Stands in for Xamarin.Essentials' Browser (the served package's netstandard build throws for
// it): the URL goes to whoever shows the phone's screen, as a phone opens its browser. The
// Android host stand-in sets Browser.Opened.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
	public enum BrowserLaunchMode
	{
		SystemPreferred,
		External
	}

	public enum BrowserTitleMode
	{
		Default,
		Show,
		Hide
	}

	public class BrowserLaunchOptions
	{
		public BrowserLaunchMode LaunchMode { get; set; }
		public BrowserTitleMode TitleMode { get; set; }
	}

	public static class Browser
	{
		/// <summary>The phone's browser: receives each URL opened. Set by the host.</summary>
		public static Action<string> Opened { get; set; }

		public static Task OpenAsync(string uri, BrowserLaunchOptions options)
		{
			if (string.IsNullOrEmpty(uri))
			{
				throw new ArgumentNullException(nameof(uri));
			}
			if (Opened == null)
			{
				throw new NotSupportedException("No browser on this device.");
			}
			Opened(uri);
			return Task.CompletedTask;
		}
	}
}
