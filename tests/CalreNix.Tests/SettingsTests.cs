/*
 * Checks that UserSettingsManagerWord stores Word's settings in UserSettings.xml in the test's
 * data folder, under a Word node beside the existing Common node. A second manager then reads the
 * values back. Stored text that cannot be parsed, or that is empty, falls back to the default. The
 * file is read straight after the setters run, so each setter has to write the file itself.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CalreNix.Model.Helpers;
using PowerUser.Model.Library.Templates;
using Xunit;

namespace CalreNix.Tests
{
    /// <summary>Job 13: Word's settings in the settings file.</summary>
    public class SettingsTests : DataFolderTest
    {
        private string SettingsFile => Path.Combine(DataFolder, "UserSettings.xml");

        [Fact]
        public void WordSettingsAreSavedUnderTheWordNodeAndReadBack()
        {
            // The Common node written here must survive the Word settings being saved.
            File.WriteAllText(SettingsFile, "<UserSettings><Common><String Id=\"LogLevel\">Warning</String></Common></UserSettings>");
            var settings = new UserSettingsManagerWord();
            settings.TaskPaneLibraryWidth = 420;
            settings.OpenTabExplorerAtStartup = true;
            settings.LibraryTemplatesFavoriteCategory = "Team";
            settings.ConfiguredTemplatesLibraries = new List<ConfiguredTemplates> { new ConfiguredTemplates("/shared/Letters.dotx") };

            var root = XDocument.Load(SettingsFile).Root;
            Assert.Equal("Warning", root.Element("Common").Element("String").Value);
            var word = root.Element("Word").Elements().ToList();
            // Only four settings are set, yet the Word node holds ten elements, all with different
            // ids.
            Assert.Equal(10, word.Select(e => (string)e.Attribute("Id")).Distinct().Count());
            Assert.Equal(10, word.Count);
            Assert.Equal("420", word.Single(e => (string)e.Attribute("Id") == "TaskPaneLibraryWidth").Value);

            var again = new UserSettingsManagerWord();
            Assert.Equal(420, again.TaskPaneLibraryWidth);
            Assert.True(again.OpenTabExplorerAtStartup);
            Assert.Equal("Team", again.LibraryTemplatesFavoriteCategory);
            Assert.Equal("/shared/Letters.dotx", again.ConfiguredTemplatesLibraries.Single().FilePath);
            // TabExplorerHeight was never set, so it reads back as its default of 125.
            Assert.Equal(125, again.TabExplorerHeight);
        }

        [Fact]
        public void StoredTextThatIsNoValueGivesTheDefault()
        {
            // Each stored value here is unusable: text that is not a number, an empty element,
            // text that is not a bool, and an id no setting uses.
            File.WriteAllText(SettingsFile, "<UserSettings><Word><String Id=\"TaskPaneDataMapsWidth\">wide</String>"
                + "<String Id=\"TabExplorerHeight\" /><Bool Id=\"CanShowStartupHints\">maybe</Bool><String Id=\"Gone\">1</String></Word></UserSettings>");
            var settings = new UserSettingsManagerWord();
            Assert.Equal(300, settings.TaskPaneMapsWidth);
            Assert.Equal(125, settings.TabExplorerHeight);
            Assert.True(settings.CanShowHints);
            // With no libraries stored, the list is empty rather than null.
            Assert.Empty(settings.ConfiguredTemplatesLibraries);
        }
    }
}
