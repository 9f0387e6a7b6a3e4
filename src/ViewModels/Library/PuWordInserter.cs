/*
 * Implements the library's insert hooks for Word and exposes them through one lazily created
 * shared instance. The picture-from-computer and Bing actions run Word's own built-in commands.
 * Maps go through the base-class shape insert, then get a title box and a zero-size storage shape,
 * and are grouped and tagged with serialized map settings. Pictures, icons, logos and Pexels
 * images share one Insert routine that places the file at the page origin, sizes it and selects
 * it. Each public insert records its own feature-usage key, and the capability flags tell callers
 * which library sections Word supports.
 */
using PuCommon.Model;
using PuCommon.Model.FeatureUsages;
using PuCommon.Model.Helpers;
using PuCommon.Model.Notifications;
using PuCommon.Properties;
using System;
using Microsoft.Office.Interop.Word;
using PowerUser.Model;
using CalreNix.Model.Helpers;
using PowerUser.Model.Maps;
using PowerUser.ViewModels.Library;
using CalreNix.Model.Managers;
using Application = Microsoft.Office.Interop.Word.Application;
using CalreNix.Model.Helpers.Extensions;
using PowerUser.Model.Enums;
using PuCommon.Model.Enums;
using PowerUser.ViewModels.Library.Pictures.Pexels;
using PuCommon;
using PowerUser.Views.Library;
using CalreNix.Views.Library;
using PowerUser.Model.Interfaces;
using System.Collections.Generic;

namespace CalreNix.ViewModels.Library
{
    internal class PuWordInserter : OfficeInserter
    {
        #region Fields

        /// <summary>
        /// Marked volatile so a thread passing the unlocked check in Instance reads the finished
        /// object and not a half-built one.
        /// </summary>
        private static volatile OfficeInserter _instance;
        private static readonly object Lock = new object();
        private const string PICTURE_INSERT_FROM_FILE = "PictureInsertFromFile";

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Only Instance calls this, so at most one Word inserter exists, tagged with the Word
        /// library type.
        /// </summary>
        private PuWordInserter()
        {
            CurrentLibrary = LibraryType.Library_Word;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Double-checked locking: the outer check avoids taking the lock after creation, and the
        /// inner check stops two threads that both saw null from each building an instance.
        /// </summary>
        public static OfficeInserter Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (Lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new PuWordInserter();
                        }
                    }
                }

                return _instance;
            }
        }

        public override bool IsWord => true;

        public override bool IsExcel => false;

        public override bool IsPowerPoint => false;

        public override bool CanInsertExcelTemplates => false;

        public override bool CanInsertWordTemplates => true;

        public override bool CanInsertTemplates => false;

        public override bool CanInsertCharts => true;

        public override bool CanInsertTombstones => false;

        /// <summary>
        /// Builds a new view on every read, so callers get a fresh view model each time.
        /// </summary>
        public override LibraryUserControl TemplatesLibraryUserControl => new InsertWordTemplatesView();
        #endregion Properties

        #region Methods

        public override void OpenLibraryPane(LibraryType libraryType)
        {
            ActionsWord.ToggleLibraryPane(true, libraryType);
        }

        public override void InsertPictureFromComputer()
        {
            try
            {
                // ExecuteMso opens Word's built-in insert-picture dialog. Usage is recorded only
                // if the command does not throw, and failures are logged rather than shown to the
                // user.
                ConstantsWord.Instance.Application.CommandBars.ExecuteMso(PICTURE_INSERT_FROM_FILE);
                FeatureUsageManager.Update("WORD.LIBRARY.LOCAL_PICTURES.INSERT");
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception);
            }
        }

        public override void InsertPictureFromBing()
        {
            try
            {
                // Same pattern as InsertPictureFromComputer, using Word's clip-art insert dialog.
                ConstantsWord.Instance.Application.CommandBars.ExecuteMso("ClipArtInsertDialog");
                FeatureUsageManager.Update("WORD.LIBRARY.BING_PICTURES.INSERT");
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception);
            }
        }

        public override bool InsertMap(PuImage puImage, System.Reflection.Assembly assembly)
        {
            // The name is read before the insert and is only used in the notification text.
            var fileName = puImage.FileNameWithoutExtension;

            InsertPptMapShape(puImage, assembly);

            // Returns false with no title, notification or usage record unless the contextual
            // shapes manager reports exactly one group shape.
            if (!ContextualShapesManager.Instance.HasOneGroupShape(out Shape shape))
                return false;

            CreateMapTitleShape(shape, puImage.Description);

            MapHelper.Instance.EditMapDesign();

            NotificationManager.AddNotification(new LeftPositionNotification(string.Format(Translations.NOTIFICATION_TEXT_THE_MAP_X_HAS_BEEN_INSERTED_RIGHT_CLICK_IT_AND_SELECT_EDIT_MAP_DESIGN_TO_CUSTOMIZE_IT, fileName),
                                                                    Translations.NOTIFICATION_TITLE_THE_MAP_X_HAS_BEEN_INSERTED_RIGHT_CLICK_IT_AND_SELECT_EDIT_MAP_DESIGN_TO_CUSTOMIZE_IT, NotificationType.InformationWithButtons, 7));

            // Runs only on the success path, after the notification is queued.
            PowerUser.Model.Helpers.OfficeGlobals.Instance.PuOfficeApplication.AfterTempFolderUsed();

            FeatureUsageManager.Update("WORD.LIBRARY.MAPS.INSERT");

            return true;
        }

        /// <summary>
        /// Adds a borderless, unfilled rectangle 50 points high at the map's old top-left, as wide
        /// as the map, and moves the map down by the same 50 points. For example, a map at Top 100
        /// ends up with the title spanning 100–150 and the map starting at 150.
        /// </summary>
        private static void CreateMapTitleShape(Shape mapShape, string mapDescription)
        {
            var mapLeft = mapShape.Left;
            var mapTop = mapShape.Top;

            var mapTitleShape = DocumentManager.Instance.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, mapLeft, mapTop, mapShape.Width, 50);
            mapTitleShape.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
            mapTitleShape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
            mapTitleShape.TextFrame.TextRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            mapTitleShape.TextFrame.TextRange.Font.Size = 15;
            // In Word interop, -1 is the True value for Font.Bold.
            mapTitleShape.TextFrame.TextRange.Font.Bold = -1;
            mapTitleShape.TextFrame.TextRange.Text = mapDescription;
            mapTitleShape.TextFrame.TextRange.Font.Color = WdColor.wdColorBlack;
            mapTitleShape.Name = "POWER_USER_DATA_MAP_TITLE";

            mapShape.Left = mapLeft;
            mapShape.Top = mapTop + 50;

            // Selection order matters: the title replaces the selection, the storage shape and map
            // are added to it, and Group acts on whatever ActiveWindow.Selection holds at that
            // moment.
            mapTitleShape.Select(true);

            CreateStorageShape(mapShape);

            mapShape.Select(false);

            var shapeRange = ConstantsWord.Instance.Application.ActiveWindow.Selection.ShapeRange.Group();
            shapeRange.Name = "POWER_USER_DATA_MAP";
            shapeRange.Select(true);
            // The map settings (range name and default grey gradient) are serialized into the
            // group's alternative text so they stay with the grouped shape.
            var mapsGroup = new MapsGroup(PuMapHelper.GetRangeName())
            {
                GradientColor = "#D9D9D9",
                IsGrandientColor = true
            };
            shapeRange.AlternativeText = mapsGroup.Serialize();
            shapeRange.LockAspectRatio = Microsoft.Office.Core.MsoTriState.msoTrue;
        }

        /// <summary>
        /// A zero-size rectangle at the map's top-left is added to the current selection without
        /// replacing it, so it becomes part of the map group.
        /// </summary>
        private static void CreateStorageShape(Shape mapShape)
        {
            var mapStorageShape = DocumentManager.Instance.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, mapShape.Left, mapShape.Top, 0, 0);

            mapStorageShape.Name = "POWER_USER_DATA_MAP_STORAGE";
            mapStorageShape.Select(false);
        }

        public override bool InsertChart(PuImage puImage, System.Reflection.Assembly assembly)
        {
            // Returns true whatever happens inside the base insert, with no error check here.
            InsertPptChartShape(puImage, assembly);

            FeatureUsageManager.Update("WORD.LIBRARY.CHARTS.INSERT");
            return true;
        }

        public override bool InsertPuDesignIcon(PuImage puImage, IPuLibraryExtension libraryExtension)
        {
            FeatureUsageManager.Update("WORD.LIBRARY.ICONS.INSERT");
            return InsertPuDesignIconImpl(puImage, libraryExtension);
        }
        
        /// <summary>
        /// Both paste modes do the same plain paste into the current selection.
        /// </summary>
        protected override void InsertAsDestinationTheme()
        {
            ConstantsWord.Instance.Application.Selection.Paste();
        }

        protected override void InsertWithSourceFormatting()
        {
            InsertAsDestinationTheme();
        }

        public override bool InsertPexelsImage(PuImage puImage, PexelPhotoFormat format)
        {
            FeatureUsageManager.Update("WORD.LIBRARY.PEXELS_IMAGES.INSERT");
            return Insert(puImage, 1.0f);
        }

        /// <summary>
        /// Inserts the file as an embedded, unlinked picture at its natural size (-1, -1) at 0,0.
        /// It then fits the picture into a 60×60 preview box through SetPreviewSize and scales both
        /// sides by insertFactor; Pexels passes 1.0. Any exception becomes an error notification
        /// and a false result.
        /// </summary>
        private static bool Insert(PuImage puImage, float insertFactor)
        {
            try
            {
                var shape = DocumentManager.Instance.AddPicture(puImage.FilePath, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 0, 0, -1, -1);
                shape.Left = 0;
                shape.Top = 0;

                PuSize largeIconsSize = new PuSize(60, 60);
                largeIconsSize.SetPreviewSize(shape.Width, shape.Height);

                shape.Width = largeIconsSize.Width * insertFactor;
                shape.Height = largeIconsSize.Height * insertFactor;

                // Tags the picture as an icon in its alternative text, locks its aspect ratio and
                // makes it the sole selection.
                shape.SetAlternativeTextKeyValue("POWER_USER_SHAPE_ICON", "POWER_USER_SHAPE_ICON_STYLE_1");
                shape.LockAspectRatio = Microsoft.Office.Core.MsoTriState.msoTrue;
                shape.Select(true);

                return true;
            }
            catch (Exception exception)
            {
                NotificationManager.AddErrorNotification(exception);
                return false;
            }
        }

        public override bool InsertIcon(PuImage puImage, bool canRecolorIcons, float insertFactor)
        {
            FeatureUsageManager.Update("WORD.LIBRARY.ICONS.INSERT");
            return Insert(puImage, insertFactor);
        }

        public override bool InsertClearbitLogo(PuImage puImage, bool canRecolorIcons, float insertFactor)
        {
            FeatureUsageManager.Update("WORD.LIBRARY.CLEARBIT_LOGOS.INSERT");
            return Insert(puImage, insertFactor);
        }

        public override bool InsertLocalPicture(PuImage puImage, float insertFactor)
        {
            FeatureUsageManager.Update("WORD.LIBRARY.LOCAL_PICTURES.INSERT");
            return Insert(puImage, insertFactor);
        }

        /// <summary>
        /// Always reports success without saving anything.
        /// </summary>
        public override bool TrySaveOfficeFile()
        {
            return true;
        }
        
        /// <summary>
        /// Returns an empty list, so Word offers no extra Pexels format categories.
        /// </summary>
        public override List<PexelsPhotoFormatCategory> GetSpecificPexelsPicturesFormat()
        {
            return new List<PexelsPhotoFormatCategory>();
        }

        #endregion Methods
    }
}
