// Stand-in for Word (host program): floating shapes, shape ranges, groups and their formats.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>The document's top-level shapes.</summary>
    public class Shapes : IEnumerable<Shape>
    {
        private readonly Document _document;

        internal Shapes(Document document)
        {
            _document = document;
        }

        internal List<Shape> Items { get; } = new List<Shape>();

        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height)
        {
            var shape = new Shape(_document, MsoShapeType.msoAutoShape, Type, Left, Top, Width, Height);
            Items.Add(shape);
            return shape;
        }

        /// <summary>Width or Height -1: the image's natural size in points.</summary>
        public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            if (!File.Exists(FileName))
            {
                throw new COMException("The file " + FileName + " cannot be found.", unchecked((int)0x800A13E9));
            }
            // LinkToFile and SaveWithDocument are ignored and the shape keeps no picture data,
            // whereas Word inserts the picture; the file is opened only to read its pixel size and
            // resolution.
            using (var stream = File.OpenRead(FileName))
            using (var image = Image.FromStream(stream))
            {
                if (Width < 0) Width = image.Width * 72f / image.HorizontalResolution;
                if (Height < 0) Height = image.Height * 72f / image.VerticalResolution;
            }
            var shape = new Shape(_document, MsoShapeType.msoPicture, MsoAutoShapeType.msoShapeRectangle, Left, Top, Width, Height);
            Items.Add(shape);
            return shape;
        }

        public IEnumerator<Shape> GetEnumerator() => Items.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Shape
    {
        private readonly Document _document;
        private float _left, _top, _width, _height;

        internal Shape(Document document, MsoShapeType type, MsoAutoShapeType autoShapeType, float left, float top, float width, float height)
        {
            _document = document;
            Id = document.NextShapeId();
            Type = type;
            AutoShapeType = autoShapeType;
            _left = left;
            _top = top;
            _width = width;
            _height = height;
            GroupItems = new GroupShapes();
            var isAutoShape = type == MsoShapeType.msoAutoShape;
            Name = (type == MsoShapeType.msoGroup ? "Group" : type == MsoShapeType.msoPicture ? "Picture"
                : autoShapeType == MsoAutoShapeType.msoShapeOval ? "Oval" : autoShapeType == MsoAutoShapeType.msoShapeRoundedRectangle ? "Rounded Rectangle" : "Rectangle") + " " + Id;
            Fill = new FillFormat { Visible = isAutoShape ? MsoTriState.msoTrue : MsoTriState.msoFalse, ForeColor = new ColorFormat(document, 0xC47244) };
            Line = new LineFormat { Visible = isAutoShape ? MsoTriState.msoTrue : MsoTriState.msoFalse, ForeColor = new ColorFormat(document, 0x8F522F) };
            LockAspectRatio = type == MsoShapeType.msoPicture ? MsoTriState.msoTrue : MsoTriState.msoFalse;
        }

        public string Name { get; set; }

        public int Id { get; }

        public MsoShapeType Type { get; }

        public MsoAutoShapeType AutoShapeType { get; }

        public float Left
        {
            get => _left;
            set => Move(value - _left, 0);
        }

        public float Top
        {
            get => _top;
            set => Move(0, value - _top);
        }

        /// <summary>Resizes a group's items with it; with the aspect ratio locked the height follows.</summary>
        public float Width
        {
            get => _width;
            set
            {
                var factor = _width == 0 ? 1 : value / _width;
                Resize(factor, LockAspectRatio == MsoTriState.msoTrue ? factor : 1, _left, _top);
                _width = value;
            }
        }

        public float Height
        {
            get => _height;
            set
            {
                var factor = _height == 0 ? 1 : value / _height;
                Resize(LockAspectRatio == MsoTriState.msoTrue ? factor : 1, factor, _left, _top);
                _height = value;
            }
        }

        public FillFormat Fill { get; }

        public LineFormat Line { get; }

        public TextFrame TextFrame { get; } = new TextFrame();

        public string AlternativeText { get; set; } = string.Empty;

        public MsoTriState Visible { get; set; } = MsoTriState.msoTrue;

        public MsoTriState LockAspectRatio { get; set; }

        public GroupShapes GroupItems { get; }

        public Shape ParentGroup { get; private set; }

        public GlowFormat Glow { get; } = new GlowFormat();

        public ReflectionFormat Reflection { get; } = new ReflectionFormat();

        public SoftEdgeFormat SoftEdge { get; } = new SoftEdgeFormat();

        public ShadowFormat Shadow { get; } = new ShadowFormat();

        public ThreeDFormat ThreeD { get; } = new ThreeDFormat();

        /// <summary>Replace: this shape becomes the whole selection; otherwise it is added to it.</summary>
        public void Select(bool Replace = true)
        {
            var selected = _document.Selection.Shapes;
            if (Replace) selected.Clear();
            if (!selected.Contains(this)) selected.Add(this);
        }

        /// <summary>Removes the shape from its group or the document, and from the selection.</summary>
        public void Delete()
        {
            if (ParentGroup != null) ParentGroup.GroupItems.Items.Remove(this);
            else _document.Shapes.Items.Remove(this);
            _document.Selection.Shapes.RemoveAll(s => s.IsWithin(this));
            ParentGroup = null;
        }

        /// <summary>Moves the shape to the front or the back of its group or of the document.</summary>
        public void ZOrder(MsoZOrderCmd ZOrderCmd)
        {
            var owner = ParentGroup != null ? ParentGroup.GroupItems.Items : _document.Shapes.Items;
            owner.Remove(this);
            // Any command other than msoSendToBack brings the shape to the front, whereas Word
            // moves it one step for msoBringForward and msoSendBackward.
            owner.Insert(ZOrderCmd == MsoZOrderCmd.msoSendToBack ? 0 : owner.Count, this);
        }

        /// <summary>Puts the group's items back where the group was; they replace it in the selection.</summary>
        public ShapeRange Ungroup()
        {
            if (Type != MsoShapeType.msoGroup)
            {
                throw new COMException("This member can only be accessed for a group.", unchecked((int)0x80070057));
            }
            var items = GroupItems.Items.ToList();
            var owner = ParentGroup != null ? ParentGroup.GroupItems.Items : _document.Shapes.Items;
            var index = owner.IndexOf(this);
            owner.RemoveAt(index);
            owner.InsertRange(index, items);
            items.ForEach(s => s.ParentGroup = ParentGroup);
            GroupItems.Items.Clear();
            ReplaceInSelection(new[] { this }, items);
            return new ShapeRange(items);
        }

        /// <summary>Makes a new group of the given top-level shapes, placed where the first one was.</summary>
        internal static Shape Group(List<Shape> shapes)
        {
            if (shapes.Count < 2 || shapes.Any(s => s.ParentGroup != null || s._document != shapes[0]._document))
            {
                throw new COMException("This command needs at least two top-level shapes of one document.", unchecked((int)0x80070057));
            }
            var document = shapes[0]._document;
            float left = shapes.Min(s => s._left), top = shapes.Min(s => s._top);
            var group = new Shape(document, MsoShapeType.msoGroup, MsoAutoShapeType.msoShapeRectangle, left, top,
                shapes.Max(s => s._left + s._width) - left, shapes.Max(s => s._top + s._height) - top);
            var topLevel = document.Shapes.Items;
            topLevel.Insert(topLevel.IndexOf(shapes[0]), group);
            foreach (var shape in shapes)
            {
                topLevel.Remove(shape);
                shape.ParentGroup = group;
                group.GroupItems.Items.Add(shape);
            }
            group.ReplaceInSelection(shapes, new List<Shape> { group });
            return group;
        }

        private void ReplaceInSelection(IEnumerable<Shape> removed, List<Shape> added)
        {
            var selected = _document.Selection.Shapes;
            if (selected.RemoveAll(removed.Contains) > 0) selected.AddRange(added);
        }

        private bool IsWithin(Shape ancestor)
        {
            for (var shape = this; shape != null; shape = shape.ParentGroup)
            {
                if (shape == ancestor) return true;
            }
            return false;
        }

        private void Move(float dx, float dy)
        {
            _left += dx;
            _top += dy;
            GroupItems.Items.ForEach(s => s.Move(dx, dy));
        }

        private void Resize(float sx, float sy, float originLeft, float originTop)
        {
            _left = originLeft + (_left - originLeft) * sx;
            _top = originTop + (_top - originTop) * sy;
            _width *= sx;
            _height *= sy;
            GroupItems.Items.ForEach(s => s.Resize(sx, sy, originLeft, originTop));
        }
    }

    /// <summary>A set of shapes; indexes are 1-based.</summary>
    public class ShapeRange : IEnumerable<Shape>
    {
        private readonly List<Shape> _shapes;

        internal ShapeRange(IEnumerable<Shape> shapes)
        {
            _shapes = shapes.ToList();
        }

        public int Count => _shapes.Count;

        /// <summary>
        /// Takes only a position; Word's ShapeRange.Item also takes a shape name.
        /// </summary>
        public Shape this[int index] => index >= 1 && index <= Count ? _shapes[index - 1]
            : throw new COMException("The index into the specified collection is out of bounds.", unchecked((int)0x800A16BD));

        public string Name
        {
            get => this[1].Name;
            set => _shapes.ForEach(s => s.Name = value);
        }

        public string AlternativeText
        {
            get => this[1].AlternativeText;
            set => _shapes.ForEach(s => s.AlternativeText = value);
        }

        public MsoTriState LockAspectRatio
        {
            get => this[1].LockAspectRatio;
            set => _shapes.ForEach(s => s.LockAspectRatio = value);
        }

        /// <summary>
        /// Gives the first shape's fill only, so a change made through it reaches no other shape in
        /// the range, whereas Word applies a range's fill to all its shapes.
        /// </summary>
        public FillFormat Fill => this[1].Fill;

        public MsoShapeType Type => this[1].Type;

        /// <summary>Groups the shapes into one new group shape; returns a range of that group.</summary>
        public ShapeRange Group()
        {
            return new ShapeRange(new[] { Shape.Group(_shapes) });
        }

        public void Select(bool Replace = true)
        {
            for (var i = 0; i < Count; i++)
            {
                _shapes[i].Select(Replace && i == 0);
            }
        }

        public IEnumerator<Shape> GetEnumerator() => _shapes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The items of a group shape.</summary>
    public class GroupShapes : IEnumerable<Shape>
    {
        internal List<Shape> Items { get; } = new List<Shape>();

        public IEnumerator<Shape> GetEnumerator() => Items.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class FillFormat
    {
        public MsoTriState Visible { get; set; }

        public ColorFormat ForeColor { get; internal set; }
    }

    public class LineFormat
    {
        public MsoTriState Visible { get; set; }

        public ColorFormat ForeColor { get; internal set; }
    }

    public class ShadowFormat
    {
        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;
    }

    public class TextFrame
    {
        public Range TextRange { get; } = new Range();

        public ThreeDFormat ThreeD { get; } = new ThreeDFormat();

        public MsoWarpFormat WarpFormat { get; set; }
    }

    /// <summary>A colour as R | G &lt;&lt; 8 | B &lt;&lt; 16; a theme colour takes its value from the document's theme.</summary>
    public class ColorFormat
    {
        private readonly Document _document;
        private int _rgb;
        private WdThemeColorIndex _objectThemeColor = WdThemeColorIndex.wdNotThemeColor;

        internal ColorFormat(Document document, int rgb)
        {
            _document = document;
            _rgb = rgb;
        }

        public int RGB
        {
            get => _rgb;
            set
            {
                _rgb = value;
                _objectThemeColor = WdThemeColorIndex.wdNotThemeColor;
            }
        }

        public WdThemeColorIndex ObjectThemeColor
        {
            get => _objectThemeColor;
            set
            {
                if (value != WdThemeColorIndex.wdNotThemeColor)
                {
                    _rgb = _document.DocumentTheme.ThemeColorScheme.Colors((MsoThemeColorSchemeIndex)((int)value + 1)).RGB;
                }
                _objectThemeColor = value;
            }
        }
    }
}
