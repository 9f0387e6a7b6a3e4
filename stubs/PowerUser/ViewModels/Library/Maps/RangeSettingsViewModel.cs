// Replacement for the maker's shared Office library: one colour range row of the maps pane.
using System;
using System.Collections.Generic;
using PowerUser.Model.Maps;
using PuCommon.ViewModels.Common;

namespace PowerUser.ViewModels.Library.Maps
{
    public class RangeSettingsViewModel : MainViewModel
    {
        public RangeSettingsViewModel(RangeSettings rangeSettings, int rangeSettingsIndex, EventHandler<RangeSettingsViewModel> onChanged)
        {
            throw new NotImplementedException();
        }

        public int RangeSettingsIndex { get; }
        public RangeOperatorType RangeOperator { get; set; }
        public double ComparisonValue { get; set; }
        public string NewHexaColor { get; set; }
        public string RangeComparison { get; set; }

        /// <summary>
        /// Refreshes the "when value is" text from the ranges around this one.
        /// </summary>
        public void UpdateWhenValueIs(List<RangeSettings> rangesSettings, int index)
        {
            throw new NotImplementedException();
        }
    }
}
