/*
 * Picks the data template for each item in a library list: affiliate image view models get
 * AffiliateTemplate, other PuImageBaseViewModel items get TemplatesTemplate, and anything else
 * gets no template.
 */
using System.Windows;
using System.Windows.Controls;
using PowerUser.ViewModels;

namespace CalreNix.Views.Library
{
    class InsertWordTemplatesTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TemplatesTemplate { get; set; }
        public DataTemplate AffiliateTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var viewModel = item as PuImageBaseViewModel;
            // Tested before the base-type check so affiliate items get their own template even if
            // they also match PuImageBaseViewModel.
            if (item is PuAffiliateImageViewModel)
            {
                return AffiliateTemplate;
            }
            if (viewModel != null)
            {
                return TemplatesTemplate;
            }
            return null;
        }
    }
}
