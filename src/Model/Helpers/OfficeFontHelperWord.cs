/*
 * Word font helper whose Latin title and body theme font properties are unsupported: reading
 * either one throws NotSupportedException.
 */
using System;
using Microsoft.Office.Core;
using PowerUser.Model.Helpers;

namespace CalreNix.Model.Helpers
{
    public class OfficeFontHelperWord : OfficeFontHelper
    {
        public override ThemeFont ThemeFontTitleLatin
        {
            get => throw new NotSupportedException();
        }

        public override ThemeFont ThemeFontBodyLatin
        {
            get => throw new NotSupportedException();
        }
    }
}
