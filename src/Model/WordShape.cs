using PowerUser.Model;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Model
{
    /// <summary>
    /// A Word shape as an OfficeShape.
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

        public override int Id => Shape.Id;

        public override string AlternativeText
        {
            get => Shape.AlternativeText;
            set => Shape.AlternativeText = value;
        }
    }
}
