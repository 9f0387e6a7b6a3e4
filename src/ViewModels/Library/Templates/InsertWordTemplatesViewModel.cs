/*
 * Drives the Word template picker: it builds the tabs along the top, fills the tile grid for the
 * chosen tab, and inserts a template when a tile is clicked. Templates come from three places:
 * Power-user templates, company team libraries from the shared server list, and "configured"
 * templates read from user settings, plus a Configure libraries tab for managing that last group.
 * The tab list is built by the lazy category loader, which also prunes the local template cache,
 * and is then ordered around the user's favorite tab. Which kind of tab is active is read from the
 * current horizontal category's Id, and that choice decides how tiles are listed and how each
 * insertion is handled. Changes to configured templates come back through
 * OnConfiguredTemplateUpdate, so Initialize must run before that event can be handled.
 */
using CalreNix.Model.Helpers;
using PowerUser.Model;
using PowerUser.Model.Helpers;
using PowerUser.Model.Interfaces;
using PowerUser.Model.Library;
using PowerUser.Model.Library.Templates;
using PowerUser.Model.SharedLibraries;
using PowerUser.ViewModels;
using PowerUser.ViewModels.Library;
using PowerUser.ViewModels.Library.Templates;
using PuCommon;
using PuCommon.Model;
using PuCommon.Model.Enums;
using PuCommon.Model.Helpers;
using PuCommon.Model.Notifications;
using PuCommon.ViewModels.Common;
using PuCommon.Views.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using PuCommon.Properties;

namespace CalreNix.ViewModels.Library.Templates
{
    public class InsertWordTemplatesViewModel : InsertLibraryViewModel
    {
        #region Fields

        /// <summary>
        /// Fixed category Ids for the three non-team tabs; any other Id is treated as a company
        /// team tab.
        /// </summary>
        private const string POWER_USER_TEMPLATES_KEY = "Power-user templates";
        private const string CONFIGURED_TEMPLATE_CATEGORY_ID = "Configured templates";
        private const string COMPANY_TEMPLATES_KEY = "Company templates";
        private const string CONFIGURE_LIBRARIES_KEY = "Configure libraries";

        /// <summary>
        /// Translated tab titles are read once, when the type is first used.
        /// </summary>
        private static readonly string ConfiguredTemplateCategoryName = Translations.MY_TEMPLATES;
        private static readonly string ConfigureLibrariesName = Translations.CONFIGURE_LIBRARIES;

        /// <summary>
        /// Backing store for PublishedTemplatesInsertion; it stays null until first read.
        /// </summary>
        private Dictionary<string, InsertWordTemplatesImpl> _publishedTemplatesInsertion;
        private CustomRelayCommand<PuImageBaseViewModel> _selectTileCommand;
        #endregion Fields

        #region Public events

        /// <summary>
        /// Configured template view models raise this event with the update mode passed as sender,
        /// so handlers must cast sender rather than use it as the source object.
        /// </summary>
        public event EventHandler<PuConfiguredTemplateBaseViewModel> OnConfiguredTemplateUpdate;

        #endregion Public events

        #region Public properties

        /// <summary>
        /// Each flag looks up the current horizontal category on every read; exactly one of the
        /// four is true for any tab, because IsCompanyTemplate is true only when none of the other
        /// three Ids match.
        /// </summary>
        public bool IsPowerUserTemplate => GetHorizontalCategory().Id == POWER_USER_TEMPLATES_KEY;
        public bool IsConfigureLibraries => GetHorizontalCategory().Id == CONFIGURE_LIBRARIES_KEY;
        public bool IsConfiguredTemplate => GetHorizontalCategory().Id == CONFIGURED_TEMPLATE_CATEGORY_ID;
        public bool IsCompanyTemplate => !IsPowerUserTemplate && !IsConfigureLibraries && !IsConfiguredTemplate;


        /// <summary>
        /// Built on first access and then reused, so PowerUserTemplates and CompanyTemplates return
        /// the same two instances every time.
        /// </summary>
        public Dictionary<string, InsertWordTemplatesImpl> PublishedTemplatesInsertion => _publishedTemplatesInsertion ?? (_publishedTemplatesInsertion = new Dictionary<string, InsertWordTemplatesImpl>()
        {
            { POWER_USER_TEMPLATES_KEY, new InsertPuWordTemplates() },
            { COMPANY_TEMPLATES_KEY, new InsertWordCompanyTemplates() }
        });

        /// <summary>
        /// Gets the power-user templates insertion.
        /// </summary>
        /// <value>
        /// The power-user templates insertion.
        /// </value>
        public InsertPuWordTemplates PowerUserTemplates => PublishedTemplatesInsertion[POWER_USER_TEMPLATES_KEY] as InsertPuWordTemplates;

        /// <summary>
        /// Gets the libraries configuration insertion.
        /// </summary>
        /// <value>
        /// The libraries configuration insertion.
        /// </value>
        public InsertConfigureWordTemplatesLibraries ConfigureLibraries => new InsertConfigureWordTemplatesLibraries();
        /// <summary>
        /// A field created once per view model, unlike ConfigureLibraries above, which builds a new
        /// object on every read.
        /// </summary>
        public InsertConfiguredTemplate ConfiguredTemplates = new InsertConfiguredTemplate();
        public InsertWordCompanyTemplates CompanyTemplates => PublishedTemplatesInsertion[COMPANY_TEMPLATES_KEY] as InsertWordCompanyTemplates;

        #endregion Public properties

        #region Public commands

        /// <summary>
        /// The command can run only with a non-null tile; the insert path logs its own errors, so a
        /// false result here only skips the success log.
        /// </summary>
        public ICommand SelectTileCommand => _selectTileCommand ??
            (_selectTileCommand = new CustomRelayCommand<PuImageBaseViewModel>(
            puImageViewModel =>
            {
                LogHelper.Information("Trying to insert the selected template", "InsertWordTemplatesViewModel.cs", "SelectTileCommand", 70);
                if(TryInsertTemplate(puImageViewModel.PuImage))
                {
                    LogHelper.Information("Template inserted successfully", "InsertWordTemplatesViewModel.cs", "SelectTileCommand", 73);
                }
            },
            puImageViewModel => puImageViewModel != null));

        #endregion Public commands

        #region Protected methods

        /// <summary>
        /// Picks the tile source from the active tab; company tabs share one image list, so only
        /// images tagged with the current category are returned, and the Configure libraries tab
        /// lists fresh view models rebuilt from user settings.
        /// </summary>
        public override List<PuImageBaseViewModel> GetImagesInCategory()
        {
            if (IsPowerUserTemplate)
                return PowerUserTemplates.Images;
            else if (IsConfiguredTemplate)
                return ConfiguredTemplates.Images;
            else if (IsConfigureLibraries)
            {
                var result = (from item in ConfiguredTemplatesLibraries
                              select item as PuImageBaseViewModel).ToList();
                return result;
            }
            else if (IsCompanyTemplate)
            {
                return (from p in CompanyTemplates.Images where p.PuImage.HasHorizontalCategory(GetHorizontalCategory()) select p).ToList();
            }
            else
                return new List<PuImageBaseViewModel>();
        }

        /// <summary>
        /// No broader "all" view exists for these tabs, so this returns the same per-tab list.
        /// </summary>
        public override List<PuImageBaseViewModel> GetAllImagesInCategory()
        {
            return GetImagesInCategory();
        }

        /// <summary>
        /// Order matters: tabs are built first, then reordered, which selects the first tab, and
        /// only then is that tab's content loaded; the update handler is subscribed last.
        /// </summary>
        internal void Initialize()
        {
            HorizontalCategories = new ObservableCollection<PuCategoryViewModel>(GetHorizontalCategories());
            VerticalCategories = new ObservableCollection<PuCategoryViewModel>();
            Reorder();
            OnHorizontalCategoryCommand(GetHorizontalCategory());
            OnConfiguredTemplateUpdate += ConfiguredTemplateUpdate;
        }

        #endregion Protected methods

        #region Private methods

        /// <summary>
        /// No filter settings apply to this library.
        /// </summary>
        protected override FilterableLibrarySettings FilterableLibrarySettings => null;
        
        /// <summary>
        /// Runs only while the Configure libraries tab is open. It first reloads the grid from user
        /// settings, then keeps the My templates tab and its tile list in step with the change.
        /// </summary>
        private void ConfiguredTemplateUpdate(object sender, PuConfiguredTemplateBaseViewModel e)
        {
            if (IsConfigureLibraries)
            {
                // The mode arrives as sender; see the event and AddConfiguredTemplateCommand,
                // which pass a ConfiguredLibraryUpdateMode there.
                var mode = (ConfiguredLibraryUpdateMode)sender;
                PuImagesInCategory = new ObservableCollection<PuImageBaseViewModel>(ConfiguredTemplatesLibraries);
                switch (mode)
                {
                    case ConfiguredLibraryUpdateMode.Add:
                        // The My templates tab is added only once; it goes just before the last
                        // tab in the current list.
                        if (HorizontalCategories.All(h => h.Id != CONFIGURED_TEMPLATE_CATEGORY_ID))
                        {
                            var categories = GetHorizontalCategories();
                            var configuredCategory = categories.FirstOrDefault(s => s.Id == CONFIGURED_TEMPLATE_CATEGORY_ID);
                            HorizontalCategories.Insert(HorizontalCategories.Count - 1, configuredCategory);
                        }

                        // Wraps the new configured template as a shared template so it can be
                        // shown as a tile.
                        var puImageViewModel = InsertConfiguredTemplate.GetPuImageViewModel(new SharedTemplate(e.ConfiguredTemplates));

                        ConfiguredTemplates.Images.Add(puImageViewModel);
                        break;
                    case ConfiguredLibraryUpdateMode.Delete:
                        // A tile matches when its folder, file name and extension joined into a
                        // path equal the configured template's FilePath exactly.
                        var imageToRemove = ConfiguredTemplates.Images.FirstOrDefault(h => Path.Combine(h.PuImage.FolderPath, h.PuImage.FileNameWithoutExtension + h.PuImage.ContentExtension) == e.ConfiguredTemplates.FilePath);
                        ConfiguredTemplates.Images.Remove(imageToRemove);
                        // The My templates tab is dropped once user settings hold no configured
                        // libraries, after the tile has already been removed.
                        if (ConfiguredTemplatesLibraries.Count == 0)
                        {
                            var element = HorizontalCategories.FirstOrDefault(s => s.Id == CONFIGURED_TEMPLATE_CATEGORY_ID);
                            if (element != null)
                            {
                                HorizontalCategories.Remove(element);
                            }
                        }
                        break;
                    case ConfiguredLibraryUpdateMode.Update:
                        // Same path match as the delete case; only the tile's description is
                        // changed, to the new template name, and an unmatched path is ignored.
                        var imageToUpdate = ConfiguredTemplates.Images.FirstOrDefault(h => Path.Combine(h.PuImage.FolderPath, h.PuImage.FileNameWithoutExtension + h.PuImage.ContentExtension) == e.ConfiguredTemplates.FilePath);

                        if (imageToUpdate != null)
                        {
                            imageToUpdate.PuImage.UpdateDescription(e.ConfiguredTemplates.Name);
                        }

                        break;
                    default:
                        // Any mode other than Add, Delete or Update throws.
                        throw new InvalidEnumArgumentException();
                }
            }
        }

        /// <summary>
        /// Rebuilt from user settings on every read, so callers get new view model objects each
        /// time; each one is handed the current OnConfiguredTemplateUpdate delegate so it can
        /// report its own changes.
        /// </summary>
        public List<PuConfiguredTemplateViewModel> ConfiguredTemplatesLibraries =>
            ConstantsWord.Instance.UserSettingsManager.ConfiguredTemplatesLibraries.Select(ct => new PuConfiguredTemplateViewModel(ct, OnConfiguredTemplateUpdate)).ToList();


        /// <summary>
        /// Sends the insert to the handler for the active tab. The Configure libraries tab never
        /// inserts. Any exception is logged and turned into false, and the progress indicator is
        /// hidden on every path, including that early false.
        /// </summary>
        private bool TryInsertTemplate(PuImage puImageTemplate)
        {
            try
            {
                if (IsPowerUserTemplate)
                    return PowerUserTemplates.TryInsertTemplateImpl(puImageTemplate);
                else if (IsConfiguredTemplate)
                    return ConfiguredTemplates.TryInsertTemplateImpl(puImageTemplate);
                else if (IsConfigureLibraries)
                    return false;
                else if (IsCompanyTemplate)
                    return CompanyTemplates.TryInsertTemplateImpl(puImageTemplate);
            }
            catch (Exception e)
            {
                LogHelper.Error(e, "InsertWordTemplatesViewModel.cs", "TryInsertTemplate", 538);
            }
            finally
            {
                ProgressManager.Hide();
            }
            return false;
        }

        /// <summary>
        /// Deletes cached Word template folders and files that no longer match a shared template.
        /// Nothing happens unless the server reports shared Word template libraries or shared
        /// libraries; every error is logged and swallowed.
        /// </summary>
        private static void TryCleanUnusedWordTemplates()
        {
            try
            {
                if (!ServerManager.Instance.HasSharedWordTemplatesLibraries && !ServerManager.Instance.HasSharedLibraries) return;

                // Keep-lists: company names, team names and local file paths that are still in
                // use.
                List<string> companies = new List<string>();
                List<string> teams = new List<string>();
                List<string> files = new List<string>();
                foreach (var template in ServerManager.Instance.SharedWordTemplates)
                {
                    // A template counts only if its file exists or its preview file is on disk;
                    // otherwise nothing of it is kept.
                    if (!template.FileExist && !File.Exists(template.PreviewLocalPath))
                    {   // If the file not exists, don't add to the list. 
                    }
                    else
                    {
                        var company = template.CompanyName;
                        // Power-user company templates keep their files but add no company or team
                        // names, so folders named after them are not protected by these lists.
                        if (!companies.Contains(company) && !template.IsPowerUserCompany)
                        {
                            companies.Add(company);
                        }
                        var team = template.TeamName;
                        if (!teams.Contains(team) && !template.IsPowerUserCompany)
                        {
                            teams.Add(team);
                        }
                        files.Add(template.LocalPath);
                        files.Add(template.PreviewLocalPath);
                    }
                }

                // Layout walked here is templates folder, then company folders, then team folders,
                // then files.
                foreach (var companyFolder in Directory.GetDirectories(OfficeGlobals.Instance.WORD_TEMPLATES_FOLDER))
                {
                    var companyDirectoryInfo = new DirectoryInfo(companyFolder);
                    // The My templates folder is always skipped, whatever the keep-lists hold.
                    if (companyDirectoryInfo.Name == "My templates") continue; // Don't remove my templates

                    if (!companies.Contains(companyDirectoryInfo.Name))
                    {
                        DirectoryHelper.Delete(companyFolder, true);
                    }
                    else
                    {
                        foreach (var teamFolder in Directory.GetDirectories(companyFolder))
                        {
                            var teamDirectoryInfo = new DirectoryInfo(teamFolder);
                            // Team names are pooled across all companies, so a team folder
                            // survives if any kept company has a team of that name.
                            if (!teams.Contains(teamDirectoryInfo.Name))
                            {
                                DirectoryHelper.Delete(teamFolder, true);
                            }
                            else
                            {
                                foreach (var file in Directory.GetFiles(teamFolder))
                                {
                                    // Paths are compared as exact strings against the ones
                                    // returned by Directory.GetFiles, so a kept path written
                                    // differently would still be deleted.
                                    if (!files.Contains(file))
                                    {
                                        FileHelper.Delete(file);
                                    }
                                }
                            }
                        }
                    }
                }

                // Loose files directly in the templates folder are pruned by the same file list.
                foreach (var file in Directory.GetFiles(OfficeGlobals.Instance.WORD_TEMPLATES_FOLDER))
                {
                    if (!files.Contains(file))
                    {
                        FileHelper.Delete(file);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }

        /// <summary>
        /// Lazy loading for all horizontal categories.
        /// </summary>
        /// <param name="categories">The categories.</param>
        protected override void GetLazyLoadingHorizontalCategories(List<PuCategoryViewModel> categories)
        {
            // The finally block runs the cache cleanup even after the early return below or a
            // thrown error.
            try
            {
                // Failure flags are set here and turned into warning notifications after all
                // groups are loaded.
                bool hasNotGetWordTemplates = false, hasNotGetWordCompanyTemplates = false;
                string failedCompaniesName = "";
                var favoriteCategoryName = ConstantsWord.Instance.UserSettingsManager.LibraryTemplatesFavoriteCategory;

                // Configured templates

                if (ConfiguredTemplates.HasSharedTemplates)
                {
                    // My templates tab, added first when any configured templates exist; it is
                    // marked favorite when its Id equals the saved favorite name.
                    var newPuCategoryViewModel = new PuCategoryTemplatesViewModel(CONFIGURED_TEMPLATE_CATEGORY_ID,
                                                                                ConfiguredTemplateCategoryName,
                                                                                CONFIGURED_TEMPLATE_CATEGORY_ID == favoriteCategoryName)
                    {
                        ImagePath = "Heart.png"
                    };
                    categories.Add(newPuCategoryViewModel);
                }

                // Power User

                if (!ServerManager.Instance.HasSharedWordTemplatesLibraries) return;

                // Without shared Word template libraries the method stops here, so no Power-user,
                // team or Configure libraries tab is added.
                var powerUserSharedWordTemplate = ServerManager.Instance.SharedWordTemplates.Where(s => s.IsPowerUserCompany).ToList();
                var publishedImages = new List<ISharedLibraryWithPreview>();
                // Initialize fills publishedImages through ref and reports whether loading
                // succeeded.
                if (!PowerUserTemplates.Initialize(POWER_USER_TEMPLATES_KEY, powerUserSharedWordTemplate, ref publishedImages))
                {
                    hasNotGetWordTemplates = true;
                }

                // Company

                var sharedWordCompanyTemplate = ServerManager.Instance.SharedWordTemplates.Where(s => !s.IsPowerUserCompany).ToList();
                var publishedImagesCompany = new List<ISharedLibraryWithPreview>();
                // On failure, the team names of whatever the company loader returned through ref
                // are joined for the warning text, for example "Sales, Legal".
                if (!CompanyTemplates.Initialize(COMPANY_TEMPLATES_KEY, sharedWordCompanyTemplate, ref publishedImagesCompany))
                {
                    hasNotGetWordCompanyTemplates = true;
                    failedCompaniesName = string.Join(", ", publishedImagesCompany.Select(e => e.TeamName).Distinct());
                }

                // Adds one tab per distinct team name among non-Power-user templates, skipping
                // names already in the list.
                foreach (var puSharedWordTemplate in ServerManager.Instance.SharedWordTemplates)
                {
                    if (puSharedWordTemplate.IsPowerUserCompany) continue;

                    if (categories.All(PuCategoryViewModels => PuCategoryViewModels.Name != puSharedWordTemplate.TeamName))
                    {
                        // The check above has already ruled out a clash, so the name comes back
                        // unchanged here and serves as both Id and title.
                        string companyName = GetAvailableHorizontalCategoryName(puSharedWordTemplate.TeamName, categories);
                        var pCategoryViewModel = new PuCategoryTemplatesViewModel(companyName,
                            companyName, companyName == favoriteCategoryName) { ImagePath = "Team.png" };
                        categories.Add(pCategoryViewModel);
                    }
                }

                if (hasNotGetWordTemplates)
                {
                    NotificationManager.AddNotification(new LeftPositionNotification(string.Format(Translations.NOTIFICATION_TEXT_SOME_WORD_TEMPLATES_COULDN_T_BE_LOADEDXPOWER_USER_MAY_HAVE_FAILED_TO_REACH_THE_SERVER, Environment.NewLine), Translations.NOTIFICATION_TITLE_SOME_WORD_TEMPLATES_COULDN_T_BE_LOADEDXPOWER_USER_MAY_HAVE_FAILED_TO_REACH_THE_SERVER, NotificationType.Warning, 7));
                }
                if (hasNotGetWordCompanyTemplates)
                {
                    NotificationManager.AddNotification(new LeftPositionNotification(string.Format(Translations.NOTIFICATION_TEXT_THE_X_LIBRARY_OF_WORD_TEMPLATES_COULDN_T_BE_LOADED, failedCompaniesName), Translations.NOTIFICATION_TITLE_THE_X_LIBRARY_OF_WORD_TEMPLATES_COULDN_T_BE_LOADED, NotificationType.Warning, 7));
                }

                if (PowerUserTemplates.HasWordTemplates)
                {
                    // If a tab already uses the Power-user key as its name, this one gets a
                    // numbered name instead.
                    string powerUserHorizontalCategory = GetAvailableHorizontalCategoryName(POWER_USER_TEMPLATES_KEY, categories);
                    var powerUserCategory = new PuCategoryTemplatesViewModel(powerUserHorizontalCategory,
                        powerUserHorizontalCategory, powerUserHorizontalCategory == favoriteCategoryName)
                    { ImagePath = "Power_User_Logo.png" };
                    categories.Add(powerUserCategory);
                }

                // Configure libraries

                categories.Add(new PuCategoryTemplatesViewModel(CONFIGURE_LIBRARIES_KEY,
                                                                ConfigureLibrariesName,
                                                                CONFIGURE_LIBRARIES_KEY == favoriteCategoryName)
                {
                    ImagePath = "Settings.png"
                });
            }
            finally
            {
                TryCleanUnusedWordTemplates();
            }
        }

        /// <summary>
        /// Returns the first name not used by any category: for "Sales" with "Sales" and "Sales
        /// (2)" taken, the loop tries "Sales (2)", then returns "Sales (3)". Numbering starts at 2.
        /// </summary>
        private static string GetAvailableHorizontalCategoryName(string horizontalCategory, List<PuCategoryViewModel> horizontalCategories)
        {
            int count = 2;
            string tCompanyName = horizontalCategory;
            while (horizontalCategories.Any(c => c.Name == tCompanyName))
            {
                tCompanyName = $"{horizontalCategory} ({count})";
                count++;
            }
            return tCompanyName;
        }

        /// <summary>
        /// Works on a copy of the current tabs and assigns the result back.
        /// </summary>
        protected override void ReorderHorizontalCategories()
        {
            ReorderHorizontalCategories(HorizontalCategories.ToList());
        }

        /// <summary>
        /// Always selects the first vertical category.
        /// </summary>
        protected override void ReorderVerticalCategories()
        {
            SetCurrentVerticalCategory(0);
        }

        /// <summary>
        /// Builds the final tab order: the All category is removed, then the favorite tab,
        /// Power-user, My templates and the team tabs are moved into place in that order, and the
        /// first tab is checked and selected.
        /// </summary>
        private void ReorderHorizontalCategories(List<PuCategoryViewModel> categories)
        {
            RemoveCategoryAll(categories);

            int index = 0;
            // The favorite is looked up in HorizontalCategories, which holds the same objects as
            // the list copied from it.
            var favoriteCategory = HorizontalCategories.FirstOrDefault(c => c.IsFavorite);
            if (favoriteCategory != null)
            {
                // The favorite always takes slot 0, and the next slot is used whatever Reorder
                // returns.
                Reorder(categories, index, favoriteCategory.Id, null);
                index++;
            }

            if (ServerManager.Instance.HasSharedWordTemplatesLibraries)
            {
                // The Power-user tab is placed at most once, on the first Power-user template
                // found.
                foreach (var template in ServerManager.Instance.SharedWordTemplates)
                {
                    if (template.IsPowerUserCompany)
                    {
                        if (Reorder(categories, index, POWER_USER_TEMPLATES_KEY, favoriteCategory)) index++;
                        break;
                    }
                }
            }

            if(ConfiguredTemplates.HasSharedTemplates)
            {
                if (Reorder(categories, index, CONFIGURED_TEMPLATE_CATEGORY_ID, favoriteCategory)) index++;
            }

            if (ServerManager.Instance.HasSharedWordTemplatesLibraries)
            {
                // The set keeps each team name once, in the order first seen.
                HashSet<string> teams = new HashSet<string>();
                foreach (var template in ServerManager.Instance.SharedWordTemplates)
                {
                    if (template.IsPowerUserCompany) continue;
                    teams.Add(template.TeamName);
                }
                foreach (var team in teams)
                {
                    if (ConstantsWord.Instance.UserSettingsManager.CompanyTemplatesAsDefaultLibraries)
                    {
                        // With company templates set as default libraries, every team is moved to
                        // the slot right after the favorite (slot 0 when there is none), rather
                        // than to the running index.
                        var add = favoriteCategory == null ? 0 : 1;
                        if (Reorder(categories, add, team, favoriteCategory)) index++;
                    }
                    else
                    {
                        if (Reorder(categories, index, team, favoriteCategory)) index++;
                    }
                }
            }

            HorizontalCategories = new ObservableCollection<PuCategoryViewModel>(categories);

            // Selecting index 0 gives the favorite tab focus when one exists.
            if (HorizontalCategories.Count > 0)
            {
                HorizontalCategories[0].IsChecked = true;
                SetCurrentHorizontalCategory(0);
            }
            else
            {
                LogHelper.Warning("There are no horizontal categories", "InsertWordTemplatesViewModel.cs", "ReorderHorizontalCategories", 436);
            }
        }

        private ICommand _addConfiguredTemplateCommand;

        /// <summary>
        /// Asks the configure helper for a new configured template; on success it reloads the grid
        /// from user settings and runs the update handler directly in Add mode, passing the mode as
        /// sender just as the event does.
        /// </summary>
        public ICommand AddConfiguredTemplateCommand => _addConfiguredTemplateCommand ?? (_addConfiguredTemplateCommand = new CustomRelayCommand(() =>
                                                        {
                                                            LogHelper.Information("Adding a configured template", "InsertWordTemplatesViewModel.cs", "AddConfiguredTemplateCommand", 452);
                                                            if (ConfigureLibraries.TryAddConfiguredTemplate(out var newConfiguredTemplate))
                                                            {
                                                                LogHelper.Information("Configured template added", "InsertWordTemplatesViewModel.cs", "AddConfiguredTemplateCommand", 455);
                                                                PuImagesInCategory = new ObservableCollection<PuImageBaseViewModel>(ConfiguredTemplatesLibraries);
                                                                ConfiguredTemplateUpdate(ConfiguredLibraryUpdateMode.Add, newConfiguredTemplate);
                                                            }
                                                        }));

        /// <summary>
        /// The four checks can't overlap, so exactly one tile source is used. The flags read the
        /// current category, but the company filter uses the category passed in.
        /// </summary>
        protected override void OnHorizontalCategoryCommand(PuCategoryViewModel horizontalCategory)
        {
            if (IsPowerUserTemplate)
            {
                PuImagesInCategory = new ObservableCollection<PuImageBaseViewModel>(PowerUserTemplates.Images);
            }
            if (IsConfiguredTemplate)
            {
                PuImagesInCategory = new ObservableCollection<PuImageBaseViewModel>(ConfiguredTemplates.Images);
            }
            if (IsConfigureLibraries)
            {
                var result = (from item in ConfiguredTemplatesLibraries
                              select item as PuImageBaseViewModel).ToList();

                ConfigureLibraries.Initialize(result);
                PuImagesInCategory = new ObservableCollection<PuImageBaseViewModel>(result);

            }
            if (IsCompanyTemplate)
            {
                PuImagesInCategory = new ObservableCollection<PuImageBaseViewModel>(from p in CompanyTemplates.Images where p.PuImage.HasHorizontalCategory(horizontalCategory) select p);
            }

            // Lets bindings re-read the tab flags after the switch.
            RaisePropertyChangedMvvmLight(nameof(IsPowerUserTemplate));
            RaisePropertyChangedMvvmLight(nameof(HasVerticalCategories));
            RaisePropertyChangedMvvmLight(nameof(IsConfiguredTemplate));
            RaisePropertyChangedMvvmLight(nameof(IsConfigureLibraries));
        }

        /// <summary>
        /// The Configure libraries tab ignores the vertical category and always lists every
        /// configured library; other tabs filter by both categories.
        /// </summary>
        protected override void OnVerticalCategoryCommand(PuCategoryViewModel category)
        {
            if (IsConfigureLibraries)
            {
                PuImagesInCategory = new ObservableCollection<PuImageBaseViewModel>(ConfiguredTemplatesLibraries);
            }
            else
            {
                var horizontalCategory = GetHorizontalCategory();
                PuImagesInCategory = new ObservableCollection<PuImageBaseViewModel>(GetPuImages(category, horizontalCategory));
            }
        }

        /// <summary>
        /// Matches on the translated All title, not on an Id.
        /// </summary>
        private static void RemoveCategoryAll(List<PuCategoryViewModel> categories)
        {
            categories.RemoveAll(x => x.Name == Translations.ALL);
        }

        #endregion Private methods
    }
}
