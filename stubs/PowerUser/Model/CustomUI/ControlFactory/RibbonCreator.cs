// Replacement for the maker's shared Office library: the ribbon tree builder base.
using System;
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Controls;
using PowerUser.Model.CustomUI.Interfaces;

namespace PowerUser.Model.CustomUI.ControlFactory
{
    public abstract class RibbonCreator
    {
        protected T GetControlBase<T>(string id) where T : ControlBase
        {
            return (T)GetControlBase(id);
        }

        protected ControlBase GetControlBase(string id)
        {
            return CustomUiConstants.GetCustomUiControl(id);
        }

        /// <summary>
        /// The free-version renew-licence group.
        /// </summary>
        protected IControlContainer CreateGroupRenewLicense()
        {
            throw new NotImplementedException();
        }
    }
}
