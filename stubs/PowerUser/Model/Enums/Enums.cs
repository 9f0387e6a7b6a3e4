// Replacement for the maker's shared Office library: shared enums.
namespace PowerUser.Model.Enums
{
    public enum OfficeApplication
    {
        Word
    }

    /// <summary>
    /// Ordered: versions below Office365 get the ribbon only.
    /// </summary>
    public enum OfficeVersion
    {
        Unknown,
        Office2010,
        Office2013,
        Office365
    }

    /// <summary>
    /// Tags each setting; also the name of its node in the settings XML.
    /// </summary>
    public enum SettingType
    {
        Common,
        Word
    }

    public enum LibraryType
    {
        Library_Word,
        WordTemplate,
        Icons,
        Pictures,
        Charts,
        Maps
    }

    public enum ShapeIconStyle
    {
        Style1,
        Style2,
        Style3,
        Style4,
        Style5,
        Style6,
        Style7
    }
}
