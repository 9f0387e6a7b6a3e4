// Replacement for the maker's shared Office library: image scaling.
using System;
using System.Drawing;

namespace PowerUser.Model.Helpers
{
    public static class ImageHelper
    {
        /// <summary>
        /// Scales the image proportionally to the given height.
        /// </summary>
        public static Image ScaleImage(Image image, int height)
        {
            throw new NotImplementedException();
        }
    }
}
