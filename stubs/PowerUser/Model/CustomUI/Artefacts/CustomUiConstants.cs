// Replacement for the maker's shared Office library: control lookup and control ids.
using System.Collections.Generic;
using PowerUser.Model.CustomUI.Controls;
using PowerUser.Model.Helpers;
using PuCommon.Properties;

namespace PowerUser.Model.CustomUI.Artefacts
{
    public static class CustomUiConstants
    {
        public static T GetCustomUiControl<T>(string id)
        {
            return (T)(object)GetCustomUiControl(id);
        }

        /// <summary>
        /// Searches the current application's ribbon, context-menu and backstage tables; throws
        /// KeyNotFoundException when the id is absent.
        /// </summary>
        public static ControlBase GetCustomUiControl(string id)
        {
            var application = OfficeGlobals.Instance.PuOfficeApplication;
            var control = application.RibbonConstants.GetControl(id)
                          ?? application.ContextMenusConstants.GetControl(id)
                          ?? application.BackstageConstants.GetControl(id);
            if (control == null)
            {
                throw new KeyNotFoundException(string.Format(Translations.THIS_BUTTON_IS_NOT_KNOWN_COLON_X, id));
            }
            return control;
        }

        public static class ConstantsWord
        {
            public const string DEFAULT_HELP = "btnDefaultHelp";
            public const string FIND = "btnFind";
            public const string WORD_SHORTCUTS = "btnWordShortcuts";
            public const string INSERT_WORD_TEMPLATES = "btnInsertWordTemplates";
            public const string INSERT_ICONS = "btnInsertIcons";
            public const string INSERT_PICTURES = "btnInsertPictures";
            public const string INSERT_CHARTS = "btnInsertCharts";
            public const string INSERT_MAPS = "btnInsertMaps";
            public const string SEND_AS_EMAIL = "btnFileSendAsAttachment";
            public const string DEFAULT_LIBRARY = "btnDefaultLibrary";
            public const string TAB_EXPLORER = "btnTabExplorer";
            public const string GROUP_HELP = "groupHelp";
            public const string GROUP_INSERT = "groupInsert";
            public const string GROUP_FILE = "groupFile";
            public const string SPLIT_BUTTON_HELP = "splitButtonHelp";
            public const string SPLIT_BUTTON_INFORMATION = "splitButtonInformation";
            public const string SPLIT_BUTTON_LIBRARY = "splitButtonLibrary";
            public const string USER_GUIDE = "btnUserGuide";
            public const string YT = "btnYoutube";
            public const string BLOG = "btnBlogs";
            public const string ABOUT = "btnAboutYourPowerUserLicense";
            public const string RECOMMEND = "btnRecommendPowerUser";
            public const string SETTINGS = "BtnSettings";
            /// <summary>
            /// Id prefix of the free-version copies of controls.
            /// </summary>
            public const string FREE_VERSION = "FREE_VERSION_";
            public const string FREE_VERSION_GROUP_RENEW_LICENSE = FREE_VERSION + "groupRenewLicense";
            public const string OUR_OFFERS = FREE_VERSION + "btnOurOffers";
            public const string FREE_VERSION_INSERT_LICENSE_KEY = FREE_VERSION + "btnInsertLicenseKey";
        }

        public static class ContextMenu
        {
            public static class GroupIconStyle
            {
                public const string GROUP_ICON_STYLE_ITEM_1 = "CONTEXT_MENU_GROUP_UPDATE_ICON_STYLE_1";
                public const string GROUP_ICON_STYLE_ITEM_2 = "CONTEXT_MENU_GROUP_UPDATE_ICON_STYLE_2";
                public const string GROUP_ICON_STYLE_ITEM_3 = "CONTEXT_MENU_GROUP_UPDATE_ICON_STYLE_3";
                public const string GROUP_ICON_STYLE_ITEM_4 = "CONTEXT_MENU_GROUP_UPDATE_ICON_STYLE_4";
                public const string GROUP_ICON_STYLE_ITEM_5 = "CONTEXT_MENU_GROUP_UPDATE_ICON_STYLE_5";
                public const string GROUP_ICON_STYLE_ITEM_6 = "CONTEXT_MENU_GROUP_UPDATE_ICON_STYLE_6";
                public const string GROUP_ICON_STYLE_ITEM_7 = "CONTEXT_MENU_GROUP_UPDATE_ICON_STYLE_7";
            }

            public static class ShapeIconStyle
            {
                public const string SHAPE_ICON_STYLE_ITEM_1 = "CONTEXT_MENU_SHAPE_UPDATE_ICON_STYLE_1";
                public const string SHAPE_ICON_STYLE_ITEM_2 = "CONTEXT_MENU_SHAPE_UPDATE_ICON_STYLE_2";
                public const string SHAPE_ICON_STYLE_ITEM_3 = "CONTEXT_MENU_SHAPE_UPDATE_ICON_STYLE_3";
                public const string SHAPE_ICON_STYLE_ITEM_4 = "CONTEXT_MENU_SHAPE_UPDATE_ICON_STYLE_4";
                public const string SHAPE_ICON_STYLE_ITEM_5 = "CONTEXT_MENU_SHAPE_UPDATE_ICON_STYLE_5";
                public const string SHAPE_ICON_STYLE_ITEM_6 = "CONTEXT_MENU_SHAPE_UPDATE_ICON_STYLE_6";
                public const string SHAPE_ICON_STYLE_ITEM_7 = "CONTEXT_MENU_SHAPE_UPDATE_ICON_STYLE_7";
            }

            public static class FreeFormIconStyle
            {
                public const string FREE_FORM_ICON_STYLE_ITEM_1 = "CONTEXT_MENU_FREE_FORM_UPDATE_ICON_STYLE_1";
                public const string FREE_FORM_ICON_STYLE_ITEM_2 = "CONTEXT_MENU_FREE_FORM_UPDATE_ICON_STYLE_2";
                public const string FREE_FORM_ICON_STYLE_ITEM_3 = "CONTEXT_MENU_FREE_FORM_UPDATE_ICON_STYLE_3";
                public const string FREE_FORM_ICON_STYLE_ITEM_4 = "CONTEXT_MENU_FREE_FORM_UPDATE_ICON_STYLE_4";
                public const string FREE_FORM_ICON_STYLE_ITEM_5 = "CONTEXT_MENU_FREE_FORM_UPDATE_ICON_STYLE_5";
                public const string FREE_FORM_ICON_STYLE_ITEM_6 = "CONTEXT_MENU_FREE_FORM_UPDATE_ICON_STYLE_6";
                public const string FREE_FORM_ICON_STYLE_ITEM_7 = "CONTEXT_MENU_FREE_FORM_UPDATE_ICON_STYLE_7";
            }
        }
    }
}
