/*
 * Tracks Word custom task panes for each open document and pane type. TaskPaneStorage keeps, per
 * document, a pane object holding the title, dock position, saved size and user control. The
 * inherited AttachedCustomTaskPanes map, looked up by the active document, holds the live
 * CustomTaskPane instances. Show and toggle requests first get or build the pane object through
 * GetTaskPaneObject, then reuse, rebuild or create the live pane. Size-changed handlers write the
 * current width or height to user settings, so pane objects built later start at that size. The
 * single instance is created lazily under a lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using PowerUser.Model.Helpers;
using PowerUser.Model.Maps;
using PowerUser.Model.TaskPane;
using PowerUser.ViewModels.TaskPane;
using PowerUser.Views.TaskPane;
using CalreNix.ViewModels.TaskPane;
using CalreNix.Views.Library.Maps;
using CalreNix.Views.TaskPane;
using Debug = System.Diagnostics.Debug;
using PuCommon.Model.Helpers;
using PuCommon.Model.Helpers._Debug;
using Control = System.Windows.Forms.Control;
using DockPosition = Microsoft.Office.Core.MsoCTPDockPosition;

namespace CalreNix.Model.Helpers
{
    internal class TaskPaneManagerWord : TaskPaneManager
    {
        #region Protected Properties

        /// <summary>
        /// The active Word window, passed as the window argument when a pane is added in
        /// CreateCustomTaskPane.
        /// </summary>
        protected override object TaskPaneHolderObject
        {
            get { return ConstantsWord.Instance.Application.ActiveWindow; }
        }

        /// <summary>
        /// Null when there is no Word application, because of the null-conditional access.
        /// </summary>
        protected override IEnumerable OfficeObjects
        {
            get { return ConstantsWord.Instance.Application?.Documents; }
        }

        /// <summary>
        /// The active document is the key for both the live-pane map and the pane-object storage,
        /// so every lookup here follows whichever document is active at call time.
        /// </summary>
        protected override object ActiveOfficeObject
        {
            get { return ConstantsWord.Instance.Application?.ActiveDocument; }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Private so that instances come only from Instance; the storage keys are Word Document
        /// objects, each mapping pane types to their pane objects.
        /// </summary>
        private TaskPaneManagerWord()
        {
            TaskPaneStorage = new Dictionary<Document, Dictionary<TaskPaneEnum, TaskPaneObjectWord>>();
        }

        #endregion
        #region Methods

        /// <summary>
        /// Runs synchronously on the WPF dispatcher thread. The pane object is fetched first, which
        /// may build and store one, before the live pane for the active document is looked up.
        /// </summary>
        public override void ToggleTaskPaneVisibility(TaskPaneEnum taskPaneEnum, bool isPressed)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                var taskPaneObject = GetTaskPaneObject(taskPaneEnum);

                Dictionary<TaskPaneEnum, CustomTaskPane> taskPanes;
                // TryGetValue leaves taskPanes null when the active document has no live panes,
                // which leads to the create branch below.
                AttachedCustomTaskPanes.TryGetValue(ActiveOfficeObject, out taskPanes);

                CustomTaskPane taskPane = null;
                if (taskPanes != null)
                    taskPanes.TryGetValue(taskPaneEnum, out taskPane);

                if (taskPane != null)
                {
                    // Cleanup events in case customtaskpane was disposed by user.
                    if (taskPane.Control.IsDisposed)
                    {
                        // Only the disposed pane and its pane object are dropped; the document's
                        // other panes stay tracked.
                        taskPanes.Remove(taskPaneEnum);
                        TaskPaneStorage[ConstantsWord.Instance.Application.ActiveDocument].Remove(taskPaneEnum);
                        // Retrying after dropping the disposed entry goes down the else branch,
                        // which creates a fresh pane object and control. That ends the recursion
                        // as long as creation registers it again.
                        ToggleTaskPaneVisibility(taskPaneEnum, isPressed);
                    }
                    else
                    {
                        // The view is initialized again on every toggle of an existing pane,
                        // whether it is being shown or hidden.
                        taskPane.Visible = isPressed;
                        InitializeTaskPane(taskPaneObject);
                    }
                }
                else
                {
                    // With no live pane for this document and type, the pane object from the first
                    // lookup goes to the inherited CreateTaskPane.
                    CreateTaskPane(taskPaneObject);
                }
            });
        }

        /// <summary>
        /// Links the pane object to the matching WPF view inside ActiveTaskPane's main user control
        /// and hooks the size handler for that type. The cast throws if ActiveTaskPane's control is
        /// not a MainTaskPaneUserControlWord. Unknown types get no view and only raise a
        /// consistency notification.
        /// </summary>
        protected override void OnTaskPaneCreated(TaskPaneObject taskPaneObject)
        {
            switch (taskPaneObject.Type)
            {
                case TaskPaneEnum.TabExplorer:
                    taskPaneObject.WpfUserControl =
                            ((MainTaskPaneUserControlWord) ActiveTaskPane.Control).TaskPaneTabExplorer;
                    // Tab Explorer is docked at the top, so its handler records height; the two
                    // side-docked panes record width.
                    taskPaneObject.ActiveTaskPane.Control.SizeChanged += TaskPaneTabExplorerSizeChanged;
                    break;
                case TaskPaneEnum.Library:
                    taskPaneObject.WpfUserControl =
                        ((MainTaskPaneUserControlWord) ActiveTaskPane.Control).TaskPaneLibrary;
                    taskPaneObject.ActiveTaskPane.Control.SizeChanged += TaskPaneLibrarySizeChanged;
                    break;
                case TaskPaneEnum.Maps:
                    taskPaneObject.WpfUserControl = ((MainTaskPaneUserControlWord)ActiveTaskPane.Control).TaskPaneMaps;
                    taskPaneObject.ActiveTaskPane.Control.SizeChanged += TaskPaneMapsSizeChanged;
                    break;
                default:
                    DebugManager.AddConsistencyNotification($"Missing size changed event for task pane '{taskPaneObject.Title}'");
                    break;
            }
        }

        /// <summary>
        /// The as-casts with null-conditional calls skip initialization when the view is missing or
        /// of another type; only an unknown pane type throws.
        /// </summary>
        protected override void InitializeTaskPane(TaskPaneObject taskPaneObject)
        {
            switch (taskPaneObject.Type)
            {
                case TaskPaneEnum.Library:
                    (taskPaneObject.WpfUserControl as TaskPaneLibraryView)?.Initialize();
                    break;
                case TaskPaneEnum.TabExplorer:
                    (taskPaneObject.WpfUserControl as TaskPaneTabExplorerView)?.Initialize();
                    break;
                case TaskPaneEnum.Maps:
                    (taskPaneObject.WpfUserControl as TaskPaneMapsView)?.Initialize();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(taskPaneObject.Type), taskPaneObject.Type, null);
            }
        }

        /// <summary>
        /// The sender is the control whose size changed; a height of 180 stored here becomes the
        /// height of the next Tab Explorer pane object built.
        /// </summary>
        private void TaskPaneTabExplorerSizeChanged(object sender, EventArgs e)
        {
            if (sender is MainTaskPaneUserControlWord userControl)
            {
                int height = userControl.Height;
                ConstantsWord.Instance.UserSettingsManager.TabExplorerHeight = height;
            }
        }

        /// <summary>
        /// Stores width because the Library pane docks on the right.
        /// </summary>
        private void TaskPaneLibrarySizeChanged(object sender, EventArgs e)
        {
            if (sender is MainTaskPaneUserControlWord userControl)
            {
                int width = userControl.Width;
                ConstantsWord.Instance.UserSettingsManager.TaskPaneLibraryWidth = width;
            }
        }

        private void TaskPaneMapsSizeChanged(object sender, EventArgs e)
        {
            if (sender is MainTaskPaneUserControlWord userControl)
            {
                int width = userControl.Width;
                ConstantsWord.Instance.UserSettingsManager.TaskPaneMapsWidth = width;
            }
        }

        /// <summary>
        /// Returns the stored pane object for the active document and type, or builds and stores
        /// one. Building picks the title, dock position and saved size, clears conflicting storage,
        /// then adds the object to the document's dictionary.
        /// </summary>
        private TaskPaneObjectWord GetTaskPaneObject(TaskPaneEnum taskPaneEnum)
        {
            TaskPaneStorage.TryGetValue(ConstantsWord.Instance.Application.ActiveDocument, out var taskPanes);

            // A new dictionary is stored for the document only when an entry is added to it below.
            if (taskPanes == null)
                taskPanes = new Dictionary<TaskPaneEnum, TaskPaneObjectWord>();

            if (!taskPanes.ContainsKey(taskPaneEnum))
            {
                string title;
                DockPosition dockPosition;
                int width;
                int height;

                switch (taskPaneEnum)
                {
                    case TaskPaneEnum.TabExplorer:
                        title = TaskPaneTabExplorerViewModel.TaskPaneTitle;
                        dockPosition = DockPosition.msoCTPDockPositionTop;
                        // Only height comes from settings for a top-docked pane; width is passed
                        // as 0, and the side panes do the reverse.
                        width = 0;
                        // The size handlers store the control size, and a reopened pane takes it
                        // back as it is.
                        height = ConstantsWord.Instance.UserSettingsManager.TabExplorerHeight;
                        break;
                    case TaskPaneEnum.Library:
                        title = TaskPaneLibraryViewModel.TaskPaneTitle;
                        dockPosition = DockPosition.msoCTPDockPositionRight;
                        width = ConstantsWord.Instance.UserSettingsManager.TaskPaneLibraryWidth;
                        height = 0;
                        break;
                    case TaskPaneEnum.Maps:
                        title = PuMapHelper.TaskPaneTitle;
                        dockPosition = DockPosition.msoCTPDockPositionRight;
                        width = ConstantsWord.Instance.UserSettingsManager.TaskPaneMapsWidth;
                        height = 0;
                        break;
                    default:
                        // Unknown types throw before anything is added to storage.
                        throw new NotImplementedException();
                }

                // Cleanup
                foreach (var taskPaneWordCollection in TaskPaneStorage)
                {
                    // Title depends only on the pane type, so any other document holding this type
                    // matches. The active document cannot match, since its dictionary lacks this
                    // type when this code runs.
                    if (taskPaneWordCollection.Value.TryGetValue(taskPaneEnum, out var taskPaneObject))
                    {
                        if (taskPaneObject.Title == title)
                        {
                            // Same title for two different contexts so need to remove other one
                            var kvp = TaskPaneStorage.First(tp =>
                            tp.Value.ContainsKey(taskPaneEnum) && tp.Value[taskPaneEnum].Title == title);
                            // This removes the other document's whole dictionary, including its
                            // other pane types. The break right after stops enumeration, which
                            // would otherwise throw because the dictionary was changed during the
                            // loop.
                            TaskPaneStorage.Remove(kvp.Key);
                            break;
                        }
                    }
                }

                // Each new pane object gets its own MainTaskPaneUserControlWord and is tied to the
                // active document.
                taskPanes.Add(taskPaneEnum,
                    new TaskPaneObjectWord(title, taskPaneEnum, new MainTaskPaneUserControlWord(taskPaneEnum),
                                           ActiveOfficeObject, dockPosition, width, height));
                // The indexer adds or replaces the document's entry, which also stores a
                // dictionary newly created above.
                TaskPaneStorage[ConstantsWord.Instance.Application.ActiveDocument] = taskPanes;
            }

            return taskPanes[taskPaneEnum];
        }

        public override void ShowTaskPane(TaskPaneEnum taskPaneEnum)
        {
            var taskPaneObject = GetTaskPaneObject(taskPaneEnum);
            // This removes any existing pane of this type, along with its stored pane object.
            // The second lookup then builds a new pane object from the current saved sizes.
            RemoveTaskPane(taskPaneObject);

            // The object is fetched again because RemoveTaskPane dropped the stored pane object
            // that the first lookup returned.
            taskPaneObject = GetTaskPaneObject(taskPaneEnum);
            // After a successful removal no live pane of this type remains, so the object overload
            // takes its create branch.
            ShowTaskPane(taskPaneObject);
        }

        /// <summary>
        /// A visible live pane is left as it is. A hidden one is removed and rebuilt from a freshly
        /// built pane object rather than shown again.
        /// </summary>
        public override void ShowTaskPane(TaskPaneObject taskPaneObject)
        {
            AttachedCustomTaskPanes.TryGetValue(ActiveOfficeObject, out var taskPanes);
            CustomTaskPane taskPane = null;
            if (taskPanes != null)
                taskPanes.TryGetValue(taskPaneObject.Type, out taskPane);

            if (taskPane != null)
            {
                if (taskPane.Visible) return;
                RemoveTaskPane(taskPaneObject);
                var taskPaneObjectWord = GetTaskPaneObject(taskPaneObject.Type);
                CreateTaskPane(taskPaneObjectWord);
            }
            else
            {
                CreateTaskPane(taskPaneObject);
            }
        }

        /// <summary>
        /// Hides the pane, removes it from Office's pane collection, cleans up its control, drops
        /// both tracking entries and disposes it. Any exception is logged and swallowed, so the
        /// steps after the failure do not run.
        /// </summary>
        protected override void RemoveTaskPane(TaskPaneObject taskPaneObject)
        {
            try
            {
                // Documents may have been closed, so find correct task panes.
                AttachedCustomTaskPanes.TryGetValue(ActiveOfficeObject, out var taskPanes);

                if (taskPanes == null)
                    return;

                taskPanes.TryGetValue(taskPaneObject.Type, out var taskPane);

                if (taskPane == null)
                    return;

                if (taskPane.Visible)
                {
                    // The handler is detached before hiding, so this hide does not reach
                    // ActiveTaskPaneOnVisibleChanged.
                    taskPane.VisibleChanged -= ActiveTaskPaneOnVisibleChanged;
                    taskPane.Visible = false;
                }

                if (taskPane.Control is MainTaskPaneUserControlWord userControl)
                {
                    // Removal from Office's collection and control cleanup happen only when the
                    // hosted control is the Word main user control.
                    OfficeGlobals.Instance.PuOfficeApplication.CustomTaskPanes.Remove(taskPane);
                    userControl.CleanUp();
                }

                // Only this pane type's entries are dropped; the document's other panes stay
                // tracked.
                taskPanes.Remove(taskPaneObject.Type);
                if (TaskPaneStorage.TryGetValue(ConstantsWord.Instance.Application.ActiveDocument, out var taskPaneObjects))
                    taskPaneObjects.Remove(taskPaneObject.Type);
                taskPane.Dispose();

                // ActiveTaskPane is cleared whichever pane type was removed.
                ActiveTaskPane = null;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Only cleans up the current control; the pane and its tracking entries stay in place.
        /// Errors are logged, not rethrown.
        /// </summary>
        protected override void CleanupCurrentTaskPane()
        {
            if (ActiveTaskPane == null)
                return;

            try
            {
                (ActiveTaskPane.Control as MainTaskPaneUserControlWord)?.CleanUp();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Adds the pane object's control to Office's pane collection, passing the active window,
        /// or Type.Missing to omit the argument when the holder is null. It then sets dock
        /// position, size and visibility, and gives the control a reference to its host pane.
        /// </summary>
        protected override CustomTaskPane CreateCustomTaskPane(TaskPaneObject taskPaneObject)
        {
            CustomTaskPaneCollection customTaskPanes = OfficeGlobals.Instance.PuOfficeApplication.CustomTaskPanes;
            var newTaskpane = customTaskPanes.Add(taskPaneObject.WindowsFormUserControl, taskPaneObject.Title,
                                                  TaskPaneHolderObject ?? Type.Missing);
            newTaskpane.DockPosition = taskPaneObject.DefaultPosition;
            SetSize(newTaskpane, taskPaneObject);
            newTaskpane.Visible = true;
            (taskPaneObject.WindowsFormUserControl as MainTaskPaneUserControlWord)?.SetHostTaskPane(newTaskpane);

            return newTaskpane;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Guards only the lazy creation of the singleton.
        /// </summary>
        private static readonly object Lock = new object();
        /// <summary>
        /// Assigned once in the constructor; the dictionaries inside are changed in place by the
        /// methods above.
        /// </summary>
        internal Dictionary<Document, Dictionary<TaskPaneEnum, TaskPaneObjectWord>> TaskPaneStorage { get; }

        #endregion

        #region Singleton

        /// <summary>
        /// Volatile so that a thread checking outside the lock sees a fully constructed instance.
        /// </summary>
        private static volatile TaskPaneManagerWord _instance;

        /// <summary>
        /// Double-checked locking: the second null check inside the lock stops two threads that
        /// both passed the first check from each creating an instance.
        /// </summary>
        public static TaskPaneManagerWord Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (Lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new TaskPaneManagerWord();
                        }
                    }
                }

                return _instance;
            }
        }

        #endregion
    }
}
