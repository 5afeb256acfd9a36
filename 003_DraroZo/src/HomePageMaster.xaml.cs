/*
 * Builds the slide-out menu of a master-detail home screen. The constructor loads the XAML, wires
 * a close icon and binds a nested view model. The view model fills the menu entries based on the
 * app's white-label edition and on which URLs the current login carries. Tapping the close icon
 * hides the menu by clearing IsPresented on a HomePage parent.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using DraroZo;

namespace DraroZo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePageMaster : ContentPage
    {
        public HomePageMaster()
        {
            // Must run first, because LoadPage reads MenuItemsListView and imgClose, which are
            // only set once the XAML is loaded.
            InitializeComponent();

            LoadPage();
            // Replaces the view model that LoadPage just bound, so the menu shown is from this
            // second instance. It also still gets set if LoadPage hit the exception it swallows.
            BindingContext = new HomePageMasterViewModel();
            ListView = MenuItemsListView;
        }

        /// <summary>
        /// Public field, not a property. After the constructor it refers to the same ListView as
        /// MenuItemsListView, and it is null before that.
        /// </summary>
        public ListView ListView;

        void LoadPage()
        {

            TapGestureRecognizer imgCloseTap = new TapGestureRecognizer();

            // Any exception here is swallowed. If it happens before the gesture is added, the
            // close icon is left without a tap handler.
            try
            {
                BindingContext = new HomePageMasterViewModel();
                ListView = MenuItemsListView;

                imgCloseTap.Tapped += Close_Tapped;
                this.imgClose.GestureRecognizers.Add(imgCloseTap);

            }
            catch (Exception)
            {

            }
        }

        void Close_Tapped(object sender, EventArgs e)
        {
            // Only acts when this page is hosted directly by a HomePage; under any other parent
            // the tap does nothing.
            if (this.Parent is HomePage)
            {
                ((HomePage)this.Parent).IsPresented = false;
            }
        }

        class HomePageMasterViewModel : INotifyPropertyChanged
        {
            public ObservableCollection<HomePageMasterMenuItem> MenuItems { get; set; }

            public HomePageMasterViewModel()
            {
                try
                {
                    // Read once for the whole build. If it is null, the first AddDeviceUrl check
                    // throws after two entries are added, and the catch below leaves the menu with
                    // just those two.
                    var currentLogin = App.Api.CurrentLogin;

                    MenuItems = new ObservableCollection<HomePageMasterMenuItem>();

                    // Chooses the first two or three entries. For example, the default edition
                    // with an empty AddDeviceUrl yields TRACKER LIST (Id 1) then ALL ASSETS (Id
                    // 0).
                    switch (App.Instance.WhiteLabelType)
                    {
                        case WhiteLabelEnum.Freedom:
                            {
                                MenuItems.Add(new HomePageMasterMenuItem { Id = 1, Image = "Person.png", Title = "TRACKER LIST" });
                                MenuItems.Add(new HomePageMasterMenuItem { Id = 0, Image = "People.png", Title = "ALL TRACKERS" });
                                if (!string.IsNullOrEmpty(currentLogin.AddDeviceUrl))
                                {
                                    MenuItems.Add(new HomePageMasterMenuItem { Id = 6, Image = "adddevice.png", Title = "ADD TRACKER" });
                                }
                                break;
                            }
                        case WhiteLabelEnum.SyneDor:
                            {
                                MenuItems.Add(new HomePageMasterMenuItem { Id = 1, Image = "wTruck.png", Title = "TRACKER LIST" });
                                MenuItems.Add(new HomePageMasterMenuItem { Id = 0, Image = "wTruck.png", Title = "ALL TRACKERS" });
                                if (!string.IsNullOrEmpty(currentLogin.AddDeviceUrl))
                                {
                                    MenuItems.Add(new HomePageMasterMenuItem { Id = 6, Image = "wadddevice.png", Title = "ADD TRACKER" });
                                }
                                break;
                            }
                        default:
                            {
                                MenuItems.Add(new HomePageMasterMenuItem { Id = 1, Image = "Truck.png", Title = "TRACKER LIST" });
                                // Unlike the other two editions, the default one labels these
                                // entries as assets rather than trackers.
                                MenuItems.Add(new HomePageMasterMenuItem { Id = 0, Image = "Truck.png", Title = "ALL ASSETS" });
                                if (!string.IsNullOrEmpty(currentLogin.AddDeviceUrl))
                                {
                                    MenuItems.Add(new HomePageMasterMenuItem { Id = 6, Image = "adddevice.png", Title = "ADD ASSET" });
                                }
                                break;
                            }
                    }
                    // This second branch picks only icons and the optional entries that follow.
                    // SyneDor uses the "w"-prefixed image set, and every other edition, Freedom
                    // included, shares the plain set.
                    if (App.Instance.WhiteLabelType == WhiteLabelEnum.SyneDor)
                    {
                        // Entry order is display order, and Ids are not sequential. A Freedom
                        // login with all three URLs gives Ids 1, 0, 6, 2, 3, 4, 7, 8, 5, which is
                        // nine entries. With no URLs it gives 1, 0, 2, 3, 4, 5.
                        MenuItems.Add(new HomePageMasterMenuItem { Id = 2, Image = "wroute.png", Title = "ZONES" });
                        MenuItems.Add(new HomePageMasterMenuItem { Id = 3, Image = "wNotifications.png", Title = "NOTIFICATIONS" });
                        MenuItems.Add(new HomePageMasterMenuItem { Id = 4, Image = "wSettings.png", Title = "SETTINGS" });
                        if (!string.IsNullOrEmpty(currentLogin.TopUpUrl))
                        {
                            MenuItems.Add(new HomePageMasterMenuItem { Id = 7, Image = "wtopup.png", Title = "TOP-UP" });
                        }
                        if (!string.IsNullOrEmpty(currentLogin.HelpUrl))
                        {
                            MenuItems.Add(new HomePageMasterMenuItem { Id = 8, Image = "whelp.png", Title = "HELP" });
                        }
                        // SIGN OUT is added last in both branches, so it stays at the bottom
                        // whichever optional entries appear.
                        MenuItems.Add(new HomePageMasterMenuItem { Id = 5, Image = "wSignout.png", Title = "SIGN OUT" });
                    }
                    else
                    {
                        MenuItems.Add(new HomePageMasterMenuItem { Id = 2, Image = "route.png", Title = "ZONES" });
                        MenuItems.Add(new HomePageMasterMenuItem { Id = 3, Image = "Notifications.png", Title = "NOTIFICATIONS" });
                        MenuItems.Add(new HomePageMasterMenuItem { Id = 4, Image = "Settings.png", Title = "SETTINGS" });
                        if (!string.IsNullOrEmpty(currentLogin.TopUpUrl))
                        {
                            MenuItems.Add(new HomePageMasterMenuItem { Id = 7, Image = "topup.png", Title = "TOP-UP" });
                        }
                        if (!string.IsNullOrEmpty(currentLogin.HelpUrl))
                        {
                            MenuItems.Add(new HomePageMasterMenuItem { Id = 8, Image = "help.png", Title = "HELP" });
                        }
                        MenuItems.Add(new HomePageMasterMenuItem { Id = 5, Image = "Signout.png", Title = "SIGN OUT" });
                    }

                }
                catch (Exception)
                { }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The property name defaults to the caller's member name. Nothing is raised when no
            /// handler is attached.
            /// </summary>
            void OnPropertyChanged([CallerMemberName] string propertyName = "")
            {
                if (PropertyChanged == null)
                    return;

                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
