// Replacement for the maker's common library: small general helpers (data folder, random draw, images, deleting).
using System;
using System.Drawing;
using System.IO;

namespace PuCommon.Model.Helpers
{
    public static class Helper
    {
        private static readonly Random Random = new Random();

        /// <summary>The folder of the local data files; read on every call (not cached).</summary>
        public static string DataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CalreNix");

        /// <summary>True about once in <paramref name="count"/> calls.</summary>
        public static bool IsRandomOneOf(int count)
        {
            lock (Random)
                return count <= 1 || Random.Next(count) == 0;
        }

        /// <summary>Loads an image without keeping its file locked.</summary>
        public static Image LoadImageFromPath(string path)
        {
            using (var stream = new MemoryStream(File.ReadAllBytes(path)))
            using (var image = Image.FromStream(stream))
                return new Bitmap(image);
        }
    }

    public static class DirectoryHelper
    {
        /// <summary>Deletes the directory when it exists.</summary>
        public static void Delete(string path, bool recursive)
        {
            if (Directory.Exists(path))
                Directory.Delete(path, recursive);
        }
    }

    public static class FileHelper
    {
        /// <summary>Deletes the file when it exists, read-only or not.</summary>
        public static void Delete(string path)
        {
            if (!File.Exists(path))
                return;
            File.SetAttributes(path, FileAttributes.Normal);
            File.Delete(path);
        }
    }
}
