// Replacement for the maker's shared Office library: view models of library tiles.
using PowerUser.Model;
using PuCommon.ViewModels.Common;

namespace PowerUser.ViewModels
{
    public abstract class PuImageBaseViewModel : MainViewModel
    {
        public PuImage PuImage { get; protected set; }
    }

    public class PuImageViewModel : PuImageBaseViewModel
    {
        public PuImageViewModel(PuImage puImage, int width, int height)
        {
            PuImage = puImage;
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    /// <summary>
    /// A tile that links to a partner offer.
    /// </summary>
    public class PuAffiliateImageViewModel : PuImageBaseViewModel
    {
    }
}
