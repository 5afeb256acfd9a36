/*
 * Lets the user view, create, edit and delete fences drawn on a map inside an HTML web view, with
 * a fence list and an edit form in a panel beneath it. The page loads an embedded HTML map, then
 * polls the script's PageReady() until it answers true. From then on, mPageReady gates every
 * script call, and LoadFences draws mFences as markers, circles or polygons. Picking a fence
 * copies it into mEditFence, while the new-fence flow builds mNewFence. IsEditing swaps the list
 * for the form and hands whichever of the two is set to the script. Saving merges the shape read
 * back from the script with the form fields, sends it through App.Api.UpdateFence, refetches the
 * list and raises FencesUpdated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;
using iOS = Xamarin.Forms.PlatformConfiguration.iOS;

namespace DraroZo
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditFencesPage : ContentPage
	{
		/// <summary>
		/// Raised with null event args when the page is left through Back and after each successful
		/// refetch in RefreshFences.
		/// </summary>
		public event EventHandler FencesUpdated;

		/// <summary>
		/// The list given to the constructor, shown in lvwFences and drawn on the map;
		/// RefreshFences replaces it with App.Api.Fences.
		/// </summary>
		private List<Fence> mFences = null;
		/// <summary>
		/// Device ids, held as strings, for the fence shown in the form; the device picker is
		/// always rebuilt from App.Api.Devices filtered by this list.
		/// </summary>
		private List<string> mAppliesToDevices = null;
		/// <summary>
		/// Fence being created; while it is set, the new-fence button does nothing and Save creates
		/// rather than updates.
		/// </summary>
		private Fence mNewFence = null;
		/// <summary>
		/// Set to false by Back and on Disappearing; stops the ready-polling timer and keeps
		/// RefreshFences from redrawing.
		/// </summary>
		private bool mIsRunning = true;
		private bool mIsEditing = false;
		/// <summary>
		/// Copy of the selected fence made by SelectFence; CancelEdit clears it.
		/// </summary>
		private Fence mEditFence = null;
		private Location mLocation = null;
		/// <summary>
		/// Becomes true once the script answers PageReady() with true; every map call is skipped
		/// while it is false.
		/// </summary>
		private bool mPageReady = false;
		private Coordinates mCenter = null;
		/// <summary>
		/// Multiplier applied to pan distance when resizing the panel; stays 4 when no
		/// IDeviceDisplay service is registered.
		/// </summary>
		private int mDpi = 4;
		private double mPanStartHeight = 0d;
		private double mDeltaY = 0d;
		/// <summary>
		/// Direction of the current pan, fixed by its first nonzero movement: true for up, false
		/// for down, null between gestures.
		/// </summary>
		private bool? mSwipeUp = null;
		/// <summary>
		/// Panel (row 2) height to restore when editing ends.
		/// </summary>
		private int mGridHeight = 0;

		/// <summary>
		/// Fences becomes the live list shown on the page; Center, when not null, is where the map
		/// is centred once the script is ready.
		/// </summary>
		public EditFencesPage(List<Fence> Fences, Coordinates Center)
		{
			InitializeComponent();

			LoadPage(Fences, Center);
		}

		/// <summary>
		/// Wires up the page in one pass: map HTML, gesture handlers, lists, panel height, display
		/// density, then the ready polling. Any exception is shown to the user in an alert.
		/// </summary>
		private void LoadPage(List<Fence> Fences, Coordinates Center)
		{
			var lTapped = new TapGestureRecognizer();
			var lSwipe = new SwipeGestureRecognizer();
			var lLocation = new Location();

			try
			{
				On<iOS>().SetUseSafeArea(true);
                NavigationPage.SetHasNavigationBar(this, false);

                //Web View
                string lResult;
                // The map page ships as an embedded resource in this assembly, found by the
                // namespace-style prefix plus file name.
                var lAssembly = Assembly.GetExecutingAssembly();
                var lResourceName = "PriraLia.Resources.Content.";

                using (Stream stream = lAssembly.GetManifestResourceStream(lResourceName + "FencesMap.html"))
                {
                    using (StreamReader lReader = new StreamReader(stream))
                    {
                        lResult = lReader.ReadToEnd();
                    }
                }

                webMap.Navigated += WebMap_Navigated;
                // The HTML is handed to the web view as a string, so the map script runs without a
                // separate file or URL.
                var lHTML = new HtmlWebViewSource();
                lHTML.Html = lResult;
                webMap.Source = lHTML;

				mFences = Fences;

				//Menu
				lTapped.Tapped += Menu_Tapped;
				imgMenu.GestureRecognizers.Add(lTapped);

				lTapped = new TapGestureRecognizer();
				lTapped.Tapped += RemoveDevice_Tapped;
				imgRemoveDevice.GestureRecognizers.Add(lTapped);

				lTapped = new TapGestureRecognizer();
				lTapped.Tapped += NewFence_Tapped;
                // The lambda builds a fresh MemoryStream each time the image source is read.
                imgNew.Source = ImageSource.FromStream(() => { return new MemoryStream(Convert.FromBase64String(App.NewBase64)); });
				imgNew.GestureRecognizers.Add(lTapped);

				mCenter = Center;
				if (Center != null)
				{
					mLocation = new Location { Latitude = Center.Latitude, Longitude = Center.Longitude };
				}

				lvwFences.ItemTapped += LvwFences_ItemTapped;
				// The list is bound to the same List object the caller passed, so changes the page
				// makes to items are visible to the caller.
				lvwFences.BindingContext = Fences;
				lvwFences.ItemsSource = Fences;

				List<CMDevice> lDevices = App.Api.Devices.ToList();
				lvwAddDevice.ItemsSource = lDevices;

				// Captures the panel's starting height so leaving edit mode can restore it.
				mGridHeight = (int)MapGrid.RowDefinitions[2].Height.Value;

				var lDevice = DependencyService.Get<IDeviceDisplay>();
				if (lDevice != null)
				{
					mDpi = lDevice.GetDisplayDpi();
				}

				// The first check runs at once; the timer below repeats it if the script is not
				// ready yet.
				WaitForScript();
				Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(0.5), () =>
				{
					if (!mPageReady)
					{
						WaitForScript();
					}
					// The timer keeps polling every half second until the script reports ready or
					// the page stops running. WaitForScript is async void, so several polls can be
					// in flight at once; only the first that finds the page ready runs the load steps.
					return mIsRunning && !mPageReady;
				});

			}
			catch (Exception ex)
			{
				Application.Current.MainPage.DisplayAlert("Error", ex.Message, "OK");
			}
		}

		/// <summary>
		/// Tapping a row reloads the form and map selection for the tapped fence.
		/// </summary>
		private void LvwFences_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (lvwFences.SelectedItem is Fence)
			{
				SelectFence();
			}
		}

		/// <summary>
		/// Returning true consumes the hardware back press; when the main page is a HomePage, its
		/// Home() is called instead.
		/// </summary>
		protected override bool OnBackButtonPressed()
		{
			if (Application.Current.MainPage is HomePage)
			{
				((HomePage)Application.Current.MainPage).Home();
			}
			return true;
		}

		/// <summary>
		/// Opens the side menu by setting IsPresented on the HomePage main page.
		/// </summary>
		private void Menu_Tapped(object sender, EventArgs e)
		{
			if (Application.Current.MainPage is HomePage)
			{
				((HomePage)Application.Current.MainPage).IsPresented = true;
			}
		}

		private void LSwipe_Swiped(object sender, SwipedEventArgs e)
		{
			SwipeDirection lDirection = e.Direction;
		}

		/// <summary>
		/// Resizes the bottom panel as the user drags. Started saves the current height and resets
		/// the tracking; Running moves the panel only when the drag goes further in its first
		/// direction. Dragging back does not shrink it again. Example: start 200, dpi 4, TotalY -10
		/// gives 200 - (-10 * 4) = 240.
		/// </summary>
		private void LPan_PanUpdated(object sender, PanUpdatedEventArgs e)
		{
			try
			{
				switch (e.StatusType)
				{
					case GestureStatus.Running:
						if (!mSwipeUp.HasValue)
						{
							// The first nonzero TotalY decides the direction; a zero movement
							// leaves it undecided until the next update.
							if (e.TotalY > 0)
							{
								mSwipeUp = false;
							}
							else if (e.TotalY < 0)
							{
								mSwipeUp = true;
							}
						}
						if (mSwipeUp.HasValue)
						{
							// mDeltaY holds the furthest point reached, so only new extremes
							// change the height.
							if (mSwipeUp.Value == true && e.TotalY < mDeltaY)
							{
								mDeltaY = e.TotalY;
								MapGrid.RowDefinitions[2].Height = new GridLength((mPanStartHeight - (e.TotalY * mDpi)), GridUnitType.Absolute);
							}
							else if (mSwipeUp.Value == false && e.TotalY > mDeltaY)
							{
								mDeltaY = e.TotalY;
								MapGrid.RowDefinitions[2].Height = new GridLength((mPanStartHeight - (e.TotalY * mDpi)), GridUnitType.Absolute);
							}
						}
						break;
					case GestureStatus.Started:
						mPanStartHeight = MapGrid.RowDefinitions[2].Height.Value;
						mDeltaY = 0d;
						mSwipeUp = null;
						break;
					// Clearing the direction lets the next gesture choose its own; Started also
					// resets it.
					case GestureStatus.Completed:
						mSwipeUp = null;
						break;
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Asks the script whether the map is ready. bool.TryParse accepts "true" in any letter
		/// case, and any other answer leaves the page not ready for the next poll. The !mPageReady
		/// test makes sure only one of several overlapping calls runs the setup.
		/// </summary>
		private async void WaitForScript()
		{
			try
			{
				string lResult = await webMap.EvaluateJavaScriptAsync("PageReady()");
				bool lValue;
				if (bool.TryParse(lResult, out lValue) && lValue && !mPageReady)
				{
					mPageReady = true;
					if (mCenter != null)
					{
						// Id 0 is used for plain centring, with no stored fence selected.
						await SetPosition(0, mCenter.Latitude, mCenter.Longitude);
					}
					LoadFences();

					// Only on iOS phones, the map body is zoomed to twice its size.
					if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS &&
						Xamarin.Forms.Device.Idiom == TargetIdiom.Phone)
					{
						await webMap.EvaluateJavaScriptAsync("javascript:document.body.style.zoom=2;");
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		private void WebMap_Navigated(object sender, WebNavigatedEventArgs e)
		{
		}

		private void Map_Tapped(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Starts a new fence. It only runs when no new fence is already in progress, and it ends
		/// any open edit first. The fence is seeded with the map centre as its single point and a
		/// 100 metre radius. Then the user picks a shape and a location source.
		/// </summary>
		private async void NewFence_Tapped(object sender, EventArgs e)
		{
			Location lLocation = new Location();

			try
			{
				if (mNewFence == null)
				{
					if (mEditFence != null)
					{
						CancelEdit();
					}

					mNewFence = new Fence();
					mNewFence.DBID = 0;
					mNewFence.AccountID = App.Api.CurrentLogin.AccountID;
					mNewFence.AppliesToDevices = new List<string>();
					mNewFence.Path = new List<Location>();

					// GetPosition returns null when the map is not ready or gives no comma answer.
					// Reading Latitude from null then throws, and the catch resets mNewFence.
					var lPos = await GetPosition();
					mCenter = new Coordinates { Latitude = lPos.Latitude, Longitude = lPos.Longitude };
					mNewFence.Path.Add(lPos);
					mNewFence.RadiusMetres = 100;
					mEditFence = null;

					txtName.Text = "";
					chkEnter.IsToggled = false;
					chkExit.IsToggled = false;

					// The form starts with no devices; the picker is cleared before it gets the
					// empty list.
					mAppliesToDevices = new List<string>();
					List<CMDevice> lDevices = new List<CMDevice>();
					cmbDevices.ItemsSource = null;
					cmbDevices.ItemsSource = lDevices;

					imgRemoveDevice.IsVisible = false;

					// A dismissed sheet gives null or "Cancel"; either one drops the half-built
					// fence through CancelEdit.
					string lShape = await Application.Current.MainPage.DisplayActionSheet("Fence Type", "Cancel", null, "Polygon", "Circle", "Marker");
					if (string.IsNullOrEmpty(lShape) || lShape == "Cancel")
					{
						CancelEdit();
						return;
					}

					string lAction = await Application.Current.MainPage.DisplayActionSheet("Fence Location", "Cancel", null, "Use current location", "Search for a postcode");
					// Location choice and cancel handling are left to NewFence.
					NewFence(lShape, lAction);
				}
			}
			catch (Exception ex)
			{
				// A half-built fence would keep the new-fence button from starting another.
				mNewFence = null;
			}
		}

		/// <summary>
		/// Removes the picked device from the fence in the form. It acts only while a fence row is
		/// selected, then rebuilds the picker and selects its first entry. The remove icon is
		/// hidden when no devices are left.
		/// </summary>
		private void RemoveDevice_Tapped(object sender, EventArgs e)
		{
			if (lvwFences.SelectedItem is Fence)
			{
				var lFence = (Fence)lvwFences.SelectedItem;

				if (cmbDevices.SelectedItem is CMDevice)
				{
					CMDevice lDevice = (CMDevice)cmbDevices.SelectedItem;
					mAppliesToDevices.Remove(lDevice.dbID.ToString());

					List<CMDevice> lDevices = App.Api.Devices.Where(x => mAppliesToDevices.Exists(y => y == x.dbID.ToString())).ToList();
					// ItemsSource is set to null first so the picker drops its old items before it
					// gets the new list.
					cmbDevices.ItemsSource = null;
					cmbDevices.ItemsSource = lDevices;
					if (cmbDevices.Items.Count > 0)
					{
						cmbDevices.SelectedIndex = 0;
						imgRemoveDevice.IsVisible = true;
					}
					else
					{
						imgRemoveDevice.IsVisible = false;
					}
				}
			}
		}

		private void Back_Tapped(object sender, EventArgs e)
		{
			Back();
		}

		/// <summary>
		/// Leaves the page: clears both working fences, stops the timer, tells listeners and closes
		/// the modal page.
		/// </summary>
		private void Back()
		{
			try
			{
				mNewFence = null;
				mEditFence = null;
				mIsRunning = false;

				if (FencesUpdated != null)
				{
					FencesUpdated(this, null);
				}

				Application.Current.MainPage.Navigation.PopModalAsync();
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// The edit icon sits in a Grid whose BindingContext is that row's fence. The row is
		/// selected and loaded first so that edit mode opens on it.
		/// </summary>
		private void Edit_Tapped(object sender, EventArgs e)
		{
			try
			{
				if (sender is Image)
				{
					Grid lParent = (Grid)((Image)sender).Parent;
					if (lParent.BindingContext is Fence)
					{
						Fence lFence = (Fence)lParent.BindingContext;
						lvwFences.SelectedItem = lFence;
						SelectFence();
						IsEditing = true;
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Deletes the fence of the tapped row. The Delete flag is set on the list's own object,
		/// and the delete request goes through UpdateFence. After a successful refetch the last
		/// fence in the list is selected.
		/// </summary>
		private async void Delete_Tapped(object sender, EventArgs e)
		{
			Fence lFence;

			try
			{
				if (sender is Image)
				{
					Grid lParent = (Grid)((Image)sender).Parent;
					if (lParent.BindingContext is Fence)
					{
						lFence = (Fence)lParent.BindingContext;

						if (await Application.Current.MainPage.DisplayAlert("", "Are you sure you want to delete fence '" + lFence.Name + "'", "Confirm", "Cancel"))
						{
							lFence.Delete = true;
							if (await App.Api.UpdateFence(lFence))
							{
								await Application.Current.MainPage.DisplayAlert("", "Fence successfully deleted", "OK");
								await RefreshFences();
							}
							//Select the last item on the list
							if (mFences.Count > 0)
							{
								lvwFences.SelectedItem = mFences[mFences.Count - 1];
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Switches between list mode and the edit form. The fence handed to the script is
		/// mNewFence when one exists, otherwise mEditFence. Leaving edit mode restores the saved
		/// panel height and reloads the selected fence.
		/// </summary>
		private bool IsEditing
		{
			get { return mIsEditing; }
			set 
			{
				Fence lFence = null;
				try
				{
					if (mNewFence == null)
					{
						lFence = mEditFence;
					}
					else
					{
						lFence = mNewFence;
					}

					bool lWasEditing = mIsEditing;
					mIsEditing = value;
					if (mIsEditing)
					{
						lvwFences.IsVisible = false;
						grdFence.IsVisible = true;
						// Setting true twice in a row keeps the first saved height instead of
						// storing 350.
						if (!lWasEditing) mGridHeight = (int)MapGrid.RowDefinitions[2].Height.Value;
						// The panel grows to a fixed 350 for the edit form. The height before editing
						// began is saved just before, so cancelling restores it.
						MapGrid.RowDefinitions[2].Height = 350;
						EditFence(lFence);
					}
					else
					{
						MapGrid.RowDefinitions[2].Height = new GridLength(mGridHeight, GridUnitType.Absolute);
						lvwFences.IsVisible = true;
						grdFence.IsVisible = false;
						SelectFence();
					}
				}
				catch (Exception ex)
				{
				}
			}
		}

		/// <summary>
		/// Loads the selected list fence into the form and onto the map. It drops any new or open
		/// edit first, then builds mEditFence as a copy with its own point list, so map edits do
		/// not touch the list item.
		/// </summary>
		private async void SelectFence()
		{
			Location lLocation = new Location();

			try
			{
				mNewFence = null;

				// CancelEdit clears its fields before its first await, so mEditFence assigned just
				// below is not cleared by it.
				CancelEdit();

				if (lvwFences.SelectedItem is Fence)
				{
					var lFence = (Fence)lvwFences.SelectedItem;

					mEditFence = new Fence();
					mEditFence.DBID = lFence.DBID;
					mEditFence.Name = lFence.Name;
					mEditFence.Radius = lFence.Radius;
					mEditFence.Path = new List<Location>();
					foreach (var lPath in lFence.Path)
					{
						mEditFence.Path.Add(new Location { Latitude = lPath.Latitude, Longitude = lPath.Longitude });
					}
					if (mEditFence.Path.Count > 0)
					{
						lLocation = mEditFence.Path[0];
					}

					// An empty path gives the default location. DBID.Value requires a stored id; a
					// failure there is swallowed by the catch below.
					await SetPosition(mEditFence.DBID.Value, lLocation.Latitude, lLocation.Longitude);

					txtName.Text = lFence.Name;
					chkEnter.IsToggled = lFence.AlertOnEntry;
					chkExit.IsToggled = lFence.AlertOnExit;

					mAppliesToDevices = new List<string>();
					mAppliesToDevices.AddRange(lFence.AppliesToDevices);
					cmbDevices.ItemsSource = null;
					// Only devices that App.Api.Devices knows show in the picker; unknown ids stay
					// in mAppliesToDevices but are not listed.
					var lDevices = App.Api.Devices.Where(x => mAppliesToDevices.Exists(y => y == x.dbID.ToString())).ToList();
					cmbDevices.ItemsSource = lDevices;
					if (lDevices.Count == 0)
					{
						imgRemoveDevice.IsVisible = false;
					}
					else
					{
						cmbDevices.SelectedIndex = 0;
						imgRemoveDevice.IsVisible = true;
					}

				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Ends editing without saving. It drops the new fence, redraws every stored fence, and
		/// recentres on mCenter with id 0.
		/// </summary>
		private void Cancel_Clicked(object sender, EventArgs e)
		{
			IsEditing = false;
			mNewFence = null;
			LoadFences();
			if (mCenter != null)
			{
				SetPosition(0, mCenter.Latitude, mCenter.Longitude);
			}
		}

		/// <summary>
		/// Stops polling and closes any page still on the modal stack.
		/// </summary>
		private void ContentPage_Disappearing(object sender, EventArgs e)
		{
			mIsRunning = false;
			if (Application.Current.MainPage.Navigation.ModalStack.Count > 0)
			{
				Application.Current.MainPage.Navigation.PopModalAsync();
			}
		}

		/// <summary>
		/// Toggles edit mode. mNewFence is cleared only after the setter has already chosen which
		/// fence to edit.
		/// </summary>
		private void Edit_Clicked(object sender, EventArgs e)
		{
			Button lButton = (Button)sender;
			IsEditing = !IsEditing;
			mNewFence = null;
		}

		/// <summary>
		/// Like Delete_Tapped, but it flags a Fence.Copy of the selected fence, so the list item
		/// itself is not marked for deletion.
		/// </summary>
		private async void Delete_Clicked(object sender, EventArgs e)
		{
			if (lvwFences.SelectedItem is Fence)
			{
				var lFence = Fence.Copy((Fence)lvwFences.SelectedItem);

				if (await Application.Current.MainPage.DisplayAlert("", "Are you sure you want to delete fence '" + lFence.Name + "'", "Confirm", "Cancel"))
				{
					lFence.Delete = true;
					if (await App.Api.UpdateFence(lFence))
					{
						await Application.Current.MainPage.DisplayAlert("", "Fence successfully deleted", "OK");
						await RefreshFences();
					}
					//Select the last item on the list
					if (mFences.Count > 0)
					{
						lvwFences.SelectedItem = mFences[mFences.Count - 1];
					}
				}
			}
		}

		/// <summary>
		/// Refetches fences from App.Api and shows them. The selected fence's DBID is remembered
		/// and reselected in the new list; fences without an id count as 0 and are not reselected.
		/// The map is redrawn only while the page is running.
		/// </summary>
		private async Task RefreshFences()
		{
			Fence lSelected = null;
			int lFenceID = 0;

			try
			{
				mNewFence = null;

				if (lvwFences.SelectedItem is Fence)
				{
					lSelected = (Fence)lvwFences.SelectedItem;
					lFenceID = lSelected.DBID.HasValue ? lSelected.DBID.Value : 0;
				}

				if (await App.Api.GetFences())
				{
					mFences = App.Api.Fences;
					if (FencesUpdated != null)
					{
						FencesUpdated(this, null);
					}
					// ItemsSource is cleared first so the list view shows the new list.
					lvwFences.ItemsSource = null;
					lvwFences.ItemsSource = mFences;
					if (lFenceID > 0 && mFences.Exists(x=>x.DBID == lFenceID))
					{
						lvwFences.SelectedItem = mFences.Find(x => x.DBID == lFenceID);
					}

					if (mIsRunning)
					{
						LoadFences();
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Saves the form. An existing fence is saved as a copy of the selected item, and a new one
		/// is sent with DBID null. Both take Path and Radius from the fence the script reports, and
		/// name, alerts and devices from the form. If GetActiveFence returns null, the Path read
		/// throws and the catch ends the save with no message.
		/// </summary>
		private async void Save_Clicked(object sender, EventArgs e)
		{
			Fence lFence = null;
			Fence lFenceUpdated = null;

			try
			{
				if (mNewFence == null)
				{
					if (lvwFences.SelectedItem is Fence)
					{
						lFence = Fence.Copy((Fence)lvwFences.SelectedItem);

						lFenceUpdated = await GetActiveFence();
						lFence.Path = lFenceUpdated.Path;
						lFence.Radius = lFenceUpdated.Radius;
						lFence.Name = txtName.Text;
						lFence.AlertOnEntry = chkEnter.IsToggled;
						lFence.AlertOnExit = chkExit.IsToggled;
						lFence.AppliesToDevices = mAppliesToDevices;

						if (await App.Api.UpdateFence(lFence))
						{
							await Application.Current.MainPage.DisplayAlert("", "Fence successfully saved", "OK");
							// RefreshFences is not awaited, so edit mode ends while the refetch is
							// still in progress.
							RefreshFences();
							IsEditing = false;
						}
						else
						{
							await Application.Current.MainPage.DisplayAlert("", "Unable to save fence at the moment. Please check your network connection.", "OK");
						}
					}
				}
				else
				{
					lFenceUpdated = await GetActiveFence();
					mNewFence.Path = lFenceUpdated.Path;
					mNewFence.Radius = lFenceUpdated.Radius;
					mNewFence.DBID = null;
					mNewFence.Name = txtName.Text;
					mNewFence.AlertOnEntry = chkEnter.IsToggled;
					mNewFence.AlertOnExit = chkExit.IsToggled;
					// mAppliesToDevices is null when the flow never set it, and the fence then
					// keeps the empty list it was created with.
					if (mAppliesToDevices != null)
					{
						mNewFence.AppliesToDevices = mAppliesToDevices;
					}

					if (await App.Api.UpdateFence(mNewFence))
					{
						await Application.Current.MainPage.DisplayAlert("", "Fence successfully created", "OK");
						RefreshFences();
						IsEditing = false;
					}
					else
					{
						await Application.Current.MainPage.DisplayAlert("", "Unable to save fence at the moment. Please check your network connection.", "OK");
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		private void ContentPage_Appearing(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clears the map and draws each fence by its point count. One point with Radius 0 is a
		/// marker, and one point with any other Radius is a circle drawn with RadiusMetres. Two or
		/// more points form a polygon, and an empty path draws nothing. DBID goes to the script as
		/// each shape's id.
		/// </summary>
		private async void LoadFences()
		{
			try
			{
				ClearFences();
				if (mFences != null)
				{
					foreach (Fence lFence in mFences)
					{
						if (lFence.Path.Count == 1)
						{
							if (lFence.Radius == 0)
							{
								// Numbers are written with '.' as the script reads them, whatever
								// the phone's culture.
								await webMap.EvaluateJavaScriptAsync(String.Format(CultureInfo.InvariantCulture, "NewMarker({0}, {1}, {2})", lFence.Path[0].Latitude, lFence.Path[0].Longitude, lFence.DBID));
							}
							else
							{
								await webMap.EvaluateJavaScriptAsync(String.Format(CultureInfo.InvariantCulture, "NewCircle({0}, {1}, {2}, {3})", lFence.Path[0].Latitude, lFence.Path[0].Longitude, lFence.RadiusMetres, lFence.DBID));
							}
						}
						else if (lFence.Path.Count > 1)
						{
							// The points go to the script as a JSON array written by Json.NET.
							var lPath = JsonConvert.SerializeObject(lFence.Path);
							await webMap.EvaluateJavaScriptAsync(String.Format("NewPolygon({0}, {1})", lPath, lFence.DBID));
						}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}


		//Map Methods
		private async Task<Location> GetPosition()
		{
			// Reads the map centre from the script's "lat,lng" answer. Example: "51.5,-0.12" gives
			// latitude 51.5 and longitude -0.12. It returns null when the page is not ready, the
			// answer has no comma, or parsing fails.
			string lResult = null;
			Location lPoint = null;

			try
			{
				if (mPageReady)
				{
					lResult = await webMap.EvaluateJavaScriptAsync("GetCenter()");
				}
				if (!string.IsNullOrEmpty(lResult) && lResult.Contains(","))
				{
					string[] lArray = lResult.Split(",".ToCharArray());
					lPoint = new Location { Latitude = Convert.ToDouble(lArray[0], CultureInfo.InvariantCulture), Longitude = Convert.ToDouble(lArray[1], CultureInfo.InvariantCulture) };
				}
			}
			catch (Exception ex)
			{
			}

			return lPoint;
		}

		/// <summary>
		/// Tells the script to select fence ID and centre on the point. Invariant formatting writes
		/// the numbers with '.', and nothing happens before the page is ready.
		/// </summary>
		private async Task SetPosition(int ID, double Latitude, double Longitude)
		{
			try
			{
				if (mPageReady)
				{
					await webMap.EvaluateJavaScriptAsync(String.Format(CultureInfo.InvariantCulture, "SelectFence({0}, {1}, {2})", ID, Latitude, Longitude));
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Finishes the new-fence flow. It sets where the fence goes, then has the script draw the
		/// chosen shape with id 0. A postcode search replaces the first point with the found
		/// location. "Use current location" keeps the map centre set earlier, and a cancelled or
		/// empty choice drops the fence. Edit mode opens only when the script returns a non-empty
		/// answer.
		/// </summary>
		private async void NewFence(string Shape, string UsePostcode)	
		{
			string lResult = null;
			Location lLocation = null;

			try
			{
				if (mPageReady && mNewFence != null)
				{
					if (UsePostcode == "Search for a postcode")
					{
						var lPostcode = await DisplayPromptAsync("Search for a postcode", "", "OK", "Cancel");
						if (string.IsNullOrEmpty(lPostcode))
						{
							CancelEdit();
							return;
						}

						lLocation = await App.Api.SearchAddress(lPostcode);
						if (lLocation == null)
						{
							await DisplayAlert("", "No location data found", "OK");
							CancelEdit();
							return;
						}

						// Index 0 exists because NewFence_Tapped always adds the starting point.
						mNewFence.Path[0] = lLocation;
						await SetPosition(0, lLocation.Latitude, lLocation.Longitude);
					}
					else if (string.IsNullOrEmpty(UsePostcode) || UsePostcode == "Cancel")
					{
						CancelEdit();
						return;
					}

					if (Shape == "Circle")
					{
						lResult = await webMap.EvaluateJavaScriptAsync(String.Format(CultureInfo.InvariantCulture, "NewCircle({0}, {1}, {2}, {3})", mNewFence.Path[0].Latitude, mNewFence.Path[0].Longitude, mNewFence.RadiusMetres, 0));
					}
					else if (Shape == "Polygon")
					{
						// A polygon has no radius, so Radius is set to 0 before the starting
						// rectangle is built.
						mNewFence.Radius = 0;
						// Builds a 0.005 by 0.010 degree rectangle around the centre. Example:
						// centre (10, 20) gives corners (9.9975, 19.995), (10.0025, 19.995),
						// (10.0025, 20.005) and (9.9975, 20.005).
						mNewFence.Path[0] = new Location { Latitude = mNewFence.Path[0].Latitude - 0.0025d, Longitude = mNewFence.Path[0].Longitude - 0.005d };
						mNewFence.Path.Add(new Location { Latitude = mNewFence.Path[0].Latitude + 0.005d, Longitude = mNewFence.Path[0].Longitude });
						mNewFence.Path.Add(new Location { Latitude = mNewFence.Path[0].Latitude + 0.005d, Longitude = mNewFence.Path[0].Longitude + 0.010d });
						mNewFence.Path.Add(new Location { Latitude = mNewFence.Path[0].Latitude, Longitude = mNewFence.Path[0].Longitude + 0.010d });

						lResult = await webMap.EvaluateJavaScriptAsync("NewPolygon(" + JsonConvert.SerializeObject(mNewFence.Path) + ", 0)");
					}
					else if (Shape == "Marker")
					{
						lResult = await webMap.EvaluateJavaScriptAsync(String.Format(CultureInfo.InvariantCulture, "NewMarker({0}, {1}, {2})", mNewFence.Path[0].Latitude, mNewFence.Path[0].Longitude, 0));
					}

					if (!string.IsNullOrEmpty(lResult))
					{
						IsEditing = true;
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Has the script make fence DBID editable; a new fence uses the 0 id it was drawn with.
		/// </summary>
		private async void EditFence(Fence Fence)
		{
			try
			{
				if (mPageReady)
				{
					await webMap.EvaluateJavaScriptAsync(String.Format("EditFence({0})", Fence.DBID));
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Drops both working fences and has the script end any edit on the map.
		/// </summary>
		private async void CancelEdit()
		{
			try
			{
				mNewFence = null;
				mEditFence = null;
				if (mPageReady)
				{
					await webMap.EvaluateJavaScriptAsync("CancelEdit()");
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Has the script remove every drawn shape; LoadFences calls this before drawing.
		/// </summary>
		private async void ClearFences()
		{
			try
			{
				if (mPageReady)
				{
					await webMap.EvaluateJavaScriptAsync("ClearFences()");
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Shows the panel for picking a device to add.
		/// </summary>
		private void NewDevice_Clicked(object sender, EventArgs e)
		{
			frmAddDevice.IsVisible = true;
		}

		/// <summary>
		/// Adds the picked device to the fence in the form. Ids of 0 or less, and ids already in
		/// the list, are not added. The rebuilt picker follows App.Api.Devices order and selects
		/// its last entry. The add panel closes either way, but with no device picked, only an
		/// alert is shown.
		/// </summary>
		private void AddDevice_Clicked(object sender, EventArgs e)
		{
			if (lvwAddDevice.SelectedItem is CMDevice)
			{
				var lDevice = (CMDevice)lvwAddDevice.SelectedItem;
				if (lDevice.dbID > 0 && !mAppliesToDevices.Exists(x => x == lDevice.dbID.ToString()))
				{
					mAppliesToDevices.Add(lDevice.dbID.ToString());
					cmbDevices.ItemsSource = null;
					List<CMDevice> lDevices = App.Api.Devices.Where(x => mAppliesToDevices.Exists(y => y == x.dbID.ToString())).ToList();
					cmbDevices.ItemsSource = lDevices;
					cmbDevices.SelectedIndex = cmbDevices.Items.Count - 1;
					imgRemoveDevice.IsVisible = true;
				}

				frmAddDevice.IsVisible = false;
				lvwAddDevice.SelectedItem = null;
			}
			else
			{
				DisplayAlert("", "Please select a device to add", "OK");
			}
		}

		private void CancelDevice_Clicked(object sender, EventArgs e)
		{
			frmAddDevice.IsVisible = false;
		}

		/// <summary>
		/// Reads the shape being edited back from the script as JSON. Every backslash is removed
		/// before the text is parsed as a Fence. It returns null when the page is not ready, the
		/// answer is empty, or parsing fails.
		/// </summary>
		private async Task<Fence> GetActiveFence()
		{
			Fence lResult = null;

			try
			{
				if (mPageReady)
				{
					var lString = await webMap.EvaluateJavaScriptAsync("GetActiveFence()");
					if (!string.IsNullOrEmpty(lString))
					{
						lString = lString.Replace(@"\", "");
						lResult = JsonConvert.DeserializeObject<Fence>(lString);
					}
				}
			}
			catch (Exception ex)
			{
			}

			return lResult;
		}
	}
}
