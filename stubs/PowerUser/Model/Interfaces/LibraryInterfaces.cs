// Replacement for the maker's shared Office library: interfaces of library files and extensions.
namespace PowerUser.Model.Interfaces
{
    /// <summary>
    /// A library file with a preview image, kept on this machine and fetched from its source.
    /// </summary>
    public interface ISharedLibraryWithPreview
    {
        bool PreviewFileExist { get; }
        bool FileExist { get; }
        string LocalPath { get; }
        string PreviewLocalPath { get; }
        string Name { get; }
        string TeamName { get; }
        /// <summary>
        /// Where the file comes from: a path or a URI.
        /// </summary>
        string SourcePath { get; }
        /// <summary>
        /// Where the preview comes from (a path or a URI); null when it is made from the file.
        /// </summary>
        string PreviewSourcePath { get; }
    }

    public interface IPuLibraryExtension
    {
    }
}
