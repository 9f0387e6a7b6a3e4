/*
 * Design-time view model that sets fixed map options so the maps pane has sample data to show in
 * the designer.
 */
using CalreNix.ViewModels.Library.Maps;

namespace CalreNix.ViewModels.DesignTime.Library.Maps
{
    internal class DesignTimeTaskPaneMapsViewModel : TaskPaneMapsViewModel
    {
        public DesignTimeTaskPaneMapsViewModel()
        {
            // Ranges are shown instead of a gradient, with area names, cities and values all
            // turned on.
            IsGradientChecked = false;
            IsRangesChecked = true;

            IsMapWithAreaNames = true;
            IsMapWithCity = true;
            IsMapWithValues = true;
        }
    }
}
