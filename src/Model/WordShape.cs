/*
 * Adapts one Word.Shape to OfficeShape so the shared code can position, colour, name, select,
 * group and delete shapes in Word. Each property reads or writes the wrapped shape directly, with
 * no value kept in the wrapper, so it follows any change Word makes. A null colour means a hidden
 * fill or line. Group members come back in new WordShape objects on every read.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;
using PowerUser.Model;
using PuCommon.Model;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Model
{
    /// <summary>
    /// A Word shape as an OfficeShape. Colours are written straight to the fill and line, so it needs no
    /// global Office application.
    /// </summary>
    public class WordShape : OfficeShape
    {
        public WordShape(Word.Shape shape)
        {
            Shape = shape;
        }

        public Word.Shape Shape { get; }

        public override string Name
        {
            get => Shape.Name;
            set => Shape.Name = value;
        }

        public override string AlternativeText
        {
            get => Shape.AlternativeText;
            set => Shape.AlternativeText = value;
        }

        public override float Left
        {
            get => Shape.Left;
            set => Shape.Left = value;
        }

        public override float Top
        {
            get => Shape.Top;
            set => Shape.Top = value;
        }

        public override float Width
        {
            get => Shape.Width;
            set => Shape.Width = value;
        }

        public override float Height
        {
            get => Shape.Height;
            set => Shape.Height = value;
        }

        public override PuColor FillColor
        {
            // A hidden fill reads as null whatever colour it keeps. Setting null only hides the
            // fill, so its old colour stays; setting a colour after that first makes the fill
            // visible and then writes the colour's Rgb.
            get => Shape.Fill.Visible == MsoTriState.msoTrue ? new PuColor(Shape.Fill.ForeColor.RGB) : null;
            set
            {
                Shape.Fill.Visible = value == null ? MsoTriState.msoFalse : MsoTriState.msoTrue;
                if (value != null)
                    Shape.Fill.ForeColor.RGB = value.Rgb;
            }
        }

        public override PuColor LineColor
        {
            // The same null rule as FillColor, applied to the outline.
            get => Shape.Line.Visible == MsoTriState.msoTrue ? new PuColor(Shape.Line.ForeColor.RGB) : null;
            set
            {
                Shape.Line.Visible = value == null ? MsoTriState.msoFalse : MsoTriState.msoTrue;
                if (value != null)
                    Shape.Line.ForeColor.RGB = value.Rgb;
            }
        }

        public override string Text
        {
            get => Shape.TextFrame.TextRange.Text;
            set => Shape.TextFrame.TextRange.Text = value;
        }

        public override bool Visible
        {
            get => Shape.Visible == MsoTriState.msoTrue;
            // Only msoTrue counts as visible; any other tri-state value reads as false.
            set => Shape.Visible = value ? MsoTriState.msoTrue : MsoTriState.msoFalse;
        }

        /// <summary>
        /// A shape that is not a group gives an empty list rather than null, so callers can loop
        /// over it without a check.
        /// </summary>
        public override List<OfficeShape> GroupItems => Shape.Type == MsoShapeType.msoGroup
            ? Shape.GroupItems.Cast<Word.Shape>().Select(s => (OfficeShape)new WordShape(s)).ToList()
            : new List<OfficeShape>();

        public override void Select(bool replace)
        {
            // With replace true this becomes the only selected shape; with false it is added to
            // the selection, which DocumentManager.GroupShapes relies on.
            Shape.Select(replace);
        }

        public override void SendToBack()
        {
            Shape.ZOrder(MsoZOrderCmd.msoSendToBack);
        }

        public override void Delete()
        {
            Shape.Delete();
        }
    }
}
