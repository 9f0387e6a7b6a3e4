/*
 * Design-time subclass of InsertWordTemplatesViewModel whose empty constructor adds nothing to the
 * base view model.
 */
using PowerUser.Model.Enums;
using CalreNix.Model;
using CalreNix.ViewModels.Library.Templates;

namespace CalreNix.ViewModels.DesignTime.Library
{
    internal class DesignTimeInsertWordTemplatesViewModel : InsertWordTemplatesViewModel
    {
        public DesignTimeInsertWordTemplatesViewModel()
        {
        }
    }
}
