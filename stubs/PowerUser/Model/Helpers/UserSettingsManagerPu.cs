// Replacement for the maker's shared Office library: the settings common to every host.
using System;
using System.Xml;
using PowerUser.Model.Enums;

namespace PowerUser.Model.Helpers
{
    public class UserSettingsManagerPu : UserSettingsManager
    {
        private UserSettingsManagerPu()
        {
        }

        public static UserSettingsManagerPu Instance { get; } = new UserSettingsManagerPu();

        protected override SettingType Type => SettingType.Common;

        /// <summary>
        /// A LogType name ("Error" by default), setting "LogLevel".
        /// </summary>
        public string LogLevelType
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        public bool GreyOutFeaturesWhenNoActiveDocument
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        public string LicenseKey
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        /// <summary>
        /// Path of the local shared-library list.
        /// </summary>
        public string SharedLibrariesFile
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        protected override void InitializeSlaves()
        {
            throw new NotImplementedException();
        }

        protected override void SerializeSlaves(XmlDocument doc, XmlNode userSettingsNode)
        {
            throw new NotImplementedException();
        }
    }
}
