// Replacement for the maker's shared Office library: shared template libraries on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using PowerUser.Model;
using PowerUser.Model.Interfaces;
using PowerUser.Model.SharedLibraries;
using PuCommon.Model.Helpers;
using PuCommon.ViewModels.Common;

namespace PowerUser.ViewModels.Library.Templates
{
    public abstract class InsertSharedTemplatesImpl
    {
        private const int TILE_WIDTH = 320;

        public abstract List<PuImageBaseViewModel> Images { get; set; }
        /// <summary>
        /// The tile's picture when no preview exists.
        /// </summary>
        protected abstract string DefaultImage { get; }
        protected abstract void CreatePreviewIfNeeded(ISharedLibraryWithPreview libraryWithPreview);

        /// <summary>
        /// Fetches each file and its preview to their local paths when missing, makes the missing
        /// previews, and puts one tile per file in Images (categorised by its team). False when any
        /// failed (added to failed).
        /// </summary>
        protected bool DownloadFiles(List<ISharedLibraryWithPreview> files, ref List<ISharedLibraryWithPreview> failed)
        {
            var successForAll = true;
            foreach (var file in files)
            {
                try
                {
                    ServerManager.Instance.Fetch(file.SourcePath, file.LocalPath);
                    if (!string.IsNullOrEmpty(file.PreviewSourcePath))
                        ServerManager.Instance.Fetch(file.PreviewSourcePath, file.PreviewLocalPath);
                    CreatePreviewIfNeeded(file);

                    Images.RemoveAll(i => i.PuImage.FilePath == file.LocalPath);
                    Images.Add(CreateImageViewModel(file));
                }
                catch (Exception exception)
                {
                    LogHelper.Error(exception);
                    failed.Add(file);
                    successForAll = false;
                }
            }

            return successForAll;
        }

        private PuImageViewModel CreateImageViewModel(ISharedLibraryWithPreview file)
        {
            var preview = file.PreviewFileExist ? file.PreviewLocalPath : DefaultImage;
            var teams = new List<PuCategoryViewModel> { new PuCategoryViewModel(file.TeamName) };
            var puImage = new PuImage(null, null, file.LocalPath, file.LocalPath, preview, file.Name, null, teams,
                new List<PuCategoryViewModel>(), new List<PuCategoryViewModel>(), null, Path.GetExtension(file.LocalPath));
            return new PuImageViewModel(puImage, TILE_WIDTH, TILE_WIDTH / 2);
        }
    }
}
