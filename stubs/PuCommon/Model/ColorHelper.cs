// Replacement for the maker's common library: base of the colour helpers (current colour, picker, hex text).
using System.Drawing;
using System.Globalization;

namespace PuCommon.Model
{
    public abstract class ColorHelper
    {
        /// <summary>"#RRGGBB" text of a colour.</summary>
        public static string GetHexadecimal(Color color)
        {
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        /// <summary>The colour last chosen.</summary>
        public abstract PuColor CurrentColor { get; set; }

        /// <summary>
        /// Without the picker: the current colour. With it: the colour chosen in a colour dialog, which becomes
        /// the current colour; null when the dialog is cancelled.
        /// </summary>
        public PuColor GetCurrentColor(bool openPicker)
        {
            if (!openPicker)
                return CurrentColor;
            using (var dialog = new System.Windows.Forms.ColorDialog { FullOpen = true })
            {
                var current = CurrentColor;
                if (current != null)
                    dialog.Color = current.Color;
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return null;
                CurrentColor = new PuColor(GetHexadecimal(dialog.Color));
                return CurrentColor;
            }
        }
    }
}
