/*
 * Same flow as the shared-template loader: Initialize downloads the given templates through the
 * base class and keeps them by key. StartProgressManager shows a company-template message with the
 * template's description.
 */
using System.Collections.Generic;
using System.Linq;
using PowerUser.Model;
using PowerUser.Model.Interfaces;
using PowerUser.ViewModels;

namespace CalreNix.ViewModels.Library.Templates
{
    public class InsertWordCompanyTemplates : InsertWordTemplatesImpl
    {
        internal bool Initialize(string templateKey, List<PowerUser.Model.SharedLibraries.PuSharedWordTemplate> puSharedWordTemplates, ref List<ISharedLibraryWithPreview> wordTemplatesLoadFailed)
        {
            var successForAll = base.DownloadFiles(puSharedWordTemplates.Select(p => p as ISharedLibraryWithPreview).ToList(), ref wordTemplatesLoadFailed);
            // Stored regardless of the download result; a repeated key overwrites the earlier
            // list.
            this.CompanySharedWordTemplates[templateKey] = puSharedWordTemplates;
            return successForAll;
        }

        public override List<PuImageBaseViewModel> Images { get; set; } = new List<PuImageBaseViewModel>();
        protected Dictionary<string, List<PowerUser.Model.SharedLibraries.PuSharedWordTemplate>> CompanySharedWordTemplates = new Dictionary<string, List<PowerUser.Model.SharedLibraries.PuSharedWordTemplate>>();

        protected override void StartProgressManager(PuImage puImageTemplate)
        {
            PuCommon.Model.ProgressManager.Show(string.Format(PuCommon.Properties.Translations.INSERTING_COMPANY_WORD_TEMPLATE_COLON_X, puImageTemplate.Description), 0);
        }
    }
}
