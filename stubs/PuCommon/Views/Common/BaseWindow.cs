// Replacement for the maker's common library: base of the add-in's windows (title, placement, size).
using System.Windows;

namespace PuCommon.Views.Common
{
    public class BaseWindow : Window
    {
        public BaseWindow()
        {
            Title = PuTitle;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            SizeToContent = SizeToContent.WidthAndHeight;
            ShowInTaskbar = false;
        }

        /// <summary>The window's title.</summary>
        protected virtual string PuTitle => string.Empty;
    }
}
