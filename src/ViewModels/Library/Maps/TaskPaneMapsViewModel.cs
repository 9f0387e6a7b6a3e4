/*
 * Backs the Word task pane that edits an inserted data map. Initialize takes the first selected
 * shape and loads its title, coloring mode, colors, label switches and range rows into backing
 * fields, then raises change notifications. Because SmoothUpdate is always false, most setters
 * only store values, and the map is redrawn by UpdateCommand. Range rows are written back straight
 * away through RangeSettingsViewModelChanged, AddRangeSettings and RemoveRangeSettings; each of
 * them reloads the MapsGroup from the shape, edits it, rebuilds or refreshes the rows and redraws.
 * Every map call goes through _officeShape, so Initialize must succeed before any command is used.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using PowerUser.Model.Helpers;
using PowerUser.Model.Maps;
using PowerUser.ViewModels.Interfaces;
using PowerUser.ViewModels.Interfaces.Colors;
using PowerUser.ViewModels.Library.Maps;
using CalreNix.Model;
using CalreNix.Model.Helpers;
using PuCommon.Model;
using PuCommon.Model.Enums;
using PuCommon.Model.Helpers;
using PuCommon.Model.Notifications;
using PuCommon.Model.Resources;
using PuCommon.Properties;
using PuCommon.ViewModels.Common;
using PuCommon.Views.Helpers;
using ColorHelper = PuCommon.Model.ColorHelper;

namespace CalreNix.ViewModels.Library.Maps
{
    public class TaskPaneMapsViewModel : MainViewModel, IButtonColorPalette, IButtonColorPalette2, ISupportHelpButton
    {
        private string _title;
        private bool _isRangesChecked;
        private ObservableCollection<RangeSettingsViewModel> _rangesSettings;
        private string _newHexaColor;
        private string _newHexaColor2;
        private bool _showAreaNames;
        private bool _showCities;
        private bool _showValues;
        private bool _showColorLegend;
        private bool _isMapWithAreaNames;
        private bool _isMapWithCity;
        private bool _isMapWithValues;
        private CustomRelayCommand _helpCommand;
        private CustomRelayCommand _editMapDataCommand;
        private CustomRelayCommand _updateCommand;
        private CustomRelayCommand _newColorCommand;
        private CustomRelayCommand _newColorCommand2;
        private CustomRelayCommand _saveTitleCommand;
        private CustomRelayCommand _addRangeSettingsCommand;
        private CustomRelayCommand<RangeSettingsViewModel> _removeRangeSettingsCommand;
        private CustomRelayCommand _equalizeRangesCommand;
        private bool _isTaskPaneInitialized;
        /// <summary>
        /// The map shape wrapped from the selection in Initialize; it stays null until then, and
        /// every map read or write in this class passes it.
        /// </summary>
        private PowerUser.Model.OfficeShape _officeShape;

        public bool IsTaskPaneInitialized
        {
            get { return _isTaskPaneInitialized; }
            set { SetProperty(() => IsTaskPaneInitialized, ref _isTaskPaneInitialized, value); }
        }

        /// <summary>
        /// Always false, so every "if (SmoothUpdate)" branch below is skipped. Setters change only
        /// the view model, and range edits take the UpdateMapShapeCommon path instead.
        /// </summary>
        public bool SmoothUpdate
        {
            get { return false; }
        }

        /// <summary>
        /// Each image is looked up by file name through ResourcesManager on every read of its
        /// property.
        /// </summary>
        public ImageSource EditMapDataImage
        {
            get { return ResourcesManager.GetImageSource("Edit_map_data.png"); }
        }

        public ImageSource GradientImage
        {
            get { return ResourcesManager.GetImageSource("Gradient.png"); }
        }

        public ImageSource RangesImage
        {
            get { return ResourcesManager.GetImageSource("Ranges.png"); }
        }

        public ImageSource EqualizeRangesImage
        {
            get { return ResourcesManager.GetImageSource("equalize_ranges.png"); }
        }

        /// <summary>
        /// Handed to each RangeSettingsViewModel by GetRangesSettings; InitializeRangesSettings
        /// subscribes RangeSettingsViewModelChanged to it before the first hand-off.
        /// </summary>
        public event EventHandler<RangeSettingsViewModel> OnRangeSettingsViewModelChanged;

        /// <summary>
        /// Only stored here, because SmoothUpdate is false; the shape's title changes through
        /// SaveTitleCommand or UpdateCommand, both of which call UpdateTitle.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                SetProperty(() => Title, ref _title, value);
                if (SmoothUpdate)
                    PuMapHelper.UpdateMapTitle(_officeShape, value);
            }
        }

        /// <summary>
        /// Starts true through its field initializer, and Initialize then sets it from the shape's
        /// coloring mode. The setter does not clear IsRangesChecked, so the two flags are not kept
        /// exclusive by this class.
        /// </summary>
        public bool IsGradientChecked
        {
            get { return _isGradientChecked; }
            set
            {
                SetProperty(() => IsGradientChecked, ref _isGradientChecked, value);
                // In design mode the setter returns before any map call.
                if (IsInDesignMode)
                    return;
                if (SmoothUpdate)
                    MapHelper.Instance.UpdateMap(_officeShape, GetMapSettings());
            }
        }

        public bool IsRangesChecked
        {
            get { return _isRangesChecked; }
            set
            {
                SetProperty(() => IsRangesChecked, ref _isRangesChecked, value);
                if (IsInDesignMode)
                    return;
                if (SmoothUpdate)
                    MapHelper.Instance.UpdateMap(_officeShape, GetMapSettings());
            }
        }

        /// <summary>
        /// Replaced as a whole after every structural change instead of being edited in place, so
        /// bindings see one property change.
        /// </summary>
        public ObservableCollection<RangeSettingsViewModel> RangesSettings
        {
            get { return _rangesSettings; }
            set { SetProperty(() => RangesSettings, ref _rangesSettings, value); }
        }

        public string NewHexaColor
        {
            get { return _newHexaColor; }
            set
            {
                SetProperty(() => NewHexaColor, ref _newHexaColor, value);
                if (SmoothUpdate)
                    MapHelper.Instance.UpdateMap(_officeShape, GetMapSettings());
            }
        }

        public string NewHexaColor2
        {
            get { return _newHexaColor2; }
            set
            {
                SetProperty(() => NewHexaColor2, ref _newHexaColor2, value);
                if (SmoothUpdate)
                    MapHelper.Instance.UpdateMap(_officeShape, GetMapSettings());
            }
        }

        /// <summary>
        /// Switching area names off while values are shown, when the map has legend shapes, also
        /// switches values off. The nested ShowValues call gets value false and so does not switch
        /// area names back on, which means there is no loop.
        /// </summary>
        public bool ShowAreaNames
        {
            get { return _showAreaNames; }
            set
            {
                if (SetProperty(() => ShowAreaNames, ref _showAreaNames, value))
                    if (!value && ShowValues && MapHelper.Instance.HasLegendShapes())
                        ShowValues = false;
                if (SmoothUpdate)
                    MapHelper.Instance.UpdateMap(_officeShape, GetMapSettings());
            }
        }

        public bool ShowCities
        {
            get { return _showCities; }
            set
            {
                SetProperty(() => ShowCities, ref _showCities, value);
                if (SmoothUpdate)
                    MapHelper.Instance.UpdateMap(_officeShape, GetMapSettings());
            }
        }

        /// <summary>
        /// The mirror rule: switching values on while area names are off, when legend shapes exist,
        /// turns area names on. For example, ShowValues true with ShowAreaNames false ends with
        /// both true, because the nested ShowAreaNames call has value true and leaves ShowValues
        /// alone.
        /// </summary>
        public bool ShowValues
        {
            get { return _showValues; }
            set
            {
                if (SetProperty(() => ShowValues, ref _showValues, value) && value)
                    if (!ShowAreaNames && MapHelper.Instance.HasLegendShapes())
                        ShowAreaNames = true;
                if (SmoothUpdate)
                    MapHelper.Instance.UpdateMap(_officeShape, GetMapSettings());
            }
        }

        public bool ShowColorLegend
        {
            get { return _showColorLegend; }
            set
            {
                SetProperty(() => ShowColorLegend, ref _showColorLegend, value);
                if (SmoothUpdate)
                    MapHelper.Instance.UpdateMap(_officeShape, GetMapSettings());
            }
        }

        /// <summary>
        /// The IsMapWith flags record which label kinds the shape carries. They are set once in
        /// Initialize and feed MapHasLabel.
        /// </summary>
        public bool IsMapWithAreaNames
        {
            get { return _isMapWithAreaNames; }
            set { SetProperty(() => IsMapWithAreaNames, ref _isMapWithAreaNames, value); }
        }

        public bool IsMapWithCity
        {
            get { return _isMapWithCity; }
            set { SetProperty(() => IsMapWithCity, ref _isMapWithCity, value); }
        }

        public bool IsMapWithValues
        {
            get { return _isMapWithValues; }
            set { SetProperty(() => IsMapWithValues, ref _isMapWithValues, value); }
        }

        /// <summary>
        /// Derived from the three flags, so it raises no change by itself; Initialize raises it
        /// after setting them.
        /// </summary>
        public bool MapHasLabel
        {
            get { return IsMapWithAreaNames || IsMapWithCity || IsMapWithValues; }
        }

        /// <summary>
        /// Removing needs more than two rows and adding needs fewer than ten, matching the counts
        /// that RemoveRangeSettings and AddRangeSettings check on the reloaded MapsGroup. Both are
        /// false while RangesSettings is null.
        /// </summary>
        public bool CanRemoveRangeSettings
        {
            get { return RangesSettings != null && RangesSettings.Count > 2; }
        }

        public bool CanAddMoreRangeSettings
        {
            get { return RangesSettings != null && RangesSettings.Count < 10; }
        }

        /// <summary>
        /// Each command is created on first read and cached in its field. This one opens the
        /// support article through Process.Start.
        /// </summary>
        public ICommand HelpCommand
        {
            get
            {
                return _helpCommand ?? (_helpCommand = new CustomRelayCommand(() =>
                {
                    Process.Start("https://support.vendor.example/support/solutions/articles/80001021388-library-data-maps");
                }));
            }
        }

        public ICommand EditMapDataCommand
        {
            get
            {
                // Passes the current pane settings together with the shape to MapHelper's data
                // editor.
                return _editMapDataCommand ?? (_editMapDataCommand = new CustomRelayCommand(() =>
                {
                    MapHelper.Instance.EditMapDatas(_officeShape, GetMapSettings());
                }));
            }
        }

        public ICommand UpdateCommand
        {
            get { return _updateCommand ?? (_updateCommand = new CustomRelayCommand(UpdateMap)); }
        }

        public ICommand NewColorCommand
        {
            get
            {
                // Takes the color currently picked through the Office color helper. A null result
                // leaves the color unchanged; otherwise the color is stored as hex text, and
                // NewColorCommand2 does the same for the outline color.
                return _newColorCommand ?? (_newColorCommand = new CustomRelayCommand(() =>
                {
                    var puColor = OfficeGlobals.Instance.ColorHelper.GetCurrentColor(true);
                    if (puColor == null)
                        return;
                    NewHexaColor = ColorHelper.GetHexadecimal(puColor.Color);
                }));
            }
        }

        public ICommand NewColorCommand2
        {
            get
            {
                return _newColorCommand2 ?? (_newColorCommand2 = new CustomRelayCommand(() =>
                {
                    var puColor = OfficeGlobals.Instance.ColorHelper.GetCurrentColor(true);
                    if (puColor == null)
                        return;
                    NewHexaColor2 = ColorHelper.GetHexadecimal(puColor.Color);
                }));
            }
        }

        public ICommand SaveTitleCommand
        {
            get { return _saveTitleCommand ?? (_saveTitleCommand = new CustomRelayCommand(UpdateTitle)); }
        }

        public ICommand AddRangeSettingsCommand
        {
            get
            {
                return _addRangeSettingsCommand ?? (_addRangeSettingsCommand = new CustomRelayCommand(AddRangeSettings));
            }
        }

        public ICommand RemoveRangeSettingsCommand
        {
            get
            {
                return _removeRangeSettingsCommand ?? (_removeRangeSettingsCommand = new CustomRelayCommand<RangeSettingsViewModel>(RemoveRangeSettings));
            }
        }

        public ICommand EqualizeRangesCommand
        {
            get
            {
                return _equalizeRangesCommand ?? (_equalizeRangesCommand = new CustomRelayCommand(EqualizeRanges));
            }
        }

        /// <summary>
        /// Fills the pane from the selected shape. When the selection has no shape, or the first
        /// shape has another name, it only logs a warning and leaves every field as it was.
        /// </summary>
        internal void Initialize()
        {
            if (IsInDesignMode)
                return;
            var shapeRange = ConstantsWord.Instance.Application.ActiveWindow.Selection.ShapeRange;
            if (shapeRange == null)
            {
                LogHelper.Warning("Could not edit the map, the selected shape is null.");
                return;
            }
            // Only the first shape of the selection is used; the loop breaks after wrapping it.
            foreach (Microsoft.Office.Interop.Word.Shape cursor in shapeRange)
            {
                _officeShape = new WordShape(cursor);
                break;
            }
            if (_officeShape == null)
            {
                LogHelper.Warning("Could not edit the map, the selected shape is null.");
                return;
            }
            // Only a shape with this exact name is treated as a data map.
            if (_officeShape.Name != "POWER_USER_DATA_MAP")
            {
                LogHelper.Warning("Could not edit the map with the shape " + _officeShape.Name + ".");
                return;
            }

            // The gradient color and range rows load before the mode flags, so the fallback branch
            // below can replace the gradient color.
            var mapsGroup = PuMapHelper.InitializeMapsGroup(_officeShape);
            InitializeGradient(mapsGroup);
            InitializeRangesSettings(mapsGroup);
            // Gradient wins when the stored group flags both modes. With neither, gradient
            // coloring is chosen with a fixed default color.
            if (mapsGroup.IsGrandientColor)
                _isGradientChecked = true;
            else if (mapsGroup.IsRangesColor)
            {
                _isGradientChecked = false;
                _isRangesChecked = true;
            }
            else
            {
                LogHelper.Warning(
                    "We were not able to determine if the user was using a Gradient or a Ranges map coloring. We will use the default settings.");
                _isGradientChecked = true;
                _newHexaColor = "#D9D9D9";
            }
            // Fields are written directly, bypassing the setters, so loading neither redraws the
            // map nor applies the area-name and value coupling.
            _title = PuMapHelper.GetTitle(_officeShape);

            // Each Show flag is read only when the shape has that label kind; otherwise it keeps
            // its current value.
            IsMapWithAreaNames = PuMapHelper.IsMapWithAreaNames(_officeShape);
            if (IsMapWithAreaNames)
                _showAreaNames = PuMapHelper.GetShowAreaNames(_officeShape);
            IsMapWithValues = PuMapHelper.IsMapWithValues(_officeShape);
            if (IsMapWithValues)
                _showValues = PuMapHelper.GetShowValues(_officeShape);
            IsMapWithCity = PuMapHelper.IsMapWithCity(_officeShape);
            if (IsMapWithCity)
                _showCities = PuMapHelper.GetShowCities(_officeShape);

            // The color legend and outline color are read for every map, whatever labels it has.
            _showColorLegend = PuMapHelper.GetShowColorLegend(_officeShape, mapsGroup);
            _newHexaColor2 = PuMapHelper.GetOutlineColor(_officeShape);

            // The loads above bypassed the setters, so these notifications are what make the bound
            // controls show the loaded values. RangesSettings and the IsMapWith flags already
            // raised through their setters.
            RaisePropertyChangedMvvmLight("IsGradientChecked");
            RaisePropertyChangedMvvmLight("IsRangesChecked");
            RaisePropertyChangedMvvmLight("NewHexaColor");
            RaisePropertyChangedMvvmLight("NewHexaColor2");
            RaisePropertyChangedMvvmLight("Title");
            RaisePropertyChangedMvvmLight("ShowAreaNames");
            RaisePropertyChangedMvvmLight("ShowValues");
            RaisePropertyChangedMvvmLight("ShowCities");
            RaisePropertyChangedMvvmLight("ShowColorLegend");
            RaisePropertyChangedMvvmLight("MapHasLabel");
        }

        private void InitializeGradient(MapsGroup mapsGroup)
        {
            _newHexaColor = mapsGroup.GradientColor;
        }

        private void InitializeRangesSettings(MapsGroup mapsGroup)
        {
            // Subscribing must come first because the event's current delegate is what each row
            // receives, and an event with no subscriber yields null.
            OnRangeSettingsViewModelChanged += RangeSettingsViewModelChanged;
            var rangesSettings = MapHelper.Instance.GetRangesSettings(_officeShape, mapsGroup,
                OnRangeSettingsViewModelChanged, IsInDesignMode);
            // The Can flags are raised here because their values depend on the new row count.
            RangesSettings = new ObservableCollection<RangeSettingsViewModel>(rangesSettings);
            RaisePropertyChangedMvvmLight("CanAddMoreRangeSettings");
            RaisePropertyChangedMvvmLight("CanRemoveRangeSettings");
        }

        /// <summary>
        /// Writes one edited row back to the shape. The MapsGroup is reloaded, and the row's value,
        /// operator, color and comparison are copied into the entry at its RangeSettingsIndex.
        /// Every row then refreshes from the whole list, so neighbouring rows see the edit. With no
        /// stored ranges nothing happens.
        /// </summary>
        private void RangeSettingsViewModelChanged(object sender, RangeSettingsViewModel rsvm)
        {
            var mapsGroup = PuMapHelper.InitializeMapsGroup(_officeShape);
            if (mapsGroup.RangesSettings == null || mapsGroup.RangesSettings.Count <= 0)
                return;
            mapsGroup.RangesSettings[rsvm.RangeSettingsIndex].ComparisonValue = rsvm.ComparisonValue;
            mapsGroup.RangesSettings[rsvm.RangeSettingsIndex].RangeOperator = rsvm.RangeOperator;
            mapsGroup.RangesSettings[rsvm.RangeSettingsIndex].RangeColorHexa = rsvm.NewHexaColor;
            mapsGroup.RangesSettings[rsvm.RangeSettingsIndex].RangeComparison = rsvm.RangeComparison;
            for (var i = 0; i < RangesSettings.Count; i++)
            {
                var rs = RangesSettings[i];
                rs.UpdateWhenValueIs(mapsGroup.RangesSettings, i);
            }
            var mapSettings = GetMapSettings();
            // SmoothUpdate is false, so the else branch redraws using both the pane settings and
            // the edited MapsGroup.
            if (SmoothUpdate)
                MapHelper.Instance.UpdateMap(_officeShape, mapSettings);
            else
                PuMapHelper.UpdateMapShapeCommon(_officeShape, mapSettings, mapsGroup);
        }

        /// <summary>
        /// Appends a range to the stored model, not to the view collection, then rebuilds all row
        /// view models from the model so the collection matches it. For example, with 4 stored
        /// ranges it creates a fifth, rebuilds 5 rows and redraws; at 10 it returns without change.
        /// </summary>
        private void AddRangeSettings()
        {
            var mapsGroup = PuMapHelper.InitializeMapsGroup(_officeShape);
            if (mapsGroup.RangesSettings == null || mapsGroup.RangesSettings.Count <= 0)
                return;
            if (mapsGroup.RangesSettings.Count >= 10)
                return;
            var rangeSettings = MapHelper.Instance.CreateRangeSettings(_officeShape, mapsGroup, false, IsInDesignMode);
            mapsGroup.RangesSettings.Add(rangeSettings);
            var rangesSettings = MapHelper.Instance.GetRangesSettings(_officeShape, mapsGroup,
                OnRangeSettingsViewModelChanged, false);
            RangesSettings = new ObservableCollection<RangeSettingsViewModel>(rangesSettings);
            var mapSettings = GetMapSettings();
            if (SmoothUpdate)
                MapHelper.Instance.UpdateMap(_officeShape, mapSettings);
            else
                PuMapHelper.UpdateMapShapeCommon(_officeShape, mapSettings, mapsGroup);
            RaisePropertyChangedMvvmLight("CanAddMoreRangeSettings");
            RaisePropertyChangedMvvmLight("CanRemoveRangeSettings");
        }

        /// <summary>
        /// Removes the entry at the row's RangeSettingsIndex from the freshly loaded model, then
        /// rebuilds the rows from the shortened model and redraws.
        /// </summary>
        private void RemoveRangeSettings(RangeSettingsViewModel rangeSettingsViewModel)
        {
            var mapsGroup = PuMapHelper.InitializeMapsGroup(_officeShape);
            // At least two ranges must remain, as CanRemoveRangeSettings says.
            if (mapsGroup.RangesSettings == null || mapsGroup.RangesSettings.Count <= 2)
                return;
            mapsGroup.RangesSettings.RemoveAt(rangeSettingsViewModel.RangeSettingsIndex);
            var rangesSettings = MapHelper.Instance.GetRangesSettings(_officeShape, mapsGroup,
                OnRangeSettingsViewModelChanged, false);
            RangesSettings = new ObservableCollection<RangeSettingsViewModel>(rangesSettings);
            var mapSettings = GetMapSettings();
            if (SmoothUpdate)
                MapHelper.Instance.UpdateMap(_officeShape, mapSettings);
            else
                PuMapHelper.UpdateMapShapeCommon(_officeShape, mapSettings, mapsGroup);
            RaisePropertyChangedMvvmLight("CanAddMoreRangeSettings");
            RaisePropertyChangedMvvmLight("CanRemoveRangeSettings");
        }

        /// <summary>
        /// Spreads the values evenly from the first row's value down to zero. For example, 5 rows
        /// starting at 100 become 100, 75, 50, 25 and 0. No map update is called here; replacing
        /// the collection only refreshes the bindings.
        /// </summary>
        private void EqualizeRanges()
        {
            var rss = RangesSettings.ToList();
            for (var i = 0; i < rss.Count; i++)
            {
                var rs = rss[i];
                // The division is by Count minus one, at least one, so a single row keeps its value;
                // the first value stays fixed as the top bound.
                rs.ComparisonValue = rss[0].ComparisonValue - rss[0].ComparisonValue * i / Math.Max(rss.Count - 1, 1);
            }
            RangesSettings = new ObservableCollection<RangeSettingsViewModel>(rss);
        }

        /// <summary>
        /// Full refresh run by UpdateCommand. A stored MapsGroup without a RangeName cannot be
        /// refreshed, so a warning notification is shown instead. Otherwise the title is written
        /// first and then the whole map is updated. Any exception is logged and swallowed, so the
        /// command does not throw.
        /// </summary>
        private void UpdateMap()
        {
            try
            {
                var mapsGroup = PuMapHelper.InitializeMapsGroup(_officeShape);
                if (mapsGroup.RangeName == null)
                {
                    NotificationManager.AddNotification(new Notification(Translations.NOTIFICATION_TEXT_THIS_MAP_WAS_INSERTED_WITH_AN_OLDER_VERSION_OF_ZALTAVAN_AND_CANNOT_BE_DYNAMICALLY_REFRESHED_RE_INSERT_IT_WITH_YOUR_CURRENT_VERSION_TO_ENABLE_THE_REFRESH, Translations.NOTIFICATION_TITLE_THIS_MAP_WAS_INSERTED_WITH_AN_OLDER_VERSION_OF_ZALTAVAN_AND_CANNOT_BE_DYNAMICALLY_REFRESHED_RE_INSERT_IT_WITH_YOUR_CURRENT_VERSION_TO_ENABLE_THE_REFRESH, NotificationType.Warning, 7));
                    return;
                }
                UpdateTitle();
                var mapSettings = GetMapSettings();
                MapHelper.Instance.UpdateMap(_officeShape, mapSettings);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Bundles the pane state into one MapSettings, with the outline color passed before the
        /// gradient color. RangesSettings must already be set, which InitializeRangesSettings does,
        /// because ToList is called on it.
        /// </summary>
        private MapSettings GetMapSettings()
        {
            return PuMapHelper.GetMapSettings(ShowAreaNames, ShowCities, ShowValues, ShowColorLegend,
                new PuColor(NewHexaColor2), IsGradientChecked, IsRangesChecked,
                new PuColor(NewHexaColor), RangesSettings.ToList());
        }

        private void UpdateTitle()
        {
            PuMapHelper.UpdateMapTitle(_officeShape, Title);
        }
        /// <summary>
        /// Starts true, so a pane that was never initialized reports gradient coloring.
        /// </summary>
        private bool _isGradientChecked = true;
    }
}
