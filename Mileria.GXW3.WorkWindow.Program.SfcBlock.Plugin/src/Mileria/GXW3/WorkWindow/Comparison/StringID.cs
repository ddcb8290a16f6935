using System;

namespace Mileria.GXW3.WorkWindow.Comparison
{
	/// <summary>
	/// Resource string IDs used by the comparison window. The numbers fall into ranges by use: 94xx
	/// for menu and accelerator commands, 95xx for the toolbar versions of those commands, 100xx
	/// for the colour settings, 200xx for tooltips, export dialog text and tab context commands,
	/// and 300xx for export error messages. Each toolbar entry matches a menu entry in the same
	/// order. For example, 9411 next difference becomes 9501, and 9416 CSV save becomes 9506.
	/// Display switching, 9419, maps to 9507 and so breaks the one-to-one step. Copy (9417) and the
	/// jump menu (9418) have no toolbar ID. Menu and toolbar IDs are separate values, so changing
	/// one does not change the other. These are static fields, not constants, so they cannot be
	/// used as case labels in a switch. Each value must stay equal to the ID it looks up in the
	/// resource table.
	/// </summary>
	public class StringID
	{
        /// <summary>
        /// ツールバーの文字列ID
        /// </summary>
        public static int IDS_COMPARISON_TOOLBAR = 9402;

        /// <summary>
        /// 画面アクセラレータの文字列ID
        /// </summary>
        public static int IDS_COMPARISON_ACCELERATOR = 9403;

        /// <summary>
        /// 差分位置へジャンプ押下
        /// </summary>
        public static int IDS_COMPARISON_NEXT_DIFF = 9411;

        /// <summary>
        /// 前の差分位置へジャンプ押下
        /// </summary>
        public static int IDS_COMPARISON_PREV_DIFF = 9412;

        /// <summary>
        /// 比較結果一覧へ戻る
        /// </summary>
        public static int IDS_COMPARISON_RETURN_SUMMARY = 9413;

        /// <summary>
        /// 詳細タブを閉じる
        /// </summary>
        public static int IDS_COMPARISON_CLOSE_DETAIL = 9414;

        /// <summary>
        /// すべてのタブを閉じる
        /// </summary>
        public static int IDS_COMPARISON_CLOSE_ALL = 9415;

        /// <summary>
        /// CSV保存
        /// </summary>
        public static int IDS_COMPARISON_EXPORT_CSV = 9416;

        /// <summary>
        /// クリップボードコピー
        /// </summary>
        public static int IDS_COMPARISON_EDIT_COPY = 9417;

        /// <summary>
        /// ジャンプメニュー
        /// </summary>
        public static int  IDS_COMPARISON_JUMP = 9418;

        /// <summary>
        /// 表示切り替えダイアログ
        /// </summary>
        public static int  IDS_COMPARISON_DISPLAY_SWITCHING = 9419;

        /// <summary>
        /// 差分位置へジャンプ押下
        /// </summary>
        public static int IDS_COMPARISON_TOOLBAR_NEXT_DIFF = 9501;

        /// <summary>
        /// 前の差分位置へジャンプ押下
        /// </summary>
        public static int IDS_COMPARISON_TOOLBAR_PREV_DIFF = 9502;

        /// <summary>
        /// 比較結果一覧へ戻る
        /// </summary>
        public static int IDS_COMPARISON_TOOLBAR_RETURN_SUMMARY = 9503;

        /// <summary>
        /// 詳細タブを閉じる
        /// </summary>
        public static int IDS_COMPARISON_TOOLBAR_CLOSE_DETAIL = 9504;

        /// <summary>
        /// すべてのタブを閉じる
        /// </summary>
        public static int IDS_COMPARISON_TOOLBAR_CLOSE_ALL = 9505;

        /// <summary>
        /// CSV保存
        /// </summary>
        public static int IDS_COMPARISON_TOOLBAR_EXPORT_CSV = 9506;

        /// <summary>
        /// 表示切り替えダイアログ
        /// </summary>
        public static int  IDS_COMPARISON_TOOLBAR_DISPLAY_SWITCHING = 9507;

        /// <summary>
        /// 両画面比較図形印刷
        /// </summary>
        public static int IDS_COMPARISON_COLORFONT_TITLE = 10001;

        /// <summary>
        /// 共通色テキスト
        /// </summary>
        public static int IDS_COMPARISON_COLORFONT_NORMAL_TEXT = 10002;

        /// <summary>
        /// 共通色背景色
        /// </summary>
		public static int IDS_COMPARISON_COLORFONT_NORMAL_BACK = 10003;

        /// <summary>
        /// 差分色テキスト
        /// </summary>
		public static int IDS_COMPARISON_COLORFONT_DIFF_TEXT = 10004;

        /// <summary>
        /// 差分色背景色
        /// </summary>
		public static int IDS_COMPARISON_COLORFONT_DIFF_BACK = 10005;

        /// <summary>
        /// 図形Ａ固有色テキスト
        /// </summary>
		public static int IDS_COMPARISON_COLORFONT_ONLY_SRC_TEXT = 10006;

        /// <summary>
        /// 図形Ａ固有色背景色
        /// </summary>
		public static int IDS_COMPARISON_COLORFONT_ONLY_SRC_BACK = 10007;

        /// <summary>
        /// 図形Ｂ固有色テキスト
        /// </summary>
		public static int IDS_COMPARISON_COLORFONT_ONLY_DEST_TEXT = 10008;

        /// <summary>
        /// 図形Ｂ固有色背景色
        /// </summary>
		public static int IDS_COMPARISON_COLORFONT_ONLY_DEST_BACK = 10009;

        /// <summary>
        /// 無効色背景色
        /// </summary>
        public static int  IDS_COMPARISON_COLORFONT_INVALID_BACK = 10010;

        /// <summary>
        /// IDS_COMPARISON_DETAIL_BUTTON_TOOLTIP_SHOW
        /// </summary>
        public static int  IDS_COMPARISON_DETAIL_BUTTON_TOOLTIP_SHOW = 20001;

        /// <summary>
        /// IDS_COMPARISON_DETAIL_BUTTON_TOOLTIP_HIDE
        /// </summary>
        public static int  IDS_COMPARISON_DETAIL_BUTTON_TOOLTIP_HIDE = 20002;

        /// <summary>
        /// IDS_COMPARISON_EXPORT_CSV_DIALOG_TITLE
        /// </summary>
        public static int  IDS_COMPARISON_EXPORT_CSV_DIALOG_TITLE = 20003;

        /// <summary>
        /// IDS_COMPARISON_EXPORT_CSV_DIALOG_FILTER
        /// </summary>
        public static int  IDS_COMPARISON_EXPORT_CSV_DIALOG_FILTER = 20004;
        
        /// <summary>
        /// IDS_COMPARISON_CLOSE_THIS_TAB
        /// </summary>
        public static int  IDS_COMPARISON_CLOSE_THIS_TAB = 20005;
        
        /// <summary>
        /// IDS_COMPARISON_CLOSE_RIGHT_TABS
        /// </summary>
        public static int  IDS_COMPARISON_CLOSE_RIGHT_TABS = 20006;
        
        /// <summary>
        /// IDS_COMPARISON_CLOSE_LEFT_TABS
        /// </summary>
        public static int  IDS_COMPARISON_CLOSE_LEFT_TABS = 20007;
        
        /// <summary>
        /// IDS_COMPARISON_CLOSE_OTHERS_TABS
        /// </summary>
        public static int  IDS_COMPARISON_CLOSE_OTHERS_TABS = 20008;
        
        /// <summary>
        /// IDS_COMPARISON_CLOSE_ALL_TABS
        /// </summary>
        public static int  IDS_COMPARISON_CLOSE_ALL_TABS = 20009;

        /// <summary>
        /// IDS_COMPARISON_EXPORT_CSV_ERROR
        /// </summary>
        public static int  IDS_COMPARISON_EXPORT_CSV_ERROR = 30001;

    }
}
