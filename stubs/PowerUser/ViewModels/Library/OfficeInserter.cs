// Replacement for the maker's shared Office library: inserting library items into the host.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Office.Core;
using PowerUser.Model;
using PowerUser.Model.Enums;
using PowerUser.Model.Helpers;
using PowerUser.Model.Interfaces;
using PowerUser.Model.Maps;
using PowerUser.ViewModels.Library.Pictures.Pexels;
using PowerUser.Views.Library;
using PuCommon.Model;
using PuCommon.Model.Helpers;
using Word = Microsoft.Office.Interop.Word;

namespace PowerUser.ViewModels.Library
{
    /// <summary>
    /// Maps and charts come from small XML resources (Library/Maps, Library/Charts):
    /// &lt;Map&gt; with &lt;Area Name Value Left Top Width Height/&gt;, optional &lt;City Name Left Top/&gt;,
    /// &lt;Legend Left Top Width Height/&gt; and &lt;ColorLegend Left Top Width/&gt;;
    /// &lt;Chart Title Color&gt; with &lt;Bar Label Value/&gt;.
    /// </summary>
    public abstract class OfficeInserter
    {
        private const int COLOR_LEGEND_SWATCHES = 10;

        #region Properties
        public abstract bool IsWord { get; }
        public abstract bool IsExcel { get; }
        public abstract bool IsPowerPoint { get; }
        public abstract bool CanInsertExcelTemplates { get; }
        public abstract bool CanInsertWordTemplates { get; }
        public abstract bool CanInsertTemplates { get; }
        public abstract bool CanInsertCharts { get; }
        public abstract bool CanInsertTombstones { get; }
        public abstract LibraryUserControl TemplatesLibraryUserControl { get; }

        /// <summary>
        /// The library the pane shows.
        /// </summary>
        public LibraryType CurrentLibrary { get; protected set; }

        private static Word.Document ActiveDocument => ((IApplicationWord)OfficeGlobals.Instance.PuOfficeApplication).Application_Word.ActiveDocument;
        #endregion

        #region Methods
        public abstract void OpenLibraryPane(LibraryType libraryType);
        public abstract void InsertPictureFromComputer();
        public abstract void InsertPictureFromBing();
        public abstract bool InsertMap(PuImage puImage, Assembly assembly);
        public abstract bool InsertChart(PuImage puImage, Assembly assembly);
        public abstract bool InsertPuDesignIcon(PuImage puImage, IPuLibraryExtension libraryExtension);
        public abstract bool InsertPexelsImage(PuImage puImage, PexelPhotoFormat format);
        public abstract bool InsertIcon(PuImage puImage, bool canRecolorIcons, float insertFactor);
        public abstract bool InsertClearbitLogo(PuImage puImage, bool canRecolorIcons, float insertFactor);
        public abstract bool InsertLocalPicture(PuImage puImage, float insertFactor);
        public abstract bool TrySaveOfficeFile();
        public abstract List<PexelsPhotoFormatCategory> GetSpecificPexelsPicturesFormat();
        protected abstract void InsertAsDestinationTheme();
        protected abstract void InsertWithSourceFormatting();

        /// <summary>
        /// Which library the pane opens on.
        /// </summary>
        public void SetStartupLibrary(LibraryType libraryType)
        {
            CurrentLibrary = libraryType;
        }

        /// <summary>
        /// Places the item's map in the active document as one group shape, left selected.
        /// </summary>
        protected void InsertPptMapShape(PuImage puImage, Assembly assembly)
        {
            using (var stream = assembly.GetManifestResourceStream(puImage.ResourceName))
                AddMapShapes(ActiveDocument, stream).Select(true);
        }

        protected void InsertPptChartShape(PuImage puImage, Assembly assembly)
        {
            using (var stream = assembly.GetManifestResourceStream(puImage.ResourceName))
                AddChartShapes(ActiveDocument, stream).Select(true);
        }

        /// <summary>
        /// A design icon is a picture file: it goes in like any icon.
        /// </summary>
        protected bool InsertPuDesignIconImpl(PuImage puImage, IPuLibraryExtension libraryExtension)
        {
            return InsertIcon(puImage, true, 1f);
        }

        /// <summary>
        /// Builds the map a resource describes as one group: areas (AREA, coloured by a light grey gradient,
        /// labelled with name and value, PuKeyValue(name, value) in the alternative text), cities (CITY), the
        /// legend (LEGEND) and the hidden colour legend (COLOR_LEGEND, a group of swatches).
        /// </summary>
        public static Word.Shape AddMapShapes(Word.Document document, Stream resource)
        {
            var map = XDocument.Load(resource).Root;
            var areas = map.Elements("Area").Select(e => new PuKeyValue((string)e.Attribute("Name"), (string)e.Attribute("Value"))).ToList();
            var numbers = areas.Select(PuMapHelper.ToDouble).ToList();
            var color = new PuColor(PuMapHelper.DEFAULT_COLOR);
            var shapes = new List<Word.Shape>();
            foreach (var element in map.Elements("Area"))
            {
                var area = areas[shapes.Count];
                var shape = AddShape(document, MsoAutoShapeType.msoShapeRectangle, element, PuMapHelper.AREA, PuMapHelper.GetLabel(area, true, true));
                shape.AlternativeText = area.Serialize();
                shape.Fill.ForeColor.RGB = PuMapHelper.GetGradientColor(color, numbers.Min(), numbers.Max(), numbers[shapes.Count]).Rgb;
                shape.Line.ForeColor.RGB = 0xFFFFFF;
                shapes.Add(shape);
            }
            foreach (var element in map.Elements("City"))
                shapes.Add(AddShape(document, MsoAutoShapeType.msoShapeOval, element, PuMapHelper.CITY, (string)element.Attribute("Name")));
            foreach (var element in map.Elements("Legend"))
                shapes.Add(NoFill(AddShape(document, MsoAutoShapeType.msoShapeRectangle, element, PuMapHelper.LEGEND, PuMapHelper.GetLegendText(areas, true))));
            foreach (var element in map.Elements("ColorLegend"))
            {
                var swatches = Enumerable.Range(0, COLOR_LEGEND_SWATCHES).Select(i => document.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle,
                    (float)element.Attribute("Left"), (float)element.Attribute("Top") + i * 15, (float)element.Attribute("Width"), 15)).ToList();
                var colorLegend = Group(document, swatches);
                colorLegend.Name = PuMapHelper.COLOR_LEGEND;
                swatches.Add(colorLegend);
                swatches.ForEach(s => s.Visible = MsoTriState.msoFalse);
                shapes.Add(colorLegend);
            }
            return Group(document, shapes);
        }

        /// <summary>
        /// Builds the chart a resource describes as one group: a title and, per value, a bar (its value as text)
        /// over its label.
        /// </summary>
        public static Word.Shape AddChartShapes(Word.Document document, Stream resource)
        {
            const float barWidth = 40, gap = 10, height = 150, top = 30;
            var chart = XDocument.Load(resource).Root;
            var bars = chart.Elements("Bar").ToList();
            var max = bars.Select(b => (float)b.Attribute("Value")).DefaultIfEmpty(1).Max();
            var color = new PuColor((string)chart.Attribute("Color") ?? "#4472C4");
            var shapes = new List<Word.Shape> { NoFill(document.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 0, 0, gap + bars.Count * (barWidth + gap), 25)) };
            shapes[0].TextFrame.TextRange.Text = (string)chart.Attribute("Title");
            for (var i = 0; i < bars.Count; i++)
            {
                var left = gap + i * (barWidth + gap);
                var barHeight = height * (float)bars[i].Attribute("Value") / max;
                var bar = document.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, left, top + height - barHeight, barWidth, barHeight);
                bar.Fill.ForeColor.RGB = color.Rgb;
                bar.Line.Visible = MsoTriState.msoFalse;
                bar.TextFrame.TextRange.Text = (string)bars[i].Attribute("Value");
                var label = NoFill(document.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, left, top + height + 5, barWidth, 20));
                label.TextFrame.TextRange.Text = (string)bars[i].Attribute("Label");
                shapes.Add(bar);
                shapes.Add(label);
            }
            return Group(document, shapes);
        }

        private static Word.Shape AddShape(Word.Document document, MsoAutoShapeType type, XElement element, string name, string text)
        {
            var shape = document.Shapes.AddShape(type, (float)element.Attribute("Left"), (float)element.Attribute("Top"),
                (float?)element.Attribute("Width") ?? 10, (float?)element.Attribute("Height") ?? 10);
            shape.Name = name;
            shape.TextFrame.TextRange.Text = text;
            return shape;
        }

        private static Word.Shape NoFill(Word.Shape shape)
        {
            shape.Fill.Visible = MsoTriState.msoFalse;
            shape.Line.Visible = MsoTriState.msoFalse;
            return shape;
        }

        /// <summary>
        /// Groups the shapes through the selection, as Word groups what is selected.
        /// </summary>
        private static Word.Shape Group(Word.Document document, List<Word.Shape> shapes)
        {
            for (var i = 0; i < shapes.Count; i++)
                shapes[i].Select(i == 0);
            return document.ActiveWindow.Selection.ShapeRange.Group()[1];
        }
        #endregion
    }
}
