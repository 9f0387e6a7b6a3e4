// Replacement for the maker's shared Office library: inserting library items into the host.
using System;
using System.Collections.Generic;
using System.Reflection;
using PowerUser.Model;
using PowerUser.Model.Enums;
using PowerUser.Model.Interfaces;
using PowerUser.ViewModels.Library.Pictures.Pexels;
using PowerUser.Views.Library;

namespace PowerUser.ViewModels.Library
{
    public abstract class OfficeInserter
    {
        #region Properties
        public abstract bool IsWord { get; }
        public abstract bool IsExcel { get; }
        public abstract bool IsPowerPoint { get; }
        public abstract bool CanInsertExcelTemplates { get; }
        public abstract bool CanInsertWordTemplates { get; }
        public abstract bool CanInsertTemplates { get; }
        public abstract bool CanInsertCharts { get; }
        public abstract bool CanInsertTombstones { get; }
        public abstract LibraryUserControl TemplatesLibraryUserControl { get; }

        /// <summary>
        /// The library the pane shows.
        /// </summary>
        public LibraryType CurrentLibrary { get; protected set; }
        #endregion

        #region Methods
        public abstract void OpenLibraryPane(LibraryType libraryType);
        public abstract void InsertPictureFromComputer();
        public abstract void InsertPictureFromBing();
        public abstract bool InsertMap(PuImage puImage, Assembly assembly);
        public abstract bool InsertChart(PuImage puImage, Assembly assembly);
        public abstract bool InsertPuDesignIcon(PuImage puImage, IPuLibraryExtension libraryExtension);
        public abstract bool InsertPexelsImage(PuImage puImage, PexelPhotoFormat format);
        public abstract bool InsertIcon(PuImage puImage, bool canRecolorIcons, float insertFactor);
        public abstract bool InsertClearbitLogo(PuImage puImage, bool canRecolorIcons, float insertFactor);
        public abstract bool InsertLocalPicture(PuImage puImage, float insertFactor);
        public abstract bool TrySaveOfficeFile();
        public abstract List<PexelsPhotoFormatCategory> GetSpecificPexelsPicturesFormat();
        protected abstract void InsertAsDestinationTheme();
        protected abstract void InsertWithSourceFormatting();

        /// <summary>
        /// Which library the pane opens on.
        /// </summary>
        public void SetStartupLibrary(LibraryType libraryType)
        {
            throw new NotImplementedException();
        }

        protected void InsertPptMapShape(PuImage puImage, Assembly assembly)
        {
            throw new NotImplementedException();
        }

        protected void InsertPptChartShape(PuImage puImage, Assembly assembly)
        {
            throw new NotImplementedException();
        }

        protected bool InsertPuDesignIconImpl(PuImage puImage, IPuLibraryExtension libraryExtension)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
