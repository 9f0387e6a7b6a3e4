// Replacement for the maker's shared Office library: one colour range row of the maps pane.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using PowerUser.Model.Helpers;
using PowerUser.Model.Maps;
using PowerUser.ViewModels.Interfaces.Colors;
using PuCommon.Model;
using PuCommon.Properties;
using PuCommon.ViewModels.Common;
using PuCommon.Views.Helpers;

namespace PowerUser.ViewModels.Library.Maps
{
    /// <summary>
    /// Raises its change handler with itself when the value, the operator or the colour changes.
    /// </summary>
    public class RangeSettingsViewModel : MainViewModel, IButtonColorPalette
    {
        private readonly EventHandler<RangeSettingsViewModel> _onChanged;
        private RangeOperatorType _rangeOperator;
        private double _comparisonValue;
        private string _newHexaColor;
        private string _rangeComparison;
        private string _whenValueIs;
        private CustomRelayCommand _newColorCommand;

        public RangeSettingsViewModel(RangeSettings rangeSettings, int rangeSettingsIndex, EventHandler<RangeSettingsViewModel> onChanged)
        {
            RangeSettingsIndex = rangeSettingsIndex;
            _rangeOperator = rangeSettings.RangeOperator;
            _comparisonValue = rangeSettings.ComparisonValue;
            _newHexaColor = rangeSettings.RangeColorHexa;
            _rangeComparison = rangeSettings.RangeComparison ?? PuMapHelper.GetSymbol(rangeSettings.RangeOperator);
            _onChanged = onChanged;
        }

        public int RangeSettingsIndex { get; }

        /// <summary>The operators the view offers.</summary>
        public Array RangeOperators => Enum.GetValues(typeof(RangeOperatorType));

        public RangeOperatorType RangeOperator
        {
            get { return _rangeOperator; }
            set
            {
                if (!SetProperty(() => RangeOperator, ref _rangeOperator, value))
                    return;
                RangeComparison = PuMapHelper.GetSymbol(value);
                _onChanged?.Invoke(this, this);
            }
        }

        public double ComparisonValue
        {
            get { return _comparisonValue; }
            set
            {
                if (SetProperty(() => ComparisonValue, ref _comparisonValue, value))
                    _onChanged?.Invoke(this, this);
            }
        }

        public string NewHexaColor
        {
            get { return _newHexaColor; }
            set
            {
                if (SetProperty(() => NewHexaColor, ref _newHexaColor, value))
                    _onChanged?.Invoke(this, this);
            }
        }

        /// <summary>The operator's sign, e.g. "≥".</summary>
        public string RangeComparison
        {
            get { return _rangeComparison; }
            set { SetProperty(() => RangeComparison, ref _rangeComparison, value); }
        }

        /// <summary>E.g. "When value is ≥ 50 and &lt; 100" (the ranges before this one take precedence).</summary>
        public string WhenValueIs
        {
            get { return _whenValueIs; }
            private set { SetProperty(() => WhenValueIs, ref _whenValueIs, value); }
        }

        public ICommand NewColorCommand
        {
            get
            {
                return _newColorCommand ?? (_newColorCommand = new CustomRelayCommand(() =>
                {
                    var puColor = OfficeGlobals.Instance.ColorHelper.GetCurrentColor(true);
                    if (puColor != null)
                        NewHexaColor = ColorHelper.GetHexadecimal(puColor.Color);
                }));
            }
        }

        /// <summary>
        /// Refreshes the "when value is" text of the range at index: its own test, and the opposite of the
        /// range before it, which wins for the values it matches.
        /// </summary>
        public void UpdateWhenValueIs(List<RangeSettings> rangesSettings, int index)
        {
            var range = rangesSettings[index];
            var test = PuMapHelper.GetSymbol(range.RangeOperator) + " " + PuMapHelper.ToText(range.ComparisonValue);
            if (index == 0)
            {
                WhenValueIs = string.Format(Translations.WHEN_VALUE_IS_X, test);
                return;
            }
            var previous = rangesSettings[index - 1];
            WhenValueIs = string.Format(Translations.WHEN_VALUE_IS_X_AND_Y, test,
                PuMapHelper.GetSymbol(previous.RangeOperator, true) + " " + PuMapHelper.ToText(previous.ComparisonValue));
        }
    }
}
