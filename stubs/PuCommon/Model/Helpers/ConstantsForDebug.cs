// Replacement for the maker's common library: debug switches, all off.
namespace PuCommon.Model.Helpers
{
    public class ConstantsForDebug
    {
        public static ConstantsForDebug Instance { get; } = new ConstantsForDebug();

        public bool FOR_DEBUG_ALWAYS_GET_SERVER_NOTIF = false;
        public bool FOR_DEBUG_IS_FREE_VERSION = false;

        private ConstantsForDebug()
        {
        }
    }
}
