// Replacement for the maker's shared Office library: shared constants.
namespace PowerUser.Model
{
    public static class PuConstants
    {
        public const string ANY_SUPPORTED_WORD_FILE_FILTER = "Word files (*.doc;*.docx;*.docm;*.dot;*.dotx;*.dotm)|*.doc;*.docx;*.docm;*.dot;*.dotx;*.dotm";
    }
}
