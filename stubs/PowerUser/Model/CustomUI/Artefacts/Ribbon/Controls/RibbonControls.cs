// Replacement for the maker's shared Office library: ribbon controls.
using System.Linq;
using System.Xml.Linq;
using PowerUser.Model.CustomUI.Controls;

namespace PowerUser.Model.CustomUI.Artefacts.Ribbon.Controls
{
    public class RibbonObject : ControlBase
    {
        protected override string ElementName => "ribbon";

        public override XElement ToXml() => ToContainerXml();
    }

    public class RibbonTabs : ControlBase
    {
        protected override string ElementName => "tabs";

        public override XElement ToXml() => ToContainerXml();
    }

    public class RibbonTab : ControlBase
    {
        protected override string ElementName => "tab";
        protected override bool HasGetVisible => false;
    }

    public class RibbonGroup : ControlBase
    {
        public bool AutoScale { get; set; }
        protected override string ElementName => "group";

        /// <summary>
        /// Only controls placed directly in a group can change size.
        /// </summary>
        public override XElement ToXml()
        {
            var element = base.ToXml();
            if (AutoScale)
            {
                element.Add(new XAttribute("autoScale", "true"));
            }
            foreach (var child in element.Elements().Where(e => e.Name.LocalName != "menu"))
            {
                AddAttribute(child, "getSize", true);
            }
            return element;
        }
    }

    public class RibbonSplitButton : ControlBase
    {
        protected override string ElementName => "splitButton";
        protected override bool HasGetEnabled => true;

        /// <summary>
        /// The default button and the menu show whenever the split button does.
        /// </summary>
        public override XElement ToXml()
        {
            var element = base.ToXml();
            foreach (var child in element.Elements())
            {
                child.SetAttributeValue("getVisible", null);
            }
            return element;
        }
    }

    public class RibbonSplitButtonInGroup : RibbonSplitButton
    {
    }

    public class RibbonButton : ControlBase
    {
        protected override string ElementName => "button";
        protected override bool HasGetEnabled => true;
    }

    public class RibbonSplitDefaultButton : RibbonButton
    {
    }

    public class RibbonClassicButton : RibbonButton
    {
    }

    /// <summary>
    /// A button that stays pressed (onAction OnToggleButtonClicked, getPressed).
    /// </summary>
    public class RibbonToggleButton : RibbonButton
    {
        protected override string ElementName => "toggleButton";

        public override XElement ToXml()
        {
            var element = base.ToXml();
            AddAttribute(element, "getPressed", true);
            return element;
        }
    }

    public class RibbonMenu : ControlBase
    {
        protected override string ElementName => "menu";
    }
}
