// Replacement for the maker's shared Office library: the user settings store and its XML file.
using System;
using System.Collections.Generic;
using System.Xml;
using PowerUser.Model.Enums;
using PowerUser.Model.Library.Templates;
using PowerUser.Model.UserSettings;

namespace PowerUser.Model.Helpers
{
    /// <summary>
    /// Holds settings by id and persists them to the settings XML file under a node per SettingType.
    /// Directory, radio, combobox and colour settings hold their value as a string.
    /// </summary>
    public abstract class UserSettingsManager
    {
        #region Properties
        protected Dictionary<string, PuUserSetting<PuBooleanSetting>> UserSettingsBool { get; } = new Dictionary<string, PuUserSetting<PuBooleanSetting>>();
        protected Dictionary<string, PuUserSetting<PuStringSetting>> UserSettingsStr { get; } = new Dictionary<string, PuUserSetting<PuStringSetting>>();
        protected Dictionary<string, PuUserSetting<PuStringSetting>> UserSettingsDirectory { get; } = new Dictionary<string, PuUserSetting<PuStringSetting>>();
        protected Dictionary<string, PuUserSetting<PuStringSetting>> UserSettingsRadio { get; } = new Dictionary<string, PuUserSetting<PuStringSetting>>();
        protected Dictionary<string, PuUserSetting<PuStringSetting>> UserSettingsCombobox { get; } = new Dictionary<string, PuUserSetting<PuStringSetting>>();
        protected Dictionary<string, PuUserSetting<PuStringSetting>> UserSettingsColor { get; } = new Dictionary<string, PuUserSetting<PuStringSetting>>();

        protected abstract SettingType Type { get; }

        /// <summary>
        /// Backed by the "ConfiguredTemplates" string setting; persisted when set.
        /// </summary>
        public List<ConfiguredTemplates> ConfiguredTemplatesLibraries
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }
        #endregion

        #region Methods
        /// <summary>
        /// (Re)builds the settings through InitializeSlaves, then loads the saved values.
        /// </summary>
        public void Initialize()
        {
            throw new NotImplementedException();
        }

        protected abstract void InitializeSlaves();
        protected abstract void SerializeSlaves(XmlDocument doc, XmlNode userSettingsNode);

        protected T GetSetting<T>(string id)
        {
            throw new NotImplementedException();
        }

        protected PuUserSetting<T> GetUserSetting<T>(string id)
        {
            throw new NotImplementedException();
        }

        protected int TryGetIntValue(PuUserSetting<PuStringSetting> setting)
        {
            throw new NotImplementedException();
        }

        protected void Serialize()
        {
            throw new NotImplementedException();
        }

        protected void AddSetting(PuUserSetting<PuBooleanSetting> setting)
        {
            throw new NotImplementedException();
        }

        protected void AddSetting(PuUserSetting<PuStringSetting> setting)
        {
            throw new NotImplementedException();
        }

        protected XmlNode GetOrCreateNode(XmlDocument doc, XmlNode parent, string name)
        {
            throw new NotImplementedException();
        }

        protected void GetXmlFromBoolList(IEnumerable<PuUserSetting<PuBooleanSetting>> settings, XmlDocument doc, XmlNode node)
        {
            throw new NotImplementedException();
        }

        protected void GetXmlFromStrList(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node)
        {
            throw new NotImplementedException();
        }

        protected void GetXmlFromDirectoryList(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node)
        {
            throw new NotImplementedException();
        }

        protected void GetXmlFromRadioList(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node)
        {
            throw new NotImplementedException();
        }

        protected void GetXmlFromComboboxList(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node)
        {
            throw new NotImplementedException();
        }

        protected void GetXmlFromColorList(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
