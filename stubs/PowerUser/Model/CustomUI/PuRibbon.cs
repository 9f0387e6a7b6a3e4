// Replacement for the maker's shared Office library: the ribbon callback object.
using System;
using System.Drawing;
using Microsoft.Office.Core;
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Controls;
using PowerUser.Model.Helpers;
using PuCommon.Model.Helpers;
using PuCommon.Model.Notifications;
using PuCommon.Model.Resources;

namespace PowerUser.Model.CustomUI
{
    /// <summary>
    /// Gives Office the customUI XML and answers the callbacks that the XML names: texts and images
    /// from the control definitions, states and actions from the application's action manager.
    /// </summary>
    public class PuRibbon : IRibbonExtensibility
    {
        private static OfficeActionManager ActionManager => (OfficeActionManager)OfficeGlobals.Instance.PuOfficeApplication.ActionManager;

        public string GetCustomUI(string RibbonID)
        {
            var customUi = new CustomUi();
            OfficeGlobals.Instance.PuOfficeApplication.CustomUiCreator.GetCustomUi(customUi);
            return customUi.ToXml();
        }

        public void OnRibbonLoad(IRibbonUI ribbonUi)
        {
            OfficeGlobals.Instance.Ribbon = ribbonUi;
        }

        public void OnButtonClicked(IRibbonControl control)
        {
            ActionManager.OnButtonClick(control.Id);
        }

        public void OnToggleButtonClicked(IRibbonControl control, bool isPressed)
        {
            try
            {
                ActionManager.OnToggleButtonClicked(control.Id, isPressed);
            }
            catch (Exception exception)
            {
                NotificationManager.AddErrorNotification(exception, true);
            }
        }

        /// <summary>
        /// The gallery's items are registered controls: the clicked item's id is what counts.
        /// </summary>
        public void OnGalleryButtonClicked(IRibbonControl control, string selectedId, int selectedIndex)
        {
            ActionManager.OnGalleryButtonClicked(selectedId);
        }

        public string GetLabel(IRibbonControl control)
        {
            return GetControl(control).GetLabel?.Invoke() ?? string.Empty;
        }

        public string GetScreentip(IRibbonControl control)
        {
            return GetControl(control).GetScreentip?.Invoke() ?? string.Empty;
        }

        public string GetSupertip(IRibbonControl control)
        {
            return GetControl(control).GetSupertip?.Invoke() ?? string.Empty;
        }

        public Bitmap GetImage(IRibbonControl control)
        {
            return ResourcesManager.GetBitmap(GetControl(control).GetImage?.Invoke());
        }

        /// <summary>
        /// Without a valid licence the free-version-compatible controls stay visible; otherwise the
        /// control's own rule decides, else the action manager.
        /// </summary>
        public bool GetVisible(IRibbonControl control)
        {
            return IsVisible(GetControl(control));
        }

        /// <summary>
        /// The visibility rule of GetVisible, also used by the find window.
        /// </summary>
        public static bool IsVisible(ControlBase controlBase)
        {
            var isFreeVersion = !LicenseManager.Instance.IsValidLicense || ConstantsForDebug.Instance.FOR_DEBUG_IS_FREE_VERSION;
            if (isFreeVersion && controlBase.IsFreeVersionCompatible)
            {
                return true;
            }
            return controlBase.GetVisible?.Invoke() ?? ActionManager.GetVisible(controlBase.Id);
        }

        public bool GetEnabled(IRibbonControl control)
        {
            return ActionManager.GetEnabled(control.Id);
        }

        public RibbonControlSize GetSize(IRibbonControl control)
        {
            return ActionManager.GetSize(control.Id);
        }

        public bool GetPressed(IRibbonControl control)
        {
            return ActionManager.IsPressed(control.Id);
        }

        private static ControlBase GetControl(IRibbonControl control)
        {
            return CustomUiConstants.GetCustomUiControl(control.Id);
        }
    }
}
