// Replacement for the maker's common library: levelled log lines appended to a local file.
using System;
using System.IO;
using PuCommon.Model.Enums;

namespace PuCommon.Model.Helpers
{
    public static class LogHelper
    {
        #region Fields

        private static readonly object Lock = new object();
        private static LogType _level = LogType.Error;

        #endregion

        /// <summary>DataFolder/Log.txt.</summary>
        private static string LogFile => Path.Combine(Helper.DataFolder, "Log.txt");

        /// <summary>Lines less severe than this level are not written.</summary>
        public static void Initialize(LogType level)
        {
            _level = level;
        }

        public static void Information(string text)
        {
            Write(LogType.Information, text);
        }

        public static void Information(string text, string file, string member, int line)
        {
            Write(LogType.Information, WithPlace(text, file, member, line));
        }

        public static void Warning(string text)
        {
            Write(LogType.Warning, text);
        }

        public static void Warning(string text, string file, string member, int line)
        {
            Write(LogType.Warning, WithPlace(text, file, member, line));
        }

        public static void Error(Exception exception)
        {
            Write(LogType.Error, exception?.ToString());
        }

        public static void Error(Exception exception, string file, string member, int line)
        {
            Write(LogType.Error, WithPlace(exception?.ToString(), file, member, line));
        }

        private static string WithPlace(string text, string file, string member, int line)
        {
            return $"{text} ({Path.GetFileName(file ?? string.Empty)}, {member}, line {line})";
        }

        private static void Write(LogType level, string text)
        {
            if (level > _level)
                return;
            try
            {
                lock (Lock)
                {
                    Directory.CreateDirectory(Helper.DataFolder);
                    File.AppendAllText(LogFile, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{level}] {text}{Environment.NewLine}");
                }
            }
            catch (Exception)
            {
                // A log that cannot be written must not break the caller.
            }
        }
    }
}
