/*
 * Sets up logging from the user's log-level setting, records the Office version and content
 * folder, then runs the shared version check.
 */
using PowerUser.Model;
using PowerUser.Model.Helpers;
using PuCommon.Model.Enums;
using PuCommon.Model.Helpers;
using System;

namespace CalreNix.Model.Helpers
{
    internal class Initializer
    {
        internal static void Initialize()
        {
            // Log Helper
            if (!Enum.TryParse(UserSettingsManagerPu.Instance.LogLevelType.ToString(), out LogType logType))
            {
                logType = LogType.Error;
            }
            LogHelper.Initialize(logType);

            LogHelper.Information($"Office version: {OfficeGlobals.Instance.PuOfficeApplication.Version} ({OfficeGlobals.Instance.PuOfficeApplication.OfficeVersion})");
            LogHelper.Information("Content folder: " + OfficeGlobals.Instance.PuOfficeApplication.FolderPath);

            PuOfficeApplication.CheckVersion();
        }
    }
}
