// Replacement for the maker's shared Office library: context-menu controls.
using System.Linq;
using System.Xml.Linq;
using PowerUser.Model.CustomUI.Controls;

namespace PowerUser.Model.CustomUI.Artefacts.ContextMenus.Controls
{
    /// <summary>
    /// The contextMenus element holding the menus.
    /// </summary>
    public class ContextMenuCollection : ControlBase
    {
        protected override string ElementName => "contextMenus";

        public override XElement ToXml() => ToContainerXml();
    }

    public class ContextMenuObject : ControlBase
    {
        /// <summary>
        /// True for a built-in Office menu that gets extended.
        /// </summary>
        public bool IsIdMso { get; set; }
        protected override string ElementName => "contextMenu";

        public override XElement ToXml()
        {
            return new XElement(CustomUi.Namespace + ElementName, new XAttribute(IsIdMso ? "idMso" : "id", Id), Children.Select(c => c.ToXml()));
        }
    }

    /// <summary>
    /// Its items are its children; a click calls onAction with the item's id.
    /// </summary>
    public class ContextMenuGallery : ControlBase
    {
        protected override string ElementName => "gallery";
        protected override bool HasGetEnabled => true;
    }

    /// <summary>
    /// A gallery item: its label is written when the XML is made.
    /// </summary>
    public class ContextMenuGalleryItem : ControlBase
    {
        protected override string ElementName => "item";

        public override XElement ToXml()
        {
            return new XElement(CustomUi.Namespace + ElementName, new XAttribute("id", Id), new XAttribute("label", GetLabel?.Invoke() ?? string.Empty));
        }
    }

    public class ContextMenuMenu : Menu
    {
    }

    public class ContextMenuButton : Button
    {
    }
}
