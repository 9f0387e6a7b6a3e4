/*
 * Builds the catalogue of Word ribbon controls. Each property constructs a fresh control with its
 * id, callback name, text delegates and image, then passes it through InitializeProperties.
 * InitializeDicts stores the results under string keys in three dictionaries and appends each
 * dictionary to Dicts. RibbonCreatorWord builds its tree by passing these same key strings to
 * GetControlBase, so each key here must match its lookup there exactly. Text arrives as delegates
 * from the three Word text classes, so it is resolved when a delegate is invoked, not when the
 * catalogue is built.
 */
using System.Collections.Generic;
using PowerUser.Model.CustomUI.Artefacts.Ribbon;
using PowerUser.Model.CustomUI.Artefacts.Ribbon.Controls;
using PowerUser.Model.CustomUI.Controls;
using PowerUser.Model.CustomUI.Interfaces;
using CalreNix.Model.CustomUI.Ribbon.Properties;

namespace CalreNix.Model.CustomUI.Ribbon
{
    internal class RibbonConstantsWord : RibbonConstants, IRibbonConstantWord
    {
        /// <summary>
        /// Each dictionary is filled before it is added to Dicts. InitializeGeneral runs first and
        /// InitializeFreeVersion runs last, and neither is followed by a Dicts.Add in this method.
        /// </summary>
        protected override void InitializeDicts()
        {
            InitializeGeneral();
            InitializeHelp();
            Dicts.Add(_dictHelp);
            InitializeInsert();
            Dicts.Add(_dictInsert);
            InitializeFile();
            Dicts.Add(_dictFile);
            InitializeFreeVersion();
        }

        /// <summary>
        /// Registers the help group, its two split buttons with their default buttons and menus,
        /// the menu entries and the settings button. Each property is read once here, and since
        /// every getter builds a new object, the dictionary keeps that one instance.
        /// </summary>
        private void InitializeHelp()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so a duplicated key or a
            // second call on the same instance fails.
            _dictHelp.Add("groupHelp", GroupHelp);
            _dictHelp.Add("splitButtonHelp", SplitButtonHelp);
            _dictHelp.Add("btnDefaultHelp", BtnDefaultHelp);
            _dictHelp.Add("menuHelp", MenuHelp);
            _dictHelp.Add("btnFind", BtnFind);
            _dictHelp.Add("btnUserGuide", BtnUserGuide);
            _dictHelp.Add("btnYoutube", BtnYoutube);
            _dictHelp.Add("btnWordShortcuts", BtnWordShortcuts);
            _dictHelp.Add("btnBlogs", BtnBlogs);
            _dictHelp.Add("splitButtonInformation", SplitButtonInformation);
            _dictHelp.Add("btnDefaultInformation", BtnDefaultInformation);
            _dictHelp.Add("menuInformation", MenuInformation);
            _dictHelp.Add("btnAboutYourPowerUserLicense", BtnAboutYourPowerUserLicense);
            _dictHelp.Add("btnRecommendPowerUser", BtnRecommendPowerUser);
            _dictHelp.Add("btnInsertLicenseKey", BtnInsertLicenseKey);
            // Unlike its neighbours, this key starts with a capital B. The default string comparer
            // is case-sensitive, so lookups must use "BtnSettings" exactly, as CreateGroupHelp
            // does.
            _dictHelp.Add("BtnSettings", BtnSettings);
        }

        /// <summary>
        /// Registers the insert group, its library split button with default button and menu, and
        /// the five insert entries.
        /// </summary>
        private void InitializeInsert()
        {
            _dictInsert.Add("groupInsert", GroupInsert);
            _dictInsert.Add("splitButtonLibrary", SplitButtonLibrary);
            _dictInsert.Add("btnDefaultLibrary", BtnDefaultLibrary);
            _dictInsert.Add("menuLibrary", MenuLibrary);
            _dictInsert.Add("btnInsertWordTemplates", BtnInsertWordTemplates);
            _dictInsert.Add("btnInsertIcons", BtnInsertIcons);
            _dictInsert.Add("btnInsertPictures", BtnInsertPictures);
            _dictInsert.Add("btnInsertCharts", BtnInsertCharts);
            _dictInsert.Add("btnInsertMaps", BtnInsertMaps);
        }

        /// <summary>
        /// Registers the file group and its two buttons. The send-as-attachment entry is stored
        /// under the key btnFileSendAsAttachment, while its property is named FileSendAsAttachment.
        /// </summary>
        private void InitializeFile()
        {
            _dictFile.Add("groupFile", GroupFile);
            _dictFile.Add("btnFileSendAsAttachment", FileSendAsAttachment);
            _dictFile.Add("btnTabExplorer", BtnTabExplorer);
        }

        #region Help

        /// <summary>
        /// Holds the help controls keyed by id string. InitializeHelp fills it, and InitializeDicts
        /// adds it to Dicts first.
        /// </summary>
        private readonly Dictionary<string, ControlBase> _dictHelp = new Dictionary<string, ControlBase>();

        /// <summary>
        /// Returns a new group on every read. The image delegate returns a fixed file name, and the
        /// text delegates defer to the Word text classes.
        /// </summary>
        private RibbonGroup GroupHelp
        {
            get
            {
                var controlObject = new RibbonGroup()
                {
                    Id = "groupHelp",
                    GetLabel = RibbonConstantsLabelsWord.groupHelp,
                    GetScreentip = RibbonConstantsScreentipWord.groupHelp,
                    GetSupertip = RibbonConstantsSupertipWord.groupHelp,
                    GetImage = () => "Information.png"
                };
                return InitializeProperties(controlObject);
            }
        }

        /// <summary>
        /// Carries only an id and the keytip HI. CreateGroupHelp adds its children: the default
        /// button first, then the help menu.
        /// </summary>
        protected RibbonSplitButton SplitButtonHelp
        {
            get
            {
                var controlObject = new RibbonSplitButtonInGroup()
                {
                    Id = "splitButtonHelp",
                    Keytip = "HI"
                };
                return InitializeProperties(controlObject);
            }
        }

        /// <summary>
        /// Its label delegate yields an empty string, while its screentip yields the proper-case
        /// help text. Clicks name the callback OnButtonClicked.
        /// </summary>
        protected RibbonButton BtnDefaultHelp
        {
            get
            {
                var controlObject = new RibbonSplitDefaultButton()
                {
                    Id = "btnDefaultHelp",
                    OnAction = "OnButtonClicked",
                    GetLabel = RibbonConstantsLabelsWord.btnDefaultHelp,
                    GetScreentip = RibbonConstantsScreentipWord.btnDefaultHelp,
                    GetSupertip = RibbonConstantsSupertipWord.btnDefaultHelp,
                    GetImage = () => "Find_Blue.png"
                };
                return InitializeProperties(controlObject);
            }
        }

        /// <summary>
        /// Sets no label or image delegate, only a screentip and a supertip, and the screentip
        /// delegate yields an empty string.
        /// </summary>
        protected RibbonMenu MenuHelp
        {
            get
            {
                var controlObject = InitializeProperties(new RibbonMenu()
                {
                    Id = "menuHelp",
                    GetScreentip = RibbonConstantsScreentipWord.menuHelp,
                    GetSupertip = RibbonConstantsSupertipWord.menuHelp
                });
                return controlObject;
            }
        }

        private RibbonButton BtnFind
        {
            get
            {
                var controlObject = new RibbonClassicButton()
                {
                    Id = "btnFind",
                    OnAction = "OnButtonClicked",
                    GetLabel = RibbonConstantsLabelsWord.btnFind,
                    GetScreentip = RibbonConstantsScreentipWord.btnFind,
                    GetSupertip = RibbonConstantsSupertipWord.btnFind,
                    GetImage = () => "Find_Blue.png"
                };
                return InitializeProperties(controlObject);
            }
        }

        /// <summary>
        /// Marked IsFreeVersionCompatible, a flag that BtnFind leaves unset.
        /// </summary>
        private RibbonButton BtnWordShortcuts
        {
            get
            {
                var controlObject = new RibbonClassicButton()
                {
                    Id = "btnWordShortcuts",
                    OnAction = "OnButtonClicked",
                    GetLabel = RibbonConstantsLabelsWord.btnWordShortcuts,
                    GetScreentip = RibbonConstantsScreentipWord.btnWordShortcuts,
                    GetSupertip = RibbonConstantsSupertipWord.btnWordShortcuts,
                    GetImage = () => "HelpKeyboardShortcuts.png",
                    IsFreeVersionCompatible = true
                };
                return InitializeProperties(controlObject);
            }
        }

        #endregion Help

        #region Insert

        /// <summary>
        /// Holds the insert controls keyed by id string, and is added to Dicts after the help
        /// dictionary.
        /// </summary>
        private readonly Dictionary<string, ControlBase> _dictInsert = new Dictionary<string, ControlBase>();

        /// <summary>
        /// The only group here with AutoScale set to false.
        /// </summary>
        private RibbonGroup GroupInsert
        {
            get
            {
                var controlObject = new RibbonGroup()
                {
                    Id = "groupInsert",
                    GetLabel = RibbonConstantsLabelsWord.groupInsert,
                    GetScreentip = RibbonConstantsScreentipWord.groupInsert,
                    GetSupertip = RibbonConstantsSupertipWord.groupInsert,
                    AutoScale = false,
                    GetImage = () => "ShapesInsertGallery.png"
                };
                return InitializeProperties(controlObject);
            }
        }

        /// <summary>
        /// Uses Library.png and is marked IsFreeVersionCompatible. Its key is the same string that
        /// CreateGroupInsert requests.
        /// </summary>
        private RibbonButton BtnInsertWordTemplates
        {
            get
            {
                var controlObject = new RibbonClassicButton
                {
                    Id = "btnInsertWordTemplates",
                    OnAction = "OnButtonClicked",
                    GetLabel = RibbonConstantsLabelsWord.btnInsertWordTemplates,
                    GetScreentip = RibbonConstantsScreentipWord.btnInsertWordTemplates,
                    GetSupertip = RibbonConstantsSupertipWord.btnInsertWordTemplates,
                    GetImage = () => "Library.png",
                    IsFreeVersionCompatible = true
                };
                return InitializeProperties(controlObject);
            }
        }

        #endregion Insert

        #region File

        /// <summary>
        /// Holds the file controls keyed by id string, and is added to Dicts last.
        /// </summary>
        private readonly Dictionary<string, ControlBase> _dictFile = new Dictionary<string, ControlBase>();

        private RibbonGroup GroupFile
        {
            get
            {
                var controlObject = new RibbonGroup()
                {
                    Id = "groupFile",
                    GetLabel = RibbonConstantsLabelsWord.groupFile,
                    GetScreentip = RibbonConstantsScreentipWord.groupFile,
                    GetSupertip = RibbonConstantsSupertipWord.groupFile,
                    GetImage = () => "ContactUs.png"
                };
                return InitializeProperties(controlObject);
            }
        }

        /// <summary>
        /// Protected, with the keytip SA. Its label delegate yields a single space, while its
        /// screentip yields the proper-case send-as-attachment text.
        /// </summary>
        protected RibbonButton FileSendAsAttachment
        {
            get
            {
                var controlObject = new RibbonClassicButton()
                {
                    Id = "btnFileSendAsAttachment",
                    OnAction = "OnButtonClicked",
                    GetLabel = RibbonConstantsLabelsWord.btnFileSendAsAttachment,
                    GetScreentip = RibbonConstantsScreentipWord.btnFileSendAsAttachment,
                    GetSupertip = RibbonConstantsSupertipWord.btnFileSendAsAttachment,
                    GetImage = () => "ContactUs.png",
                    IsFreeVersionCompatible = true,
                    Keytip = "SA"
                };
                return InitializeProperties(controlObject);
            }
        }

        #endregion File
    }
}
