/*
 * Checks the Word ribbon from three sides. RibbonConstantsWord must contain exactly the tab's
 * controls, each with its type, callback, screentip and image. OfficeActionManagerWord must report
 * free-version visibility and sizes. WordFindViewModel must skip its duplicate entries. Every test
 * runs with no valid license, and the second test asserts this precondition.
 */
using System;
using System.Linq;
using CalreNix.Model.CustomUI.Ribbon;
using CalreNix.Model.Helpers;
using CalreNix.ViewModels;
using Microsoft.Office.Core;
using PowerUser.Model.CustomUI.Artefacts.Ribbon.Controls;
using PowerUser.Model.CustomUI.Controls;
using PowerUser.Model.Helpers;
using PuCommon.Model.Resources;
using Xunit;

namespace CalreNix.Tests
{
    /// <summary>Jobs 2 and 3: the ribbon's controls, their free-version state, and find a feature.</summary>
    public class RibbonTests : DataFolderTest
    {
        /// <summary>The ids RibbonCreatorWord builds the tab from.</summary>
        private static readonly string[] TabIds =
        {
            "ribbon", "Power-user", "groupHelp", "splitButtonHelp", "btnDefaultHelp", "menuHelp", "btnFind", "btnUserGuide", "btnYoutube",
            "btnWordShortcuts", "btnBlogs", "splitButtonInformation", "btnDefaultInformation", "menuInformation", "btnAboutYourPowerUserLicense",
            "btnRecommendPowerUser", "btnInsertLicenseKey", "BtnSettings", "FREE_VERSION_groupRenewLicense", "FREE_VERSION_btnOurOffers",
            "FREE_VERSION_btnInsertLicenseKey", "groupInsert", "splitButtonLibrary", "btnDefaultLibrary", "menuLibrary", "btnInsertWordTemplates",
            "btnInsertIcons", "btnInsertPictures", "btnInsertCharts", "btnInsertMaps", "groupFile", "btnFileSendAsAttachment", "btnTabExplorer"
        };

        [Fact]
        public void TheTableHoldsEveryControlOfTheTabWithItsCallbacks()
        {
            var table = new RibbonConstantsWord();
            // Both sequences use the same ordinal sort so that mixed-case ids line up. A duplicate
            // id would show up as an extra element.
            Assert.Equal(TabIds.OrderBy(i => i, StringComparer.Ordinal), table.Controls.Select(c => c.Id).OrderBy(i => i, StringComparer.Ordinal));
            Assert.All(TabIds, id => Assert.Equal(id, table.GetControl(id).Id));
            // GetControl is case-sensitive: "btnSettings" differs from "BtnSettings" only in case
            // and finds nothing.
            Assert.Null(table.GetControl("btnSettings"));

            Assert.IsType<RibbonObject>(table.GetControl("ribbon"));
            Assert.IsType<RibbonTab>(table.GetControl("Power-user"));
            // Any id containing "group" counts, including FREE_VERSION_groupRenewLicense.
            Assert.All(TabIds.Where(i => i.Contains("group")), id => Assert.IsType<RibbonGroup>(table.GetControl(id)));
            // IsAssignableFrom also accepts split-button subclasses, whereas the other checks
            // require the exact type.
            Assert.All(TabIds.Where(i => i.StartsWith("splitButton")), id => Assert.IsAssignableFrom<RibbonSplitButton>(table.GetControl(id)));
            Assert.All(TabIds.Where(i => i.StartsWith("menu")), id => Assert.IsType<RibbonMenu>(table.GetControl(id)));
            // Exactly the three FREE_VERSION_ controls are flagged as free-version specific.
            Assert.Equal(new[] { "FREE_VERSION_btnInsertLicenseKey", "FREE_VERSION_btnOurOffers", "FREE_VERSION_groupRenewLicense" },
                table.Controls.Where(c => c.IsFreeVersionSpecific).Select(c => c.Id).OrderBy(i => i, StringComparer.Ordinal));

            // OfType<RibbonButton> also returns toggle buttons, which is why the expected callback
            // is chosen per button type.
            foreach (var button in table.Controls.OfType<RibbonButton>())
            {
                Assert.Equal(button is RibbonToggleButton ? "OnToggleButtonClicked" : "OnButtonClicked", button.OnAction);
                Assert.False(string.IsNullOrEmpty(button.GetScreentip()), button.Id);
                // A button passes only if its image name resolves to a bitmap in ResourcesManager.
                Assert.NotNull(ResourcesManager.GetBitmap(button.GetImage()));
            }
            // The default sort is enough here because both ids start with lowercase "btn".
            Assert.Equal(new[] { "btnDefaultLibrary", "btnTabExplorer" }, table.Controls.OfType<RibbonToggleButton>().Select(c => c.Id).OrderBy(i => i));
        }

        [Fact]
        public void TheFreeVersionShowsTheRenewGroupAndHidesThePremiumControls()
        {
            var actions = new OfficeActionManagerWord();
            // Every expectation below assumes the free version: no valid license is loaded in the
            // empty data folder.
            Assert.False(LicenseManager.Instance.IsValidLicense);
            Assert.All(new[] { "groupHelp", "btnWordShortcuts", "BtnSettings", "btnTabExplorer", "btnInsertMaps", "FREE_VERSION_groupRenewLicense",
                "FREE_VERSION_btnOurOffers", "FREE_VERSION_btnInsertLicenseKey" }, id => Assert.True(actions.GetVisible(id), id));
            Assert.All(new[] { "btnFind", "btnDefaultHelp", "btnInsertLicenseKey", "menuHelp", "btnFileSendAsAttachment" },
                id => Assert.False(actions.GetVisible(id), id));

            Assert.All(new[] { "btnTabExplorer", "splitButtonLibrary", "FREE_VERSION_btnOurOffers", "FREE_VERSION_btnInsertLicenseKey" },
                id => Assert.Equal(RibbonControlSize.RibbonControlSizeLarge, actions.GetSize(id)));
            // Controls not listed as large are expected at regular size, as btnInsertIcons shows.
            Assert.Equal(RibbonControlSize.RibbonControlSizeRegular, actions.GetSize("btnInsertIcons"));
        }

        [Fact]
        public void FindListsTheRunnableFeaturesButNotItsOwnButtons()
        {
            var find = new Find();
            // The listed features are the controls that IsADuplicate rejects. Find's own button,
            // the groups, the menus and the split buttons are all absent from this list.
            var listed = new RibbonConstantsWord().Controls.Where(c => !find.IsListedTwice(c)).Select(c => c.Id).OrderBy(i => i, StringComparer.Ordinal);
            Assert.Equal(new[] { "BtnSettings", "FREE_VERSION_btnInsertLicenseKey", "FREE_VERSION_btnOurOffers", "btnAboutYourPowerUserLicense", "btnBlogs", "btnDefaultLibrary", "btnFileSendAsAttachment", "btnInsertCharts",
                "btnInsertIcons", "btnInsertLicenseKey", "btnInsertMaps", "btnInsertPictures", "btnInsertWordTemplates", "btnRecommendPowerUser",
                "btnTabExplorer", "btnUserGuide", "btnWordShortcuts", "btnYoutube" }, listed);
        }

        /// <summary>
        /// The subclass exists only to expose the protected IsADuplicate to the test.
        /// </summary>
        private class Find : WordFindViewModel
        {
            public bool IsListedTwice(ControlBase control) => IsADuplicate(control);
        }
    }
}
