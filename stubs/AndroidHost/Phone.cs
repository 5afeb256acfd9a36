// Stands in for the Android phone that runs DraroZo: it launches MainActivity as Android does
// (OnCreate on the main thread), is the screen (the current page as text) and takes a person's
// input as commands (README, "Start the app"), with the server stand-in running beside it.
using System;
using System.Collections.Generic;
using DiagnosticListener = System.Diagnostics.DiagnosticListener;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using DraroZo.Droid;
using DraroZo.Server;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Platform.Android;

namespace DraroZo.AndroidHost
{
	public class Phone
	{
		// Work still pending after this long with nothing running counts as done.
		static readonly TimeSpan Quiet = TimeSpan.FromSeconds(10);
		static readonly object sLock = new object();
		static Phone sPhone;
		static readonly IDisposable sNetwork = DiagnosticListener.AllListeners.Subscribe(new Network());

		readonly List<string> mBrowser = new List<string>();
		readonly List<string> mCrashes = new List<string>();
		MainActivity mActivity;
		string mNote;

		Phone()
		{
		}

		/// <summary>The app's private storage: its local folder lives here.</summary>
		public static string DataFolder { get; } = Path.Combine(AppContext.BaseDirectory, "phone-data");

		/// <summary>
		/// Starts the server stand-in and the app, freshly installed (no saved logins). One phone
		/// per process: a later call closes the app, wipes its data and starts it again.
		/// </summary>
		public static Phone Start()
		{
			lock (sLock)
			{
				TrackingServer.Start();
				if (sPhone == null)
				{
					sPhone = new Phone();
					// LocalApplicationData, where the app keeps its files, is the phone's storage.
					Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
					Xamarin.Essentials.Browser.Opened = sPhone.Opened;
					MainLoop.Main.Crashed = sPhone.Crashed;
				}
				if (Directory.Exists(DataFolder))
				{
					Directory.Delete(DataFolder, true);
				}
				Directory.CreateDirectory(DataFolder);
				sPhone.Relaunch();
				return sPhone;
			}
		}

		/// <summary>Closes the app (its timers and queued work end) and starts it again, keeping its data.</summary>
		public void Relaunch()
		{
			MainLoop.Main.Reset();
			lock (mBrowser)
			{
				mBrowser.Clear();
				mCrashes.Clear();
			}
			MainLoop.Main.Invoke(() =>
			{
				foreach (Android.App.AlertDialog lDialog in Android.App.AlertDialog.Showing.ToList())
				{
					lDialog.Dismiss();
				}
				mActivity = new MainActivity();
				MethodInfo lOnCreate = typeof(Android.App.Activity).GetMethod("OnCreate", BindingFlags.Instance | BindingFlags.NonPublic);
				try
				{
					lOnCreate.Invoke(mActivity, new object[] { null });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			});
			Settle();
		}

		public Page CurrentPage => MainLoop.Main.Invoke(() => mActivity.CurrentPage);

		public string Screen => MainLoop.Main.Invoke(Render);

		/// <summary>Runs one command line, lets the app work until it is idle, and returns the screen.</summary>
		public string Do(string command)
		{
			lock (mBrowser)
			{
				mBrowser.Clear();
				mCrashes.Clear();
			}
			mNote = null;
			string lLine = (command ?? "").Trim();
			int lSpace = lLine.IndexOf(' ');
			string lVerb = lSpace < 0 ? lLine : lLine.Substring(0, lSpace);
			string lRest = lSpace < 0 ? "" : lLine.Substring(lSpace + 1).Trim();
			try
			{
				switch (lVerb)
				{
					case "wait":
						System.Threading.Thread.Sleep(TimeSpan.FromSeconds(double.Parse(lRest, CultureInfo.InvariantCulture)));
						break;
					case "gps":
						string[] lPosition = lRest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						Android.Locations.LocationManager.GeoFix(double.Parse(lPosition[0], CultureInfo.InvariantCulture), double.Parse(lPosition[1], CultureInfo.InvariantCulture));
						break;
					case "relaunch":
						Relaunch();
						break;
					case "show":
						break;
					case "quit":
						return "";
					default:
						MainLoop.Main.Invoke(() => Run(lVerb, lRest));
						break;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException)
			{
				mNote = "? " + e.Message;
			}
			catch (Exception e)
			{
				Crashed(e);
			}
			Settle();
			return Screen;
		}

		void Settle()
		{
			Func<bool> lWaitingOnPerson = () => mActivity.Dialogs.Count > 0 || Android.App.AlertDialog.Showing.Count > 0;
			DateTime lGiveUp = DateTime.UtcNow + Quiet;
			MainLoop.Main.WaitIdle(lWaitingOnPerson, Quiet);
			// The app's calls still on the network (the 5-second refresh, say) are answered first.
			while (!lWaitingOnPerson() && DateTime.UtcNow < lGiveUp && !Network.Quiet)
			{
				Thread.Sleep(20);
				MainLoop.Main.WaitIdle(lWaitingOnPerson, Quiet);
			}
		}

		/// <summary>The phone's network activity: the app's HTTP calls in flight.</summary>
		class Network : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
		{
			static int sCalls;
			static DateTime sLastAnswer;

			// No call in flight, and the last answer has had a moment to reach the main loop.
			public static bool Quiet => Volatile.Read(ref sCalls) == 0 && DateTime.UtcNow - sLastAnswer > TimeSpan.FromMilliseconds(50);

			public void OnNext(DiagnosticListener listener)
			{
				if (listener.Name == "HttpHandlerDiagnosticListener")
				{
					listener.Subscribe(this);
				}
			}

			public void OnNext(KeyValuePair<string, object> value)
			{
				if (value.Key == "System.Net.Http.HttpRequestOut.Start")
				{
					Interlocked.Increment(ref sCalls);
				}
				else if (value.Key == "System.Net.Http.HttpRequestOut.Stop")
				{
					sLastAnswer = DateTime.UtcNow;
					Interlocked.Decrement(ref sCalls);
				}
			}

			public void OnCompleted()
			{
			}

			public void OnError(Exception error)
			{
			}
		}

		void Opened(string url)
		{
			lock (mBrowser)
			{
				mBrowser.Add(url);
			}
		}

		void Crashed(Exception e)
		{
			Console.Error.WriteLine("FATAL EXCEPTION: main " + e);
			lock (mBrowser)
			{
				mCrashes.Add(e.GetType().Name + ": " + e.Message);
			}
		}

		// On the main thread, as the phone's touch input is.
		void Run(string verb, string rest)
		{
			string lName = rest;
			string lArgument = "";
			int lSpace = rest.IndexOf(' ');
			if (lSpace >= 0 && verb != "answer" && verb != "tap" && verb != "toggle")
			{
				lName = rest.Substring(0, lSpace);
				lArgument = rest.Substring(lSpace + 1);
			}
			switch (verb)
			{
				case "type":
					Find<InputView>(lName).Text = lArgument;
					break;
				case "tap":
					Tap(lName);
					break;
				case "toggle":
					Toggle(Find<Element>(lName));
					break;
				case "pick":
					Picker lPicker = Find<Picker>(lName);
					// Where a native control draws the picker, a person taps it and chooses in the list it opens.
					if (Xamarin.Forms.Platform.Android.Platform.GetRenderer(lPicker) is PickerRenderer lNative && lNative.Control.PerformClick())
					{
						Android.App.AlertDialog lList = Android.App.AlertDialog.Showing.LastOrDefault(d => d.Items != null) ?? throw new ArgumentException(lName + " opened no list");
						lList.ClickItem(Index(lArgument, lList.Items.Length));
					}
					else
					{
						lPicker.SelectedIndex = Index(lArgument, lPicker.Items.Count);
					}
					break;
				case "date":
					Find<DatePicker>(lName).Date = DateTime.ParseExact(lArgument, "yyyy-MM-dd", CultureInfo.InvariantCulture);
					break;
				case "select":
					TapRow(Find<ListView>(lName), lArgument);
					break;
				case "menu":
					FlyoutPage lFlyout = mActivity.ShownPages.OfType<FlyoutPage>().FirstOrDefault() ?? throw new ArgumentException("this page has no menu");
					lFlyout.IsPresented = true;
					TapRow(Walk(lFlyout.Flyout).Select(i => i.Element).OfType<ListView>().First(), rest);
					break;
				case "back":
					mActivity.OnBackPressed();
					if (mActivity.IsFinishing)
					{
						mNote = "(nothing to go back to: Android closes the app here)";
					}
					break;
				case "answer":
					if (!(Android.App.AlertDialog.Showing.Count > 0 ? Answer(Android.App.AlertDialog.Showing.Last(), rest) : mActivity.Answer(rest)))
					{
						mNote = "? no dialog has a button \"" + rest + "\"";
					}
					break;
				default:
					mNote = "? commands: type NAME TEXT, tap NAME, toggle NAME, pick NAME INDEX, date NAME yyyy-MM-dd, select NAME INDEX, menu INDEX, back, answer TEXT, gps LAT LON, wait SECONDS, relaunch, show, quit";
					break;
			}
		}

		// The app's own Android dialog on top: an item or button tapped, or the text typed into its
		// entry and its first button tapped.
		static bool Answer(Android.App.AlertDialog dialog, string text)
		{
			string lButton = dialog.ButtonLabels.FirstOrDefault(b => string.Equals(b, text, StringComparison.OrdinalIgnoreCase));
			if (dialog.Items != null)
			{
				int lItem = Array.FindIndex(dialog.Items, i => string.Equals(i, text, StringComparison.OrdinalIgnoreCase));
				if (lItem >= 0)
				{
					dialog.ClickItem(lItem);
					return true;
				}
			}
			else if (lButton == null && dialog.View is Android.Widget.EditText lEdit && dialog.ButtonLabels.Any())
			{
				lEdit.Text = text;
				lButton = dialog.ButtonLabels.First();
			}
			if (lButton == null)
			{
				return false;
			}
			dialog.ClickButton(lButton);
			return true;
		}

		static int Index(string text, int count)
		{
			int lIndex = int.Parse(text, CultureInfo.InvariantCulture);
			if (lIndex < 0 || lIndex >= count)
			{
				throw new ArgumentException("no item " + text);
			}
			return lIndex;
		}

		// A tap on a button clicks it; on anything else it reaches the tap gestures of the element, of
		// what it shows, or of what holds it; a toolbar item is activated.
		void Tap(string name)
		{
			ToolbarItem lItem = mActivity.ShownPages.SelectMany(p => p.ToolbarItems).FirstOrDefault(t => t.Text == name);
			if (lItem != null && Walk(mActivity.CurrentPage).All(i => i.Name != name))
			{
				((IMenuItemController)lItem).Activate();
				return;
			}
			string[] lParts = name.Split('.');
			if (lParts.Length > 1 && Walk(mActivity.CurrentPage).FirstOrDefault(i => i.Name == lParts[0])?.Element is Map lMap)
			{
				TapMap(lMap, lParts);
				return;
			}
			Tap(Find<Element>(name));
		}

		// MAP.INDEX taps that pin's marker and MAP.marker.INDEX a marker the app drew itself; a further
		// .window taps its open info window; MAP.circle.INDEX and MAP.area.INDEX tap the map inside
		// that circle or area.
		static void TapMap(Map map, string[] parts)
		{
			Android.Gms.Maps.GoogleMap lNative = NativeMap(map);
			if (lNative != null && parts.Length == 3 && parts[1] == "circle")
			{
				lNative.TapMap(lNative.Circles[Index(parts[2], lNative.Circles.Count)].Center);
				return;
			}
			if (lNative != null && parts.Length == 3 && parts[1] == "area")
			{
				var lPoints = lNative.Polygons[Index(parts[2], lNative.Polygons.Count)].Points;
				lNative.TapMap(new Android.Gms.Maps.Model.LatLng(lPoints.Average(p => p.Latitude), lPoints.Average(p => p.Longitude)));
				return;
			}
			var lDrawn = lNative != null && parts.Length > 2 && parts[1] == "marker" ? Drawn(map, lNative).ToList() : null;
			var lMarker = lDrawn != null ? lDrawn[Index(parts[2], lDrawn.Count)] : map.Pins[Index(parts[1], map.Pins.Count)].MarkerId as Android.Gms.Maps.Model.Marker;
			string[] lWindow = parts.Skip(lDrawn != null ? 3 : 2).ToArray();
			if (lNative == null || lMarker == null || lWindow.Length > 1 || lWindow.Length == 1 && (lWindow[0] != "window" || !lMarker.IsInfoWindowShown))
			{
				throw new ArgumentException("nothing named \"" + string.Join(".", parts) + "\" on the screen");
			}
			if (lWindow.Length == 1)
			{
				lNative.TapInfoWindow(lMarker);
			}
			else
			{
				lNative.TapMarker(lMarker);
			}
		}

		static Android.Gms.Maps.GoogleMap NativeMap(Map map)
		{
			return (Xamarin.Forms.Platform.Android.Platform.GetRenderer(map) as ViewRenderer<Map, Android.Gms.Maps.MapView>)?.Control?.Map;
		}

		// The markers on the native map that are no pin's: the ones the app drew itself.
		static IEnumerable<Android.Gms.Maps.Model.Marker> Drawn(Map map, Android.Gms.Maps.GoogleMap native)
		{
			return native.Markers.Where(m => map.Pins.All(p => p.MarkerId != m));
		}

		void Tap(Element element)
		{
			if (element is IButtonController lButton)
			{
				lButton.SendClicked();
				return;
			}
			// The map itself is tapped where it is centred.
			if (element is Map lMap && NativeMap(lMap) != null && lMap.VisibleRegion != null)
			{
				NativeMap(lMap).TapMap(new Android.Gms.Maps.Model.LatLng(lMap.VisibleRegion.Center.Latitude, lMap.VisibleRegion.Center.Longitude));
				return;
			}
			View lTarget = Parts(element).OfType<View>().FirstOrDefault(v => v.IsVisible && Tappable(v));
			for (Element lParent = element; lTarget == null && lParent != null; lParent = lParent.Parent)
			{
				lTarget = lParent is View lView && Tappable(lView) ? lView : null;
			}
			if (lTarget == null)
			{
				throw new ArgumentException("nothing happens on a tap there");
			}
			foreach (TapGestureRecognizer lTap in lTarget.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
			{
				lTap.SendTapped(lTarget);
			}
		}

		// The element and everything it is made of.
		static IEnumerable<Element> Parts(Element element)
		{
			return new[] { element }.Concat(((IElementController)element).Descendants());
		}

		static bool Tappable(View view)
		{
			return view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
		}

		// The switch of the element, or of the row holding it (a label names the switch beside it).
		void Toggle(Element element)
		{
			for (Element lAround = element; lAround != null && !(lAround is Page); lAround = lAround.Parent)
			{
				Element lSwitch = Parts(lAround).FirstOrDefault(e => ((VisualElement)e).IsVisible && (e is Switch || e is CheckBox || e.GetType().GetProperty("IsToggled", typeof(bool)) != null));
				Switch lOnOff = lSwitch == null ? null : Parts(lSwitch).OfType<Switch>().FirstOrDefault();
				if (lOnOff != null)
				{
					lOnOff.IsToggled = !lOnOff.IsToggled;
					return;
				}
				if (lSwitch is CheckBox lCheck)
				{
					lCheck.IsChecked = !lCheck.IsChecked;
					return;
				}
				if (lSwitch != null)
				{
					Tap(lSwitch);
					return;
				}
			}
			throw new ArgumentException("no switch there");
		}

		static void TapRow(ListView list, string index)
		{
			var lRows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
			int lIndex = Index(index, lRows.Count);
			list.NotifyRowTapped(lIndex, lRows[lIndex]);
		}

		// The element on the screen with that name (x:Name or the page field holding it), or else
		// with that text: of two with that text, the one drawn on top (the later in tree order).
		T Find<T>(string name) where T : Element
		{
			List<Shown> lShown = Walk(mActivity.CurrentPage).ToList();
			Shown lFound = lShown.FirstOrDefault(i => i.Name == name)
				?? lShown.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase))
				?? lShown.LastOrDefault(i => i.Text == name && i.Element is T)
				?? lShown.LastOrDefault(i => string.Equals(i.Text, name, StringComparison.OrdinalIgnoreCase) && i.Element is T)
				?? RowImage(lShown, name);
			if (lFound == null)
			{
				throw new ArgumentException("nothing named \"" + name + "\" on the screen");
			}
			return Parts(lFound.Element).OfType<T>().FirstOrDefault(e => !(e is VisualElement v) || v.IsVisible) ?? throw new ArgumentException(name + " has no " + typeof(T).Name);
		}

		// LIST.ROW.IMAGE: the tappable image of that row of the list, by its source's file name.
		static Shown RowImage(List<Shown> shown, string name)
		{
			string[] lParts = name.Split('.');
			if (lParts.Length != 3 || !(shown.FirstOrDefault(i => i.Name == lParts[0])?.Element is ListView lList))
			{
				return null;
			}
			var lRows = ((ITemplatedItemsView<Cell>)lList).TemplatedItems;
			Element lImage = lRows[Index(lParts[1], lRows.Count)] is ViewCell lCell ? Parts(lCell.View).FirstOrDefault(e => string.Equals(ImageName(e), lParts[2], StringComparison.OrdinalIgnoreCase)) : null;
			return lImage == null ? null : new Shown { Element = lImage, Name = name };
		}

		// A tappable image goes by its source's file name, without the extension.
		static string ImageName(Element element)
		{
			return element is Image lImage && Tappable(lImage) && lImage.Source is FileImageSource lFile ? Path.GetFileNameWithoutExtension(lFile.File) : null;
		}

		class Shown
		{
			public Element Element;
			public string Name;
			public string Text;
			public int Depth;
		}

		// The visible elements under root, in tree order, named by the fields of the pages that
		// hold them.
		IEnumerable<Shown> Walk(Element root)
		{
			var lNames = new Dictionary<Element, string>();
			foreach (Element lOwner in mActivity.ShownPages.Concat(new[] { root }))
			{
				for (Type lType = lOwner.GetType(); lType != null && lType.Assembly != typeof(Element).Assembly; lType = lType.BaseType)
				{
					foreach (FieldInfo lField in lType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (lField.GetValue(lOwner) is Element lValue && !lNames.ContainsKey(lValue))
						{
							lNames[lValue] = lField.Name;
						}
					}
				}
			}
			var lList = new List<Shown>();
			Walk(root, lNames, 0, lList);
			return lList;
		}

		static void Walk(Element element, Dictionary<Element, string> names, int depth, List<Shown> list)
		{
			if (element is VisualElement lVisual && !lVisual.IsVisible || element is ActivityIndicator lBusy && !lBusy.IsRunning)
			{
				return;
			}
			names.TryGetValue(element, out string lName);
			if (!(element is Page) && (lName != null || Describe(element) != null && !(element is Label lLabel && string.IsNullOrEmpty(LabelText(lLabel)))))
			{
				list.Add(new Shown { Element = element, Name = lName, Text = Label(element), Depth = depth });
				depth++;
			}
			// What shows its own content (a label, a list, a switch made of parts) is a leaf.
			if ((element is Layout || element is Page) && element.GetType().GetProperty("IsToggled", typeof(bool)) == null)
			{
				foreach (Element lChild in ((IElementController)element).LogicalChildren.ToList())
				{
					if (!(lChild is Page))
					{
						Walk(lChild, names, depth, list);
					}
				}
			}
		}

		// The text a person would refer to the element by.
		static string Label(Element element)
		{
			switch (element)
			{
				case Label lLabel: return LabelText(lLabel);
				case Button lButton: return lButton.Text;
				default: return null;
			}
		}

		static string LabelText(Label label)
		{
			return label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
		}

		// What the element shows, for the leaves of the screen; null for what only holds others.
		static string Describe(Element element, string name = null)
		{
			string lTap = element is View lView && Tappable(lView) ? " (tap)" : "";
			PropertyInfo lToggled = element.GetType().GetProperty("IsToggled", typeof(bool));
			switch (element)
			{
				case Label lLabel:
					return "\"" + LabelText(lLabel) + "\"" + lTap;
				case Button lButton:
					return "button \"" + lButton.Text + "\"";
				case Entry lEntry:
					return Input(lEntry.Text, lEntry.Placeholder, lEntry.IsPassword);
				case InputView lInput:
					return Input(lInput.Text, lInput.Placeholder, false);
				case Picker lPicker:
					return "picker " + Choice(lPicker.Items.Cast<object>().ToList(), lPicker.SelectedIndex, lPicker.Title);
				case DatePicker lDate:
					return "date " + lDate.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
				case CheckBox lCheck:
					return lCheck.IsChecked ? "on" : "off";
				case ListView lList:
					return "list " + Rows(lList, name);
				case Map lMap:
					return "map " + lMap.MapType + Region(lMap.VisibleRegion) + (NativeMap(lMap)?.TrafficEnabled == true ? ", traffic" : "") + Pins(lMap, name) + Overlays(lMap, name);
				case WebView lWeb:
					return "web " + (lWeb.Source is UrlWebViewSource lUrl ? lUrl.Url : lWeb.Source is HtmlWebViewSource lHtml ? "page " + lHtml.BaseUrl : "");
				case ActivityIndicator _:
					return "busy";
				case ImageButton lImageButton:
					return "button (image)";
				case Image _:
					return lTap != "" ? "image" + lTap : null;
			}
			if (lToggled != null)
			{
				return (bool)lToggled.GetValue(element) ? "on" : "off";
			}
			return lTap != "" ? lTap.Trim() : null;
		}

		static string Input(string text, string placeholder, bool password)
		{
			if (string.IsNullOrEmpty(text))
			{
				return "entry (" + placeholder + ")";
			}
			return "entry \"" + (password ? new string('*', text.Length) : text) + "\"";
		}

		static string Choice(IList<object> items, int selected, string title)
		{
			var lText = new StringBuilder();
			lText.Append(selected >= 0 && selected < items.Count ? "\"" + items[selected] + "\"" : "(" + title + ")");
			for (int i = 0; i < items.Count; i++)
			{
				lText.Append("\n  " + i + " " + items[i]);
			}
			return lText.ToString();
		}

		static string Rows(ListView list, string name)
		{
			var lRows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
			var lText = new StringBuilder(lRows.Count + " rows");
			for (int i = 0; i < lRows.Count; i++)
			{
				lText.Append("\n  " + i + " " + CellText(lRows[i], name == null ? null : name + "." + i));
			}
			return lText.ToString();
		}

		// A row's tappable images are named ROW.IMAGE (ROW: the list's name and the row's index).
		static string CellText(Cell cell, string row = null)
		{
			switch (cell)
			{
				case TextCell lText:
					return string.Join(" | ", new[] { lText.Text, lText.Detail }.Where(t => !string.IsNullOrEmpty(t)));
				case SwitchCell lSwitch:
					return lSwitch.Text + ": " + (lSwitch.On ? "on" : "off");
				case EntryCell lEntry:
					return lEntry.Label + ": " + lEntry.Text;
				case ViewCell lView:
					var lList = new List<Shown>();
					Walk(lView.View, new Dictionary<Element, string>(), 0, lList);
					return string.Join(" | ", lList.Select(i => (ImageName(i.Element) != null && row != null ? row + "." + ImageName(i.Element) + ": " : "") + Describe(i.Element)).Where(t => !string.IsNullOrEmpty(t)));
				default:
					return "";
			}
		}

		static string Region(MapSpan region)
		{
			return region == null ? "" : string.Format(CultureInfo.InvariantCulture, " at {0:0.#####},{1:0.#####} within {2:0}m", region.Center.Latitude, region.Center.Longitude, region.Radius.Meters);
		}

		// Each pin is named MAP.INDEX, its open info window MAP.INDEX.window.
		static string Pins(Map map, string name)
		{
			var lText = new StringBuilder(", " + map.Pins.Count + " pins");
			for (int i = 0; i < map.Pins.Count; i++)
			{
				Pin lPin = map.Pins[i];
				string lLabel = lPin.Label ?? lPin.GetType().GetProperty("Title")?.GetValue(lPin) as string;
				lText.Append(string.Format(CultureInfo.InvariantCulture, "\n  {3}pin \"{0}\" {1:0.#####},{2:0.#####}", lLabel, lPin.Position.Latitude, lPin.Position.Longitude, name == null ? "" : name + "." + i + ": "));
				if (lPin.MarkerId is Android.Gms.Maps.Model.Marker lMarker)
				{
					lText.Append(InfoWindow(lMarker, name == null ? null : name + "." + i));
				}
			}
			return lText.ToString();
		}

		// What the app drew on the map itself: circles, areas, lines and markers that are no pin's.
		// Circles are named MAP.circle.INDEX, areas MAP.area.INDEX and markers MAP.marker.INDEX (an
		// open info window MAP.marker.INDEX.window).
		static string Overlays(Map map, string name)
		{
			Android.Gms.Maps.GoogleMap lNative = NativeMap(map);
			if (lNative == null)
			{
				return "";
			}
			var lText = new StringBuilder();
			for (int i = 0; i < lNative.Circles.Count; i++)
			{
				var lCircle = lNative.Circles[i];
				lText.Append(string.Format(CultureInfo.InvariantCulture, "\n  {3}circle {0:0.#####},{1:0.#####} {2:0}m", lCircle.Center.Latitude, lCircle.Center.Longitude, lCircle.Radius, name == null ? "" : name + ".circle." + i + ": "));
			}
			for (int i = 0; i < lNative.Polygons.Count; i++)
			{
				lText.Append("\n  " + (name == null ? "" : name + ".area." + i + ": ") + "area " + string.Join(" ", lNative.Polygons[i].Points.Select(p => string.Format(CultureInfo.InvariantCulture, "{0:0.#####},{1:0.#####}", p.Latitude, p.Longitude))));
			}
			foreach (var lLine in lNative.Polylines)
			{
				lText.Append("\n  line " + lLine.Points.Count + " points");
			}
			var lDrawn = Drawn(map, lNative).ToList();
			for (int i = 0; i < lDrawn.Count; i++)
			{
				var lMarker = lDrawn[i];
				string lName = name == null ? null : name + ".marker." + i;
				lText.Append(string.Format(CultureInfo.InvariantCulture, "\n  {3}marker \"{0}\" {1:0.#####},{2:0.#####}", lMarker.Title, lMarker.Position.Latitude, lMarker.Position.Longitude, lName == null ? "" : lName + ": "));
				lText.Append(InfoWindow(lMarker, lName));
			}
			return lText.ToString();
		}

		// The marker's info window while it is open, named NAME.window.
		static string InfoWindow(Android.Gms.Maps.Model.Marker marker, string name)
		{
			return marker.IsInfoWindowShown ? "\n    " + (name == null ? "" : name + ".window: ") + "info window \"" + marker.Title + "\" \"" + marker.Snippet + "\"" : "";
		}

		// The screen: the page's type and title, its menu, each visible element, then the dialogs
		// waiting for an answer and what the browser opened.
		string Render()
		{
			var lScreen = new StringBuilder();
			Page lPage = mActivity.CurrentPage;
			if (lPage == null)
			{
				return "(no page)";
			}
			lScreen.Append("== " + lPage.GetType().Name + (string.IsNullOrEmpty(lPage.Title) ? "" : " \"" + lPage.Title + "\"") + " ==\n");
			FlyoutPage lFlyout = mActivity.ShownPages.OfType<FlyoutPage>().FirstOrDefault();
			ListView lMenu = lFlyout == null ? null : Walk(lFlyout.Flyout).Select(i => i.Element).OfType<ListView>().FirstOrDefault();
			if (lMenu != null)
			{
				var lRows = ((ITemplatedItemsView<Cell>)lMenu).TemplatedItems;
				lScreen.Append("menu" + (lFlyout.IsPresented ? " (open)" : "") + ": " + string.Join(", ", Enumerable.Range(0, lRows.Count).Select(i => i + " " + CellText(lRows[i]))) + "\n");
			}
			foreach (Shown lShown in Walk(lPage))
			{
				string lIndent = new string(' ', 2 * lShown.Depth);
				lScreen.Append(lIndent + (lShown.Name == null ? "" : lShown.Name + ": ") + (Describe(lShown.Element, lShown.Name) ?? lShown.Element.GetType().Name).Replace("\n", "\n" + lIndent) + "\n");
			}
			foreach (ToolbarItem lItem in mActivity.ShownPages.SelectMany(p => p.ToolbarItems))
			{
				lScreen.Append("toolbar \"" + lItem.Text + "\"\n");
			}
			foreach (object lDialog in mActivity.Dialogs.Concat(Android.App.AlertDialog.Showing))
			{
				lScreen.Append(Dialog(lDialog) + "\n");
			}
			lock (mBrowser)
			{
				foreach (string lUrl in mBrowser)
				{
					lScreen.Append("browser: " + lUrl + "\n");
				}
				foreach (string lCrash in mCrashes)
				{
					lScreen.Append("crash: " + lCrash + "\n");
				}
			}
			if (mNote != null)
			{
				lScreen.Append(mNote + "\n");
			}
			return lScreen.ToString();
		}

		static string Dialog(object dialog)
		{
			switch (dialog)
			{
				case AlertArguments lAlert:
					return "alert \"" + lAlert.Title + "\": " + lAlert.Message + " [" + string.Join(" / ", new[] { lAlert.Accept, lAlert.Cancel }.Where(b => b != null)) + "]";
				case ActionSheetArguments lSheet:
					return "choose \"" + lSheet.Title + "\": [" + string.Join(" / ", lSheet.Buttons.Concat(new[] { lSheet.Destruction, lSheet.Cancel }).Where(b => b != null)) + "]";
				case PromptArguments lPrompt:
					return "prompt \"" + lPrompt.Title + "\": " + lPrompt.Message + " (type the answer, or " + lPrompt.Cancel + ")";
				case Android.App.AlertDialog lNative:
					return "dialog \"" + lNative.Title + "\": " + (lNative.Items != null ? "[" + string.Join(" / ", lNative.Items) + "] " : "")
						+ (lNative.View is Android.Widget.EditText lEdit ? "entry \"" + lEdit.Text + "\" " : "") + "[" + string.Join(" / ", lNative.ButtonLabels) + "]";
				default:
					return "";
			}
		}
	}
}
