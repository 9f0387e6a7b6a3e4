// Replacement for the maker's shared Office library: picture formats of the free-photo library.
namespace PowerUser.ViewModels.Library.Pictures.Pexels
{
    public enum PexelPhotoFormat
    {
        Original,
        Large,
        Medium,
        Small
    }

    public class PexelsPhotoFormatCategory
    {
        public string Name { get; set; }
        public PexelPhotoFormat Format { get; set; }
    }
}
