// Replacement for the maker's common library: base of the add-in's action classes.
using System.Diagnostics;

namespace PuCommon.Model.Notifications
{
    public class Actions
    {
        /// <summary>Opens the page in the default browser.</summary>
        public static void OpenWebPage(string url)
        {
            Process.Start(url);
        }
    }
}
