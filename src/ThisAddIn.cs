using System;
using CalreNix.Model;
using CalreNix.Model.Helpers;
using Microsoft.Office.Core;
using PowerUser.Model.CustomUI;
using PowerUser.Model.Helpers;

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
        /// Runs after Word has the ribbon XML, so the Word model is already there.
        /// </summary>
        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            // The task panes' WPF views dispatch through the WPF application, which an add-in
            // does not have until one is made; it must outlive every window.
            if (System.Windows.Application.Current == null)
            {
                new System.Windows.Application { ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown };
            }

            Initializer.Initialize();
            EventsWord.Instance.Start();
            OfficeGlobals.Instance.PuOfficeApplication.ShowStartupNotification();
        }

        /// <summary>
        /// The runtime asks for the ribbon before Startup and Word asks it for its XML at once, so
        /// the Word model, which everything reads the application through, is made here.
        /// </summary>
        protected override IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            OfficeGlobals.Instance.PuOfficeApplication = new ApplicationWord { Application_Word = Application, CustomTaskPanes = CustomTaskPanes };
            return new PuRibbon();
        }
    }
}
