/*
 * Lazily created singleton that gives Word-typed access to the global application and its helpers.
 * It stores nothing itself: each property reads OfficeGlobals.Instance.PuOfficeApplication again
 * and casts it to the Word type.
 */
using PowerUser.Model.Helpers;
using CalreNix.Model.Interfaces;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Model.Helpers
{
    internal class ConstantsWord : IConstantsWord
    {
        #region Fields
        private static readonly object Lock = new object();
        /// <summary>
        /// Volatile so that a thread skipping the lock in Instance sees a fully constructed object.
        /// </summary>
        private static volatile IConstantsWord _instance;
        #endregion
        #region Constructors
        private ConstantsWord()
        {
        }

        #endregion

        #region Properties
        public static IConstantsWord Instance
        {
            get
            {
                // Double-checked locking: the fast path avoids the lock once the instance exists,
                // and the second null check inside the lock stops two racing threads from both
                // creating one.
                if (_instance != null)
                {
                    return _instance;
                }

                lock (Lock)
                {
                    if (_instance == null)
                    {
                        _instance = new ConstantsWord();
                    }
                }
                return _instance;
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException if the global application is not an
        /// ApplicationWord; the same holds for the helper casts below.
        /// </summary>
        public Word.Application Application => ((ApplicationWord)OfficeGlobals.Instance.PuOfficeApplication).Application_Word;
        public UserSettingsManagerWord UserSettingsManager => (UserSettingsManagerWord)OfficeGlobals.Instance.PuOfficeApplication.UserSettingsManager;
        public OfficeColorHelperWord ColorHelper => (OfficeColorHelperWord)OfficeGlobals.Instance.PuOfficeApplication.ColorHelper;
        public OfficeFontHelperWord FontHelper => (OfficeFontHelperWord)OfficeGlobals.Instance.PuOfficeApplication.FontHelper;
        #endregion
    }
}
