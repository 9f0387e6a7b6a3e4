/*
 * Extends the shared find logic so Word search results also drop the find button and default help
 * button.
 */
using PowerUser.Model.CustomUI;
using PowerUser.Model.CustomUI.Controls;
using PowerUser.Model.CustomUI.Interfaces.Support;
using PowerUser.ViewModels;
using CalreNix.Model.Helpers;

namespace CalreNix.ViewModels
{
    internal class WordFindViewModel : FindViewModel
    {
        protected override bool IsADuplicate(ControlBase controlBase)
        {
            // Assumes every control implements ISupportId; the cast throws for one that does not.
            if (IsCommonDuplicate(controlBase) || ((ISupportId)controlBase).Id == "btnFind")
                return true;

            return ((ISupportId)controlBase).Id == "btnDefaultHelp";
        }
    }
}
