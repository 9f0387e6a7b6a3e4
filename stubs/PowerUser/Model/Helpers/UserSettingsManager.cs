// Replacement for the maker's shared Office library: the user settings store and its XML file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using PowerUser.Model.Enums;
using PowerUser.Model.Library.Templates;
using PowerUser.Model.UserSettings;
using PuCommon.Model.Helpers;

namespace PowerUser.Model.Helpers
{
    /// <summary>
    /// Holds settings by id and persists them to the settings XML file under a node per SettingType.
    /// Directory, radio, combobox and colour settings hold their value as a string.
    /// File: DataFolder/UserSettings.xml, root UserSettings, in each node one element per setting
    /// (Bool, String, Directory, Radio, Combobox, Color) with an Id attribute and the value as text.
    /// </summary>
    public abstract class UserSettingsManager
    {
        #region Constants
        private const string ROOT_NODE = "UserSettings";
        private const string ID_ATTRIBUTE = "Id";
        private const string CONFIGURED_TEMPLATES = "ConfiguredTemplates";
        #endregion

        #region Properties
        protected Dictionary<string, PuUserSetting<PuBooleanSetting>> UserSettingsBool { get; } = new Dictionary<string, PuUserSetting<PuBooleanSetting>>();
        protected Dictionary<string, PuUserSetting<PuStringSetting>> UserSettingsStr { get; } = new Dictionary<string, PuUserSetting<PuStringSetting>>();
        protected Dictionary<string, PuUserSetting<PuStringSetting>> UserSettingsDirectory { get; } = new Dictionary<string, PuUserSetting<PuStringSetting>>();
        protected Dictionary<string, PuUserSetting<PuStringSetting>> UserSettingsRadio { get; } = new Dictionary<string, PuUserSetting<PuStringSetting>>();
        protected Dictionary<string, PuUserSetting<PuStringSetting>> UserSettingsCombobox { get; } = new Dictionary<string, PuUserSetting<PuStringSetting>>();
        protected Dictionary<string, PuUserSetting<PuStringSetting>> UserSettingsColor { get; } = new Dictionary<string, PuUserSetting<PuStringSetting>>();

        protected abstract SettingType Type { get; }

        /// <summary>
        /// The settings file shared by every manager.
        /// </summary>
        private static string FilePath => Path.Combine(Helper.DataFolder, "UserSettings.xml");

        /// <summary>
        /// Backed by the "ConfiguredTemplates" string setting (the list as XML); persisted when set.
        /// </summary>
        public List<ConfiguredTemplates> ConfiguredTemplatesLibraries
        {
            get => GetSetting<PuStringSetting>(CONFIGURED_TEMPLATES).Value.Deserialize<List<ConfiguredTemplates>>() ?? new List<ConfiguredTemplates>();
            set
            {
                GetSetting<PuStringSetting>(CONFIGURED_TEMPLATES).Value = value.Serialize();
                Serialize();
            }
        }

        /// <summary>
        /// The settings the settings window shows.
        /// </summary>
        internal IEnumerable<PuUserSetting<PuBooleanSetting>> VisibleBooleanSettings => UserSettingsBool.Values.Where(s => s.Type == Type && !s.IsHidden);
        internal IEnumerable<PuUserSetting<PuStringSetting>> VisibleStringSettings => StringDictionaries.SelectMany(d => d.Values).Where(s => s.Type == Type && !s.IsHidden);

        private IEnumerable<Dictionary<string, PuUserSetting<PuStringSetting>>> StringDictionaries => new[] { UserSettingsStr, UserSettingsDirectory, UserSettingsRadio, UserSettingsCombobox, UserSettingsColor };
        #endregion

        #region Methods
        /// <summary>
        /// (Re)builds the settings through InitializeSlaves, then loads the saved values.
        /// </summary>
        public void Initialize()
        {
            InitializeSlaves();
            Load();
        }

        protected abstract void InitializeSlaves();
        protected abstract void SerializeSlaves(XmlDocument doc, XmlNode userSettingsNode);

        protected T GetSetting<T>(string id)
        {
            return GetUserSetting<T>(id).Value;
        }

        protected PuUserSetting<T> GetUserSetting<T>(string id)
        {
            var setting = UserSettingsBool.TryGetValue(id, out var boolSetting) ? boolSetting : (object)FindStringSetting(id);
            if (setting is PuUserSetting<T> typedSetting)
            {
                return typedSetting;
            }
            throw new KeyNotFoundException("No " + typeof(T).Name + " setting has the id " + id);
        }

        /// <summary>
        /// The number in the value; else the one in the default value; else 0.
        /// </summary>
        protected int TryGetIntValue(PuUserSetting<PuStringSetting> setting)
        {
            if (int.TryParse(setting.Value?.Value, out var value) || int.TryParse(setting.DefaultValue?.Value, out value))
            {
                return value;
            }
            return 0;
        }

        /// <summary>
        /// Writes this manager's node into the settings file, keeping the other managers' nodes.
        /// </summary>
        protected void Serialize()
        {
            try
            {
                var doc = LoadDocument();
                var root = doc.DocumentElement;
                var node = root.SelectSingleNode(Type.ToString());
                if (node != null)
                {
                    root.RemoveChild(node);
                }
                SerializeSlaves(doc, root);
                Directory.CreateDirectory(Helper.DataFolder);
                doc.Save(FilePath);
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception);
            }
        }

        /// <summary>
        /// Saves the values changed in the settings window.
        /// </summary>
        internal void Save()
        {
            Serialize();
        }

        /// <summary>
        /// A setting registered again (after a language change) replaces the previous one.
        /// </summary>
        protected void AddSetting(PuUserSetting<PuBooleanSetting> setting)
        {
            UserSettingsBool[setting.Id] = setting;
        }

        protected void AddSetting(PuUserSetting<PuStringSetting> setting)
        {
            UserSettingsStr[setting.Id] = setting;
        }

        protected XmlNode GetOrCreateNode(XmlDocument doc, XmlNode parent, string name)
        {
            return parent.SelectSingleNode(name) ?? parent.AppendChild(doc.CreateElement(name));
        }

        protected void GetXmlFromBoolList(IEnumerable<PuUserSetting<PuBooleanSetting>> settings, XmlDocument doc, XmlNode node)
        {
            foreach (var setting in settings)
            {
                WriteSetting(doc, node, "Bool", setting.Id, setting.Value.Value.ToString());
            }
        }

        protected void GetXmlFromStrList(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node)
        {
            WriteStringSettings(settings, doc, node, "String");
        }

        protected void GetXmlFromDirectoryList(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node)
        {
            WriteStringSettings(settings, doc, node, "Directory");
        }

        protected void GetXmlFromRadioList(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node)
        {
            WriteStringSettings(settings, doc, node, "Radio");
        }

        protected void GetXmlFromComboboxList(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node)
        {
            WriteStringSettings(settings, doc, node, "Combobox");
        }

        protected void GetXmlFromColorList(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node)
        {
            WriteStringSettings(settings, doc, node, "Color");
        }

        private static void WriteStringSettings(IEnumerable<PuUserSetting<PuStringSetting>> settings, XmlDocument doc, XmlNode node, string elementName)
        {
            foreach (var setting in settings)
            {
                WriteSetting(doc, node, elementName, setting.Id, setting.Value.Value);
            }
        }

        /// <summary>
        /// Replaces the element of a setting already written under this node.
        /// </summary>
        private static void WriteSetting(XmlDocument doc, XmlNode node, string elementName, string id, string value)
        {
            var existing = node.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.GetAttribute(ID_ATTRIBUTE) == id);
            if (existing != null)
            {
                node.RemoveChild(existing);
            }
            var element = doc.CreateElement(elementName);
            element.SetAttribute(ID_ATTRIBUTE, id);
            if (!string.IsNullOrEmpty(value))
            {
                element.InnerText = value;
            }
            node.AppendChild(element);
        }

        private PuUserSetting<PuStringSetting> FindStringSetting(string id)
        {
            foreach (var dictionary in StringDictionaries)
            {
                if (dictionary.TryGetValue(id, out var setting))
                {
                    return setting;
                }
            }
            return null;
        }

        private static XmlDocument LoadDocument()
        {
            var doc = new XmlDocument();
            if (File.Exists(FilePath))
            {
                doc.Load(FilePath);
            }
            if (doc.DocumentElement == null)
            {
                doc.AppendChild(doc.CreateElement(ROOT_NODE));
            }
            return doc;
        }

        /// <summary>
        /// Reads the saved values of this manager's settings; ids no longer registered are ignored.
        /// </summary>
        private void Load()
        {
            try
            {
                if (!File.Exists(FilePath))
                {
                    return;
                }
                var node = LoadDocument().DocumentElement.SelectSingleNode(Type.ToString());
                if (node == null)
                {
                    return;
                }
                foreach (var element in node.ChildNodes.OfType<XmlElement>())
                {
                    var id = element.GetAttribute(ID_ATTRIBUTE);
                    if (UserSettingsBool.TryGetValue(id, out var boolSetting))
                    {
                        if (bool.TryParse(element.InnerText, out var value))
                        {
                            boolSetting.Value.Value = value;
                        }
                    }
                    else
                    {
                        var stringSetting = FindStringSetting(id);
                        if (stringSetting != null)
                        {
                            stringSetting.Value.Value = element.InnerText;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception);
            }
        }
        #endregion
    }
}
