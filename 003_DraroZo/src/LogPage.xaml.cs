/*
 * Shows either the error log or the call log kept by App.Api in a list, depending on the
 * LogTypeEnum passed to the constructor. The constructor builds the XAML and then calls LoadPage,
 * which stores the log type, wires the back image and binds the matching collection.
 * ClearLog_Clicked uses that stored type to clear the same log and bind the list to it again. Both
 * the back image and the hardware back button close the page by popping the modal stack.
 */
using System;
using System.IO;
using Xamarin.Forms;

namespace DraroZo
{
	[Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class LogPage : ContentPage
    {

        /// <summary>
        /// Set by LoadPage and read later by ClearLog_Clicked, so both always act on the same log.
        /// </summary>
        LogTypeEnum mLogType;

        public LogPage(LogTypeEnum Log)
        {
            InitializeComponent();
            LoadPage(Log);
        }

        public void LoadPage(LogTypeEnum Log)
        {
            TapGestureRecognizer BackTap = new TapGestureRecognizer();

            try
            {
                mLogType = Log;

                BackTap.Tapped += Back_Tapped;
                // FromStream takes a factory, so a new MemoryStream is built from the base64
                // string held on App each time the image source is read.
                imgBack.Source = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(App.BackBase64)));
                imgBack.GestureRecognizers.Add(BackTap);

                Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);

                // Any other enum value leaves the title and list as defined in XAML.
                switch (mLogType)
                {
                    case LogTypeEnum.ErrorLog:
                        lblTitle.Text = "Error Log";
                        lvwLog.ItemsSource = App.Api.ErrorLog;
                        break;
                    case LogTypeEnum.CallLog:
                        lblTitle.Text = "Call Log";
                        lvwLog.ItemsSource = App.Api.CallLog;
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {

                // Setup errors go to the app's error handler instead of escaping the constructor.
                App.Api.ErrorHandler(ex.Message + " while loading LogPage", LogItemTypeEnum.General);
            }

        }


        void Back_Tapped(object sender, EventArgs e)
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
        }

        protected override bool OnBackButtonPressed()
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
            // Returning true marks the back press as handled, so only the modal pop above runs.
            return true;
        }

        void ClearLog_Clicked(object sender, EventArgs e)
        {
            // Clearing the source first makes the reassignment of the same collection below a real
            // property change, so the list redraws.
            lvwLog.ItemsSource = null;

            switch (mLogType)
            {
                case LogTypeEnum.ErrorLog:
                    App.Api.ClearErrorLog();
                    lvwLog.ItemsSource = App.Api.ErrorLog;
                    break;
                case LogTypeEnum.CallLog:
                    App.Api.ClearCallLog();
                    lvwLog.ItemsSource = App.Api.CallLog;
                    break;
            }
        }
    }
}
