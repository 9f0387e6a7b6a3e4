// Replacement for the maker's shared Office library: the host application model.
using System;
using System.Collections.Generic;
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
using PuCommon.Model.Notifications;

namespace PowerUser.Model
{
    /// <summary>
    /// Global state of the Office application the add-in runs in; each host derives its own.
    /// </summary>
    public abstract class PuOfficeApplication
    {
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
        public OfficeVersion OfficeVersion => throw new NotImplementedException();
        public string FolderPath => throw new NotImplementedException();
        /// <summary>
        /// The add-in's task-pane collection, handed on by the add-in at start-up.
        /// </summary>
        public CustomTaskPaneCollection CustomTaskPanes { get; set; }
        public bool IsProtectedOrInSlideShow => throw new NotImplementedException();
        #endregion

        #region Methods
        public static void CheckVersion()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Offers one start-up notification (hint, blog or free-version) when allowed.
        /// </summary>
        public void ShowStartupNotification()
        {
            throw new NotImplementedException();
        }

        public void AfterTempFolderUsed()
        {
            throw new NotImplementedException();
        }

        protected NotificationImpl BlogNotificationFactory(string text, NotificationAction action)
        {
            throw new NotImplementedException();
        }

        protected List<NotificationImpl> GetCommonNotifications()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
