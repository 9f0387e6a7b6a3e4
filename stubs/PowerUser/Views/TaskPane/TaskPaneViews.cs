// Replacement for the maker's shared Office library: the library and tab explorer panes.
using System;
using System.Windows.Controls;
using PowerUser.Model.Interfaces;
using PowerUser.ViewModels.Library;
using PowerUser.Views.Interfaces;

namespace PowerUser.Views.TaskPane
{
    /// <summary>
    /// Lists the open documents; a click activates one.
    /// </summary>
    public class TaskPaneTabExplorerView : UserControl, ITaskPane
    {
        public TaskPaneTabExplorerView(ITabExplorerSettings settings)
        {
            throw new NotImplementedException();
        }

        public void Initialize()
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// The library pane: templates, icons, pictures, charts and maps.
    /// </summary>
    public class TaskPaneLibraryView : UserControl, ITaskPane
    {
        public TaskPaneLibraryView(OfficeInserter officeInserter)
        {
            throw new NotImplementedException();
        }

        public void Initialize()
        {
            throw new NotImplementedException();
        }
    }
}
