/*
 * Maps named keys to numeric GXW3StringID values so the data flow window's code can refer to its
 * localized text by name instead of by number. Each constant casts an integer into GXW3StringID,
 * and the values fall into bands by UI area: the 37949 title, tooltips from 40000, captions and
 * the status bar from 50000, context menu items from 55000, dialogs from 60000, message boxes from
 * 70000, smart tags from 80000, CSV headers from 90000 and monitor titles from 100000. The class
 * holds no state and no methods, and every value shown is distinct.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.DockingWindow.DataFlow
{
    /// <summary>
    /// C# only allows a const of a non-primitive type when that type is an enum, so GXW3StringID is
    /// an enum, and the explicit casts let any integer be used even if the enum declares no member
    /// for it. Const values are compiled into the code that uses them, so changing a number here
    /// takes effect only once that code is rebuilt.
    /// </summary>
    internal class StringID
    {
        // コンポーネント名
        public const GXW3StringID IDS_MAINFRAME_DATA_FLOW_TITLE1	= (GXW3StringID)(37949) ;   // コンポーネントのメインウインドウタイトルID

        // ツールチップ
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_DEVICE_COMBO            = (GXW3StringID)(40000) ;
        /// <summary>
        /// The tooltip IDs run from 40000 to 40014 with no gaps, one per toolbar control. A new
        /// tooltip placed at 40015 stays clear of the edit hint band, which starts at 50000.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_ANALYSIS_BUTTON         = (GXW3StringID)(40001) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_SETTING_BUTTON          = (GXW3StringID)(40002) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_UPDATE_BUTTON           = (GXW3StringID)(40003) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_CLEARALL_BUTTON         = (GXW3StringID)(40004) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_ZOOMIN_BUTTON           = (GXW3StringID)(40005) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_ZOOMOUT_BUTTON          = (GXW3StringID)(40006) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_ZOOM_COMBO              = (GXW3StringID)(40007) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_SELECT_BUTTON           = (GXW3StringID)(40008) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_PAN_BUTTON              = (GXW3StringID)(40009) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_START_MONITOR_BUTTON    = (GXW3StringID)(40010) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_STOP_MONITOR_BUTTON     = (GXW3StringID)(40011) ;
        /// <summary>
        /// These three tooltips come later than the main toolbar buttons. Their names show extra
        /// padding, but their values follow straight on from 40011 to 40014.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_FBINSTANCEDIALOG_BUTTON         = (GXW3StringID)(40012) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_SMARTTAG_DATA_TYPE_BUTTON       = (GXW3StringID)(40013) ;
        public const GXW3StringID IDS_DATA_FLOW_TOOLTIP_SMARTTAG_BASE_TYPE_BUTTON       = (GXW3StringID)(40014) ;
        // エディットヒント
        public const GXW3StringID IDS_DATA_FLOW_EDITHINT_DEVICE_COMBO       = (GXW3StringID)(50000) ;

        // キャプション
        public const GXW3StringID IDS_DATA_FLOW_CAPTION_SETTING_BUTTON      = (GXW3StringID)(50001) ;
        /// <summary>
        /// The edit hint takes 50000, so the captions begin at 50001 and share one run with the
        /// magnification entries and the status bar message, up to 50017. A value added inside this
        /// run would collide unless the later IDs are moved.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_CAPTION_VIEW_MENU           = (GXW3StringID)(50002) ;
        public const GXW3StringID IDS_DATA_FLOW_VIEW_MENU_DEVICE            = (GXW3StringID)(50003) ;
        public const GXW3StringID IDS_DATA_FLOW_VIEW_MENU_COMMENT           = (GXW3StringID)(50004) ;
        public const GXW3StringID IDS_DATA_FLOW_VIEW_MENU_DEVICE_COMMENT    = (GXW3StringID)(50005) ;
        public const GXW3StringID IDS_DATA_FLOW_VIEW_MENU_LOCATION          = (GXW3StringID)(50006) ;
        public const GXW3StringID IDS_DATA_FLOW_CAPTION_VIEW_LINES_MENU     = (GXW3StringID)(50007) ;
        /// <summary>
        /// These four column entries sit under the lines menu caption at 50007 and take the next
        /// values, 50008 to 50011.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_VIEW_LINES_MENU_COLUMN1     = (GXW3StringID)(50008) ;
        public const GXW3StringID IDS_DATA_FLOW_VIEW_LINES_MENU_COLUMN2     = (GXW3StringID)(50009) ;
        public const GXW3StringID IDS_DATA_FLOW_VIEW_LINES_MENU_COLUMN3     = (GXW3StringID)(50010) ;
        public const GXW3StringID IDS_DATA_FLOW_VIEW_LINES_MENU_COLUMN4     = (GXW3StringID)(50011) ;
        
        /// <summary>
        /// The five zoom choices run from 50012 for 200 percent down to 50016 for 50 percent, so
        /// the IDs rise as the zoom falls.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_MAGNIFICATION_COMBO_200_PERCENT = (GXW3StringID)(50012) ;
        public const GXW3StringID IDS_DATA_FLOW_MAGNIFICATION_COMBO_150_PERCENT = (GXW3StringID)(50013) ;
        public const GXW3StringID IDS_DATA_FLOW_MAGNIFICATION_COMBO_100_PERCENT = (GXW3StringID)(50014) ;
        public const GXW3StringID IDS_DATA_FLOW_MAGNIFICATION_COMBO_75_PERCENT = (GXW3StringID)(50015) ;
        public const GXW3StringID IDS_DATA_FLOW_MAGNIFICATION_COMBO_50_PERCENT = (GXW3StringID)(50016) ;

        // ステータスバー
        public const GXW3StringID IDS_DATA_FLOW_STATUSBAR_MESSAGE           = (GXW3StringID)(50017) ;

        // PFコンテキストメニュー
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_SELECT              = (GXW3StringID)(55000) ;
        /// <summary>
        /// The context menu band starts at 55000, between the caption band and the dialog band, and
        /// holds sixteen entries up to 55015.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_PAN                 = (GXW3StringID)(55001) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_EXPAND_COLLAPSE     = (GXW3StringID)(55002) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_JUMP                = (GXW3StringID)(55003) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_UPDATE              = (GXW3StringID)(55004) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_ANALYSIS            = (GXW3StringID)(55005) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_MOVE_TO_BASE_POINT  = (GXW3StringID)(55006) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_REGIST_BOOKMARK     = (GXW3StringID)(55007) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_MONITOR             = (GXW3StringID)(55008) ;
        /// <summary>
        /// Start and stop take the two IDs just after the monitor entry at 55008, as do the
        /// matching tooltips at 40010 and 40011.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_START_MONITOR       = (GXW3StringID)(55009) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_STOP_MONITOR        = (GXW3StringID)(55010) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_FBINSTANCEDIALOG    = (GXW3StringID)(55011) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_DEVICE_DATA_TYPE    = (GXW3StringID)(55012) ;
        /// <summary>
        /// The identifier is spelled INPORT, and code that uses it must match that spelling.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_INPORT              = (GXW3StringID)(55013) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_EXPORT              = (GXW3StringID)(55014) ;
        public const GXW3StringID IDS_DATA_FLOW_CONTEXT_WAVEMONITOR         = (GXW3StringID)(55015) ;


        // ダイアログ
        public const GXW3StringID IDS_DATA_FLOW_DLG_CAPTION                     = (GXW3StringID)(60000) ;
        /// <summary>
        /// The dialog band runs from 60000 to 60009. It holds the group box, the five check boxes
        /// and the CSV file dialog texts.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_DLG_GROUP                       = (GXW3StringID)(60001) ;
        public const GXW3StringID IDS_DATA_FLOW_DLG_CHECK_ALL                   = (GXW3StringID)(60002) ;
        public const GXW3StringID IDS_DATA_FLOW_DLG_CHECK_EVENT_HISTORY         = (GXW3StringID)(60003) ;
        public const GXW3StringID IDS_DATA_FLOW_DLG_CHECK_PARAMETER             = (GXW3StringID)(60004) ;
        public const GXW3StringID IDS_DATA_FLOW_DLG_CHECK_UNREGISTERED_PROGRAM  = (GXW3StringID)(60005) ;
        public const GXW3StringID IDS_DATA_FLOW_DLG_CHECK_UNUSED_FB             = (GXW3StringID)(60006) ;
        /// <summary>
        /// The import and export titles and the file filter take 60007 to 60009, right after the
        /// last check box at 60006.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_DLG_CSV_IMPORT_TITLE            = (GXW3StringID)(60007) ;
        public const GXW3StringID IDS_DATA_FLOW_DLG_CSV_EXPORT_TITLE            = (GXW3StringID)(60008) ;
        public const GXW3StringID IDS_DATA_FLOW_DLG_CSV_FILE_FILTER             = (GXW3StringID)(60009) ;


        // MessageBox
        public const GXW3StringID IDS_DATA_FLOW_MODIFY_MSG_PROJECT_DATA_CHANGED = (GXW3StringID)(70000) ;
        /// <summary>
        /// The message box band starts at 70000 after one key with a different prefix, MODIFY_MSG.
        /// The rest use MSG, so both prefixes have to be searched when looking for these messages.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_MSG_UPDATE_DATA_CLEAR_CHECK     = (GXW3StringID)(70001) ;
        public const GXW3StringID IDS_DATA_FLOW_MSG_EXCEED_NODE_MAX             = (GXW3StringID)(70002) ;
        public const GXW3StringID IDS_DATA_FLOW_MSG_NO_ITEMS                    = (GXW3StringID)(70003) ;
        public const GXW3StringID IDS_DATA_FLOW_MSG_IMPORT                      = (GXW3StringID)(70004) ;
        /// <summary>
        /// The four error messages about values and line numbers take 70005 to 70007. The two file
        /// open failures follow at 70008 and 70009.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_MSG_ERROR_ILLEGAL_VALUE         = (GXW3StringID)(70005) ;
        public const GXW3StringID IDS_DATA_FLOW_MSG_ERROR_ILLEGAL_LINE_NUMBER   = (GXW3StringID)(70006) ;
        public const GXW3StringID IDS_DATA_FLOW_MSG_ERROR_OVER_LINE_NUMBER      = (GXW3StringID)(70007) ;
        public const GXW3StringID IDS_DATA_FLOW_MSG_ERROR_EXPORT_FILEOPEN       = (GXW3StringID)(70008) ;
        public const GXW3StringID IDS_DATA_FLOW_MSG_ERROR_IMPORT_FILEOPEN       = (GXW3StringID)(70009) ;


        // SmartTag
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_DEVICE_TYPE_16BIT      = (GXW3StringID)(80000) ;
        /// <summary>
        /// The data type entries run from 80000 to 80009 in pairs, with each signed width followed
        /// by its unsigned form, then REAL and LREAL, then STRING and WSTRING.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_DEVICE_TYPE_U16BIT     = (GXW3StringID)(80001) ;
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_DEVICE_TYPE_32BIT      = (GXW3StringID)(80002) ;
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_DEVICE_TYPE_U32BIT     = (GXW3StringID)(80003) ;
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_DEVICE_TYPE_64BIT      = (GXW3StringID)(80004) ;
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_DEVICE_TYPE_U64BIT     = (GXW3StringID)(80005) ;
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_DEVICE_TYPE_REAL       = (GXW3StringID)(80006) ;
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_DEVICE_TYPE_LREAL      = (GXW3StringID)(80007) ;
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_DEVICE_TYPE_STRING     = (GXW3StringID)(80008) ;
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_DEVICE_TYPE_WSTRING    = (GXW3StringID)(80009) ;
        /// <summary>
        /// The two number base entries go on straight after the last data type, at 80010 and 80011.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_BASE_TYPE_DEC          = (GXW3StringID)(80010) ;
        public const GXW3StringID IDS_DATA_FLOW_SMARTTAG_BASE_TYPE_HEX          = (GXW3StringID)(80011) ;


        // CSV
        public const GXW3StringID IDS_DATA_FLOW_CSV_EXPORT_FIRST_DEVICE         = (GXW3StringID)(90000) ;
        /// <summary>
        /// The three CSV export entries take 90000 to 90002, in the order first device, points and
        /// data type.
        /// </summary>
        public const GXW3StringID IDS_DATA_FLOW_CSV_EXPORT_POINTS               = (GXW3StringID)(90001) ;
        public const GXW3StringID IDS_DATA_FLOW_CSV_EXPORT_DATA_TYPE            = (GXW3StringID)(90002) ;


        // Monitor
        // ウィンドウタイトル
        public const GXW3StringID IDS_MAINFRAME_DATA_FLOW_TITLE_MONITOR                 = (GXW3StringID)(100000) ; 
        /// <summary>
        /// The monitor titles start at 100000, the largest values here. Unlike the earlier title at
        /// 37949, they use the MAINFRAME prefix without a numeric suffix.
        /// </summary>
        public const GXW3StringID IDS_MAINFRAME_DATA_FLOW_TITLE_SPECIFIED_PROGRAMMONITOR = (GXW3StringID)(100001) ; 
    }
}
