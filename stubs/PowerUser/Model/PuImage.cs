// Replacement for the maker's shared Office library: a library item.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PowerUser.Model.Interfaces;
using PuCommon.ViewModels.Common;

namespace PowerUser.Model
{
    /// <summary>
    /// A library item; its file is FolderPath/FileNameWithoutExtension+ContentExtension.
    /// </summary>
    public class PuImage
    {
        public PuImage(string resourceFolder, string resourceName, string id, string localPath, string previewLocalPath, string name,
            IPuLibraryExtension libraryExtension, List<PuCategoryViewModel> horizontalCategories, List<PuCategoryViewModel> verticalCategories,
            List<PuCategoryViewModel> tags, string affiliateUrl, string extension)
        {
            ResourceFolder = resourceFolder;
            ResourceName = resourceName;
            Id = id;
            FilePath = localPath;
            PreviewLocalPath = previewLocalPath;
            Description = name;
            LibraryExtension = libraryExtension;
            HorizontalCategories = horizontalCategories;
            VerticalCategories = verticalCategories;
            Tags = tags;
            AffiliateUrl = affiliateUrl;
            ContentExtension = extension;
        }

        public string ResourceFolder { get; }
        public string ResourceName { get; }
        public string Id { get; }
        public string FilePath { get; }
        public string PreviewLocalPath { get; }
        public string Description { get; private set; }
        public IPuLibraryExtension LibraryExtension { get; }
        public List<PuCategoryViewModel> HorizontalCategories { get; }
        public List<PuCategoryViewModel> VerticalCategories { get; }
        public List<PuCategoryViewModel> Tags { get; }
        public string AffiliateUrl { get; }
        public string ContentExtension { get; }
        public string FolderPath => Path.GetDirectoryName(FilePath);
        public string FileNameWithoutExtension => Path.GetFileNameWithoutExtension(FilePath);

        public bool HasHorizontalCategory(PuCategoryViewModel category)
        {
            return category != null && HorizontalCategories != null && HorizontalCategories.Any(c => c.Id == category.Id);
        }

        public void UpdateDescription(string description)
        {
            Description = description;
        }
    }
}
