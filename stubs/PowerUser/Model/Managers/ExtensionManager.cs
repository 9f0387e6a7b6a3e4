// Replacement for the maker's shared Office library: library extensions.
using System.IO;
using PuCommon.Model.Helpers;

namespace PowerUser.Model.Managers
{
    public static class ExtensionManager
    {
        /// <summary>
        /// The user's icon files listed by the library.
        /// </summary>
        public static string IconsFolder => Path.Combine(Helper.DataFolder, "Library", "Icons");

        /// <summary>
        /// The user's picture files listed by the library.
        /// </summary>
        public static string PicturesFolder => Path.Combine(Helper.DataFolder, "Library", "Pictures");

        public static string LogosFolder => Path.Combine(Helper.DataFolder, "Library", "Logos");

        public static string PexelsFolder => Path.Combine(Helper.DataFolder, "Library", "Pexels");

        /// <summary>
        /// There is no extension server: this makes sure the library's local folders exist.
        /// </summary>
        public static void DownloadExtensionsIfNeeded(bool force)
        {
            Directory.CreateDirectory(IconsFolder);
            Directory.CreateDirectory(PicturesFolder);
            Directory.CreateDirectory(LogosFolder);
            Directory.CreateDirectory(PexelsFolder);
        }
    }
}
