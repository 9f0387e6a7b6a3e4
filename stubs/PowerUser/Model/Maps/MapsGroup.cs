// Replacement for the maker's shared Office library: settings stored on a data map.
using System.Collections.Generic;
using PuCommon.Model;

namespace PowerUser.Model.Maps
{
    /// <summary>
    /// Serialized into the map group's alternative text.
    /// </summary>
    public class MapsGroup
    {
        public MapsGroup()
        {
        }

        public MapsGroup(string rangeName)
        {
            RangeName = rangeName;
        }

        public string RangeName { get; set; }
        public string GradientColor { get; set; }
        public bool IsGrandientColor { get; set; }
        public bool IsRangesColor { get; set; }
        public List<RangeSettings> RangesSettings { get; set; } = new List<RangeSettings>();
    }

    /// <summary>
    /// One colour range of a map.
    /// </summary>
    public class RangeSettings
    {
        public double ComparisonValue { get; set; }
        public RangeOperatorType RangeOperator { get; set; }
        public string RangeColorHexa { get; set; }
        public string RangeComparison { get; set; }
    }

    public enum RangeOperatorType
    {
        GreaterThanOrEqual,
        GreaterThan,
        Equal,
        LessThan,
        LessThanOrEqual
    }

    /// <summary>
    /// What a map redraw needs: labels, legend, outline, colouring mode and ranges.
    /// </summary>
    public class MapSettings
    {
        public bool ShowAreaNames { get; set; }
        public bool ShowCities { get; set; }
        public bool ShowValues { get; set; }
        public bool ShowColorLegend { get; set; }
        public PuColor OutlineColor { get; set; }
        public bool IsGradient { get; set; }
        public bool IsRanges { get; set; }
        public PuColor Color { get; set; }
        public List<RangeSettings> RangesSettings { get; set; }
    }
}
