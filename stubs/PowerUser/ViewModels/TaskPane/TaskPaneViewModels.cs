// Replacement for the maker's shared Office library: task pane view models.
using System;

namespace PowerUser.ViewModels.TaskPane
{
    public class TaskPaneTabExplorerViewModel
    {
        public static string TaskPaneTitle => throw new NotImplementedException();
    }

    public class TaskPaneLibraryViewModel
    {
        public static string TaskPaneTitle => throw new NotImplementedException();
    }
}
