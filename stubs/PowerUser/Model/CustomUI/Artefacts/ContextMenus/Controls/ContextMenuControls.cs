// Replacement for the maker's shared Office library: context-menu controls.
using PowerUser.Model.CustomUI.Controls;

namespace PowerUser.Model.CustomUI.Artefacts.ContextMenus.Controls
{
    public class ContextMenuObject : ControlBase
    {
        /// <summary>
        /// True for a built-in Office menu that gets extended.
        /// </summary>
        public bool IsIdMso { get; set; }
    }

    public class ContextMenuGallery : ControlBase
    {
    }

    public class ContextMenuMenu : Menu
    {
    }

    public class ContextMenuButton : Button
    {
    }
}
