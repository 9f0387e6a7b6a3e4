/*
 * Builds a Word document holding a map grouped the way the inserter groups it, hands it to a
 * TaskPaneMapsViewModel and drives the pane's range commands. Each check reads back two things:
 * the ranges serialized into the map group's alternative text, and the fill colours of the map's
 * area shapes. The constructor runs for every test, so each test starts with a new map and pane.
 * Whenever a test replaces the alternative text it calls Open again so that the pane reloads its
 * ranges from the map.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CalreNix.Model;
using CalreNix.ViewModels.Library.Maps;
using Microsoft.Office.Core;
using PowerUser.Model;
using PowerUser.Model.Maps;
using PowerUser.ViewModels.Library;
using PuCommon.Model;
using PuCommon.Model.Helpers;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Tests
{
    /// <summary>Job 8: the maps pane's range commands recolour the selected map.</summary>
    public class MapsPaneTests : DataFolderTest
    {
        private readonly Word.Shape _map;
        /// <summary>
        /// The pane's colour and mode settings are fixed before Open reads the map; every range
        /// colour asserted below lies between #D9D9D9 and #FFFFFF.
        /// </summary>
        private readonly TaskPaneMapsViewModel _pane = new TaskPaneMapsViewModel { NewHexaColor = "#D9D9D9", NewHexaColor2 = "#FFFFFF", IsGradientChecked = false, IsRangesChecked = true };

        /// <summary>The map as the inserter groups it (title, storage shape, the map's shapes), opened in the pane as Initialize does.</summary>
        public MapsPaneTests()
        {
            // Each test instance starts its own Word application over COM and adds a blank
            // document to it.
            var document = new Word.Application().Documents.Add();
            // The map shapes come from the embedded Regions.xml resource; the tests rely on its
            // areas being named North, West, East and South.
            var inner = OfficeInserter.AddMapShapes(document, typeof(OfficeInserter).Assembly.GetManifestResourceStream("PowerUser.Library.Maps.Regions.xml"));
            var title = document.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, inner.Left, inner.Top, inner.Width, 50);
            title.Name = "POWER_USER_DATA_MAP_TITLE";
            // The storage shape has zero size and sits at the map's top-left corner.
            var storage = document.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, inner.Left, inner.Top, 0, 0);
            storage.Name = "POWER_USER_DATA_MAP_STORAGE";
            // Select(true) replaces the current selection and Select(false) extends it, so the
            // selection holds title, storage and map shapes in that order before grouping.
            title.Select(true);
            storage.Select(false);
            inner.Select(false);
            // Group returns a ShapeRange, and its COM index is 1-based, so [1] is the single new
            // group shape.
            _map = document.ActiveWindow.Selection.ShapeRange.Group()[1];
            _map.Name = "POWER_USER_DATA_MAP";
            // The stored group has a gradient colour but no ranges; the first test expects the
            // pane to open it with three ranges.
            _map.AlternativeText = new MapsGroup("Map_test") { GradientColor = "#D9D9D9", IsGrandientColor = true }.Serialize();
            Open();
        }

        private void Open()
        {
            // Reflection reproduces what Initialize does. If the private field or method is
            // renamed, GetField or GetMethod returns null and the next call throws
            // NullReferenceException.
            var shape = new WordShape(_map);
            typeof(TaskPaneMapsViewModel).GetField("_officeShape", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_pane, shape);
            typeof(TaskPaneMapsViewModel).GetMethod("InitializeRangesSettings", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_pane, new object[] { PuMapHelper.InitializeMapsGroup(shape) });
        }

        /// <summary>
        /// Each range is rendered as comparison, value, a space and colour, so a range reads as
        /// "≥120 #D9D9D9".
        /// </summary>
        private string[] StoredRanges => _map.AlternativeText.Deserialize<MapsGroup>().RangesSettings
            .Select(r => r.RangeComparison + r.ComparisonValue + " " + r.RangeColorHexa).ToArray();

        /// <summary>
        /// Single throws unless exactly one area's key matches. The area's RGB fill is converted to
        /// hex through PuColor.
        /// </summary>
        private string Fill(string area) => new PuColor(Areas.Single(a => a.AlternativeText.Deserialize<PuKeyValue>().Key == area).Fill.ForeColor.RGB).HexaColor;

        /// <summary>
        /// Areas are searched only one level down: among the items of the groups nested directly in
        /// the map group.
        /// </summary>
        private IEnumerable<Word.Shape> Areas => _map.GroupItems.Cast<Word.Shape>()
            .Where(s => s.Type == MsoShapeType.msoGroup).SelectMany(g => g.GroupItems.Cast<Word.Shape>()).Where(s => s.Name == PuMapHelper.AREA);

        [Fact]
        public void AddRemoveAndEqualizeRecolourTheAreas()
        {
            Assert.Equal(3, _pane.RangesSettings.Count);
            _pane.AddRangeSettingsCommand.Execute(null);
            // The new range is appended after the others with a lower threshold (5) and a lighter
            // colour.
            Assert.Equal(new[] { "≥120 #D9D9D9", "≥65 #E4E4E4", "≥10 #F0F0F0", "≥5 #F4F4F4" }, StoredRanges);
            Assert.Equal(new[] { "#D9D9D9", "#E4E4E4", "#F0F0F0", "#F0F0F0" }, new[] { Fill("North"), Fill("West"), Fill("East"), Fill("South") });

            // Removing the ≥65 range moves West from that range's colour #E4E4E4 to the colour of
            // the ≥10 range, #F0F0F0.
            _pane.RemoveRangeSettingsCommand.Execute(_pane.RangesSettings[1]);
            Assert.Equal(new[] { "≥120 #D9D9D9", "≥10 #F0F0F0", "≥5 #F4F4F4" }, StoredRanges);
            Assert.Equal("#F0F0F0", Fill("West"));

            _pane.EqualizeRangesCommand.Execute(null);
            // Equalizing keeps the top value and spreads the three thresholds evenly: 120, 60 and
            // 0 are steps of 120 / 2.
            Assert.Equal(new[] { "≥120 #D9D9D9", "≥60 #F0F0F0", "≥0 #F4F4F4" }, StoredRanges);
            Assert.Equal(new[] { "#F0F0F0", "#F4F4F4", "#F4F4F4" }, new[] { Fill("West"), Fill("East"), Fill("South") });

            _map.AlternativeText = new MapsGroup("Map_test") { RangesSettings = { new RangeSettings { ComparisonValue = 9, RangeColorHexa = "#D9D9D9" } } }.Serialize();
            Open();
            _pane.EqualizeRangesCommand.Execute(null);
            // With a single range there is nothing to spread, so its value of 9 stays as it is.
            Assert.Equal(9, _pane.RangesSettings.Single().ComparisonValue);
        }

        [Fact]
        public void AMapKeepsBetweenTwoAndTenRanges()
        {
            Assert.True(_pane.CanRemoveRangeSettings);
            // The map opens with 3 ranges, so 8 adds would make 11; the expected count of 10 means
            // the last add does nothing.
            for (var i = 0; i < 8; i++)
                _pane.AddRangeSettingsCommand.Execute(null);
            Assert.Equal(10, StoredRanges.Length);
            Assert.False(_pane.CanAddMoreRangeSettings);

            _map.AlternativeText = new MapsGroup("Map_test") { RangesSettings = { new RangeSettings { ComparisonValue = 9, RangeColorHexa = "#D9D9D9" }, new RangeSettings { RangeColorHexa = "#F0F0F0" } } }.Serialize();
            Open();
            // With only two ranges, removal is disabled, and executing the command anyway still
            // leaves both ranges stored.
            Assert.False(_pane.CanRemoveRangeSettings);
            _pane.RemoveRangeSettingsCommand.Execute(_pane.RangesSettings[1]);
            Assert.Equal(2, StoredRanges.Length);

            var raised = new List<string>();
            // The handler is subscribed after Open, so only changes raised by the following add
            // are recorded.
            _pane.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            _pane.AddRangeSettingsCommand.Execute(null);
            Assert.True(_pane.CanRemoveRangeSettings);
            Assert.Contains("CanRemoveRangeSettings", raised);
        }

        [Fact]
        public void UpdateReadsTheMapsDataFileAndWritesTheTitle()
        {
            Directory.CreateDirectory(Path.Combine(DataFolder, "Maps"));
            // The file name matches the MapsGroup name "Map_test". Its first line is a header,
            // followed by one area and value per line.
            File.WriteAllLines(Path.Combine(DataFolder, "Maps", "Map_test.csv"), new[] { "Area,Value", "North,10", "West,20", "East,30", "South,130" });
            _map.AlternativeText = new MapsGroup("Map_test") { RangesSettings = { new RangeSettings { RangeColorHexa = "#000000" } } }.Serialize();
            _pane.Title = "Sales";
            _pane.UpdateCommand.Execute(null);

            // Update writes each area's value from the CSV into that area's alternative text.
            Assert.Equal("130", Areas.Select(a => a.AlternativeText.Deserialize<PuKeyValue>()).Single(v => v.Key == "South").Value);
            Assert.Equal(new[] { "#F0F0F0", "#D9D9D9" }, new[] { Fill("North"), Fill("South") });
            Assert.Equal("Sales", PuMapHelper.GetTitle(new WordShape(_map)));

            // This group is built without the "Map_test" name, and Update is expected to leave the
            // earlier title unchanged.
            _map.AlternativeText = new MapsGroup { GradientColor = "#D9D9D9" }.Serialize();
            _pane.Title = "Costs";
            _pane.UpdateCommand.Execute(null);
            Assert.Equal("Sales", PuMapHelper.GetTitle(new WordShape(_map)));
        }
    }
}
