// Replacement for the maker's shared Office library: filter settings of a library.
namespace PowerUser.Model.Library
{
    public class FilterableLibrarySettings
    {
    }
}
