// Replacement for the maker's shared Office library: task pane view models.
using PuCommon.Properties;

namespace PowerUser.ViewModels.TaskPane
{
    public class TaskPaneTabExplorerViewModel
    {
        public static string TaskPaneTitle => Translations.TAB_EXPLORER;
    }

    public class TaskPaneLibraryViewModel
    {
        public static string TaskPaneTitle => Translations.LIBRARY;
    }
}
