/*
 * Routes Word ribbon and context-menu callbacks to actions, and answers the ribbon's state queries
 * (pressed, enabled, visible, size) for each control id. The click handlers first strip a
 * free-version prefix from ids of free-version-specific controls. They then offer the id to the
 * base class handler and only handle it themselves if the base returns false. Gallery items set
 * one of seven shape icon styles, and buttons run a control's own action or open a library pane,
 * search, shortcuts or email. Pressed state is read from the per-document task pane storage kept
 * by TaskPaneManagerWord, and failures in click handlers become error notifications instead of
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.Enums;
using PowerUser.Model.Helpers;
using PowerUser.Model.TaskPane;
using PowerUser.ViewModels.TaskPane;
using CalreNix.Model.Library.Icons;
using CalreNix.ViewModels.TaskPane;
using PuCommon.Model.Helpers;
using PuCommon.Model.Notifications;
using PuCommon.Properties;
using LicenseManager = PowerUser.Model.Helpers.LicenseManager;
using Translations = PuCommon.Properties.Translations;

namespace CalreNix.Model.Helpers
{
    /// <summary>
    /// Word-specific subclass of OfficeActionManager; each override receives the ribbon control id
    /// and dispatches on it through switch statements over CustomUiConstants values.
    /// </summary>
    internal class OfficeActionManagerWord : OfficeActionManager
    {
        /// <summary>
        /// Handles gallery item clicks from the group, shape and free-form icon style context
        /// menus; item N of any of the three menus maps to ShapeIconStyle StyleN, so all three
        /// menus share one style setting on ShapeIconsManager.
        /// </summary>
        public override void OnGalleryButtonClicked(string controlId)
        {
            try
            {
                // The control is looked up with the id as received, prefix included, so
                // IsFreeVersionSpecific describes the prefixed control.
                var customUiControl = CustomUiConstants.GetCustomUiControl(controlId);
                if (controlId.StartsWith(CustomUiConstants.ConstantsWord.FREE_VERSION) && customUiControl.IsFreeVersionSpecific)
                {
                    // Removes the prefix so that both versions of a control reach the same case
                    // below: an id made of the prefix followed by X becomes X. Ids that start with
                    // the prefix but whose control is not free-version-specific keep the prefix.
                    controlId = controlId.Substring(CustomUiConstants.ConstantsWord.FREE_VERSION.Length, controlId.Length - CustomUiConstants.ConstantsWord.FREE_VERSION.Length);
                }

                // Base class call
                if (OnGalleryButtonClickBase(controlId))
                {
                    // The base handler claims the ids it knows; returning here keeps them out of
                    // the switch, whose default would otherwise throw.
                    return;
                }

                // Child class behavior
                switch (controlId)
                {
                    case CustomUiConstants.ContextMenu.GroupIconStyle.GROUP_ICON_STYLE_ITEM_1:
                    case CustomUiConstants.ContextMenu.ShapeIconStyle.SHAPE_ICON_STYLE_ITEM_1:
                    case CustomUiConstants.ContextMenu.FreeFormIconStyle.FREE_FORM_ICON_STYLE_ITEM_1:
                        ShapeIconsManager.Instance.UpdateStyle(ShapeIconStyle.Style1);
                        break;
                    case CustomUiConstants.ContextMenu.GroupIconStyle.GROUP_ICON_STYLE_ITEM_2:
                    case CustomUiConstants.ContextMenu.ShapeIconStyle.SHAPE_ICON_STYLE_ITEM_2:
                    case CustomUiConstants.ContextMenu.FreeFormIconStyle.FREE_FORM_ICON_STYLE_ITEM_2:
                        ShapeIconsManager.Instance.UpdateStyle(ShapeIconStyle.Style2);
                        break;
                    case CustomUiConstants.ContextMenu.GroupIconStyle.GROUP_ICON_STYLE_ITEM_3:
                    case CustomUiConstants.ContextMenu.ShapeIconStyle.SHAPE_ICON_STYLE_ITEM_3:
                    case CustomUiConstants.ContextMenu.FreeFormIconStyle.FREE_FORM_ICON_STYLE_ITEM_3:
                        ShapeIconsManager.Instance.UpdateStyle(ShapeIconStyle.Style3);
                        break;
                    case CustomUiConstants.ContextMenu.GroupIconStyle.GROUP_ICON_STYLE_ITEM_4:
                    case CustomUiConstants.ContextMenu.ShapeIconStyle.SHAPE_ICON_STYLE_ITEM_4:
                    case CustomUiConstants.ContextMenu.FreeFormIconStyle.FREE_FORM_ICON_STYLE_ITEM_4:
                        ShapeIconsManager.Instance.UpdateStyle(ShapeIconStyle.Style4);
                        break;
                    case CustomUiConstants.ContextMenu.GroupIconStyle.GROUP_ICON_STYLE_ITEM_5:
                    case CustomUiConstants.ContextMenu.ShapeIconStyle.SHAPE_ICON_STYLE_ITEM_5:
                    case CustomUiConstants.ContextMenu.FreeFormIconStyle.FREE_FORM_ICON_STYLE_ITEM_5:
                        ShapeIconsManager.Instance.UpdateStyle(ShapeIconStyle.Style5);
                        break;
                    case CustomUiConstants.ContextMenu.GroupIconStyle.GROUP_ICON_STYLE_ITEM_6:
                    case CustomUiConstants.ContextMenu.ShapeIconStyle.SHAPE_ICON_STYLE_ITEM_6:
                    case CustomUiConstants.ContextMenu.FreeFormIconStyle.FREE_FORM_ICON_STYLE_ITEM_6:
                        ShapeIconsManager.Instance.UpdateStyle(ShapeIconStyle.Style6);
                        break;
                    case CustomUiConstants.ContextMenu.GroupIconStyle.GROUP_ICON_STYLE_ITEM_7:
                    case CustomUiConstants.ContextMenu.ShapeIconStyle.SHAPE_ICON_STYLE_ITEM_7:
                    case CustomUiConstants.ContextMenu.FreeFormIconStyle.FREE_FORM_ICON_STYLE_ITEM_7:
                        ShapeIconsManager.Instance.UpdateStyle(ShapeIconStyle.Style7);
                        break;
                    default:
                        // Unknown ids throw so that the catch below reports them as an error
                        // notification rather than ignoring the click.
                        throw new InvalidEnumArgumentException(string.Format(Translations.THIS_BUTTON_IS_NOT_KNOWN_COLON_X, controlId));
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the unknown-id exception above, is turned into a
                // notification, so this ribbon callback does not throw.
                NotificationManager.AddErrorNotification(ex, true);
            }
        }

        /// <summary>
        /// Handles plain button clicks in three steps, in this order: the base handler, then an
        /// action attached to the control, then the Word-specific switch.
        /// </summary>
        public override void OnButtonClick(string controlId)
        {
            try
            {
                var customUiControl = CustomUiConstants.GetCustomUiControl(controlId);
                if (controlId.StartsWith(CustomUiConstants.ConstantsWord.FREE_VERSION) && customUiControl.IsFreeVersionSpecific)
                {
                    // Same prefix stripping as for gallery clicks, done before the base handler
                    // sees the id.
                    controlId = controlId.Substring(CustomUiConstants.ConstantsWord.FREE_VERSION.Length, controlId.Length - CustomUiConstants.ConstantsWord.FREE_VERSION.Length);
                }

                // Base class call
                if (OnButtonClickBase(controlId))
                {
                    return;
                }

                // Child class behavior
                if (customUiControl.ExecuteAction != null)
                {
                    // A control with its own ExecuteAction skips the switch entirely, even if its
                    // id also appears in a case below; the control here is the one found under the
                    // unstripped id.
                    customUiControl.ExecuteAction?.Invoke();
                    return;
                }
                switch (controlId)
                {
                    // DEFAULT_HELP and FIND share one handler, and both run ActionsWord.Find.
                    case CustomUiConstants.ConstantsWord.DEFAULT_HELP:
                    case CustomUiConstants.ConstantsWord.FIND:
                        ActionsWord.Find();
                        break;
                    case CustomUiConstants.ConstantsWord.WORD_SHORTCUTS:
                        ActionsWord.OpenShortCuts();
                        break;
                    case CustomUiConstants.ConstantsWord.INSERT_WORD_TEMPLATES:
                        // Each insert button opens the library pane (first argument true) limited
                        // to one LibraryType.
                        ActionsWord.ToggleLibraryPane(true, LibraryType.WordTemplate);
                        break;
                    case CustomUiConstants.ConstantsWord.INSERT_ICONS:
                        ActionsWord.ToggleLibraryPane(true, LibraryType.Icons);
                        break;
                    case CustomUiConstants.ConstantsWord.INSERT_PICTURES:
                        ActionsWord.ToggleLibraryPane(true, LibraryType.Pictures);
                        break;
                    case CustomUiConstants.ConstantsWord.INSERT_CHARTS:
                        ActionsWord.ToggleLibraryPane(true, LibraryType.Charts);
                        break;
                    case CustomUiConstants.ConstantsWord.INSERT_MAPS:
                        ActionsWord.ToggleLibraryPane(true, LibraryType.Maps);
                        break;
                    case CustomUiConstants.ConstantsWord.SEND_AS_EMAIL:
                        ActionsWord.SendAsAttachment();
                        break;
                    default:
                        throw new InvalidEnumArgumentException(string.Format(Translations.THIS_BUTTON_IS_NOT_KNOWN_COLON_X, controlId));
                }
            }
            catch (Exception e)
            {
                NotificationManager.AddErrorNotification(e, true);
            }
        }

        /// <summary>
        /// Reports whether a toggle control shows as pressed; only DEFAULT_LIBRARY and TAB_EXPLORER
        /// can be pressed, and any exception yields false so the ribbon query does not fail.
        /// </summary>
        public override bool IsPressed(string controlId)
        {
            try
            {
                // While the document is protected or in slide show, every control reports as not
                // pressed.
                if (OfficeGlobals.Instance.PuOfficeApplication.IsProtectedOrInSlideShow)
                {
                    return false;
                }

                switch (controlId)
                {
                    case CustomUiConstants.ConstantsWord.DEFAULT_LIBRARY:
                        // Task panes are stored per document; a document with no entry has no
                        // library pane, so the toggle shows as released.
                        TaskPaneManagerWord.Instance.TaskPaneStorage.TryGetValue(ConstantsWord.Instance.Application.ActiveDocument, out Dictionary<TaskPaneEnum, TaskPaneObjectWord> dict);
                        if (dict == null)
                        {
                            return false;
                        }

                        dict.TryGetValue(TaskPaneEnum.Library, out TaskPaneObjectWord tpObj);
                        // Pressed only when the library pane exists, its control is not disposed,
                        // it is visible, and it belongs to the active document.
                        return tpObj?.ActiveTaskPane != null && !tpObj.ActiveTaskPane.Control.IsDisposed && tpObj.ActiveTaskPane.Visible && tpObj.Document == ConstantsWord.Instance.Application.ActiveDocument;
                    case CustomUiConstants.ConstantsWord.TAB_EXPLORER:
                        {
                            // Checked first so that the lookup below finds a document with a
                            // TabExplorer entry.
                            if (!IsTabExplorerPresent())
                            {
                                return false;
                            }

                            // Documents without a TabExplorer entry are passed over.
                            var commonTabExplorerInstance = TaskPaneManagerWord.Instance.TaskPaneStorage.FirstOrDefault(tp => tp.Value.ContainsKey(TaskPaneEnum.TabExplorer) && tp.Value[TaskPaneEnum.TabExplorer].Title == TaskPaneTabExplorerViewModel.TaskPaneTitle);
                            // If no entry has a matching title, FirstOrDefault yields a default
                            // pair whose Value is null; the exception from this call is caught
                            // below and gives false.
                            commonTabExplorerInstance.Value.TryGetValue(TaskPaneEnum.TabExplorer, out TaskPaneObjectWord tabExplorerObj);

                            // Unlike the library case, the active document is not checked; the
                            // first matching pane decides the state for every document.
                            var isActive = tabExplorerObj?.ActiveTaskPane != null && !tabExplorerObj.ActiveTaskPane.Control.IsDisposed && tabExplorerObj.ActiveTaskPane.Visible;
                            if (isActive)
                            {
                                // When the pane is visible, the manager is also told to show the
                                // TabExplorer pane, so reading the pressed state has this side
                                // effect.
                                TaskPaneManagerWord.Instance.ToggleTaskPaneVisibility(TaskPaneEnum.TabExplorer, true);
                            }

                            return isActive;
                        }
                    default:
                        return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true as soon as any document's storage holds a TabExplorer entry; empty storage,
        /// or storage with no such entry, gives false.
        /// </summary>
        private static bool IsTabExplorerPresent()
        {
            bool tabExplorerPresent = false;
            foreach (var item in TaskPaneManagerWord.Instance.TaskPaneStorage)
            {
                if (!item.Value.TryGetValue(TaskPaneEnum.TabExplorer, out TaskPaneObjectWord commonTabExplorerObj))
                {
                    continue;
                }

                tabExplorerPresent = true;
                break;
            }

            if (!tabExplorerPresent)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disables every control while the document is protected or in slide show, or when the
        /// application says the ribbon cannot be enabled; otherwise every control is enabled,
        /// whatever the license.
        /// </summary>
        public override bool GetEnabled(string controlId)
        {
            if (OfficeGlobals.Instance.PuOfficeApplication.IsProtectedOrInSlideShow || !OfficeGlobals.Instance.PuOfficeApplication.CanRibbonBeEnabled)
            {
                return false;
            }

            bool isFreeVersion = LicenseManager.Instance.IsValidLicense && !ConstantsForDebug.Instance.FOR_DEBUG_IS_FREE_VERSION;
            return true;
        }

        /// <summary>
        /// Receives the new toggle state. With no try/catch here, the exception for an unknown id
        /// reaches the caller, and toggles are ignored while the document is protected or in slide
        /// show.
        /// </summary>
        public override void OnToggleButtonClicked(string controlId, bool isPressed)
        {
            if (OfficeGlobals.Instance.PuOfficeApplication.IsProtectedOrInSlideShow)
            {
                return;
            }

            switch (controlId)
            {
                case CustomUiConstants.ConstantsWord.DEFAULT_LIBRARY:
                    // DEFAULT_LIBRARY opens or closes the general Word library, while the insert
                    // buttons in OnButtonClick always open a filtered library.
                    ActionsWord.ToggleLibraryPane(isPressed, LibraryType.Library_Word);
                    break;
                case CustomUiConstants.ConstantsWord.TAB_EXPLORER:
                    TaskPaneManagerWord.Instance.ToggleTaskPaneVisibility(TaskPaneEnum.TabExplorer, isPressed);
                    break;
                default:
                    throw new InvalidEnumArgumentException(string.Format(Translations.THIS_BUTTON_IS_NOT_KNOWN_COLON_X, controlId));
            }
        }

        /// <summary>
        /// Visibility depends on the license; the flag here is true when the license is invalid or
        /// the debug free-version flag is set.
        /// </summary>
        public override bool GetVisible(string controlId)
        {
            bool isFreeVersion = !LicenseManager.Instance.IsValidLicense || ConstantsForDebug.Instance.FOR_DEBUG_IS_FREE_VERSION;
            switch (controlId)
            {
                // Always visible
                case CustomUiConstants.ConstantsWord.GROUP_HELP:
                case CustomUiConstants.ConstantsWord.SPLIT_BUTTON_INFORMATION:
                case CustomUiConstants.ConstantsWord.ABOUT:
                case CustomUiConstants.ConstantsWord.RECOMMEND:
                case CustomUiConstants.ConstantsWord.SPLIT_BUTTON_HELP:
                case CustomUiConstants.ConstantsWord.USER_GUIDE:
                case CustomUiConstants.ConstantsWord.YT:
                case CustomUiConstants.ConstantsWord.WORD_SHORTCUTS:
                case CustomUiConstants.ConstantsWord.BLOG:
                case CustomUiConstants.ConstantsWord.GROUP_FILE:
                case CustomUiConstants.ConstantsWord.TAB_EXPLORER:
                case CustomUiConstants.ConstantsWord.SETTINGS:
                case CustomUiConstants.ConstantsWord.GROUP_INSERT:
                case CustomUiConstants.ConstantsWord.SPLIT_BUTTON_LIBRARY:
                case CustomUiConstants.ConstantsWord.DEFAULT_LIBRARY:
                case CustomUiConstants.ConstantsWord.INSERT_ICONS:
                case CustomUiConstants.ConstantsWord.INSERT_PICTURES:
                case CustomUiConstants.ConstantsWord.INSERT_MAPS:
                case CustomUiConstants.ConstantsWord.INSERT_CHARTS:
                    return true;
                // Only visible in the free version
                case CustomUiConstants.ConstantsWord.FREE_VERSION_GROUP_RENEW_LICENSE:
                case CustomUiConstants.ConstantsWord.OUR_OFFERS:
                case CustomUiConstants.ConstantsWord.FREE_VERSION_INSERT_LICENSE_KEY:
                    return isFreeVersion;
                // Different views
                default:
                    // Any control not listed above is shown only with a valid license and the
                    // debug flag off, so a new control is hidden in the free version unless it is
                    // added to the lists above.
                    return !isFreeVersion;
            }
        }

        /// <summary>
        /// Returns the ribbon size for a control; the local flag here is true when the license is
        /// valid and the debug flag is off.
        /// </summary>
        public override RibbonControlSize GetSize(string controlId)
        {
            bool isFreeVersion = LicenseManager.Instance.IsValidLicense && !ConstantsForDebug.Instance.FOR_DEBUG_IS_FREE_VERSION;
            switch (controlId)
            {
                case CustomUiConstants.ConstantsWord.TAB_EXPLORER:
                    // When that flag is true, TAB_EXPLORER is regular size; otherwise it is large,
                    // so an invalid license gives a large button.
                    if (isFreeVersion)
                    {
                        return RibbonControlSize.RibbonControlSizeRegular;
                    }

                    return RibbonControlSize.RibbonControlSizeLarge;
                // The position of default in a C# switch does not affect matching, so the three
                // cases below still return large.
                default:
                    return RibbonControlSize.RibbonControlSizeRegular;
                case CustomUiConstants.ConstantsWord.SPLIT_BUTTON_LIBRARY:
                case CustomUiConstants.ConstantsWord.OUR_OFFERS:
                case CustomUiConstants.ConstantsWord.FREE_VERSION_INSERT_LICENSE_KEY:
                    return RibbonControlSize.RibbonControlSizeLarge;
            }
        }
    }
}
