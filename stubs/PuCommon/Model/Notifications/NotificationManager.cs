// Replacement for the maker's common library: logs notifications and shows each in a small window for its seconds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using PuCommon.Model.Enums;
using PuCommon.Model.Helpers;
using PuCommon.Properties;

namespace PuCommon.Model.Notifications
{
    public static class NotificationManager
    {
        #region Fields

        private const int ErrorSeconds = 7;
        private const double Margin = 10;

        // The notification windows on screen (System.Windows.Window; typed object so the class loads where WPF does not).
        private static readonly List<object> OpenWindows = new List<object>();

        #endregion

        /// <summary>Logs the notification, then shows it when WPF runs (inside Word it always does).</summary>
        public static void AddNotification(NotificationImpl notification)
        {
            var line = $"Notification ({notification.Type}) {notification.Title}: {notification.Text}";
            if (notification.Type == NotificationType.InformationWithButtons)
                LogHelper.Information(line);
            else
                LogHelper.Warning(line);
            if (WpfHost.IsRunning)
                WpfHost.Invoke(() => ShowWindow(notification));
        }

        /// <summary>Shows an error notification with the exception's message; logs the exception when asked.</summary>
        public static void AddErrorNotification(Exception exception, bool logError = false)
        {
            if (logError)
                LogHelper.Error(exception);
            AddNotification(new Notification(exception.Message, Translations.NOTIFICATION_TITLE_ERROR, NotificationType.Error, ErrorSeconds));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowWindow(NotificationImpl notification)
        {
            var colour = notification.Type == NotificationType.Error ? System.Windows.Media.Brushes.Firebrick
                : notification.Type == NotificationType.Warning ? System.Windows.Media.Brushes.DarkOrange
                : System.Windows.Media.Brushes.SteelBlue;
            var panel = new System.Windows.Controls.StackPanel { Margin = new System.Windows.Thickness(12) };
            panel.Children.Add(new System.Windows.Controls.TextBlock { Text = notification.Title, FontWeight = System.Windows.FontWeights.Bold, TextWrapping = System.Windows.TextWrapping.Wrap });
            panel.Children.Add(new System.Windows.Controls.TextBlock { Text = notification.Text, Margin = new System.Windows.Thickness(0, 6, 0, 0), TextWrapping = System.Windows.TextWrapping.Wrap });
            var window = new System.Windows.Window
            {
                Width = 320,
                SizeToContent = System.Windows.SizeToContent.Height,
                WindowStyle = System.Windows.WindowStyle.None,
                ResizeMode = System.Windows.ResizeMode.NoResize,
                ShowInTaskbar = false,
                ShowActivated = false,
                Topmost = true,
                Cursor = notification.Action != null ? System.Windows.Input.Cursors.Hand : null,
                BorderBrush = colour,
                BorderThickness = new System.Windows.Thickness(0, 4, 0, 0),
                Content = panel
            };

            var timer = new System.Windows.Threading.DispatcherTimer();
            if (notification.Seconds > 0)
            {
                timer.Interval = TimeSpan.FromSeconds(notification.Seconds);
                timer.Tick += (s, e) => window.Close();
                timer.Start();
            }
            window.MouseLeftButtonUp += (s, e) =>
            {
                window.Close();
                try
                {
                    notification.Action?.Execute();
                }
                catch (Exception exception)
                {
                    LogHelper.Error(exception);
                }
            };
            window.Closed += (s, e) =>
            {
                timer.Stop();
                OpenWindows.Remove(window);
            };
            window.Loaded += (s, e) =>
            {
                // Bottom corner of the work area, above the notifications already shown on that side.
                var area = System.Windows.SystemParameters.WorkArea;
                var below = OpenWindows.OfType<System.Windows.Window>().Where(w => w != window && Equals(w.Tag, window.Tag)).Sum(w => w.ActualHeight + Margin);
                window.Left = notification.IsLeftPosition ? area.Left + Margin : area.Right - window.ActualWidth - Margin;
                window.Top = area.Bottom - window.ActualHeight - Margin - below;
            };
            window.Tag = notification.IsLeftPosition;
            OpenWindows.Add(window);
            window.Show();
        }
    }
}
