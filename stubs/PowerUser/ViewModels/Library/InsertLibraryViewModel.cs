// Replacement for the maker's shared Office library: the category/tile library view model.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PowerUser.Model.Library;
using PowerUser.ViewModels.Interfaces;
using PuCommon.Properties;
using PuCommon.ViewModels.Common;

namespace PowerUser.ViewModels.Library
{
    /// <summary>
    /// A library shown as horizontal categories (tabs), vertical categories and tiles.
    /// </summary>
    public abstract class InsertLibraryViewModel : MainViewModel, IInsertResourcesViewModel
    {
        #region Fields
        /// <summary>
        /// Stands for the current category while the library has none.
        /// </summary>
        private static readonly PuCategoryViewModel NoCategory = new PuCategoryViewModel(string.Empty);

        private ObservableCollection<PuCategoryViewModel> _horizontalCategories;
        private ObservableCollection<PuCategoryViewModel> _verticalCategories;
        private ObservableCollection<PuImageBaseViewModel> _puImagesInCategory;
        private PuCategoryViewModel _currentHorizontalCategory;
        private PuCategoryViewModel _currentVerticalCategory;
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

        public bool HasVerticalCategories => VerticalCategories != null && VerticalCategories.Count > 0;

        protected abstract FilterableLibrarySettings FilterableLibrarySettings { get; }
        #endregion

        #region Overridable methods
        public abstract List<PuImageBaseViewModel> GetImagesInCategory();

        public abstract List<PuImageBaseViewModel> GetAllImagesInCategory();

        /// <summary>
        /// Fills the list of horizontal categories (tabs).
        /// </summary>
        protected abstract void GetLazyLoadingHorizontalCategories(List<PuCategoryViewModel> categories);

        protected abstract void ReorderHorizontalCategories();

        protected abstract void ReorderVerticalCategories();

        protected abstract void OnHorizontalCategoryCommand(PuCategoryViewModel horizontalCategory);

        protected abstract void OnVerticalCategoryCommand(PuCategoryViewModel category);
        #endregion

        #region Methods
        /// <summary>
        /// The current horizontal category (an empty one while there is none).
        /// </summary>
        protected PuCategoryViewModel GetHorizontalCategory()
        {
            return _currentHorizontalCategory ?? NoCategory;
        }

        protected List<PuCategoryViewModel> GetHorizontalCategories()
        {
            var categories = new List<PuCategoryViewModel>();
            GetLazyLoadingHorizontalCategories(categories);
            return categories;
        }

        protected void Reorder()
        {
            ReorderHorizontalCategories();
            ReorderVerticalCategories();
        }

        /// <summary>
        /// Moves the category with this id to the index; false when it is absent or is the favorite
        /// (already placed first).
        /// </summary>
        protected bool Reorder(List<PuCategoryViewModel> categories, int index, string id, PuCategoryViewModel favorite)
        {
            var category = categories.FirstOrDefault(c => c.Id == id);
            if (category == null || (favorite != null && favorite.Id == id))
                return false;

            categories.Remove(category);
            categories.Insert(System.Math.Min(index, categories.Count), category);
            return true;
        }

        protected void SetCurrentHorizontalCategory(int index)
        {
            _currentHorizontalCategory = GetCategory(HorizontalCategories, index);
        }

        protected void SetCurrentVerticalCategory(int index)
        {
            _currentVerticalCategory = GetCategory(VerticalCategories, index);
        }

        /// <summary>
        /// The images of the horizontal category, narrowed to the vertical one unless it is null or "All".
        /// </summary>
        protected IEnumerable<PuImageBaseViewModel> GetPuImages(PuCategoryViewModel verticalCategory, PuCategoryViewModel horizontalCategory)
        {
            var allVerticals = verticalCategory == null || verticalCategory.Name == Translations.ALL;
            return GetAllImagesInCategory().Where(i => i.PuImage.HasHorizontalCategory(horizontalCategory)
                && (allVerticals || i.PuImage.VerticalCategories.Any(c => c.Id == verticalCategory.Id)));
        }

        public void OnHorizontalCategoriesSelectionChange(int index)
        {
            if (GetCategory(HorizontalCategories, index) == null)
                return;

            SetCurrentHorizontalCategory(index);
            OnHorizontalCategoryCommand(_currentHorizontalCategory);
        }

        public void OnVerticalCategoriesSelectionChange(int index)
        {
            if (GetCategory(VerticalCategories, index) == null)
                return;

            SetCurrentVerticalCategory(index);
            OnVerticalCategoryCommand(_currentVerticalCategory);
        }

        private static PuCategoryViewModel GetCategory(IList<PuCategoryViewModel> categories, int index)
        {
            return categories != null && index >= 0 && index < categories.Count ? categories[index] : null;
        }
        #endregion
    }
}
