using System.Collections.Generic;

namespace Mileria.GXW3.Resource.StringTable.Managed
{
    public partial class StringTable
    {
        /// <summary>
        /// The texts that are layout numbers, which the screens parse (Convert.ToInt32) rather than
        /// show: the axis trace's (315) title column width, in sixteenths of a pixel, and its axis
        /// label text slot length (Mileria.GXW3.Resource.String.IDS_STRING_LABELLENGTH), in pixels.
        /// </summary>
        private static readonly Dictionary<int, string> s_layoutTexts = new Dictionary<int, string>
        {
            { (int)GXW3StringID.ID_UnitTool_TOOL_191, "1600" },
            { 3150001, "60" },
            // The dialog font size (the add-on management progress dialog, the consistency check
            // dialogs parse it), in points.
            { (int)GXW3StringID.IDS_COMMON_FONT_SIZE, "9" },
            { (int)GXW3StringID.IDS_COMMON_FONT_SIZE_NORMAL, "9" },
            // The consistency check dialogs' column widths, in pixels: the function list's add-on
            // name column fills its 466-pixel grid; the version information's five columns share
            // its 781-pixel grid.
            { (int)GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_COLUMN_ADDONNAME_WIDTH, "420" },
            { (int)GXW3StringID.TB_CONSISTENCYCHECK_VERSIONINFODLG_COL1_WIDTH, "200" },
            { (int)GXW3StringID.TB_CONSISTENCYCHECK_VERSIONINFODLG_COL2_WIDTH, "140" },
            { (int)GXW3StringID.TB_CONSISTENCYCHECK_VERSIONINFODLG_COL3_WIDTH, "140" },
            { (int)GXW3StringID.TB_CONSISTENCYCHECK_VERSIONINFODLG_COL4_WIDTH, "140" },
            { (int)GXW3StringID.TB_CONSISTENCYCHECK_VERSIONINFODLG_COL5_WIDTH, "140" },
        };
    }
}
