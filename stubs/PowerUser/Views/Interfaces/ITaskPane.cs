// Replacement for the maker's shared Office library: a view hosted in a task pane.
namespace PowerUser.Views.Interfaces
{
    public interface ITaskPane
    {
        void Initialize();
    }
}
