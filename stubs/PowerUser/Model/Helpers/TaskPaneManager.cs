// Replacement for the maker's shared Office library: custom task panes per document.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Tools;
using PowerUser.Model.TaskPane;

namespace PowerUser.Model.Helpers
{
    /// <summary>
    /// Manages the custom task panes attached to each Office object (no member may be named Type).
    /// </summary>
    public abstract class TaskPaneManager
    {
        #region Properties
        protected abstract object TaskPaneHolderObject { get; }
        protected abstract IEnumerable OfficeObjects { get; }
        protected abstract object ActiveOfficeObject { get; }

        protected Dictionary<object, Dictionary<TaskPaneEnum, CustomTaskPane>> AttachedCustomTaskPanes { get; } = new Dictionary<object, Dictionary<TaskPaneEnum, CustomTaskPane>>();
        protected CustomTaskPane ActiveTaskPane { get; set; }
        protected int DefaultHeight => throw new NotImplementedException();
        protected int DefaultWidth => throw new NotImplementedException();
        #endregion

        #region Methods
        public abstract void ToggleTaskPaneVisibility(TaskPaneEnum taskPaneEnum, bool isPressed);
        public abstract void ShowTaskPane(TaskPaneEnum taskPaneEnum);
        public abstract void ShowTaskPane(TaskPaneObject taskPaneObject);
        protected abstract void OnTaskPaneCreated(TaskPaneObject taskPaneObject);
        protected abstract void InitializeTaskPane(TaskPaneObject taskPaneObject);
        protected abstract void RemoveTaskPane(TaskPaneObject taskPaneObject);
        protected abstract void CleanupCurrentTaskPane();
        protected abstract CustomTaskPane CreateCustomTaskPane(TaskPaneObject taskPaneObject);

        protected void CreateTaskPane(TaskPaneObject taskPaneObject)
        {
            throw new NotImplementedException();
        }

        protected void SetSize(CustomTaskPane taskPane, TaskPaneObject taskPaneObject)
        {
            throw new NotImplementedException();
        }

        protected void ActiveTaskPaneOnVisibleChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
