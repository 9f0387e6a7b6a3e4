// Replacement for the maker's shared Office library: view-model interfaces.
using System.Windows.Input;

namespace PowerUser.ViewModels.Interfaces
{
    public interface ISupportHelpButton
    {
        ICommand HelpCommand { get; }
    }

    public interface IInsertResourcesViewModel
    {
        void OnHorizontalCategoriesSelectionChange(int index);
        void OnVerticalCategoriesSelectionChange(int index);
    }
}
