// Replacement for the maker's shared Office library: UI language managers.
namespace PowerUser.Model.Helpers
{
    public abstract class LanguageManager
    {
    }

    public abstract class OfficeLanguageManager : LanguageManager
    {
        /// <summary>
        /// Called after the UI language changed.
        /// </summary>
        protected abstract void TriggerLanguageCodeChange();
    }
}
