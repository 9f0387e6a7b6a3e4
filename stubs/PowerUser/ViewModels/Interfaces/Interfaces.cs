// Replacement for the maker's shared Office library: view-model interfaces.
namespace PowerUser.ViewModels.Interfaces
{
    public interface ISupportHelpButton
    {
    }

    public interface IInsertResourcesViewModel
    {
        void OnHorizontalCategoriesSelectionChange(int index);
        void OnVerticalCategoriesSelectionChange(int index);
    }
}
