namespace Mileria.GXW3.Controller.Comparison.Managed.Creators {
    using Mileria.GXW3.Resource.StringTable.Managed;
    /// <summary>
    /// Each constant names an entry in the GXW3 string table by numeric ID; the value must match
    /// the table's entry, and these are compile-time constants, so changing one needs callers
    /// rebuilt.
    /// </summary>
    internal class StringID {
        // Comparison List
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_NO = (GXW3StringID)0x0000271b;

        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_SRC = (GXW3StringID)0x0000271c;

        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_DEST = (GXW3StringID)0x0000271d;

        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_RESULT = (GXW3StringID)0x0000271e;

        // Comparison Summary
        public const GXW3StringID IDS_COMPARISON_SUMMARY_PAGENAME = (GXW3StringID)0x00004e21;

        /// <summary>
        /// Summary column IDs start at 0x4e2b, not right after the page-name ID 0x4e21, so the
        /// numbering has a gap.
        /// </summary>
        public const GXW3StringID IDS_COMPARISON_SUMMARY_COLUMN_NO = (GXW3StringID)0x00004e2b;

        public const GXW3StringID IDS_COMPARISON_SUMMARY_COLUMN_TYPE = (GXW3StringID)0x00004e2c;

        public const GXW3StringID IDS_COMPARISON_SUMMARY_COLUMN_SRC = (GXW3StringID)0x00004e2d;

        public const GXW3StringID IDS_COMPARISON_SUMMARY_COLUMN_DEST = (GXW3StringID)0x00004e2e;

        public const GXW3StringID IDS_COMPARISON_SUMMARY_COLUMN_RESULT = (GXW3StringID)0x00004e2f;

        public const GXW3StringID IDS_COMPARISON_SUMMARY_COLUMN_REMARK = (GXW3StringID)0x00004e30;
        // Comparison Dialog
        public const GXW3StringID IDS_COMPARISON_PROGRESS_TITLE = (GXW3StringID)0x00007530;

        /// <summary>
        /// The identifier spelling EXCUTE is kept as it stands, since any code that references it
        /// depends on this exact name.
        /// </summary>
        public const GXW3StringID IDS_COMPARISON_PROGRESS_EXCUTE = (GXW3StringID)0x00007531;

        public const GXW3StringID IDS_COMPARISON_PROGRESS_STOP_BTN = (GXW3StringID)0x00007532;

        public const GXW3StringID IDS_COMPARISON_PROGRESS_ATTENTION = (GXW3StringID)0x00007533;

        // Comparison Xml Error
        public const GXW3StringID IDS_COMPARISON_XML_MATCH = (GXW3StringID)0x00009c41;

        public const GXW3StringID IDS_COMPARISON_XML_MISMATCH = (GXW3StringID)0x00009c42;

        public const GXW3StringID IDS_COMPARISON_XML_SOURCEONLY = (GXW3StringID)0x00009c43;

        public const GXW3StringID IDS_COMPARISON_XML_DESTINATIONONLY = (GXW3StringID)0x00009c44;

        public const GXW3StringID IDS_COMPARISON_XML_SKIP = (GXW3StringID)0x00009c45;

        public const GXW3StringID IDS_COMPARISON_XML_ERROR = (GXW3StringID)0x00009c46;
    }
}
