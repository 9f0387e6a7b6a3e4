/*
 * Gives Word's backstage tree by fetching the control registered under the id "backstage", the one
 * entry that BackstageConstantsWord adds.
 */
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Artefacts.Backstage;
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
            return CustomUiConstants.GetCustomUiControl<BackstageObject>("backstage");
        }
    }
}
