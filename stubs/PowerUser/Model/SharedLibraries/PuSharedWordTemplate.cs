// Replacement for the maker's shared Office library: a shared Word template of the local shared-library list.
using System.IO;
using PowerUser.Model.Interfaces;

namespace PowerUser.Model.SharedLibraries
{
    public class PuSharedWordTemplate : ISharedLibraryWithPreview
    {
        public bool IsPowerUserCompany { get; set; }
        public string CompanyName { get; set; }
        public string TeamName { get; set; }
        public string Name { get; set; }
        public string SourcePath { get; set; }
        public string PreviewSourcePath { get; set; }
        public string LocalPath { get; set; }
        public string PreviewLocalPath { get; set; }
        public bool FileExist => File.Exists(LocalPath);
        public bool PreviewFileExist => File.Exists(PreviewLocalPath);
    }
}
