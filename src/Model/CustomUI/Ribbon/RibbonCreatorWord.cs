/*
 * Assembles the Word ribbon tree from controls fetched by key. GetArtefact takes the ribbon root
 * and adds a tab container, which holds a single Power-user tab with four groups. Each Create
 * method asks GetControlBase for controls by the id strings registered in RibbonConstantsWord and
 * nests them. It then hands the finished child list to the group in one AddChildren call. Each
 * split button receives its default button before its menu.
 */
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Artefacts.Ribbon;
using PowerUser.Model.CustomUI.Artefacts.Ribbon.Controls;
using PowerUser.Model.CustomUI.ControlFactory;
using PowerUser.Model.CustomUI.Controls;
using PowerUser.Model.CustomUI.Interfaces;
using System.Collections.Generic;

namespace CalreNix.Model.CustomUI.Ribbon
{
    internal class RibbonCreatorWord : RibbonCreator, IArtefact
    {
        public IControlContainer GetArtefact(PuArtefact artefact)
        {
            // The root comes from CustomUiConstants under the key ribbon, not from GetControlBase
            // like the rest of the tree.
            var controlObject = CustomUiConstants.GetCustomUiControl<RibbonObject>("ribbon");
            controlObject.AddChildren(CreateTabs());
            return controlObject;
        }

        private IControlContainer CreateTabs()
        {
            var controlObject = new RibbonTabs();
            // The tab is looked up by the key Power-user and receives all four groups before it is
            // added to the tab container.
            var tabPowerUser = GetControlBase<RibbonTab>("Power-user");
            tabPowerUser.AddChildren(CreatePowerUserGroups());
            controlObject.AddChildren(tabPowerUser);
            return controlObject;
        }

        #region PowerUser

        /// <summary>
        /// The list order is help, renew license, insert, file, and the whole list goes to the tab
        /// in one AddChildren call.
        /// </summary>
        private List<IControlContainer> CreatePowerUserGroups()
        {
            var containers = new List<IControlContainer>
            {
                CreateGroupHelp(),
                CreateGroupRenewLicense(),
                CreateGroupInsert(),
                CreateGroupFile()
            };
            return containers;
        }

        private IControlContainer CreateGroupHelp()
        {
            var groupHelp = GetControlBase<RibbonGroup>("groupHelp");
            var controls = new List<ControlBase>();

            var splitButtonHelp = GetControlBase<RibbonSplitButton>("splitButtonHelp");
            // The default button is added before the menu, because the Office custom UI schema has
            // a split button hold its button first and its menu second.
            splitButtonHelp.AddChildren(GetControlBase("btnDefaultHelp"));
            var menuHelp = GetControlBase<RibbonMenu>("menuHelp");
            menuHelp.AddChildren(GetControlBase("btnFind"));
            menuHelp.AddChildren(GetControlBase("btnUserGuide"));
            menuHelp.AddChildren(GetControlBase("btnYoutube"));
            menuHelp.AddChildren(GetControlBase("btnWordShortcuts"));
            menuHelp.AddChildren(GetControlBase("btnBlogs"));
            splitButtonHelp.AddChildren(menuHelp);
            controls.Add(splitButtonHelp);

            var splitButtonInformation = GetControlBase<RibbonSplitButton>("splitButtonInformation");
            splitButtonInformation.AddChildren(GetControlBase("btnDefaultInformation"));
            var menuInformation = GetControlBase<RibbonMenu>("menuInformation");
            menuInformation.AddChildren(GetControlBase("btnAboutYourPowerUserLicense"));
            menuInformation.AddChildren(GetControlBase("btnRecommendPowerUser"));
            menuInformation.AddChildren(GetControlBase("btnInsertLicenseKey"));
            splitButtonInformation.AddChildren(menuInformation);
            controls.Add(splitButtonInformation);

            // The settings button sits directly in the group after the two split buttons, fetched
            // with the capitalised key it was registered under.
            controls.Add(GetControlBase("BtnSettings"));


            // All three controls reach the group together, in the order they were added to the
            // list.
            groupHelp.AddChildren(controls);
            return groupHelp;
        }

        private IControlContainer CreateGroupInsert()
        {
            var groupInsert = GetControlBase<RibbonGroup>("groupInsert");
            var controls = new List<ControlBase>();

            var splitButtonLibrary = GetControlBase<RibbonSplitButton>("splitButtonLibrary");
            splitButtonLibrary.AddChildren(GetControlBase("btnDefaultLibrary"));
            var menuLibrary = GetControlBase<RibbonMenu>("menuLibrary");
            // Five entries are added to the library menu in this order before the menu joins the
            // split button.
            menuLibrary.AddChildren(GetControlBase("btnInsertWordTemplates"));
            menuLibrary.AddChildren(GetControlBase("btnInsertIcons"));
            menuLibrary.AddChildren(GetControlBase("btnInsertPictures"));
            menuLibrary.AddChildren(GetControlBase("btnInsertCharts"));
            menuLibrary.AddChildren(GetControlBase("btnInsertMaps"));
            splitButtonLibrary.AddChildren(menuLibrary);
            controls.Add(splitButtonLibrary);

            groupInsert.AddChildren(controls);
            return groupInsert;
        }

        private IControlContainer CreateGroupFile()
        {
            var groupFile = GetControlBase<RibbonGroup>("groupFile");
            // The file group has no split button, so its two buttons are added to it directly.
            var controls = new List<ControlBase>
            {
                GetControlBase("btnFileSendAsAttachment"),
                GetControlBase("btnTabExplorer")
            };
            groupFile.AddChildren(controls);
            return groupFile;
        }

        #endregion
    }
}
