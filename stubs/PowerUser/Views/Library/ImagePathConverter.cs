// Replacement for the maker's shared Office library: the picture of a library tile or category.
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PuCommon.Model.Helpers;
using PuCommon.Model.Resources;

namespace PowerUser.Views.Library
{
    /// <summary>
    /// An image file's path, or the name of an image of the add-in (such as "Word.png"), as an image.
    /// </summary>
    public class ImagePathConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return GetImageSource(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        /// <summary>
        /// Null when there is no such image or the file cannot be read.
        /// </summary>
        public static ImageSource GetImageSource(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            if (!File.Exists(path))
                return ResourcesManager.GetImageSource(path);

            try
            {
                var image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = new MemoryStream(File.ReadAllBytes(path));
                image.EndInit();
                image.Freeze();
                return image;
            }
            catch (Exception exception)
            {
                LogHelper.Warning("Could not read the image '" + path + "'. " + exception.Message);
                return null;
            }
        }
    }
}
