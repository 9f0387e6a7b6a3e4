// Replacement for the maker's shared Office library: theme colours of the host.
using System;
using System.Collections.Generic;
using PuCommon.Model;

namespace PowerUser.Model.Helpers
{
    public abstract class OfficeColorHelper : ColorHelper
    {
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
        public void SetColor(Microsoft.Office.Core.ColorFormat colorFormat, PuColor puColor)
        {
            throw new NotImplementedException();
        }
    }
}
