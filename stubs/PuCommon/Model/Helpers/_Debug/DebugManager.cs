// Replacement for the maker's common library: reports internal inconsistencies.
namespace PuCommon.Model.Helpers._Debug
{
    public static class DebugManager
    {
        /// <summary>Logs the inconsistency as a warning.</summary>
        public static void AddConsistencyNotification(string text)
        {
            LogHelper.Warning("Consistency: " + text);
        }
    }
}
