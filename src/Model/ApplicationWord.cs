/*
 * Adapts the Word interop application to the add-in's shared application base, so common code can
 * read Word's window geometry, state, handle and visibility without touching interop types. The
 * Word-specific helpers, constants and managers are each built on first read and then kept in a
 * field, so every later read returns the same object. Several checks do not use this instance's
 * own field: they go through ConstantsWord, which casts the global application back to
 * ApplicationWord. Reads that can fail against Word, such as the window handle, visibility and
 * ribbon enablement, fall back to 0 or false instead of throwing. Hint and free-version
 * notification lists are also built once and cached.
 */
using PowerUser.Model;
using PowerUser.Model.CustomUI.Artefacts.Backstage;
using PowerUser.Model.CustomUI.Artefacts.ContextMenus;
using PowerUser.Model.CustomUI.Artefacts.Ribbon;
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.Enums;
using PowerUser.Model.FeatureUsages;
using PowerUser.Model.Helpers;
using PowerUser.Model.Interfaces;
using CalreNix.Model.CustomUI.Backstage;
using CalreNix.Model.CustomUI.ContextMenus;
using CalreNix.Model.CustomUI.Ribbon;
using CalreNix.Model.CustomUI;
using CalreNix.Model.FeatureUsages;
using CalreNix.Model.Helpers;
using PuCommon.Model.Helpers;
using PuCommon.Model;
using static PuCommon.Model.Notifications.Actions;
using PuCommon.Model.Notifications;
using PuCommon.Properties;
using System;
using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Model
{
    public class ApplicationWord : PuOfficeApplication, IApplicationWord
    {
        #region Fields
        /// <summary>
        /// Set from outside through Application_Word; IsInitialized depends only on whether this
        /// field is null.
        /// </summary>
        private Word.Application _application_Word;
        private RibbonConstants _myRibbonConstants;
        private BackstageConstants _backstageConstants;
        private ContextMenusConstants _myContextMenusConstants;
        private CustomUiCreator _customUiCreator;
        private OfficeColorHelper _officeColorHelper;
        private OfficeFontHelper _officeFontHelper;
        private OfficeActionManager _officeActionManager;
        private OfficeLanguageManager _officeLanguageManager;
        private UserSettingsManager _userSettingsManager;
        private List<NotificationImpl> _hintNotifications;
        private List<NotificationImpl> _freeVersionNotifications;
        #endregion
        #region Properties
        public Word.Application Application_Word
        {
            get => _application_Word;
            set => _application_Word = value;
        }
        /// <summary>
        /// Reads Word through ConstantsWord and the global application rather than through
        /// _application_Word, so it gives the intended answer only once the global instance is this
        /// Word application.
        /// </summary>
        public override bool HasActiveOfficeObject => ConstantsWord.Instance.Application.Documents.Count != 0;
        /// <summary>
        /// Word raises an error on ActiveDocument when no document is open, so this check only
        /// makes sense after HasActiveOfficeObject is true.
        /// </summary>
        public override bool ActiveOfficeObjectHasWindows => ConstantsWord.Instance.Application.ActiveDocument.Windows.Count != 0;
        public override bool IsInitialized => _application_Word != null;

        /// <summary>
        /// Each helper property below follows the same pattern: the first read creates the
        /// Word-specific object and stores it in its field, and later reads return that stored
        /// instance.
        /// </summary>
        public override RibbonConstants RibbonConstants => _myRibbonConstants ?? (_myRibbonConstants = new RibbonConstantsWord());

        public override BackstageConstants BackstageConstants => _backstageConstants ?? (_backstageConstants = new BackstageConstantsWord());

        public override ContextMenusConstants ContextMenusConstants => _myContextMenusConstants ?? (_myContextMenusConstants = new ContextMenusConstantsWord());

        public override CustomUiCreator CustomUiCreator => _customUiCreator ?? (_customUiCreator = new CustomUiCreatorWord());
        public override ColorHelper ColorHelper => _officeColorHelper ?? (_officeColorHelper = new OfficeColorHelperWord());
        public override FontHelper FontHelper => _officeFontHelper ?? (_officeFontHelper = new OfficeFontHelperWord());
        public override ActionManager ActionManager => _officeActionManager ?? (_officeActionManager = new OfficeActionManagerWord());
        public override LanguageManager LanguageManager => _officeLanguageManager ?? (_officeLanguageManager = new OfficeLanguageManagerWord());
        public override UserSettingsManager UserSettingsManager => _userSettingsManager ?? (_userSettingsManager = new UserSettingsManagerWord());
        public override OfficeApplication OfficeApplication => OfficeApplication.Word;
        /// <summary>
        /// Unlike the cached helpers above, this creates a new keys object on every read.
        /// </summary>
        public override IFeatureUsageKeys FeatureUsageKeys => new FeatureUsageKeysWord();
        public override IOfficeEvents OfficeEvents => EventsWord.Instance;
        /// <summary>
        /// Returns Word's Build string rather than a numeric version.
        /// </summary>
        public override string Version => Application_Word.Build;
        public override string Name => "Word";
        public override double Width => Application_Word.Width;

        public override double Height => Application_Word.Height;

        public override double Top => Application_Word.Top;

        public override double Left => Application_Word.Left;


        public override System.Windows.WindowState WindowState
        {
            get
            {
                // Maps Word's three window states one-to-one onto the WPF enum; any other value
                // drops out of the switch and reaches the throw below.
                switch (Application_Word.WindowState)
                {
                    case Word.WdWindowState.wdWindowStateMaximize:
                        return System.Windows.WindowState.Maximized;
                    case Word.WdWindowState.wdWindowStateMinimize:
                        return System.Windows.WindowState.Minimized;
                    case Word.WdWindowState.wdWindowStateNormal:
                        return System.Windows.WindowState.Normal;
                }
                throw new Exception("This Window state is not known");
            }
        }
        public override int Hwnd
        {
            get
            {
                try
                {
                    // Any failure, such as Word having no active window, gives 0 instead of an
                    // exception, so callers must treat 0 as "no handle".
                    return _application_Word.ActiveWindow.Hwnd;
                }
                catch
                {
                    return 0;
                }
            }
        }
        public override bool IsVisible
        {
            get
            {
                try
                {
                    // If Word cannot be queried, the application is reported as hidden.
                    return _application_Word.Visible;
                }
                catch
                {
                    return false;
                }
            }
        }
        public override bool CanRibbonBeEnabled
        {
            get
            {
                try
                {
                    // ReSharper disable once ConvertIfStatementToReturnStatement
                    if (!UserSettingsManagerPu.Instance.GreyOutFeaturesWhenNoActiveDocument)
                    {
                        return true;
                    }

                    return HasActiveOfficeObject;
                }
                catch (Exception ex)
                {
                    // A failed settings read or document count is logged and disables the ribbon
                    // rather than surfacing the error.
                    LogHelper.Error(ex);
                    return false;
                }
            }
        }
        /// <summary>
        /// Built once from the shared common notifications and reused; FreeVersionNotifications
        /// below calls GetCommonNotifications separately, so the two properties hold different list
        /// objects.
        /// </summary>
        protected override List<NotificationImpl> HintNotifications => _hintNotifications ?? (_hintNotifications = GetCommonNotifications());

        /// <summary>
        /// Builds a new list on each read, with two blog entries whose actions open a web page
        /// through Process.Start.
        /// </summary>
        protected override List<NotificationImpl> BlogNotifications => new List<NotificationImpl>()
        {
            BlogNotificationFactory(Translations.HINT_NOTIFICATION_CLICK_HERE_TO_DISCOVER_10_HIDDEN_FEATURES_AND_TRICKS_FOR_MICROSOFT_WORD,
                new NotificationAction(() => System.Diagnostics.Process.Start("https://www.addin-blog.example/post/2019/06/10/10-Hidden-Features-and-Tricks-of-Microsoft-Word"))),
            BlogNotificationFactory(Translations.HINT_NOTIFICATION_CLICK_HERE_TO_LEARN_ALL_THE_BEST_KEYBOARD_SHORTCUTS_FOR_MICROSOFT_WORD,
                new NotificationAction(() => System.Diagnostics.Process.Start("https://www.addin-blog.example/post/2019/04/26/Best-Keyboard-shortcuts-for-Microsoft-Word"))),
        };

        /// <summary>
        /// Copies the common notifications into a new list on first read and caches that list.
        /// </summary>
        protected override List<NotificationImpl> FreeVersionNotifications => _freeVersionNotifications ?? (_freeVersionNotifications = new List<NotificationImpl>().With(c => c.AddRange(GetCommonNotifications())));
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the debug flag alone is enough; otherwise both
        /// the random draw and the user's CanShowHints setting must pass.
        /// </summary>
        protected override bool CanShowHintNotification => ConstantsForDebug.Instance.FOR_DEBUG_ALWAYS_GET_SERVER_NOTIF
            || Helper.IsRandomOneOf(3) && ConstantsWord.Instance.UserSettingsManager.CanShowHints;
        #endregion
    }
}
