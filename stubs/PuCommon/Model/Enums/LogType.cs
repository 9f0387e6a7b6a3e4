// Replacement for the maker's common library: log levels, from the least to the most detailed.
namespace PuCommon.Model.Enums
{
    public enum LogType
    {
        Error,
        Warning,
        Information
    }
}
