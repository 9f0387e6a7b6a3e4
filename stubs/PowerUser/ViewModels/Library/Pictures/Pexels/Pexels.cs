// Replacement for the maker's shared Office library: picture formats of the free-photo library.
namespace PowerUser.ViewModels.Library.Pictures.Pexels
{
    public enum PexelPhotoFormat
    {
        Original
    }

    public class PexelsPhotoFormatCategory
    {
    }
}
