using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// Ladder編集画面基底クラス
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        /// <summary>
        /// ブロックを閉じるボタン行
        /// </summary>
        private const int CLOSE_ROW = 1;

        /// <summary>
        /// 行サイズ標準設定値
        /// </summary>
        private const int DEFAULT_SYMBOL_HEIGHT = 7;

        /// <summary>
        /// 最小行サイズ標準設定値
        /// </summary>
        private const int ADJUST_HEIGHT_AUTO = 1;

        /// <summary>
        /// 手動の最小行サイズ標準設定値
        /// </summary>
        private const int ADJUST_HEIGHT = 1;

        /// <summary>
        /// ヘッダー表示の行サイズ
        /// </summary>
        private readonly int Header_Col_Row;

        /// <summary>
        /// 状態グループ
        /// </summary>
        private StateCommandBase m_stateComandBase;

        /// <summary>
        /// 列幅
        /// </summary>
        private int m_defaultColWidth;

        /// <summary>
        /// 行高さ
        /// </summary>
        private int m_defaultRowHeight;

        /// <summary>
        /// 最小行高さ
        /// </summary>
        private int m_defaultMinColSize;

        /// <summary>
        /// タイトル行
        /// </summary>
        protected readonly int ROW_TITLECELL;

        /// <summary>
        /// 行選択状態
        /// </summary>
        private bool m_bRowSelectMode;

        /// <summary>
        /// 行選択状態開始行
        /// </summary>
        private int m_iRowSelectModeStartRow;

        /// <summary>
        /// ドラック開始行
        /// </summary>
        private int m_iDragRow;
        
        /// <summary>
        /// 前行
        /// </summary>
        private int m_iRowSelectModePreRow;

        /// <summary>
        /// シフト行
        /// </summary>
        private int m_iRowSelectModeShiftRow;

        /// <summary>
        /// タイトル部の幅調整中に見せかけるためのフラグ
        /// </summary>
        private bool m_bAdjustTitleWidth;  

        /// <summary>
        /// ダイアログコンテキスト
        /// </summary>
        private DialogContext DialogContext;

        /// <summary>
        /// ダイアログコントロール
        /// </summary>
        private DialogControl DialogControl;

        /// <summary>
        /// ダイアログ
        /// </summary>
        internal bool ContinueButton;

        /// <summary>
        /// ダイアログ
        /// </summary>
        internal CommandParam dialogCommandParam;

        /// <summary>
        /// 現在フォーカスがあるかどうか表すプロパティ
        /// </summary>
        private bool m_bIsCurrentGridPane;

        /// <summary>
        /// コンテキストメニューディクショナリ
        /// </summary>        
        private Dictionary<LadderEditorDefine.Cotext_Menu_Type, ToolStripItem> m_contextMenuDictionary;

        /// <summary>
        /// カーソル位置の保持
        /// </summary>
        private int m_prevCol;
        /// <summary>
        /// Row of the cursor position, kept together with m_prevCol above; the two are one
        /// position, so update them together.
        /// </summary>
        private int m_prevRow;

        /// <summary>
        /// ドラッグ時のスタート位置
        /// </summary>
        private int m_dragStartCol;
        /// <summary>
        /// Row where the drag started, paired with m_dragStartCol; both should be set at the same
        /// time a drag begins.
        /// </summary>
        private int m_dragStartRow;

        /// <summary>
        /// ドラッグ時のドラッグ先
        /// </summary>
        private int m_dragDestCol;
        /// <summary>
        /// Row of the current drop target, paired with m_dragDestCol; this pair is only meaningful
        /// while a drag is in progress.
        /// </summary>
        private int m_dragDestRow;
        
        /// <summary>
        /// Name used to identify the super function editor control; it must stay identical to the
        /// name given to that control wherever it is created, or the lookup by name will not find
        /// it.
        /// </summary>
        private const string IST_CONTROL_NAME = "istEditorControl";
        
        /// <summary>
        /// WM_COMMAND is the standard Win32 message a window receives for menu and control
        /// commands; the value must not be changed because Windows defines it.
        /// </summary>
        private const int WM_COMMAND = 0x0111;


        /// <summary>
        /// Win32 SendMessage from user32, declared with 32-bit parameters and result. It is
        /// synchronous: it does not return until the receiving window has processed the message, so
        /// it must be called from the UI thread.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern Int32 SendMessage(IntPtr hWnd, Int32 Msg, Int32 wParam, Int32 lParam);


        // ドラッグスタート時点でドラッグしているデータをSetDataObjectで追加するKEY値
        private const string LD_DRAG_START_POINT = "LadderDragStartPoint";

        // エクスポートするファイルの拡張子
        private const string CSV = ".csv";
        /// <summary>
        /// Extensions chosen for export, matched against the user's choice of file type; keep the
        /// leading dot because the values are used as complete extensions.
        /// </summary>
        private const string HTML = ".html";
        /// <summary>
        /// Plain text export extension, same rule as the other extension constants.
        /// </summary>
        private const string TXT = ".txt";
        /// <summary>
        /// XML export extension, same rule as the other extension constants.
        /// </summary>
        private const string XML = ".xml";

        // エクスポートパスの長さ
        private const int EXPORT_PATH_MAX_LENGTH = 260;
        /// <summary>
        /// Upper limit on the length of the file name part of an export path; it is checked
        /// separately from the total path length limit of 260, which matches the Windows MAX_PATH
        /// value.
        /// </summary>
        private const int FILE_NAME_MAX = 15;
        /// <summary>
        /// Upper limit on the length of the file type part of an export path; the extensions above
        /// are all at least this long without the dot, so a change here affects which of them pass.
        /// </summary>
        private const int FILE_TYPE_MAX = 3;

        /// <summary>
        /// Starting value for the progress shown while a long operation runs.
        /// </summary>
        private const int PROGRESS_INITIAL = 1;
        /// <summary>
        /// Result of the progress dialog, kept in a field so the code that runs after the dialog
        /// closes can tell how it ended.
        /// </summary>
        DialogResult m_progressDialogRet;

        /// <summary>
        /// ドロップ先マップ
        /// </summary>
        private Lazy<Dictionary<string, List<ulong>>> m_dropTargetMap;

        /// <summary>
        /// エディター終了判定
        /// </summary>
        private bool m_bEditorFinish;
        /// <summary>
        /// Designer container that owns the components created for this control, such as the
        /// context menus; disposing it releases them.
        /// </summary>
        private IContainer components;

        #region ラダーエディタ用 コンテキストメニュー

        /// <summary>
        /// ラダーエディタ コンテキストメニュー
        /// </summary>
        private ContextMenuStrip m_contextMenu;

        /// <summary>
        /// 表示メニュー
        /// </summary>
        private ToolStripMenuItem m_showMenuItem;

        /// <summary>
        /// 名前表示形式変更メニュー
        /// </summary>
        private ToolStripMenuItem m_changeNameFormatMenuItem;

        /// <summary>
        /// 名前表示形式（1セル）
        /// </summary>
        private LDRadioToolStripMenuItem m_nameFormatOneCellMenuItem;

        /// <summary>
        /// 名前表示形式（セル結合）
        /// </summary>
        private LDRadioToolStripMenuItem m_nameFormatJointCellMenuItem;

        /// <summary>
        /// 名前表示形式（改行）
        /// </summary>
        private LDRadioToolStripMenuItem m_nameFormatCRLFMenuItem;

        /// <summary>
        /// コピーボタン
        /// </summary>
        private ToolStripMenuItem m_copyMenuItem;

        /// <summary>
        /// カットボタン
        /// </summary>
        private ToolStripMenuItem m_cutMenuItem;

        /// <summary>
        /// ペーストボタン
        /// </summary>
        private ToolStripMenuItem m_pasteMenuItem;

        /// <summary>
        /// 連続ペーストボタン
        /// </summary>
        private ToolStripMenuItem m_contpasteMenuItem;

        /// <summary>
        /// 挿入ペーストボタン
        /// </summary>
        private ToolStripMenuItem m_insertpasteMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator1;

        /// <summary>
        /// 編集メニュー
        /// </summary>
        private ToolStripMenuItem m_editMenuItem;

        /// <summary>
        /// FBインスタンス編集ボタン
        /// </summary>
        private ToolStripMenuItem m_editFBInstanceMenuItem;

        /// <summary>
        /// FB定義編集ボタン
        /// </summary>
        private ToolStripMenuItem m_editFBDefineMenuItem;

        /// <summary>
        /// FB更新ボタン
        /// </summary>
        private ToolStripMenuItem m_editFBUpdateMenuItem;

        /// <summary>
        /// FBピン追加ボタン
        /// </summary>
        private ToolStripMenuItem m_editFBPinAddMenuItem;

        /// <summary>
        /// FBピン削除ボタン
        /// </summary>
        private ToolStripMenuItem m_editFBPinDeleteMenuItem;

        /// <summary>
        /// 選択ラベルエディタメニュー
        /// </summary>
        private ToolStripMenuItem m_selectedLabelEditorMenuItem;

        /// <summary>
        /// 選択ラベルエディタ重ね合わせ表示ボタン
        /// </summary>
        private ToolStripMenuItem m_selectedLabelEditorHeaderDisplayMenuItem;

        /// <summary>
        /// 選択ラベルエディタ分割表示ボタン
        /// </summary>
        private ToolStripMenuItem m_selectedLabelEditorSplitDisplayMenuItem;

        /// <summary>
        /// プログラムエディタメニュー
        /// </summary>
        private ToolStripMenuItem m_programEditorMenuItem;

        /// <summary>
        /// プログラムエディタ重ね合わせ表示ボタン
        /// </summary>
        private ToolStripMenuItem m_programEditorHeaderDisplayMenuItem;

        /// <summary>
        /// プログラムエディタ分割表示ボタン
        /// </summary>
        private ToolStripMenuItem m_programEditorSplitDisplayMenuItem;

        /// <summary>
        /// デバイスコメントエディタメニュー
        /// </summary>
        private ToolStripMenuItem m_deviceCommentEditorMenuItem;

        /// <summary>
        /// デバイスコメントエディタ重ね合わせ表示ボタン
        /// </summary>
        private ToolStripMenuItem m_deviceCommentEditorHeaderDisplayMenuItem;

        /// <summary>
        /// デバイスコメントエディタ分割表示ボタン
        /// </summary>
        private ToolStripMenuItem m_deviceCommentEditorSplitDisplayMenuItem;

        /// <summary>
        /// ラベルエディタメニュー
        /// </summary>
        private ToolStripMenuItem m_labelEditorMenuItem;

        /// <summary>
        /// SFCズームから戻るボタン
        /// </summary>
        private ToolStripMenuItem m_sfcZoomBackMenuItem;

        /// <summary>
        /// ラベルエディタ重ね合わせ表示ボタン
        /// </summary>
        private ToolStripMenuItem m_labelEditorHeaderDisplayMenuItem;

        /// <summary>
        /// ラベルエディタ分割表示ボタン
        /// </summary>
        private ToolStripMenuItem m_labelEditorSplitDisplayMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator2;

        /// <summary>
        /// 行挿入ボタン
        /// </summary>
        private ToolStripMenuItem m_insertrowMenuItem;

        /// <summary>
        /// 行削除ボタン
        /// </summary>
        private ToolStripMenuItem m_deleterowMenuItem;

        /// <summary>
        /// 列挿入ボタン
        /// </summary>
        private ToolStripMenuItem m_insertcolMenuItem;

        /// <summary>
        /// 列削除ボタン
        /// </summary>
        private ToolStripMenuItem m_deletecolMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator3;

        /// <summary>
        /// アウトラインメニュー
        /// </summary>
        private ToolStripMenuItem m_outlineMenuItem;

        /// <summary>
        /// アウトライン開閉ボタン
        /// </summary>
        private ToolStripMenuItem m_outlineOpenCloseMenuItem;

        /// <summary>
        /// 全アウトライン開閉ボタン
        /// </summary>
        private ToolStripMenuItem m_allOutlineOpenCloseMenuItem;

        /// <summary>
        /// アウトライン列表示ボタン
        /// </summary>
        private ToolStripMenuItem m_showOutlineColMenuItem;

        /// <summary>
        /// グループ設定ボタン
        /// </summary>
        private ToolStripMenuItem m_setGroupMenuItem;

        /// <summary>
        /// グループ解除ボタン
        /// </summary>
        private ToolStripMenuItem m_cancelGroupMenuItem;

        /// <summary>
        /// 元に戻すボタン
        /// </summary>
        private ToolStripMenuItem m_undoMenuItem;

        /// <summary>
        /// やり直しボタン
        /// </summary>
        private ToolStripMenuItem m_redoMenuItem;

        /// <summary>
        /// デバイスコメント表示切替ボタン
        /// </summary>
        private ToolStripMenuItem m_changeShowDeviceCommentMenuItem;

        /// <summary>
        /// ステートメント表示切替ボタン
        /// </summary>
        private ToolStripMenuItem m_ChangeShowStatementMenuItem;

        /// <summary>
        /// ノート表示切替ボタン
        /// </summary>
        private ToolStripMenuItem m_ChangeShowNoteMenuItem;

        /// <summary>
        /// 全コメント表示切替ボタン
        /// </summary>
        private ToolStripMenuItem m_ChangeShowAllCommentMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator4;

        /// <summary>
        /// A/B接点切替ボタン
        /// </summary>
        private ToolStripMenuItem m_changeABtoolMenuItem;

        /// <summary>
        /// パルス切替ボタン
        /// </summary>
        private ToolStripMenuItem m_changePNFMenuItem;

        /// <summary>
        /// 記憶タイプ切替ボタン
        /// </summary>
        private ToolStripMenuItem m_changeStrageTypeMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator5;

        /// <summary>
        /// ステートメント区分変更ボタン
        /// </summary>
        private ToolStripMenuItem m_changeStatementSection;

        /// <summary>
        /// ドキュメントメニュー
        /// </summary>
        private ToolStripMenuItem m_documentMenuItem;

        /// <summary>
        /// ステートメント編集ボタン
        /// </summary>
        private ToolStripMenuItem m_editStatementMenuItem;

        /// <summary>
        /// ノート編集ボタン
        /// </summary>
        private ToolStripMenuItem m_editNoteMenuItem;

        /// <summary>
        /// コメント編集ボタン
        /// </summary>
        private ToolStripMenuItem m_editCommentMenuItem1;

        /// <summary>
        /// コメント削除ボタン
        /// </summary>
        private ToolStripMenuItem m_deleteCommentMenuItem1;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator6;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator7;

        /// <summary>
        /// ウォッチ登録メニュー
        /// </summary>
        private ToolStripMenuItem m_registerWatchMenuItem;

        /// <summary>
        /// ウォッチ登録
        /// </summary>
        private ToolStripMenuItem m_registerWatchMenuItem1;

        /// <summary>
        /// ウォッチ登録
        /// </summary>
        private ToolStripMenuItem m_registerWatchMenuItem2;

        /// <summary>
        /// ウォッチ登録
        /// </summary>
        private ToolStripMenuItem m_registerWatchMenuItem3;

        /// <summary>
        /// ウォッチ登録
        /// </summary>
        private ToolStripMenuItem m_registerWatchMenuItem4;

        /// <summary>
        /// 検索メニュー
        /// </summary>
        private ToolStripMenuItem m_searchRootMenuItem;

        /// <summary>
        /// デバイス検索ボタン
        /// </summary>
        private ToolStripMenuItem m_searchDeiveMenuItem;

        /// <summary>
        /// 命令検索ボタン
        /// </summary>
        private ToolStripMenuItem m_searchInstMenuItem;

        /// <summary>
        /// コイル検索ボタン
        /// </summary>
        private ToolStripMenuItem m_searchCoilMenuItem;

        /// <summary>
        /// 文字列検索ボタン
        /// </summary>
        private ToolStripMenuItem m_searchTextMenuItem;

        /// <summary>
        /// クロスリファレンス生成ボタン
        /// </summary>
        private ToolStripMenuItem m_crossRefMenuItem;

        /// <summary>
        /// 使用デバイス一覧生成ボタン
        /// </summary>
        private ToolStripMenuItem m_usedDevListMenuItem;

        /// <summary>
        /// データフロー解析生成ボタン
        /// </summary>
        private ToolStripMenuItem m_dataFlowAnalysisMenuItem;

        /// <summary>
        /// ブックマーク登録生成ボタン
        /// </summary>
        private ToolStripMenuItem m_RegistBookMarkMenuItem;

        /// <summary>
        /// 全デバイス名置換ボタン
        /// </summary>
        private ToolStripMenuItem m_allDevReplaceMenuItem;

        /// <summary>
        /// リアルタイムモニタボタン
        /// </summary>
        private ToolStripMenuItem m_RealTimeMonitorMenuItem;

        /// <summary>
        /// ウェーブモニタボタン
        /// </summary>
        private ToolStripMenuItem m_WaveMonitorMenuItem;

        /// <summary>
        /// オフラインモニタ検索ボタン
        /// </summary>
        private ToolStripMenuItem m_OffMonFindMenuItem;

        /// <summary>
        /// FBプロパティ生成ボタン
        /// </summary>
        private ToolStripMenuItem m_FBPropertyMenuItem;

        /// <summary>
        /// FBプロパティ管理ボタン(オンライン)生成ボタン
        /// </summary>
        private ToolStripMenuItem m_FBPropertyManagementOnlineMenuItem;

        /// <summary>
        /// FBプロパティ管理ボタン(オフライン)生成ボタン
        /// </summary>
        private ToolStripMenuItem m_FBPropertyManagementOfflineMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator8;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator9;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator10;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator11;

        /// <summary>
        /// 変換ボタン
        /// </summary>
        private ToolStripMenuItem m_LDConvertMenuItem;

        /// <summary>
        /// オンライン中
        /// </summary>
        private ToolStripMenuItem m_MonOnlineMenuItem;

        /// <summary>
        /// モニタ終了
        /// </summary>
        private ToolStripMenuItem m_MonMonitorStopMenuItem;

        /// <summary>
        /// デバッグ中
        /// </summary>
        private ToolStripMenuItem m_MonDebugMenuItem;

        /// <summary>
        /// 現在値変更
        /// </summary>
        private ToolStripMenuItem m_MonModifyValMenuItem;

        /// <summary>
        /// 強制I/O
        /// </summary>
        private ToolStripMenuItem m_DebugForcedIOMenuItem;

        /// <summary>
        /// 条件付きデバイステスト登録
        /// </summary>
        private ToolStripMenuItem m_DebugCondDeviceTestRegisterMenuItem;

        /// <summary>
        /// 条件付きデバイステスト全解除
        /// </summary>
        private ToolStripMenuItem m_DebugCondDeviceTestReleaseAllMenuItem;

        /// <summary>
        /// 条件付きデバイステスト確認
        /// </summary>
        private ToolStripMenuItem m_DebugCondDeviceTestConfirmMenuItem;

        /// <summary>
        /// 命令ヘルプ
        /// </summary>
        private ToolStripMenuItem m_CommandHelpMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator12;

        /// <summary>
        /// インラインSTボックス
        /// </summary>
        private ToolStripMenuItem m_inlineSTBoxMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator13;

        /// <summary>
        /// ジャンプメニュー
        /// </summary>
        private ToolStripMenuItem m_searchJumpMenuItem;

        /// <summary>
        /// 次の回路ブロックへジャンプ
        /// </summary>
        private ToolStripMenuItem m_nextCircuitBlockJumpMenuItem;

        /// <summary>
        /// 前の回路ブロックへジャンプ
        /// </summary>
        private ToolStripMenuItem m_previousCircuitBlockJumpMenuItem;

        /// <summary>
        /// プログラムへジャンプ
        /// </summary>
        private ToolStripMenuItem m_programJumpMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator14;

        /// <summary>
        /// デバイス表示
        /// </summary>
        private ToolStripMenuItem m_displayDeviceMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator15;

        /// <summary>
        /// フォントサイズメニュー
        /// </summary>
        private ToolStripMenuItem m_fontSizeMenuItem;

        /// <summary>
        /// フォントサイズ拡大
        /// </summary>
        private ToolStripMenuItem m_fontSizeToBigMenuItem;

        /// <summary>
        /// フォントサイズ縮小
        /// </summary>
        private ToolStripMenuItem m_fontSizeToSmallMenuItem;

        /// <summary>
        /// フォントサイズ自動
        /// </summary>
        private ToolStripMenuItem m_fontSizeToAutoMenuItem;

        /// <summary>
        /// 表示行数
        /// </summary>
        private ToolStripMenuItem m_IstDispRowSizeMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator16;

        /// <summary>
        /// NOP一時メニュー
        /// </summary>
        private ToolStripMenuItem m_nopTmpMenuItem;

        /// <summary>
        /// NOP一時実行
        /// </summary>
        private ToolStripMenuItem m_nopTmpExecMenuItem;

        /// <summary>
        /// NOP一時リセット
        /// </summary>
        private ToolStripMenuItem m_nopTmpResetMenuItem;

        /// <summary>
        /// NOP一時反映
        /// </summary>
        private ToolStripMenuItem m_nopTmpApplyMenuItem;

        /// <summary>
        /// NOP一時状態
        /// </summary>
        private ToolStripMenuItem m_nopTmpStateMenuItem;

        /// <summary>
        /// 全デバイスデータの読み出し
        /// </summary>
        private ToolStripMenuItem m_MonMonitorDeviceAllMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator18;

        /// <summary>
        /// 画像クリップ
        /// </summary>
        private ToolStripMenuItem m_ImageClipMenuItem;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_BatchRegisterWatchMenuItem;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_BatchRegisterWatchMenuItem1;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_BatchRegisterWatchMenuItem2;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_BatchRegisterWatchMenuItem3;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_BatchRegisterWatchMenuItem4;

        #endregion

        /// <summary>
        /// UnCommentOutボタン
        /// </summary>
        private ToolStripMenuItem m_UnCommentOutMenuItem;

        /// <summary>
        /// ラベル登録ボタン
        /// </summary>
        private ToolStripMenuItem m_RegisterLabelMenuItem;

        /// <summary>
        /// テンプレート表示ボタン
        /// </summary>
        private ToolStripMenuItem m_DispTemplateMenuItem;

        /// <summary>
        /// テンプレート左に挿入
        /// </summary>
        private ToolStripMenuItem m_MaleTempteLeftMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_IsttoolStripSeparator1;

        /// <summary>
        /// コピーメニュー
        /// </summary>
        private ToolStripMenuItem m_CopyStripMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_IsttoolStripSeparator2;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_IsttoolStripSeparator3;

        /// <summary>
        /// テンプレート右に挿入
        /// </summary>
        private ToolStripMenuItem m_MaleTempteRightMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_IsttoolStripSeparator4;

        /// <summary>
        /// ラベルエディタメニュー
        /// </summary>
        private ToolStripMenuItem m_ViewMenuItem;

        /// <summary>
        /// ラベルエディタを開くボタン
        /// </summary>
        private ToolStripMenuItem m_OpenLabelMenuItem;

        /// <summary>
        /// ラベルエディタウィンドウ重ね合わせボタン
        /// </summary>
        private ToolStripMenuItem m_ZoomHeaderOverLapLabelMenuItem;

        /// <summary>
        /// ラベルエディタウィンドウ上下並べて表示ボタン
        /// </summary>
        private ToolStripMenuItem m_ZoomHeaderTileVertLabelMenuItem;

        /// <summary>
        /// プログラムエディタを開くボタン
        /// </summary>
        private ToolStripMenuItem m_OpenProgramMenuItem;

        /// <summary>
        /// プログラムエディタウィンドウ重ね合わせボタン
        /// </summary>
        private ToolStripMenuItem m_ZoomHeaderOverLapProgramMenuItem;
        
        /// <summary>
        /// プログラムエディタウィンドウ上下並べて表示ボタン
        /// </summary>
        private ToolStripMenuItem m_ZoomHeaderTileVertProgramMenuItem;

        /// <summary>
        /// 検索メニュー
        /// </summary>
        private ToolStripMenuItem m_SearchMenuItem;

        /// <summary>
        /// デバイス検索メニュー
        /// </summary>
        private ToolStripMenuItem m_SeachdevMenuItem;

        /// <summary>
        /// インスタンス検索メニュー
        /// </summary>
        private ToolStripMenuItem m_SearchInstMenuItem;

        /// <summary>
        /// 検索と置換ボタン
        /// </summary>
        private ToolStripMenuItem m_SearchFindRepMenuItem;

        /// <summary>
        /// 文字列検索メニュー
        /// </summary>
        private ToolStripMenuItem m_SearchTextMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_IsttoolStripSeparator6;

        /// <summary>
        /// ジャンプメニュー
        /// </summary>
        private ToolStripMenuItem m_JumpMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_IsttoolStripSeparator5;

        /// <summary>
        /// クロスリファレンス生成ボタン
        /// </summary>
        private ToolStripMenuItem m_CreateCrossRefMenuItem;

        /// <summary>
        /// 使用デバイス一覧生成ボタン
        /// </summary>
        private ToolStripMenuItem m_CreateUsedDevListMenuItem;

        /// <summary>
        /// データフロー解析生成ボタン
        /// </summary>
        private ToolStripMenuItem m_CreateUsedDataFlowAnalysisMenuItem;

        /// <summary>
        /// ブックマーク登録生成ボタン
        /// </summary>
        private ToolStripMenuItem m_CreateUsedRegistBookMarkMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_IsttoolStripSeparator9;

        /// <summary>
        /// FBプロパティ生成ボタン
        /// </summary>
        private ToolStripMenuItem m_CreateUsedFBPropertyMenuItem;

        /// <summary>
        /// FBプロパティ管理ボタン(オンライン)生成ボタン
        /// </summary>
        private ToolStripMenuItem m_CreateUsedFBPropertyManagementOnlineMenuItem;

        /// <summary>
        /// FBプロパティ管理ボタン(オフライン)生成ボタン
        /// </summary>
        private ToolStripMenuItem m_CreateUsedFBPropertyManagementOfflineMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_IsttoolStripSeparator7;

        /// <summary>
        /// ウォッチ追加メニュー
        /// </summary>
        private ToolStripMenuItem m_OnlineRegiSterMenuItem;

        /// <summary>
        /// 全デバイス名置換ボタン
        /// </summary>
        private ToolStripMenuItem m_AllDevReplaceMenuItem;

        /// <summary>
        /// リアルタイムモニタボタン
        /// </summary>
        private ToolStripMenuItem m_OnlineRealTimeMonitorMenuItem;

        /// <summary>
        /// ウェーブモニタボタン
        /// </summary>
        private ToolStripMenuItem m_OnlineWaveMonitorMenuItem;

        /// <summary>
        /// オフラインマルチCPUモニタボタン
        /// </summary>
        private ToolStripMenuItem m_OnlineOffMonFindMenuItem;

        /// <summary>
        /// ラベル編集行を開くメニュー
        /// </summary>
        private ToolStripMenuItem m_OpenLabelSettingMenuItem;

       /// <summary>
        /// アウトラインメニュー
        /// </summary>
        private ToolStripMenuItem m_OutLineMenuItem;

        /// <summary>
        /// ラベルエディタウィンドウ重ね合わせボタン
        /// </summary>
        private ToolStripMenuItem m_ZoomHeaderOverLapLabelSettingMenuItem;

        /// <summary>
        /// ラベルエディタウィンドウ上下並べて表示ボタン
        /// </summary>
        private ToolStripMenuItem m_ZoomHeaderTileVertLabelSettingMenuItem;

        /// <summary>
        /// アウトラインを開くメニュー
        /// </summary>
        private ToolStripMenuItem m_OpenOutlineMenuItem;

        /// <summary>
        /// アウトラインを全て開くメニュー
        /// </summary>
        private ToolStripMenuItem m_OpenOutLineAllMenuItem;

        /// <summary>
        /// アウトライン表示メニュー
        /// </summary>
        private ToolStripMenuItem m_ViewOutLineMenuItem;

        /// <summary>
        /// 変換メニュー
        /// </summary>
        private ToolStripMenuItem m_ConvertMenuItem;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_IsttoolStripSeparator8;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_OnlineRegiSterMenuItem1;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_OnlineRegiSterMenuItem2;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_OnlineRegiSterMenuItem3;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_OnlineRegiSterMenuItem4;

        /// <summary>
        /// コメント編集を開くメニュー
        /// </summary>
        private ToolStripMenuItem m_OpenDeviceCommentMenuItem;

        /// <summary>
        /// コメント編集ウィンドウ重ね合わせボタン
        /// </summary>
        private ToolStripMenuItem m_OverLapDeviceCommentMenuItem;

        /// <summary>
        /// コメント編集ウィンドウ上下並べて表示ボタン
        /// </summary>
        private ToolStripMenuItem m_TileVertDeviceCommentMenuItem;

        #region スーパーファンクションエディタ用 コンテキストメニュー

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_IstBatchRegisterWatchMenuItem;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_IstBatchRegisterWatchMenuItem1;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_IstBatchRegisterWatchMenuItem2;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_IstBatchRegisterWatchMenuItem3;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_IstBatchRegisterWatchMenuItem4;

        /// <summary>
        ///  スーパーファンクション エディタ コンテキストメニュー
        /// </summary>
        private ContextMenuStrip m_contextIstMenuStrip;
        
        /// <summary>
        /// 元に戻すボタン
        /// </summary>
        private ToolStripMenuItem m_UndoMenuItem;

        /// <summary>
        /// やり直しボタン
        /// </summary>
        private ToolStripMenuItem m_RedoMenuItem;

        /// <summary>
        /// カットボタン
        /// </summary>
        private ToolStripMenuItem m_CutMenuItem;

        /// <summary>
        /// パーストボタン
        /// </summary>
        private ToolStripMenuItem m_PaseteMenuItem;

        /// <summary>
        /// CommentOutボタン
        /// </summary>
        private ToolStripMenuItem m_CommentOutMenuItem;

#endregion

#region 誤検知フォーカスエディタ用 コンテキストメニュー

        /// <summary>
        ///  誤検知フォーカス エディタ コンテキストメニュー
        /// </summary>
        private ContextMenuStrip m_contextIstFocusMenu;
                              
        /// <summary>
        /// 元に戻すボタン
        /// </summary>
        private ToolStripMenuItem m_LadderUndoMenuItem;

        /// <summary>
        /// やり直しボタン
        /// </summary>
        private ToolStripMenuItem m_LadderRedoMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstFocusSeparator1;

        /// <summary>
        /// ラベルのカットボタン
        /// </summary>
        private ToolStripMenuItem m_LadderCutMenuItem;

        /// <summary>
        /// ラベルのコピーボタン
        /// </summary>
        private ToolStripMenuItem m_LadderCopyMenuItem;

        /// <summary>
        /// ラベルのペーストボタン
        /// </summary>
        private ToolStripMenuItem m_LadderPasteMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstFocusSeparator2;

        /// <summary>
        /// 変換ボタン
        /// </summary>
        private ToolStripMenuItem m_ISTConvertMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstFocusSeparator3;

        /// <summary>
        /// クロスリファレンス生成ボタン
        /// </summary>
        private ToolStripMenuItem m_ISTCrossRefMenuItem;

        /// <summary>
        /// 使用デバイス一覧生成ボタン
        /// </summary>
        private ToolStripMenuItem m_ISTDevListMenuItem;

        /// <summary>
        /// データフロー解析生成ボタン
        /// </summary>
        private ToolStripMenuItem m_ISTDataFlowAnalysisMenuItem;

        /// <summary>
        /// ブックマーク登録生成ボタン
        /// </summary>
        private ToolStripMenuItem m_ISTRegistBookMarkMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstFocusSeparator4;

        /// <summary>
        /// FBプロパティ生成ボタン
        /// </summary>
        private ToolStripMenuItem m_ISTFBPropertyMenuItem;

        /// <summary>
        /// FBプロパティ管理ボタン(オンライン)生成ボタン
        /// </summary>
        private ToolStripMenuItem m_ISTFBPropertyOnlineManagementMenuItem;

        /// <summary>
        /// FBプロパティ管理ボタン(オフライン)生成ボタン
        /// </summary>
        private ToolStripMenuItem m_ISTFBPropertyOfflineManagementMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstFocusSeparator5;

        /// <summary>
        /// ウォッチ追加メニュー
        /// </summary>
        private ToolStripMenuItem m_ISTAddWatchMenuItem;

        /// <summary>
        /// 全デバイス名置換ボタン
        /// </summary>
        private ToolStripMenuItem m_ISTAddDevMenuItem;

        /// <summary>
        /// リアルタイムモニタボタン
        /// </summary>
        private ToolStripMenuItem m_ISTRealTimeMonitorMenuItem;

        /// <summary>
        /// ウェーブモニタボタン
        /// </summary>
        private ToolStripMenuItem m_ISTWaveMonitorMenuItem;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_ISTAddWatchMenuItem1;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_ISTAddWatchMenuItem2;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_ISTAddWatchMenuItem3;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_ISTAddWatchMenuItem4;

        /// <summary>
        /// 表示行数を開くメニュー
        /// </summary>
        private ToolStripMenuItem m_ISTIstDispRowSizeMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstFocusSeparator6;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_ISTBatchRegisterWatchMenuItem;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_ISTBatchRegisterWatchMenuItem1;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_ISTBatchRegisterWatchMenuItem2;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_ISTBatchRegisterWatchMenuItem3;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_ISTBatchRegisterWatchMenuItem4;

#endregion

#region 誤検知フォーカスモニタ用 コンテキストメニュー

        /// <summary>
        ///  誤検知フォーカスモニタ コンテキストメニュー
        /// </summary>
        private ContextMenuStrip m_contextIstMonitorMenu;

        /// <summary>
        /// 元に戻すボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonUndoMenuItem;

        /// <summary>
        /// やり直しボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonRedoMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstMonSeparator1;

        /// <summary>
        /// ラベルのカットボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonCutMenuItem;

        /// <summary>
        /// ラベルのコピーボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonCopyMenuItem;

        /// <summary>
        /// ラベルのペーストボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonPasteMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstMonSeparator2;

        /// <summary>
        /// 変換ボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonConvertMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstMonSeparator3;

        /// <summary>
        /// テンプレート表示ボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonDispTemplateMenuItem;

        /// <summary>
        /// テンプレート左に挿入
        /// </summary>
        private ToolStripMenuItem m_IstMonMaleTempLeftMenuItem;

        /// <summary>
        /// テンプレート右に挿入
        /// </summary>
        private ToolStripMenuItem m_IstMonMaleTempRightMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstMonSeparator4;

        /// <summary>
        /// オンライン中
        /// </summary>
        private ToolStripMenuItem m_IstMonOnlineMenuItem;

        /// <summary>
        /// モニタ終了
        /// </summary>
        private ToolStripMenuItem m_IstMonMonitorStopMenuItem;

        /// <summary>
        /// 全デバイスデータの読み出し
        /// </summary>
        private ToolStripMenuItem m_IstMonMonitorDeviceAllMenuItem;

        /// <summary>
        /// デバッグ中
        /// </summary>
        private ToolStripMenuItem m_IstMonDebugMenuItem;

        /// <summary>
        /// 現在値変更
        /// </summary>
        private ToolStripMenuItem m_IstMonModifyValMenuItem;

        /// <summary>
        /// 表示形式10進
        /// </summary>
        private ToolStripMenuItem m_IstMonDispValDecMenuItem;

        /// <summary>
        /// 表示形式16進
        /// </summary>
        private ToolStripMenuItem m_IstMonDispValHexMenuItem;

        /// <summary>
        /// 強制I/O
        /// </summary>
        private ToolStripMenuItem m_IstMonForcedIOMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstMonSeparator5;

        /// <summary>
        /// クロスリファレンス生成ボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonCrossRefMenuItem;

        /// <summary>
        /// 使用デバイス一覧生成ボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonDevListMenuItem;

        /// <summary>
        /// データフロー解析生成ボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonDataFlowAnalysisMenuItem;

        /// <summary>
        /// ブックマーク登録生成ボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonRegistBookMarkMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstMonSeparator7;

        /// <summary>
        /// FBプロパティ生成ボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonFBPropertyMenuItem;

        /// <summary>
        /// FBプロパティ管理ボタン(オンライン)生成ボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonFBPropertyManagementOnlineMenuItem;

        /// <summary>
        /// FBプロパティ管理ボタン(オフライン)生成ボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonFBPropertyManagementOfflineMenuItem;

        /// <summary>
        /// 元に戻す区切り線
        /// </summary>
        private ToolStripSeparator IstMonSeparator6;

        /// <summary>
        /// ウォッチ追加メニュー
        /// </summary>
        private ToolStripMenuItem m_IstMonAddWatchMenuItem;
        
        /// <summary>
        /// 全デバイス名置換ボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonAddDevMenuItem;

        /// <summary>
        /// リアルタイムモニタボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonRealTimeMonitorMenuItem;

        /// <summary>
        /// ウェーブモニタボタン
        /// </summary>
        private ToolStripMenuItem m_IstMonWaveMonitorMenuItem;
        
        /// <summary>
        /// オフライン中
        /// </summary>
        private ToolStripMenuItem m_IstMonOffMonFindMenuItem;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_IstMonAddWatchMenuItem1;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_IstMonAddWatchMenuItem2;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_IstMonAddWatchMenuItem3;

        /// <summary>
        /// ウォッチ追加
        /// </summary>
        private ToolStripMenuItem m_IstMonAddWatchMenuItem4;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_ISTMonBatchRegisterWatchMenuItem;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_ISTMonBatchRegisterWatchMenuItem1;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_ISTMonBatchRegisterWatchMenuItem2;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_ISTMonBatchRegisterWatchMenuItem3;

        /// <summary>
        /// バッチ登録
        /// </summary>
        private ToolStripMenuItem m_ISTMonBatchRegisterWatchMenuItem4;
#endregion

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator17;     

        /// <summary>
        /// ラベル、ステートメント、ノートのインポート
        /// </summary>
        private ToolStripMenuItem m_LDInstructionImport;

        /// <summary>
        /// ラベル、ステートメント、ノートのエクスポート
        /// </summary>
        private ToolStripMenuItem m_LDInstructionExport;

        /// <summary>
        /// 列幅の指定ボタン
        /// </summary>
        private ToolStripMenuItem m_ColumnWidthSetting;

        /// <summary>
        /// 標準ツールストリップ区切り線
        /// </summary>
        private ToolStripSeparator m_toolStripSeparator19;


        /// <summary>
        /// Menu item for generating a function block, declared outside the context menu regions but
        /// part of the same designer-built menus.
        /// </summary>
        private ToolStripMenuItem m_generateFBMenuItem;
    }
}
