// Replacement for the maker's shared Office library: custom task panes per document.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;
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

        /// <summary>
        /// Creates the pane, registers it for the active Office object and initializes its view; the
        /// pane shows before its visibility is watched, so the ribbon's toggle buttons are refreshed here.
        /// </summary>
        protected void CreateTaskPane(TaskPaneObject taskPaneObject)
        {
            var taskPane = CreateCustomTaskPane(taskPaneObject);

            if (!AttachedCustomTaskPanes.TryGetValue(ActiveOfficeObject, out var taskPanes))
            {
                taskPanes = new Dictionary<TaskPaneEnum, CustomTaskPane>();
                AttachedCustomTaskPanes[ActiveOfficeObject] = taskPanes;
            }

            taskPanes[taskPaneObject.Type] = taskPane;
            taskPaneObject.ActiveTaskPane = taskPane;
            ActiveTaskPane = taskPane;
            taskPane.VisibleChanged += ActiveTaskPaneOnVisibleChanged;

            OnTaskPaneCreated(taskPaneObject);
            InitializeTaskPane(taskPaneObject);
            OfficeGlobals.Instance.Ribbon?.Invalidate();
        }

        /// <summary>
        /// Left and right panes take the object's width, top and bottom panes its height.
        /// </summary>
        protected void SetSize(CustomTaskPane taskPane, TaskPaneObject taskPaneObject)
        {
            switch (taskPane.DockPosition)
            {
                case MsoCTPDockPosition.msoCTPDockPositionLeft:
                case MsoCTPDockPosition.msoCTPDockPositionRight:
                    taskPane.Width = taskPaneObject.Width;
                    break;
                case MsoCTPDockPosition.msoCTPDockPositionTop:
                case MsoCTPDockPosition.msoCTPDockPositionBottom:
                    taskPane.Height = taskPaneObject.Height;
                    break;
            }
        }

        /// <summary>
        /// The ribbon's toggle buttons follow a pane the user closes.
        /// </summary>
        protected void ActiveTaskPaneOnVisibleChanged(object sender, EventArgs e)
        {
            OfficeGlobals.Instance.Ribbon?.Invalidate();
        }
        #endregion
    }
}
