
/*
 * Design-time subclass that runs Initialize as soon as it is constructed.
 */
namespace CalreNix.ViewModels.DesignTime
{
    internal class DesignTimeShortCutWordViewModel : ShortCutWordViewModel
    {
        public DesignTimeShortCutWordViewModel()
        {
            Initialize();
        }
    }
}
