/*
 * Code-behind for the window that lists keyboard shortcuts for Word. The constructor loads the
 * XAML and sets the window icon from the image of the custom UI control registered as
 * "btnWordShortcuts". It then creates and initializes the view model, binds it as DataContext and
 * hands it the window's Close method.
 */
using System.Windows;
using System.Windows.Controls;
using CalreNix.ViewModels;
using PuCommon.Properties;
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Interfaces.Support;
using PuCommon.Model.Resources;
using PuCommon.Views.Common;

namespace CalreNix.Views
{
    /// <summary>
    /// Interaction logic for ShortCutWordView.xaml
    /// </summary>
    public partial class ShortCutWordView
    {
        private readonly ShortCutWordViewModel _viewModel;

        #region Properties

        protected override string PuTitle { get { return Translations.BEST_KEYBOARD_SHORTCUTS_FOR_WORD; } }

        #endregion //Properties

        public ShortCutWordView()
        {
            InitializeComponent();

            this.Icon = ResourcesManager.GetImageSource(CustomUiConstants.GetCustomUiControl<ISupportGetImage>("btnWordShortcuts").GetImage());
            _viewModel = new ShortCutWordViewModel();

            // Initialize runs before DataContext is set, so bindings first resolve against the
            // already initialized view model.
            _viewModel.Initialize();

            DataContext = _viewModel;

            // A Close delegate the view model already holds is kept; the window's Close is
            // assigned only when none is set.
            if (_viewModel.Close == null)
                _viewModel.Close = Close;
        }
    }
}
