// Replacement for the maker's shared Office library: font helpers.
using Microsoft.Office.Core;

namespace PowerUser.Model.Helpers
{
    public abstract class FontHelper
    {
    }

    public abstract class OfficeFontHelper : FontHelper
    {
        public abstract ThemeFont ThemeFontTitleLatin { get; }
        public abstract ThemeFont ThemeFontBodyLatin { get; }
    }
}
