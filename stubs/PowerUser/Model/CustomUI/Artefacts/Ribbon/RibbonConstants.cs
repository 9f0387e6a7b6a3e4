// Replacement for the maker's shared Office library: the ribbon control table and its shared controls.
using System;
using System.Collections.Generic;
using PowerUser.Model.CustomUI.Artefacts.Ribbon.Controls;
using PowerUser.Model.CustomUI.Controls;
using PuCommon.Properties;
using Ids = PowerUser.Model.CustomUI.Artefacts.CustomUiConstants.ConstantsWord;

namespace PowerUser.Model.CustomUI.Artefacts.Ribbon
{
    /// <summary>
    /// The shared controls' getters build a new control on each read: read each once, when the
    /// dictionaries are filled.
    /// </summary>
    public abstract class RibbonConstants : ArtefactConstants
    {
        private const string ON_BUTTON_CLICKED = "OnButtonClicked";
        private const string ON_TOGGLE_BUTTON_CLICKED = "OnToggleButtonClicked";

        /// <summary>
        /// Registers "ribbon" (RibbonObject) and "Power-user" (RibbonTab).
        /// </summary>
        protected void InitializeGeneral()
        {
            Dicts.Add(new Dictionary<string, ControlBase>
            {
                { "ribbon", InitializeProperties(new RibbonObject { Id = "ribbon" }) },
                { "Power-user", InitializeProperties(new RibbonTab { Id = "Power-user", GetLabel = () => Translations.ADD_IN_TAB }) }
            });
        }

        /// <summary>
        /// Registers the free-version controls (renew-licence group, our offers, insert licence key).
        /// </summary>
        protected void InitializeFreeVersion()
        {
            var group = new RibbonGroup
            {
                Id = Ids.FREE_VERSION_GROUP_RENEW_LICENSE,
                GetLabel = () => Translations.LICENSE,
                GetScreentip = () => Translations.LICENSE,
                GetImage = () => "License.png"
            };
            Dicts.Add(new Dictionary<string, ControlBase>
            {
                { group.Id, InitializeProperties(group) },
                { Ids.OUR_OFFERS, CreateButton(Ids.OUR_OFFERS, () => Translations.OUR_OFFERS, () => Translations.OUR_OFFERS_SUPERTIP, "Offers.png") },
                { Ids.FREE_VERSION_INSERT_LICENSE_KEY, CreateButton(Ids.FREE_VERSION_INSERT_LICENSE_KEY, () => Translations.INSERT_LICENSE_KEY, () => Translations.INSERT_LICENSE_KEY_SUPERTIP, "LicenseKey.png") }
            });
        }

        protected RibbonButton BtnUserGuide => CreateButton(Ids.USER_GUIDE, () => Translations.USER_GUIDE, () => Translations.USER_GUIDE_SUPERTIP, "UserGuide.png", true);
        protected RibbonButton BtnYoutube => CreateButton(Ids.YT, () => Translations.VIDEOS, () => Translations.VIDEOS_SUPERTIP, "Videos.png", true);
        protected RibbonButton BtnBlogs => CreateButton(Ids.BLOG, () => Translations.BLOG, () => Translations.BLOG_SUPERTIP, "Blog.png", true);
        protected RibbonSplitButton SplitButtonInformation => InitializeProperties(new RibbonSplitButtonInGroup { Id = Ids.SPLIT_BUTTON_INFORMATION, Keytip = "IN" });
        protected RibbonButton BtnDefaultInformation => CreateButton(new RibbonSplitDefaultButton(), "btnDefaultInformation", () => Translations.INFORMATION, () => Translations.INFORMATION_SUPERTIP, "Information.png", true);
        protected RibbonMenu MenuInformation => InitializeProperties(new RibbonMenu { Id = "menuInformation", GetScreentip = () => Translations.INFORMATION, GetSupertip = () => Translations.INFORMATION_SUPERTIP });
        protected RibbonButton BtnAboutYourPowerUserLicense => CreateButton(Ids.ABOUT, () => Translations.ABOUT_YOUR_LICENSE, () => Translations.ABOUT_YOUR_LICENSE_SUPERTIP, "License.png", true);
        protected RibbonButton BtnRecommendPowerUser => CreateButton(Ids.RECOMMEND, () => Translations.RECOMMEND_TO_A_COLLEAGUE, () => Translations.RECOMMEND_TO_A_COLLEAGUE_SUPERTIP, "Recommend.png", true);
        protected RibbonButton BtnInsertLicenseKey => CreateButton("btnInsertLicenseKey", () => Translations.INSERT_LICENSE_KEY, () => Translations.INSERT_LICENSE_KEY_SUPERTIP, "LicenseKey.png");
        protected RibbonButton BtnSettings => CreateButton(Ids.SETTINGS, () => Translations.SETTINGS, () => Translations.SETTINGS_SUPERTIP, "Settings.png", true);
        protected RibbonSplitButton SplitButtonLibrary => InitializeProperties(new RibbonSplitButtonInGroup { Id = Ids.SPLIT_BUTTON_LIBRARY, Keytip = "LI" });
        protected RibbonButton BtnDefaultLibrary => CreateButton(new RibbonToggleButton(), Ids.DEFAULT_LIBRARY, () => Translations.LIBRARY, () => Translations.LIBRARY_SUPERTIP, "Library.png", true);
        protected RibbonMenu MenuLibrary => InitializeProperties(new RibbonMenu { Id = "menuLibrary", GetScreentip = () => Translations.LIBRARY, GetSupertip = () => Translations.LIBRARY_SUPERTIP });
        protected RibbonButton BtnInsertIcons => CreateButton(Ids.INSERT_ICONS, () => Translations.ICONS, () => Translations.ICONS_SUPERTIP, "Icons.png");
        protected RibbonButton BtnInsertPictures => CreateButton(Ids.INSERT_PICTURES, () => Translations.PICTURES, () => Translations.PICTURES_SUPERTIP, "Pictures.png");
        protected RibbonButton BtnInsertCharts => CreateButton(Ids.INSERT_CHARTS, () => Translations.CHARTS, () => Translations.CHARTS_SUPERTIP, "Charts.png");
        protected RibbonButton BtnInsertMaps => CreateButton(Ids.INSERT_MAPS, () => Translations.MAPS, () => Translations.MAPS_SUPERTIP, "Maps.png");
        protected RibbonButton BtnTabExplorer => CreateButton(new RibbonToggleButton { Keytip = "TE" }, Ids.TAB_EXPLORER, () => Translations.TAB_EXPLORER, () => Translations.TAB_EXPLORER_SUPERTIP, "TabExplorer.png", true);

        private RibbonButton CreateButton(string id, Func<string> label, Func<string> supertip, string image, bool isFreeVersionCompatible = false)
        {
            return CreateButton(new RibbonClassicButton(), id, label, supertip, image, isFreeVersionCompatible);
        }

        /// <summary>
        /// The label is also the screentip; toggle buttons call OnToggleButtonClicked.
        /// </summary>
        private RibbonButton CreateButton(RibbonButton button, string id, Func<string> label, Func<string> supertip, string image, bool isFreeVersionCompatible)
        {
            button.Id = id;
            button.OnAction = button is RibbonToggleButton ? ON_TOGGLE_BUTTON_CLICKED : ON_BUTTON_CLICKED;
            button.GetLabel = label;
            button.GetScreentip = label;
            button.GetSupertip = supertip;
            button.GetImage = () => image;
            button.IsFreeVersionCompatible = isFreeVersionCompatible;
            return InitializeProperties(button);
        }
    }
}
