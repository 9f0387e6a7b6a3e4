
/*
 * Design-time subclass whose constructor adds nothing to the base view model.
 */
namespace CalreNix.ViewModels.DesignTime
{
    internal class DesignTimeWordFindViewModel : WordFindViewModel
    {
        public DesignTimeWordFindViewModel()
        {
        }
    }
}
