/*
 * Supplies the Word keyboard-shortcut reference shown by the shared shortcut view model.
 * Initialize assembles the ordered groups into ShortCutGroups. Some groups come from base-class
 * builders, while formatting, paragraph and insertion entries are defined here. The Word override
 * of OfficeApplication lets the base class choose the right application.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using PowerUser.Model.Enums;
using PowerUser.Model.Shortcuts;
using PowerUser.ViewModels;
using PuCommon.Properties;
using PuCommon.ViewModels.Common;
using PowerUser.Model.Interfaces;

namespace CalreNix.ViewModels
{
    internal class ShortCutWordViewModel : ShortCutViewModel
    {
        #region Fields

        /// <summary>
        /// Starts empty so bindings have a collection before Initialize runs.
        /// </summary>
        private ObservableCollection<PowerUser.Model.Shortcuts.ShortcutGroup> _shortCutGroups = new ObservableCollection<PowerUser.Model.Shortcuts.ShortcutGroup>();

        #endregion Fields

        #region Properties

        protected override OfficeApplication OfficeApplication => OfficeApplication.Word;

        public ObservableCollection<PowerUser.Model.Shortcuts.ShortcutGroup> ShortCutGroups
        {
            get => _shortCutGroups;
            // SetProperty raises the change notification when a new collection is assigned.
            set => SetProperty(() => ShortCutGroups, ref _shortCutGroups, value);
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Replaces the whole collection rather than adding to it, so bound views are notified
        /// through the property change and not through collection events. Calling it again rebuilds
        /// every group.
        /// </summary>
        internal void Initialize()
        {
            ShortCutGroups = new ObservableCollection<PowerUser.Model.Shortcuts.ShortcutGroup>(GetShortcutGroups());
        }

        /// <summary>
        /// The list order sets the group order. Paragraph formatting and insertion are built in
        /// this class; the other seven group builders come from the base class.
        /// </summary>
        private List<PowerUser.Model.Shortcuts.ShortcutGroup> GetShortcutGroups()
        {
            var shortcuts = new List<PowerUser.Model.Shortcuts.ShortcutGroup>
            {
                FileManagementShortcuts(),
                CopyAndPasteShortcuts(),
                CancelAndRepeatShortcuts(),
                FormattingShortcuts(),
                SelectionShortcuts(),
                TextShortcuts(),
                GetParagraphFormattingShortcuts(),
                GetInsertionShortcuts(),
                NavigateInWindowsShortcuts()
            };

            return shortcuts;
        }

        /// <summary>
        /// Word's own formatting shortcut list, given to the base class in place of its default.
        /// </summary>
        protected override List<PowerUser.Model.Shortcuts.Shortcut> GetFormattingShortcuts()
        {
            return new List<PowerUser.Model.Shortcuts.Shortcut>
            {
                new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_SUPERSCRIPT, Translations.SHORTCUT_TEXT_SUPERSCRIPT),

                new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_COPY_SELECTION_FORMAT, Translations.SHORTCUT_TEXT_COPY_SELECTION_FORMAT),
                new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_PASTE_COPIED_FORMAT, Translations.SHORTCUT_TEXT_PASTE_COPIED_FORMAT),

                new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_CHANGE_LETTER_CASE, Translations.SHORTCUT_TEXT_CHANGE_LETTER_CASE),
                new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_INCREASE_FONT_SIZE, Translations.SHORTCUT_TEXT_INCREASE_FONT_SIZE),
                new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_DECREASE_FONT_SIZE, Translations.SHORTCUT_TEXT_DECREASE_FONT_SIZE)
            };
        }

        /// <summary>
        /// Six paragraph shortcuts covering alignment and indent, each a label paired with its
        /// key-text resource.
        /// </summary>
        private static PowerUser.Model.Shortcuts.ShortcutGroup GetParagraphFormattingShortcuts()
        {
            var paragraphFormattingShortcuts = new PowerUser.Model.Shortcuts.ShortcutGroup(Translations.PARAGRAPH_FORMATTING);

            paragraphFormattingShortcuts.Shortcuts.Add(new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_CENTER_PARAGRAPH, Translations.SHORTCUT_TEXT_CENTER_PARAGRAPH));
            paragraphFormattingShortcuts.Shortcuts.Add(new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_LEFT_ALIGN_PARAGRAPH, Translations.SHORTCUT_TEXT_LEFT_ALIGN_PARAGRAPH));
            paragraphFormattingShortcuts.Shortcuts.Add(new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_RIGHT_ALIGN_PARAGRAPH, Translations.SHORTCUT_TEXT_RIGHT_ALIGN_PARAGRAPH));
            paragraphFormattingShortcuts.Shortcuts.Add(new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_JUSTIFY_PARAGRAPH, Translations.SHORTCUT_TEXT_JUSTIFY_PARAGRAPH));
            paragraphFormattingShortcuts.Shortcuts.Add(new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_INCREASE_INDENT, Translations.SHORTCUT_TEXT_INCREASE_INDENT));
            paragraphFormattingShortcuts.Shortcuts.Add(new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_REDUCE_INDENT, Translations.SHORTCUT_TEXT_REDUCE_INDENT));

            return paragraphFormattingShortcuts;
        }

        /// <summary>
        /// Only two insert entries: line break and page break.
        /// </summary>
        private static PowerUser.Model.Shortcuts.ShortcutGroup GetInsertionShortcuts()
        {
            var insertionShortCuts = new PowerUser.Model.Shortcuts.ShortcutGroup(Translations.INSERT);

            insertionShortCuts.Shortcuts.Add(new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_INSERT_LINE_BREAK, Translations.SHORTCUT_TEXT_INSERT_LINE_BREAK));
            insertionShortCuts.Shortcuts.Add(new PowerUser.Model.Shortcuts.Shortcut(Translations.SHORTCUT_INSERT_PAGE_BREAK, Translations.SHORTCUT_TEXT_INSERT_PAGE_BREAK));

            return insertionShortCuts;
        }

        #endregion Methods
    }
}
