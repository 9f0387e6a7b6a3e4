// Replacement for the maker's shared Office library: reading and updating data maps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PowerUser.ViewModels.Library.Maps;
using PuCommon.Model;
using PuCommon.Model.Helpers;
using PuCommon.Properties;

namespace PowerUser.Model.Maps
{
    /// <summary>
    /// A data map is a group named POWER_USER_DATA_MAP holding its title (TITLE), a storage shape and the map's own group.
    /// In there, each area (AREA) keeps PuKeyValue(area name, value) in its alternative text and its label
    /// (name and/or value) in its text; CITY shapes, a LEGEND text listing the areas and a COLOR_LEGEND group
    /// of swatches are optional. The map's MapsGroup is kept in the outer group's alternative text.
    /// </summary>
    public static class PuMapHelper
    {
        public const string TITLE = "POWER_USER_DATA_MAP_TITLE";
        public const string AREA = "POWER_USER_DATA_MAP_AREA";
        public const string CITY = "POWER_USER_DATA_MAP_CITY";
        public const string LEGEND = "POWER_USER_DATA_MAP_LEGEND";
        public const string COLOR_LEGEND = "POWER_USER_DATA_MAP_COLOR_LEGEND";
        public const string DEFAULT_COLOR = "#D9D9D9";
        private static readonly string[] Symbols = { "≥", ">", "=", "<", "≤" };
        private static readonly string[] NegatedSymbols = { "<", "≤", "≠", "≥", ">" };

        public static string TaskPaneTitle => Translations.DATA_MAP;

        /// <summary>A new unique name for a map's data (its CSV file is named after it).</summary>
        public static string GetRangeName()
        {
            return "Map_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        #region Shapes of a map
        /// <summary>The shapes with that name at any depth inside the map.</summary>
        public static List<OfficeShape> FindShapes(OfficeShape map, string name)
        {
            var found = new List<OfficeShape>();
            foreach (var item in map.GroupItems)
            {
                if (item.Name == name)
                    found.Add(item);
                found.AddRange(FindShapes(item, name));
            }
            return found;
        }

        public static OfficeShape FindShape(OfficeShape map, string name)
        {
            return FindShapes(map, name).FirstOrDefault();
        }

        /// <summary>Area names and values, in the areas' order.</summary>
        public static List<PuKeyValue> GetValues(OfficeShape map)
        {
            return FindShapes(map, AREA).Select(GetArea).ToList();
        }

        /// <summary>Gives the areas named in the list their new values; the others keep theirs.</summary>
        public static void SetValues(OfficeShape map, List<PuKeyValue> values)
        {
            foreach (var area in FindShapes(map, AREA))
            {
                var value = values.FirstOrDefault(v => v.Key == GetArea(area).Key);
                if (value != null)
                    area.AlternativeText = value.Serialize();
            }
        }

        public static double ToDouble(PuKeyValue area)
        {
            double value;
            return double.TryParse(area.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        internal static string ToText(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static PuKeyValue GetArea(OfficeShape area)
        {
            return area.AlternativeText.Deserialize<PuKeyValue>() ?? new PuKeyValue(area.Name, "0");
        }

        internal static string GetLabel(PuKeyValue area, bool showName, bool showValue)
        {
            return string.Join("\r", new[] { showName ? area.Key : null, showValue ? area.Value : null }.Where(s => s != null));
        }

        internal static string GetLegendText(List<PuKeyValue> areas, bool showValues)
        {
            return string.Join("\r", areas.Select(a => showValues ? a.Key + ": " + a.Value : a.Key));
        }

        private static bool LabelShows(OfficeShape map, Func<PuKeyValue, string> part)
        {
            var area = FindShape(map, AREA);
            return area != null && (area.Text ?? string.Empty).Split('\r', '\n').Contains(part(GetArea(area)));
        }
        #endregion

        #region Colours and ranges
        /// <summary>The colour moved towards white by the amount (0: unchanged, 1: white).</summary>
        public static PuColor Lighter(PuColor color, double amount)
        {
            Func<int, int> lighter = c => (int)Math.Round(c + (255 - c) * amount);
            var rgb = color.Color;
            return new PuColor(lighter(rgb.R) | lighter(rgb.G) << 8 | lighter(rgb.B) << 16);
        }

        /// <summary>The highest value gets the colour, the lowest a much lighter one.</summary>
        internal static PuColor GetGradientColor(PuColor color, double min, double max, double value)
        {
            var share = max > min ? (value - min) / (max - min) : 1;
            return Lighter(color, (1 - share) * 0.8);
        }

        public static bool Matches(RangeSettings range, double value)
        {
            switch (range.RangeOperator)
            {
                case RangeOperatorType.GreaterThan: return value > range.ComparisonValue;
                case RangeOperatorType.Equal: return value == range.ComparisonValue;
                case RangeOperatorType.LessThan: return value < range.ComparisonValue;
                case RangeOperatorType.LessThanOrEqual: return value <= range.ComparisonValue;
                default: return value >= range.ComparisonValue;
            }
        }

        /// <summary>The operator's sign (e.g. "≥"); negated: the sign of the opposite test.</summary>
        public static string GetSymbol(RangeOperatorType rangeOperator, bool negated = false)
        {
            return (negated ? NegatedSymbols : Symbols)[(int)rangeOperator];
        }

        private static RangeSettings NewRange(double value, RangeOperatorType rangeOperator, PuColor color)
        {
            return new RangeSettings
            {
                ComparisonValue = value,
                RangeOperator = rangeOperator,
                RangeColorHexa = color.HexaColor,
                RangeComparison = GetSymbol(rangeOperator)
            };
        }

        /// <summary>
        /// The first range: values from the highest one up, in the gradient colour. Any other: after the last
        /// range, at half its value, in a lighter colour.
        /// </summary>
        public static RangeSettings CreateRangeSettings(OfficeShape map, MapsGroup mapsGroup, bool isFirstRange)
        {
            var last = isFirstRange ? null : mapsGroup.RangesSettings.LastOrDefault();
            if (last == null)
                return NewRange(GetValues(map).Select(ToDouble).DefaultIfEmpty(0).Max(), RangeOperatorType.GreaterThanOrEqual,
                    new PuColor(mapsGroup.GradientColor ?? DEFAULT_COLOR));
            return NewRange(last.ComparisonValue / 2, last.RangeOperator, Lighter(new PuColor(last.RangeColorHexa), 0.3));
        }
        #endregion

        public static void UpdateMapTitle(OfficeShape officeShape, string title)
        {
            var titleShape = FindShape(officeShape, TITLE);
            if (titleShape != null)
                titleShape.Text = title;
        }

        /// <summary>
        /// Reads the settings stored on the map group. A map without ranges gets three: from its highest value,
        /// the middle one and the lowest, each lighter than the one before.
        /// </summary>
        public static MapsGroup InitializeMapsGroup(OfficeShape officeShape)
        {
            var mapsGroup = officeShape.AlternativeText.Deserialize<MapsGroup>() ?? new MapsGroup();
            if (mapsGroup.RangesSettings.Count > 0)
                return mapsGroup;
            var numbers = GetValues(officeShape).Select(ToDouble).DefaultIfEmpty(0).ToList();
            var first = CreateRangeSettings(officeShape, mapsGroup, true);
            for (var i = 0; i < 3; i++)
                mapsGroup.RangesSettings.Add(NewRange(first.ComparisonValue - (first.ComparisonValue - numbers.Min()) * i / 2, first.RangeOperator,
                    Lighter(new PuColor(first.RangeColorHexa), 0.3 * i)));
            return mapsGroup;
        }

        public static string GetTitle(OfficeShape officeShape)
        {
            return (FindShape(officeShape, TITLE)?.Text ?? string.Empty).TrimEnd('\r');
        }

        public static bool IsMapWithAreaNames(OfficeShape officeShape)
        {
            return FindShape(officeShape, AREA) != null;
        }

        public static bool GetShowAreaNames(OfficeShape officeShape)
        {
            return LabelShows(officeShape, a => a.Key);
        }

        public static bool IsMapWithValues(OfficeShape officeShape)
        {
            return FindShape(officeShape, AREA) != null;
        }

        public static bool GetShowValues(OfficeShape officeShape)
        {
            return LabelShows(officeShape, a => a.Value);
        }

        public static bool IsMapWithCity(OfficeShape officeShape)
        {
            return FindShape(officeShape, CITY) != null;
        }

        public static bool GetShowCities(OfficeShape officeShape)
        {
            return FindShape(officeShape, CITY)?.Visible == true;
        }

        public static bool GetShowColorLegend(OfficeShape officeShape, MapsGroup mapsGroup)
        {
            return FindShape(officeShape, COLOR_LEGEND)?.Visible == true;
        }

        /// <summary>"#RRGGBB" of the areas' outline; null for a map without areas.</summary>
        public static string GetOutlineColor(OfficeShape officeShape)
        {
            return FindShape(officeShape, AREA)?.LineColor?.HexaColor;
        }

        /// <summary>
        /// Recolours the areas from their values (gradient: lighter for lower values; ranges: the first range the
        /// value matches, no fill when none does), sets labels, legends and outline, and stores the settings.
        /// </summary>
        public static void UpdateMapShapeCommon(OfficeShape officeShape, MapSettings mapSettings, MapsGroup mapsGroup)
        {
            mapsGroup.IsRangesColor = mapSettings.IsRanges;
            mapsGroup.IsGrandientColor = !mapSettings.IsRanges;
            mapsGroup.GradientColor = mapSettings.Color.HexaColor;

            var areas = FindShapes(officeShape, AREA);
            var values = areas.Select(GetArea).ToList();
            var numbers = values.Select(ToDouble).ToList();
            for (var i = 0; i < areas.Count; i++)
            {
                areas[i].FillColor = mapSettings.IsRanges
                    ? mapsGroup.RangesSettings.Where(r => Matches(r, numbers[i])).Select(r => new PuColor(r.RangeColorHexa)).FirstOrDefault()
                    : GetGradientColor(mapSettings.Color, numbers.Min(), numbers.Max(), numbers[i]);
                areas[i].LineColor = mapSettings.OutlineColor;
                areas[i].Text = GetLabel(values[i], mapSettings.ShowAreaNames, mapSettings.ShowValues);
            }
            foreach (var city in FindShapes(officeShape, CITY))
                city.Visible = mapSettings.ShowCities;
            var legend = FindShape(officeShape, LEGEND);
            if (legend != null)
            {
                legend.Visible = mapSettings.ShowAreaNames;
                legend.Text = GetLegendText(values, mapSettings.ShowValues);
            }
            var colorLegend = FindShape(officeShape, COLOR_LEGEND);
            if (colorLegend != null)
                UpdateColorLegend(colorLegend, mapSettings, mapsGroup, numbers);

            officeShape.AlternativeText = mapsGroup.Serialize();
        }

        /// <summary>One swatch per range, or two for a gradient (lowest and highest value).</summary>
        private static void UpdateColorLegend(OfficeShape colorLegend, MapSettings mapSettings, MapsGroup mapsGroup, List<double> numbers)
        {
            var entries = mapSettings.IsRanges
                ? mapsGroup.RangesSettings.Select(r => new PuKeyValue(r.RangeColorHexa, r.RangeComparison + " " + ToText(r.ComparisonValue))).ToList()
                : new List<PuKeyValue>
                {
                    new PuKeyValue(GetGradientColor(mapSettings.Color, 0, 1, 0).HexaColor, ToText(numbers.DefaultIfEmpty(0).Min())),
                    new PuKeyValue(mapSettings.Color.HexaColor, ToText(numbers.DefaultIfEmpty(0).Max()))
                };
            colorLegend.Visible = mapSettings.ShowColorLegend;
            var swatches = colorLegend.GroupItems;
            for (var i = 0; i < swatches.Count; i++)
            {
                swatches[i].Visible = mapSettings.ShowColorLegend && i < entries.Count;
                if (i >= entries.Count)
                    continue;
                swatches[i].FillColor = new PuColor(entries[i].Key);
                swatches[i].Text = entries[i].Value;
            }
        }

        public static MapSettings GetMapSettings(bool showAreaNames, bool showCities, bool showValues, bool showColorLegend, PuColor outlineColor,
            bool isGradient, bool isRanges, PuColor color, List<RangeSettingsViewModel> rangesSettings)
        {
            return new MapSettings
            {
                ShowAreaNames = showAreaNames,
                ShowCities = showCities,
                ShowValues = showValues,
                ShowColorLegend = showColorLegend,
                OutlineColor = outlineColor,
                IsGradient = isGradient,
                IsRanges = isRanges,
                Color = color,
                RangesSettings = rangesSettings.Select(r => new RangeSettings
                {
                    ComparisonValue = r.ComparisonValue,
                    RangeOperator = r.RangeOperator,
                    RangeColorHexa = r.NewHexaColor,
                    RangeComparison = r.RangeComparison
                }).ToList()
            };
        }
    }
}
