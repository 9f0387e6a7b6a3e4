/*
 * Reads the theme palette of Word's active document and applies colors to Word ColorFormat
 * objects. Each theme property queries ConstantsWord.Instance.Application.ActiveDocument anew on
 * every access, so its value follows whichever document is active at call time. CurrentColor
 * defaults to Accent1 on its first read. SetColor writes the RGB value first, then asks
 * GetWordThemeColor to match the color's hex against the ten theme slots. On a match it also binds
 * ObjectThemeColor to that slot, and on any failure the object keeps the plain RGB.
 */
namespace CalreNix.Model.Helpers
{
    using System;
    using System.Collections.Generic;
    using PowerUser.Model.Helpers;
    using PuCommon.Model;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Word;
    using ColorFormat = Microsoft.Office.Interop.Word.ColorFormat;

    public class OfficeColorHelperWord : OfficeColorHelper
    {
        private PuColor _currentColor;
        /// <summary>
        /// True once _currentColor has been assigned, either by the setter or by the first read of
        /// the getter.
        /// </summary>
        private bool _isInitialized;
        public override PuColor CurrentColor
        {
            get
            {
                if (_isInitialized)
                {
                    return _currentColor;
                }

                // The first read without a prior set takes Accent1 from the document active at
                // that moment, and the value then stays fixed even if the theme or the document
                // changes.
                _currentColor = ThemeColorAccent1;
                _isInitialized = true;
                return _currentColor;
            }
            set
            {
                _currentColor = value;
                // Marking the flag here keeps a later get from replacing the assigned value with
                // Accent1.
                if (!_isInitialized)
                {
                    _isInitialized = true;
                }
            }
        }

        public override List<PuColor> GetThemeColors()
        {
            // Ten entries in the order light1, dark1, light2, dark2, then accents 1 to 6, each
            // read fresh from the active document.
            var l = new List<PuColor> { ThemeColorBackground1, ThemeColorText1, ThemeColorBackground2, ThemeColorText2, ThemeColorAccent1,
                                        ThemeColorAccent2, ThemeColorAccent3, ThemeColorAccent4, ThemeColorAccent5, ThemeColorAccent6 };
            return l;
        }

        /// <summary>
        /// Builds a new PuColor from the scheme's RGB on every access, and needs an open active
        /// document to succeed.
        /// </summary>
        public override PuColor ThemeColorBackground1 => new PuColor(ConstantsWord.Instance.Application.ActiveDocument.DocumentTheme.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeLight1).RGB);

        public override PuColor ThemeColorText1 => new PuColor(ConstantsWord.Instance.Application.ActiveDocument.DocumentTheme.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeDark1).RGB);

        public override PuColor ThemeColorBackground2 => new PuColor(ConstantsWord.Instance.Application.ActiveDocument.DocumentTheme.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeLight2).RGB);

        public override PuColor ThemeColorText2 => new PuColor(ConstantsWord.Instance.Application.ActiveDocument.DocumentTheme.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeDark2).RGB);

        public override PuColor ThemeColorAccent1 => new PuColor(ConstantsWord.Instance.Application.ActiveDocument.DocumentTheme.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeAccent1).RGB);
        
        public override PuColor ThemeColorAccent2 => new PuColor(ConstantsWord.Instance.Application.ActiveDocument.DocumentTheme.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeAccent2).RGB);

        public override PuColor ThemeColorAccent3 => new PuColor(ConstantsWord.Instance.Application.ActiveDocument.DocumentTheme.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeAccent3).RGB);

        public override PuColor ThemeColorAccent4 => new PuColor(ConstantsWord.Instance.Application.ActiveDocument.DocumentTheme.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeAccent4).RGB);

        public override PuColor ThemeColorAccent5 => new PuColor( ConstantsWord.Instance.Application.ActiveDocument.DocumentTheme.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeAccent5).RGB);

        public override PuColor ThemeColorAccent6 => new PuColor(ConstantsWord.Instance.Application.ActiveDocument.DocumentTheme.ThemeColorScheme.Colors(MsoThemeColorSchemeIndex.msoThemeAccent6).RGB);

        public void SetColor(ColorFormat colorFormat, PuColor puColor)
        {
            try
            {
                // The RGB is set before the theme lookup, so the color is applied even when no
                // theme slot matches.
                colorFormat.RGB = puColor.Rgb;
                var wordColor = GetWordThemeColor(puColor);
                if (wordColor != WdThemeColorIndex.wdNotThemeColor)
                {
                    // Binds the object to the theme slot rather than leaving it as a fixed RGB
                    // value.
                    colorFormat.ObjectThemeColor = wordColor;
                }
            }
            catch (Exception e)
            {
                // Any exception from either assignment ends here, and the RGB assignment is made
                // again.
                colorFormat.RGB = puColor.Rgb;
            }
        }

        /// <summary>
        /// This method is to return the theme color of the object (in Word's terminology)
        /// </summary>
        private WdThemeColorIndex GetWordThemeColor(PuColor puColor)
        {
            try
            {
                // Matching compares HexaColor values, and the first match wins, checking accents 1
                // to 6, then text 1 and 2, then backgrounds 1 and 2. For example, a color whose
                // hex equals both Accent1 and Text1 maps to Accent1. Each check reads the theme
                // again, so up to ten document queries are made per call.
                if (puColor.HexaColor == ThemeColorAccent1.HexaColor)
                {
                    return WdThemeColorIndex.wdThemeColorAccent1;
                }

                if (puColor.HexaColor == ThemeColorAccent2.HexaColor)
                {
                    return WdThemeColorIndex.wdThemeColorAccent2;
                }

                if (puColor.HexaColor == ThemeColorAccent3.HexaColor)
                {
                    return WdThemeColorIndex.wdThemeColorAccent3;
                }

                if (puColor.HexaColor == ThemeColorAccent4.HexaColor)
                {
                    return WdThemeColorIndex.wdThemeColorAccent4;
                }

                if (puColor.HexaColor == ThemeColorAccent5.HexaColor)
                {
                    return WdThemeColorIndex.wdThemeColorAccent5;
                }

                if (puColor.HexaColor == ThemeColorAccent6.HexaColor)
                {
                    return WdThemeColorIndex.wdThemeColorAccent6;
                }

                // Text slots map to the MainDark indexes and background slots to MainLight,
                // matching the msoThemeDark and msoThemeLight indexes the properties read.
                if (puColor.HexaColor == ThemeColorText1.HexaColor)
                {
                    return WdThemeColorIndex.wdThemeColorMainDark1;
                }

                if (puColor.HexaColor == ThemeColorText2.HexaColor)
                {
                    return WdThemeColorIndex.wdThemeColorMainDark2;
                }

                if (puColor.HexaColor == ThemeColorBackground1.HexaColor)
                {
                    return WdThemeColorIndex.wdThemeColorMainLight1;
                }

                if (puColor.HexaColor == ThemeColorBackground2.HexaColor)
                {
                    return WdThemeColorIndex.wdThemeColorMainLight2;
                }

                return WdThemeColorIndex.wdNotThemeColor;
            }
            catch (Exception e)
            {
                // Any exception, such as a failed theme read, yields wdNotThemeColor, so SetColor
                // leaves only the RGB value in place.
                return WdThemeColorIndex.wdNotThemeColor;
            }
        }
    }
}
