/*
 * Manages the Word add-in's user settings. InitializeSlaves registers the settings with their ids,
 * defaults, groups and display flags. Typed properties read and write them by id, and each setter
 * calls Serialize at once. SerializeSlaves writes only the settings tagged with SettingType.Word
 * under a "Word" XML node. Initialize runs in the constructor and again from
 * OfficeLanguageManagerWord when the language code changes.
 */
using PowerUser.Model.Helpers;
using PowerUser.Model.Interfaces;
using PowerUser.Model.UserSettings;
using PuCommon.Properties;
using System.Linq;
using System.Xml;

namespace CalreNix.Model.Helpers
{
    internal class UserSettingsManagerWord : UserSettingsManager, ITabExplorerSettings, ITaskPaneLibrarySettings, ICompanyTemplates, IServerManagerWord
    {
        #region Constants
        /// <summary>
        /// These ids are shared by the registration in InitializeSlaves and the property lookups.
        /// Changing one side without the other breaks the lookup.
        /// </summary>
        private const string CAN_SHOW_HINTS = "CanShowStartupHints";
        private const string TASK_PANE_MAPS_WIDTH = "TaskPaneDataMapsWidth";
        private const string LIBRARY_TEMPLATES_FAVORITE_CATEGORY = "LibraryTemplatesFavoriteCategory";
        #endregion
        #region Constructor
        /// <summary>
        /// Registration happens during construction, so the properties can be read as soon as the
        /// object exists.
        /// </summary>
        public UserSettingsManagerWord()
        {
            Initialize();
        }
        #endregion


        #region Public Properties

        /// <summary>
        /// This is read-only here, but it is registered with DisplayName and
        /// IsDisplayedInFreeVersion, unlike the hidden settings.
        /// </summary>
        public bool CanShowHints
        {
            get => GetSetting<PuBooleanSetting>(CAN_SHOW_HINTS).Value;
        }

        public bool OpenTabExplorerAtStartup
        {
            get => GetSetting<PuBooleanSetting>("OpenTabExplorerAtStartup").Value;
            // Every setter persists immediately, so setting several properties in a row serializes
            // once for each assignment.
            set
            {
                GetSetting<PuBooleanSetting>("OpenTabExplorerAtStartup").Value = value;
                Serialize();
            }
        }
        public bool OneLinePerApplication
        {
            get => GetSetting<PuBooleanSetting>("OneLinePerApplication").Value;
            set
            {
                GetSetting<PuBooleanSetting>("OneLinePerApplication").Value = value;
                Serialize();
            }
        }
        /// <summary>
        /// Sizes are stored as strings and converted back with TryGetIntValue. For example, setting
        /// 200 stores "200". The registered default is "125".
        /// </summary>
        public int TabExplorerHeight
        {
            get
            {
                var numberSetting = GetUserSetting<PuStringSetting>("TabExplorerHeight");
                return TryGetIntValue(numberSetting);
            }
            set
            {
                GetSetting<PuStringSetting>("TabExplorerHeight").Value = value.ToString();
                Serialize();
            }
        }
        public int TaskPaneLibraryWidth
        {
            get
            {
                var numberSetting = GetUserSetting<PuStringSetting>("TaskPaneLibraryWidth");
                return TryGetIntValue(numberSetting);
            }
            set
            {
                GetSetting<PuStringSetting>("TaskPaneLibraryWidth").Value = value.ToString();
                Serialize();
            }
        }
        public bool OpenTaskPaneLibraryAtStartup
        {
            get => GetSetting<PuBooleanSetting>("OpenTaskPaneLibraryAtStartup").Value;
            set
            {
                GetSetting<PuBooleanSetting>("OpenTaskPaneLibraryAtStartup").Value = value;
                Serialize();
            }
        }
        public int TaskPaneMapsWidth
        {
            get
            {
                var numberSetting = GetUserSetting<PuStringSetting>(TASK_PANE_MAPS_WIDTH);
                return TryGetIntValue(numberSetting);
            }
            set
            {
                GetSetting<PuStringSetting>(TASK_PANE_MAPS_WIDTH).Value = value.ToString();
                Serialize();
            }
        }

        /// <summary>
        /// GetUserSetting returns the registered wrapper, so two Value hops are needed to reach the
        /// bool. The setter's GetSetting returns the inner setting and needs only one.
        /// </summary>
        public bool CompanyTemplatesAsDefaultLibraries
        {
            get
            {
                var boolSettings = GetUserSetting<PuBooleanSetting>("CompanyTemplatesAsDefaultLibraries");
                return boolSettings.Value.Value;
            }
            set
            {
                GetSetting<PuBooleanSetting>("CompanyTemplatesAsDefaultLibraries").Value = value;
                Serialize();
            }
        }
        /// <summary>
        /// The default is an empty string, so callers see "" until a category is chosen.
        /// </summary>
        public string LibraryTemplatesFavoriteCategory
        {
            get => GetSetting<PuStringSetting>(LIBRARY_TEMPLATES_FAVORITE_CATEGORY).Value;
            set
            {
                GetSetting<PuStringSetting>(LIBRARY_TEMPLATES_FAVORITE_CATEGORY).Value = value;
                Serialize();
            }
        }
        #endregion Public Properties

        #region Protected Properties
        /// <summary>
        /// This tags every setting registered here and is the filter SerializeSlaves uses to choose
        /// what to write under the Word node.
        /// </summary>
        protected override PowerUser.Model.Enums.SettingType Type { get => PowerUser.Model.Enums.SettingType.Word; }
        #endregion Protected Properties

        #region Methods Override

        /// <summary>
        /// This registers ten settings. Three are visible booleans that are also shown in the free
        /// version. The hidden ones carry an empty DisplayName. Value starts equal to DefaultValue
        /// for each one.
        /// </summary>
        protected override void InitializeSlaves()
        {
            var boolSetting = new PuUserSetting<PuBooleanSetting>
            {
                Id = CAN_SHOW_HINTS,
                IsDisplayedInFreeVersion = true,
                DefaultValue = new PuBooleanSetting(true),
                Value = new PuBooleanSetting(true),
                SettingGroup = "Notifications",
                DisplayName = Translations.SHOW_WORD_HINTS_AT_STARTUP,
                Type = Type
            };
            AddSetting(boolSetting);

            var boolSetting2 = new PuUserSetting<PuBooleanSetting>
            {
                Id = "OpenTabExplorerAtStartup",
                IsDisplayedInFreeVersion = true,
                DefaultValue = new PuBooleanSetting(false),
                Value = new PuBooleanSetting(false),
                SettingGroup = "Tab Explorer",
                DisplayName = Translations.OPEN_TAB_EXPLORER_AT_STARTUP,
                Type = Type
            };
            AddSetting(boolSetting2);

            var boolSetting3 = new PuUserSetting<PuBooleanSetting>
            {
                Id = "OneLinePerApplication",
                IsDisplayedInFreeVersion = true,
                DefaultValue = new PuBooleanSetting(true),
                Value = new PuBooleanSetting(true),
                SettingGroup = "Tab Explorer",
                DisplayName = Translations.IN_TAB_EXPLORER_USE_ONE_LINE_PER_APPLICATION,
                Type = Type
            };
            AddSetting(boolSetting3);

            // The width and height settings are hidden string settings with numeric defaults: 125
            // for the Tab Explorer height, 350 for the library width and 300 for the maps width.
            var heightSetting = new PuUserSetting<PuStringSetting>
            {
                Id = "TabExplorerHeight",
                DefaultValue = new PuStringSetting("125"),
                Value = new PuStringSetting("125"),
                SettingGroup = "Tab Explorer",
                IsHidden = true,
                DisplayName = string.Empty,
                Type = Type
            };
            AddSetting(heightSetting);

            var taskPaneLibraryWidthSetting = new PuUserSetting<PuStringSetting>
            {
                Id = "TaskPaneLibraryWidth",
                DefaultValue = new PuStringSetting("350"),
                Value = new PuStringSetting("350"),
                SettingGroup = "Library",
                IsHidden = true,
                DisplayName = string.Empty,
                Type = Type
            };
            AddSetting(taskPaneLibraryWidthSetting);

            var taskPaneLibrary = new PuUserSetting<PuBooleanSetting>
            {
                Id = "OpenTaskPaneLibraryAtStartup",
                IsDisplayedInFreeVersion = true,
                DefaultValue = new PuBooleanSetting(false),
                Value = new PuBooleanSetting(false),
                SettingGroup = "Library",
                DisplayName = Translations.OPEN_LIBRARY_AT_STARTUP,
                Type = Type
            };
            AddSetting(taskPaneLibrary);

            var taskPaneDataMapsWidthSetting = new PuUserSetting<PuStringSetting>
            {
                Id = TASK_PANE_MAPS_WIDTH,
                DefaultValue = new PuStringSetting("300"),
                Value = new PuStringSetting("300"),
                SettingGroup = "Maps",
                IsHidden = true,
                DisplayName = string.Empty,
                Type = Type
            };
            AddSetting(taskPaneDataMapsWidthSetting);

            // This boolean is hidden and has no IsDisplayedInFreeVersion flag, unlike the other
            // three booleans.
            var companyTemplatesDefaultSetting = new PuUserSetting<PuBooleanSetting>
            {
                Id = "CompanyTemplatesAsDefaultLibraries",
                DefaultValue = new PuBooleanSetting(false),
                Value = new PuBooleanSetting(false),
                SettingGroup = "Templates",
                IsHidden = true,
                DisplayName = string.Empty,
                Type = Type
            };
            AddSetting(companyTemplatesDefaultSetting);

            var libraryTemplatesFavoriteCategory = new PuUserSetting<PuStringSetting>
            {
                Id = LIBRARY_TEMPLATES_FAVORITE_CATEGORY,
                IsHidden = true,
                DefaultValue = new PuStringSetting(""),
                Value = new PuStringSetting(""),
                SettingGroup = "Templates",
                DisplayName = string.Empty,
                Type = Type
            };
            AddSetting(libraryTemplatesFavoriteCategory);

            // No property in this class exposes ConfiguredTemplates. It is only registered, and
            // serialized with the other string settings.
            var configuredTemplatesSetting = new PuUserSetting<PuStringSetting>
            {
                Id = "ConfiguredTemplates",
                DefaultValue = new PuStringSetting(string.Empty),
                Value = new PuStringSetting(string.Empty),
                SettingGroup = "Configured templates",
                DisplayName = string.Empty,
                IsHidden = true,
                Type = Type
            };
            AddSetting(configuredTemplatesSetting);
        }

        /// <summary>
        /// Each Where query is lazy, so Any and the later GetXmlFrom calls each enumerate the
        /// dictionaries again.
        /// </summary>
        protected override void SerializeSlaves(XmlDocument doc, XmlNode userSettingsNode)
        {
            var boolSettings = UserSettingsBool.Values.Where(s => s.Type == Type);
            var stringSettings = UserSettingsStr.Values.Where(s => s.Type == Type);
            var directorySettings = UserSettingsDirectory.Values.Where(s => s.Type == Type);
            var radioSettings = UserSettingsRadio.Values.Where(s => s.Type == Type);
            var comboboxSettings = UserSettingsCombobox.Values.Where(s => s.Type == Type);
            var colorSettings = UserSettingsColor.Values.Where(s => s.Type == Type);

            // When no Word-tagged setting exists in any of the six collections, the method returns
            // before creating an empty "Word" element.
            if (!boolSettings.Any() && !stringSettings.Any()
                && !directorySettings.Any() && !radioSettings.Any()
                && !comboboxSettings.Any() && !colorSettings.Any())
            {
                return;
            }

            // This reuses an existing "Word" node if there is one, so repeated serialization does
            // not add duplicate nodes.
            var wordNode = GetOrCreateNode(doc, userSettingsNode, "Word");

            GetXmlFromBoolList(boolSettings, doc, wordNode);
            GetXmlFromDirectoryList(directorySettings, doc, wordNode);
            GetXmlFromStrList(stringSettings, doc, wordNode);
            GetXmlFromRadioList(radioSettings, doc, wordNode);
            GetXmlFromComboboxList(comboboxSettings, doc, wordNode);
            GetXmlFromColorList(colorSettings, doc, wordNode);
        }
        #endregion Methods Override
    }
}
