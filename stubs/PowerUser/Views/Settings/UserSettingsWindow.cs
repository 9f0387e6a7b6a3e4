// Replacement for the maker's shared Office library: the settings window and the licence key dialog.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PowerUser.Model.Helpers;
using PuCommon.Properties;
using PuCommon.Views.Common;

namespace PowerUser.Views.Settings
{
    /// <summary>
    /// Shows the non-hidden settings of the application's and the common settings managers (a check
    /// box per boolean, a text box per text) under their group names, and saves what is changed.
    /// </summary>
    public class UserSettingsWindow : BaseWindow
    {
        /// <summary>
        /// Each writes one shown value back into its setting.
        /// </summary>
        private readonly List<Action> _applyChanges = new List<Action>();
        private readonly List<UserSettingsManager> _managers;

        public UserSettingsWindow()
        {
            _managers = new List<UserSettingsManager> { OfficeGlobals.Instance.PuOfficeApplication.UserSettingsManager, UserSettingsManagerPu.Instance };
            var panel = new StackPanel { Margin = new Thickness(12), MinWidth = 360 };
            foreach (var manager in _managers)
            {
                var groups = manager.VisibleBooleanSettings.Select(s => s.SettingGroup).Concat(manager.VisibleStringSettings.Select(s => s.SettingGroup)).Distinct();
                foreach (var group in groups)
                {
                    panel.Children.Add(new TextBlock { Text = group, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 8, 0, 2) });
                    foreach (var setting in manager.VisibleBooleanSettings.Where(s => s.SettingGroup == group))
                    {
                        var checkBox = new CheckBox { Content = setting.DisplayName, IsChecked = setting.Value.Value, Margin = new Thickness(0, 4, 0, 4) };
                        panel.Children.Add(checkBox);
                        _applyChanges.Add(() => setting.Value.Value = checkBox.IsChecked == true);
                    }
                    foreach (var setting in manager.VisibleStringSettings.Where(s => s.SettingGroup == group))
                    {
                        var textBox = new TextBox { Text = setting.Value.Value, Margin = new Thickness(0, 0, 0, 4) };
                        panel.Children.Add(new TextBlock { Text = setting.DisplayName, Margin = new Thickness(0, 4, 0, 2) });
                        panel.Children.Add(textBox);
                        _applyChanges.Add(() => setting.Value.Value = textBox.Text);
                    }
                }
            }
            panel.Children.Add(OkCancelButtons(this, Save));
            Content = panel;
        }

        protected override string PuTitle => Translations.SETTINGS;

        /// <summary>
        /// The window's buttons: OK runs the action then closes with a true dialog result.
        /// </summary>
        internal static StackPanel OkCancelButtons(Window window, Action onOk)
        {
            var ok = new Button { Content = Translations.BUTTON_OK, IsDefault = true, MinWidth = 80, Margin = new Thickness(0, 0, 8, 0) };
            var cancel = new Button { Content = Translations.BUTTON_CANCEL, IsCancel = true, MinWidth = 80 };
            ok.Click += (sender, args) =>
            {
                onOk();
                window.DialogResult = true;
            };
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            return buttons;
        }

        /// <summary>
        /// The ribbon asks its states again, as a setting may change them.
        /// </summary>
        private void Save()
        {
            _applyChanges.ForEach(apply => apply());
            _managers.ForEach(manager => manager.Save());
            OfficeGlobals.Instance.Ribbon?.Invalidate();
        }
    }

    /// <summary>
    /// Asks for a licence key.
    /// </summary>
    public class LicenseKeyWindow : BaseWindow
    {
        private readonly TextBox _licenseKey = new TextBox { MinWidth = 320, Margin = new Thickness(0, 4, 0, 0) };

        public LicenseKeyWindow()
        {
            var panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = Translations.ENTER_YOUR_LICENSE_KEY_COLON });
            panel.Children.Add(_licenseKey);
            panel.Children.Add(UserSettingsWindow.OkCancelButtons(this, () => { }));
            Content = panel;
            Loaded += (sender, args) => _licenseKey.Focus();
        }

        protected override string PuTitle => Translations.INSERT_LICENSE_KEY;

        public string LicenseKey => _licenseKey.Text.Trim();
    }
}
