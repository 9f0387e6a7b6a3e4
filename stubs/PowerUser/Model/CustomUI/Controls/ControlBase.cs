// Replacement for the maker's shared Office library: the base of every custom UI control.
using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// The customUI element name (button, menu, group...).
        /// </summary>
        protected abstract string ElementName { get; }
        protected virtual bool HasGetVisible => true;
        protected virtual bool HasGetEnabled => false;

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
            var element = new XElement(CustomUi.Namespace + ElementName, new XAttribute("id", Id));
            AddAttribute(element, "getLabel", GetLabel != null);
            AddAttribute(element, "getScreentip", GetScreentip != null);
            AddAttribute(element, "getSupertip", GetSupertip != null);
            AddAttribute(element, "getImage", GetImage != null);
            AddAttribute(element, "getVisible", HasGetVisible);
            AddAttribute(element, "getEnabled", HasGetEnabled);
            if (Keytip != null)
            {
                element.Add(new XAttribute("keytip", Keytip));
            }
            if (OnAction != null)
            {
                element.Add(new XAttribute("onAction", OnAction));
            }
            element.Add(Children.Select(c => c.ToXml()));
            return element;
        }

        /// <summary>
        /// A callback attribute: getLabel="GetLabel" and so on.
        /// </summary>
        protected static void AddAttribute(XElement element, string callback, bool condition)
        {
            if (condition)
            {
                element.SetAttributeValue(callback, char.ToUpperInvariant(callback[0]) + callback.Substring(1));
            }
        }

        /// <summary>
        /// An element without id or callbacks that only holds the children (ribbon, tabs...).
        /// </summary>
        protected XElement ToContainerXml()
        {
            return new XElement(CustomUi.Namespace + ElementName, Children.Select(c => c.ToXml()));
        }
    }

    public class Button : ControlBase
    {
        protected override string ElementName => "button";
        protected override bool HasGetEnabled => true;
    }

    public class Menu : ControlBase
    {
        protected override string ElementName => "menu";
    }
}
