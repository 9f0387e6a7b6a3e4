// Stand-in for Word (host program): the add-in runtime (custom task panes, add-in base with load and unload).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPane : IDisposable
    {
        private bool _visible;
        private bool _controlCreated;

        internal CustomTaskPane(UserControl control, string title, object window)
        {
            Control = control;
            Title = title;
            Window = window;
        }

        public event EventHandler VisibleChanged;

        public UserControl Control { get; }

        public string Title { get; }

        public object Window { get; }

        public MsoCTPDockPosition DockPosition { get; set; } = MsoCTPDockPosition.msoCTPDockPositionRight;

        public int Width { get; set; } = 300;

        public int Height { get; set; } = 300;

        /// <summary>The first time the pane is shown its control is created, so the control's Load runs.</summary>
        public bool Visible
        {
            get => _visible;
            set
            {
                if (_visible == value) return;
                _visible = value;
                if (value && !_controlCreated)
                {
                    _controlCreated = true;
                    Control.CreateControl();
                }
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            Control.Dispose();
        }
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        private readonly List<CustomTaskPane> _panes = new List<CustomTaskPane>();

        public CustomTaskPane Add(UserControl control, string title, object window)
        {
            var pane = new CustomTaskPane(control, title, window);
            _panes.Add(pane);
            return pane;
        }

        /// <summary>Removes the pane and disposes it.</summary>
        public bool Remove(CustomTaskPane customTaskPane)
        {
            if (!_panes.Remove(customTaskPane)) return false;
            customTaskPane.Dispose();
            return true;
        }

        public IEnumerator<CustomTaskPane> GetEnumerator() => _panes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Base of an add-in; Load, Start and Unload do what the runtime does when Word loads or unloads it.</summary>
    public abstract class AddInBase
    {
        public event EventHandler Startup;

        public event EventHandler Shutdown;

        public Interop.Word.Application Application { get; private set; }

        public CustomTaskPaneCollection CustomTaskPanes { get; } = new CustomTaskPaneCollection();

        /// <summary>Binds Word and returns the ribbon object, which Word asks for its XML at once, before Start.</summary>
        public IRibbonExtensibility Load(Interop.Word.Application application)
        {
            Application = application;
            return CreateRibbonExtensibilityObject();
        }

        /// <summary>Raises Startup, once Word has the ribbon XML.</summary>
        public void Start()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        public void Unload()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected virtual IRibbonExtensibility CreateRibbonExtensibilityObject() => null;
    }
}
