using PowerUser.Model.Helpers;
using PowerUser.Model.Interfaces;
using PowerUser.Model.TaskPane;

namespace CalreNix.Model.Helpers
{
    /// <summary>
    /// Word's application events; they invalidate the ribbon so its states follow the active document,
    /// and the first document opens the panes that the settings open at startup.
    /// </summary>
    internal class EventsWord : IOfficeEvents
    {
        #region Fields
        private static readonly object Lock = new object();
        private static volatile EventsWord _instance;
        private bool _startupPanesOpened;
        #endregion

        #region Constructors
        private EventsWord()
        {
        }
        #endregion

        #region Properties
        public static EventsWord Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                lock (Lock)
                {
                    if (_instance == null)
                    {
                        _instance = new EventsWord();
                    }
                }
                return _instance;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Hooks Word's document changes (new, opened, activated, closed); calling it again hooks once.
        /// </summary>
        internal void Start()
        {
            ConstantsWord.Instance.Application.DocumentChange -= OnDocumentChange;
            ConstantsWord.Instance.Application.DocumentChange += OnDocumentChange;
            OpenStartupPanes();
        }

        /// <summary>
        /// Word asks again for every enabled, pressed and visible state.
        /// </summary>
        private void OnDocumentChange()
        {
            OpenStartupPanes();
            OfficeGlobals.Instance.Ribbon?.Invalidate();
        }

        /// <summary>
        /// Panes belong to a document, and Word usually starts with none: the panes that the settings
        /// open at startup open with the first document there is, once a session.
        /// </summary>
        private void OpenStartupPanes()
        {
            if (_startupPanesOpened || !OfficeGlobals.Instance.PuOfficeApplication.HasActiveOfficeObject)
                return;

            _startupPanesOpened = true;
            var userSettings = ConstantsWord.Instance.UserSettingsManager;
            if (userSettings.OpenTaskPaneLibraryAtStartup)
            {
                TaskPaneManagerWord.Instance.ToggleTaskPaneVisibility(TaskPaneEnum.Library, true);
            }
            if (userSettings.OpenTabExplorerAtStartup)
            {
                TaskPaneManagerWord.Instance.ToggleTaskPaneVisibility(TaskPaneEnum.TabExplorer, true);
            }
        }
        #endregion
    }
}
