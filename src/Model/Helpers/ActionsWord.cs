/*
 * Static Word-specific ribbon actions, each wrapping one step for a button: opening dialogs,
 * toggling the library task pane, editing a map's design, and sending the document as an
 * attachment. They work through shared singletons such as ProgressManager, DialogHelper and
 * DocumentManager.
 */
using PowerUser.Model.Enums;
using PowerUser.Model.Managers;
using PowerUser.Model.TaskPane;
using CalreNix.Model.Managers;
using CalreNix.ViewModels.Library;
using CalreNix.Views;
using PuCommon.Model;
using PuCommon.Model.Helpers;
using PuCommon.Model.Notifications;
using PuCommon.Properties;
using PuCommon.Views;
using System;

namespace CalreNix.Model.Helpers
{
    internal class ActionsWord : Actions
    {
        /// <summary>
        /// The library type is stored on PuWordInserter before the pane is toggled. The finally
        /// block hides the progress indicator even when a step throws, but the exception itself
        /// still reaches the caller.
        /// </summary>
        internal static void ToggleLibraryPane(bool isPressed, LibraryType libraryType)
        {
            try
            {
                ExtensionManager.DownloadExtensionsIfNeeded(false);
                ProgressManager.Show(Translations.OPENING_LIBRARY);

                PuWordInserter.Instance.SetStartupLibrary(libraryType);
                TaskPaneManagerWord.Instance.ToggleTaskPaneVisibility(TaskPaneEnum.Library, isPressed);
            }
            finally
            {
                ProgressManager.Hide();
            }
        }
        public static void Find()
        {
            // A new view is created on each call, so dialog state does not carry over between
            // openings.
            var viewModel = new WordFindView();
            DialogHelper.Instance.ShowAsOfficeDialog(viewModel);
        }        

        public static void OpenShortCuts()
        {
            var viewModel = new ShortCutWordView();
            DialogHelper.Instance.ShowAsOfficeDialog(viewModel);
        }

        internal static void EditMapDesign()
        {
            // Errors while editing the map design are logged and swallowed, so the ribbon action
            // never throws.
            try
            {
                MapHelper.Instance.EditMapDesign();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        internal static void SendAsAttachment()
        {
            // Hands the send operation to ProgressManager together with its caption, rather than
            // calling it directly.
            ProgressManager.Start(Translations.SEND_DOCUMENT_AS_ATTACHMENT, DocumentManager.Instance.SendAsAttachment);
        }
    }
}
