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
    /// Its values are kept under the "Common" node of the settings file; every setter saves.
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
        public string LogLevelType
        {
            get => GetSetting<PuStringSetting>(LOG_LEVEL).Value;
            set => SetString(LOG_LEVEL, value);
        }

        public bool GreyOutFeaturesWhenNoActiveDocument
        {
            get => GetSetting<PuBooleanSetting>(GREY_OUT_FEATURES).Value;
            set
            {
                GetSetting<PuBooleanSetting>(GREY_OUT_FEATURES).Value = value;
                Serialize();
            }
        }

        public string LicenseKey
        {
            get => GetSetting<PuStringSetting>(LICENSE_KEY).Value;
            set => SetString(LICENSE_KEY, value);
        }

        /// <summary>
        /// Path of the local shared-library list.
        /// </summary>
        public string SharedLibrariesFile
        {
            get => GetSetting<PuStringSetting>(SHARED_LIBRARIES_FILE).Value;
            set => SetString(SHARED_LIBRARIES_FILE, value);
        }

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

        private void SetString(string id, string value)
        {
            GetSetting<PuStringSetting>(id).Value = value;
            Serialize();
        }
    }
}
