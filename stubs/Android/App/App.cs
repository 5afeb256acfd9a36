// Stands in for Mono.Android's Android.App: Activity, Application, Service, the notification
// classes, PendingIntent and AlertDialog, as the app uses them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Android.App
{
	public class Activity : Context
	{
		public bool IsFinishing { get; private set; }

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		// The phone's Back button: with nothing to go back to, the activity closes.
		public virtual void OnBackPressed()
		{
			Finish();
		}

		public void Finish()
		{
			IsFinishing = true;
		}
	}

	public class Application : Context
	{
		static Application sContext;

		// The process-wide application context.
		public static Context Context
		{
			get { return sContext ?? (sContext = new Application()); }
		}
	}

	public enum StartCommandResult
	{
		Sticky = 1,
	}

	[Flags]
	public enum StartCommandFlags
	{
		Redelivery = 1,
		Retry = 2,
	}

	public abstract class Service : Context
	{
		int mForegroundId;

		public abstract IBinder OnBind(Intent intent);

		public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			return StartCommandResult.Sticky;
		}

		// Shows the notification for as long as the service is in the foreground.
		public void StartForeground(int id, Notification notification)
		{
			mForegroundId = id;
			NotificationManager.Instance.Notify(id, notification);
		}

		public void StopForeground(bool removeNotification)
		{
			if (removeNotification)
			{
				NotificationManager.Instance.Cancel(mForegroundId);
			}
		}

		// The service ends: its notification goes, and the next start creates a new instance.
		public void StopSelf()
		{
			StopForeground(true);
			Stopped(this);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public string Name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Notification : Java.Lang.Object
	{
		public Notification()
		{
		}

		protected Notification(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public string ChannelId { get; private set; }
		public string ContentText { get; private set; }
		public int SmallIcon { get; private set; }
		public PendingIntent ContentIntent { get; private set; }
		public bool Ongoing { get; private set; }

		public class Builder : Java.Lang.Object
		{
			readonly Notification mNotification = new Notification();

			public Builder(Context context, string channelId)
			{
				mNotification.ChannelId = channelId;
			}

			// Before Android O a notification has no channel.
			public Builder(Context context)
			{
			}

			public Builder SetContentText(string text)
			{
				mNotification.ContentText = text;
				return this;
			}

			public Builder SetSmallIcon(int icon)
			{
				mNotification.SmallIcon = icon;
				return this;
			}

			public Builder SetContentIntent(PendingIntent intent)
			{
				mNotification.ContentIntent = intent;
				return this;
			}

			public Builder SetOngoing(bool ongoing)
			{
				mNotification.Ongoing = ongoing;
				return this;
			}

			public Notification Build()
			{
				return mNotification;
			}
		}
	}

	public enum NotificationImportance
	{
		High = 4,
	}

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel(string id, string name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
	}

	// The phone's status bar: the channels made and the notifications shown, by id.
	public class NotificationManager : Java.Lang.Object
	{
		internal static readonly NotificationManager Instance = new NotificationManager();

		public Dictionary<string, NotificationChannel> Channels { get; } = new Dictionary<string, NotificationChannel>();
		public Dictionary<int, Notification> Notifications { get; } = new Dictionary<int, Notification>();

		public void CreateNotificationChannel(NotificationChannel channel)
		{
			Channels[channel.Id] = channel;
		}

		public void Notify(int id, Notification notification)
		{
			Notifications[id] = notification;
		}

		public void Cancel(int id)
		{
			Notifications.Remove(id);
		}
	}

	[Flags]
	public enum PendingIntentFlags
	{
		UpdateCurrent = 0x08000000,
	}

	// The intent a notification starts when it is tapped.
	public class PendingIntent : Java.Lang.Object
	{
		PendingIntent(Intent intent)
		{
			Intent = intent;
		}

		public Intent Intent { get; }

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return new PendingIntent(intent);
		}
	}

	// A dialog on the phone's screen; the host reads Showing and taps an item with ClickItem or a
	// button with ClickButton.
	public class AlertDialog : Java.Lang.Object
	{
		static readonly List<AlertDialog> sShowing = new List<AlertDialog>();

		EventHandler<DialogClickEventArgs> mItemClick;

		public static IReadOnlyList<AlertDialog> Showing
		{
			get { return sShowing; }
		}

		public string[] Items { get; private set; }

		public bool IsShowing
		{
			get { return sShowing.Contains(this); }
		}

		public void Show()
		{
			if (!IsShowing)
			{
				sShowing.Add(this);
			}
		}

		public void Dismiss()
		{
			sShowing.Remove(this);
		}

		// A tap on item `which`: the dialog's click handler runs and the dialog closes.
		public void ClickItem(int which)
		{
			Dismiss();
			mItemClick?.Invoke(this, new DialogClickEventArgs(which));
		}

		// The positive, negative and neutral buttons (Which -1, -2, -3), by label, in that order.
		readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> mButtons = new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>(3) { default, default, default };

		public string Title { get; private set; }
		public Android.Views.View View { get; private set; }

		public IEnumerable<string> ButtonLabels
		{
			get { return mButtons.Where(b => b.Key != null).Select(b => b.Key); }
		}

		// A tap on the button with that label: the dialog closes and the button's handler runs.
		public void ClickButton(string label)
		{
			int lIndex = mButtons.FindIndex(b => b.Key != null && b.Key == label);
			Dismiss();
			mButtons[lIndex].Value?.Invoke(this, new DialogClickEventArgs(-1 - lIndex));
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog mDialog = new AlertDialog();

			public Builder(Context context)
			{
			}

			public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
			{
				mDialog.Items = items;
				mDialog.mItemClick = handler;
				return this;
			}

			public AlertDialog Create()
			{
				return mDialog;
			}

			public Builder SetTitle(string title)
			{
				mDialog.Title = title;
				return this;
			}

			public Builder SetView(Android.Views.View view)
			{
				mDialog.View = view;
				return this;
			}

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				mDialog.mButtons[0] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
				return this;
			}

			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				mDialog.mButtons[1] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
				return this;
			}

			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				mDialog.mButtons[2] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
				return this;
			}

			public AlertDialog Show()
			{
				mDialog.Show();
				return mDialog;
			}
		}
	}
}
