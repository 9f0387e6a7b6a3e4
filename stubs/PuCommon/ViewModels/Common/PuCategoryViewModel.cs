// Replacement for the maker's common library: a library category (id, name, image, favourite, checked).
using System;

namespace PuCommon.ViewModels.Common
{
    public class PuCategoryViewModel : MainViewModel
    {
        #region Fields

        private string _name;
        private bool _isFavorite;
        private bool _isChecked;
        private string _imagePath;
        private EventHandler<PuCategoryViewModel> _onFavoriteChecked;

        #endregion

        /// <summary>A category whose id is its name.</summary>
        public PuCategoryViewModel(string name)
            : this(name, name, false)
        {
        }

        public PuCategoryViewModel(string id, string name, bool isFavorite)
        {
            Id = id;
            _name = name;
            _isFavorite = isFavorite;
        }

        public string Id { get; }

        public string Name
        {
            get => _name;
            set => SetProperty(() => Name, ref _name, value);
        }

        /// <summary>Changing it raises the handler given to Initialize.</summary>
        public bool IsFavorite
        {
            get => _isFavorite;
            set
            {
                if (SetProperty(() => IsFavorite, ref _isFavorite, value))
                    _onFavoriteChecked?.Invoke(this, this);
            }
        }

        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(() => IsChecked, ref _isChecked, value);
        }

        public string ImagePath
        {
            get => _imagePath;
            set => SetProperty(() => ImagePath, ref _imagePath, value);
        }

        /// <summary>The handler raised when the category's favourite state changes.</summary>
        protected void Initialize(EventHandler<PuCategoryViewModel> onFavoriteChecked)
        {
            _onFavoriteChecked = onFavoriteChecked;
        }
    }
}
