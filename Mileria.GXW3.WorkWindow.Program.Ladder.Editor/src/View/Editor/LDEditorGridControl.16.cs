/*
 * Wires every item of three instruction-list context menus and the ladder edit items to their
 * handlers, and loads each item's icon from bitmaps embedded in this assembly. The three menus are
 * the edit menu (m_contextIstMenuStrip), the focus menu (m_contextIstFocusMenu) and the monitor
 * menu (m_contextIstMonitorMenu), and all three share OnContextMenuStripOpened for their Opened
 * event. Most item clicks call DoIstEvent with a LadderEditorDefine.CONTEXT_MENU_IST value. Batch
 * watch registration and one bookmark item call DoCommand with a COMMAND_TYPE instead. Ladder undo
 * and redo use named handlers, while ladder copy, cut and paste call OnCopy and OnPaste. Every
 * subscription uses +=, so SetIstContextMenuEvent must run only once per control: a second call
 * attaches each handler again and a single click would then dispatch twice.
 */
using System;
using System.Drawing;
using System.Reflection;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;



using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// ラダーエディタ用GridControl
    /// </summary>
    public partial class LDEditorGridControl : GridControl,IGridControlAccesor
    {
        /// <summary>
        /// 命令リストコンテキストメニューイベント設定
        /// </summary>
        private void SetIstContextMenuEvent()
        {
            // Resource names are looked up in the assembly that contains this code, so each name
            // string below must match an embedded resource name exactly, including case.
            // GetManifestResourceStream returns null for an unknown name, and the Bitmap
            // constructor then throws, which stops this method partway through and leaves every
            // item after that point unwired.
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

            // The edit menu, the focus menu and the monitor menu all attach this same handler to
            // their Opened events, and it receives whichever menu opened as the sender.
            m_contextIstMenuStrip.Opened += new EventHandler(OnContextMenuStripOpened);

            // 以下、InstListウインドウ用（取り消し、やり直し、切り取り、コピー、貼り付け）
            // 取り消しメニュー設定
            m_UndoMenuItem.Click += delegate(object s, EventArgs e) // 取り消し
            {
                // Each anonymous handler ignores its sender and event arguments and only forwards
                // a fixed CONTEXT_MENU_IST value, so the menu item alone decides the action. The
                // trailing return in these handlers ends nothing early and has no effect.
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.UNDO);
                return;
            };
            // The Bitmap is built from the embedded stream once at setup and stays assigned to the
            // item. The same icon file is loaded separately for each menu that uses it, so the
            // edit, focus and monitor Undo items each hold their own Bitmap instance.
            m_UndoMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Undo.bmp"));
            // Setting ImageTransparentColor to Fuchsia makes the ToolStrip draw every pixel of
            // exactly that colour as transparent, so the icon background disappears against the
            // menu. Every icon set in this method uses this key colour except the two
            // offline-monitor-search icons.
            m_UndoMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // やり直しメニュー設定
            m_RedoMenuItem.Click += delegate(object s, EventArgs e) // やり直し
            {
                // Redo follows the same pattern as Undo: a fixed CONTEXT_MENU_IST value goes to
                // DoIstEvent, paired with an embedded icon.
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.REDO);
                return;
            };
            m_RedoMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Redo.bmp"));
            m_RedoMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // 切り取りメニュー設定
            m_CutMenuItem.Click += delegate(object s, EventArgs e) // 切り取り
            {
                // Cut and Copy in the instruction list both go through DoIstEvent. The ladder Cut
                // and Copy items in the focus section call OnCopy directly instead.
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.CUT);
                return;
            };
            m_CutMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Cut.bmp"));
            m_CutMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // コピーメニュー設定
            m_CopyStripMenuItem.Click += delegate(object s, EventArgs e) // コピー
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.COPY);
                return;
            };
            m_CopyStripMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Copy.bmp"));
            m_CopyStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // 貼り付けメニュー設定
            m_PaseteMenuItem.Click += delegate(object s, EventArgs e) // 貼り付け
            {
                // The menu field is spelled m_PaseteMenuItem and must be used with that spelling.
                // It dispatches the PASTE value.
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.PASTE);
                return;
            };
            m_PaseteMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Paste.bmp"));
            m_PaseteMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // Comment-out and uncomment are a pair of items that send COMMENT and UNCOMMENT
            // respectively. Each one has its own icon.
            m_CommentOutMenuItem.Click += delegate(object s, EventArgs e) // コメントアウト
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.COMMENT);
                return;
            };
            m_CommentOutMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Comment.bmp"));
            m_CommentOutMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            m_UnCommentOutMenuItem.Click += delegate(object s, EventArgs e) // コメントを戻す
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.UNCOMMENT);
                return;
            };
            m_UnCommentOutMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.UnComment.bmp"));
            m_UnCommentOutMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // CONVERT is dispatched from three places with the same value: this edit-menu item,
            // m_ISTConvertMenuItem in the focus section and m_IstMonConvertMenuItem in the monitor
            // section.
            m_ConvertMenuItem.Click += delegate(object s, EventArgs e) // 変換
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.CONVERT);
                return;
            };
            m_ConvertMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Convert.bmp"));
            m_ConvertMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // Label registration sends REGIST_LABEL. It appears only in this edit menu section of
            // the method.
            m_RegisterLabelMenuItem.Click += delegate(object s, EventArgs e) // ラベル登録 
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.REGIST_LABEL);
                return;
            };
            m_RegisterLabelMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.RegistLabel.bmp"));
            m_RegisterLabelMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // The template display item and the two template-insert items (left and right) map to
            // DISP_TEMPLATE, MALE_TEMPLATE_LEFT and MALE_TEMPLATE_RIGHT. The monitor menu wires an
            // identical trio further down.
            m_DispTemplateMenuItem.Click += delegate(object s, EventArgs e) // テンプレート表示
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.DISP_TEMPLATE);
                return;
            };
            m_DispTemplateMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Template.bmp"));
            m_DispTemplateMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // The field names spell the template items as MaleTempte. The CONTEXT_MENU_IST values
            // spell them MALE_TEMPLATE. Both spellings must be kept as written.
            m_MaleTempteLeftMenuItem.Click += delegate(object s, EventArgs e) // テンプレート左挿入
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.MALE_TEMPLATE_LEFT);
                return;
            };
            m_MaleTempteLeftMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.TemplateLeft.bmp"));
            m_MaleTempteLeftMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            m_MaleTempteRightMenuItem.Click += delegate(object s, EventArgs e) // テンプレート右挿入
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.MALE_TEMPLATE_RIGHT);
                return;
            };
            m_MaleTempteRightMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.TemplateRight.bmp"));
            m_MaleTempteRightMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // The header and layout items from here through the outline items get a click handler
            // only. This method assigns them no image, so they keep whatever image the item
            // already had.
            m_ZoomHeaderOverLapLabelMenuItem.Click += delegate(object s, EventArgs e) // ラベル重ね
            {
                // The enum value is spelled SELECT_LABEL_HEARDER, while the program header value
                // is spelled SELECT_PROGRAM_HEADER. Each must be used exactly as declared.
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SELECT_LABEL_HEARDER);
                return;
            };

            m_ZoomHeaderTileVertLabelMenuItem.Click += delegate(object s, EventArgs e) // ラベル並べ
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SELECT_LABEL_TILE);
                return;
            };

            m_ZoomHeaderOverLapProgramMenuItem.Click += delegate(object s, EventArgs e) // プログラム重ね
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SELECT_PROGRAM_HEADER);
                return;
            };

            m_ZoomHeaderTileVertProgramMenuItem.Click += delegate(object s, EventArgs e) // プログラム並べ
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SELECT_PROGRAM_TILE);
                return;
            };

            m_OverLapDeviceCommentMenuItem.Click += delegate(object s, EventArgs e) // デバイスコメント重ね
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SELECT_DEVICE_COMMENT);
                return;
            };

            m_TileVertDeviceCommentMenuItem.Click += delegate(object s, EventArgs e) // デバイスコメント並べ
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SELECT_DEVICE_COMMENT_TILE);
                return;
            };

            // These two label-setting items send OPEN_LABEL_HEADER and OPEN_LABEL_TILE. This is a
            // separate pair of values from the SELECT_LABEL_* pair used above.
            m_ZoomHeaderOverLapLabelSettingMenuItem.Click += delegate(object s, EventArgs e) // ラベル設定ウィンドウ表示(重ね)
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.OPEN_LABEL_HEADER);
                return;
            };

            m_ZoomHeaderTileVertLabelSettingMenuItem.Click += delegate(object s, EventArgs e) //　ラベル設定ウィンドウ表示(並べ)
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.OPEN_LABEL_TILE);
                return;
            };

            // The item m_OpenOutlineMenuItem dispatches OUTLINE_FOLD, and the all-at-once variant
            // dispatches OUTLINE_FOLD_ALL. The view item toggles the outline area through
            // TOGGLE_OUTLINE_AREA.
            m_OpenOutlineMenuItem.Click += delegate(object s, EventArgs e) // アウトライン解除
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.OUTLINE_FOLD);
                return;
            };

            m_OpenOutLineAllMenuItem.Click += delegate(object s, EventArgs e) // アウトライン一括解除
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.OUTLINE_FOLD_ALL);
                return;
            };

            m_ViewOutLineMenuItem.Click += delegate(object s, EventArgs e) // アウトライン設定表示
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.TOGGLE_OUTLINE_AREA);
                return;
            };

            // The search items are for device, instruction, find/replace and text search. The
            // first three get icons and text search does not. The field name m_SeachdevMenuItem is
            // spelled as written.
            m_SeachdevMenuItem.Click += delegate(object s, EventArgs e) // デバイス検索
            {
                 DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_DEV_FIND);
                 return;
            };
            m_SeachdevMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.DevSearch.bmp"));
            m_SeachdevMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            m_SearchInstMenuItem.Click += delegate(object s, EventArgs e) // 命令検索
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_INST_FIND);
                return;
            };
            m_SearchInstMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.InstSearch.bmp"));
            m_SearchInstMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // Despite the FindRep field name, this item dispatches SEARCH_FINDREP_FINDCOIL, and
            // its icon is loaded from CoilSearch.bmp.
            m_SearchFindRepMenuItem.Click += delegate(object s, EventArgs e) // コイル検索
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_FINDREP_FINDCOIL);
                return;
            };
            m_SearchFindRepMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.CoilSearch.bmp"));
            m_SearchFindRepMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            m_SearchTextMenuItem.Click += delegate(object s, EventArgs e) // テキスト検索
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_TEXT_FIND);
                return;
            };

            // Jump sends JUMP. The cross-reference, used-device list, data-flow analysis and
            // bookmark items below follow it, and all of them go through DoIstEvent in this edit
            // menu.
            m_JumpMenuItem.Click += delegate(object s, EventArgs e) // ジャンプ
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.JUMP);
                return;
            };

            m_CreateCrossRefMenuItem.Click += delegate(object s, EventArgs e) // デバイスのクロスリファレンス作成
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_CREATECROSSREF);
                return;
            };

            m_CreateUsedDevListMenuItem.Click += delegate(object s, EventArgs e) // デバイスの使用箇所リスト作成
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_CREATEUSEDDEVLIST);
                return;
            };

            m_CreateUsedDataFlowAnalysisMenuItem.Click += delegate(object s, EventArgs e) // データ解析検索機能
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_DATAFLOWANALYSIS);
                return;
            };

            m_CreateUsedRegistBookMarkMenuItem.Click += delegate(object s, EventArgs e) // ブックマーク使用箇所登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_REGISTBOOKMARK);
                return;
            };

            // The online and offline FB property items each send a distinct
            // IDS_FBPROPERYMANAGEMENT_* value. The enum spelling PROPERY is part of the
            // identifier.
            m_CreateUsedFBPropertyManagementOnlineMenuItem.Click += delegate(object s, EventArgs e) // FBインスタンスのプロパティ管理情報(オンライン)
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_ONLINE);
                return;
            };
            m_CreateUsedFBPropertyManagementOfflineMenuItem.Click += delegate(object s, EventArgs e) // FBインスタンスのプロパティ管理情報(オフライン)
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_OFFLINE);
                return;
            };
            // Watch items 1 to 4 each register to one numbered watch through
            // ONLINE_REGISTER_WATCH1..4. They are separate from the batch registration items
            // further down, which use DoCommand. The field names use RegiSter with a capital S.
            m_OnlineRegiSterMenuItem1.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ1に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH1);
                return;
            };

            m_OnlineRegiSterMenuItem2.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ2に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH2);
                return;
            };

            m_OnlineRegiSterMenuItem3.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ3に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH3);
                return;
            };

            m_OnlineRegiSterMenuItem4.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ4に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH4);
                return;
            };

            // The device batch replace item sends SEARCH_ALLDEV_REPLACE_SET. The real-time monitor
            // and wave monitor items after it send their *_COMMAND values.
            m_AllDevReplaceMenuItem.Click += delegate(object s, EventArgs e) // ﾃﾞﾊﾞｲｽ一括置換
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_ALLDEV_REPLACE_SET);
                return;
            };

            m_OnlineRealTimeMonitorMenuItem.Click += delegate(object s, EventArgs e) // リアルタイムモニタ
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.REALTIMEMONITOR_COMMAND);
                return;
            };

            m_OnlineWaveMonitorMenuItem.Click += delegate(object s, EventArgs e) // ウエーブモニタ
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.WAVEMONITOR_COMMAND);
                return;
            };

            // The offline monitor search item dispatches OFFMONFIND_COMMAND.
            m_OnlineOffMonFindMenuItem.Click += delegate(object s, EventArgs e) // オフラインモニタ検索
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.OFFMONFIND_COMMAND);
                return;
            };
            // Only the image is assigned here. This method does not set ImageTransparentColor for
            // this item, so no Fuchsia keying is applied by this code, unlike the other icons.
            m_OnlineOffMonFindMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.OffMonFind.bmp"));

            // The batch watch registration items bypass DoIstEvent and call DoCommand with
            // BatchRegister_Watch1..4. The same four COMMAND_TYPE values are wired again for the
            // focus and monitor menus.
            m_IstBatchRegisterWatchMenuItem1.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ1
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch1);
                return;
            };
            m_IstBatchRegisterWatchMenuItem2.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ2
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch2);
                return;
            };
            m_IstBatchRegisterWatchMenuItem3.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ3
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch3);
                return;
            };
            m_IstBatchRegisterWatchMenuItem4.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ4
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch4);
                return;
            };

            // The section from here through the batch watch items belongs to the focus menu. That
            // menu shares the common Opened handler with the other two menus.
            m_contextIstFocusMenu.Opened += new EventHandler(OnContextMenuStripOpened);


            // Ladder undo and redo are wired to named handler methods rather than anonymous
            // delegates. Because of this they are the only handlers in this method that could
            // later be removed with -=.
            m_LadderUndoMenuItem.Click += new EventHandler(OnundoMenuItemClicked);
            m_LadderUndoMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Undo.bmp"));
            m_LadderUndoMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            m_LadderRedoMenuItem.Click += new EventHandler(OnredoMenuItemClicked);
            m_LadderRedoMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Redo.bmp"));
            m_LadderRedoMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            // OnCopy takes a flag that is false for the copy item and true for the cut item. That
            // flag is the only difference between the two ladder actions.
            m_LadderCopyMenuItem.Click += delegate(object s, EventArgs e) { OnCopy(false); };
            m_LadderCopyMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Copy.bmp"));
            m_LadderCopyMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            m_LadderCutMenuItem.Click += delegate(object s, EventArgs e) { OnCopy(true); };
            m_LadderCutMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Cut.bmp"));
            m_LadderCutMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            // Ladder paste calls OnPaste with no arguments. It does not go through the
            // CONTEXT_MENU_IST dispatch.
            m_LadderPasteMenuItem.Click += delegate(object s, EventArgs e) { OnPaste(); };
            m_LadderPasteMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Paste.bmp"));
            m_LadderPasteMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // The focus-menu convert item reuses the CONVERT value and the Convert.bmp icon of the
            // edit menu.
            m_ISTConvertMenuItem.Click += delegate(object s, EventArgs e) // 変換
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.CONVERT);
                return;
            };
            m_ISTConvertMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Convert.bmp"));
            m_ISTConvertMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // The focus-menu cross-reference, device list and data-flow analysis items send the
            // same SEARCH_* values as their edit-menu counterparts. They have no icons.
            m_ISTCrossRefMenuItem.Click += delegate(object s, EventArgs e) // デバイスのクロスリファレンス作成
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_CREATECROSSREF);
                return;
            };

            m_ISTDevListMenuItem.Click += delegate(object s, EventArgs e) // デバイスの使用箇所リスト作成
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_CREATEUSEDDEVLIST);
                return;
            };

            m_ISTDataFlowAnalysisMenuItem.Click += delegate(object s, EventArgs e) // データ解析検索機能
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_DATAFLOWANALYSIS);
                return;
            };

            // This focus-menu bookmark item calls DoCommand(COMMAND_TYPE.SEARCH_REGISTBOOKMARK).
            // The edit-menu and monitor-menu bookmark items instead send
            // CONTEXT_MENU_IST.SEARCH_REGISTBOOKMARK through DoIstEvent, so the two paths reach
            // different dispatchers.
            m_ISTRegistBookMarkMenuItem.Click += delegate(object s, EventArgs e) // ブックマーク使用箇所登録
            {
                DoCommand(COMMAND_TYPE.SEARCH_REGISTBOOKMARK);
                return;
            };

            // FBプロパテイ管理情報
            m_ISTFBPropertyOnlineManagementMenuItem.Click += delegate(object s, EventArgs e) // FBインスタンスのプロパティ管理情報(オンライン)
            {
                // The focus-menu FB property items mirror the edit menu, with online and offline
                // mapped to separate values.
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_ONLINE);
                return;
            };
            m_ISTFBPropertyOfflineManagementMenuItem.Click += delegate(object s, EventArgs e) // FBインスタンスのプロパティ管理情報(オフライン)
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_OFFLINE);
                return;
            };

            // Focus-menu watch items 1 to 4 map one-to-one onto ONLINE_REGISTER_WATCH1..4, the
            // same as the edit and monitor menus.
            m_ISTAddWatchMenuItem1.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ1に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH1);
                return;
            };

            m_ISTAddWatchMenuItem2.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ2に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH2);
                return;
            };

            m_ISTAddWatchMenuItem3.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ3に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH3);
                return;
            };

            m_ISTAddWatchMenuItem4.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ4に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH4);
                return;
            };

            // Although named AddDev, this item dispatches SEARCH_ALLDEV_REPLACE_SET, which is the
            // same value as the edit menu's device batch replace item.
            m_ISTAddDevMenuItem.Click += delegate(object s, EventArgs e) // ﾃﾞﾊﾞｲｽ一括置換
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_ALLDEV_REPLACE_SET);
                return;
            };

            // The focus-menu real-time and wave monitor items send the same *_COMMAND values as
            // the other two menus.
            m_ISTRealTimeMonitorMenuItem.Click += delegate(object s, EventArgs e) // リアルタイムモニタ
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.REALTIMEMONITOR_COMMAND);
                return;
            };

            m_ISTWaveMonitorMenuItem.Click += delegate(object s, EventArgs e) // ウエーブモニタ
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.WAVEMONITOR_COMMAND);
                return;
            };

            // 命令行表示数
            m_ISTIstDispRowSizeMenuItem.Click += delegate(object s, EventArgs e) // 命令行表示数(アクティブドキュメント)
            {
                // The row-size handler is called directly with null, not with the click's sender
                // or event arguments. It is the only item in this method routed to
                // OnIstRowSizeMenuItemClicked.
                OnIstRowSizeMenuItemClicked(null);
                return;
            };

            // 一括登録ウォッチ
            m_ISTBatchRegisterWatchMenuItem1.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ1
            {
                // The focus-menu batch watch items 1 to 4 call DoCommand with the same
                // BatchRegister_Watch values as the edit menu.
                DoCommand(COMMAND_TYPE.BatchRegister_Watch1);
                return;
            };
            m_ISTBatchRegisterWatchMenuItem2.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ2
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch2);
                return;
            };
            m_ISTBatchRegisterWatchMenuItem3.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ3
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch3);
                return;
            };
            m_ISTBatchRegisterWatchMenuItem4.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ4
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch4);
                return;
            };

            // モニタ命令リスト画面関係
            m_contextIstMonitorMenu.Opened += new EventHandler(OnContextMenuStripOpened);

            // 取り消しメニュー設定
            m_IstMonUndoMenuItem.Click += delegate(object s, EventArgs e) // 取り消し
            {
                // The monitor menu's edit items, from undo through paste, send the same
                // CONTEXT_MENU_IST values and load the same icon files as the edit menu at the top
                // of this method. They are reached from a different menu.
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.UNDO);
                return;
            };
            m_IstMonUndoMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Undo.bmp"));
            m_IstMonUndoMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // やり直しメニュー設定
            m_IstMonRedoMenuItem.Click += delegate(object s, EventArgs e) // やり直し
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.REDO);
                return;
            };
            m_IstMonRedoMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Redo.bmp"));
            m_IstMonRedoMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // 切り取りメニュー設定
            m_IstMonCutMenuItem.Click += delegate(object s, EventArgs e) // 切り取り
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.CUT);
                return;
            };
            m_IstMonCutMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Cut.bmp"));
            m_IstMonCutMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // コピーメニュー設定
            m_IstMonCopyMenuItem.Click += delegate(object s, EventArgs e) // コピー
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.COPY);
                return;
            };
            m_IstMonCopyMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Copy.bmp"));
            m_IstMonCopyMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // 貼り付けメニュー設定
            m_IstMonPasteMenuItem.Click += delegate(object s, EventArgs e) // 貼り付け
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.PASTE);
                return;
            };
            m_IstMonPasteMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Paste.bmp"));
            m_IstMonPasteMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            //以下モニタ命令リスト画面処理
            m_IstMonConvertMenuItem.Click += delegate(object s, EventArgs e) // 変換
            {
                // The monitor menu's convert and template items repeat the edit-menu values
                // CONVERT, DISP_TEMPLATE and MALE_TEMPLATE_LEFT/RIGHT.
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.CONVERT);
                return;
            };
            m_IstMonConvertMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Convert.bmp"));
            m_IstMonConvertMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            m_IstMonDispTemplateMenuItem.Click += delegate(object s, EventArgs e) // テンプレート表示
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.DISP_TEMPLATE);
                return;
            };
            m_IstMonDispTemplateMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Template.bmp"));
            m_IstMonDispTemplateMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            m_IstMonMaleTempLeftMenuItem.Click += delegate(object s, EventArgs e) // テンプレート左挿入
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.MALE_TEMPLATE_LEFT);
                return;
            };
            m_IstMonMaleTempLeftMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.TemplateLeft.bmp"));
            m_IstMonMaleTempLeftMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            m_IstMonMaleTempRightMenuItem.Click += delegate(object s, EventArgs e) // テンプレート右挿入
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.MALE_TEMPLATE_RIGHT);
                return;
            };
            m_IstMonMaleTempRightMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.TemplateRight.bmp"));
            m_IstMonMaleTempRightMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // The monitor stop and device-all display items exist only in the monitor menu. They
            // send MONITOR_STOP and MONITOR_DEVICE_ALL and each has its own icon.
            m_IstMonMonitorStopMenuItem.Click += delegate(object s, EventArgs e) // モニタ停止
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.MONITOR_STOP);
                return;
            };
            m_IstMonMonitorStopMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.MonitorStop.bmp"));
            m_IstMonMonitorStopMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            m_IstMonMonitorDeviceAllMenuItem.Click += delegate(object s, EventArgs e) // デバイス一括表示
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.MONITOR_DEVICE_ALL);
                return; // デバイス一括表示
            };
            m_IstMonMonitorDeviceAllMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.MonitorDeviceAll.bmp"));
            m_IstMonMonitorDeviceAllMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;

            // Current-value change sends MODIFY_VALUE. No image is assigned to this item here.
            m_IstMonModifyValMenuItem.Click += delegate(object s, EventArgs e) // 現在値変更
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.MODIFY_VALUE);
                return;
            };

            // The decimal and hexadecimal display items send DISP_VALUE_DEC and DISP_VALUE_HEX
            // respectively. Together they select the value display format, and neither has an icon
            // set here.
            m_IstMonDispValDecMenuItem.Click += delegate(object s, EventArgs e) // 10進表示
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.DISP_VALUE_DEC);
                return;
            };

            m_IstMonDispValHexMenuItem.Click += delegate(object s, EventArgs e) // 16進表示
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.DISP_VALUE_HEX);
                return;
            };

            // The forced I/O on/off item sends FORCEDIO_ONOFF. It appears only in the monitor
            // menu.
            m_IstMonForcedIOMenuItem.Click += delegate(object s, EventArgs e) // 強制転送ON OFF
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.FORCEDIO_ONOFF);
                return;
            };

            // The monitor-menu search items, cross-reference, device list, data-flow analysis and
            // bookmark, all use DoIstEvent. That matches the edit menu, not the focus menu's
            // DoCommand bookmark path.
            m_IstMonCrossRefMenuItem.Click += delegate(object s, EventArgs e) // デバイスのクロスリファレンス作成
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_CREATECROSSREF);
                return;
            };

            m_IstMonDevListMenuItem.Click += delegate(object s, EventArgs e) // デバイスの使用箇所リスト作成
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_CREATEUSEDDEVLIST);
                return;
            };

            m_IstMonDataFlowAnalysisMenuItem.Click += delegate(object s, EventArgs e) // データ解析検索機能
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_DATAFLOWANALYSIS);
                return;
            };

            m_IstMonRegistBookMarkMenuItem.Click += delegate(object s, EventArgs e) // ブックマーク使用箇所登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_REGISTBOOKMARK);
                return;
            };

            // FBプロパテイ管理情報
            m_IstMonFBPropertyManagementOnlineMenuItem.Click += delegate(object s, EventArgs e) // FBインスタンスのプロパティ管理情報(オンライン)
            {
                // The monitor-menu FB property online and offline items repeat the edit-menu
                // values.
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_ONLINE);
                return;
            };
            m_IstMonFBPropertyManagementOfflineMenuItem.Click += delegate(object s, EventArgs e) // FBインスタンスのプロパティ管理情報(オフライン)
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_OFFLINE);
                return;
            };

            // Monitor-menu watch items 1 to 4 send ONLINE_REGISTER_WATCH1..4.
            m_IstMonAddWatchMenuItem1.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ1に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH1);
                return;
            };

            m_IstMonAddWatchMenuItem2.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ2に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH2);
                return;
            };

            m_IstMonAddWatchMenuItem3.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ3に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH3);
                return;
            };

            m_IstMonAddWatchMenuItem4.Click += delegate(object s, EventArgs e) // ｳｵｯﾁ4に登録
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH4);
                return;
            };

            // This AddDev item also maps to SEARCH_ALLDEV_REPLACE_SET, the same value as the
            // focus-menu m_ISTAddDevMenuItem.
            m_IstMonAddDevMenuItem.Click += delegate(object s, EventArgs e) // ﾃﾞﾊﾞｲｽ一括置換
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_ALLDEV_REPLACE_SET);
                return;
            };

            // The monitor-menu real-time and wave monitor items send the same *_COMMAND values as
            // the other menus.
            m_IstMonRealTimeMonitorMenuItem.Click += delegate(object s, EventArgs e) // リアルタイムモニタ
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.REALTIMEMONITOR_COMMAND);
                return;
            };

            m_IstMonWaveMonitorMenuItem.Click += delegate(object s, EventArgs e) // ウエーブモニタ
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.WAVEMONITOR_COMMAND);
                return;
            };
            // The monitor-menu offline search mirrors the edit-menu item, OFFMONFIND_COMMAND plus
            // the OffMonFind.bmp image.
            m_IstMonOffMonFindMenuItem.Click += delegate(object s, EventArgs e) // オフラインモニタ検索
            {
                DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST.OFFMONFIND_COMMAND);
                return;
            };
            // As with the edit-menu item, only the image is set here. ImageTransparentColor is
            // left as the item already had it.
            m_IstMonOffMonFindMenuItem.Image = new Bitmap(asm.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.OffMonFind.bmp"));

            // The last group wires the monitor menu's batch watch items to DoCommand with
            // BatchRegister_Watch1..4. After this, all three menus route batch registration the
            // same way.
            m_ISTMonBatchRegisterWatchMenuItem1.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ1
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch1);
                return;
            };
            m_ISTMonBatchRegisterWatchMenuItem2.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ2
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch2);
                return;
            };
            m_ISTMonBatchRegisterWatchMenuItem3.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ3
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch3);
                return;
            };
            m_ISTMonBatchRegisterWatchMenuItem4.Click += delegate(object s, EventArgs e) // 一括登録ウォッチ4
            {
                DoCommand(COMMAND_TYPE.BatchRegister_Watch4);
                return;
            };
        }
    }
}
