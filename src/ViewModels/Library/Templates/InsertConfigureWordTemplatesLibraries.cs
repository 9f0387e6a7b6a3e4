/*
 * Lets the user pick a Word file and register it as a configured template library, refusing paths
 * that are already registered. Initialize replaces the image list wholesale.
 * TryAddConfiguredTemplate reads the configured-libraries list from the user settings, appends the
 * new entry and assigns the list back. The out view model is non-null only when it returns true.
 */
using System.Collections.Generic;
using System.Linq;
using PowerUser.Model;
using PowerUser.ViewModels;
using CalreNix.Model.Helpers;
using PuCommon.Model.Helpers;
using CalreNix.Model;

namespace CalreNix.ViewModels.Library.Templates
{
    public class InsertConfigureWordTemplatesLibraries : InsertWordTemplatesImpl
    {
        /// <summary>
        /// Shows a fixed loading message at 0 progress and ignores the template argument, unlike
        /// the other subclasses, which name the template.
        /// </summary>
        protected override void StartProgressManager(PuImage puImageTemplate)
        {
            PuCommon.Model.ProgressManager.Show(PuCommon.Properties.Translations.LOADING_CONFIGURE_LIBRARIES, 0);
        }

        public override List<PuImageBaseViewModel> Images { get; set; } = new List<PuImageBaseViewModel>();

        /// <summary>
        /// Replaces the list reference rather than copying it, so later changes to the caller's
        /// list show up here.
        /// </summary>
        public void Initialize(List<PuImageBaseViewModel> images)
        {
            this.Images = images;
        }

        internal bool TryAddConfiguredTemplate(out PuConfiguredTemplateViewModel puConfiguredTemplateViewModel)
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog() { Filter = PuConstants.ANY_SUPPORTED_WORD_FILE_FILTER })
            {
                // A cancelled or closed dialog returns false with a null result and leaves the
                // settings untouched.
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    puConfiguredTemplateViewModel = null;
                    return false;
                }

                var templateLibraries = ConstantsWord.Instance.UserSettingsManager.ConfiguredTemplatesLibraries;
                PowerUser.Model.Library.Templates.ConfiguredTemplates configuredTemplate = new PowerUser.Model.Library.Templates.ConfiguredTemplates(dialog.FileName);
                // The duplicate check uses ordinal, case-sensitive string equality, so two paths
                // differing only in letter case are both accepted.
                if (templateLibraries.Any(s => s.FilePath == configuredTemplate.FilePath))
                {
                    PuCommon.Model.Notifications.NotificationManager.AddNotification(
                        new PuCommon.Model.Notifications.Notification(
                            PuCommon.Properties.Translations.NOTIFICATION_TEXT_A_LIBRARY_HAS_ALREADY_BEEN_DEFINED_FOR_THIS_FILE,
                            PuCommon.Properties.Translations.NOTIFICATION_TITLE_A_LIBRARY_HAS_ALREADY_BEEN_DEFINED_FOR_THIS_FILE,
                            PuCommon.Model.Enums.NotificationType.Error,
                            7));
                    puConfiguredTemplateViewModel = null;
                    return false;
                }
                templateLibraries.Add(configuredTemplate);
                // Assigns the list back through the setting property so its setter runs after the
                // in-place Add.
                ConstantsWord.Instance.UserSettingsManager.ConfiguredTemplatesLibraries = templateLibraries;
                puConfiguredTemplateViewModel = new PuConfiguredTemplateViewModel(configuredTemplate, null);
                return true;
            }
        }
    }
}
