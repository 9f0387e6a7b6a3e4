using System;
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Interfaces;

namespace CalreNix.Model.CustomUI.Backstage
{
    /// <summary>
    /// Builds the backstage tree (Office365 and later).
    /// </summary>
    internal class BackstageCreatorWord : IArtefact
    {
        public IControlContainer GetArtefact(PuArtefact artefact)
        {
            throw new NotImplementedException();
        }
    }
}
