/*
 * Holds supertip texts for ribbon groups, buttons and menus as static delegates that callers
 * invoke to get the string. Each lambda reads its Translations property on every call rather than
 * once when the class initializes.
 */
using PuCommon.Properties;
using System;

namespace CalreNix.Model.CustomUI.Ribbon.Properties
{
     class RibbonConstantsSupertipWord
    {

        /// <summary>
        /// Group entries return an empty string, so these groups carry no supertip text.
        /// </summary>
        internal static Func<string> groupHelp = () => string.Empty;

        internal static Func<string> btnDefaultHelp = () => Translations.LEARN_HOW_TO_GET_THE_MOST_OUT_OF_POWER_USER_AND_LEARN_USEFUL_SHORTCUTS_AND_TIPS_TO_BOOST_YOUR_PRODUCTIVITY;

        /// <summary>
        /// The menu returns the same text as the default button.
        /// </summary>
        internal static Func<string> menuHelp = () => Translations.LEARN_HOW_TO_GET_THE_MOST_OUT_OF_POWER_USER_AND_LEARN_USEFUL_SHORTCUTS_AND_TIPS_TO_BOOST_YOUR_PRODUCTIVITY;

        internal static Func<string> btnFind = () => Translations.FIND_AND_LAUNCH_ANY_POWER_USER_FEATURE;

        internal static Func<string> btnWordShortcuts = () => Translations.IMPROVE_GREATLY_YOUR_PRODUCTIVITY_BY_LEARNING_THIS_LIST_OF_KEYBOARD_SHORTCUTS_FOR_WORD_AND_OTHER_APPLICATIONS;

        internal static Func<string> groupInsert = () => string.Empty;

        internal static Func<string> btnInsertWordTemplates = () => Translations.DON_T_START_FROM_SCRATCH_PICK_UP_A_TEMPLATE_FROM_THIS_LIBRARY;

        internal static Func<string> groupFile = () => string.Empty;

        internal static Func<string> btnFileSendAsAttachment = () => Translations.SEND_THIS_DOCUMENT_AS_ATTACHMENT_IN_A_NEW_OUTLOOK_EMAIL;
    }
}
