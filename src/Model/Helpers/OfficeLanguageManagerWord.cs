/*
 * When the Office language code changes, it re-runs the Word user-settings initialization.
 */
using PowerUser.Model.Helpers;

namespace CalreNix.Model.Helpers
{
    internal class OfficeLanguageManagerWord : OfficeLanguageManager
    {
        protected override void TriggerLanguageCodeChange()
        {
            ConstantsWord.Instance.UserSettingsManager.Initialize();
        }
    }
}
