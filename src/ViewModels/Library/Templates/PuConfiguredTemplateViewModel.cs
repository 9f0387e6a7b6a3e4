/*
 * Configured-templates view model whose list of template libraries is read from and written to the
 * Word user settings; all other behavior comes from the base class.
 */
using System;
using System.Collections.Generic;
using PowerUser.Model.Library.Templates;
using PowerUser.ViewModels.Library.Templates;
using CalreNix.Model.Helpers;

namespace CalreNix.ViewModels.Library.Templates
{
    public class PuConfiguredTemplateViewModel : PuConfiguredTemplateBaseViewModel
    {
        public PuConfiguredTemplateViewModel(ConfiguredTemplates configuredTemplates,
            EventHandler<PuConfiguredTemplateBaseViewModel> onConfiguredTemplatesUpdate)
            : base(configuredTemplates, onConfiguredTemplatesUpdate)
        {
        }

        /// <summary>
        /// Each get and set goes straight to the settings manager; nothing is cached in this class.
        /// </summary>
        protected override List<ConfiguredTemplates> ConfiguredTemplatesLibraries
        {
            get { return ConstantsWord.Instance.UserSettingsManager.ConfiguredTemplatesLibraries; }
            set { ConstantsWord.Instance.UserSettingsManager.ConfiguredTemplatesLibraries = value; }
        }
    }
}
