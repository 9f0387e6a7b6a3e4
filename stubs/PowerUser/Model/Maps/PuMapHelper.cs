// Replacement for the maker's shared Office library: reading and updating data maps.
using System;
using System.Collections.Generic;
using PowerUser.ViewModels.Library.Maps;
using PuCommon.Model;

namespace PowerUser.Model.Maps
{
    public static class PuMapHelper
    {
        public static string TaskPaneTitle => throw new NotImplementedException();

        public static string GetRangeName()
        {
            throw new NotImplementedException();
        }

        public static void UpdateMapTitle(OfficeShape officeShape, string title)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads the settings stored on the map group.
        /// </summary>
        public static MapsGroup InitializeMapsGroup(OfficeShape officeShape)
        {
            throw new NotImplementedException();
        }

        public static string GetTitle(OfficeShape officeShape)
        {
            throw new NotImplementedException();
        }

        public static bool IsMapWithAreaNames(OfficeShape officeShape)
        {
            throw new NotImplementedException();
        }

        public static bool GetShowAreaNames(OfficeShape officeShape)
        {
            throw new NotImplementedException();
        }

        public static bool IsMapWithValues(OfficeShape officeShape)
        {
            throw new NotImplementedException();
        }

        public static bool GetShowValues(OfficeShape officeShape)
        {
            throw new NotImplementedException();
        }

        public static bool IsMapWithCity(OfficeShape officeShape)
        {
            throw new NotImplementedException();
        }

        public static bool GetShowCities(OfficeShape officeShape)
        {
            throw new NotImplementedException();
        }

        public static bool GetShowColorLegend(OfficeShape officeShape, MapsGroup mapsGroup)
        {
            throw new NotImplementedException();
        }

        public static string GetOutlineColor(OfficeShape officeShape)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Recolours the map from the given settings without a full refresh.
        /// </summary>
        public static void UpdateMapShapeCommon(OfficeShape officeShape, MapSettings mapSettings, MapsGroup mapsGroup)
        {
            throw new NotImplementedException();
        }

        public static MapSettings GetMapSettings(bool showAreaNames, bool showCities, bool showValues, bool showColorLegend, PuColor outlineColor,
            bool isGradient, bool isRanges, PuColor color, List<RangeSettingsViewModel> rangesSettings)
        {
            throw new NotImplementedException();
        }
    }
}
