// Replacement for the maker's shared Office library: the find-a-feature view model.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using PowerUser.Model.CustomUI;
using PowerUser.Model.CustomUI.Artefacts.Ribbon.Controls;
using PowerUser.Model.CustomUI.Controls;
using PowerUser.Model.Helpers;
using PuCommon.ViewModels.Common;
using PuCommon.Views.Helpers;

namespace PowerUser.ViewModels
{
    /// <summary>
    /// Lists the ribbon features whose label matches the search text; running one closes the window.
    /// </summary>
    public abstract class FindViewModel : MainViewModel
    {
        #region Fields
        private const string DEFAULT_INFORMATION = "btnDefaultInformation";

        private List<FindResult> _features = new List<FindResult>();
        private string _searchText = string.Empty;
        private ObservableCollection<FindResult> _results = new ObservableCollection<FindResult>();
        private ICommand _runCommand;
        #endregion

        #region Properties
        /// <summary>
        /// Closes the host window.
        /// </summary>
        public Action Close { get; set; }

        public string SearchText
        {
            get => _searchText;
            set => SetProperty(() => SearchText, ref _searchText, value);
        }

        public ObservableCollection<FindResult> Results
        {
            get => _results;
            set => SetProperty(() => Results, ref _results, value);
        }

        /// <summary>
        /// Closes the window, then runs the chosen feature as its ribbon button would.
        /// </summary>
        public ICommand RunCommand => _runCommand ?? (_runCommand = new CustomRelayCommand<FindResult>(Run, result => result != null));
        #endregion

        #region Methods
        protected abstract bool IsADuplicate(ControlBase controlBase);

        /// <summary>
        /// Containers, controls without an action and the information split's default button (the
        /// visibility rule keeps one of each free-version pair).
        /// </summary>
        protected bool IsCommonDuplicate(ControlBase controlBase)
        {
            return controlBase is RibbonObject || controlBase is RibbonTabs || controlBase is RibbonTab || controlBase is RibbonGroup
                   || controlBase is RibbonMenu || controlBase is RibbonSplitButton
                   || string.IsNullOrEmpty(controlBase.OnAction)
                   || controlBase.Id == DEFAULT_INFORMATION;
        }

        /// <summary>
        /// Collects the features of the application's ribbon and lists them all.
        /// </summary>
        public void Initialize()
        {
            _features = OfficeGlobals.Instance.PuOfficeApplication.RibbonConstants.Controls
                .Where(c => !IsADuplicate(c))
                .Select(c => new FindResult(c))
                .Where(r => !string.IsNullOrWhiteSpace(r.Label))
                .ToList();
            Find();
        }

        /// <summary>
        /// The visible features whose label contains the search text.
        /// </summary>
        public void Find()
        {
            var searchText = (SearchText ?? string.Empty).Trim();
            Results = new ObservableCollection<FindResult>(_features.Where(r =>
                r.Label.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0 && PuRibbon.IsVisible(r.Control)));
        }

        private void Run(FindResult result)
        {
            Close?.Invoke();
            var actionManager = (OfficeActionManager)OfficeGlobals.Instance.PuOfficeApplication.ActionManager;
            if (result.Control is RibbonToggleButton)
                actionManager.OnToggleButtonClicked(result.Control.Id, true);
            else
                actionManager.OnButtonClick(result.Control.Id);
        }
        #endregion
    }

    /// <summary>
    /// A feature listed by the find window, named by its label (its screentip when the label is blank).
    /// </summary>
    public class FindResult
    {
        public FindResult(ControlBase control)
        {
            Control = control;
            Label = control.GetLabel?.Invoke();
            if (string.IsNullOrWhiteSpace(Label))
                Label = control.GetScreentip?.Invoke();
        }

        public string Label { get; }
        internal ControlBase Control { get; }
    }
}
