// Stand-in for Word (host program): shared Office types (ribbon interfaces, command bars, theme, effect formats, Mso enums).
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    /// <summary>
    /// In this stub the control has only Id; Office's IRibbonControl also has Context and Tag.
    /// </summary>
    public interface IRibbonControl
    {
        string Id { get; }
    }

    /// <summary>
    /// This stub offers only Invalidate; Office's IRibbonUI also has InvalidateControl,
    /// InvalidateControlMso and the ActivateTab methods.
    /// </summary>
    public interface IRibbonUI
    {
        void Invalidate();
    }

    public class CommandBars
    {
        /// <summary>The built-in commands run, in order.</summary>
        public List<string> ExecutedMso { get; } = new List<string>();

        /// <summary>
        /// In this stub the command is only recorded in ExecutedMso, whereas Office runs the
        /// built-in command.
        /// </summary>
        public void ExecuteMso(string idMso)
        {
            ExecutedMso.Add(idMso);
        }
    }

    public class OfficeTheme
    {
        public ThemeColorScheme ThemeColorScheme { get; } = new ThemeColorScheme();
    }

    /// <summary>Office's default theme colours.</summary>
    public class ThemeColorScheme
    {
        // Dark1, Light1, Dark2, Light2, Accent1..Accent6 as 0xRRGGBB.
        private static readonly int[] DefaultColors =
        {
            0x000000, 0xFFFFFF, 0x44546A, 0xE7E6E6, 0x4472C4, 0xED7D31,
            0xA5A5A5, 0xFFC000, 0x5B9BD5, 0x70AD47
        };

        private readonly ThemeColor[] _colors = DefaultColors
            .Select(c => new ThemeColor { RGB = (c >> 16) | (c & 0xFF00) | ((c & 0xFF) << 16) }).ToArray();

        /// <summary>
        /// This stub always returns Office's default colours, unlike Office, which gives the
        /// colours of the document's actual theme.
        /// </summary>
        public ThemeColor Colors(MsoThemeColorSchemeIndex Index) => _colors[(int)Index - 1];
    }

    public class ThemeColor
    {
        /// <summary>R | G &lt;&lt; 8 | B &lt;&lt; 16.</summary>
        public int RGB { get; internal set; }
    }

    public class ColorFormat
    {
        public int RGB { get; set; }

        public MsoThemeColorIndex ObjectThemeColor { get; set; }
    }

    public class ThemeFont
    {
    }

    public class GlowFormat
    {
        public float Radius { get; set; }

        public float Transparency { get; set; }
    }

    public class ReflectionFormat
    {
        public MsoReflectionType Type { get; set; } = MsoReflectionType.msoReflectionTypeNone;
    }

    public class SoftEdgeFormat
    {
        public MsoSoftEdgeType Type { get; set; } = MsoSoftEdgeType.msoSoftEdgeTypeNone;
    }

    public class ThreeDFormat
    {
        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;

        public MsoBevelType BevelTopType { get; set; } = MsoBevelType.msoBevelNone;

        public MsoBevelType BevelBottomType { get; set; } = MsoBevelType.msoBevelNone;

        public float Z { get; set; }
    }

    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }

    public enum MsoShapeType
    {
        msoAutoShape = 1,
        msoGroup = 6,
        msoPicture = 13
    }

    public enum MsoReflectionType
    {
        msoReflectionTypeNone = 0
    }

    public enum MsoSoftEdgeType
    {
        msoSoftEdgeTypeNone = 0
    }

    public enum MsoWarpFormat
    {
        msoWarpFormat1 = 0
    }

    public enum MsoBevelType
    {
        msoBevelNone = 1
    }

    public enum MsoThemeColorSchemeIndex
    {
        msoThemeDark1 = 1,
        msoThemeLight1 = 2,
        msoThemeDark2 = 3,
        msoThemeLight2 = 4,
        msoThemeAccent1 = 5,
        msoThemeAccent2 = 6,
        msoThemeAccent3 = 7,
        msoThemeAccent4 = 8,
        msoThemeAccent5 = 9,
        msoThemeAccent6 = 10
    }

    public enum MsoThemeColorIndex
    {
        msoThemeColorDark1 = 1,
        msoThemeColorLight1 = 2,
        msoThemeColorDark2 = 3,
        msoThemeColorLight2 = 4,
        msoThemeColorAccent1 = 5,
        msoThemeColorAccent2 = 6,
        msoThemeColorAccent3 = 7,
        msoThemeColorAccent4 = 8,
        msoThemeColorAccent5 = 9,
        msoThemeColorAccent6 = 10
    }

    public enum MsoAutoShapeType
    {
        msoShapeRectangle = 1,
        msoShapeRoundedRectangle = 5,
        msoShapeOval = 9
    }

    public enum MsoZOrderCmd
    {
        msoSendToBack = 1
    }

    public enum MsoCTPDockPosition
    {
        msoCTPDockPositionLeft = 0,
        msoCTPDockPositionTop = 1,
        msoCTPDockPositionRight = 2,
        msoCTPDockPositionBottom = 3
    }

    public enum RibbonControlSize
    {
        RibbonControlSizeRegular = 0,
        RibbonControlSizeLarge = 1
    }
}
