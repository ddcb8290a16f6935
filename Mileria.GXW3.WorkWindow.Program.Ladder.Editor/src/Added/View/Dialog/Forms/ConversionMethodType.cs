// Written from its callers (CSVImportEXForm and CSVFileImport).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// How the CSV import converts an instruction it cannot take: the values follow the order of
    /// the dialog's combo box items.
    /// </summary>
    public enum ConversionMethodType
    {
        /// <summary>Replaced by OUT SM4095.</summary>
        ChangeOutSM4095 = 0,
        /// <summary>Kept as a statement.</summary>
        AsStatement = 1,
    }
}
