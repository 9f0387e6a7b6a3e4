// Replacement for the maker's shared Office library: the ribbon tree builder base.
using PowerUser.Model.CustomUI.Artefacts;
using PowerUser.Model.CustomUI.Artefacts.Ribbon.Controls;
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
            var group = GetControlBase<RibbonGroup>(CustomUiConstants.ConstantsWord.FREE_VERSION_GROUP_RENEW_LICENSE);
            group.AddChildren(GetControlBase(CustomUiConstants.ConstantsWord.OUR_OFFERS));
            group.AddChildren(GetControlBase(CustomUiConstants.ConstantsWord.FREE_VERSION_INSERT_LICENSE_KEY));
            return group;
        }
    }
}
