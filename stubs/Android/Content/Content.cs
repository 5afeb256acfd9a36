// Stands in for Mono.Android's Android.Content: Context (system services, starting a service),
// Intent, ActivityFlags and DialogClickEventArgs.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string LayoutInflaterService = "layout_inflater";
		public const string NotificationService = "notification";
		public const string LocationService = "location";

		// One instance of each service class runs at a time, as on Android.
		static readonly Dictionary<Type, Service> sServices = new Dictionary<Type, Service>();
		static int sStartId;

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			switch (name)
			{
				case LayoutInflaterService:
					return new LayoutInflater(this);
				case NotificationService:
					return NotificationManager.Instance;
				case LocationService:
					return new Android.Locations.LocationManager();
			}
			return null;
		}

		public void StartService(Intent service)
		{
			// Android creates the service (once) and delivers the start on the main thread, after
			// the caller has returned.
			Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
			{
				Service instance;
				lock (sServices)
				{
					if (!sServices.TryGetValue(service.ComponentType, out instance))
					{
						instance = (Service)Activator.CreateInstance(service.ComponentType);
						sServices[service.ComponentType] = instance;
					}
				}
				instance.OnStartCommand(service, 0, ++sStartId);
			});
		}

		public void StartForegroundService(Intent service)
		{
			StartService(service);
		}

		protected static void Stopped(Service service)
		{
			lock (sServices)
			{
				sServices.Remove(service.GetType());
			}
		}
	}

	public class Intent : Java.Lang.Object
	{
		public Intent(Context packageContext, Type type)
		{
			PackageContext = packageContext;
			ComponentType = type;
		}

		public Intent(Context packageContext, Java.Lang.Class cls)
		{
			PackageContext = packageContext;
			ComponentClass = cls;
		}

		public Context PackageContext { get; }
		// The component named by the intent: a managed type, or a Java class.
		public Type ComponentType { get; }
		public Java.Lang.Class ComponentClass { get; }
		public ActivityFlags Flags { get; private set; }

		public Intent SetFlags(ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}
	}

	[Flags]
	public enum ActivityFlags
	{
		SingleTop = 0x20000000,
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which)
		{
			Which = which;
		}

		public int Which { get; }
	}
}
