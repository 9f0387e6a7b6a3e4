using CalreNix.Model.Helpers;
using Word = Microsoft.Office.Interop.Word;

namespace CalreNix.Model.Interfaces
{
    /// <summary>
    /// Typed shortcuts to the global Word application and its helpers.
    /// </summary>
    internal interface IConstantsWord
    {
        Word.Application Application { get; }
        UserSettingsManagerWord UserSettingsManager { get; }
        OfficeColorHelperWord ColorHelper { get; }
    }
}
