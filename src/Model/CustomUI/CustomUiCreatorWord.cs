/*
 * Builds the Word add-in's custom UI by adding artefacts from three creators to the given
 * CustomUi. The ribbon is always added. The backstage and context menus are added only when the
 * running Office version is at least Office365. The ribbon always comes first, so it is the first
 * child.
 */
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.Helpers;
using CalreNix.Model.CustomUI.Backstage;
using CalreNix.Model.CustomUI.ContextMenus;
using CalreNix.Model.CustomUI.Ribbon;

// ReSharper disable once CheckNamespace
namespace CalreNix.Model.CustomUI
{
    internal class CustomUiCreatorWord : CustomUiCreator
    {
        #region Override methods from CustomUiCreator

        public override void GetCustomUi(PowerUser.Model.CustomUI.CustomUi customUi)
        {
            var ribbon = new RibbonCreatorWord().GetArtefact(PuArtefactsManager.RibbonArtefact);
            customUi.AddChildren(ribbon);
            // The comparison uses the enum's order, so every version declared after Office365 in
            // the enum also gets the backstage and context menus.
            if (OfficeGlobals.Instance.PuOfficeApplication.OfficeVersion >= PowerUser.Model.Enums.OfficeVersion.Office365)
            {
                var backstage = new BackstageCreatorWord().GetArtefact(PuArtefactsManager.BackstageArtefact);
                customUi.AddChildren(backstage);

                var contextMenu = new ContextMenusCreatorWord().GetArtefact(PuArtefactsManager.ContextMenusArtefact);
                customUi.AddChildren(contextMenu);
            }
        }
        #endregion
    }
}
