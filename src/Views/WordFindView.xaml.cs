/*
 * Code-behind for the window that searches the add-in's features. The constructor loads the XAML,
 * sets the icon from the custom UI control registered as "btnFind", initializes the view model,
 * binds it as DataContext and hands it the window's Close method unless it already has one. The
 * search button and every key release in the search box both call the view model's Find.
 */
using System.Windows;
using System.Windows.Input;
using CalreNix.ViewModels;
using PuCommon.Properties;
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Interfaces.Support;
using PuCommon.Model.Resources;
using PuCommon.Views.Common;
using PuCommon.Views.Controls;

namespace CalreNix.Views
{
    /// <summary>
    /// Interaction logic for WordFindView.xaml
    /// </summary>
    public partial class WordFindView
    {
        private readonly WordFindViewModel _viewModel;

        protected override string PuTitle { get { return Translations.FIND_FEATURES_PROPER_CASE; } }

        public WordFindView()
        {
            this.InitializeComponent();
            this.Icon =  ResourcesManager.GetImageSource( CustomUiConstants.GetCustomUiControl<ISupportGetImage>("btnFind").GetImage() );
            _viewModel = new WordFindViewModel();

            _viewModel.Initialize();

            DataContext = _viewModel;

            // Keeps a Close delegate the view model already holds; the window's Close is used only
            // when none is set.
            if (_viewModel.Close == null)
                _viewModel.Close = Close;
        }

        private void OnSearch(object sender, RoutedEventArgs e)
        {
            _viewModel.Find();
        }

        /// <summary>
        /// Fires on each key release, including keys that leave the text unchanged such as arrows,
        /// so Find can run again on the same input.
        /// </summary>
        private void TextBox_search_KeyUp(object sender, KeyEventArgs e)
        {
            _viewModel.Find();
        }
    }
}
