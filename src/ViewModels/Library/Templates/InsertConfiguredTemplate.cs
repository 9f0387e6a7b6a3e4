/*
 * Builds the Word templates list from the user's configured template libraries. It keeps only
 * entries whose file exists and has a Word extension, then wraps each one in an image view model
 * for display. The constructor fills the list once, and later Initialize calls leave it as it is.
 */
using System.Collections.Generic;
using System.IO;
using PowerUser.Model;
using PowerUser.Model.Library.Templates;
using PowerUser.ViewModels;
using CalreNix.Model.Helpers;
using PuCommon.Model;
using PuCommon.Model.Helpers;
using PuCommon.Properties;

namespace CalreNix.ViewModels.Library.Templates
{
    public class InsertConfiguredTemplate : InsertWordTemplatesImpl
    {
        #region Properties

        public override List<PuImageBaseViewModel> Images { get; set; }

        protected List<SharedTemplate> SharedTemplates { get; private set; }

        /// <summary>
        /// Rescans the settings and the disk on every read instead of using the cached
        /// SharedTemplates.
        /// </summary>
        internal bool HasSharedTemplates => GetAllSharedTemplates().Count > 0;

        #endregion Properties

        #region Methods

        internal InsertConfiguredTemplate()
        {
            Initialize();
        }

        /// <summary>
        /// Returns false without doing anything if SharedTemplates is already set; since the
        /// constructor runs this, later calls return false.
        /// </summary>
        internal bool Initialize()
        {
            if (SharedTemplates != null)
                return false;

            Images = new List<PuImageBaseViewModel>();
            SharedTemplates = new List<SharedTemplate>();

            SharedTemplates = GetAllSharedTemplates();
            foreach (var sharedTemplate in SharedTemplates)
            {
                var puImageBaseViewModel = GetPuImageViewModel(sharedTemplate);
                Images.Add(puImageBaseViewModel);
            }

            return true;
        }

        /// <summary>
        /// The tile is 320 wide. If the preview file exists, SetPreviewSize fits its real width and
        /// height into that box and the image is disposed straight away. Otherwise the tile falls
        /// back to 320×160.
        /// </summary>
        internal static PuImageBaseViewModel GetPuImageViewModel(SharedTemplate sharedTemplate)
        {
            PuSize puImageSize;
            if (File.Exists(sharedTemplate.PreviewLocalPath))
            {
                using (var previewImage = Helper.LoadImageFromPath(sharedTemplate.PreviewLocalPath))
                {
                    puImageSize = new PuSize(320, previewImage.Height);
                    puImageSize.SetPreviewSize(previewImage.Width, previewImage.Height);
                }
            }
            else
            {
                puImageSize = new PuSize(320, 160);
                puImageSize.SetPreviewSize(320, 160);
            }

            // Width and height are cut to whole numbers by the int casts.
            PuImageBaseViewModel puImageBaseViewModel = new PuImageViewModel(new PuImage("PuResources", "", "", sharedTemplate.LocalPath, sharedTemplate.PreviewLocalPath, sharedTemplate.Name, null, new System.Collections.Generic.List<PuCommon.ViewModels.Common.PuCategoryViewModel>(), new System.Collections.Generic.List<PuCommon.ViewModels.Common.PuCategoryViewModel>(), new System.Collections.Generic.List<PuCommon.ViewModels.Common.PuCategoryViewModel>(), null, sharedTemplate.Extension), (int)puImageSize.Width, (int)puImageSize.Height);
            return puImageBaseViewModel;
        }

        /// <summary>
        /// Keeps the settings order and silently skips entries whose file is missing or lacks a
        /// Word extension.
        /// </summary>
        public List<SharedTemplate> GetAllSharedTemplates()
        {
            var sharedTemplates = new List<SharedTemplate>();
            var configuredTemplatesList = ConstantsWord.Instance.UserSettingsManager.ConfiguredTemplatesLibraries;
            foreach (var configuredTemplate in configuredTemplatesList)
            {
                if (!File.Exists(configuredTemplate.FilePath))
                    continue;

                if (!configuredTemplate.FilePath.HasWordExtension())
                    continue;

                var sharedTemplate = new SharedTemplate(configuredTemplate);

                sharedTemplates.Add(sharedTemplate);
            }
            return sharedTemplates;
        }

        protected override void StartProgressManager(PuImage puImageTemplate)
        {
            ProgressManager.Show(string.Format(Translations.INSERTING_CONFIGURED_WORD_TEMPLATE_COLON_X, puImageTemplate.Description));
        }

        #endregion Methods
    }
}
