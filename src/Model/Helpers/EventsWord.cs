using PowerUser.Model.Helpers;
using PowerUser.Model.Interfaces;

namespace CalreNix.Model.Helpers
{
    /// <summary>
    /// Word's application events; they invalidate the ribbon so its states follow the active document.
    /// </summary>
    internal class EventsWord : IOfficeEvents
    {
        #region Fields
        private static readonly object Lock = new object();
        private static volatile EventsWord _instance;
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
        }

        /// <summary>
        /// Word asks again for every enabled, pressed and visible state.
        /// </summary>
        private void OnDocumentChange()
        {
            OfficeGlobals.Instance.Ribbon?.Invalidate();
        }
        #endregion
    }
}
