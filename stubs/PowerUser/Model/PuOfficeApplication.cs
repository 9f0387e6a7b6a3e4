// Replacement for the maker's shared Office library: the host application model.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Office.Tools;
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Artefacts.Backstage;
using PowerUser.Model.CustomUI.Artefacts.ContextMenus;
using PowerUser.Model.CustomUI.Artefacts.Ribbon;
using PowerUser.Model.Enums;
using PowerUser.Model.FeatureUsages;
using PowerUser.Model.Helpers;
using PowerUser.Model.Interfaces;
using PuCommon.Model;
using PuCommon.Model.Enums;
using PuCommon.Model.Helpers;
using PuCommon.Model.Notifications;
using PuCommon.Properties;

namespace PowerUser.Model
{
    /// <summary>
    /// Global state of the Office application the add-in runs in; each host derives its own.
    /// </summary>
    public abstract class PuOfficeApplication
    {
        #region Fields
        private static readonly Random Random = new Random();
        #endregion

        #region Abstract members
        public abstract bool HasActiveOfficeObject { get; }
        public abstract bool ActiveOfficeObjectHasWindows { get; }
        public abstract bool IsInitialized { get; }
        public abstract RibbonConstants RibbonConstants { get; }
        public abstract BackstageConstants BackstageConstants { get; }
        public abstract ContextMenusConstants ContextMenusConstants { get; }
        public abstract CustomUiCreator CustomUiCreator { get; }
        public abstract ColorHelper ColorHelper { get; }
        public abstract FontHelper FontHelper { get; }
        public abstract ActionManager ActionManager { get; }
        public abstract LanguageManager LanguageManager { get; }
        public abstract UserSettingsManager UserSettingsManager { get; }
        public abstract OfficeApplication OfficeApplication { get; }
        public abstract IFeatureUsageKeys FeatureUsageKeys { get; }
        public abstract IOfficeEvents OfficeEvents { get; }
        public abstract string Version { get; }
        public abstract string Name { get; }
        public abstract double Width { get; }
        public abstract double Height { get; }
        public abstract double Top { get; }
        public abstract double Left { get; }
        public abstract System.Windows.WindowState WindowState { get; }
        public abstract int Hwnd { get; }
        public abstract bool IsVisible { get; }
        public abstract bool CanRibbonBeEnabled { get; }
        protected abstract List<NotificationImpl> HintNotifications { get; }
        protected abstract List<NotificationImpl> BlogNotifications { get; }
        protected abstract List<NotificationImpl> FreeVersionNotifications { get; }
        protected abstract bool CanShowHintNotification { get; }
        #endregion

        #region Properties
        /// <summary>
        /// From the major version of Version: 14 Office 2010, 15 Office 2013, 16 and later Office 365.
        /// </summary>
        public OfficeVersion OfficeVersion
        {
            get
            {
                int.TryParse(Version?.Split('.')[0], out var major);
                if (major >= 16)
                {
                    return OfficeVersion.Office365;
                }
                if (major == 15)
                {
                    return OfficeVersion.Office2013;
                }
                return major == 14 ? OfficeVersion.Office2010 : OfficeVersion.Unknown;
            }
        }

        /// <summary>
        /// The folder of the add-in's local data.
        /// </summary>
        public string FolderPath => Helper.DataFolder;

        /// <summary>
        /// The folder where the add-in puts temporary files (emptied by AfterTempFolderUsed).
        /// </summary>
        private static string TempFolderPath => Path.Combine(Path.GetTempPath(), "CalreNix");

        /// <summary>
        /// The add-in's task-pane collection, handed on by the add-in at start-up.
        /// </summary>
        public CustomTaskPaneCollection CustomTaskPanes { get; set; }

        /// <summary>
        /// A document open in protected view has no window (the host has no slide show).
        /// </summary>
        public bool IsProtectedOrInSlideShow
        {
            get
            {
                try
                {
                    return HasActiveOfficeObject && !ActiveOfficeObjectHasWindows;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Logs a warning for versions older than Office 2013.
        /// </summary>
        public static void CheckVersion()
        {
            var application = OfficeGlobals.Instance.PuOfficeApplication;
            if (application.OfficeVersion < OfficeVersion.Office2013)
            {
                LogHelper.Warning($"Office version {application.Version} is older than Office 2013: some features may not work.");
            }
        }

        /// <summary>
        /// Offers one start-up notification (hint, blog or free-version) when allowed.
        /// </summary>
        public void ShowStartupNotification()
        {
            if (!CanShowHintNotification)
            {
                return;
            }
            var isFreeVersion = !LicenseManager.Instance.IsValidLicense || ConstantsForDebug.Instance.FOR_DEBUG_IS_FREE_VERSION;
            var notifications = isFreeVersion ? FreeVersionNotifications : HintNotifications.Concat(BlogNotifications).ToList();
            if (notifications.Count > 0)
            {
                NotificationManager.AddNotification(notifications[Random.Next(notifications.Count)]);
            }
        }

        /// <summary>
        /// Deletes the files left in the temporary folder.
        /// </summary>
        public void AfterTempFolderUsed()
        {
            try
            {
                DirectoryHelper.Delete(TempFolderPath, true);
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception);
            }
        }

        protected NotificationImpl BlogNotificationFactory(string text, NotificationAction action)
        {
            return new Notification(text, Translations.HINT_NOTIFICATION_TITLE, NotificationType.InformationWithButtons, 10) { Action = action };
        }

        /// <summary>
        /// Hints whose click runs the matching ribbon button.
        /// </summary>
        protected List<NotificationImpl> GetCommonNotifications()
        {
            return new List<NotificationImpl>
            {
                BlogNotificationFactory(Translations.HINT_NOTIFICATION_CLICK_HERE_TO_FIND_ANY_FEATURE_BY_ITS_NAME, ButtonAction(CustomUiConstants.ConstantsWord.FIND)),
                BlogNotificationFactory(Translations.HINT_NOTIFICATION_CLICK_HERE_TO_SEE_THE_MOST_USEFUL_KEYBOARD_SHORTCUTS, ButtonAction(CustomUiConstants.ConstantsWord.WORD_SHORTCUTS)),
                BlogNotificationFactory(Translations.HINT_NOTIFICATION_CLICK_HERE_TO_OPEN_THE_LIBRARY, ButtonAction(CustomUiConstants.ConstantsWord.INSERT_WORD_TEMPLATES))
            };
        }

        private NotificationAction ButtonAction(string controlId)
        {
            return new NotificationAction(() => ((OfficeActionManager)ActionManager).OnButtonClick(controlId));
        }
        #endregion
    }
}
