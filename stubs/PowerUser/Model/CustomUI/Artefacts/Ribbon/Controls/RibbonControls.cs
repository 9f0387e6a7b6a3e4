// Replacement for the maker's shared Office library: ribbon controls.
using PowerUser.Model.CustomUI.Controls;

namespace PowerUser.Model.CustomUI.Artefacts.Ribbon.Controls
{
    public class RibbonObject : ControlBase
    {
    }

    public class RibbonTabs : ControlBase
    {
    }

    public class RibbonTab : ControlBase
    {
    }

    public class RibbonGroup : ControlBase
    {
        public bool AutoScale { get; set; }
    }

    public class RibbonSplitButton : ControlBase
    {
    }

    public class RibbonSplitButtonInGroup : RibbonSplitButton
    {
    }

    public class RibbonButton : ControlBase
    {
    }

    public class RibbonSplitDefaultButton : RibbonButton
    {
    }

    public class RibbonClassicButton : RibbonButton
    {
    }

    public class RibbonMenu : ControlBase
    {
    }
}
