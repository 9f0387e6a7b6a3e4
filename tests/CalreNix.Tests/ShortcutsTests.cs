/*
 * Builds the keyboard-shortcuts view model and checks the size, order and titles of its nine
 * groups. Initialize runs twice, and the expected counts show that the second call does not add
 * the groups again. Group 3 must be formatting and group 6 paragraph formatting. Every shortcut
 * needs keys.
 */
using System.Linq;
using CalreNix.ViewModels;
using PuCommon.Properties;
using Xunit;

namespace CalreNix.Tests
{
    /// <summary>Job 4: the keyboard-shortcuts window's groups.</summary>
    public class ShortcutsTests : DataFolderTest
    {
        [Fact]
        public void NineGroupsWithWordsOwnFormattingShortcuts()
        {
            var shortcuts = new ShortCutWordViewModel();
            shortcuts.Initialize();
            shortcuts.Initialize();

            // These are per-group counts in display order; duplicated groups after the second
            // Initialize would add entries.
            Assert.Equal(new[] { 6, 4, 2, 6, 4, 4, 6, 2, 4 }, shortcuts.ShortCutGroups.Select(g => g.Shortcuts.Count));
            var formatting = shortcuts.ShortCutGroups[3];
            Assert.Equal(Translations.SHORTCUT_GROUP_FORMATTING, formatting.Title);
            Assert.Equal(Translations.SHORTCUT_SUPERSCRIPT, formatting.Shortcuts[0].Title);
            Assert.Equal(Translations.PARAGRAPH_FORMATTING, shortcuts.ShortCutGroups[6].Title);
            Assert.All(shortcuts.ShortCutGroups.SelectMany(g => g.Shortcuts), s => Assert.False(string.IsNullOrEmpty(s.Keys), s.Title));
        }
    }
}
