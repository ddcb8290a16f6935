namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// The names the translation table's files, device memory and point dialog use that this
    /// version of TranslationTableCommon does not hold (written from their callers). The result
    /// codes are the ones TranslationTableDlgCtrl.GetErrStr turns into its messages.
    /// </summary>
    public partial class TranslationTableCommon
    {
        /// <summary>A CSV file that does not hold a translation table (file format message).</summary>
        public const uint INVALID_IMPORT_FILE = WF_DATA_ERROR_FILE_OPEN;

        /// <summary>A CSV file that cannot be opened or read (invalid file message).</summary>
        public const uint FAILED_IMPORT_FILE = WF_DATA_ERROR_NODATA;

        /// <summary>An export path that cannot be used (new file message).</summary>
        public const uint INVALID_EXPORT_FILE = WF_DATA_ERROR_FILE_OPEN_CSV;

        /// <summary>An export that failed while writing (unknown error message).</summary>
        public const uint FAILED_EXPORT_FILE = WF_DATA_ERROR_DATA_CSV;

        /// <summary>Device memory that holds no valid table (memory message).</summary>
        public const uint FAILED_READ_DEV = WF_DATA_ERROR_FILE_REG_ERROR_DEV_MEM_READ;

        /// <summary>A table file whose contents are broken (file format message).</summary>
        public const uint UNITTOOL_TRANSLATIONTABLETYPE_L_IMPORT_FILE_ERROR = WF_DATA_ERROR_FILE_OPEN;

        /// <summary>A table file that cannot be opened.</summary>
        public const uint UNITTOOL_TRANSLATIONTABLETYPE_L_IMPORT_FILE_OPEN_ERROR = WF_DATA_ERROR_FILE_OPEN_WDA;

        /// <summary>A table file of another data version.</summary>
        public const uint UNITTOOL_TRANSLATIONTABLETYPE_L_IMPORT_FILE_DATA_VERSION_ERROR = WF_DATA_ERROR_FILE_REG_DEV_MEM_MAKE_DATA_SIZE_OVER;

        /// <summary>A table file with another number of tables (point message).</summary>
        public const uint UNITTOOL_TRANSLATIONTABLETYPE_L_IMPORT_FILE_DATA_NUMBER_ERROR = WF_DATA_ERROR_DATA_WDA;

        /// <summary>Tables in a table file: one per table number.</summary>
        public const uint L_DEFAULT_WF_PT_COUNT = 10;

        /// <summary>Path points stored per table in a table file.</summary>
        public const int MAX_XYPOINTNUM_WF = 100;

        /// <summary>The x of a path point slot that holds no point.</summary>
        public const int ENDOFPOINT = int.MaxValue;

        /// <summary>Where a table's point count stands in its header (device memory words and CSV
        /// lines): after the table and range numbers and 97 reserved entries, right before the
        /// points, which start at TRANSLATION_TABLE_HEADER_SIZE.</summary>
        public const int REAL_OUTPUT_DATA_COUNT_OFFSET = TRANSLATION_TABLE_HEADER_SIZE - 1;
        public const int DEV_MEM_ADDRESS_ALL_POINTS = REAL_OUTPUT_DATA_COUNT_OFFSET;

        /// <summary>Analog values are kept as integers in thousandths.</summary>
        public const double T2A_UNIT = 1000.0;

        /// <summary>The scaled analog value that marks an error; larger values are refused.</summary>
        public const int TRANSLATE_TABLE_ERROR = int.MaxValue;

        /// <summary>Bytes the text takes in the current culture's ANSI code page.</summary>
        public static int GetMbscByteSize(string text)
        {
            return Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetByteCount(text ?? string.Empty);
        }
    }

    /// <summary>The hardware catalogue's support question the translation table asks (whether
    /// the target keeps the table number in device memory).</summary>
    public static class SensData
    {
        public enum HWINFO_CATE_TYPE : ulong
        {
            HWINFO_CATE_TYPE_DEVCOMMON = 1
        }

        public enum DEVCOMMON_ID : ulong
        {
            DIALOG_UNITOOL_TRANSTBL_WFTBLNO = 1
        }
    }
}
