/*
 * Code-behind for the Word templates library view. It creates and initializes its own view model,
 * binds the configure-libraries header's visibility to that model, and passes category list
 * selections on to the view model.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using PowerUser.ViewModels.Interfaces;
using CalreNix.ViewModels.Library.Templates;
using PowerUser.Views.Library;
using PuCommon.Model;
using PuCommon.Model.Helpers;
using PuCommon.Properties;
using PuCommon.Views.Converters;

namespace CalreNix.Views.Library
{
    public partial class InsertWordTemplatesView
    {
        #region Properties

        public override string PuTitle => Translations.TEMPLATES;

        #endregion Properties

        #region Fields

        private InsertWordTemplatesViewModel _viewModel;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Any exception during setup is logged instead of thrown, and the progress indicator is
        /// hidden whether setup succeeds or fails.
        /// </summary>
        public InsertWordTemplatesView()
        {
            try
            {
                InitializeComponent();
                Initialize();
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception);
            }
            finally
            {
                ProgressManager.Hide();
            }
        }

        #endregion Constructors

        #region Methods
        
        public void Initialize()
        {
            _viewModel = new InsertWordTemplatesViewModel();
            _viewModel.Initialize();
            DataContext = _viewModel;

            // One-way binding: the header is visible only while IsConfigureLibraries is true,
            // converted to a Visibility value.
            var myBinding = new Binding { Source = _viewModel, Path = new System.Windows.PropertyPath(nameof(_viewModel.IsConfigureLibraries)), Mode = BindingMode.OneWay, Converter = new BoolToVisibilityConverter()};

            BindingOperations.SetBinding(ConfigureLibrariesHeader, System.Windows.UIElement.VisibilityProperty, myBinding);
        }

        /// <summary>
        /// Does nothing unless the DataContext supports category selection and the sending list has
        /// items. A cleared selection passes a SelectedIndex of -1.
        /// </summary>
        private void ComboBoxHorizontalCategories_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var dataContext = DataContext as IInsertResourcesViewModel;
            if (dataContext == null)
                return;

            var listViewItem = sender as ListView;

            if (listViewItem != null && listViewItem.Items.Count > 0)
                dataContext.OnHorizontalCategoriesSelectionChange(listViewItem.SelectedIndex);
        }

        /// <summary>
        /// Same guards as the horizontal handler, for the vertical category list.
        /// </summary>
        private void ComboBoxVerticalCategories_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var dataContext = DataContext as IInsertResourcesViewModel;
            if (dataContext == null)
                return;

            var listViewItem = sender as ListView;

            if (listViewItem != null && listViewItem.Items.Count > 0)
                dataContext.OnVerticalCategoriesSelectionChange(listViewItem.SelectedIndex);
        }

        #endregion Methods
    }
}
