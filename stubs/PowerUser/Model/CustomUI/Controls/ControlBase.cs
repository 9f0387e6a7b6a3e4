// Replacement for the maker's shared Office library: the base of every custom UI control.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PowerUser.Model.CustomUI.Interfaces;
using PowerUser.Model.CustomUI.Interfaces.Support;

namespace PowerUser.Model.CustomUI.Controls
{
    /// <summary>
    /// One ribbon, backstage or context-menu control and its children.
    /// </summary>
    public abstract class ControlBase : IControlContainer, ISupportId, ISupportGetImage
    {
        public string Id { get; set; }
        public Func<string> GetLabel { get; set; }
        public Func<string> GetScreentip { get; set; }
        public Func<string> GetSupertip { get; set; }
        public Func<string> GetImage { get; set; }
        public string Keytip { get; set; }
        public string OnAction { get; set; }
        public bool IsFreeVersionCompatible { get; set; }
        public bool IsFreeVersionSpecific { get; set; }
        public Action ExecuteAction { get; set; }
        /// <summary>
        /// Null: the action manager decides.
        /// </summary>
        public Func<bool> GetVisible { get; set; }
        public List<IControlContainer> Children { get; } = new List<IControlContainer>();

        public void AddChildren(IControlContainer child)
        {
            Children.Add(child);
        }

        public void AddChildren(IEnumerable<IControlContainer> children)
        {
            Children.AddRange(children);
        }

        /// <summary>
        /// The control's customUI element with its callback attributes and children.
        /// </summary>
        public virtual XElement ToXml()
        {
            throw new NotImplementedException();
        }
    }

    public class Button : ControlBase
    {
    }

    public class Menu : ControlBase
    {
    }
}
