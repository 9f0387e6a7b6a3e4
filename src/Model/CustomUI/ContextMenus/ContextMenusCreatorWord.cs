using System;
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Interfaces;

namespace CalreNix.Model.CustomUI.ContextMenus
{
    /// <summary>
    /// Builds the context-menu tree from ContextMenusConstantsWord.
    /// </summary>
    internal class ContextMenusCreatorWord : IArtefact
    {
        public IControlContainer GetArtefact(PuArtefact artefact)
        {
            throw new NotImplementedException();
        }
    }
}
