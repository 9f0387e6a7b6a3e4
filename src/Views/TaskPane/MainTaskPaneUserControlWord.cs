/*
 * Hosts one WPF view inside an Office custom task pane through a WinForms ElementHost placed in
 * the single cell of the designer-built table panel. The view is not chosen in the constructor:
 * OnLoad calls Initialize, which builds the view matching the TaskPaneEnum given at construction,
 * then wires a 200 ms resize timer to SizeChanged. Size changes restart that timer only after
 * SetHostTaskPane has supplied the pane. A mouse press anywhere in the WPF content moves WinForms
 * focus to the ElementHost.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Microsoft.Office.Tools;
using PowerUser.Model.Interfaces;
using PowerUser.Model.TaskPane;
using PowerUser.ViewModels.Library;
using PowerUser.Views.TaskPane;
using CalreNix.Model.Helpers;
using CalreNix.ViewModels.Library;
using CalreNix.Views.Library.Maps;
using PuCommon.Model.Helpers;
using Timer = System.Windows.Forms.Timer;

namespace CalreNix.Views.TaskPane
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
    [System.Runtime.InteropServices.ComVisible(true)] [System.Runtime.InteropServices.ProgId("CalreNix.Views.TaskPane.TaskPaneUserControl")] [System.Runtime.InteropServices.Guid("76E2ABB4-847F-4ECD-8406-13559F4B8CC7")]
    public partial class MainTaskPaneUserControlWord : UserControl
    {
        #region Properties
        /// <summary>
        /// Initialize creates only the view matching the TaskPaneEnum; the other two of these
        /// properties stay null.
        /// </summary>
        public TaskPaneTabExplorerView TaskPaneTabExplorer { get; set; }
        public TaskPaneLibraryView TaskPaneLibrary { get; set; }
        public TaskPaneMapsView TaskPaneMaps { get; set; }
        public TabPage InformationTabPage;

        public ElementHost WpfHost { get; set; }

        protected bool IsRegistered { get; set; }

        /// <summary>
        /// Fixed at construction; decides which WPF view Initialize builds.
        /// </summary>
        private readonly TaskPaneEnum _taskPaneEnum;
        /// <summary>
        /// Debounce timer for resizing; its interval and Tick handler are set in OnLoad.
        /// </summary>
        private readonly Timer _resizeTimer = new Timer();
        /// <summary>
        /// Null until SetHostTaskPane is called, and while null, size changes leave the timer
        /// alone.
        /// </summary>
        private CustomTaskPane _hostTaskPane;
        #endregion //Properties

        public MainTaskPaneUserControlWord(  TaskPaneEnum taskPaneEnum)
        {

            this.InitializeComponent();
            _taskPaneEnum = taskPaneEnum;

            WpfHost = new ElementHost
                { Dock = DockStyle.Fill, AutoSize = true };

            // Column 0, row 0: the panel's only row takes 100% of the height.
            panelContainer.Controls.Add(WpfHost, 0, 0);
            WpfHost.Margin = new Padding(0);
            Controls.Add(panelContainer);
        }

        public void SetHostTaskPane(CustomTaskPane taskPane)
        {
            _hostTaskPane = taskPane;
        }

        private void OnSizeChanged(object sender, EventArgs eventArgs)
        {
            if (_hostTaskPane != null)
            {
                // Stop then Start resets the countdown, so resize events arriving, say, 50 ms
                // apart give one Tick 200 ms after the last of them.
                _resizeTimer.Stop();
                _resizeTimer.Start();
            }
        }

        private void ResizeCompleted(object sender, EventArgs e)
        {
            if (_hostTaskPane == null)
                return;

            // Stopping on the first Tick makes the timer fire once per burst of size changes.
            _resizeTimer.Stop();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Any exception is logged instead of leaving OnLoad; steps after the failing one, such
            // as the timer and SizeChanged wiring, are then skipped.
            try
            {
                Initialize();

                _resizeTimer.Interval = 200;
                _resizeTimer.Tick += ResizeCompleted;

                SizeChanged += OnSizeChanged;
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception);
            }
        }

        private void Initialize()
        {
            switch (_taskPaneEnum)
            {
                case TaskPaneEnum.TabExplorer:
                    TaskPaneTabExplorer = new TaskPaneTabExplorerView( ConstantsWord.Instance.UserSettingsManager);
                    WpfHost.Child = TaskPaneTabExplorer;
                    // The final true means the handler also runs when a child control has already
                    // marked the mouse press as handled.
                    WpfHost.Child.AddHandler(UIElement.PreviewMouseDownEvent, new RoutedEventHandler(PreviewMouseDown_Event), true);
                    break;
                case TaskPaneEnum.Library:
                    TaskPaneLibrary = new TaskPaneLibraryView(PuWordInserter.Instance );
                    WpfHost.Child = TaskPaneLibrary;
                    WpfHost.Child.AddHandler(UIElement.PreviewMouseDownEvent, new RoutedEventHandler(PreviewMouseDown_Event), true);
                    break;
                case TaskPaneEnum.Maps:
                    TaskPaneMaps = new TaskPaneMapsView();
                    WpfHost.Child = TaskPaneMaps;
                    WpfHost.Child.AddHandler(UIElement.PreviewMouseDownEvent, new RoutedEventHandler(PreviewMouseDown_Event), true);
                    break;

                default:
                    // An unknown enum value throws here, and OnLoad catches and logs it.
                    throw new ArgumentOutOfRangeException(nameof(_taskPaneEnum), _taskPaneEnum, null);
            }
        }

        private void PreviewMouseDown_Event(object sender, RoutedEventArgs e)
        {
            // Gives the ElementHost WinForms focus on a mouse press when it lacks it, so keyboard
            // input reaches the hosted WPF content.
            if (!WpfHost.Focused)
                WpfHost.Focus();
        }

        public void CleanUp()
        {
            // Unsubscribes only while IsRegistered is true and then clears it, so a second call
            // does nothing.
            if (!IsRegistered) return;

            SizeChanged -= OnSizeChanged;
            IsRegistered = false;
        }
    }
}
