// Replacement for the maker's shared Office library: interfaces of library files and extensions.
namespace PowerUser.Model.Interfaces
{
    /// <summary>
    /// A library file with a preview image, kept on this machine.
    /// </summary>
    public interface ISharedLibraryWithPreview
    {
        bool PreviewFileExist { get; }
        bool FileExist { get; }
        string LocalPath { get; }
        string PreviewLocalPath { get; }
        string Name { get; }
        string TeamName { get; }
    }

    public interface IPuLibraryExtension
    {
    }
}
