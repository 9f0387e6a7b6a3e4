/*
 * Ties a shared TaskPaneObject to the Word document it belongs to.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PowerUser.Model.TaskPane;

namespace CalreNix.ViewModels.TaskPane
{
    /// <summary>
    /// A task pane of one Word document.
    /// </summary>
    internal class TaskPaneObjectWord : TaskPaneObject
    {
        public TaskPaneObjectWord(string title, TaskPaneEnum type, System.Windows.Forms.UserControl windowsFormUserControl, object document,
            MsoCTPDockPosition defaultPosition, int width, int height)
            : base(title, type, windowsFormUserControl, defaultPosition, width, height)
        {
            // The document arrives as object; anything that is not a Word Document leaves Document
            // null instead of throwing.
            Document = document as Document;
        }

        public Document Document { get; }
    }
}
