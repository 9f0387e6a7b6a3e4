// Replacement for the maker's shared Office library: image scaling.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PowerUser.Model.Helpers
{
    public static class ImageHelper
    {
        /// <summary>
        /// A copy of the image scaled proportionally to the given height.
        /// </summary>
        public static Image ScaleImage(Image image, int height)
        {
            var width = Math.Max(1, (int)Math.Round((double)image.Width * height / image.Height));
            var scaled = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(scaled))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, width, height);
            }

            return scaled;
        }
    }
}
