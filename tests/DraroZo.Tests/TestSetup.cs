using DraroZo.AndroidHost;
using Xunit;

// The app, Forms' statics and the server stand-in are one per process, as on a phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DraroZo.Tests
{
	/// <summary>The data file's account, logged in as a person does it.</summary>
	static class DemoAccount
	{
		// On the given phone, or on a freshly started one.
		public static Phone LogIn(Phone phone = null)
		{
			phone = phone ?? Phone.Start();
			phone.Do("type txtAccount demo");
			phone.Do("type txtPassword Track-2026");
			phone.Do("tap Login");
			return phone;
		}
	}
}
