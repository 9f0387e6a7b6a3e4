/*
 * Tells whether Word's selection is exactly one group shape and hands that shape out; MapHelper
 * uses it to find the selected map.
 */
using CalreNix.Model.Helpers;
using CalreNix.Model.Helpers.Extensions;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Model.Managers
{
    internal partial class ContextualShapesManager
    {
        /// <summary>
        /// True when the selection is exactly one group shape.
        /// </summary>
        internal bool HasOneGroupShape(out Word.Shape groupShape)
        {
            groupShape = null;
            var shapeRange = ConstantsWord.Instance.Application.Selection.ShapeRange;
            // ShapeRange is 1-based, so [1] is the only shape; two selected shapes, or one that is
            // not a group, leave the out value null.
            if (shapeRange.Count != 1 || !shapeRange[1].IsGroup())
            {
                return false;
            }

            groupShape = shapeRange[1];
            return true;
        }
    }
}
