/*
 * Template-library category view model that records the category chosen as favorite in the user
 * settings.
 */
using System;
using CalreNix.Model.Helpers;
using PuCommon.ViewModels.Common;

namespace CalreNix.ViewModels.Library.Templates
{
    internal class PuCategoryTemplatesViewModel : PuCategoryViewModel
    {
        public PuCategoryTemplatesViewModel(string categoryName)
            : base(categoryName)
        {
        }

        public PuCategoryTemplatesViewModel(string categoryId, string categoryName, bool isFavorite)
            : base(categoryId, categoryName, isFavorite)
        {
            // The handler is attached before Initialize receives the event, since an event with no
            // subscriber passes a null delegate.
            IsFavoriteChecked += OnIsFavoriteChecked;
            Initialize(IsFavoriteChecked);
        }

        public event EventHandler<PuCategoryViewModel> IsFavoriteChecked;

        private void OnIsFavoriteChecked(object sender, PuCategoryViewModel e)
        {
            // Only checking a category stores its Id; unchecking leaves the saved favorite
            // unchanged.
            if (e.IsFavorite)
                ConstantsWord.Instance.UserSettingsManager.LibraryTemplatesFavoriteCategory = e.Id;
        }
    }
}
