/*
 * Loads shared Word templates under a key for inserting and reports through a progress message
 * that names the template being inserted. Initialize hands the templates to the inherited
 * DownloadFiles and then records the list under its key. HasWordTemplates tells whether any key
 * has been recorded.
 */
using System.Collections.Generic;
using System.Linq;
using PowerUser.Model;
using PowerUser.Model.Interfaces;
using PowerUser.ViewModels;

namespace CalreNix.ViewModels.Library.Templates
{
    public class InsertPuWordTemplates : InsertWordTemplatesImpl
    {
        internal bool Initialize(string templateKey, List<PowerUser.Model.SharedLibraries.PuSharedWordTemplate> puSharedWordTemplates, ref List<ISharedLibraryWithPreview> wordTemplatesPuLoadFailed)
        {
            // Each template is cast with as to ISharedLibraryWithPreview, and the failure list is
            // passed on by ref to DownloadFiles.
            var successForAll = base.DownloadFiles(puSharedWordTemplates.Select(p => p as ISharedLibraryWithPreview).ToList(), ref wordTemplatesPuLoadFailed);
            // The list is stored even when some downloads failed, and it replaces any list already
            // held under the same key.
            this.PowerUserPuSharedWordTemplates[templateKey] = puSharedWordTemplates;
            return successForAll;
        }

        internal bool HasWordTemplates
        {
            // True once any key has been stored, even if every stored list is empty.
            get { return this.PowerUserPuSharedWordTemplates.Count > 0; }
        }

        public override List<PuImageBaseViewModel> Images { get; set; } = new List<PuImageBaseViewModel>();
        protected Dictionary<string, List<PowerUser.Model.SharedLibraries.PuSharedWordTemplate>> PowerUserPuSharedWordTemplates = new Dictionary<string, List<PowerUser.Model.SharedLibraries.PuSharedWordTemplate>>();

        protected override void StartProgressManager(PuImage puImageTemplate)
        {
            PuCommon.Model.ProgressManager.Show(string.Format(PuCommon.Properties.Translations.INSERTING_CALRENIX_TEMPLATE_COLON_X, puImageTemplate.Description), 0);
        }
    }
}
