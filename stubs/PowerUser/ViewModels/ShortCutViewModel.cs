// Replacement for the maker's shared Office library: the keyboard-shortcuts view model.
using System;
using System.Collections.Generic;
using PowerUser.Model.Enums;
using PowerUser.Model.Shortcuts;
using PuCommon.ViewModels.Common;

namespace PowerUser.ViewModels
{
    public abstract class ShortCutViewModel : MainViewModel
    {
        /// <summary>
        /// Closes the host window.
        /// </summary>
        public Action Close { get; set; }

        protected abstract OfficeApplication OfficeApplication { get; }

        protected virtual List<Shortcut> GetFormattingShortcuts()
        {
            throw new NotImplementedException();
        }

        protected ShortcutGroup FileManagementShortcuts()
        {
            throw new NotImplementedException();
        }

        protected ShortcutGroup CopyAndPasteShortcuts()
        {
            throw new NotImplementedException();
        }

        protected ShortcutGroup CancelAndRepeatShortcuts()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The group of GetFormattingShortcuts.
        /// </summary>
        protected ShortcutGroup FormattingShortcuts()
        {
            throw new NotImplementedException();
        }

        protected ShortcutGroup SelectionShortcuts()
        {
            throw new NotImplementedException();
        }

        protected ShortcutGroup TextShortcuts()
        {
            throw new NotImplementedException();
        }

        protected ShortcutGroup NavigateInWindowsShortcuts()
        {
            throw new NotImplementedException();
        }
    }
}
