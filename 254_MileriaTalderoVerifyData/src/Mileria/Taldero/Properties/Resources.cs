namespace Mileria.Taldero.Properties
{
    /// <summary>
    /// Display strings of the viewer (English), one property per text the screens and messages use.
    /// Texts with {0}, {1} are format strings filled by their callers; the tool bar images are drawn glyphs.
    /// </summary>
    internal static class Resources
    {
        /// <summary>Tool bar image: a 16x16 button face with a short glyph.</summary>
        private static System.Drawing.Bitmap Glyph(string glyph)
        {
            var image = new System.Drawing.Bitmap(16, 16);
            using (var graphics = System.Drawing.Graphics.FromImage(image))
            using (var font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, glyph.Length > 1 ? 5.5f : 8f, System.Drawing.FontStyle.Bold))
            using (var format = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center, LineAlignment = System.Drawing.StringAlignment.Center })
            {
                graphics.Clear(System.Drawing.Color.Transparent);
                graphics.DrawRectangle(System.Drawing.Pens.SteelBlue, 0, 0, 15, 15);
                graphics.DrawString(glyph, font, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(0, 0, 16, 16), format);
            }
            return image;
        }

        internal static System.Drawing.Bitmap AlignWidthPrint => Glyph("PW");
        internal static System.Drawing.Bitmap AlignWidthZoom => Glyph("<>");
        internal static string Base => "Base";
        internal static string BaseProject => "Base Project";
        internal static string Compared => "Compared";
        internal static string ComparedProject => "Compared Project";
        internal static System.Drawing.Bitmap ComparisonDisplaySwitching => Glyph("D");
        internal static System.Drawing.Bitmap ComparisonNextDiff => Glyph("v");
        internal static System.Drawing.Bitmap ComparisonPrevDiff => Glyph("^");
        internal static string ConfirmationMessageAllMerge => "Confirmation Message All Merge";
        internal static string Destination => "Destination";
        internal static string DestinationOnly => "Destination only";
        internal static string DestinationProject => "Destination Project";
        internal static string Differences => "Differences: {0}";
        internal static string DisplaySwitching => "Differences only";
        internal static string ErrorMessageCommonInvalidArguments => "The command line arguments are not valid. (Error code: {0})";
        internal static string ErrorMessageCommonJumpFailed => "The jump to the calling program failed. (Error code: {0})";
        internal static string ErrorMessageCommonJumpFailedMultiUser => "The jump to the calling program failed; check that the project is open. (Error code: {0})";
        internal static string ErrorMessageFilterCondition => "The filter condition is not valid.";
        internal static string ErrorMessageLadder01 => "Error Message Ladder01";
        internal static string ErrorMessageLadder02 => "Error Message Ladder02";
        internal static string ErrorMessageLadder03 => "Error Message Ladder03";
        internal static string ErrorMessageLadder04 => "The ladder file is not an HTML5 document.";
        internal static string ErrorMessageLadder05 => "The ladder file has an invalid structure (line {0}, tag {1}).";
        internal static string ErrorMessageLadder06 => "Error Message Ladder06";
        internal static string ErrorMessageLadder07 => "Error Message Ladder07";
        internal static string ErrorMessageLadder08 => "Error Message Ladder08";
        internal static string ErrorMessageMergeCircuitBlockUpperLimitExceeded => "More than {0} circuit blocks cannot be merged at once. (Error code: {1})";
        internal static string ErrorMessageMergeFailed => "The merge failed. (Error code: {0})";
        internal static string ErrorMessageMergeLineUpperLimitExceeded => "More than {0} lines cannot be merged at once. (Error code: {1})";
        internal static string ErrorMessageOnlySingleRow => "Select a single row. (Error code: {0})";
        internal static string ErrorMessageOutputFailed => "The output failed. (Error code: {0})";
        internal static string ErrorMessageOverFileSize => "The data \"{0}\" exceeds the size that can be verified. (Error code: {1})";
        internal static string ErrorMessagePrintDataDeleted => "The print data was deleted. (Error code: {0})";
        internal static string ErrorMessagePrintLargeProgram => "The data is too large to print. (Error code: {0})\r\n{1}";
        internal static string ErrorMessageUnexpectedError => "An unexpected error occurred. (Error code: {0})\r\n{1}";
        internal static string ErrorMessageVerifyEngineCannotDraw => "The verify result cannot be drawn. (Error code: {0})";
        internal static string ErrorMessageVerifyFileNotExist => "The verify file \"{0}\" does not exist. (Error code: {1})";
        internal static string ErrorMessage_1 => "The source file does not exist.";
        internal static string ErrorMessage_2 => "The file could not be read.";
        internal static string ErrorMessage_2_1 => "The file holds no type declarations.";
        internal static string ErrorMessage_2_10 => "The file holds no device comment.";
        internal static string ErrorMessage_2_11 => "The POU has no interface.";
        internal static string ErrorMessage_2_12 => "The file holds no data type list.";
        internal static string ErrorMessage_2_13 => "The file holds no data type.";
        internal static string ErrorMessage_2_2 => "The file holds no POU list.";
        internal static string ErrorMessage_2_3 => "The file holds no POU.";
        internal static string ErrorMessage_2_4 => "The SFC data is incomplete.";
        internal static string ErrorMessage_2_5 => "The SFC data holds an unknown element.";
        internal static string ErrorMessage_2_6 => "The file holds no instances.";
        internal static string ErrorMessage_2_7 => "The file holds no configuration list.";
        internal static string ErrorMessage_2_8 => "The file holds no configuration.";
        internal static string ErrorMessage_2_9 => "The file holds no supported data type.";
        internal static string ErrorMessage_3 => "The destination file does not exist.";
        internal static string ErrorMessage_5 => "The file format is not supported.";
        internal static string IDS_DIFFRESULT_DESTINATIONONLY => "Destination only";
        internal static string IDS_DIFFRESULT_DSTINCONSISTENCY => "Inconsistency (destination)";
        internal static string IDS_DIFFRESULT_INCONSISTENCY => "Inconsistency";
        internal static string IDS_DIFFRESULT_SOURCEONLY => "Source only";
        internal static string IDS_DIFFRESULT_SRCINCONSISTENCY => "Inconsistency (source)";
        internal static string IDS_GRIDITEM_FILTERCONDITION => "(All)";
        internal static string IDS_GRIDITEM_FLEXGRID_TITLE_COMMENTTITLE => "Comment";
        internal static string IDS_GRIDITEM_FLEXGRID_TITLE_DEVICENAME => "Device";
        internal static string IDS_GRIDITEM_FLEXGRID_TITLE_LABELNAME => "Label name";
        internal static string IDS_GRIDITEM_FLEXGRID_TITLE_NO => "No.";
        internal static string IDS_GRIDITEM_FLEXGRID_TITLE_SETTINGITEM => "Item";
        internal static string IDS_GRIDITEM_TOOLTIP_FILTERCONDITION => "Select or enter a filter condition";
        internal static string IDS_LABEL_DATATYPE_BIT => "Bit";
        internal static string IDS_LABEL_DATATYPE_COUNTER => "Counter";
        internal static string IDS_LABEL_DATATYPE_DINT => "Double Word [Signed]";
        internal static string IDS_LABEL_DATATYPE_DWORD => "Double Word [Signed]";
        internal static string IDS_LABEL_DATATYPE_INT => "Word [Signed]";
        internal static string IDS_LABEL_DATATYPE_LCOUNTER => "Long Counter";
        internal static string IDS_LABEL_DATATYPE_LREAL => "FLOAT [Double Precision]";
        internal static string IDS_LABEL_DATATYPE_LRETENTIVETIMER => "Long Retentive Timer";
        internal static string IDS_LABEL_DATATYPE_LTIMER => "Long Timer";
        internal static string IDS_LABEL_DATATYPE_POINTER => "Pointer";
        internal static string IDS_LABEL_DATATYPE_REAL => "FLOAT [Single Precision]";
        internal static string IDS_LABEL_DATATYPE_RETENTIVETIMER => "Retentive Timer";
        internal static string IDS_LABEL_DATATYPE_STRING => "String";
        internal static string IDS_LABEL_DATATYPE_TIME => "Time";
        internal static string IDS_LABEL_DATATYPE_TIMER => "Timer";
        internal static string IDS_LABEL_DATATYPE_WORD => "Word [Signed]";
        internal static string IDS_LABEL_DATATYPE_WSTRING => "String [Unicode]";
        internal static string IDS_LABEL_ITEM_ASSIGN => "Assign (device/label)";
        internal static string IDS_LABEL_ITEM_BITADDRESS => "Bit address";
        internal static string IDS_LABEL_ITEM_BITOFFSET => "Bit offset";
        internal static string IDS_LABEL_ITEM_CLASS => "Class";
        internal static string IDS_LABEL_ITEM_CONSTVALUE => "Constant";
        internal static string IDS_LABEL_ITEM_DATATYPE => "Data type";
        internal static string IDS_LABEL_ITEM_DTV => "Data type (DTV)";
        internal static string IDS_LABEL_ITEM_EXTDEVACCESS => "External device access";
        internal static string IDS_LABEL_ITEM_HNE => "HNE";
        internal static string IDS_LABEL_ITEM_INIVALUE => "Initial value";
        internal static string IDS_LABEL_ITEM_INVALID => "Invalid";
        internal static string IDS_LABEL_ITEM_LABELNAME => "Label name";
        internal static string IDS_LABEL_ITEM_REMARKS => "Remark";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE => "Attribute";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE_GLOBAL => "Global";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE_INOUT => "Input/Output";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE_LINK => "Link";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE_LOCAL => "Local";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE_SHARE => "Share";
        internal static string IDS_LABEL_ITEM_SYSLBLNAME => "System label name";
        internal static string IDS_LABEL_ITEM_SYSLBLRELATION => "System label relation";
        internal static string IDS_LABEL_ITEM_SYSLBLRELATION_PUBLIC => "Public";
        internal static string IDS_LABEL_ITEM_SYSLBLRELATION_REFERENCE => "Reference";
        internal static string IDS_LABEL_ITEM_VALID => "Valid";
        internal static string IDS_LABEL_ITEM_WORDADDRESS => "Word address";
        internal static string IDS_LABEL_ITEM_WORDOFFSET => "Word offset";
        internal static string IDS_LABEL_ITEM_WORDUSEBIT => "Word bit use";
        internal static string IDS_LABEL_TAB_TITLE_GLOBALLABEL => "Global label";
        internal static string IDS_LABEL_TAB_TITLE_STRUCT => "Structure";
        internal static string IDS_STATUSBAR_INCONSISTENCY => "Inconsistency";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_BOTTOM => "St scrollbar contextmenu bottom";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_LEFTEDGE => "St scrollbar contextmenu leftedge";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEDOWN => "St scrollbar contextmenu pagedown";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_PAGELEFT => "St scrollbar contextmenu pageleft";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_PAGERIGHT => "St scrollbar contextmenu pageright";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEUP => "St scrollbar contextmenu pageup";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_RIGHTEDGE => "St scrollbar contextmenu rightedge";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLDOWN => "St scrollbar contextmenu scrolldown";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLHERE => "St scrollbar contextmenu scrollhere";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLLEFT => "St scrollbar contextmenu scrollleft";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLRIGHT => "St scrollbar contextmenu scrollright";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLUP => "St scrollbar contextmenu scrollup";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_TOP => "St scrollbar contextmenu top";
        internal static string InfomationMessageMergingData => "Infomation Message Merging Data";
        internal static string InformationMessageEnterMergeMode => "Information Message Enter Merge Mode";
        internal static string InformationMessagePreviewHasNotCompleted => "Information Message Preview Has Not Completed";
        internal static string MainScreen => "Result";
        internal static System.Drawing.Bitmap MargeAll => Glyph("MA");
        internal static System.Drawing.Bitmap MargeModeSwithching => Glyph("M");
        internal static System.Drawing.Bitmap MargeSelectingPart => Glyph("MS");
        internal static string MergeModeSwitching => "Merge mode";
        internal static string MessageTitleCommon => "Verify Data";
        internal static System.Drawing.Bitmap Print => Glyph("P");
        internal static string PrintPreviewCurrentPage => "Print Preview Current Page";
        internal static string PrintPreviewDialogCaption => "Print Preview Dialog Caption";
        internal static string PrintPreviewDisplaySwitchingAll => "Print Preview Display Switching All";
        internal static string PrintPreviewDisplaySwitchingUnmatch => "Print Preview Display Switching Unmatch";
        internal static string PrintPreviewEnlargePageThumbnails => "Print Preview Enlarge Page Thumbnails";
        internal static string PrintPreviewFirstPage => "Print Preview First Page";
        internal static string PrintPreviewJumpTargetData => "Data{0}";
        internal static string PrintPreviewJumpTargetItem => "Item{0}";
        internal static string PrintPreviewLastPage => "Print Preview Last Page";
        internal static string PrintPreviewNextPage => "Print Preview Next Page";
        internal static string PrintPreviewPageNumbers => "Print Preview Page Numbers";
        internal static string PrintPreviewPageThumbnails => "Print Preview Page Thumbnails";
        internal static string PrintPreviewPageWidth => "Print Preview Page Width";
        internal static string PrintPreviewPageXOfX => "Page {0} of {1}";
        internal static string PrintPreviewPreviousPage => "Print Preview Previous Page";
        internal static string PrintPreviewPrint => "Print Preview Print";
        internal static string PrintPreviewShowPreviewJump => "Show jump list{0}";
        internal static string PrintPreviewVerificationResult => "Verify result{0}";
        internal static string PrintPreviewWholePage => "Print Preview Whole Page";
        internal static string PrintPreviewZoom => "Print Preview Zoom";
        internal static string PrintPreviewZoomIn => "Print Preview Zoom In";
        internal static string PrintPreviewZoomOut => "Print Preview Zoom Out";
        internal static string Source => "Source";
        internal static string SourceOnly => "Source only";
        internal static string SourceProject => "Source Project";
        internal static string TooltipAlignWidthPrint => "Tooltip Align Width Print";
        internal static string TooltipAlignWidthZoom => "Tooltip Align Width Zoom";
        internal static string TooltipDisplaySwitching => "Tooltip Display Switching";
        internal static string TooltipExpand => "Tooltip Expand";
        internal static string TooltipMergeAll => "Tooltip Merge All";
        internal static string TooltipMergeModeSwitching => "Tooltip Merge Mode Switching";
        internal static string TooltipMergeSelected => "Tooltip Merge Selected";
        internal static string TooltipPrint => "Tooltip Print";
        internal static string TooltipShrink => "Tooltip Shrink";
        internal static string TooltipUnmatchDown => "Tooltip Unmatch Down";
        internal static string TooltipUnmatchUp => "Tooltip Unmatch Up";
        internal static string Unmatch => "Unmatch";
        internal static System.Drawing.Bitmap ZoomIn => Glyph("+");
        internal static System.Drawing.Bitmap ZoomOut => Glyph("-");
    }
}
