// Stands in for OneSignalSDK.Xamarin (4.x shape; the push service, not served here). A plain
// push service for this install: the permission prompt subscribes it, giving it an id and a push
// token that are kept for the install (in a file in the local application data folder).
using System;
using System.IO;
using System.Threading.Tasks;
using OneSignalSDK.Xamarin.Core;

namespace OneSignalSDK.Xamarin.Core
{
	public delegate void PushSubscriptionStateChangedDelegate(PushSubscriptionState current, PushSubscriptionState previous);

	public class PushSubscriptionState
	{
		public string userId = "";
		public string pushToken = "";
		public bool isSubscribed;
	}
}

namespace OneSignalSDK.Xamarin
{
	public class OneSignal
	{
		public static OneSignal Default { get; } = new OneSignal();

		string mAppId;

		public event PushSubscriptionStateChangedDelegate PushSubscriptionStateChanged;

		/// <summary>Never null; userId and pushToken stay empty until the install is subscribed.</summary>
		public PushSubscriptionState PushSubscriptionState { get; private set; } = new PushSubscriptionState();

		static string StateFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DraroZo", "push-subscription.txt");

		public void Initialize(string appId)
		{
			mAppId = appId;
			// A subscription made earlier by this install is picked up again.
			if (!PushSubscriptionState.isSubscribed && File.Exists(StateFile))
			{
				string[] lParts = File.ReadAllText(StateFile).Split('|');
				if (lParts.Length == 2)
				{
					SetState(lParts[0], lParts[1]);
				}
			}
		}

		/// <summary>The person allows notifications: the install is subscribed (once) and the change raised.</summary>
		public Task<bool> PromptForPushNotificationsWithUserResponse()
		{
			if (mAppId == null)
			{
				throw new InvalidOperationException("OneSignal.Default.Initialize was not called.");
			}
			if (!PushSubscriptionState.isSubscribed)
			{
				string lUserId = Guid.NewGuid().ToString();
				string lToken = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
				Directory.CreateDirectory(Path.GetDirectoryName(StateFile));
				File.WriteAllText(StateFile, lUserId + "|" + lToken);
				SetState(lUserId, lToken);
			}
			return Task.FromResult(true);
		}

		void SetState(string userId, string pushToken)
		{
			PushSubscriptionState lPrevious = PushSubscriptionState;
			PushSubscriptionState = new PushSubscriptionState { userId = userId, pushToken = pushToken, isSubscribed = true };
			PushSubscriptionStateChanged?.Invoke(PushSubscriptionState, lPrevious);
		}
	}
}
