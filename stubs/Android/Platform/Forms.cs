// Stands in for Xamarin.Forms.Platform.Android's Forms.Init: the platform services of an Android
// phone (main-thread dispatch and timers on MainLoop, "Android", a phone, Android's named font
// sizes, URLs opened in the phone's browser), the renderers and dependencies registered through
// Forms' Registrar, and the system resources.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public static class Forms
	{
		public static Context Context { get; private set; }

		public static bool IsInitialized { get; private set; }

		public static void Init(Context activity, Bundle bundle)
		{
			Context = activity;
			Device.PlatformServices = new AndroidPlatformServices();
			// Always a phone here; Forms.Init picks Tablet or Phone from the screen's smallest
			// width.
			Device.SetIdiom(TargetIdiom.Phone);
			if (IsInitialized)
			{
				return;
			}
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
			IsInitialized = true;
		}

		class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources()
			{
				return new ResourceDictionary();
			}
		}

		class AndroidPlatformServices : IPlatformServices
		{
			static readonly HttpClient sHttp = new HttpClient();

			public bool IsInvokeRequired => !MainLoop.Main.IsMainThread;

			public string RuntimePlatform => Device.Android;

			/// <summary>
			/// Always Light; on Android the theme follows the system's night mode.
			/// </summary>
			public OSAppTheme RequestedTheme => OSAppTheme.Light;

			public void BeginInvokeOnMainThread(Action action)
			{
				MainLoop.Main.Enqueue(action);
			}

			public void StartTimer(TimeSpan interval, Func<bool> callback)
			{
				MainLoop.Main.StartTimer(interval, callback);
			}

			public Ticker CreateTicker()
			{
				return new LoopTicker();
			}

			public Assembly[] GetAssemblies()
			{
				return AppDomain.CurrentDomain.GetAssemblies();
			}

			// Android's sizes in sp.
			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size)
				{
					case NamedSize.Micro: return 10;
					case NamedSize.Small: return 14;
					case NamedSize.Medium: return 17;
					case NamedSize.Large: return 22;
					case NamedSize.Body: return 16;
					case NamedSize.Caption: return 12;
					case NamedSize.Header: return 96;
					case NamedSize.Subtitle: return 16;
					case NamedSize.Title: return 24;
					default: return 14;
				}
			}

			public Color GetNamedColor(string name)
			{
				return Color.Default;
			}

			// An ACTION_VIEW intent: the phone's browser shows the URL.
			public void OpenUriAction(Uri uri)
			{
				Xamarin.Essentials.Browser.Opened?.Invoke(uri.ToString());
			}

			public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
			{
				// The token is not passed on, so cancelling does not stop the download.
				return sHttp.GetStreamAsync(uri);
			}

			public string GetHash(string input)
			{
				return GetMD5Hash(input);
			}

			public string GetMD5Hash(string input)
			{
				using (var lMd5 = MD5.Create())
				{
					return BitConverter.ToString(lMd5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "").ToLowerInvariant();
				}
			}

			public IIsolatedStorageFile GetUserStoreForApplication()
			{
				// Forms' Android services give a store for Application.Properties; here every use
				// throws.
				throw new NotSupportedException("Application.Properties is not kept on this phone.");
			}

			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
			{
				// A zero size always; Forms measures the native view.
				return new SizeRequest(new Size(0, 0));
			}

			public void QuitApplication()
			{
			}
		}

		// Animation frames, about 60 a second, on the loop.
		class LoopTicker : Ticker
		{
			int mRun;

			protected override void EnableTimer()
			{
				int lRun = ++mRun;
				MainLoop.Main.StartTimer(TimeSpan.FromMilliseconds(16), () =>
				{
					if (lRun != mRun)
					{
						return false;
					}
					SendSignals();
					return true;
				});
			}

			protected override void DisableTimer()
			{
				mRun++;
			}
		}
	}
}
