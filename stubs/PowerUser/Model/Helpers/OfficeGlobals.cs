// Replacement for the maker's shared Office library: global access to the running Office application.
using System;
using System.IO;
using Microsoft.Office.Core;
using PuCommon.Model.Helpers;
using PuCommon.Views;

namespace PowerUser.Model.Helpers
{
    public class OfficeGlobals
    {
        private PuOfficeApplication _puOfficeApplication;

        private OfficeGlobals()
        {
        }

        public static OfficeGlobals Instance { get; } = new OfficeGlobals();

        /// <summary>
        /// Setting it also lets dialogs be owned by the host's window.
        /// </summary>
        public PuOfficeApplication PuOfficeApplication
        {
            get => _puOfficeApplication;
            set
            {
                _puOfficeApplication = value;
                DialogHelper.Instance.OfficeWindowHandle = () => new IntPtr(value.Hwnd);
            }
        }

        public OfficeColorHelper ColorHelper => (OfficeColorHelper)PuOfficeApplication.ColorHelper;

        /// <summary>
        /// The ribbon, kept when it loads so the add-in can invalidate it.
        /// </summary>
        public IRibbonUI Ribbon { get; set; }

        public string WORD_TEMPLATES_FOLDER => Path.Combine(Helper.DataFolder, "Word templates");
    }
}
