/*
 * Code-behind for the maps task pane. It builds its view model at construction, finishes setup
 * when Initialize is called, and copies the operator picked in a range row into that row's
 * settings.
 */
using System.Windows.Controls;
using PowerUser.ViewModels.Library.Maps;
using PowerUser.Views.Interfaces;
using CalreNix.ViewModels.Library.Maps;

namespace CalreNix.Views.Library.Maps
{
    public partial class TaskPaneMapsView : ITaskPane
    {
        #region Fields

        private readonly TaskPaneMapsViewModel _viewModel;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The view model is created here but not initialized; that waits for the task pane to call
        /// Initialize.
        /// </summary>
        public TaskPaneMapsView()
        {
            InitializeComponent();
            _viewModel = new TaskPaneMapsViewModel();
            DataContext = _viewModel;
        }

        #endregion Constructors

        #region Methods

        public void Initialize()
        {
            _viewModel.Initialize();
            // The flag is set only after the view model has finished initializing.
            _viewModel.IsTaskPaneInitialized = true;
        }

        private void RangeOperators_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(DataContext is TaskPaneMapsViewModel))
                return;

            var listViewItem = sender as ListView;
            if (listViewItem == null)
                return;

            // Each operator list is bound to one range row, so the row's settings come from the
            // list's own DataContext and not from the view's.
            var rangeSettingsViewModel = listViewItem.DataContext as RangeSettingsViewModel;
            if (rangeSettingsViewModel == null)
                return;

            if (listViewItem.Items.Count <= 0)
                return;

            // A cleared selection leaves the operator as it is; the list only holds values of
            // RangeOperatorType.
            if (!(listViewItem.SelectedItem is PowerUser.Model.Maps.RangeOperatorType rangeOperator))
                return;

            rangeSettingsViewModel.RangeOperator = rangeOperator;
        }

        #endregion Methods
    }
}
