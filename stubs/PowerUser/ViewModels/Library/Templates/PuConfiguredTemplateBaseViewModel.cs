// Replacement for the maker's shared Office library: one configured template library entry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using PowerUser.Model;
using PowerUser.Model.Library.Templates;
using PuCommon.ViewModels.Common;
using PuCommon.Views.Helpers;

namespace PowerUser.ViewModels.Library.Templates
{
    public enum ConfiguredLibraryUpdateMode
    {
        Add,
        Delete,
        Update
    }

    /// <summary>
    /// Renames or removes the entry in the settings, then raises onUpdate with the boxed
    /// ConfiguredLibraryUpdateMode as sender.
    /// </summary>
    public abstract class PuConfiguredTemplateBaseViewModel : PuImageBaseViewModel
    {
        private readonly EventHandler<PuConfiguredTemplateBaseViewModel> _onUpdate;
        private ICommand _renameCommand;
        private ICommand _removeCommand;

        protected PuConfiguredTemplateBaseViewModel(ConfiguredTemplates configuredTemplates, EventHandler<PuConfiguredTemplateBaseViewModel> onUpdate)
        {
            ConfiguredTemplates = configuredTemplates;
            _onUpdate = onUpdate;
            PuImage = new PuImage(null, null, configuredTemplates.FilePath, configuredTemplates.FilePath, null, configuredTemplates.Name, null,
                new List<PuCategoryViewModel>(), new List<PuCategoryViewModel>(), new List<PuCategoryViewModel>(), null,
                Path.GetExtension(configuredTemplates.FilePath));
        }

        public ConfiguredTemplates ConfiguredTemplates { get; }

        protected abstract List<ConfiguredTemplates> ConfiguredTemplatesLibraries { get; set; }

        /// <summary>
        /// Renames the library to the command's parameter.
        /// </summary>
        public ICommand RenameCommand => _renameCommand ?? (_renameCommand = new CustomRelayCommand<string>(Rename, name => !string.IsNullOrWhiteSpace(name)));

        public ICommand RemoveCommand => _removeCommand ?? (_removeCommand = new CustomRelayCommand(Remove));

        private void Rename(string name)
        {
            var libraries = ConfiguredTemplatesLibraries;
            foreach (var library in libraries.FindAll(l => l.FilePath == ConfiguredTemplates.FilePath))
                library.Name = name;
            ConfiguredTemplatesLibraries = libraries;

            ConfiguredTemplates.Name = name;
            PuImage.UpdateDescription(name);
            RaisePropertyChangedMvvmLight(nameof(PuImage));
            _onUpdate?.Invoke(ConfiguredLibraryUpdateMode.Update, this);
        }

        private void Remove()
        {
            var libraries = ConfiguredTemplatesLibraries;
            libraries.RemoveAll(l => l.FilePath == ConfiguredTemplates.FilePath);
            ConfiguredTemplatesLibraries = libraries;

            _onUpdate?.Invoke(ConfiguredLibraryUpdateMode.Delete, this);
        }
    }
}
