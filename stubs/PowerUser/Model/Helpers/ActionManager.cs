// Replacement for the maker's shared Office library: the ribbon callbacks' action managers.
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Core;
using PowerUser.Views.Settings;
using PuCommon.Model.Enums;
using PuCommon.Model.Notifications;
using PuCommon.Properties;
using PuCommon.Views;
using Ids = PowerUser.Model.CustomUI.Artefacts.CustomUiConstants.ConstantsWord;

namespace PowerUser.Model.Helpers
{
    public abstract class ActionManager
    {
    }

    /// <summary>
    /// Answers the ribbon callbacks; the Base methods handle the shared controls and return true
    /// when they did.
    /// </summary>
    public abstract class OfficeActionManager : ActionManager
    {
        private const string USER_GUIDE_URL = "https://support.vendor.example/user-guide";
        private const string VIDEOS_URL = "https://support.vendor.example/videos";
        private const string BLOG_URL = "https://www.addin-blog.example/";
        private const string OFFERS_URL = "https://support.vendor.example/offers";
        private const string INSERT_LICENSE_KEY = "btnInsertLicenseKey";
        private const string DEFAULT_INFORMATION = "btnDefaultInformation";
        /// <summary>
        /// OUR_OFFERS without the free-version prefix, as the action manager passes it on.
        /// </summary>
        private const string OUR_OFFERS = "btnOurOffers";

        public abstract void OnGalleryButtonClicked(string controlId);
        public abstract void OnButtonClick(string controlId);
        public abstract bool IsPressed(string controlId);
        public abstract bool GetEnabled(string controlId);
        public abstract void OnToggleButtonClicked(string controlId, bool isPressed);
        public abstract bool GetVisible(string controlId);
        public abstract RibbonControlSize GetSize(string controlId);

        /// <summary>
        /// No gallery is shared between the applications.
        /// </summary>
        protected bool OnGalleryButtonClickBase(string controlId)
        {
            return false;
        }

        /// <summary>
        /// The help and information buttons that every application has.
        /// </summary>
        protected bool OnButtonClickBase(string controlId)
        {
            switch (controlId)
            {
                case Ids.USER_GUIDE:
                    Actions.OpenWebPage(USER_GUIDE_URL);
                    return true;
                case Ids.YT:
                    Actions.OpenWebPage(VIDEOS_URL);
                    return true;
                case Ids.BLOG:
                    Actions.OpenWebPage(BLOG_URL);
                    return true;
                case Ids.ABOUT:
                case DEFAULT_INFORMATION:
                    var text = LicenseManager.Instance.IsValidLicense ? Translations.YOUR_LICENSE_IS_VALID : Translations.NO_VALID_LICENSE_THE_ADD_IN_RUNS_AS_THE_FREE_VERSION;
                    NotificationManager.AddNotification(new Notification(text, Translations.ABOUT_YOUR_LICENSE, NotificationType.InformationWithButtons, 7));
                    return true;
                case Ids.RECOMMEND:
                    Actions.OpenWebPage("mailto:?subject=" + Uri.EscapeDataString(Translations.RECOMMEND_MAIL_SUBJECT) + "&body=" + Uri.EscapeDataString(Translations.RECOMMEND_MAIL_BODY));
                    return true;
                case INSERT_LICENSE_KEY:
                    AskLicenseKey();
                    return true;
                case Ids.SETTINGS:
                    ShowSettings();
                    return true;
                case OUR_OFFERS:
                    Actions.OpenWebPage(OFFERS_URL);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The WPF windows are opened in their own methods, so the rest of this class loads without WPF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AskLicenseKey()
        {
            var window = new LicenseKeyWindow();
            if (DialogHelper.Instance.ShowAsOfficeDialog(window) == true)
            {
                LicenseManager.Instance.SubmitLicenseKey(window.LicenseKey);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowSettings()
        {
            DialogHelper.Instance.ShowAsOfficeDialog(new UserSettingsWindow());
        }
    }
}
