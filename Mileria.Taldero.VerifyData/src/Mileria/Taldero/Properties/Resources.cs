/*
 * Supplies the viewer's display texts and tool bar images as read-only static properties of one
 * internal class. Text properties return constant strings, and some carry the numbered format
 * places {0} and {1}. Image properties hand a short glyph to Glyph, which draws a framed 16x16
 * picture with that glyph centred in it. The class keeps no state, so callers need no setup and no
 * call order. Every read of a text property gives the same text, while every read of an image
 * property draws a new Bitmap.
 */
namespace Mileria.Taldero.Properties
{
    /// <summary>
    /// Display strings of the viewer, one property per text the screens and messages use. The texts are not
    /// in the first commit: each is made from its own name, with the {0}, {1} places its callers fill; the
    /// tool bar images are drawn glyphs.
    /// </summary>
    internal static class Resources
    {
        /// <summary>Tool bar image: a 16x16 button face with a short glyph.</summary>
        private static System.Drawing.Bitmap Glyph(string glyph)
        {
            // The new Bitmap is the one object that outlives this method: it is returned, while
            // the Graphics, Font and StringFormat below are disposed when the using block closes.
            // All drawing goes through the Graphics and so has to happen inside that block, before
            // the Graphics is released.
            var image = new System.Drawing.Bitmap(16, 16);
            // The font size depends only on the glyph's length. Two-character glyphs such as "PW",
            // "<>", "MA" and "MS" get 5.5 points so both characters fit in 16 pixels. Single
            // characters such as "P", "D", "+" and "-" get 8 points.
            using (var graphics = System.Drawing.Graphics.FromImage(image))
            using (var font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, glyph.Length > 1 ? 5.5f : 8f, System.Drawing.FontStyle.Bold))
            using (var format = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center, LineAlignment = System.Drawing.StringAlignment.Center })
            {
                // Filling with Color.Transparent leaves every pixel outside the frame and the
                // glyph see-through, so the button face takes the tool bar's own background.
                graphics.Clear(System.Drawing.Color.Transparent);
                // With width and height 15, the outline runs from pixel 0 to pixel 15 on each
                // axis. That puts the frame on the outermost row and column of the 16x16 image
                // rather than one pixel past its edge.
                graphics.DrawRectangle(System.Drawing.Pens.SteelBlue, 0, 0, 15, 15);
                // The layout rectangle covers the whole 16x16 image, and the StringFormat centres
                // on both axes. The glyph therefore sits in the middle of the frame whatever its
                // length. A glyph too wide for the rectangle is clipped by it rather than spilling
                // over the frame.
                graphics.DrawString(glyph, font, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(0, 0, 16, 16), format);
            }
            // The caller receives a bitmap that no other code holds, so disposing it is up to
            // whoever reads the property.
            return image;
        }

        /// <summary>
        /// Because this is an expression-bodied property, each read calls Glyph again. Two reads of
        /// AlignWidthPrint give two distinct Bitmap objects with the same picture.
        /// </summary>
        internal static System.Drawing.Bitmap AlignWidthPrint => Glyph("PW");
        internal static System.Drawing.Bitmap AlignWidthZoom => Glyph("<>");
        /// <summary>
        /// Plain texts such as this one have no format places. Passed to string.Format with extra
        /// arguments, they come back unchanged.
        /// </summary>
        internal static string Base => "Base";
        internal static string BaseProject => "Base Project";
        internal static string Compared => "Compared";
        internal static string ComparedProject => "Compared Project";
        /// <summary>
        /// The single-character glyphs "D", "v" and "^" are drawn at the larger 8-point size.
        /// </summary>
        internal static System.Drawing.Bitmap ComparisonDisplaySwitching => Glyph("D");
        internal static System.Drawing.Bitmap ComparisonNextDiff => Glyph("v");
        internal static System.Drawing.Bitmap ComparisonPrevDiff => Glyph("^");
        internal static string ConfirmationMessageAllMerge => "Confirmation Message All Merge";
        internal static string Destination => "Destination";
        internal static string DestinationOnly => "Destination Only";
        internal static string DestinationProject => "Destination Project";
        /// <summary>
        /// The single place {0} is filled by string.Format. For example, string.Format(Differences,
        /// 3) yields "Differences 3".
        /// </summary>
        internal static string Differences => "Differences {0}";
        internal static string DisplaySwitching => "Display Switching";
        /// <summary>
        /// The ErrorMessageCommon texts each carry one place, {0}. A caller that formats one with
        /// no arguments gets a FormatException from string.Format.
        /// </summary>
        internal static string ErrorMessageCommonInvalidArguments => "Error Message Common Invalid Arguments {0}";
        internal static string ErrorMessageCommonJumpFailed => "Error Message Common Jump Failed {0}";
        internal static string ErrorMessageCommonJumpFailedMultiUser => "Error Message Common Jump Failed Multi User {0}";
        internal static string ErrorMessageFilterCondition => "Error Message Filter Condition";
        /// <summary>
        /// The ErrorMessageLadder texts 01 to 04 and 06 to 08 have no format places. Only 05 takes
        /// arguments.
        /// </summary>
        internal static string ErrorMessageLadder01 => "Error Message Ladder01";
        internal static string ErrorMessageLadder02 => "Error Message Ladder02";
        internal static string ErrorMessageLadder03 => "Error Message Ladder03";
        internal static string ErrorMessageLadder04 => "Error Message Ladder04";
        /// <summary>
        /// Two places must be filled here. string.Format(ErrorMessageLadder05, "a", "b") gives
        /// "Error Message Ladder05 a b", and supplying only one argument throws a FormatException.
        /// </summary>
        internal static string ErrorMessageLadder05 => "Error Message Ladder05 {0} {1}";
        internal static string ErrorMessageLadder06 => "Error Message Ladder06";
        internal static string ErrorMessageLadder07 => "Error Message Ladder07";
        internal static string ErrorMessageLadder08 => "Error Message Ladder08";
        /// <summary>
        /// Both merge upper-limit messages, for circuit blocks and for lines, take two arguments,
        /// {0} and {1}. The values are filled in the order passed.
        /// </summary>
        internal static string ErrorMessageMergeCircuitBlockUpperLimitExceeded => "Error Message Merge Circuit Block Upper Limit Exceeded {0} {1}";
        internal static string ErrorMessageMergeFailed => "Error Message Merge Failed {0}";
        internal static string ErrorMessageMergeLineUpperLimitExceeded => "Error Message Merge Line Upper Limit Exceeded {0} {1}";
        internal static string ErrorMessageOnlySingleRow => "Error Message Only Single Row {0}";
        internal static string ErrorMessageOutputFailed => "Error Message Output Failed {0}";
        /// <summary>
        /// Like the other two-place messages, this text puts a single space between the filled
        /// values. With arguments 10 and 5 the result is "Error Message Over File Size 10 5".
        /// </summary>
        internal static string ErrorMessageOverFileSize => "Error Message Over File Size {0} {1}";
        internal static string ErrorMessagePrintDataDeleted => "Error Message Print Data Deleted {0}";
        internal static string ErrorMessagePrintLargeProgram => "Error Message Print Large Program {0} {1}";
        internal static string ErrorMessageUnexpectedError => "Error Message Unexpected Error {0} {1}";
        internal static string ErrorMessageVerifyEngineCannotDraw => "Error Message Verify Engine Cannot Draw {0}";
        internal static string ErrorMessageVerifyFileNotExist => "Error Message Verify File Not Exist {0} {1}";
        /// <summary>
        /// The ErrorMessage_ texts with numeric suffixes carry no format places.
        /// </summary>
        internal static string ErrorMessage_1 => "Error Message_1";
        internal static string ErrorMessage_2 => "Error Message_2";
        internal static string ErrorMessage_2_1 => "Error Message_2_1";
        internal static string ErrorMessage_2_10 => "Error Message_2_10";
        internal static string ErrorMessage_2_11 => "Error Message_2_11";
        internal static string ErrorMessage_2_12 => "Error Message_2_12";
        internal static string ErrorMessage_2_13 => "Error Message_2_13";
        internal static string ErrorMessage_2_2 => "Error Message_2_2";
        internal static string ErrorMessage_2_3 => "Error Message_2_3";
        internal static string ErrorMessage_2_4 => "Error Message_2_4";
        internal static string ErrorMessage_2_5 => "Error Message_2_5";
        internal static string ErrorMessage_2_6 => "Error Message_2_6";
        internal static string ErrorMessage_2_7 => "Error Message_2_7";
        internal static string ErrorMessage_2_8 => "Error Message_2_8";
        internal static string ErrorMessage_2_9 => "Error Message_2_9";
        internal static string ErrorMessage_3 => "Error Message_3";
        internal static string ErrorMessage_5 => "Error Message_5";
        /// <summary>
        /// The IDS_ texts return their own property name unchanged. Each key and its display text
        /// are therefore identical strings.
        /// </summary>
        internal static string IDS_DIFFRESULT_DESTINATIONONLY => "IDS_DIFFRESULT_DESTINATIONONLY";
        internal static string IDS_DIFFRESULT_DSTINCONSISTENCY => "IDS_DIFFRESULT_DSTINCONSISTENCY";
        internal static string IDS_DIFFRESULT_INCONSISTENCY => "IDS_DIFFRESULT_INCONSISTENCY";
        internal static string IDS_DIFFRESULT_SOURCEONLY => "IDS_DIFFRESULT_SOURCEONLY";
        internal static string IDS_DIFFRESULT_SRCINCONSISTENCY => "IDS_DIFFRESULT_SRCINCONSISTENCY";
        /// <summary>
        /// The grid item texts cover the filter condition and its tooltip, plus the FlexGrid column
        /// titles for number, device name, label name, comment title and setting item.
        /// </summary>
        internal static string IDS_GRIDITEM_FILTERCONDITION => "IDS_GRIDITEM_FILTERCONDITION";
        internal static string IDS_GRIDITEM_FLEXGRID_TITLE_COMMENTTITLE => "IDS_GRIDITEM_FLEXGRID_TITLE_COMMENTTITLE";
        internal static string IDS_GRIDITEM_FLEXGRID_TITLE_DEVICENAME => "IDS_GRIDITEM_FLEXGRID_TITLE_DEVICENAME";
        internal static string IDS_GRIDITEM_FLEXGRID_TITLE_LABELNAME => "IDS_GRIDITEM_FLEXGRID_TITLE_LABELNAME";
        internal static string IDS_GRIDITEM_FLEXGRID_TITLE_NO => "IDS_GRIDITEM_FLEXGRID_TITLE_NO";
        internal static string IDS_GRIDITEM_FLEXGRID_TITLE_SETTINGITEM => "IDS_GRIDITEM_FLEXGRID_TITLE_SETTINGITEM";
        internal static string IDS_GRIDITEM_TOOLTIP_FILTERCONDITION => "IDS_GRIDITEM_TOOLTIP_FILTERCONDITION";
        /// <summary>
        /// This group holds one text per label data type. Each text is the property name itself,
        /// for example "IDS_LABEL_DATATYPE_INT".
        /// </summary>
        internal static string IDS_LABEL_DATATYPE_BIT => "IDS_LABEL_DATATYPE_BIT";
        internal static string IDS_LABEL_DATATYPE_COUNTER => "IDS_LABEL_DATATYPE_COUNTER";
        internal static string IDS_LABEL_DATATYPE_DINT => "IDS_LABEL_DATATYPE_DINT";
        internal static string IDS_LABEL_DATATYPE_DWORD => "IDS_LABEL_DATATYPE_DWORD";
        internal static string IDS_LABEL_DATATYPE_INT => "IDS_LABEL_DATATYPE_INT";
        internal static string IDS_LABEL_DATATYPE_LCOUNTER => "IDS_LABEL_DATATYPE_LCOUNTER";
        internal static string IDS_LABEL_DATATYPE_LREAL => "IDS_LABEL_DATATYPE_LREAL";
        internal static string IDS_LABEL_DATATYPE_LRETENTIVETIMER => "IDS_LABEL_DATATYPE_LRETENTIVETIMER";
        internal static string IDS_LABEL_DATATYPE_LTIMER => "IDS_LABEL_DATATYPE_LTIMER";
        internal static string IDS_LABEL_DATATYPE_POINTER => "IDS_LABEL_DATATYPE_POINTER";
        internal static string IDS_LABEL_DATATYPE_REAL => "IDS_LABEL_DATATYPE_REAL";
        internal static string IDS_LABEL_DATATYPE_RETENTIVETIMER => "IDS_LABEL_DATATYPE_RETENTIVETIMER";
        internal static string IDS_LABEL_DATATYPE_STRING => "IDS_LABEL_DATATYPE_STRING";
        internal static string IDS_LABEL_DATATYPE_TIME => "IDS_LABEL_DATATYPE_TIME";
        internal static string IDS_LABEL_DATATYPE_TIMER => "IDS_LABEL_DATATYPE_TIMER";
        internal static string IDS_LABEL_DATATYPE_WORD => "IDS_LABEL_DATATYPE_WORD";
        internal static string IDS_LABEL_DATATYPE_WSTRING => "IDS_LABEL_DATATYPE_WSTRING";
        /// <summary>
        /// The label item texts name the label columns and fields. Like the rest of the IDS_ group,
        /// they have no format places.
        /// </summary>
        internal static string IDS_LABEL_ITEM_ASSIGN => "IDS_LABEL_ITEM_ASSIGN";
        internal static string IDS_LABEL_ITEM_BITADDRESS => "IDS_LABEL_ITEM_BITADDRESS";
        internal static string IDS_LABEL_ITEM_BITOFFSET => "IDS_LABEL_ITEM_BITOFFSET";
        internal static string IDS_LABEL_ITEM_CLASS => "IDS_LABEL_ITEM_CLASS";
        internal static string IDS_LABEL_ITEM_CONSTVALUE => "IDS_LABEL_ITEM_CONSTVALUE";
        internal static string IDS_LABEL_ITEM_DATATYPE => "IDS_LABEL_ITEM_DATATYPE";
        internal static string IDS_LABEL_ITEM_DTV => "IDS_LABEL_ITEM_DTV";
        internal static string IDS_LABEL_ITEM_EXTDEVACCESS => "IDS_LABEL_ITEM_EXTDEVACCESS";
        internal static string IDS_LABEL_ITEM_HNE => "IDS_LABEL_ITEM_HNE";
        internal static string IDS_LABEL_ITEM_INIVALUE => "IDS_LABEL_ITEM_INIVALUE";
        internal static string IDS_LABEL_ITEM_INVALID => "IDS_LABEL_ITEM_INVALID";
        internal static string IDS_LABEL_ITEM_LABELNAME => "IDS_LABEL_ITEM_LABELNAME";
        internal static string IDS_LABEL_ITEM_REMARKS => "IDS_LABEL_ITEM_REMARKS";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE => "IDS_LABEL_ITEM_SYSLBLATTRIBUTE";
        /// <summary>
        /// The SYSLBLATTRIBUTE suffixes give one text per attribute value: GLOBAL, INOUT, LINK,
        /// LOCAL and SHARE. The SYSLBLRELATION suffixes further on give PUBLIC and REFERENCE.
        /// </summary>
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE_GLOBAL => "IDS_LABEL_ITEM_SYSLBLATTRIBUTE_GLOBAL";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE_INOUT => "IDS_LABEL_ITEM_SYSLBLATTRIBUTE_INOUT";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE_LINK => "IDS_LABEL_ITEM_SYSLBLATTRIBUTE_LINK";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE_LOCAL => "IDS_LABEL_ITEM_SYSLBLATTRIBUTE_LOCAL";
        internal static string IDS_LABEL_ITEM_SYSLBLATTRIBUTE_SHARE => "IDS_LABEL_ITEM_SYSLBLATTRIBUTE_SHARE";
        internal static string IDS_LABEL_ITEM_SYSLBLNAME => "IDS_LABEL_ITEM_SYSLBLNAME";
        internal static string IDS_LABEL_ITEM_SYSLBLRELATION => "IDS_LABEL_ITEM_SYSLBLRELATION";
        internal static string IDS_LABEL_ITEM_SYSLBLRELATION_PUBLIC => "IDS_LABEL_ITEM_SYSLBLRELATION_PUBLIC";
        internal static string IDS_LABEL_ITEM_SYSLBLRELATION_REFERENCE => "IDS_LABEL_ITEM_SYSLBLRELATION_REFERENCE";
        internal static string IDS_LABEL_ITEM_VALID => "IDS_LABEL_ITEM_VALID";
        internal static string IDS_LABEL_ITEM_WORDADDRESS => "IDS_LABEL_ITEM_WORDADDRESS";
        internal static string IDS_LABEL_ITEM_WORDOFFSET => "IDS_LABEL_ITEM_WORDOFFSET";
        internal static string IDS_LABEL_ITEM_WORDUSEBIT => "IDS_LABEL_ITEM_WORDUSEBIT";
        /// <summary>
        /// These tab title texts name the global label tab and the struct tab.
        /// </summary>
        internal static string IDS_LABEL_TAB_TITLE_GLOBALLABEL => "IDS_LABEL_TAB_TITLE_GLOBALLABEL";
        internal static string IDS_LABEL_TAB_TITLE_STRUCT => "IDS_LABEL_TAB_TITLE_STRUCT";
        /// <summary>
        /// This status bar text has no format places, unlike the IDS_DIFFRESULT entries above it,
        /// which also have none.
        /// </summary>
        internal static string IDS_STATUSBAR_INCONSISTENCY => "IDS_STATUSBAR_INCONSISTENCY";
        /// <summary>
        /// The scroll bar context menu texts come in pairs by direction: top and bottom, left edge
        /// and right edge, page up and down, page left and right, scroll up and down, scroll left
        /// and right. SCROLLHERE stands alone.
        /// </summary>
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_BOTTOM => "IDS_ST_SCROLLBAR_CONTEXTMENU_BOTTOM";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_LEFTEDGE => "IDS_ST_SCROLLBAR_CONTEXTMENU_LEFTEDGE";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEDOWN => "IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEDOWN";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_PAGELEFT => "IDS_ST_SCROLLBAR_CONTEXTMENU_PAGELEFT";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_PAGERIGHT => "IDS_ST_SCROLLBAR_CONTEXTMENU_PAGERIGHT";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEUP => "IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEUP";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_RIGHTEDGE => "IDS_ST_SCROLLBAR_CONTEXTMENU_RIGHTEDGE";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLDOWN => "IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLDOWN";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLHERE => "IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLHERE";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLLEFT => "IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLLEFT";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLRIGHT => "IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLRIGHT";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLUP => "IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLUP";
        internal static string IDS_ST_SCROLLBAR_CONTEXTMENU_TOP => "IDS_ST_SCROLLBAR_CONTEXTMENU_TOP";
        /// <summary>
        /// The name is used exactly as written. It differs from the Information spelling on the
        /// next line, so each text must be read through its own property.
        /// </summary>
        internal static string InfomationMessageMergingData => "Infomation Message Merging Data";
        internal static string InformationMessageEnterMergeMode => "Information Message Enter Merge Mode";
        internal static string InformationMessagePreviewHasNotCompleted => "Information Message Preview Has Not Completed";
        /// <summary>
        /// Main Screen is a plain caption with no format places.
        /// </summary>
        internal static string MainScreen => "Main Screen";
        /// <summary>
        /// The Marge images use the glyphs "MA" and "MS", which get the 5.5-point size, and "M",
        /// which gets 8 points. Each read again draws a new bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MargeAll => Glyph("MA");
        internal static System.Drawing.Bitmap MargeModeSwithching => Glyph("M");
        internal static System.Drawing.Bitmap MargeSelectingPart => Glyph("MS");
        internal static string MergeModeSwitching => "Merge Mode Switching";
        internal static string MessageTitleCommon => "Message Title Common";
        /// <summary>
        /// The Print image is the single glyph "P". TooltipPrint and PrintPreviewPrint hold its
        /// texts.
        /// </summary>
        internal static System.Drawing.Bitmap Print => Glyph("P");
        /// <summary>
        /// The PrintPreview texts without braces are fixed labels and captions.
        /// </summary>
        internal static string PrintPreviewCurrentPage => "Print Preview Current Page";
        internal static string PrintPreviewDialogCaption => "Print Preview Dialog Caption";
        internal static string PrintPreviewDisplaySwitchingAll => "Print Preview Display Switching All";
        internal static string PrintPreviewDisplaySwitchingUnmatch => "Print Preview Display Switching Unmatch";
        internal static string PrintPreviewEnlargePageThumbnails => "Print Preview Enlarge Page Thumbnails";
        internal static string PrintPreviewFirstPage => "Print Preview First Page";
        /// <summary>
        /// Both jump target texts take exactly one argument in {0}.
        /// </summary>
        internal static string PrintPreviewJumpTargetData => "Print Preview Jump Target Data {0}";
        internal static string PrintPreviewJumpTargetItem => "Print Preview Jump Target Item {0}";
        internal static string PrintPreviewLastPage => "Print Preview Last Page";
        internal static string PrintPreviewNextPage => "Print Preview Next Page";
        internal static string PrintPreviewPageNumbers => "Print Preview Page Numbers";
        internal static string PrintPreviewPageThumbnails => "Print Preview Page Thumbnails";
        internal static string PrintPreviewPageWidth => "Print Preview Page Width";
        /// <summary>
        /// This page counter takes two arguments. string.Format(PrintPreviewPageXOfX, 2, 7) gives
        /// "Print Preview Page X Of X 2 7".
        /// </summary>
        internal static string PrintPreviewPageXOfX => "Print Preview Page X Of X {0} {1}";
        internal static string PrintPreviewPreviousPage => "Print Preview Previous Page";
        internal static string PrintPreviewPrint => "Print Preview Print";
        internal static string PrintPreviewShowPreviewJump => "Print Preview Show Preview Jump {0}";
        internal static string PrintPreviewVerificationResult => "Print Preview Verification Result {0}";
        internal static string PrintPreviewWholePage => "Print Preview Whole Page";
        internal static string PrintPreviewZoom => "Print Preview Zoom";
        internal static string PrintPreviewZoomIn => "Print Preview Zoom In";
        internal static string PrintPreviewZoomOut => "Print Preview Zoom Out";
        /// <summary>
        /// Source, SourceOnly and SourceProject mirror the Destination texts earlier in the list,
        /// each with no format places.
        /// </summary>
        internal static string Source => "Source";
        internal static string SourceOnly => "Source Only";
        internal static string SourceProject => "Source Project";
        /// <summary>
        /// The Tooltip texts are plain strings with no format places.
        /// </summary>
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
        /// <summary>
        /// Unmatch is plain text, as are the display switching texts
        /// PrintPreviewDisplaySwitchingAll and PrintPreviewDisplaySwitchingUnmatch.
        /// </summary>
        internal static string Unmatch => "Unmatch";
        /// <summary>
        /// ZoomIn and ZoomOut draw "+" and "-" at 8 points. Like every image property, each read
        /// returns a fresh bitmap owned by the reader.
        /// </summary>
        internal static System.Drawing.Bitmap ZoomIn => Glyph("+");
        internal static System.Drawing.Bitmap ZoomOut => Glyph("-");
    }
}
