/*
 * Defines the numeric string-table IDs for the comparison window's display text: toolbar captions,
 * comments and button texts, the labels for text and background colour settings, dialog titles,
 * tooltips and tab popup menu items, and the CSV export error message. Each constant is an int
 * literal cast to GXW3StringID, and because a const field of a non-primitive type must be an enum,
 * GXW3StringID is an enum whose named members need not include these values. The IDs fall into
 * bands: 9402–9419 for toolbar captions and comments, 9501–9507 for toolbar texts, 10001–10010 for
 * colour settings, 20001–20009 for dialogs and menus, and 30001 for errors. There is no state and
 * no call order, and callers only read the constants.
 */
using System;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Comparison
{
    /// <summary>
    /// With no access modifier the class is internal, so these IDs are visible only inside this
    /// assembly. Being const, each value is copied into every place that reads it at compile time.
    /// All numbers here are distinct, and two constants sharing a number would fetch the same
    /// string. A new entry belongs in its band on an unused number: for example, a further colour
    /// setting would take 10011, the next value after IDS_COMPARISON_COLORFONT_INVALID_BACK.
    /// Comment and text IDs for the same button sit in separate bands, for example 9411 and 9501
    /// for the next-difference button.
    /// </summary>
    class StringID
    {
        #region ツールバー用文字列ID

        // ツールバー用キャプション文字列
        /// <summary>ツールバー用キャプション文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_TOOLBAR = (GXW3StringID)9402;

        // ツールバー用コメント文字列（9401以降）
        /// <summary>ツールバー用コメント文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_ACCELERATOR = (GXW3StringID)9403;

        /// <summary>次の差分ツールバー　コメント文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_NEXT_DIFF = (GXW3StringID)9411;

        /// <summary>前の差分ツールバー　コメント文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_PREV_DIFF = (GXW3StringID)9412;

        /// <summary>サマリーに戻るツールバー　コメント文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_RETURN_SUMMARY = (GXW3StringID)9413;

        /// <summary>詳細画面を閉じるツールバー　コメント文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_CLOSE_DETAIL = (GXW3StringID)9414;

        /// <summary>開いている照合結果（詳細）をすべて閉じる ツールバー　コメント文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_CLOSE_ALL = (GXW3StringID)9415;

        /// <summary>外部ファイル出力ツールバー　コメント文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_EXPORT_CSV = (GXW3StringID)9416;

        /// <summary>反映ツールバー  コメント文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_EDIT_COPY = (GXW3StringID)9417;

        /// <summary>ジャンプツールバー　コメント文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_JUMP = (GXW3StringID)9418;

        /// <summary>元素材・変更後モジュール切り替えツールバー　コメント文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_DISPLAY_SWITCHING = (GXW3StringID)9419;

        /// <summary>次の差分ツールバー　テキスト文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_TOOLBAR_NEXT_DIFF = (GXW3StringID)9501;

        /// <summary>前の差分ツールバー　テキスト文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_TOOLBAR_PREV_DIFF = (GXW3StringID)9502;

        /// <summary>サマリーに戻るツールバー　テキスト文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_TOOLBAR_RETURN_SUMMARY = (GXW3StringID)9503;

        /// <summary>詳細画面を閉じるツールバー　テキスト文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_TOOLBAR_CLOSE_DETAIL = (GXW3StringID)9504;

        /// <summary>開いている照合結果（詳細）をすべて閉じる ツールバー　テキスト文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_TOOLBAR_CLOSE_ALL = (GXW3StringID)9505;

        /// <summary>外部ファイル出力ツールバー　テキスト文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_TOOLBAR_EXPORT_CSV = (GXW3StringID)9506;

        /// <summary>元素材・変更後モジュール切り替えツールバー　テキスト文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_TOOLBAR_DISPLAY_SWITCHING = (GXW3StringID)9507;

        #endregion

        #region 背景色・文字色設定文字列ID（10001 - 11000）

        /// <summary>背景色・文字色設定 タイトル文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_COLORFONT_TITLE
            = (GXW3StringID)10001;

        /// <summary>背景色・文字色設定　正常部：文字色　文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_COLORFONT_NORMAL_TEXT
            = (GXW3StringID)10002;

        /// <summary>背景色・文字色設定　正常部：背景色　文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_COLORFONT_NORMAL_BACK
            = (GXW3StringID)10003;

        /// <summary>背景色・文字色設定　変更部：文字色　文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_COLORFONT_DIFF_TEXT
            = (GXW3StringID)10004;

        /// <summary>背景色・文字色設定　変更部：背景色　文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_COLORFONT_DIFF_BACK
            = (GXW3StringID)10005;

        /// <summary>背景色・文字色設定　Originalのみの項目(削除部)：文字色　文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_COLORFONT_ONLY_SRC_TEXT
            = (GXW3StringID)10006;

        /// <summary>背景色・文字色設定　Originalのみの項目(削除部)：背景色　文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_COLORFONT_ONLY_SRC_BACK
            = (GXW3StringID)10007;

        /// <summary>背景色・文字色設定　Modifiedのみの項目(追加部)：文字色　文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_COLORFONT_ONLY_DEST_TEXT
            = (GXW3StringID)10008;

        /// <summary>背景色・文字色設定　Modifiedのみの項目(追加部)：背景色　文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_COLORFONT_ONLY_DEST_BACK
            = (GXW3StringID)10009;

        /// <summary>背景色・文字色設定　比較不可部：背景色　文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_COLORFONT_INVALID_BACK
            = (GXW3StringID)10010;

        #endregion

        #region ダイアログ用文字列ID

        /// <summary>ボタンのツールチップ[全表示] 文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_DETAIL_BUTTON_TOOLTIP_SHOW = (GXW3StringID)20001;

        /// <summary>ボタンのツールチップ[🔼] 文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_DETAIL_BUTTON_TOOLTIP_HIDE = (GXW3StringID)20002;

        /// <summary>「CSV出力」ダイアログのタイトル 文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_EXPORT_CSV_DIALOG_TITLE = (GXW3StringID)20003;

        /// <summary>「CSV出力」ダイアログ の CSV ファイルフィルタ 文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_EXPORT_CSV_DIALOG_FILTER = (GXW3StringID)20004;

        /// <summary> 「照合結果（詳細）のタブを閉じる」ポップアップメニューのアイテム名 文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_CLOSE_THIS_TAB = (GXW3StringID)20005;

        /// <summary> 「照合結果（詳細）の右側のタブを閉じる」ポップアップメニューのアイテム名 文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_CLOSE_RIGHT_TABS = (GXW3StringID)20006;

        /// <summary> 「照合結果（詳細）の左側のタブを閉じる」ポップアップメニューのアイテム名 文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_CLOSE_LEFT_TABS = (GXW3StringID)20007;

        /// <summary> 「： 照合結果（詳細）のタブ以外のタブを閉じる」ポップアップメニューのアイテム名 文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_CLOSE_OTHERS_TABS = (GXW3StringID)20008;

        /// <summary> 「： 開いている照合結果（詳細）をすべて閉じる」ポップアップメニューのアイテム名 文字列ＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_CLOSE_ALL_TABS = (GXW3StringID)20009;

        #endregion

        #region エラーメッセージ用文字列ID

        /// <summary>CSV出力に失敗しました メッセージＩＤ</summary>
        public const GXW3StringID IDS_COMPARISON_EXPORT_CSV_ERROR = (GXW3StringID)30001;

        #endregion

    }
}
