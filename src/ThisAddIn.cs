using System;
using CalreNix.Model;
using CalreNix.Model.Helpers;
using Microsoft.Office.Core;
using PowerUser.Model.CustomUI;
using PowerUser.Model.Helpers;
using PowerUser.Model.TaskPane;

namespace CalreNix
{
    /// <summary>
    /// The add-in that Word's VSTO runtime loads.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        public ThisAddIn()
        {
            Startup += ThisAddIn_Startup;
        }

        /// <summary>
        /// The Word model comes first: everything after it reads the application through it.
        /// </summary>
        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            OfficeGlobals.Instance.PuOfficeApplication = new ApplicationWord { Application_Word = Application, CustomTaskPanes = CustomTaskPanes };
            // The task panes' WPF views dispatch through the WPF application, which an add-in
            // does not have until one is made; it must outlive every window.
            if (System.Windows.Application.Current == null)
            {
                new System.Windows.Application { ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown };
            }

            Initializer.Initialize();
            var userSettings = ConstantsWord.Instance.UserSettingsManager;
            EventsWord.Instance.Start();

            // Panes belong to a document, so they open at startup only when one is open.
            if (OfficeGlobals.Instance.PuOfficeApplication.HasActiveOfficeObject)
            {
                if (userSettings.OpenTaskPaneLibraryAtStartup)
                {
                    TaskPaneManagerWord.Instance.ToggleTaskPaneVisibility(TaskPaneEnum.Library, true);
                }
                if (userSettings.OpenTabExplorerAtStartup)
                {
                    TaskPaneManagerWord.Instance.ToggleTaskPaneVisibility(TaskPaneEnum.TabExplorer, true);
                }
            }

            OfficeGlobals.Instance.PuOfficeApplication.ShowStartupNotification();
        }

        protected override IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new PuRibbon();
        }
    }
}
