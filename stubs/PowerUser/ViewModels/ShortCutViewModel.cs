// Replacement for the maker's shared Office library: the keyboard-shortcuts view model.
using System;
using System.Collections.Generic;
using PowerUser.Model.Enums;
using PowerUser.Model.Shortcuts;
using PuCommon.Properties;
using PuCommon.ViewModels.Common;

namespace PowerUser.ViewModels
{
    /// <summary>
    /// The shortcut groups every Office application shares.
    /// </summary>
    public abstract class ShortCutViewModel : MainViewModel
    {
        /// <summary>
        /// Closes the host window.
        /// </summary>
        public Action Close { get; set; }

        protected abstract OfficeApplication OfficeApplication { get; }

        /// <summary>
        /// The host's formatting shortcuts.
        /// </summary>
        protected abstract List<Shortcut> GetFormattingShortcuts();

        protected ShortcutGroup FileManagementShortcuts()
        {
            return CreateGroup(Translations.SHORTCUT_GROUP_FILE_MANAGEMENT,
                new Shortcut(Translations.SHORTCUT_NEW_FILE, Translations.SHORTCUT_TEXT_NEW_FILE),
                new Shortcut(Translations.SHORTCUT_OPEN_FILE, Translations.SHORTCUT_TEXT_OPEN_FILE),
                new Shortcut(Translations.SHORTCUT_SAVE_FILE, Translations.SHORTCUT_TEXT_SAVE_FILE),
                new Shortcut(Translations.SHORTCUT_SAVE_FILE_AS, Translations.SHORTCUT_TEXT_SAVE_FILE_AS),
                new Shortcut(Translations.SHORTCUT_PRINT, Translations.SHORTCUT_TEXT_PRINT),
                new Shortcut(Translations.SHORTCUT_CLOSE_FILE, Translations.SHORTCUT_TEXT_CLOSE_FILE));
        }

        protected ShortcutGroup CopyAndPasteShortcuts()
        {
            return CreateGroup(Translations.SHORTCUT_GROUP_COPY_AND_PASTE,
                new Shortcut(Translations.SHORTCUT_COPY, Translations.SHORTCUT_TEXT_COPY),
                new Shortcut(Translations.SHORTCUT_CUT, Translations.SHORTCUT_TEXT_CUT),
                new Shortcut(Translations.SHORTCUT_PASTE, Translations.SHORTCUT_TEXT_PASTE),
                new Shortcut(Translations.SHORTCUT_PASTE_SPECIAL, Translations.SHORTCUT_TEXT_PASTE_SPECIAL));
        }

        protected ShortcutGroup CancelAndRepeatShortcuts()
        {
            return CreateGroup(Translations.SHORTCUT_GROUP_CANCEL_AND_REPEAT,
                new Shortcut(Translations.SHORTCUT_UNDO, Translations.SHORTCUT_TEXT_UNDO),
                new Shortcut(Translations.SHORTCUT_REPEAT, Translations.SHORTCUT_TEXT_REPEAT));
        }

        /// <summary>
        /// The group of GetFormattingShortcuts.
        /// </summary>
        protected ShortcutGroup FormattingShortcuts()
        {
            return CreateGroup(Translations.SHORTCUT_GROUP_FORMATTING, GetFormattingShortcuts().ToArray());
        }

        protected ShortcutGroup SelectionShortcuts()
        {
            return CreateGroup(Translations.SHORTCUT_GROUP_SELECTION,
                new Shortcut(Translations.SHORTCUT_SELECT_ALL, Translations.SHORTCUT_TEXT_SELECT_ALL),
                new Shortcut(Translations.SHORTCUT_EXTEND_SELECTION_BY_ONE_CHARACTER, Translations.SHORTCUT_TEXT_EXTEND_SELECTION_BY_ONE_CHARACTER),
                new Shortcut(Translations.SHORTCUT_EXTEND_SELECTION_BY_ONE_WORD, Translations.SHORTCUT_TEXT_EXTEND_SELECTION_BY_ONE_WORD),
                new Shortcut(Translations.SHORTCUT_EXTEND_SELECTION_TO_THE_END_OF_THE_LINE, Translations.SHORTCUT_TEXT_EXTEND_SELECTION_TO_THE_END_OF_THE_LINE));
        }

        protected ShortcutGroup TextShortcuts()
        {
            return CreateGroup(Translations.SHORTCUT_GROUP_TEXT,
                new Shortcut(Translations.SHORTCUT_FIND, Translations.SHORTCUT_TEXT_FIND),
                new Shortcut(Translations.SHORTCUT_REPLACE, Translations.SHORTCUT_TEXT_REPLACE),
                new Shortcut(Translations.SHORTCUT_SPELLING, Translations.SHORTCUT_TEXT_SPELLING),
                new Shortcut(Translations.SHORTCUT_INSERT_HYPERLINK, Translations.SHORTCUT_TEXT_INSERT_HYPERLINK));
        }

        protected ShortcutGroup NavigateInWindowsShortcuts()
        {
            return CreateGroup(Translations.SHORTCUT_GROUP_NAVIGATE_IN_WINDOWS,
                new Shortcut(Translations.SHORTCUT_NEXT_WINDOW, Translations.SHORTCUT_TEXT_NEXT_WINDOW),
                new Shortcut(Translations.SHORTCUT_SWITCH_APPLICATION, Translations.SHORTCUT_TEXT_SWITCH_APPLICATION),
                new Shortcut(Translations.SHORTCUT_SHOW_THE_RIBBON_KEYTIPS, Translations.SHORTCUT_TEXT_SHOW_THE_RIBBON_KEYTIPS),
                new Shortcut(Translations.SHORTCUT_HELP, Translations.SHORTCUT_TEXT_HELP));
        }

        private static ShortcutGroup CreateGroup(string title, params Shortcut[] shortcuts)
        {
            var group = new ShortcutGroup(title);
            group.Shortcuts.AddRange(shortcuts);
            return group;
        }
    }
}
