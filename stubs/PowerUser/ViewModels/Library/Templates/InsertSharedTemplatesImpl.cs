// Replacement for the maker's shared Office library: shared template libraries on this machine.
using System;
using System.Collections.Generic;
using PowerUser.Model.Interfaces;

namespace PowerUser.ViewModels.Library.Templates
{
    public abstract class InsertSharedTemplatesImpl
    {
        public abstract List<PuImageBaseViewModel> Images { get; set; }
        protected abstract string DefaultImage { get; }
        protected abstract void CreatePreviewIfNeeded(ISharedLibraryWithPreview libraryWithPreview);

        /// <summary>
        /// Makes the files available locally; false when any failed (added to failed).
        /// </summary>
        protected bool DownloadFiles(List<ISharedLibraryWithPreview> files, ref List<ISharedLibraryWithPreview> failed)
        {
            throw new NotImplementedException();
        }
    }
}
