// Replacement for the maker's shared Office library: theme colours of the host.
using System.Collections.Generic;
using Microsoft.Office.Core;
using PuCommon.Model;

namespace PowerUser.Model.Helpers
{
    public abstract class OfficeColorHelper : ColorHelper
    {
        /// <summary>
        /// Theme slots in the order of GetThemeColors (background 1, text 1, background 2, text 2, accents 1-6).
        /// </summary>
        private static readonly MsoThemeColorIndex[] ThemeIndexes =
        {
            MsoThemeColorIndex.msoThemeColorLight1, MsoThemeColorIndex.msoThemeColorDark1, MsoThemeColorIndex.msoThemeColorLight2,
            MsoThemeColorIndex.msoThemeColorDark2, MsoThemeColorIndex.msoThemeColorAccent1, MsoThemeColorIndex.msoThemeColorAccent2,
            MsoThemeColorIndex.msoThemeColorAccent3, MsoThemeColorIndex.msoThemeColorAccent4, MsoThemeColorIndex.msoThemeColorAccent5,
            MsoThemeColorIndex.msoThemeColorAccent6
        };

        /// <summary>
        /// When two slots hold the same colour, accents win over texts, and texts over backgrounds.
        /// </summary>
        private static readonly int[] MatchOrder = { 4, 5, 6, 7, 8, 9, 1, 3, 0, 2 };

        public abstract List<PuColor> GetThemeColors();
        public abstract PuColor ThemeColorBackground1 { get; }
        public abstract PuColor ThemeColorText1 { get; }
        public abstract PuColor ThemeColorBackground2 { get; }
        public abstract PuColor ThemeColorText2 { get; }
        public abstract PuColor ThemeColorAccent1 { get; }
        public abstract PuColor ThemeColorAccent2 { get; }
        public abstract PuColor ThemeColorAccent3 { get; }
        public abstract PuColor ThemeColorAccent4 { get; }
        public abstract PuColor ThemeColorAccent5 { get; }
        public abstract PuColor ThemeColorAccent6 { get; }

        /// <summary>
        /// Writes the RGB and the theme link of an Office colour format.
        /// </summary>
        public void SetColor(ColorFormat colorFormat, PuColor puColor)
        {
            colorFormat.RGB = puColor.Rgb;
            var themeColors = GetThemeColors();
            foreach (var index in MatchOrder)
            {
                if (themeColors[index].HexaColor == puColor.HexaColor)
                {
                    colorFormat.ObjectThemeColor = ThemeIndexes[index];
                    return;
                }
            }
        }
    }
}
