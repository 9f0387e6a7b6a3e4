/*
 * Shared Word-template behaviour for the insert classes. CreatePreviewIfNeeded renders a missing
 * preview image by opening the document hidden in Word and saving a scaled picture of its content.
 * TryInsertTemplateImpl opens a template read-only while screen updating is off and a progress
 * message, supplied by each subclass through StartProgressManager, is shown. Both methods restore
 * Word state in finally blocks.
 */
using PowerUser.Model;
using PowerUser.Model.Interfaces;
using CalreNix.Model.Helpers;
using PuCommon.Model;
using PuCommon.Model.Enums;
using PuCommon.Model.Notifications;
using PuCommon.Model.Resources;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CalreNix.ViewModels.Library.Templates
{
    public abstract class InsertWordTemplatesImpl : PowerUser.ViewModels.Library.Templates.InsertSharedTemplatesImpl
    {
        protected abstract void StartProgressManager(PuImage puImageTemplate);

        protected override string DefaultImage => "Word.png";

        protected override void CreatePreviewIfNeeded(ISharedLibraryWithPreview libraryWithPreview)
        {
            // Does nothing when a preview already exists or when the local template file is
            // missing.
            if (!libraryWithPreview.PreviewFileExist)
            {
                if (!libraryWithPreview.FileExist)
                {
                    return;
                }
                Microsoft.Office.Interop.Word.Document document = null;
                try
                {
                    document = ConstantsWord.Instance.Application.Documents.Open(libraryWithPreview.LocalPath, ReadOnly: false, Visible: false);
                    // Proofing marks and revisions are hidden so they are not drawn into the
                    // metafile taken next.
                    document.ShowGrammaticalErrors = false;
                    document.ShowRevisions = false;
                    document.ShowSpellingErrors = false;
                    // EnhMetaFileBits returns the whole document range as enhanced metafile bytes,
                    // which Image.FromStream can load.
                    byte[] size = document.Range().EnhMetaFileBits;
                    using (var stream = new System.IO.MemoryStream(size))
                    using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream))
                    {
                        // The width is fixed at 960, and the preview size is then set from the
                        // rendered image's width and height. The resulting height is what
                        // ScaleImage receives.
                        var puSize = new PuCommon.Model.PuSize(960, image.Height);
                        puSize.SetPreviewSize(image.Width, image.Height);
                        using (System.Drawing.Image thumb = PowerUser.Model.Helpers.ImageHelper.ScaleImage(image, (int)puSize.Height))
                            thumb.Save(libraryWithPreview.PreviewLocalPath);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while opening or rendering is only logged, so the preview stays
                    // missing.
                    PuCommon.Model.Helpers.LogHelper.Warning("Could not generate preview from word template '" + libraryWithPreview.Name + "'. " + ex.Message);
                }
                finally
                {
                    if (document != null)
                    {
                        // The document is closed without saving, so the open leaves the template
                        // file unchanged.
                        document.Close(Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges);
                    }
                }
            }
        }

        public bool TryInsertTemplateImpl(PuImage puImageTemplate)
        {
            try
            {
                ConstantsWord.Instance.Application.ScreenUpdating = false;
                this.StartProgressManager(puImageTemplate);
                // For example, a FileNameWithoutExtension of "Report" and a ContentExtension of
                // ".dotx" in FolderPath give FolderPath\Report.dotx.
                var fileName = puImageTemplate.FileNameWithoutExtension + puImageTemplate.ContentExtension;
                var source = System.IO.Path.Combine(puImageTemplate.FolderPath, fileName);
                if (!System.IO.File.Exists(source))
                {
                    // Returning from inside the try still runs the finally block, so the progress
                    // message is hidden and screen updating comes back on.
                    return false;
                }

                // Opens the template itself read-only and visible. Errors from Open are not
                // caught, so they propagate after the finally block runs.
                ConstantsWord.Instance.Application.Documents.Open(source, ReadOnly: true, Visible: true);
                PuCommon.Model.FeatureUsages.FeatureUsageManager.Update("WORD.LIBRARY.TEMPLATES.INSERT", 1);
                return true;
            }
            finally
            {
                ProgressManager.Hide(null);
                ConstantsWord.Instance.Application.ScreenUpdating = true;
            }
        }
    }
}
