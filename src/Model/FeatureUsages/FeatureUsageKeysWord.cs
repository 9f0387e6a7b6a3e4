/*
 * Holds the Word feature-usage keys as dotted strings, each starting with "WORD.", that name a
 * library or tab-explorer action. Only the three tab-explorer keys are exposed through
 * IFeatureUsageKeys, so shared code that works through the interface gets the Word-specific
 * strings. The library keys are internal constants that Word code must reference directly.
 */
using PowerUser.Model.FeatureUsages;

// ReSharper disable once CheckNamespace
namespace CalreNix.Model.FeatureUsages
{
    internal class FeatureUsageKeysWord : IFeatureUsageKeys
    {
        #region Constants
        /// <summary>
        /// The Maps library has two keys, one for insert and one for update. Every other library
        /// entry has only an insert key.
        /// </summary>
        internal const string LIBRARY_TEMPLATES_INSERT = "WORD.LIBRARY.TEMPLATES.INSERT";
        internal const string LIBRARY_ICONS_INSERT = "WORD.LIBRARY.ICONS.INSERT";
        internal const string LIBRARY_LOCAL_PICTURES_INSERT = "WORD.LIBRARY.LOCAL_PICTURES.INSERT";
        internal const string LIBRARY_PEXELS_IMAGES_INSERT = "WORD.LIBRARY.PEXELS_IMAGES.INSERT";
        internal const string LIBRARY_BING_PICTURES_INSERT = "WORD.LIBRARY.BING_PICTURES.INSERT";
        internal const string LIBRARY_CLEARBIT_LOGOS_INSERT = "WORD.LIBRARY.CLEARBIT_LOGOS.INSERT";
        internal const string LIBRARY_CHARTS_INSERT = "WORD.LIBRARY.CHARTS.INSERT";
        internal const string LIBRARY_MAPS_INSERT = "WORD.LIBRARY.MAPS.INSERT";
        internal const string LIBRARY_MAPS_UPDATE = "WORD.LIBRARY.MAPS.UPDATE";
        internal const string TAB_EXPLORER_ACTIVATE = "WORD.TAB_EXPLORER.ACTIVATE";
        internal const string TAB_EXPLORER_OPEN_FILE_DIRECTORY = "WORD.TAB_EXPLORER.OPEN_FILE_DIRECTORY";
        internal const string TAB_EXPLORER_RENAME = "WORD.TAB_EXPLORER.RENAME";
        #endregion Constants

        #region Interface IFeatureUsageKeys

        /// <summary>
        /// Each interface property returns its matching constant, so a key is never built at
        /// runtime.
        /// </summary>
        public string TabExplorerActivate
        {
            get => TAB_EXPLORER_ACTIVATE;
        }

        public string TabExplorerOpenFileDirectory
        {
            get => TAB_EXPLORER_OPEN_FILE_DIRECTORY;
        }

        public string TabExplorerRename
        {
            get => TAB_EXPLORER_RENAME;
        }
        #endregion Interface IFeatureUsageKeys
    }
}
