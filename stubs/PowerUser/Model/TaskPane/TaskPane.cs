// Replacement for the maker's shared Office library: task pane kinds and descriptions.
using Microsoft.Office.Core;
using Microsoft.Office.Tools;

namespace PowerUser.Model.TaskPane
{
    public enum TaskPaneEnum
    {
        TabExplorer,
        Library,
        Maps
    }

    /// <summary>
    /// Describes one task pane: its title, WinForms host control, dock position and size.
    /// </summary>
    public class TaskPaneObject
    {
        public TaskPaneObject(string title, TaskPaneEnum type, System.Windows.Forms.UserControl windowsFormUserControl,
            MsoCTPDockPosition defaultPosition, int width, int height)
        {
            Title = title;
            Type = type;
            WindowsFormUserControl = windowsFormUserControl;
            DefaultPosition = defaultPosition;
            Width = width;
            Height = height;
        }

        public string Title { get; }
        public TaskPaneEnum Type { get; }
        public System.Windows.Forms.UserControl WindowsFormUserControl { get; }
        public MsoCTPDockPosition DefaultPosition { get; }
        public int Width { get; }
        public int Height { get; }
        public CustomTaskPane ActiveTaskPane { get; protected internal set; }
        public System.Windows.Controls.UserControl WpfUserControl { get; set; }
    }
}
