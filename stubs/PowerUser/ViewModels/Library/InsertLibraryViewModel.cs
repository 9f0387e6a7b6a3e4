// Replacement for the maker's shared Office library: the category/tile library view model.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PowerUser.Model.Library;
using PowerUser.ViewModels.Interfaces;
using PuCommon.ViewModels.Common;

namespace PowerUser.ViewModels.Library
{
    /// <summary>
    /// A library shown as horizontal categories (tabs), vertical categories and tiles.
    /// </summary>
    public abstract class InsertLibraryViewModel : MainViewModel, IInsertResourcesViewModel
    {
        #region Fields
        private ObservableCollection<PuCategoryViewModel> _horizontalCategories;
        private ObservableCollection<PuCategoryViewModel> _verticalCategories;
        private ObservableCollection<PuImageBaseViewModel> _puImagesInCategory;
        #endregion

        #region Properties
        public ObservableCollection<PuCategoryViewModel> HorizontalCategories
        {
            get => _horizontalCategories;
            set => SetProperty(() => HorizontalCategories, ref _horizontalCategories, value);
        }

        public ObservableCollection<PuCategoryViewModel> VerticalCategories
        {
            get => _verticalCategories;
            set => SetProperty(() => VerticalCategories, ref _verticalCategories, value);
        }

        public ObservableCollection<PuImageBaseViewModel> PuImagesInCategory
        {
            get => _puImagesInCategory;
            set => SetProperty(() => PuImagesInCategory, ref _puImagesInCategory, value);
        }

        public bool HasVerticalCategories => throw new NotImplementedException();

        protected virtual FilterableLibrarySettings FilterableLibrarySettings => throw new NotImplementedException();
        #endregion

        #region Overridable methods
        public virtual List<PuImageBaseViewModel> GetImagesInCategory()
        {
            throw new NotImplementedException();
        }

        public virtual List<PuImageBaseViewModel> GetAllImagesInCategory()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Fills the list of horizontal categories (tabs).
        /// </summary>
        protected virtual void GetLazyLoadingHorizontalCategories(List<PuCategoryViewModel> categories)
        {
            throw new NotImplementedException();
        }

        protected virtual void ReorderHorizontalCategories()
        {
            throw new NotImplementedException();
        }

        protected virtual void ReorderVerticalCategories()
        {
            throw new NotImplementedException();
        }

        protected virtual void OnHorizontalCategoryCommand(PuCategoryViewModel horizontalCategory)
        {
            throw new NotImplementedException();
        }

        protected virtual void OnVerticalCategoryCommand(PuCategoryViewModel category)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Methods
        protected PuCategoryViewModel GetHorizontalCategory()
        {
            throw new NotImplementedException();
        }

        protected List<PuCategoryViewModel> GetHorizontalCategories()
        {
            throw new NotImplementedException();
        }

        protected void Reorder()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Moves the category with this id to the index; false when it is absent.
        /// </summary>
        protected bool Reorder(List<PuCategoryViewModel> categories, int index, string id, PuCategoryViewModel favorite)
        {
            throw new NotImplementedException();
        }

        protected void SetCurrentHorizontalCategory(int index)
        {
            throw new NotImplementedException();
        }

        protected void SetCurrentVerticalCategory(int index)
        {
            throw new NotImplementedException();
        }

        protected IEnumerable<PuImageBaseViewModel> GetPuImages(PuCategoryViewModel verticalCategory, PuCategoryViewModel horizontalCategory)
        {
            throw new NotImplementedException();
        }

        public void OnHorizontalCategoriesSelectionChange(int index)
        {
            throw new NotImplementedException();
        }

        public void OnVerticalCategoriesSelectionChange(int index)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
