// Replacement for the maker's shared Office library: user setting values.
using PowerUser.Model.Enums;

namespace PowerUser.Model.UserSettings
{
    public class PuUserSetting<T>
    {
        public string Id { get; set; }
        public bool IsDisplayedInFreeVersion { get; set; }
        public T DefaultValue { get; set; }
        public T Value { get; set; }
        public string SettingGroup { get; set; }
        public string DisplayName { get; set; }
        public SettingType Type { get; set; }
        public bool IsHidden { get; set; }
    }

    public class PuBooleanSetting
    {
        public PuBooleanSetting(bool value)
        {
            Value = value;
        }

        public bool Value { get; set; }
    }

    public class PuStringSetting
    {
        public PuStringSetting(string value)
        {
            Value = value;
        }

        public string Value { get; set; }
    }
}
