// Replacement for the maker's shared Office library: the library and tab explorer panes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PowerUser.Model;
using PowerUser.Model.Enums;
using PowerUser.Model.Helpers;
using PowerUser.Model.Interfaces;
using PowerUser.Model.Managers;
using PowerUser.ViewModels.Library;
using PowerUser.ViewModels.Library.Pictures.Pexels;
using PowerUser.Views.Interfaces;
using PowerUser.Views.Library;
using PuCommon.Model.FeatureUsages;
using PuCommon.Model.Helpers;
using PuCommon.Properties;
using PuCommon.ViewModels.Common;
using Document = Microsoft.Office.Interop.Word.Document;

namespace PowerUser.Views.TaskPane
{
    /// <summary>
    /// Lists the open documents, one line each, anew whenever Word's documents change; a click activates one.
    /// </summary>
    public class TaskPaneTabExplorerView : UserControl, ITaskPane
    {
        private readonly ListBox _documents = new ListBox();

        public TaskPaneTabExplorerView(ITabExplorerSettings settings)
        {
            // One line per application: the documents stay on one scrolling line; otherwise they wrap.
            var panel = new FrameworkElementFactory(settings.OneLinePerApplication ? typeof(StackPanel) : typeof(WrapPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            _documents.ItemsPanel = new ItemsPanelTemplate(panel);
            if (!settings.OneLinePerApplication)
                ScrollViewer.SetHorizontalScrollBarVisibility(_documents, ScrollBarVisibility.Disabled);
            _documents.SelectionChanged += OnDocumentSelected;
            Content = _documents;
        }

        private static Microsoft.Office.Interop.Word.Application Application => ((IApplicationWord)OfficeGlobals.Instance.PuOfficeApplication).Application_Word;

        /// <summary>
        /// Lists the open documents again, and follows Word's document changes from now on.
        /// </summary>
        public void Initialize()
        {
            Application.DocumentChange -= OnDocumentChange;
            Application.DocumentChange += OnDocumentChange;
            ListDocuments();
        }

        /// <summary>
        /// A new list, with nothing selected, so that each click activates its document.
        /// </summary>
        private void ListDocuments()
        {
            _documents.ItemsSource = Application.Documents.Cast<Document>().Select(d => new ListBoxItem { Content = d.Name, Tag = d }).ToList();
        }

        /// <summary>
        /// A click's own activation changes the documents too: the list is rebuilt after the click is handled.
        /// </summary>
        private void OnDocumentChange()
        {
            Dispatcher.BeginInvoke(new Action(ListDocuments));
        }

        private void OnDocumentSelected(object sender, SelectionChangedEventArgs e)
        {
            if (!(_documents.SelectedItem is ListBoxItem item))
                return;

            ((Document)item.Tag).Activate();
            FeatureUsageManager.Update(OfficeGlobals.Instance.PuOfficeApplication.FeatureUsageKeys.TabExplorerActivate);
        }
    }

    /// <summary>
    /// The library pane: the inserter's Word templates page, the icons, logos, pictures and Pexels
    /// pictures of the local library folders, and the charts and maps shipped in this assembly. A click inserts a tile.
    /// </summary>
    public class TaskPaneLibraryView : UserControl, ITaskPane
    {
        private const string CHARTS_RESOURCES = ".Library.Charts.";
        private const string MAPS_RESOURCES = ".Library.Maps.";
        private const float INSERT_FACTOR = 1f;
        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".gif", ".bmp" };

        private readonly OfficeInserter _officeInserter;
        private readonly TabControl _libraries = new TabControl();
        private readonly Dictionary<LibraryType, Func<UIElement>> _createLibraries = new Dictionary<LibraryType, Func<UIElement>>();

        public TaskPaneLibraryView(OfficeInserter officeInserter)
        {
            _officeInserter = officeInserter;
            var assembly = typeof(OfficeInserter).Assembly;

            if (officeInserter.CanInsertWordTemplates)
                AddLibrary(LibraryType.WordTemplate, Translations.TEMPLATES, () => officeInserter.TemplatesLibraryUserControl);
            AddLibrary(LibraryType.Icons, Translations.ICONS, () => Stack(
                CreateFolderLibrary(ExtensionManager.IconsFolder, puImage => officeInserter.InsertIcon(puImage, true, INSERT_FACTOR)),
                CreateFolderLibrary(ExtensionManager.LogosFolder, puImage => officeInserter.InsertClearbitLogo(puImage, true, INSERT_FACTOR))));
            AddLibrary(LibraryType.Pictures, Translations.PICTURES, () => Stack(
                CreateFolderLibrary(ExtensionManager.PicturesFolder, puImage => officeInserter.InsertLocalPicture(puImage, INSERT_FACTOR),
                    CreateButton(Translations.INSERT_PICTURE_FROM_THIS_COMPUTER, officeInserter.InsertPictureFromComputer),
                    CreateButton(Translations.INSERT_ONLINE_PICTURES, officeInserter.InsertPictureFromBing)),
                CreateFolderLibrary(ExtensionManager.PexelsFolder, puImage => officeInserter.InsertPexelsImage(puImage, PexelPhotoFormat.Original))));
            if (officeInserter.CanInsertCharts)
                AddLibrary(LibraryType.Charts, Translations.CHARTS,
                    () => CreateLibrary(GetResourceImages(CHARTS_RESOURCES), puImage => officeInserter.InsertChart(puImage, assembly)));
            AddLibrary(LibraryType.Maps, Translations.MAPS,
                () => CreateLibrary(GetResourceImages(MAPS_RESOURCES), puImage => officeInserter.InsertMap(puImage, assembly)));

            _libraries.SelectionChanged += (sender, e) => ShowLibrary();
            Content = _libraries;
        }

        /// <summary>
        /// Opens on the inserter's current library; the file lists are read again (the templates
        /// page loads its libraries once).
        /// </summary>
        public void Initialize()
        {
            foreach (TabItem tab in _libraries.Items)
            {
                if ((LibraryType)tab.Tag != LibraryType.WordTemplate)
                    tab.Content = null;
            }

            var library = _officeInserter.CurrentLibrary == LibraryType.Library_Word ? LibraryType.WordTemplate : _officeInserter.CurrentLibrary;
            _libraries.SelectedItem = _libraries.Items.Cast<TabItem>().FirstOrDefault(t => (LibraryType)t.Tag == library) ?? _libraries.Items[0];
            ShowLibrary();
        }

        private void AddLibrary(LibraryType libraryType, string title, Func<UIElement> createLibrary)
        {
            _createLibraries[libraryType] = createLibrary;
            _libraries.Items.Add(new TabItem { Header = title, Tag = libraryType });
        }

        private void ShowLibrary()
        {
            if (!(_libraries.SelectedItem is TabItem tab) || tab.Content != null)
                return;

            try
            {
                tab.Content = _createLibraries[(LibraryType)tab.Tag]();
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception);
            }
        }

        /// <summary>
        /// The image files of a local library folder (created when missing), with the folder's name below.
        /// </summary>
        private static UIElement CreateFolderLibrary(string folder, Func<PuImage, bool> insert, params UIElement[] header)
        {
            ExtensionManager.DownloadExtensionsIfNeeded(false);
            var images = Directory.GetFiles(folder)
                .Where(f => ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .Select(f => CreatePuImage(folder, null, f, f, Path.GetFileNameWithoutExtension(f)));
            var folderText = new TextBlock
            {
                Text = string.Format(Translations.ADD_FILES_TO_THIS_FOLDER_TO_LIST_THEM_COLON_X, folder),
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(4)
            };
            return CreateLibrary(images, insert, header.Concat(new UIElement[] { folderText }).ToArray());
        }

        /// <summary>
        /// The library items shipped as resources of this assembly whose name holds the folder.
        /// </summary>
        private static IEnumerable<PuImage> GetResourceImages(string resourceFolder)
        {
            return typeof(OfficeInserter).Assembly.GetManifestResourceNames()
                .Where(n => n.Contains(resourceFolder))
                .OrderBy(n => n)
                .Select(n =>
                {
                    var fileName = n.Substring(n.IndexOf(resourceFolder, StringComparison.Ordinal) + resourceFolder.Length);
                    return CreatePuImage(resourceFolder.Trim('.'), n, fileName, null, Path.GetFileNameWithoutExtension(fileName).Replace('_', ' '));
                });
        }

        private static PuImage CreatePuImage(string resourceFolder, string resourceName, string localPath, string previewLocalPath, string name)
        {
            return new PuImage(resourceFolder, resourceName, localPath, localPath, previewLocalPath, name, null, new List<PuCategoryViewModel>(),
                new List<PuCategoryViewModel>(), new List<PuCategoryViewModel>(), null, Path.GetExtension(localPath));
        }

        /// <summary>
        /// The header elements above a scrolling list of tiles.
        /// </summary>
        private static UIElement CreateLibrary(IEnumerable<PuImage> images, Func<PuImage, bool> insert, params UIElement[] header)
        {
            var library = new DockPanel();
            foreach (var element in header)
            {
                DockPanel.SetDock(element, Dock.Top);
                library.Children.Add(element);
            }

            var tiles = new WrapPanel();
            foreach (var puImage in images)
            {
                var tile = new StackPanel { Width = 96 };
                var preview = ImagePathConverter.GetImageSource(puImage.PreviewLocalPath);
                if (preview != null)
                    tile.Children.Add(new Image { Source = preview, Height = 64 });
                tile.Children.Add(new TextBlock { Text = puImage.Description, TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center });
                tiles.Children.Add(CreateButton(tile, () => insert(puImage)));
            }

            library.Children.Add(new ScrollViewer { Content = tiles, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
            return library;
        }

        /// <summary>
        /// Two folder libraries of one tab, one above the other.
        /// </summary>
        private static UIElement Stack(UIElement first, UIElement second)
        {
            return new ScrollViewer { Content = new StackPanel { Children = { first, second } }, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
        }

        private static Button CreateButton(object content, Action onClick)
        {
            var button = new Button { Content = content, Margin = new Thickness(4), Padding = new Thickness(4) };
            button.Click += (sender, e) => onClick();
            return button;
        }
    }
}
