// Replacement for the maker's shared Office library: the ribbon callbacks' action managers.
using System;
using Microsoft.Office.Core;

namespace PowerUser.Model.Helpers
{
    public abstract class ActionManager
    {
    }

    /// <summary>
    /// Answers the ribbon callbacks; the Base methods handle the shared controls and return true
    /// when they did.
    /// </summary>
    public abstract class OfficeActionManager : ActionManager
    {
        public abstract void OnGalleryButtonClicked(string controlId);
        public abstract void OnButtonClick(string controlId);
        public abstract bool IsPressed(string controlId);
        public abstract bool GetEnabled(string controlId);
        public abstract void OnToggleButtonClicked(string controlId, bool isPressed);
        public abstract bool GetVisible(string controlId);
        public abstract RibbonControlSize GetSize(string controlId);

        protected bool OnGalleryButtonClickBase(string controlId)
        {
            throw new NotImplementedException();
        }

        protected bool OnButtonClickBase(string controlId)
        {
            throw new NotImplementedException();
        }
    }
}
