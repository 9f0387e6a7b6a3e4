// Replacement for the maker's shared Office library: the parts of the custom UI (ribbon, backstage, context menus).
using PowerUser.Model.CustomUI.Interfaces;

namespace PowerUser.Model.CustomUI.Artefacts
{
    public class PuArtefact
    {
        public PuArtefact(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public static class PuArtefactsManager
    {
        public static PuArtefact RibbonArtefact { get; } = new PuArtefact("ribbon");
        public static PuArtefact BackstageArtefact { get; } = new PuArtefact("backstage");
        public static PuArtefact ContextMenusArtefact { get; } = new PuArtefact("contextMenus");
    }

    /// <summary>
    /// Builds the control tree of one part of the custom UI.
    /// </summary>
    public interface IArtefact
    {
        IControlContainer GetArtefact(PuArtefact artefact);
    }
}
