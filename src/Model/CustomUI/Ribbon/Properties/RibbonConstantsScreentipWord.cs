/*
 * Supplies screentip text for the same Word ribbon controls as string delegates that are evaluated
 * on each call. The groups and the help menu get empty screentips, and each button maps to a
 * proper-case translation.
 */
using System;

namespace CalreNix.Model.CustomUI.Ribbon.Properties
{
    internal class RibbonConstantsScreentipWord
    {
        internal static Func<string> groupHelp = () => string.Empty;
        internal static Func<string> btnDefaultHelp = () => PuCommon.Properties.Translations.HELP_PROPER_CASE;
        /// <summary>
        /// Has no counterpart in the labels class, because MenuHelp sets no label delegate.
        /// </summary>
        internal static Func<string> menuHelp = () => string.Empty;
        internal static Func<string> btnFind = () => PuCommon.Properties.Translations.FIND_FEATURES_PROPER_CASE;
        internal static Func<string> btnWordShortcuts = () => PuCommon.Properties.Translations.KEYBOARD_SHORTCUTS_PROPER_CASE;
        
        internal static Func<string> groupInsert = () => string.Empty;
        internal static Func<string> btnInsertWordTemplates = () => PuCommon.Properties.Translations.TEMPLATES_PROPER_CASE;

        internal static Func<string> groupFile = () => string.Empty;
        internal static Func<string> btnFileSendAsAttachment = () => PuCommon.Properties.Translations.SEND_AS_ATTACHMENT_PROPER_CASE;
    }
}
