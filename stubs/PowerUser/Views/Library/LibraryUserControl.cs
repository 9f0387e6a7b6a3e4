// Replacement for the maker's shared Office library: the base of a library page.
using System.Windows.Controls;

namespace PowerUser.Views.Library
{
    public abstract class LibraryUserControl : UserControl
    {
        public abstract string PuTitle { get; }
    }
}
