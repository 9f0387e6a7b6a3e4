// Replacement for the maker's shared Office library: the ribbon control table and its shared controls.
using System;
using PowerUser.Model.CustomUI.Artefacts.Ribbon.Controls;

namespace PowerUser.Model.CustomUI.Artefacts.Ribbon
{
    public abstract class RibbonConstants : ArtefactConstants
    {
        /// <summary>
        /// Registers "ribbon" (RibbonObject) and "Power-user" (RibbonTab).
        /// </summary>
        protected void InitializeGeneral()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Registers the free-version controls (renew-licence group, our offers, insert licence key).
        /// </summary>
        protected void InitializeFreeVersion()
        {
            throw new NotImplementedException();
        }

        protected RibbonButton BtnUserGuide => throw new NotImplementedException();
        protected RibbonButton BtnYoutube => throw new NotImplementedException();
        protected RibbonButton BtnBlogs => throw new NotImplementedException();
        protected RibbonSplitButton SplitButtonInformation => throw new NotImplementedException();
        protected RibbonButton BtnDefaultInformation => throw new NotImplementedException();
        protected RibbonMenu MenuInformation => throw new NotImplementedException();
        protected RibbonButton BtnAboutYourPowerUserLicense => throw new NotImplementedException();
        protected RibbonButton BtnRecommendPowerUser => throw new NotImplementedException();
        protected RibbonButton BtnInsertLicenseKey => throw new NotImplementedException();
        protected RibbonButton BtnSettings => throw new NotImplementedException();
        protected RibbonSplitButton SplitButtonLibrary => throw new NotImplementedException();
        protected RibbonButton BtnDefaultLibrary => throw new NotImplementedException();
        protected RibbonMenu MenuLibrary => throw new NotImplementedException();
        protected RibbonButton BtnInsertIcons => throw new NotImplementedException();
        protected RibbonButton BtnInsertPictures => throw new NotImplementedException();
        protected RibbonButton BtnInsertCharts => throw new NotImplementedException();
        protected RibbonButton BtnInsertMaps => throw new NotImplementedException();
        protected RibbonButton BtnTabExplorer => throw new NotImplementedException();
    }
}
