using System;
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
            throw new NotImplementedException();
        }
    }
}
