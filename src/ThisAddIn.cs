namespace CalreNix
{
    /// <summary>
    /// The add-in that Word's VSTO runtime loads.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
    }
}
