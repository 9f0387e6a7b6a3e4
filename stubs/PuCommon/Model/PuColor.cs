// Replacement for the maker's common library: a colour kept as Office's RGB int.
using System;
using System.Drawing;
using System.Globalization;

namespace PuCommon.Model
{
    public class PuColor
    {
        /// <param name="rgb">Office's colour int: R | G &lt;&lt; 8 | B &lt;&lt; 16.</param>
        public PuColor(int rgb)
        {
            Rgb = rgb & 0xFFFFFF;
        }

        /// <param name="hex">"#RRGGBB" (the '#' may be left out).</param>
        public PuColor(string hex)
        {
            var value = int.Parse((hex ?? string.Empty).Trim().TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            Rgb = ((value >> 16) & 0xFF) | (value & 0xFF00) | ((value & 0xFF) << 16);
        }

        /// <summary>Office's colour int: R | G &lt;&lt; 8 | B &lt;&lt; 16.</summary>
        public int Rgb { get; }

        private byte R => (byte)(Rgb & 0xFF);
        private byte G => (byte)((Rgb >> 8) & 0xFF);
        private byte B => (byte)((Rgb >> 16) & 0xFF);

        /// <summary>"#RRGGBB", upper case.</summary>
        public string HexaColor => string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", R, G, B);

        public Color Color => Color.FromArgb(R, G, B);
    }
}
