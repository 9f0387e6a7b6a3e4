/*
 * Supplies label text for the Word ribbon's help, insert and file controls as string delegates, so
 * each label is read from the translation resources every time the delegate is invoked.
 */
using System;

namespace CalreNix.Model.CustomUI.Ribbon.Properties
{
    internal class RibbonConstantsLabelsWord
    {
        internal static Func<string> groupHelp = () => PuCommon.Properties.Translations.HELP;
        internal static Func<string> btnDefaultHelp = () => string.Empty;
        internal static Func<string> btnFind = () => PuCommon.Properties.Translations.FIND_A_FEATURE;
        internal static Func<string> btnWordShortcuts = () => PuCommon.Properties.Translations.KEYBOARD_SHORTCUTS;

        internal static Func<string> groupInsert = () => PuCommon.Properties.Translations.INSERT;
        internal static Func<string> btnInsertWordTemplates = () => PuCommon.Properties.Translations.TEMPLATES;

        internal static Func<string> groupFile = () => PuCommon.Properties.Translations.FILE;
        /// <summary>
        /// Yields a one-space label, not the empty string that btnDefaultHelp uses.
        /// </summary>
        internal static Func<string> btnFileSendAsAttachment = () => " ";
    }
}
