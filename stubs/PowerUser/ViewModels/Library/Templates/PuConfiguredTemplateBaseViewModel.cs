// Replacement for the maker's shared Office library: one configured template library entry.
using System;
using System.Collections.Generic;
using PowerUser.Model.Library.Templates;

namespace PowerUser.ViewModels.Library.Templates
{
    public enum ConfiguredLibraryUpdateMode
    {
        Add,
        Delete,
        Update
    }

    /// <summary>
    /// Raises onUpdate with the boxed ConfiguredLibraryUpdateMode as sender.
    /// </summary>
    public abstract class PuConfiguredTemplateBaseViewModel : PuImageBaseViewModel
    {
        private readonly EventHandler<PuConfiguredTemplateBaseViewModel> _onUpdate;

        protected PuConfiguredTemplateBaseViewModel(ConfiguredTemplates configuredTemplates, EventHandler<PuConfiguredTemplateBaseViewModel> onUpdate)
        {
            ConfiguredTemplates = configuredTemplates;
            _onUpdate = onUpdate;
        }

        public ConfiguredTemplates ConfiguredTemplates { get; }

        protected abstract List<ConfiguredTemplates> ConfiguredTemplatesLibraries { get; set; }
    }
}
