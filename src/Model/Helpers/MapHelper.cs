using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using PowerUser.Model;
using PowerUser.Model.Maps;
using PowerUser.Model.TaskPane;
using PowerUser.ViewModels.Library.Maps;
using CalreNix.Model.Managers;
using PuCommon.Model.Helpers;

namespace CalreNix.Model.Helpers
{
    /// <summary>
    /// Data maps in the Word document: redraw, data, ranges, legends and the maps pane. A map's data file is
    /// DataFolder/Maps/&lt;RangeName&gt;.csv: a header line, then one "area,value" line per area.
    /// </summary>
    internal class MapHelper
    {
        #region Fields
        private static readonly object Lock = new object();
        private static volatile MapHelper _instance;
        #endregion
        #region Constructors
        private MapHelper()
        {
        }
        #endregion
        #region Properties
        internal static MapHelper Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                lock (Lock)
                {
                    if (_instance == null)
                    {
                        _instance = new MapHelper();
                    }
                }
                return _instance;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Full refresh: the values are read again from the map's data file (when there is one), the pane's
        /// ranges replace the stored ones, then the map is redrawn.
        /// </summary>
        internal void UpdateMap(OfficeShape officeShape, MapSettings mapSettings)
        {
            var mapsGroup = PuMapHelper.InitializeMapsGroup(officeShape);
            var dataFile = GetDataFile(mapsGroup);
            if (File.Exists(dataFile))
            {
                PuMapHelper.SetValues(officeShape, File.ReadAllLines(dataFile).Skip(1).Select(ReadLine).Where(v => v != null).ToList());
            }
            if (mapSettings.RangesSettings.Count > 0)
            {
                mapsGroup.RangesSettings = mapSettings.RangesSettings;
            }
            PuMapHelper.UpdateMapShapeCommon(officeShape, mapSettings, mapsGroup);
        }

        internal bool HasLegendShapes()
        {
            return HasLegend();
        }

        /// <summary>
        /// Writes the map's data file from the current values the first time, then opens it for editing; the
        /// next update reads it back.
        /// </summary>
        internal void EditMapDatas(OfficeShape officeShape, MapSettings mapSettings)
        {
            var mapsGroup = PuMapHelper.InitializeMapsGroup(officeShape);
            if (mapsGroup.RangeName == null)
            {
                LogHelper.Warning("This map has no data file.");
                return;
            }
            var dataFile = GetDataFile(mapsGroup);
            if (!File.Exists(dataFile))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dataFile));
                File.WriteAllLines(dataFile, new[] { "Area,Value" }.Concat(PuMapHelper.GetValues(officeShape).Select(v => v.Key + "," + v.Value)));
            }
            Process.Start(dataFile);
        }

        /// <summary>
        /// One row per stored range, in order, each reporting its changes to the handler.
        /// </summary>
        internal IEnumerable<RangeSettingsViewModel> GetRangesSettings(OfficeShape officeShape, MapsGroup mapsGroup,
            EventHandler<RangeSettingsViewModel> onChanged, bool isInDesignMode)
        {
            if (isInDesignMode)
            {
                return new List<RangeSettingsViewModel>();
            }
            return mapsGroup.RangesSettings.Select((rangeSettings, index) =>
            {
                var rangeSettingsViewModel = new RangeSettingsViewModel(rangeSettings, index, onChanged);
                rangeSettingsViewModel.UpdateWhenValueIs(mapsGroup.RangesSettings, index);
                return rangeSettingsViewModel;
            }).ToList();
        }

        /// <summary>
        /// A new range after the last one: half its value, a lighter colour (the first one: the highest value).
        /// </summary>
        internal RangeSettings CreateRangeSettings(OfficeShape officeShape, MapsGroup mapsGroup, bool isFirstRange, bool isInDesignMode)
        {
            return PuMapHelper.CreateRangeSettings(officeShape, mapsGroup, isFirstRange);
        }

        /// <summary>
        /// Opens the maps pane for the selected map.
        /// </summary>
        internal void EditMapDesign()
        {
            TaskPaneManagerWord.Instance.ShowTaskPane(TaskPaneEnum.Maps);
        }

        internal bool HasColorLegend()
        {
            return GetSelectedMapShape(PuMapHelper.COLOR_LEGEND) != null;
        }

        internal bool HasLegend()
        {
            return GetSelectedMapShape(PuMapHelper.LEGEND) != null;
        }

        internal void SelectColorLegend()
        {
            GetSelectedMapShape(PuMapHelper.COLOR_LEGEND)?.Select(true);
        }

        internal void SelectLegend()
        {
            GetSelectedMapShape(PuMapHelper.LEGEND)?.Select(true);
        }

        /// <summary>
        /// The shape of that name in the selected map; null when no map is selected or it has none.
        /// </summary>
        private static OfficeShape GetSelectedMapShape(string name)
        {
            if (!ContextualShapesManager.Instance.IsMap())
            {
                return null;
            }
            ContextualShapesManager.Instance.HasOneGroupShape(out var map);
            return PuMapHelper.FindShape(new WordShape(map), name);
        }

        private static string GetDataFile(MapsGroup mapsGroup)
        {
            return Path.Combine(Helper.DataFolder, "Maps", mapsGroup.RangeName + ".csv");
        }

        /// <summary>
        /// "area,value" (the value after the last comma); null for a line without a number.
        /// </summary>
        private static PuKeyValue ReadLine(string line)
        {
            var comma = line.LastIndexOf(',');
            double value;
            if (comma < 0 || !double.TryParse(line.Substring(comma + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return null;
            }
            return new PuKeyValue(line.Substring(0, comma).Trim(), value.ToString(CultureInfo.InvariantCulture));
        }
        #endregion
    }
}
