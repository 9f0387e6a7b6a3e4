// Replacement for the maker's common library: the images embedded in this assembly, by file name.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PuCommon.Model.Resources
{
    public static class ResourcesManager
    {
        private const string Prefix = "PuCommon.Images.";

        /// <summary>The embedded image as a WPF image; null for an unknown name.</summary>
        public static System.Windows.Media.ImageSource GetImageSource(string fileName)
        {
            var bytes = GetBytes(fileName);
            if (bytes == null)
                return null;
            var image = new System.Windows.Media.Imaging.BitmapImage();
            image.BeginInit();
            image.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
            image.StreamSource = new MemoryStream(bytes);
            image.EndInit();
            image.Freeze();
            return image;
        }

        /// <summary>The embedded image as a bitmap (for the ribbon); null for an unknown name.</summary>
        public static Bitmap GetBitmap(string fileName)
        {
            var bytes = GetBytes(fileName);
            if (bytes == null)
                return null;
            using (var stream = new MemoryStream(bytes))
            using (var image = Image.FromStream(stream))
                return new Bitmap(image);
        }

        private static byte[] GetBytes(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return null;
            var assembly = Assembly.GetExecutingAssembly();
            var wanted = Prefix + Path.GetFileName(fileName);
            var name = assembly.GetManifestResourceNames().FirstOrDefault(n => string.Equals(n, wanted, StringComparison.OrdinalIgnoreCase));
            if (name == null)
                return null;
            using (var stream = assembly.GetManifestResourceStream(name))
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }
    }
}
