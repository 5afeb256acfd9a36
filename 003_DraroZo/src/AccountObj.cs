/*
 * Holds plain auto-properties with no logic or validation, so every value is whatever was last
 * assigned. The session fields identify the login, the nullable settings may be absent, and the
 * many string properties are screen texts. DevicePage reads SaveText, SettingsText, OKText and
 * FailToComText.
 */
namespace DraroZo
{
    /// <summary>
    /// The account as Login returns it: its session, settings, links and the texts the pages
    /// show in the account's language.
    /// </summary>
    public class AccountObj
    {
        public int AccountID { get; set; }
        /// <summary>
        /// Nothing here checks or clears it; it keeps whatever value was last set.
        /// </summary>
        public string SessionID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool ShowOtherAppUsers { get; set; }
        /// <summary>
        /// DistanceUnits, DateFormat and Lang are nullable, so readers must handle a missing value.
        /// </summary>
        public DistanceUnit? DistanceUnits { get; set; }
        public DateFormat? DateFormat { get; set; }
        public Language? Lang { get; set; }

        public string ForgotPasswordUrl { get; set; }
        public string TopUpUrl { get; set; }
        public string HelpUrl { get; set; }
        public string AddDeviceUrl { get; set; }

        /// <summary>
        /// These texts are shown as they stand; a null text gives a control with no text, as none
        /// of them has a default.
        /// </summary>
        public string AccountSettingsSavedText { get; set; }
        public string AccountSettingsText { get; set; }
        public string AutoArmNoChangeText { get; set; }
        public string ChangePassword { get; set; }
        public string CommandHeaderText { get; set; }
        public string CommandSentText { get; set; }
        public string ConfirmArm { get; set; }
        public string ConfirmDisarm { get; set; }
        public string DateFormatText { get; set; }
        public string FailToComText { get; set; }
        public string FailedSaveAccText { get; set; }
        public string FailedToChangePassword { get; set; }
        public string LangChangeText { get; set; }
        public string LogoutText { get; set; }
        public string No { get; set; }
        public string OKText { get; set; }
        public string OffText { get; set; }
        public string OnText { get; set; }
        public string PasswordChangedSuccessfully { get; set; }
        public string PushSettingsText { get; set; }
        public string SaveText { get; set; }
        public string SearchText { get; set; }
        public string SelectCommandText { get; set; }
        public string SendCommandText { get; set; }
        public string SettingsText { get; set; }
        /// <summary>
        /// TheNewandOldMatch, like the other texts, is a plain string property that holds no rule
        /// of its own.
        /// </summary>
        public string TheNewandOldMatch { get; set; }
        public string UnitSpeedText { get; set; }
        public string Yes { get; set; }
    }
}
