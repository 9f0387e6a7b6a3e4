/*
 * Adds SetColor to Word's ColorFormat and to Office Core's ColorFormat, and both forward to the
 * shared ColorHelper on ConstantsWord.Instance.
 */
using Microsoft.Office.Interop.Word;
using PuCommon.Model;

namespace CalreNix.Model.Helpers.Extensions
{
    internal static class ColorFormatExtension
    {
        internal static void SetColor(this ColorFormat colorFormat, PuColor puColor)
        {
            ConstantsWord.Instance.ColorHelper.SetColor(colorFormat, puColor);
        }

        /// <summary>
        /// This overload is needed because Office Core's ColorFormat is a separate COM type from
        /// Word's, so the first overload cannot take it.
        /// </summary>
        internal static void SetColor(this Microsoft.Office.Core.ColorFormat colorFormat, PuColor puColor)
        {
            ConstantsWord.Instance.ColorHelper.SetColor(colorFormat, puColor);
        }
    }
}
