using System;
using System.Collections.Generic;
using PowerUser.Model;
using PowerUser.Model.Maps;
using PowerUser.ViewModels.Library.Maps;

namespace CalreNix.Model.Helpers
{
    /// <summary>
    /// Data maps in the Word document: redraw, data, ranges, legends and the maps pane.
    /// </summary>
    internal class MapHelper
    {
        private MapHelper()
        {
        }

        internal static MapHelper Instance { get; } = new MapHelper();

        internal void UpdateMap(OfficeShape officeShape, MapSettings mapSettings)
        {
            throw new NotImplementedException();
        }

        internal bool HasLegendShapes()
        {
            throw new NotImplementedException();
        }

        internal void EditMapDatas(OfficeShape officeShape, MapSettings mapSettings)
        {
            throw new NotImplementedException();
        }

        internal IEnumerable<RangeSettingsViewModel> GetRangesSettings(OfficeShape officeShape, MapsGroup mapsGroup,
            EventHandler<RangeSettingsViewModel> onChanged, bool isInDesignMode)
        {
            throw new NotImplementedException();
        }

        internal RangeSettings CreateRangeSettings(OfficeShape officeShape, MapsGroup mapsGroup, bool isFirstRange, bool isInDesignMode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Opens the maps pane for the selected map.
        /// </summary>
        internal void EditMapDesign()
        {
            throw new NotImplementedException();
        }

        internal bool HasColorLegend()
        {
            throw new NotImplementedException();
        }

        internal bool HasLegend()
        {
            throw new NotImplementedException();
        }

        internal void SelectColorLegend()
        {
            throw new NotImplementedException();
        }

        internal void SelectLegend()
        {
            throw new NotImplementedException();
        }
    }
}
