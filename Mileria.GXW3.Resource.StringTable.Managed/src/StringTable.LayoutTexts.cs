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
            // The application add-on install dialog's (003) target unit column width, in pixels.
            { (int)GXW3StringID.IDN_ADDONAPP_INSTALL_COL02_WIDTH, "120" },
            // The application add-on install dialog's (003) open file filter.
            { (int)GXW3StringID.IDSA_ADDONAPP_OPEN_FILE_DIALOG_FILTER, "*.aok|*.aok|*.*|*.*" },
            // The simple-CPU serial communication dialog (302) writes the host unit text into the
            // target cell of the host's side and finds the host by the host target text it starts
            // with: the host unit's text is the host target's.
            { (int)GXW3StringID.MSGID_33021, nameof(GXW3StringID.IDD_SPECIALSETTING_TARGET_HOST) },
            // The program setting editor (269) fills each refresh group's number into its data
            // communication choice's text, and tells the choices apart by those texts.
            { (int)GXW3StringID._ID_XW_32623_PRGSET_DAYACOMM_COMBO_x, nameof(GXW3StringID._ID_XW_32623_PRGSET_DAYACOMM_COMBO_x) + " {0}" },
            // The default column widths of the PVD windows' grids (242 motion system, 240 add-on
            // parameter), in pixels, which their entity accessors parse.
            { (int)GXW3StringID.GXW3_PVD_MOTION_SYSTEM_GRID_WIDTH, "100" },
            { (int)GXW3StringID.IDS_PARAM_ADDONPARAM_CAP_DEFAULT_COLUMN_WIDTH, "100" },
        };

        /// <summary>
        /// Layout texts a part names in its own StringID (numbers other parts give other texts):
        /// the add-on management dialogs' (003) font size, in points, grid column widths, in
        /// pixels, and file dialog filters (description|pattern pairs, the patterns as the
        /// part's StringID notes them).
        /// </summary>
        private static readonly Dictionary<string, string> s_layoutTextsByName = new Dictionary<string, string>
        {
            { "IDS_DIALOG_FONT_SIZE", "9" },
            { "IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_SELECT", "50" },
            { "IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_VALID", "40" },
            { "IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_NAME", "200" },
            { "IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_SIZE", "80" },
            { "IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_VERSION", "80" },
            { "IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_EXPLANATION", "200" },
            { "IDS_DLG_AOMANAGE_BASE_APP_GRIDWIDTH_TARGET_UNIT", "120" },
            { "IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_SELECT", "50" },
            { "IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_NAME", "200" },
            { "IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_SIZE", "80" },
            { "IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_VERSION", "80" },
            { "IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_VERIFY", "80" },
            { "IDS_DLG_AOMANAGE_INST_APP_GRIDWIDTH_TARGET_UNIT", "120" },
            { "IDS_DLG_AOMANAGE_UNITVALID_GRIDWIDTH_VALID", "40" },
            { "IDS_DLG_AOMANAGE_UNITVALID_GRIDWIDTH_NAME", "300" },
            { "IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_VALID", "40" },
            { "IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_NAME", "160" },
            { "IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_TARGET", "80" },
            { "IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_VERSION", "80" },
            { "IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_ESSENTIAL", "100" },
            { "IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_EXCLUSIVE", "100" },
            { "IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_EXPLANATION", "200" },
            { "IDS_DLG_AOMANAGE_BASE_SAVEFILE_FILTER", "CSV (*.csv)|*.csv|*.*|*.*" },
            { "IDS_DLG_AOMANAGE_UNITINST_OPENFILE_FILTER", "*.asm2;*.asmt;*.asms|*.asm2;*.asmt;*.asms|*.asm5|*.asm5|*.ssf|*.ssf|*.*|*.*" },
            { "IDS_DLG_AOMANAGE_SIMINST_OPENFILE_FILTER", "*.ssf|*.ssf|*.*|*.*" },
            { "IDS_DLG_AOMANAGE_INST_APP_OPENFILE_FILTER", "*.aok|*.aok|*.*|*.*" },
        };

        /// <summary>The layout text a name stands for, else the name itself.</summary>
        private static string LayoutTextOrName(string name)
        {
            string text;
            return s_layoutTextsByName.TryGetValue(name, out text) ? text : name;
        }
    }
}
