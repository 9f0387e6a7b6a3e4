// Replacement for the maker's shared Office library: the settings window.
using System;
using PuCommon.Views.Common;

namespace PowerUser.Views.Settings
{
    /// <summary>
    /// Shows the non-hidden settings and saves what is changed.
    /// </summary>
    public class UserSettingsWindow : BaseWindow
    {
        public UserSettingsWindow()
        {
            throw new NotImplementedException();
        }
    }
}
