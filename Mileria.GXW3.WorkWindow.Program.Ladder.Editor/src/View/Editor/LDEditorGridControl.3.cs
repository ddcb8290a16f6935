/*
 * Wires up the ladder grid's right-click menu: each menu item's Click event gets a handler that
 * does one of three things. It calls a named handler on this control, calls DoCommand with a
 * COMMAND_TYPE value (plus an EDITOR_SHOW_TYPE for the editor-display items), or calls a
 * Request...ToMainFrame method. Icons are loaded from bitmaps embedded in the executing assembly,
 * and most of them treat Fuchsia as the transparent color. Every subscription uses +=, so
 * SetContextMenuEvent must run only once per control instance, after the menu items exist.
 * SetLDConvertMenuItem later swaps the convert caption on four menu items between a normal text
 * and a writing text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using System.IO;
using System.Reflection;
using Mileria.GXW3.ServiceBus;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        /// <summary>
        /// Subscribes every context-menu item in a single pass. Each m_... item is used directly,
        /// so any item that is still null throws NullReferenceException and stops the rest of the
        /// wiring. Items added after the failing line stay unwired.
        /// </summary>
        private void SetContextMenuEvent()
        {
            // 名称分割。
            this.m_nameFormatOneCellMenuItem.Click += new System.EventHandler(this.OnNameFormatOneCellMenuItemClicked);
            // The name-format items use named handler methods, so they could later be detached
            // with -=. Most items below use anonymous delegates, which keep no reference and so
            // cannot be removed again.
            this.m_nameFormatCRLFMenuItem.Click += new System.EventHandler(this.OnNameFormatCRLFMenuItemClicked);

            // コンテキストメニューが開いた場合のイベント追加。
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // Opened fires after the strip is shown, so OnContextMenuStripOpened runs with the
            // menu already visible, not before it appears.
            this.m_contextMenu.Opened += new System.EventHandler(this.OnContextMenuStripOpened);

            // 名称_コピー_メニューのイベント追加。
            this.m_copyMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Copy and cut share OnCopy; the boolean is the only difference, and false means
                // the selection is kept in place.
                this.OnCopy(false);
            });
            // The stream is not disposed here, and GDI+ needs a bitmap's source stream to stay
            // open for the bitmap's lifetime. Wrapping this stream in a using block would break
            // later drawing of the icon.
            this.m_copyMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Copy.bmp"));
            // Pixels of exactly Fuchsia (255, 0, 255) in the bitmap are drawn transparent, which
            // lets the icon sit on any menu background.
            this.m_copyMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // 名称_切り取り_メニューのイベント追加。
            this.m_cutMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Passing true makes OnCopy remove the copied selection, turning the copy into a cut.
    this.OnCopy(true);
});
            this.m_cutMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Cut.bmp"));
            this.m_cutMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // 名称_貼り付け_メニューのイベント追加。
            this.m_pasteMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Plain paste goes to OnPaste directly rather than through DoCommand, unlike most items in
    // this method.
    this.OnPaste();
});
            this.m_pasteMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Paste.bmp"));
            this.m_pasteMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // 名称_連続貼り付け_メニューのイベント追加。
            this.m_contpasteMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Continuous paste has its own handler and, from the next line, no icon.
    this.OnContinuePaste();
});
            // Assigning null clears any image, so this item and the insert-paste item are drawn
            // with text only.
            this.m_contpasteMenuItem.Image = null;
            // 名称_行挿入貼りつけ_メニューのイベント追加。
            this.m_insertpasteMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Insert-paste calls OnColInsertPaste, a separate path from the plain paste above.
                this.OnColInsertPaste();
            });
            this.m_insertpasteMenuItem.Image = null;

            // クロス・リファレンスを作成する_メニューのイベント追加。
            this.m_crossRefMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // From here on, most items just forward a COMMAND_TYPE value to DoCommand. Adding a new menu
    // action usually means a new enum value and one more delegate of this shape.
    this.DoCommand(COMMAND_TYPE.SEARCH_CREATECROSSREF);
});

            // 使用素子リストを作成する_メニューのイベント追加。
            this.m_usedDevListMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.SEARCH_CREATEUSEDDEVLIST);
});

            // データフロー解析の検索設定_メニューのイベント追加。
            this.m_dataFlowAnalysisMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Data-flow analysis is dispatched through the same search command family as the
    // cross-reference and used-device list items.
    this.DoCommand(COMMAND_TYPE.SEARCH_DATAFLOWANALYSIS);
});

            // 指定行にブックマークを登録する_メニューのイベント追加。
            this.m_RegistBookMarkMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Bookmark registration is also a SEARCH_ command, even though it changes state
                // instead of searching.
                this.DoCommand(COMMAND_TYPE.SEARCH_REGISTBOOKMARK);
            });

            // ファンクション管理_メニューのイベント追加。
            this.m_FBPropertyManagementOnlineMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Online and offline function-management items run the same kind of action; they
                // differ only in the command value passed to DoCommand.
                this.DoCommand(COMMAND_TYPE.FBPROPERTY_MANAGEMENT_ONLINE);
            });

            this.m_FBPropertyManagementOfflineMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.FBPROPERTY_MANAGEMENT_OFFLINE);
            });


            // デバイス一括置換のｾｯﾄ_メニューのイベント追加。
            this.m_allDevReplaceMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Bulk device replace is dispatched as a SEARCH_ command, like the find items
                // below.
                this.DoCommand(COMMAND_TYPE.SEARCH_ALLDEV_REPLACE_SET);
            });

#pragma warning disable
            this.m_RealTimeMonitorMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.REALTIMEMONITOR_COMMAND);
});
#pragma warning restore

#pragma warning disable
            // The same warning suppression is applied separately around the wave-monitor
            // subscription.
            this.m_WaveMonitorMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.WAVEMONITOR_COMMAND);
});
#pragma warning restore

            // 名称_オフラインモニタ検査_メニューのイベント追加。
            this.m_OffMonFindMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.OFFMONFIND_COMMAND);
});
            // No ImageTransparentColor is set for this icon, so any Fuchsia pixels in
            // OffMonFind.bmp are drawn as they are.
            this.m_OffMonFindMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.OffMonFind.bmp"));

            // デバイス検索_メニューのイベント追加。
            this.m_searchDeiveMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Device, instruction, coil and text searches each have their own COMMAND_TYPE rather than one
    // search command with a parameter.
    this.DoCommand(COMMAND_TYPE.SEARCH_DEV_FIND);
});

            // 命令検索_メニューのイベント追加。
            this.m_searchInstMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.SEARCH_INST_FIND);
});

            // コイル検索_メニューのイベント追加。
            this.m_searchCoilMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.SEARCH_FINDREP_FINDCOIL);
});

            // テキスト検索_メニューのイベント追加。
            this.m_searchTextMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.SEARCH_TEXT_FIND);
});

            // ジャンプ_メニューのイベント追加。
            this.m_searchJumpMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // The jump item opens the jump dialog command; the two items after it jump without a dialog.
    this.DoCommand(COMMAND_TYPE.JUMP_DLG_COMMAND);
});

            this.m_nextCircuitBlockJumpMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // "Next" circuit block maps to the Down command, so the jump moves toward later
                // blocks.
                this.DoCommand(COMMAND_TYPE.Jump_Next_Down_Command);
            });
            this.m_previousCircuitBlockJumpMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // "Previous" circuit block maps to the Up command, the mirror of the item above.
                this.DoCommand(COMMAND_TYPE.Jump_Next_Up_Command);
            });

            // ラベルコメントの連結表示_メニューのイベント追加。
            this.m_nameFormatJointCellMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Joined label-comment display is a view command; the one-cell and CRLF name formats above use
    // named handlers instead.
    this.DoCommand(COMMAND_TYPE.VIEW_LABEL_COMBINE_COMMAND);
});

            // デバイスの表示_メニューのイベント追加。
            this.m_displayDeviceMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // The display-device item's icon is assigned much further down, after the outline items, not
    // next to this subscription.
    this.DoCommand(COMMAND_TYPE.Show_Device_Command);
});

            // 表示文字を大きく_メニューのイベント追加。
            this.m_fontSizeToBigMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Font size up and down are separate commands; the auto-size item below fits the text to the
    // cell instead.
    this.DoCommand(COMMAND_TYPE.Inc_font_size);
});

            // 表示文字を小さく_メニューのイベント追加。
            this.m_fontSizeToSmallMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.Dec_font_size);
});
            // 表示文字の大きさを文字セルに合わせる_メニューのイベント追加。
            this.m_fontSizeToAutoMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.VIEW_AUTO_FONT_SIZE_COMMAND);
});

            // 表示行Size設定_メニューのイベント追加。
            this.m_IstDispRowSizeMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // This handler is called with a null argument rather than the sender and event arguments, so
    // it gets no information about the click.
    this.OnIstRowSizeMenuItemClicked(null);
});

            // ステップ番号／ラベル／POU名／エディタの表示_メニューのイベント追加。
            this.m_selectedLabelEditorHeaderDisplayMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // The editor-display items share EDITOR_SHOW_COMMAND and differ only in the EDITOR_SHOW_TYPE.
    // Each editor comes in a pair: the plain value (header display) and a _SPLIT value (split
    // display).
    this.DoCommand(COMMAND_TYPE.EDITOR_SHOW_COMMAND, EDITOR_SHOW_TYPE.LABEL_EDITOR);
});

            this.m_selectedLabelEditorSplitDisplayMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Split variant of the selected-label editor display, for example LABEL_EDITOR_SPLIT instead
    // of LABEL_EDITOR.
    this.DoCommand(COMMAND_TYPE.EDITOR_SHOW_COMMAND, EDITOR_SHOW_TYPE.LABEL_EDITOR_SPLIT);
});

            this.m_programEditorHeaderDisplayMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Program editor display, header form; the next item is its split form.
                this.DoCommand(COMMAND_TYPE.EDITOR_SHOW_COMMAND, EDITOR_SHOW_TYPE.POU_PROGRAM);
            });

            this.m_programEditorSplitDisplayMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.EDITOR_SHOW_COMMAND, EDITOR_SHOW_TYPE.POU_PROGRAM_SPLIT);
            });

            this.m_deviceCommentEditorHeaderDisplayMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // The device-comment editor uses its own DEVICECOMMENT_EDITOR_SHOW_COMMAND instead
                // of EDITOR_SHOW_COMMAND, though it still takes an EDITOR_SHOW_TYPE.
                this.DoCommand(COMMAND_TYPE.DEVICECOMMENT_EDITOR_SHOW_COMMAND, EDITOR_SHOW_TYPE.DEVICECOMMENT_EDITOR);
            });

            this.m_deviceCommentEditorSplitDisplayMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.DEVICECOMMENT_EDITOR_SHOW_COMMAND, EDITOR_SHOW_TYPE.DEVICECOMMENT_EDITOR_SPLIT);
            });

            this.m_labelEditorHeaderDisplayMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // OWN_LABEL_EDITOR is a different show type from the LABEL_EDITOR used by the
                // selected-label items above.
                this.DoCommand(COMMAND_TYPE.EDITOR_SHOW_COMMAND, EDITOR_SHOW_TYPE.OWN_LABEL_EDITOR);
            });

            this.m_labelEditorSplitDisplayMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.EDITOR_SHOW_COMMAND, EDITOR_SHOW_TYPE.OWN_LABEL_EDITOR_SPLIT);
            });

            this.m_sfcZoomBackMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // SFC zoom-back is routed through EDITOR_SHOW_COMMAND as well, as another display
                // type.
                this.DoCommand(COMMAND_TYPE.EDITOR_SHOW_COMMAND, EDITOR_SHOW_TYPE.SFC_ZOOM_BACK);
            });

            // FB生成_メニューのイベント追加。
            this.m_generateFBMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // FB generation uses its own handler; the FB edit items below go through DoCommand.
    this.OnGenerateFB();
});

            // FB編集_メニューのイベント追加。
            this.m_editFBInstanceMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.EDIT_ARGMENT_COMMAND);
});

            this.m_editFBDefineMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // This item sends CHANGE_AB_COMMAND, the same command as the A/B toggle item further down, so
    // both menu entries trigger one action.
    this.DoCommand(COMMAND_TYPE.CHANGE_AB_COMMAND);
});

            this.m_editFBUpdateMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // The update item dispatches UPDATE_FBFUN_COMMAND.
    this.DoCommand(COMMAND_TYPE.UPDATE_FBFUN_COMMAND);
});

            // 1行挿入_メニューのイベント追加。
            this.m_insertrowMenuItem.Click += new System.EventHandler(this.OninsertrowMenuItemClicked);

            // 1行削除_メニューのイベント追加。
            this.m_deleterowMenuItem.Click += new System.EventHandler(this.OndeleterowMenuItemClicked);

            // 1列挿入_メニューのイベント追加。
            this.m_insertcolMenuItem.Click += new System.EventHandler(this.OninsertcolMenuItemClicked);

            // 1列削除_メニューのイベント追加。
            this.m_deletecolMenuItem.Click += new System.EventHandler(this.OndeletecolMenuItemClicked);

            // 変更：コメントを表示する_メニューのイベント追加。
            this.m_changeShowDeviceCommentMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Each show-comment, show-note, show-statement and show-all item sends its own CHANGE_SHOW_
    // command.
    this.DoCommand(COMMAND_TYPE.CHANGE_SHOW_DEVICECOMMENT_COMMAND);
});

            // 変更：ノートを表示する_メニューのイベント追加。
            this.m_ChangeShowNoteMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.CHANGE_SHOW_NOTE_COMMAND);
});

            // 変更：ステートメントを表示する_メニューのイベント追加。
            this.m_ChangeShowStatementMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.CHANGE_SHOW_STATEMENT_COMMAND);
});

            // 変更：すべてのコメントを表示する_メニューのイベント追加。
            this.m_ChangeShowAllCommentMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.CHANGE_SHOW_ALLCOMMENT_COMMAND);
});

            // A･B切り替え_メニューのイベント追加。
            this.m_changeABtoolMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.CHANGE_AB_COMMAND);
});

            // プリフィックス変更_メニューのイベント追加。
            this.m_changePNFMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Prefix change and storage-type change each have a dedicated command value.
    this.DoCommand(COMMAND_TYPE.CHANGE_PFN_COMMAND);
});

            // ストレージ形式変更_メニューのイベント追加。
            this.m_changeStrageTypeMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.CHANGE_STRAGETYPE_COMMAND);
});

            // InlineST挿入_メニューのイベント追加。
            this.m_inlineSTBoxMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.INSERT_INLINE_ST_COMMAND);
});
            // This is the only icon set between the edit commands and the outline items.
            this.m_inlineSTBoxMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.InlineSTBox.bmp"));
            this.m_inlineSTBoxMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // 折りたたみ開閉のイベントを登録。
            this.m_outlineOpenCloseMenuItem.Click += new System.EventHandler(this.OnoutlineOpenCloseMenuItemClicked);

            // 折りたたみ全開のイベントを登録。
            this.m_allOutlineOpenCloseMenuItem.Click += new System.EventHandler(this.OnallOutlineOpenCloseMenuItemClicked);

            //  折りたたみ列表示のイベントを登録
            this.m_showOutlineColMenuItem.Click += new System.EventHandler(this.OnshowOutlineColMenuItem);
            // The display-device icon is set here, away from its Click subscription; it still uses
            // the Fuchsia color key.
            this.m_displayDeviceMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.DisplayDevice.bmp"));
            this.m_displayDeviceMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;



            // 元に戻す(Undo)_メニューのイベント追加。
            this.m_undoMenuItem.Click += new System.EventHandler(this.OnundoMenuItemClicked);
            // Undo and redo use named handlers and get icons, matching the copy, cut and paste
            // items.
            this.m_undoMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Undo.bmp"));
            this.m_undoMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // やり直し(Redo)_メニューのイベント追加。
            this.m_redoMenuItem.Click += new System.EventHandler(this.OnredoMenuItemClicked);
            this.m_redoMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Redo.bmp"));
            this.m_redoMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            this.m_changeStatementSection.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // The statement-section change command is sent with no extra argument.
                this.DoCommand(COMMAND_TYPE.Change_statement_Section);
            });

            // ステートメントの編集(IF-C上_Anything)_メニューのイベント追加。
            this.m_editStatementMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // The statement, note and comment edit items use commands named _From_ContextMenu, which keeps
    // them apart from the same edits started elsewhere.
    this.DoCommand(COMMAND_TYPE.Edit_Statement_From_ContextMenu);
});

            // ノートの編集(IF-C上_Anything)_メニューのイベント追加。
            this.m_editNoteMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.Edit_Note_From_ContextMenu);
});

            // コメントの編集(PT-HF上_Anything)_メニューのイベント追加。
            this.m_editCommentMenuItem1.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.Edit_Comment_From_ContextMenu);
});

            // コメントの削除(PT-HF上_Anything)_メニューのイベント追加。
            this.m_deleteCommentMenuItem1.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Comment deletion sends Delete_Device_Comment, which is not a _From_ContextMenu command like
    // the edit items above.
    this.DoCommand(COMMAND_TYPE.Delete_Device_Comment);
});

            // リンク用カーソルの読み込み。
            if (null == m_linkCursor)
            {
                // The null check means the link cursor is loaded only once and reused afterward.
                // This is the only step in this method that is guarded against a second call.
                m_linkCursor = new System.Windows.Forms.Cursor(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.prg_lineins.cur"));
            }

            // 引数ピン追加_メニューのイベント追加。
            this.m_editFBPinAddMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    // Pin add and pin delete are separate commands that take no extra argument.
    this.DoCommand(COMMAND_TYPE.FB_PIN_ADD);
});

            // 任意：引数ピン区分削除_メニューのイベント追加。
            this.m_editFBPinDeleteMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
{
    this.DoCommand(COMMAND_TYPE.FB_PIN_DELETE);
});

            //ウォッチの登録_メニューのイベント追加
            this.m_registerWatchMenuItem1.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // The four watch-registration items map one-to-one onto Register_Watch1 through
                // Register_Watch4, so item 3 always sends Register_Watch3.
                this.DoCommand(COMMAND_TYPE.Register_Watch1);
            });

            this.m_registerWatchMenuItem2.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.Register_Watch2);
            });

            this.m_registerWatchMenuItem3.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.Register_Watch3);
            });

            this.m_registerWatchMenuItem4.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.Register_Watch4);
            });

            this.m_LDConvertMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Conversion is passed to the main frame through RequestConvertToMainFrame instead
                // of going through DoCommand.
                RequestConvertToMainFrame();
            });
            // The convert icon is fixed here, but the caption changes later through
            // SetLDConvertMenuItem.
            this.m_LDConvertMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Convert.bmp"));
            this.m_LDConvertMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            this.m_MonMonitorStopMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Stopping the monitor is also requested from the main frame rather than
                // dispatched locally.
                RequestMonitorStopToMainFrame();
            });
            this.m_MonMonitorStopMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.MonitorStop.bmp"));
            this.m_MonMonitorStopMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // 全デバイス監視
            this.m_MonMonitorDeviceAllMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Monitoring all devices goes through DoCommand, unlike monitor stop just above.
                this.DoCommand(COMMAND_TYPE.ONLINE_MON_DEVICEALL_COMMAND);
            });
            this.m_MonMonitorDeviceAllMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.MonitorDeviceAll.bmp"));
            this.m_MonMonitorDeviceAllMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // 変更
            this.m_MonModifyValMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Changing a monitored value is a local command with no icon.
                this.DoCommand(COMMAND_TYPE.SET_MONITOR_VALUE_COMMAND);
            });

            this.m_DebugForcedIOMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Forced I/O and the three conditional device-test items each call a separate
                // main-frame request method, not DoCommand.
                RequestModValForcedOnOffDispToMainFrame();
            });

            this.m_DebugCondDeviceTestRegisterMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                RequestCondDeviceTestRegisterDispToMainFrame();
            });

            this.m_DebugCondDeviceTestConfirmMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                RequestCondDeviceTestConfirmDispToMainFrame();
            });
            this.m_DebugCondDeviceTestReleaseAllMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // The release-all request is the last of the conditional device-test group.
                RequestCondDeviceTestReleaseAllToMainFrame();
            });

            // コマンドヘルプ
            this.m_CommandHelpMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Command help calls OnHelp directly.
                this.OnHelp();
            });

            // NOP仮実行行
            this.m_nopTmpExecMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // The four NOP temporary-execution items send set, reset, apply and
                // show-statement-list commands, and each gets its own icon.
                this.DoCommand(COMMAND_TYPE.Set_NopTemporary);
            });
            this.m_nopTmpExecMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.NopTmpExec.bmp"));
            this.m_nopTmpExecMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // NOP仮実行行解除
            this.m_nopTmpResetMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.Reset_Modify_NopTemporary);
            });
            this.m_nopTmpResetMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.NopTmpReset.bmp"));
            this.m_nopTmpResetMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // NOP仮実行行反映
            this.m_nopTmpApplyMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // The apply command makes the temporary NOP changes permanent, in contrast with
                // the reset command just above.
                this.DoCommand(COMMAND_TYPE.Apply_Modify_NopTemporary);
            });
            this.m_nopTmpApplyMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.NopTmpApply.bmp"));
            this.m_nopTmpApplyMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // NOP仮実行部ステートメント一覧
            this.m_nopTmpStateMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.Show_NopTmp_StatementDlg);
            });
            this.m_nopTmpStateMenuItem.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.NopTmpStatementView.bmp"));
            this.m_nopTmpStateMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            //画像貼り付け用クリック
            this.m_ImageClipMenuItem.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // The image-clip item calls a parameterless handler on this control.
                this.OnImageClipMenuItemClicked();
            });

            this.m_LDInstructionImport.Click += new System.EventHandler(delegate(object s, EventArgs e)
                {
                    // Import and export call local file handlers and each gets its own icon.
                    this.OnFileImport();
                });

            this.m_LDInstructionImport.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.LadderImport.bmp"));
            this.m_LDInstructionImport.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            this.m_LDInstructionExport.Click += new System.EventHandler(delegate(object s, EventArgs e)
                {
                    this.OnFileExport();
                });
            this.m_LDInstructionExport.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.LadderExport.bmp"));
            this.m_LDInstructionExport.ImageTransparentColor = System.Drawing.Color.Fuchsia;


            this.m_ColumnWidthSetting.Click += new System.EventHandler(delegate(object s, EventArgs e)
                {
                    // The column-width item calls OnCulumnWidthSetting directly.
                    this.OnCulumnWidthSetting();
                });

            this.m_ColumnWidthSetting.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            //ウォッチの一括登録_メニューのイベント追加
            this.m_BatchRegisterWatchMenuItem1.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                // Batch watch registration mirrors the single-watch items: BatchRegister_Watch1
                // through BatchRegister_Watch4, one per menu item.
                this.DoCommand(COMMAND_TYPE.BatchRegister_Watch1);
            });

            this.m_BatchRegisterWatchMenuItem2.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.BatchRegister_Watch2);
            });

            this.m_BatchRegisterWatchMenuItem3.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.BatchRegister_Watch3);
            });

            this.m_BatchRegisterWatchMenuItem4.Click += new System.EventHandler(delegate(object s, EventArgs e)
            {
                this.DoCommand(COMMAND_TYPE.BatchRegister_Watch4);
            });
        }

        /// <summary>
        /// Sets the same localized caption on all four convert menu items. Passing true selects the
        /// writing-by-converting text and false selects the plain convert text. The menu items must
        /// already exist.
        /// </summary>
        public void SetLDConvertMenuItem(bool writingByConverting)
        {
            // The factory is shared through Singleton, and Create() supplies the string table used
            // to look up the caption.
            ResourceControllerFactory resourceControllerFactory = Singleton<ResourceControllerFactory>.Instance;
            Mileria.GXW3.Resource.StringTable.Managed.StringTable resourceController = resourceControllerFactory.Create();
            string ladderConvertMenuItemText;
            // Exactly one of the two string IDs is read, so the caption reflects the latest value
            // passed in each time this is called.
            if (true == writingByConverting)
            {
                ladderConvertMenuItemText = resourceController.GetString(GXW3StringID.STRID_LDEDITORCONTEXTMENU_MENUITEM_TEXT_LDCONVERT_WRITING);
            }
            else
            {
                ladderConvertMenuItemText = resourceController.GetString(GXW3StringID.STRID_LDEDITORCONTEXTMENU_MENUITEM_TEXT_LDCONVERT);
            }
            // Writing the same string to all four items keeps every convert entry's caption the
            // same, whichever menu it is opened from.
            this.m_LDConvertMenuItem.Text = ladderConvertMenuItemText;
            this.m_ConvertMenuItem.Text = ladderConvertMenuItemText;
            this.m_ISTConvertMenuItem.Text = ladderConvertMenuItemText;
            this.m_IstMonConvertMenuItem.Text = ladderConvertMenuItemText;
        }

    }
}
