// Replacement for the maker's shared Office library: the root of the custom UI XML.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PowerUser.Model.CustomUI.Interfaces;

namespace PowerUser.Model.CustomUI
{
    public class CustomUi
    {
        public static readonly XNamespace Namespace = "http://schemas.microsoft.com/office/2009/07/customui";

        public List<IControlContainer> Children { get; } = new List<IControlContainer>();

        public void AddChildren(IControlContainer child)
        {
            Children.Add(child);
        }

        /// <summary>
        /// The customUI document (2009/07 namespace, onLoad="OnRibbonLoad").
        /// </summary>
        public string ToXml()
        {
            return new XElement(Namespace + "customUI", new XAttribute("onLoad", "OnRibbonLoad"), Children.Select(c => c.ToXml())).ToString();
        }
    }
}
