// Replacement for the maker's common library: a small window telling what is in progress.
using System;
using System.Runtime.CompilerServices;
using PuCommon.Model.Helpers;

namespace PuCommon.Model
{
    public static class ProgressManager
    {
        #region Fields

        // A System.Windows.Window while shown; typed object so the class loads where WPF does not.
        private static object _window;

        #endregion

        /// <summary>Shows (or updates) the progress window with the text; a progress above 0 is shown as a percentage bar.</summary>
        public static void Show(string text, int progress = 0)
        {
            LogHelper.Information("Progress: " + text);
            if (WpfHost.IsRunning)
                WpfHost.Invoke(() => ShowWindow(text, progress));
        }

        /// <summary>Hides the progress window. The owner is not needed: there is one progress window.</summary>
        public static void Hide(object owner = null)
        {
            if (_window != null && WpfHost.IsRunning)
                WpfHost.Invoke(CloseWindow);
        }

        /// <summary>Runs the work under the progress window, which is hidden afterwards even when the work throws.</summary>
        public static void Start(string title, Action work)
        {
            Show(title);
            try
            {
                work();
            }
            finally
            {
                Hide();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowWindow(string text, int progress)
        {
            var window = _window as System.Windows.Window;
            if (window == null)
            {
                window = new System.Windows.Window
                {
                    WindowStyle = System.Windows.WindowStyle.ToolWindow,
                    ResizeMode = System.Windows.ResizeMode.NoResize,
                    SizeToContent = System.Windows.SizeToContent.WidthAndHeight,
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                    ShowInTaskbar = false,
                    Topmost = true
                };
                _window = window;
            }
            var panel = new System.Windows.Controls.StackPanel { Margin = new System.Windows.Thickness(16), MinWidth = 260 };
            panel.Children.Add(new System.Windows.Controls.TextBlock { Text = text, TextWrapping = System.Windows.TextWrapping.Wrap, MaxWidth = 400 });
            panel.Children.Add(new System.Windows.Controls.ProgressBar
            {
                Height = 12,
                Margin = new System.Windows.Thickness(0, 10, 0, 0),
                IsIndeterminate = progress <= 0,
                Value = Math.Min(progress, 100)
            });
            window.Content = panel;
            if (!window.IsVisible)
                window.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CloseWindow()
        {
            var window = _window as System.Windows.Window;
            _window = null;
            window?.Close();
        }
    }
}
