// Replacement for the maker's common library: shows windows as modal dialogs owned by the Office window.
using System;
using System.Windows;
using System.Windows.Interop;

namespace PuCommon.Views
{
    public class DialogHelper
    {
        public static DialogHelper Instance { get; } = new DialogHelper();

        private DialogHelper()
        {
        }

        /// <summary>The Office main window's handle (set by the Office application model).</summary>
        public Func<IntPtr> OfficeWindowHandle { get; set; }

        /// <summary>Shows the window modally, owned by the Office window when its handle is known.</summary>
        public bool? ShowAsOfficeDialog(Window window)
        {
            var handle = OfficeWindowHandle?.Invoke() ?? IntPtr.Zero;
            if (handle != IntPtr.Zero)
                new WindowInteropHelper(window).Owner = handle;
            return window.ShowDialog();
        }
    }
}
