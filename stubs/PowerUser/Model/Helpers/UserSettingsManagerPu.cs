// Replacement for the maker's shared Office library: the settings common to every host.
using System.IO;
using System.Linq;
using System.Xml;
using PowerUser.Model.Enums;
using PowerUser.Model.UserSettings;
using PuCommon.Model.Helpers;
using PuCommon.Properties;

namespace PowerUser.Model.Helpers
{
    /// <summary>
    /// Its values are kept under the "Common" node of the settings file; the settings window and the licence key save them.
    /// </summary>
    public class UserSettingsManagerPu : UserSettingsManager
    {
        private const string LOG_LEVEL = "LogLevel";
        private const string GREY_OUT_FEATURES = "GreyOutFeaturesWhenNoActiveDocument";
        private const string LICENSE_KEY = "LicenseKey";
        private const string SHARED_LIBRARIES_FILE = "SharedLibrariesFile";

        private UserSettingsManagerPu()
        {
            Initialize();
        }

        public static UserSettingsManagerPu Instance { get; } = new UserSettingsManagerPu();

        protected override SettingType Type => SettingType.Common;

        /// <summary>
        /// A LogType name ("Error" by default), setting "LogLevel".
        /// </summary>
        public string LogLevelType => GetSetting<PuStringSetting>(LOG_LEVEL).Value;

        public bool GreyOutFeaturesWhenNoActiveDocument => GetSetting<PuBooleanSetting>(GREY_OUT_FEATURES).Value;

        public string LicenseKey
        {
            get => GetSetting<PuStringSetting>(LICENSE_KEY).Value;
            set
            {
                GetSetting<PuStringSetting>(LICENSE_KEY).Value = value;
                Serialize();
            }
        }

        /// <summary>
        /// Path of the local shared-library list.
        /// </summary>
        public string SharedLibrariesFile => GetSetting<PuStringSetting>(SHARED_LIBRARIES_FILE).Value;

        protected override void InitializeSlaves()
        {
            AddSetting(new PuUserSetting<PuBooleanSetting>
            {
                Id = GREY_OUT_FEATURES,
                IsDisplayedInFreeVersion = true,
                DefaultValue = new PuBooleanSetting(false),
                Value = new PuBooleanSetting(false),
                SettingGroup = "General",
                DisplayName = Translations.GREY_OUT_FEATURES_WHEN_NO_DOCUMENT_IS_OPEN,
                Type = Type
            });
            AddString(LOG_LEVEL, "Error", "General", Translations.LOG_LEVEL_ERROR_WARNING_OR_INFORMATION, false);
            AddString(SHARED_LIBRARIES_FILE, Path.Combine(Helper.DataFolder, "SharedLibraries.xml"), "Shared libraries", Translations.SHARED_LIBRARIES_FILE, false);
            AddString(LICENSE_KEY, string.Empty, "License", string.Empty, true);
        }

        protected override void SerializeSlaves(XmlDocument doc, XmlNode userSettingsNode)
        {
            var commonNode = GetOrCreateNode(doc, userSettingsNode, Type.ToString());
            GetXmlFromBoolList(UserSettingsBool.Values.Where(s => s.Type == Type), doc, commonNode);
            GetXmlFromStrList(UserSettingsStr.Values.Where(s => s.Type == Type), doc, commonNode);
        }

        private void AddString(string id, string defaultValue, string group, string displayName, bool isHidden)
        {
            AddSetting(new PuUserSetting<PuStringSetting>
            {
                Id = id,
                IsDisplayedInFreeVersion = true,
                DefaultValue = new PuStringSetting(defaultValue),
                Value = new PuStringSetting(defaultValue),
                SettingGroup = group,
                DisplayName = displayName,
                IsHidden = isHidden,
                Type = Type
            });
        }
    }
}
