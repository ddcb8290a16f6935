/*
 * Builds four context menus for the ladder grid, sets default column width and row height, and
 * wires grid, mouse and drag-drop events to the control's handlers, with DragEnter and DragOver
 * sharing one handler.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Drawing.Text;
    using System.Drawing.Drawing2D;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Entity.Managed.Storage;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
    public partial class LDEditorGridControl : Syncfusion.Windows.Forms.Grid.GridControl, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF.IGridControlAccesor {
        
        /// <summary>
        /// The control's layout is suspended four times and resumed four times at the end, so it
        /// resumes only after every menu is built and the event wiring is done.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.m_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_redoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contpasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_insertpasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_insertrowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_deleterowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_insertcolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_deletecolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_changeABtoolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_changePNFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_changeStrageTypeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_changeStatementSection = new System.Windows.Forms.ToolStripMenuItem();
            this.m_documentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_editCommentMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_editStatementMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_editNoteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_editFBInstanceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_editFBDefineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_editFBUpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_editFBPinAddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_editFBPinDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_registerWatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_registerWatchMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_registerWatchMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_registerWatchMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_registerWatchMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_RealTimeMonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_WaveMonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OffMonFindMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_searchRootMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_searchDeiveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_searchInstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_searchCoilMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_searchTextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_crossRefMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_usedDevListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_dataFlowAnalysisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_RegistBookMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_allDevReplaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_FBPropertyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_FBPropertyManagementOnlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_FBPropertyManagementOfflineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.m_LDConvertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MonOnlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MonMonitorStopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MonMonitorDeviceAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MonDebugMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MonModifyValMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DebugForcedIOMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DebugCondDeviceTestRegisterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DebugCondDeviceTestConfirmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DebugCondDeviceTestReleaseAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CommandHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_nopTmpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_nopTmpExecMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_nopTmpResetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_nopTmpApplyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_nopTmpStateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_showMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_changeShowDeviceCommentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ChangeShowStatementMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ChangeShowNoteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ChangeShowAllCommentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_changeNameFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_nameFormatOneCellMenuItem = new LDRadioToolStripMenuItem();
            this.m_nameFormatJointCellMenuItem = new LDRadioToolStripMenuItem();
            this.m_nameFormatCRLFMenuItem = new LDRadioToolStripMenuItem();
            this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_selectedLabelEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_selectedLabelEditorHeaderDisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_selectedLabelEditorSplitDisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_programEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_programEditorHeaderDisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_programEditorSplitDisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_deviceCommentEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_deviceCommentEditorHeaderDisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_deviceCommentEditorSplitDisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_labelEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_sfcZoomBackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_labelEditorHeaderDisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_labelEditorSplitDisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_outlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_outlineOpenCloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_allOutlineOpenCloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_showOutlineColMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_setGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cancelGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_deleteCommentMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.m_inlineSTBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.m_searchJumpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_nextCircuitBlockJumpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_previousCircuitBlockJumpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_programJumpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.m_displayDeviceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.m_fontSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_fontSizeToBigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_fontSizeToSmallMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_fontSizeToAutoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstDispRowSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.m_LDInstructionImport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_LDInstructionExport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ColumnWidthSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ImageClipMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.m_generateFBMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_BatchRegisterWatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_BatchRegisterWatchMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_BatchRegisterWatchMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_BatchRegisterWatchMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_BatchRegisterWatchMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // m_contextMenu
            // 
            this.m_contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_undoMenuItem,
            this.m_redoMenuItem,
            this.m_toolStripSeparator8,
            this.m_cutMenuItem,
            this.m_copyMenuItem,
            this.m_pasteMenuItem,
            this.m_ImageClipMenuItem,
            this.m_contpasteMenuItem,
            this.m_insertpasteMenuItem,
            this.m_ColumnWidthSetting,
            this.m_toolStripSeparator9,
            this.m_LDConvertMenuItem,
            this.m_toolStripSeparator1,
            this.m_editMenuItem,
            this.m_searchRootMenuItem,
            this.m_showMenuItem,
            this.m_toolStripSeparator6,
            this.m_MonOnlineMenuItem,
            this.m_MonDebugMenuItem,
            this.m_toolStripSeparator11,
            this.m_crossRefMenuItem,
            this.m_usedDevListMenuItem,
            this.m_dataFlowAnalysisMenuItem,
            this.m_RegistBookMarkMenuItem,
            this.m_toolStripSeparator18,
            this.m_FBPropertyMenuItem,
            this.m_toolStripSeparator7,
            this.m_registerWatchMenuItem,
            this.m_BatchRegisterWatchMenuItem,
            this.m_allDevReplaceMenuItem,
            this.m_RealTimeMonitorMenuItem,
            this.m_WaveMonitorMenuItem,
            this.m_OffMonFindMenuItem,
            this.m_toolStripSeparator10,
            this.m_CommandHelpMenuItem,
            this.m_toolStripSeparator17,
            this.m_LDInstructionImport,
            this.m_LDInstructionExport});
            this.m_contextMenu.Name = "contextMenuStrip1";
            this.m_contextMenu.Size = new System.Drawing.Size(169, 252);
            // 
            // m_undoMenuItem
            // 
            this.m_undoMenuItem.Name = "m_undoMenuItem";
            this.m_undoMenuItem.Size = new System.Drawing.Size(168, 22);
            this.m_undoMenuItem.Text = "元に戻す(&U)";
            // 
            // m_redoMenuItem
            // 
            this.m_redoMenuItem.Name = "m_redoMenuItem";
            this.m_redoMenuItem.Size = new System.Drawing.Size(168, 22);
            this.m_redoMenuItem.Text = "やり直し(&R)";
            // 
            // m_toolStripSeparator8
            // 
            this.m_toolStripSeparator8.Name = "m_toolStripSeparator8";
            this.m_toolStripSeparator8.Size = new System.Drawing.Size(165, 6);
            // 
            // m_cutMenuItem
            // 
            this.m_cutMenuItem.Name = "m_cutMenuItem";
            this.m_cutMenuItem.Size = new System.Drawing.Size(168, 22);
            this.m_cutMenuItem.Text = "切り取り(&T)";
            // 
            // m_copyMenuItem
            // 
            this.m_copyMenuItem.Name = "m_copyMenuItem";
            this.m_copyMenuItem.Size = new System.Drawing.Size(168, 22);
            this.m_copyMenuItem.Text = "コピー(&C)";
            // 
            // m_pasteMenuItem
            // 
            this.m_pasteMenuItem.Name = "m_pasteMenuItem";
            this.m_pasteMenuItem.Size = new System.Drawing.Size(168, 22);
            this.m_pasteMenuItem.Text = "貼り付け(&P)";
            // 
            // m_contpasteMenuItem
            // 
            this.m_contpasteMenuItem.Name = "m_contpasteMenuItem";
            this.m_contpasteMenuItem.Size = new System.Drawing.Size(168, 22);
            this.m_contpasteMenuItem.Text = "連続貼り付け(&Q)...";
            // 
            // m_insertpasteMenuItem
            // 
            this.m_insertpasteMenuItem.Name = "m_insertpasteMenuItem";
            this.m_insertpasteMenuItem.Size = new System.Drawing.Size(168, 22);
            this.m_insertpasteMenuItem.Text = "挿入して貼り付け(&L)";
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // m_LDConvertMenuItem
            // 
            this.m_LDConvertMenuItem.Name = "m_LDConvertMenuItem";
            this.m_LDConvertMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_LDConvertMenuItem.Text = "変換(&B)";
            // 
            // m_editMenuItem
            // 
            this.m_editMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_insertrowMenuItem,
            this.m_deleterowMenuItem,
            this.m_insertcolMenuItem,
            this.m_deletecolMenuItem,
            this.m_toolStripSeparator3,
            this.m_changeABtoolMenuItem,
            this.m_changePNFMenuItem,
            this.m_changeStrageTypeMenuItem,
            this.m_toolStripSeparator5,
            this.m_inlineSTBoxMenuItem,
            this.m_toolStripSeparator19,
            this.m_generateFBMenuItem,
            this.m_toolStripSeparator12,
            this.m_editFBInstanceMenuItem,
            this.m_editFBDefineMenuItem,
            this.m_editFBUpdateMenuItem,
            this.m_changeStatementSection,
            this.m_documentMenuItem,
            this.m_nopTmpMenuItem});
            this.m_editMenuItem.Name = "m_editMenuItem";
            this.m_editMenuItem.Size = new System.Drawing.Size(168, 22);
            this.m_editMenuItem.Text = "編集(&E)";
            // 
            // m_insertrowMenuItem
            // 
            this.m_insertrowMenuItem.Name = "m_insertrowMenuItem";
            this.m_insertrowMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_insertrowMenuItem.Text = "行挿入(&N)";
            // 
            // m_deleterowMenuItem
            // 
            this.m_deleterowMenuItem.Name = "m_deleterowMenuItem";
            this.m_deleterowMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_deleterowMenuItem.Text = "行削除(&E)";
            // 
            // m_insertcolMenuItem
            // 
            this.m_insertcolMenuItem.Name = "m_insertcolMenuItem";
            this.m_insertcolMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_insertcolMenuItem.Text = "列挿入(&R)";
            // 
            // m_deletecolMenuItem
            // 
            this.m_deletecolMenuItem.Name = "m_deletecolMenuItem";
            this.m_deletecolMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_deletecolMenuItem.Text = "列削除(&W)";
            // 
            // m_toolStripSeparator3
            // 
            this.m_toolStripSeparator3.Name = "m_toolStripSeparator3";
            this.m_toolStripSeparator3.Size = new System.Drawing.Size(302, 6);
            // 
            // m_changeABtoolMenuItem
            // 
            this.m_changeABtoolMenuItem.Name = "m_changeABtoolMenuItem";
            this.m_changeABtoolMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_changeABtoolMenuItem.Text = "回路記号反転切替(&P)";
            // 
            // m_changePNFMenuItem
            // 
            this.m_changePNFMenuItem.Name = "m_changePNFMenuItem";
            this.m_changePNFMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_changePNFMenuItem.Text = "パルス切替/SET命令RST命令切替(&G)";
            // 
            // m_toolStripSeparator12
            // 
            this.m_toolStripSeparator12.Name = "m_toolStripSeparator12";
            this.m_toolStripSeparator12.Size = new System.Drawing.Size(165, 6);
            // 
            // m_inlineSTBoxMenuItem
            // 
            this.m_inlineSTBoxMenuItem.Name = "m_inlineSTBoxMenuItem";
            this.m_inlineSTBoxMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_inlineSTBoxMenuItem.Text = "インラインSTボックス挿入(&B)";
            // 
            // m_changeStrageTypeMenuItem
            // 
            this.m_changeStrageTypeMenuItem.Name = "m_changeStrageTypeMenuItem";
            this.m_changeStrageTypeMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_changeStrageTypeMenuItem.Text = "ノートステートメント種別切替(&S)";
            // 
            // m_changeStatementSection
            // 
            this.m_changeStatementSection.Name = "m_changeStatementSection";
            this.m_changeStatementSection.Size = new System.Drawing.Size(305, 22);
            this.m_changeStatementSection.Text = "ナビゲーションウインドウへの表示/非表示切り替え";
            // 
            // m_documentMenuItem
            // 
            this.m_documentMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_editCommentMenuItem1,
            this.m_editStatementMenuItem,
            this.m_editNoteMenuItem,
            this.m_deleteCommentMenuItem1});
            this.m_documentMenuItem.Name = "m_documentMenuItem";
            this.m_documentMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_documentMenuItem.Text = "文書作成";
            // 
            // m_editCommentMenuItem1
            // 
            this.m_editCommentMenuItem1.Name = "m_editCommentMenuItem1";
            this.m_editCommentMenuItem1.Size = new System.Drawing.Size(204, 22);
            this.m_editCommentMenuItem1.Text = "デバイス/ラベルコメント編集";
            // 
            // m_editStatementMenuItem
            // 
            this.m_editStatementMenuItem.Name = "m_editStatementMenuItem";
            this.m_editStatementMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_editStatementMenuItem.Text = "行間ステートメントの編集(&S)";
            // 
            // m_editNoteMenuItem
            // 
            this.m_editNoteMenuItem.Name = "m_editNoteMenuItem";
            this.m_editNoteMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_editNoteMenuItem.Text = "ノートの編集(&N)";
            // 
            // m_toolStripSeparator5
            // 
            this.m_toolStripSeparator5.Name = "m_toolStripSeparator5";
            this.m_toolStripSeparator5.Size = new System.Drawing.Size(302, 6);
            // 
            // m_toolStripSeparator19
            // 
            this.m_toolStripSeparator19.Name = "m_toolStripSeparator19";
            this.m_toolStripSeparator19.Size = new System.Drawing.Size(165, 6);
            // 
            // m_generateFBMenuItem
            // 
            this.m_generateFBMenuItem.Name = "m_generateFBMenuItem";
            this.m_generateFBMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_generateFBMenuItem.Text = "FBの生成(&N)";
            // 
            // m_editFBInstanceMenuItem
            // 
            this.m_editFBInstanceMenuItem.Name = "m_editFBInstanceMenuItem";
            this.m_editFBInstanceMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_editFBInstanceMenuItem.Text = "FBインスタンス名編集(&B)";
            // 
            // m_editFBDefineMenuItem
            // 
            this.m_editFBDefineMenuItem.Name = "m_editFBDefineMenuItem";
            this.m_editFBDefineMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_editFBDefineMenuItem.Text = "FBデータ変更(&D)";
            // 
            // m_editFBUpdateMenuItem
            // 
            this.m_editFBUpdateMenuItem.Name = "m_editFBUpdateMenuItem";
            this.m_editFBUpdateMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_editFBUpdateMenuItem.Text = "FB/FUNの更新(&U)";
            // 
            // m_editFBPinAddMenuItem
            // 
            this.m_editFBPinAddMenuItem.Name = "m_editFBPinAddMenuItem";
            this.m_editFBPinAddMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_editFBPinAddMenuItem.Text = "追加(&A)";
            // 
            // m_editFBPinDeleteMenuItem
            // 
            this.m_editFBPinDeleteMenuItem.Name = "m_editFBPinDeleteMenuItem";
            this.m_editFBPinDeleteMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_editFBPinDeleteMenuItem.Text = "削除(&D)";
            // 
            // m_toolStripSeparator7
            // 
            this.m_toolStripSeparator7.Name = "m_toolStripSeparator7";
            this.m_toolStripSeparator7.Size = new System.Drawing.Size(302, 6);
            // 
            // m_toolStripSeparator6
            // 
            this.m_toolStripSeparator6.Name = "m_toolStripSeparator6";
            this.m_toolStripSeparator6.Size = new System.Drawing.Size(302, 6);
            // 
            // m_registerWatchMenuItem
            // 
            this.m_registerWatchMenuItem.Name = "m_registerWatchMenuItem";
            this.m_registerWatchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_registerWatchMenuItem1,
            this.m_registerWatchMenuItem2,
            this.m_registerWatchMenuItem3,
            this.m_registerWatchMenuItem4});
            this.m_registerWatchMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_registerWatchMenuItem.Text = "ウォッチウィンドウへ登録(&H)";
            // 
            // m_registerWatchMenuItem1
            // 
            this.m_registerWatchMenuItem1.Name = "m_registerWatchMenuItem1";
            this.m_registerWatchMenuItem1.Size = new System.Drawing.Size(305, 22);
            this.m_registerWatchMenuItem1.Text = "ウォッチウィンドウ1(&1)";
            // 
            // m_registerWatchMenuItem2
            // 
            this.m_registerWatchMenuItem2.Name = "m_registerWatchMenuItem2";
            this.m_registerWatchMenuItem2.Size = new System.Drawing.Size(305, 22);
            this.m_registerWatchMenuItem2.Text = "ウォッチウィンドウ2(&2)";
            // 
            // m_registerWatchMenuItem3
            // 
            this.m_registerWatchMenuItem3.Name = "m_registerWatchMenuItem3";
            this.m_registerWatchMenuItem3.Size = new System.Drawing.Size(305, 22);
            this.m_registerWatchMenuItem3.Text = "ウォッチウィンドウ3(&3)";
            // 
            // m_registerWatchMenuItem4
            // 
            this.m_registerWatchMenuItem4.Name = "m_registerWatchMenuItem4";
            this.m_registerWatchMenuItem4.Size = new System.Drawing.Size(305, 22);
            this.m_registerWatchMenuItem4.Text = "ウォッチウィンドウ4(&4)";
            // 
            // m_searchDeiveMenuItem
            // 
            this.m_searchDeiveMenuItem.Name = "m_searchDeiveMenuItem";
            this.m_searchDeiveMenuItem.Text = "デバイス検索(&D)";
            // 
            // m_searchInstMenuItem
            // 
            this.m_searchInstMenuItem.Name = "m_searchDeiveMenuItem";
            this.m_searchInstMenuItem.Text = "命令検索(&U)";
            // 
            // m_searchCoilMenuItem
            // 
            this.m_searchCoilMenuItem.Name = "m_searchDeiveMenuItem";
            this.m_searchCoilMenuItem.Text = "接点コイル検索(&C)";
            // 
            // m_searchTextMenuItem
            // 
            this.m_searchTextMenuItem.Name = "m_searchDeiveMenuItem";
            this.m_searchTextMenuItem.Text = "文字列検索(&F)";
            // 
            // m_toolStripSeparator13
            // 
            this.m_toolStripSeparator13.Name = "m_toolStripSeparator13";
            this.m_toolStripSeparator13.Size = new System.Drawing.Size(165, 6);
            // 
            // m_searchJumpMenuItem
            // 
            this.m_searchJumpMenuItem.Name = "m_searchJumpMenuItem";
            this.m_searchJumpMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_searchJumpMenuItem.Text = "ジャンプ(&J)";
            // 
            // m_nextCircuitBlockJumpMenuItem
            // 
            this.m_nextCircuitBlockJumpMenuItem.Name = "m_nextCircuitBlockJumpMenuItem";
            this.m_nextCircuitBlockJumpMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_nextCircuitBlockJumpMenuItem.Text = "次回路ブロック先頭ジャンプ(&L)";
            // 
            // m_previousCircuitBlockJumpMenuItem
            // 
            this.m_previousCircuitBlockJumpMenuItem.Name = "m_previousCircuitBlockJumpMenuItem";
            this.m_previousCircuitBlockJumpMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_previousCircuitBlockJumpMenuItem.Text = "前回路ブロック先頭ジャンプ(&M)";
            // 
            // m_programJumpMenuItem
            // 
            this.m_programJumpMenuItem.Name = "m_programJumpMenuItem";
            this.m_programJumpMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_programJumpMenuItem.Text = "プログラムジャンプ(&P)";
            // 
            // m_crossRefMenuItem
            // 
            this.m_crossRefMenuItem.Name = "m_crossRefMenuItem";
            this.m_crossRefMenuItem.Text = "クロスリファレンス(&U)";
            // 
            // m_usedDevListMenuItem
            // 
            this.m_usedDevListMenuItem.Name = "m_searchDeiveMenuItem";
            this.m_usedDevListMenuItem.Text = "デバイス使用一覧(&I)";
            // 
            // m_dataFlowAnalysisMenuItem
            // 
            this.m_dataFlowAnalysisMenuItem.Name = "m_dataFlowAnalysisMenuItem";
            this.m_dataFlowAnalysisMenuItem.Text = "データフロー解析(&D)";
            // 
            // m_RegistBookMarkMenuItem
            // 
            this.m_RegistBookMarkMenuItem.Name = "m_RegistBookMarkMenuItem";
            this.m_RegistBookMarkMenuItem.Text = "ブックマーク(&M)";
            // 
            // m_allDevReplaceMenuItem
            // 
            this.m_allDevReplaceMenuItem.Name = "m_searchDeiveMenuItem";
            this.m_allDevReplaceMenuItem.Text = "デバイス一括置換へ登録(&A)";
            // 
            // m_RealTimeMonitorMenuItem
            // 
            this.m_RealTimeMonitorMenuItem.Name = "m_RealTimeMonitorMenuItem";
            this.m_RealTimeMonitorMenuItem.Text = "リアルタイムモニタ機能(&A)...";
            this.m_RealTimeMonitorMenuItem.Visible = false;
            // 
            // m_WaveMonitorMenuItem
            // 
            this.m_WaveMonitorMenuItem.Name = "m_WaveMonitorMenuItem";
            this.m_WaveMonitorMenuItem.Text = "波形表示(&W)...";
            // 
            // m_OffMonFindMenuItem
            // 
            this.m_OffMonFindMenuItem.Name = "m_OffMonFindMenuItem";
            this.m_OffMonFindMenuItem.Text = "変化点検索(&L)";
            // 
            // m_FBPropertyMenuItem
            // 
            this.m_FBPropertyMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_FBPropertyManagementOnlineMenuItem,
            this.m_FBPropertyManagementOfflineMenuItem});
            this.m_FBPropertyMenuItem.Name = "m_FBPropertyMenuItem";
            this.m_FBPropertyMenuItem.Text = "FBプロパティ(&F)";
            // 
            // m_FBPropertyManagementOnlineMenuItem
            // 
            this.m_FBPropertyManagementOnlineMenuItem.Name = "m_FBPropertyManagementOnlineMenuItem";
            this.m_FBPropertyManagementOnlineMenuItem.Text = "FBプロパティ管理(オンライン)(&O)";
            // 
            // m_FBPropertyManagementOfflineMenuItem
            // 
            this.m_FBPropertyManagementOfflineMenuItem.Name = "m_FBPropertyManagementOfflineMenuItem";
            this.m_FBPropertyManagementOfflineMenuItem.Text = "FBプロパティ管理(オフライン)(&F)";
            // 
            // m_searchRootMenuItem
            // 
            this.m_searchRootMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_searchDeiveMenuItem,
            this.m_searchInstMenuItem,
            this.m_searchCoilMenuItem,
            this.m_searchTextMenuItem,
            this.m_toolStripSeparator13,
            this.m_searchJumpMenuItem,
            this.m_nextCircuitBlockJumpMenuItem,
            this.m_previousCircuitBlockJumpMenuItem,
            this.m_programJumpMenuItem});
            this.m_searchRootMenuItem.Name = "m_searchRootMenuItem";
            this.m_searchRootMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_searchRootMenuItem.Text = "検索(&F)";
            // 
            // m_showMenuItem
            // 
            this.m_showMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_changeShowDeviceCommentMenuItem,
            this.m_ChangeShowStatementMenuItem,
            this.m_ChangeShowNoteMenuItem,
            this.m_ChangeShowAllCommentMenuItem,
            this.m_toolStripSeparator4,
            this.m_changeNameFormatMenuItem,
            this.m_toolStripSeparator2,
            this.m_outlineMenuItem,
            this.m_toolStripSeparator14,
            this.m_displayDeviceMenuItem,
            this.m_toolStripSeparator15,
            this.m_fontSizeMenuItem,
            this.m_IstDispRowSizeMenuItem,
            this.m_toolStripSeparator16,
            this.m_selectedLabelEditorMenuItem,
            this.m_programEditorMenuItem,
            this.m_labelEditorMenuItem,
            this.m_deviceCommentEditorMenuItem,
            this.m_sfcZoomBackMenuItem});
            this.m_showMenuItem.Name = "m_showMenuItem";
            this.m_showMenuItem.Size = new System.Drawing.Size(168, 22);
            this.m_showMenuItem.Text = "表示(&V)";
            // 
            // m_changeShowDeviceCommentMenuItem
            // 
            this.m_changeShowDeviceCommentMenuItem.Name = "m_changeShowDeviceCommentMenuItem";
            this.m_changeShowDeviceCommentMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_changeShowDeviceCommentMenuItem.Text = "コメント表示(&M)";
            // 
            // m_ChangeShowStatementMenuItem
            // 
            this.m_ChangeShowStatementMenuItem.Name = "m_ChangeShowStatementMenuItem";
            this.m_ChangeShowStatementMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_ChangeShowStatementMenuItem.Text = "ステートメント表示(&S)";
            // 
            // m_ChangeShowNoteMenuItem
            // 
            this.m_ChangeShowNoteMenuItem.Name = "m_ChangeShowNoteMenuItem";
            this.m_ChangeShowNoteMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_ChangeShowNoteMenuItem.Text = "ノート表示(&O)";
            // 
            // m_ChangeShowAllCommentMenuItem
            // 
            this.m_ChangeShowAllCommentMenuItem.Name = "m_ChangeShowAllCommentMenuItem";
            this.m_ChangeShowAllCommentMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_ChangeShowAllCommentMenuItem.Text = "コメント/ステートメント/ノート表示(&D)";
            // 
            // m_toolStripSeparator4
            // 
            this.m_toolStripSeparator4.Name = "m_toolStripSeparator4";
            this.m_toolStripSeparator4.Size = new System.Drawing.Size(301, 6);
            // 
            // m_changeNameFormatMenuItem
            // 
            this.m_changeNameFormatMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_nameFormatOneCellMenuItem,
            this.m_nameFormatJointCellMenuItem,
            this.m_nameFormatCRLFMenuItem});
            this.m_changeNameFormatMenuItem.Name = "m_changeNameFormatMenuItem";
            this.m_changeNameFormatMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_changeNameFormatMenuItem.Text = "デバイス/ラベル名表示形式変更";
            // 
            // m_nameFormatOneCellMenuItem
            // 
            this.m_nameFormatOneCellMenuItem.CheckOnClick = true;
            this.m_nameFormatOneCellMenuItem.Name = "m_nameFormatOneCellMenuItem";
            this.m_nameFormatOneCellMenuItem.RadioGroup = LDRadioToolStripMenuItem.RADIO_GROUP.NAME_FORMAT;
            this.m_nameFormatOneCellMenuItem.Size = new System.Drawing.Size(152, 22);
            this.m_nameFormatOneCellMenuItem.Text = "1セル表示(&1)";
            // 
            // m_nameFormatJointCellMenuItem
            // 
            this.m_nameFormatJointCellMenuItem.CheckOnClick = true;
            this.m_nameFormatJointCellMenuItem.Name = "m_nameFormatJointCellMenuItem";
            this.m_nameFormatJointCellMenuItem.RadioGroup = LDRadioToolStripMenuItem.RADIO_GROUP.NAME_FORMAT;
            this.m_nameFormatJointCellMenuItem.Size = new System.Drawing.Size(152, 22);
            this.m_nameFormatJointCellMenuItem.Text = "結合セル表示(&C)";
            // 
            // m_nameFormatCRLFMenuItem
            // 
            this.m_nameFormatCRLFMenuItem.CheckOnClick = true;
            this.m_nameFormatCRLFMenuItem.Name = "m_nameFormatCRLFMenuItem";
            this.m_nameFormatCRLFMenuItem.RadioGroup = LDRadioToolStripMenuItem.RADIO_GROUP.NAME_FORMAT;
            this.m_nameFormatCRLFMenuItem.Size = new System.Drawing.Size(152, 22);
            this.m_nameFormatCRLFMenuItem.Text = "折返し表示(&2)";
            // 
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new System.Drawing.Size(301, 6);
            // 
            // m_selectedLabelEditorMenuItem
            // 
            this.m_selectedLabelEditorMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_selectedLabelEditorHeaderDisplayMenuItem,
            this.m_selectedLabelEditorSplitDisplayMenuItem});
            this.m_selectedLabelEditorMenuItem.Name = "m_selectedLabelEditorMenuItem";
            this.m_selectedLabelEditorMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_selectedLabelEditorMenuItem.Text = "選択部品のラベル設定を開く(&H)";
            // 
            // m_selectedLabelEditorHeaderDisplayMenuItem
            // 
            this.m_selectedLabelEditorHeaderDisplayMenuItem.Name = "m_selectedLabelEditorHeaderDisplayMenuItem";
            this.m_selectedLabelEditorHeaderDisplayMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_selectedLabelEditorHeaderDisplayMenuItem.Text = "前面に開く(&O) [選択部品のラベル設定を開く(&H)]";
            // 
            // m_selectedLabelEditorSplitDisplayMenuItem
            // 
            this.m_selectedLabelEditorSplitDisplayMenuItem.Name = "m_selectedLabelEditorSplitDisplayMenuItem";
            this.m_selectedLabelEditorSplitDisplayMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_selectedLabelEditorSplitDisplayMenuItem.Text = "上下に並べて開く(&V) [選択部品のラベル設定を開く(&H)]";
            // 
            // m_programEditorMenuItem
            // 
            this.m_programEditorMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_programEditorHeaderDisplayMenuItem,
            this.m_programEditorSplitDisplayMenuItem});
            this.m_programEditorMenuItem.Name = "m_programEditorMenuItem";
            this.m_programEditorMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_programEditorMenuItem.Text = "選択部品のプログラム本体を開く(&B)";
            // 
            // m_programEditorHeaderDisplayMenuItem
            // 
            this.m_programEditorHeaderDisplayMenuItem.Name = "m_programEditorHeaderDisplayMenuItem";
            this.m_programEditorHeaderDisplayMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_programEditorHeaderDisplayMenuItem.Text = "前面に開く(&O) [選択部品のプログラム本体を開く(&B)]";
            // 
            // m_programEditorSplitDisplayMenuItem
            // 
            this.m_programEditorSplitDisplayMenuItem.Name = "m_programEditorSplitDisplayMenuItem";
            this.m_programEditorSplitDisplayMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_programEditorSplitDisplayMenuItem.Text = "上下に並べて開く(&V) [選択部品のプログラム本体を開く(&B)]";
            // 
            // m_deviceCommentEditorMenuItem
            // 
            this.m_deviceCommentEditorMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_deviceCommentEditorHeaderDisplayMenuItem,
            this.m_deviceCommentEditorSplitDisplayMenuItem});
            this.m_deviceCommentEditorMenuItem.Name = "m_deviceCommentEditorMenuItem";
            this.m_deviceCommentEditorMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_deviceCommentEditorMenuItem.Text = "選択部品のデバイスコメント設定を開く(C)";
            // 
            // m_deviceCommentEditorHeaderDisplayMenuItem
            // 
            this.m_deviceCommentEditorHeaderDisplayMenuItem.Name = "m_deviceCommentEditorHeaderDisplayMenuItem";
            this.m_deviceCommentEditorHeaderDisplayMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_deviceCommentEditorHeaderDisplayMenuItem.Text = "前面に開く(&O) [(選択部品のデバイスコメント設定を開く(C)]";
            // 
            // m_deviceCommentEditorSplitDisplayMenuItem
            // 
            this.m_deviceCommentEditorSplitDisplayMenuItem.Name = "m_deviceCommentEditorSplitDisplayMenuItem";
            this.m_deviceCommentEditorSplitDisplayMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_deviceCommentEditorSplitDisplayMenuItem.Text = "上下に並べて開く(&V) [選択部品のデバイスコメント設定を開く(C)]";
            // 
            // m_labelEditorMenuItem
            // 
            this.m_labelEditorMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_labelEditorHeaderDisplayMenuItem,
            this.m_labelEditorSplitDisplayMenuItem});
            this.m_labelEditorMenuItem.Name = "m_labelEditorMenuItem";
            this.m_labelEditorMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_labelEditorMenuItem.Text = "ラベル設定を開く(&N)";
            // 
            // m_labelEditorHeaderDisplayMenuItem
            // 
            this.m_labelEditorHeaderDisplayMenuItem.Name = "m_labelEditorHeaderDisplayMenuItem";
            this.m_labelEditorHeaderDisplayMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_labelEditorHeaderDisplayMenuItem.Text = "前面に開く(&O) [ラベル設定を開く(&N)]";
            // 
            // m_labelEditorSplitDisplayMenuItem
            // 
            this.m_labelEditorSplitDisplayMenuItem.Name = "m_labelEditorSplitDisplayMenuItem";
            this.m_labelEditorSplitDisplayMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_labelEditorSplitDisplayMenuItem.Text = "上下に並べて開く(&V) [ラベル設定を開く(&N)]";
            // 
            // m_sfcZoomBackMenuItem
            // 
            this.m_sfcZoomBackMenuItem.Name = "m_sfcZoomBackMenuItem";
            this.m_sfcZoomBackMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_sfcZoomBackMenuItem.Text = "Zoom元ブロックを開く(&P)";
            // 
            // m_outlineMenuItem
            // 
            this.m_outlineMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_outlineOpenCloseMenuItem,
            this.m_allOutlineOpenCloseMenuItem,
            this.m_showOutlineColMenuItem,
            this.m_setGroupMenuItem,
            this.m_cancelGroupMenuItem});
            this.m_outlineMenuItem.Name = "m_outlineMenuItem";
            this.m_outlineMenuItem.Size = new System.Drawing.Size(304, 22);
            this.m_outlineMenuItem.Text = "アウトライン";
            // 
            // m_outlineOpenCloseMenuItem
            // 
            this.m_outlineOpenCloseMenuItem.Name = "m_outlineOpenCloseMenuItem";
            this.m_outlineOpenCloseMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_outlineOpenCloseMenuItem.Text = "アウトラインの展開/折りたたみ(&O)";
            // 
            // m_allOutlineOpenCloseMenuItem
            // 
            this.m_allOutlineOpenCloseMenuItem.Name = "m_allOutlineOpenCloseMenuItem";
            this.m_allOutlineOpenCloseMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_allOutlineOpenCloseMenuItem.Text = "全てのアウトラインの展開/折りたたみ(&A)";
            // 
            // m_showOutlineColMenuItem
            // 
            this.m_showOutlineColMenuItem.Name = "m_showOutlineColMenuItem";
            this.m_showOutlineColMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_showOutlineColMenuItem.Text = "アウトラインの表示/非表示(&D)";
            // 
            // m_setGroupMenuItem
            // 
            this.m_setGroupMenuItem.Name = "m_setGroupMenuItem";
            this.m_setGroupMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_setGroupMenuItem.Text = "グループ化(&G)";
            // 
            // m_cancelGroupMenuItem
            // 
            this.m_cancelGroupMenuItem.Name = "m_cancelGroupMenuItem";
            this.m_cancelGroupMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_cancelGroupMenuItem.Text = "グループ化解除(&R)";
            // 
            // m_toolStripSeparator14
            // 
            this.m_toolStripSeparator14.Name = "m_toolStripSeparator14";
            this.m_toolStripSeparator14.Size = new System.Drawing.Size(165, 6);
            // 
            // m_displayDeviceMenuItem
            // 
            this.m_displayDeviceMenuItem.Name = "m_displayDeviceMenuItem";
            this.m_displayDeviceMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_displayDeviceMenuItem.Text = "デバイス表示(&A)";
            // 
            // m_toolStripSeparator15
            // 
            this.m_toolStripSeparator15.Name = "m_toolStripSeparator15";
            this.m_toolStripSeparator15.Size = new System.Drawing.Size(165, 6);
            // 
            // m_fontSizeMenuItem
            // 
            this.m_fontSizeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_fontSizeToBigMenuItem,
            this.m_fontSizeToSmallMenuItem,
            this.m_fontSizeToAutoMenuItem});
            this.m_fontSizeMenuItem.Name = "m_displayDeviceMenuItem";
            this.m_fontSizeMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_fontSizeMenuItem.Text = "文字のサイズ(&X)";
            // 
            // m_fontSizeToBigMenuItem
            // 
            this.m_fontSizeToBigMenuItem.Name = "m_fontSizeToBigMenuItem";
            this.m_fontSizeToBigMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_fontSizeToBigMenuItem.Text = "大きくする(&B)";
            // 
            // m_fontSizeToSmallMenuItem
            // 
            this.m_fontSizeToSmallMenuItem.Name = "m_fontSizeToSmallMenuItem";
            this.m_fontSizeToSmallMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_fontSizeToSmallMenuItem.Text = "小さくする(&M)";
            // 
            // m_fontSizeToAutoMenuItem
            // 
            this.m_fontSizeToAutoMenuItem.Name = "m_fontSizeToAutoMenuItem";
            this.m_fontSizeToAutoMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_fontSizeToAutoMenuItem.Text = "自動調整(&A)";
            // 
            // m_IstDispRowSizeMenuItem
            // 
            this.m_IstDispRowSizeMenuItem.Name = "m_IstDispRowSizeMenuItem";
            this.m_IstDispRowSizeMenuItem.Size = new System.Drawing.Size(258, 22);
            this.m_IstDispRowSizeMenuItem.Text = "インラインSTの高さ変更(&F)...";
            // 
            // m_toolStripSeparator16
            // 
            this.m_toolStripSeparator16.Name = "m_toolStripSeparator16";
            this.m_toolStripSeparator16.Size = new System.Drawing.Size(165, 6);
            // 
            // m_deleteCommentMenuItem1
            // 
            this.m_deleteCommentMenuItem1.Name = "m_deleteCommentMenuItem1";
            this.m_deleteCommentMenuItem1.Size = new System.Drawing.Size(204, 22);
            this.m_deleteCommentMenuItem1.Text = "コメント削除(&D)";
            // 
            // m_toolStripSeparator9
            // 
            this.m_toolStripSeparator9.Name = "m_toolStripSeparator9";
            this.m_toolStripSeparator9.Size = new System.Drawing.Size(165, 6);
            // 
            // m_toolStripSeparator10
            // 
            this.m_toolStripSeparator10.Name = "m_toolStripSeparator10";
            this.m_toolStripSeparator10.Size = new System.Drawing.Size(165, 6);
            // 
            // m_toolStripSeparator11
            // 
            this.m_toolStripSeparator11.Name = "m_toolStripSeparator11";
            this.m_toolStripSeparator11.Size = new System.Drawing.Size(165, 6);
            // 
            // m_MonOnlineMenuItem
            // 
            this.m_MonOnlineMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MonMonitorStopMenuItem,
            this.m_MonMonitorDeviceAllMenuItem});
            this.m_MonOnlineMenuItem.Name = "m_MonOnlineMenuItem";
            this.m_MonOnlineMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_MonOnlineMenuItem.Text = "オンライン(&O)";
            // 
            // m_MonMonitorStopMenuItem
            // 
            this.m_MonMonitorStopMenuItem.Name = "m_MonMonitorStopMenuItem";
            this.m_MonMonitorStopMenuItem.Size = new System.Drawing.Size(154, 22);
            this.m_MonMonitorStopMenuItem.Text = "モニタ停止(&T)";
            // 
            // m_MonMonitorDeviceAllMenuItem
            // 
            this.m_MonMonitorDeviceAllMenuItem.Name = "m_MonMonitorDeviceAllMenuItem";
            this.m_MonMonitorDeviceAllMenuItem.Size = new System.Drawing.Size(154, 22);
            this.m_MonMonitorDeviceAllMenuItem.Text = "デバイス/バッファメモリ一括モニタ(&B)";
            // 
            // m_MonDebugMenuItem
            // 
            this.m_MonDebugMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MonModifyValMenuItem,
            this.m_DebugForcedIOMenuItem,
            this.m_DebugCondDeviceTestRegisterMenuItem,
            this.m_DebugCondDeviceTestConfirmMenuItem,
            this.m_DebugCondDeviceTestReleaseAllMenuItem});
            this.m_MonDebugMenuItem.Name = "m_MonDebugMenuItem";
            this.m_MonDebugMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_MonDebugMenuItem.Text = "デバッグ(&B)";
            // 
            // m_MonModifyValMenuItem
            // 
            this.m_MonModifyValMenuItem.Name = "m_MonModifyValMenuItem";
            this.m_MonModifyValMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_MonModifyValMenuItem.Text = "現在値変更(&M)";
            // 
            // m_DebugForcedIOMenuItem
            // 
            this.m_DebugForcedIOMenuItem.Name = "m_DebugForcedIOMenuItem";
            this.m_DebugForcedIOMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_DebugForcedIOMenuItem.Text = "強制入出力登録/解除(&F)...";
            // 
            // m_DebugCondDeviceTestRegisterMenuItem
            // 
            this.m_DebugCondDeviceTestRegisterMenuItem.Name = "m_DebugCondDeviceTestRegisterMenuItem";
            this.m_DebugCondDeviceTestRegisterMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_DebugCondDeviceTestRegisterMenuItem.Text = "実行条件付きデバイステスト登録(&R)";
            // 
            // m_DebugCondDeviceTestReleaseAllMenuItem
            // 
            this.m_DebugCondDeviceTestReleaseAllMenuItem.Name = "m_DebugCondDeviceTestReleaseAllMenuItem";
            this.m_DebugCondDeviceTestReleaseAllMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_DebugCondDeviceTestReleaseAllMenuItem.Text = "実行条件付きデバイステスト一括解除(&B)";
            // 
            // m_DebugCondDeviceTestConfirmMenuItem
            // 
            this.m_DebugCondDeviceTestConfirmMenuItem.Name = "m_DebugCondDeviceTestRegisterMenuItem";
            this.m_DebugCondDeviceTestConfirmMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_DebugCondDeviceTestConfirmMenuItem.Text = "実行条件付きデバイステスト登録確認/解除(&C)";
            // 
            // m_CommandHelpMenuItem
            // 
            this.m_CommandHelpMenuItem.Name = "m_CommandHelpMenuItem";
            this.m_CommandHelpMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_CommandHelpMenuItem.Text = "命令ヘルプを開く(&R)...";
            // 
            // m_nopTmpMenuItem
            // 
            this.m_nopTmpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_nopTmpExecMenuItem,
            this.m_nopTmpResetMenuItem,
            this.m_nopTmpApplyMenuItem,
            this.m_nopTmpStateMenuItem});
            this.m_nopTmpMenuItem.Name = "m_nopTmpMenuItem";
            this.m_nopTmpMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_nopTmpMenuItem.Text = "回路一時変更(&K)";
            // 
            // m_nopTmpExecMenuItem
            // 
            this.m_nopTmpExecMenuItem.Name = "m_nopTmpExecMenuItem";
            this.m_nopTmpExecMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_nopTmpExecMenuItem.Text = "回路一時変更(&K)";
            // 
            // m_nopTmpResetMenuItem
            // 
            this.m_nopTmpResetMenuItem.Name = "m_nopTmpResetMenuItem";
            this.m_nopTmpResetMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_nopTmpResetMenuItem.Text = "変更を元に戻す(&U)";
            // 
            // m_nopTmpApplyMenuItem
            // 
            this.m_nopTmpApplyMenuItem.Name = "m_nopTmpApplyMenuItem";
            this.m_nopTmpApplyMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_nopTmpApplyMenuItem.Text = "変更した回路を適用(&M)";
            // 
            // m_nopTmpStateMenuItem
            // 
            this.m_nopTmpStateMenuItem.Name = "m_nopTmpStateMenuItem";
            this.m_nopTmpStateMenuItem.Size = new System.Drawing.Size(204, 22);
            this.m_nopTmpStateMenuItem.Text = "回路一時変更一覧(&L)";
            // 
            // m_toolStripSeparator17
            // 
            this.m_toolStripSeparator17.Name = "m_toolStripSeparator17";
            this.m_toolStripSeparator17.Size = new System.Drawing.Size(165, 6);
            // 
            // m_LDInstructionImport
            // 
            this.m_LDInstructionImport.Name = "m_LDInstructionImport";
            this.m_LDInstructionImport.Size = new System.Drawing.Size(215, 22);
            this.m_LDInstructionImport.Text = "ファイルのインポート(&F)...";
            // 
            // m_LDInstructionExport
            // 
            this.m_LDInstructionExport.Name = "m_LDInstructionExport";
            this.m_LDInstructionExport.Size = new System.Drawing.Size(215, 22);
            this.m_LDInstructionExport.Text = "ファイルへエクスポート(&O)...";
            // 
            // m_toolStripSeparator18
            // 
            this.m_toolStripSeparator18.Name = "m_toolStripSeparator18";
            this.m_toolStripSeparator18.Size = new System.Drawing.Size(165, 6);
            // 
            // m_ImageClipMenuItem
            // 
            this.m_ImageClipMenuItem.Name = "m_ImageClipMenuItem";
            this.m_ImageClipMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_ImageClipMenuItem.Text = "イメージクリップ(&G)...";
            // 
            // m_ColumnWidthSetting
            // 
            this.m_ColumnWidthSetting.Name = "m_ColumnWidthSetting";
            this.m_ColumnWidthSetting.Size = new System.Drawing.Size(215, 22);
            this.m_ColumnWidthSetting.Text = "列幅(&M)...";
            // 
            // m_BatchRegisterWatchMenuItem
            // 
            this.m_BatchRegisterWatchMenuItem.Name = "m_BatchRegisterWatchMenuItem";
            this.m_BatchRegisterWatchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_BatchRegisterWatchMenuItem1,
            this.m_BatchRegisterWatchMenuItem2,
            this.m_BatchRegisterWatchMenuItem3,
            this.m_BatchRegisterWatchMenuItem4});
            this.m_BatchRegisterWatchMenuItem.Size = new System.Drawing.Size(305, 22);
            this.m_BatchRegisterWatchMenuItem.Text = "ウォッチウィンドウへ一括登録(&Z)";
            // 
            // m_BatchRegisterWatchMenuItem1
            // 
            this.m_BatchRegisterWatchMenuItem1.Name = "m_BatchRegisterWatchMenuItem1";
            this.m_BatchRegisterWatchMenuItem1.Size = new System.Drawing.Size(305, 22);
            this.m_BatchRegisterWatchMenuItem1.Text = "ウォッチウィンドウ1(一括登録)(&1)";
            //
            // m_BatchRegisterWatchMenuItem2
            //
            this.m_BatchRegisterWatchMenuItem2.Name = "m_BatchRegisterWatchMenuItem2";
            this.m_BatchRegisterWatchMenuItem2.Size = new System.Drawing.Size(305, 22);
            this.m_BatchRegisterWatchMenuItem2.Text = "ウォッチウィンドウ2(一括登録)(&2)";
            //
            // m_BatchRegisterWatchMenuItem3
            //
            this.m_BatchRegisterWatchMenuItem3.Name = "m_BatchRegisterWatchMenuItem3";
            this.m_BatchRegisterWatchMenuItem3.Size = new System.Drawing.Size(305, 22);
            this.m_BatchRegisterWatchMenuItem3.Text = "ウォッチウィンドウ3(一括登録)(&3)";
            //
            // m_BatchRegisterWatchMenuItem4
            //
            this.m_BatchRegisterWatchMenuItem4.Name = "m_BatchRegisterWatchMenuItem4";
            this.m_BatchRegisterWatchMenuItem4.Size = new System.Drawing.Size(305, 22);
            this.m_BatchRegisterWatchMenuItem4.Text = "ウォッチウィンドウ4(一括登録)(&4)";
            // 
            // m_contextIstMenuStrip
            // 
            this.m_contextIstMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_UndoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_RedoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IsttoolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_CutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CopyStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PaseteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IsttoolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_CommentOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_UnCommentOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IsttoolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_RegisterLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_DispTemplateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MaleTempteLeftMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MaleTempteRightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IsttoolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OpenLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ZoomHeaderOverLapLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ZoomHeaderTileVertLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OpenProgramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ZoomHeaderOverLapProgramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ZoomHeaderTileVertProgramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OpenDeviceCommentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OverLapDeviceCommentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TileVertDeviceCommentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OpenLabelSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ZoomHeaderOverLapLabelSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ZoomHeaderTileVertLabelSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OutLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OpenOutlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OpenOutLineAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ViewOutLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SearchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SeachdevMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SearchInstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SearchFindRepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SearchTextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IsttoolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_JumpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IsttoolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_CreateCrossRefMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CreateUsedDevListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CreateUsedDataFlowAnalysisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CreateUsedRegistBookMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IsttoolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.m_CreateUsedFBPropertyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CreateUsedFBPropertyManagementOnlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_CreateUsedFBPropertyManagementOfflineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IsttoolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_OnlineRegiSterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_AllDevReplaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OnlineRealTimeMonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OnlineWaveMonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OnlineOffMonFindMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ConvertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IsttoolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_OnlineRegiSterMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OnlineRegiSterMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OnlineRegiSterMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_OnlineRegiSterMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstBatchRegisterWatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstBatchRegisterWatchMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstBatchRegisterWatchMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstBatchRegisterWatchMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstBatchRegisterWatchMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextIstMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_contextIstMenuStrip
            // 
            this.m_contextIstMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_UndoMenuItem,
            this.m_RedoMenuItem,
            this.m_IsttoolStripSeparator1,
            this.m_CutMenuItem,
            this.m_CopyStripMenuItem,
            this.m_PaseteMenuItem,
            this.m_IsttoolStripSeparator2,
            this.m_CommentOutMenuItem,
            this.m_UnCommentOutMenuItem,
            this.m_IsttoolStripSeparator3,
            this.m_ConvertMenuItem,
            this.m_IsttoolStripSeparator8,
            this.m_RegisterLabelMenuItem,
            this.m_DispTemplateMenuItem,
            this.m_MaleTempteLeftMenuItem,
            this.m_MaleTempteRightMenuItem,
            this.m_IsttoolStripSeparator4,
            this.m_ViewMenuItem,
            this.m_SearchMenuItem,
            this.m_IsttoolStripSeparator5,
            this.m_CreateCrossRefMenuItem,
            this.m_CreateUsedDevListMenuItem,
            this.m_CreateUsedDataFlowAnalysisMenuItem,
            this.m_CreateUsedRegistBookMarkMenuItem,
            this.m_IsttoolStripSeparator9,
            this.m_CreateUsedFBPropertyMenuItem,
            this.m_CreateUsedFBPropertyManagementOnlineMenuItem,
            this.m_CreateUsedFBPropertyManagementOfflineMenuItem,
            this.m_IsttoolStripSeparator7,
            this.m_OnlineRegiSterMenuItem,
            this.m_IstBatchRegisterWatchMenuItem,
            this.m_AllDevReplaceMenuItem,
            this.m_OnlineRealTimeMonitorMenuItem,
            this.m_OnlineWaveMonitorMenuItem,
            this.m_OnlineOffMonFindMenuItem});
            this.m_contextIstMenuStrip.Name = "contextMenuStrip1";
            this.m_contextIstMenuStrip.Size = new System.Drawing.Size(250, 436);
            // 
            // m_UndoMenuItem
            // 
            this.m_UndoMenuItem.Name = "m_UndoMenuItem";
            this.m_UndoMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_UndoMenuItem.Text = "元に戻す（&U）";
            // 
            // m_RedoMenuItem
            // 
            this.m_RedoMenuItem.Name = "m_RedoMenuItem";
            this.m_RedoMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_RedoMenuItem.Text = "やり直し(&R)";
            //
            // m_IsttoolStripSeparator1
            //
            this.m_IsttoolStripSeparator1.Name = "m_IsttoolStripSeparator1";
            this.m_IsttoolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            // 
            // m_CutMenuItem
            //
            this.m_CutMenuItem.Name = "m_CutMenuItem";
            this.m_CutMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_CutMenuItem.Text = "切り取り(&T)";
            //
            // m_CopyStripMenuItem
            //
            this.m_CopyStripMenuItem.Name = "m_CopyStripMenuItem";
            this.m_CopyStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_CopyStripMenuItem.Text = "コピー(&C)";
            //
            // m_PaseteMenuItem
            //
            this.m_PaseteMenuItem.Name = "m_PaseteMenuItem";
            this.m_PaseteMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_PaseteMenuItem.Text = "貼り付け(&P)";
            //
            // m_IsttoolStripSeparator2
            //
            this.m_IsttoolStripSeparator2.Name = "m_IsttoolStripSeparator2";
            this.m_IsttoolStripSeparator2.Size = new System.Drawing.Size(246, 6);
            // 
            // m_CommentOutMenuItem
            // 
            this.m_CommentOutMenuItem.Name = "m_CommentOutMenuItem";
            this.m_CommentOutMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_CommentOutMenuItem.Text = "選択範囲のコメント化(&O)";
            //
            // m_UnCommentOutMenuItem
            //
            this.m_UnCommentOutMenuItem.Name = "m_UnCommentOutMenuItem";
            this.m_UnCommentOutMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_UnCommentOutMenuItem.Text = "選択範囲のコメント解除(&M)";
            // 
            // m_IsttoolStripSeparator3
            // 
            this.m_IsttoolStripSeparator3.Name = "m_IsttoolStripSeparator3";
            this.m_IsttoolStripSeparator3.Size = new System.Drawing.Size(246, 6);
            // 
            // m_ConvertMenuItem
            // 
            this.m_ConvertMenuItem.Name = "m_ConvertMenuItem";
            this.m_ConvertMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_ConvertMenuItem.Text = "変換(&B)";
            // 
            // m_IsttoolStripSeparator8
            // 
            this.m_IsttoolStripSeparator8.Name = "m_IsttoolStripSeparator8";
            this.m_IsttoolStripSeparator8.Size = new System.Drawing.Size(246, 6);
            // 
            // m_RegisterLabelMenuItem
            // 
            this.m_RegisterLabelMenuItem.Name = "m_RegisterLabelMenuItem";
            this.m_RegisterLabelMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_RegisterLabelMenuItem.Text = "ラベルを登録する(&L)...";
            //
            // m_DispTemplateMenuItem
            //
            this.m_DispTemplateMenuItem.Name = "m_DispTemplateMenuItem";
            this.m_DispTemplateMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_DispTemplateMenuItem.Text = "テンプレート表示(&E)";
            //
            // m_MaleTempteLeftMenuItem
            //
            this.m_MaleTempteLeftMenuItem.Name = "m_MaleTempteLeftMenuItem";
            this.m_MaleTempteLeftMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_MaleTempteLeftMenuItem.Text = "テンプレートの引数選択(左)(&F)";
            //
            // m_MaleTempteRightMenuItem
            //
            this.m_MaleTempteRightMenuItem.Name = "m_MaleTempteRightMenuItem";
            this.m_MaleTempteRightMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_MaleTempteRightMenuItem.Text = "テンプレートの引数選択(右)(&G)";
            //
            // m_IsttoolStripSeparator4
            //
            this.m_IsttoolStripSeparator4.Name = "m_IsttoolStripSeparator4";
            this.m_IsttoolStripSeparator4.Size = new System.Drawing.Size(246, 6);
            // 
            // m_ViewMenuItem
            // 
            this.m_ViewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_OpenLabelMenuItem,
            this.m_OpenProgramMenuItem,
            this.m_OpenLabelSettingMenuItem,
            this.m_OpenDeviceCommentMenuItem,
            this.m_OutLineMenuItem});
            this.m_ViewMenuItem.Name = "m_ViewMenuItem";
            this.m_ViewMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_ViewMenuItem.Text = "表示(&V)";
            //
            // m_OpenLabelMenuItem
            //
            this.m_OpenLabelMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ZoomHeaderOverLapLabelMenuItem,
            this.m_ZoomHeaderTileVertLabelMenuItem});
            this.m_OpenLabelMenuItem.Name = "m_OpenLabelMenuItem";
            this.m_OpenLabelMenuItem.Size = new System.Drawing.Size(251, 22);
            this.m_OpenLabelMenuItem.Text = "選択部品のラベル設定を開く(&H)";
            //
            // m_ZoomHeaderOverLapLabelMenuItem
            //
            this.m_ZoomHeaderOverLapLabelMenuItem.Name = "m_ZoomHeaderOverLapLabelMenuItem";
            this.m_ZoomHeaderOverLapLabelMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_ZoomHeaderOverLapLabelMenuItem.Text = "前面に開く(&O)";
            //
            // m_ZoomHeaderTileVertLabelMenuItem
            //
            this.m_ZoomHeaderTileVertLabelMenuItem.Name = "m_ZoomHeaderTileVertLabelMenuItem";
            this.m_ZoomHeaderTileVertLabelMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_ZoomHeaderTileVertLabelMenuItem.Text = "上下に並べて開く(&V)";
            //
            // m_OpenProgramMenuItem
            //
            this.m_OpenProgramMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ZoomHeaderOverLapProgramMenuItem,
            this.m_ZoomHeaderTileVertProgramMenuItem});
            this.m_OpenProgramMenuItem.Name = "m_OpenProgramMenuItem";
            this.m_OpenProgramMenuItem.Size = new System.Drawing.Size(251, 22);
            this.m_OpenProgramMenuItem.Text = "選択部品のプログラムを開く(&D)";
            //
            // m_ZoomHeaderOverLapProgramMenuItem
            //
            this.m_ZoomHeaderOverLapProgramMenuItem.Name = "m_ZoomHeaderOverLapProgramMenuItem";
            this.m_ZoomHeaderOverLapProgramMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_ZoomHeaderOverLapProgramMenuItem.Text = "前面に開く(&O)";
            //
            // m_ZoomHeaderTileVertProgramMenuItem
            //
            this.m_ZoomHeaderTileVertProgramMenuItem.Name = "m_ZoomHeaderTileVertProgramMenuItem";
            this.m_ZoomHeaderTileVertProgramMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_ZoomHeaderTileVertProgramMenuItem.Text = "上下に並べて開く(&V)";
            //
            // m_OpenDeviceCommentMenuItem
            //
            this.m_OpenDeviceCommentMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_OverLapDeviceCommentMenuItem,
            this.m_TileVertDeviceCommentMenuItem});
            this.m_OpenDeviceCommentMenuItem.Name = "m_OpenDeviceCommentMenuItem";
            this.m_OpenDeviceCommentMenuItem.Size = new System.Drawing.Size(251, 22);
            this.m_OpenDeviceCommentMenuItem.Text = "選択部品のデバイスコメント設定を開く(&C)";
            //
            // m_OverLapDeviceCommentMenuItem
            //
            this.m_OverLapDeviceCommentMenuItem.Name = "m_OverLapDeviceCommentMenuItem";
            this.m_OverLapDeviceCommentMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_OverLapDeviceCommentMenuItem.Text = "前面に開く(&O)";
            //
            // m_TileVertDeviceCommentMenuItem
            //
            this.m_TileVertDeviceCommentMenuItem.Name = "m_TileVertDeviceCommentMenuItem";
            this.m_TileVertDeviceCommentMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_TileVertDeviceCommentMenuItem.Text = "上下に並べて開く(&V)";
            //
            // m_OpenLabelSettingMenuItem
            //
            this.m_OpenLabelSettingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ZoomHeaderOverLapLabelSettingMenuItem,
            this.m_ZoomHeaderTileVertLabelSettingMenuItem});
            this.m_OpenLabelSettingMenuItem.Name = "m_OpenLabelSettingMenuItem";
            this.m_OpenLabelSettingMenuItem.Size = new System.Drawing.Size(251, 22);
            this.m_OpenLabelSettingMenuItem.Text = "ラベル設定を開く(&N)";
            //
            // m_ZoomHeaderOverLapLabelSettingMenuItem
            //
            this.m_ZoomHeaderOverLapLabelSettingMenuItem.Name = "m_ZoomHeaderOverLapLabelSettingMenuItem";
            this.m_ZoomHeaderOverLapLabelSettingMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_ZoomHeaderOverLapLabelSettingMenuItem.Text = "前面に開く(&O)";
            //
            // m_ZoomHeaderTileVertLabelSettingMenuItem
            //
            this.m_ZoomHeaderTileVertLabelSettingMenuItem.Name = "m_ZoomHeaderTileVertLabelSettingMenuItem";
            this.m_ZoomHeaderTileVertLabelSettingMenuItem.Size = new System.Drawing.Size(190, 22);
            this.m_ZoomHeaderTileVertLabelSettingMenuItem.Text = "上下に並べて開く(&V)";
            //
            // m_OutLineMenuItem
            //
            this.m_OutLineMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_OpenOutlineMenuItem,
            this.m_OpenOutLineAllMenuItem,
            this.m_ViewOutLineMenuItem});
            this.m_OutLineMenuItem.Name = "m_OutLineMenuItem";
            this.m_OutLineMenuItem.Size = new System.Drawing.Size(251, 22);
            this.m_OutLineMenuItem.Text = "アウトライン(&L)";
            //
            // m_OpenOutlineMenuItem
            //
            this.m_OpenOutlineMenuItem.Name = "m_OpenOutlineMenuItem";
            this.m_OpenOutlineMenuItem.Size = new System.Drawing.Size(315, 22);
            this.m_OpenOutlineMenuItem.Text = "アウトラインの展開/折りたたみ(&O)";
            //
            // m_OpenOutLineAllMenuItem
            //
            this.m_OpenOutLineAllMenuItem.Name = "m_OpenOutLineAllMenuItem";
            this.m_OpenOutLineAllMenuItem.Size = new System.Drawing.Size(315, 22);
            this.m_OpenOutLineAllMenuItem.Text = "すべてのアウトラインの展開/折りたたみ(&A)";
            //
            // m_ViewOutLineMenuItem
            //
            this.m_ViewOutLineMenuItem.Name = "m_ViewOutLineMenuItem";
            this.m_ViewOutLineMenuItem.Size = new System.Drawing.Size(315, 22);
            this.m_ViewOutLineMenuItem.Text = "アウトラインの表示/非表示(&T)";
            // 
            // m_SearchMenuItem
            // 
            this.m_SearchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_SeachdevMenuItem,
            this.m_SearchInstMenuItem,
            this.m_SearchFindRepMenuItem,
            this.m_SearchTextMenuItem,
            this.m_IsttoolStripSeparator6,
            this.m_JumpMenuItem});
            this.m_SearchMenuItem.Name = "m_SearchMenuItem";
            this.m_SearchMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_SearchMenuItem.Text = "検索(&N)";
            //
            // m_SeachdevMenuItem
            //
            this.m_SeachdevMenuItem.Name = "m_SeachdevMenuItem";
            this.m_SeachdevMenuItem.Size = new System.Drawing.Size(178, 22);
            this.m_SeachdevMenuItem.Text = "デバイス検索(&D)";
            //
            // m_SearchInstMenuItem
            //
            this.m_SearchInstMenuItem.Name = "m_SearchInstMenuItem";
            this.m_SearchInstMenuItem.Size = new System.Drawing.Size(178, 22);
            this.m_SearchInstMenuItem.Text = "命令検索(&U)";
            //
            // m_SearchFindRepMenuItem
            //
            this.m_SearchFindRepMenuItem.Name = "m_SearchFindRepMenuItem";
            this.m_SearchFindRepMenuItem.Size = new System.Drawing.Size(178, 22);
            this.m_SearchFindRepMenuItem.Text = "接点コイル検索(&C)";
            //
            // m_SearchTextMenuItem
            //
            this.m_SearchTextMenuItem.Name = "m_SearchTextMenuItem";
            this.m_SearchTextMenuItem.Size = new System.Drawing.Size(178, 22);
            this.m_SearchTextMenuItem.Text = "文字列検索(&F)";
            //
            // m_IsttoolStripSeparator6
            //
            this.m_IsttoolStripSeparator6.Name = "m_IsttoolStripSeparator6";
            this.m_IsttoolStripSeparator6.Size = new System.Drawing.Size(175, 6);
            // 
            // m_JumpMenuItem
            //
            this.m_JumpMenuItem.Name = "m_JumpMenuItem";
            this.m_JumpMenuItem.Size = new System.Drawing.Size(178, 22);
            this.m_JumpMenuItem.Text = "ジャンプ(&J)";
            //
            // m_IsttoolStripSeparator5
            //
            this.m_IsttoolStripSeparator5.Name = "m_IsttoolStripSeparator5";
            this.m_IsttoolStripSeparator5.Size = new System.Drawing.Size(246, 6);
            // 
            // m_CreateCrossRefMenuItem
            //
            this.m_CreateCrossRefMenuItem.Name = "m_CreateCrossRefMenuItem";
            this.m_CreateCrossRefMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_CreateCrossRefMenuItem.Text = "クロスリファレンス(&S)";
            //
            // m_CreateUsedDevListMenuItem
            //
            this.m_CreateUsedDevListMenuItem.Name = "m_CreateUsedDevListMenuItem";
            this.m_CreateUsedDevListMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_CreateUsedDevListMenuItem.Text = "デバイス使用一覧(&I)";
            //
            // m_CreateUsedDataFlowAnalysisMenuItem
            //
            this.m_CreateUsedDataFlowAnalysisMenuItem.Name = "m_CreateUsedDataFlowAnalysisMenuItem";
            this.m_CreateUsedDataFlowAnalysisMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_CreateUsedDataFlowAnalysisMenuItem.Text = "データフロー解析(&D)";
            //
            // m_CreateUsedRegistBookMarkMenuItem
            //
            this.m_CreateUsedRegistBookMarkMenuItem.Name = "m_CreateUsedRegistBookMarkMenuItem";
            this.m_CreateUsedRegistBookMarkMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_CreateUsedRegistBookMarkMenuItem.Text = "ブックマーク(&K)";
            //
            // m_IsttoolStripSeparator9
            //
            this.m_IsttoolStripSeparator9.Name = "m_IsttoolStripSeparator9";
            this.m_IsttoolStripSeparator9.Size = new System.Drawing.Size(246, 6);
            //
            // m_CreateUsedFBPropertyMenuItem
            //
            this.m_CreateUsedFBPropertyMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_CreateUsedFBPropertyManagementOnlineMenuItem,
            this.m_CreateUsedFBPropertyManagementOfflineMenuItem});
            this.m_CreateUsedFBPropertyMenuItem.Name = "m_CreateUsedFBPropertyMenuItem";
            this.m_CreateUsedFBPropertyMenuItem.Text = "FBプロパティ管理(&F)";
            //
            // m_CreateUsedFBPropertyManagementOnlineMenuItem
            //
            this.m_CreateUsedFBPropertyManagementOnlineMenuItem.Name = "m_CreateUsedFBPropertyManagementOnlineMenuItem";
            this.m_CreateUsedFBPropertyManagementOnlineMenuItem.Text = "FBプロパティ管理(オンライン)(&O)";
            //
            // m_CreateUsedFBPropertyManagementOfflineMenuItem
            //
            this.m_CreateUsedFBPropertyManagementOfflineMenuItem.Name = "m_CreateUsedFBPropertyManagementOfflineMenuItem";
            this.m_CreateUsedFBPropertyManagementOfflineMenuItem.Text = "FBプロパティ管理(オフライン)(&F)";
            // 
            // m_IsttoolStripSeparator7
            // 
            this.m_IsttoolStripSeparator7.Name = "m_IsttoolStripSeparator7";
            this.m_IsttoolStripSeparator7.Size = new System.Drawing.Size(246, 6);
            // 
            // m_OnlineRegiSterMenuItem
            // 
            this.m_OnlineRegiSterMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_OnlineRegiSterMenuItem1,
            this.m_OnlineRegiSterMenuItem2,
            this.m_OnlineRegiSterMenuItem3,
            this.m_OnlineRegiSterMenuItem4});
            this.m_OnlineRegiSterMenuItem.Name = "m_OnlineRegiSterMenuItem";
            this.m_OnlineRegiSterMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_OnlineRegiSterMenuItem.Text = "ウォッチウィンドウへ登録(&H)";
            //
            // m_AllDevReplaceMenuItem
            //
            this.m_AllDevReplaceMenuItem.Name = "m_AllDevReplaceMenuItem";
            this.m_AllDevReplaceMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_AllDevReplaceMenuItem.Text = "デバイス一括置換へ登録(&A)";
            //
            // m_OnlineRealTimeMonitorMenuItem
            //
            this.m_OnlineRealTimeMonitorMenuItem.Name = "m_OnlineRealTimeMonitorMenuItem";
            this.m_OnlineRealTimeMonitorMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_OnlineRealTimeMonitorMenuItem.Text = "リアルタイムモニタ機能(&A)...";
            this.m_OnlineRealTimeMonitorMenuItem.Visible = false;
            //
            // m_OnlineWaveMonitorMenuItem
            //
            this.m_OnlineWaveMonitorMenuItem.Name = "m_OnlineWaveMonitorMenuItem";
            this.m_OnlineWaveMonitorMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_OnlineWaveMonitorMenuItem.Text = "波形表示(&W)...";
            //
            // m_OnlineOffMonFindMenuItem
            //
            this.m_OnlineOffMonFindMenuItem.Name = "m_OnlineOffMonFindMenuItem";
            this.m_OnlineOffMonFindMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_OnlineOffMonFindMenuItem.Text = "変化点検索(&L)";
            // 
            // m_IstBatchRegisterWatchMenuItem
            // 
            this.m_IstBatchRegisterWatchMenuItem.Name = "m_IstBatchRegisterWatchMenuItem";
            this.m_IstBatchRegisterWatchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_IstBatchRegisterWatchMenuItem1,
            this.m_IstBatchRegisterWatchMenuItem2,
            this.m_IstBatchRegisterWatchMenuItem3,
            this.m_IstBatchRegisterWatchMenuItem4});
            this.m_IstBatchRegisterWatchMenuItem.Size = new System.Drawing.Size(249, 22);
            this.m_IstBatchRegisterWatchMenuItem.Text = "ウォッチウィンドウへ一括登録(&Z)";
            // 
            // m_IstBatchRegisterWatchMenuItem1
            // 
            this.m_IstBatchRegisterWatchMenuItem1.Name = "m_IstBatchRegisterWatchMenuItem1";
            this.m_IstBatchRegisterWatchMenuItem1.Size = new System.Drawing.Size(249, 22);
            this.m_IstBatchRegisterWatchMenuItem1.Text = "ウォッチウィンドウ1(一括登録)(&1)";
            //
            // m_IstBatchRegisterWatchMenuItem2
            //
            this.m_IstBatchRegisterWatchMenuItem2.Name = "m_IstBatchRegisterWatchMenuItem2";
            this.m_IstBatchRegisterWatchMenuItem2.Size = new System.Drawing.Size(249, 22);
            this.m_IstBatchRegisterWatchMenuItem2.Text = "ウォッチウィンドウ2(一括登録)(&2)";
            //
            // m_IstBatchRegisterWatchMenuItem3
            //
            this.m_IstBatchRegisterWatchMenuItem3.Name = "m_IstBatchRegisterWatchMenuItem3";
            this.m_IstBatchRegisterWatchMenuItem3.Size = new System.Drawing.Size(249, 22);
            this.m_IstBatchRegisterWatchMenuItem3.Text = "ウォッチウィンドウ3(一括登録)(&3)";
            //
            // m_IstBatchRegisterWatchMenuItem4
            //
            this.m_IstBatchRegisterWatchMenuItem4.Name = "m_IstBatchRegisterWatchMenuItem4";
            this.m_IstBatchRegisterWatchMenuItem4.Size = new System.Drawing.Size(249, 22);
            this.m_IstBatchRegisterWatchMenuItem4.Text = "ウォッチウィンドウ4(一括登録)(&4)";
            // 
            // m_contextIstFocusMenu
            //
            this.m_contextIstFocusMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_LadderUndoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_LadderRedoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstFocusSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_LadderCutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_LadderCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_LadderPasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstFocusSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ISTConvertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstFocusSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ISTCrossRefMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTDevListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTDataFlowAnalysisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTRegistBookMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstFocusSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ISTFBPropertyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTFBPropertyOnlineManagementMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTFBPropertyOfflineManagementMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstFocusSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ISTAddWatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTAddDevMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTRealTimeMonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTWaveMonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTAddWatchMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTAddWatchMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTAddWatchMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTAddWatchMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTIstDispRowSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstFocusSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ISTBatchRegisterWatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTBatchRegisterWatchMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTBatchRegisterWatchMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTBatchRegisterWatchMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTBatchRegisterWatchMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextIstFocusMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_contextIstFocusMenu
            // 
            this.m_contextIstFocusMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_LadderUndoMenuItem,
            this.m_LadderRedoMenuItem,
            this.IstFocusSeparator1,
            this.m_LadderCutMenuItem,
            this.m_LadderCopyMenuItem,
            this.m_LadderPasteMenuItem,
            this.IstFocusSeparator2,
            this.m_ISTConvertMenuItem,
            this.IstFocusSeparator3,
            this.m_ISTIstDispRowSizeMenuItem,
            this.IstFocusSeparator6,
            this.m_ISTCrossRefMenuItem,
            this.m_ISTDevListMenuItem,
            this.m_ISTDataFlowAnalysisMenuItem,
            this.m_ISTRegistBookMarkMenuItem,
            this.IstFocusSeparator4,
            this.m_ISTFBPropertyMenuItem,
            this.m_ISTFBPropertyOnlineManagementMenuItem,
            this.m_ISTFBPropertyOfflineManagementMenuItem,
            this.IstFocusSeparator5,
            this.m_ISTAddWatchMenuItem,
            this.m_ISTBatchRegisterWatchMenuItem,
            this.m_ISTAddDevMenuItem,
            this.m_ISTRealTimeMonitorMenuItem,
            this.m_ISTWaveMonitorMenuItem});
            this.m_contextIstFocusMenu.Name = "m_contextIstFocusMenu";
            this.m_contextIstFocusMenu.Size = new System.Drawing.Size(240, 270);
            // 
            // m_LadderUndoMenuItem
            // 
            this.m_LadderUndoMenuItem.Name = "m_LadderUndoMenuItem";
            this.m_LadderUndoMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_LadderUndoMenuItem.Text = "元に戻す(&U)";
            // 
            // m_LadderRedoMenuItem
            // 
            this.m_LadderRedoMenuItem.Name = "m_LadderRedoMenuItem";
            this.m_LadderRedoMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_LadderRedoMenuItem.Text = "やり直し(&R)";
            // 
            // IstFocusSeparator1
            // 
            this.IstFocusSeparator1.Name = "IstFocusSeparator1";
            this.IstFocusSeparator1.Size = new System.Drawing.Size(236, 6);
            // 
            // m_LadderCutMenuItem
            // 
            this.m_LadderCutMenuItem.Name = "m_LadderCutMenuItem";
            this.m_LadderCutMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_LadderCutMenuItem.Text = "切り取り(&T)";
            // 
            // m_LadderCopyMenuItem
            // 
            this.m_LadderCopyMenuItem.Name = "m_LadderCopyMenuItem";
            this.m_LadderCopyMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_LadderCopyMenuItem.Text = "コピー(&C)";
            // 
            // m_LadderPasteMenuItem
            // 
            this.m_LadderPasteMenuItem.Name = "m_LadderPasteMenuItem";
            this.m_LadderPasteMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_LadderPasteMenuItem.Text = "貼り付け(&P)";
            // 
            // IstFocusSeparator2
            // 
            this.IstFocusSeparator2.Name = "IstFocusSeparator2";
            this.IstFocusSeparator2.Size = new System.Drawing.Size(236, 6);
            // 
            // m_ISTConvertMenuItem
            // 
            this.m_ISTConvertMenuItem.Name = "m_ISTConvertMenuItem";
            this.m_ISTConvertMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTConvertMenuItem.Text = "変換(&B)";
            // 
            // IstFocusSeparator3
            // 
            this.IstFocusSeparator3.Name = "IstFocusSeparator3";
            this.IstFocusSeparator3.Size = new System.Drawing.Size(236, 6);
            // 
            // m_ISTCrossRefMenuItem
            // 
            this.m_ISTCrossRefMenuItem.Name = "m_ISTCrossRefMenuItem";
            this.m_ISTCrossRefMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTCrossRefMenuItem.Text = "クロスリファレンス(&S)";
            // 
            // m_ISTDevListMenuItem
            // 
            this.m_ISTDevListMenuItem.Name = "m_ISTDevListMenuItem";
            this.m_ISTDevListMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTDevListMenuItem.Text = "デバイス使用一覧(&I)";
            // 
            // m_ISTDataFlowAnalysisMenuItem
            // 
            this.m_ISTDataFlowAnalysisMenuItem.Name = "m_ISTDataFlowAnalysisMenuItem";
            this.m_ISTDataFlowAnalysisMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTDataFlowAnalysisMenuItem.Text = "データフロー解析(&D)";
            // 
            // m_ISTRegistBookMarkMenuItem
            // 
            this.m_ISTRegistBookMarkMenuItem.Name = "m_ISTRegistBookMarkMenuItem";
            this.m_ISTRegistBookMarkMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTRegistBookMarkMenuItem.Text = "ブックマーク(&M)";
            // 
            // IstFocusSeparator4
            // 
            this.IstFocusSeparator4.Name = "IstFocusSeparator4";
            this.IstFocusSeparator4.Size = new System.Drawing.Size(236, 6);
            // 
            // m_ISTFBPropertyMenuItem
            // 
            this.m_ISTFBPropertyMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ISTFBPropertyOnlineManagementMenuItem,
            this.m_ISTFBPropertyOfflineManagementMenuItem});
            this.m_ISTFBPropertyMenuItem.Name = "m_ISTFBPropertyMenuItem";
            this.m_ISTFBPropertyMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTFBPropertyMenuItem.Text = "FBプロパティ(&Y)";
            // 
            // m_ISTFBPropertyOnlineManagementMenuItem
            //
            this.m_ISTFBPropertyOnlineManagementMenuItem.Name = "m_ISTFBPropertyOnlineManagementMenuItem";
            this.m_ISTFBPropertyOnlineManagementMenuItem.Size = new System.Drawing.Size(208, 22);
            this.m_ISTFBPropertyOnlineManagementMenuItem.Text = "FBプロパティ管理(オンライン)(&F)";
            //
            // m_ISTFBPropertyOfflineManagementMenuItem
            //
            this.m_ISTFBPropertyOfflineManagementMenuItem.Name = "m_ISTFBPropertyOfflineManagementMenuItem";
            this.m_ISTFBPropertyOfflineManagementMenuItem.Size = new System.Drawing.Size(208, 22);
            this.m_ISTFBPropertyOfflineManagementMenuItem.Text = "FBプロパティ管理(オフライン)(&P)";
            // 
            // IstFocusSeparator5
            // 
            this.IstFocusSeparator5.Name = "IstFocusSeparator5";
            this.IstFocusSeparator5.Size = new System.Drawing.Size(236, 6);
            // 
            // m_ISTAddWatchMenuItem
            // 
            this.m_ISTAddWatchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ISTAddWatchMenuItem1,
            this.m_ISTAddWatchMenuItem2,
            this.m_ISTAddWatchMenuItem3,
            this.m_ISTAddWatchMenuItem4});
            this.m_ISTAddWatchMenuItem.Name = "m_ISTAddWatchMenuItem";
            this.m_ISTAddWatchMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTAddWatchMenuItem.Text = "ウオッチウィンドウへ登録(&H)";
            //
            // m_ISTAddDevMenuItem
            //
            this.m_ISTAddDevMenuItem.Name = "m_ISTAddDevMenuItem";
            this.m_ISTAddDevMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTAddDevMenuItem.Text = "デバイス一括へ登録(&A)";
            //
            // m_ISTRealTimeMonitorMenuItem
            //
            this.m_ISTRealTimeMonitorMenuItem.Name = "m_ISTRealTimeMonitorMenuItem";
            this.m_ISTRealTimeMonitorMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTRealTimeMonitorMenuItem.Text = "リアルタイムモニタ機能(&A)...";
            this.m_ISTRealTimeMonitorMenuItem.Visible = false;
            //
            // m_ISTWaveMonitorMenuItem
            //
            this.m_ISTWaveMonitorMenuItem.Name = "m_ISTWaveMonitorMenuItem";
            this.m_ISTWaveMonitorMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_ISTWaveMonitorMenuItem.Text = "波形表示(&W)...";
            //
            // m_ISTAddWatchMenuItem1
            //
            this.m_ISTAddWatchMenuItem1.Name = "m_ISTAddWatchMenuItem1";
            this.m_ISTAddWatchMenuItem1.Size = new System.Drawing.Size(208, 22);
            this.m_ISTAddWatchMenuItem1.Text = "ウォッチウィンドウ1(&1)";
            //
            // m_ISTAddWatchMenuItem2
            //
            this.m_ISTAddWatchMenuItem2.Name = "m_ISTAddWatchMenuItem2";
            this.m_ISTAddWatchMenuItem2.Size = new System.Drawing.Size(208, 22);
            this.m_ISTAddWatchMenuItem2.Text = "ウォッチウィンドウ2(&2)";
            //
            // m_ISTAddWatchMenuItem3
            //
            this.m_ISTAddWatchMenuItem3.Name = "m_ISTAddWatchMenuItem3";
            this.m_ISTAddWatchMenuItem3.Size = new System.Drawing.Size(208, 22);
            this.m_ISTAddWatchMenuItem3.Text = "ウォッチウィンドウ3(&3)";
            //
            // m_ISTAddWatchMenuItem4
            //
            this.m_ISTAddWatchMenuItem4.Name = "m_ISTAddWatchMenuItem4";
            this.m_ISTAddWatchMenuItem4.Size = new System.Drawing.Size(208, 22);
            this.m_ISTAddWatchMenuItem4.Text = "ウォッチウィンドウ4(&4)";
            // 
            // m_ISTIstDispRowSizeMenuItem
            // 
            this.m_ISTIstDispRowSizeMenuItem.Name = "m_ISTIstDispRowSizeMenuItem";
            this.m_ISTIstDispRowSizeMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTIstDispRowSizeMenuItem.Text = "インラインSTの高さ変更(&F)...";
            // 
            // IstFocusSeparator6
            // 
            this.IstFocusSeparator6.Name = "IstFocusSeparator6";
            this.IstFocusSeparator6.Size = new System.Drawing.Size(236, 6);
            // 
            // m_ISTBatchRegisterWatchMenuItem
            // 
            this.m_ISTBatchRegisterWatchMenuItem.Name = "m_ISTBatchRegisterWatchMenuItem";
            this.m_ISTBatchRegisterWatchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ISTBatchRegisterWatchMenuItem1,
            this.m_ISTBatchRegisterWatchMenuItem2,
            this.m_ISTBatchRegisterWatchMenuItem3,
            this.m_ISTBatchRegisterWatchMenuItem4});
            this.m_ISTBatchRegisterWatchMenuItem.Size = new System.Drawing.Size(239, 22);
            this.m_ISTBatchRegisterWatchMenuItem.Text = "ウォッチウィンドウへ一括登録(&Z)";
            // 
            // m_ISTBatchRegisterWatchMenuItem1
            // 
            this.m_ISTBatchRegisterWatchMenuItem1.Name = "m_ISTBatchRegisterWatchMenuItem1";
            this.m_ISTBatchRegisterWatchMenuItem1.Size = new System.Drawing.Size(208, 22);
            this.m_ISTBatchRegisterWatchMenuItem1.Text = "ウォッチウィンドウ1(一括登録)(&1)";
            //
            // m_ISTBatchRegisterWatchMenuItem2
            //
            this.m_ISTBatchRegisterWatchMenuItem2.Name = "m_ISTBatchRegisterWatchMenuItem2";
            this.m_ISTBatchRegisterWatchMenuItem2.Size = new System.Drawing.Size(208, 22);
            this.m_ISTBatchRegisterWatchMenuItem2.Text = "ウォッチウィンドウ2(一括登録)(&2)";
            //
            // m_ISTBatchRegisterWatchMenuItem3
            //
            this.m_ISTBatchRegisterWatchMenuItem3.Name = "m_ISTBatchRegisterWatchMenuItem3";
            this.m_ISTBatchRegisterWatchMenuItem3.Size = new System.Drawing.Size(208, 22);
            this.m_ISTBatchRegisterWatchMenuItem3.Text = "ウォッチウィンドウ3(一括登録)(&3)";
            //
            // m_ISTBatchRegisterWatchMenuItem4
            //
            this.m_ISTBatchRegisterWatchMenuItem4.Name = "m_ISTBatchRegisterWatchMenuItem4";
            this.m_ISTBatchRegisterWatchMenuItem4.Size = new System.Drawing.Size(208, 22);
            this.m_ISTBatchRegisterWatchMenuItem4.Text = "ウォッチウィンドウ4(一括登録)(&4)";
            // 
            // m_contextIstMonitorMenu
            // 
            this.m_contextIstMonitorMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_IstMonUndoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonRedoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstMonSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_IstMonCutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonPasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstMonSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_IstMonConvertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstMonSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_IstMonDispTemplateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonMaleTempLeftMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonMaleTempRightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstMonSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_IstMonOnlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonMonitorStopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonMonitorDeviceAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonDebugMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonModifyValMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonDispValDecMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonDispValHexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonForcedIOMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstMonSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_IstMonCrossRefMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonDevListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonDataFlowAnalysisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonRegistBookMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstMonSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_IstMonFBPropertyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonFBPropertyManagementOnlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonFBPropertyManagementOfflineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IstMonSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_IstMonAddWatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonAddWatchMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonAddWatchMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonAddWatchMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonAddWatchMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonAddDevMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonRealTimeMonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonWaveMonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_IstMonOffMonFindMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTMonBatchRegisterWatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTMonBatchRegisterWatchMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTMonBatchRegisterWatchMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTMonBatchRegisterWatchMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ISTMonBatchRegisterWatchMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextIstMonitorMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_contextIstMonitorMenu
            // 
            this.m_contextIstMonitorMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_IstMonUndoMenuItem,
            this.m_IstMonRedoMenuItem,
            this.IstMonSeparator1,
            this.m_IstMonCutMenuItem,
            this.m_IstMonCopyMenuItem,
            this.m_IstMonPasteMenuItem,
            this.IstMonSeparator2,
            this.m_IstMonConvertMenuItem,
            this.IstMonSeparator3,
            this.m_IstMonDispTemplateMenuItem,
            this.m_IstMonMaleTempLeftMenuItem,
            this.m_IstMonMaleTempRightMenuItem,
            this.IstMonSeparator4,
            this.m_IstMonOnlineMenuItem,
            this.m_IstMonMonitorStopMenuItem,
            this.m_IstMonMonitorDeviceAllMenuItem,
            this.m_IstMonDebugMenuItem,
            this.m_IstMonModifyValMenuItem,
            this.m_IstMonDispValDecMenuItem,
            this.m_IstMonDispValHexMenuItem,
            this.m_IstMonForcedIOMenuItem,
            this.IstMonSeparator5,
            this.m_IstMonCrossRefMenuItem,
            this.m_IstMonDevListMenuItem,
            this.m_IstMonDataFlowAnalysisMenuItem,
            this.m_IstMonRegistBookMarkMenuItem,
            this.IstMonSeparator7,
            this.m_IstMonFBPropertyMenuItem,
            this.m_IstMonFBPropertyManagementOnlineMenuItem,
            this.m_IstMonFBPropertyManagementOfflineMenuItem,
            this.IstMonSeparator6,
            this.m_IstMonAddWatchMenuItem,
            this.m_IstMonAddWatchMenuItem1,
            this.m_IstMonAddWatchMenuItem2,
            this.m_IstMonAddWatchMenuItem3,
            this.m_IstMonAddWatchMenuItem4,
            this.m_ISTMonBatchRegisterWatchMenuItem,
            this.m_IstMonAddDevMenuItem,
            this.m_IstMonRealTimeMonitorMenuItem,
            this.m_IstMonWaveMonitorMenuItem,
            this.m_IstMonOffMonFindMenuItem});
            this.m_contextIstMonitorMenu.Name = "m_contextIstMonitorMenu";
            this.m_contextIstMonitorMenu.Size = new System.Drawing.Size(240, 270);
            this.m_contextIstMonitorMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_IstMonUndoMenuItem,
            this.m_IstMonRedoMenuItem,
            this.IstMonSeparator1,
            this.m_IstMonCutMenuItem,
            this.m_IstMonCopyMenuItem,
            this.m_IstMonPasteMenuItem,
            this.IstMonSeparator2,
            this.m_IstMonConvertMenuItem,
            this.IstMonSeparator3,
            this.m_IstMonDispTemplateMenuItem,
            this.m_IstMonMaleTempLeftMenuItem,
            this.m_IstMonMaleTempRightMenuItem,
            this.IstMonSeparator4,
            this.m_IstMonOnlineMenuItem,
            this.m_IstMonDebugMenuItem,
            this.IstMonSeparator5,
            this.m_IstMonCrossRefMenuItem,
            this.m_IstMonDevListMenuItem,
            this.m_IstMonDataFlowAnalysisMenuItem,
            this.m_IstMonRegistBookMarkMenuItem,
            this.IstMonSeparator7,
            this.m_IstMonFBPropertyMenuItem,
            this.m_IstMonFBPropertyManagementOnlineMenuItem,
            this.m_IstMonFBPropertyManagementOfflineMenuItem,
            this.IstMonSeparator6,
            this.m_IstMonAddWatchMenuItem,
            this.m_ISTMonBatchRegisterWatchMenuItem,
            this.m_IstMonAddDevMenuItem,
            this.m_IstMonRealTimeMonitorMenuItem,
            this.m_IstMonWaveMonitorMenuItem,
            this.m_IstMonOffMonFindMenuItem});
            this.m_contextIstMonitorMenu.Name = "m_contextIstMonitorMenu";
            this.m_contextIstMonitorMenu.Size = new System.Drawing.Size(248, 392);
            // 
            // m_IstMonUndoMenuItem
            // 
            this.m_IstMonUndoMenuItem.Name = "m_IstMonUndoMenuItem";
            this.m_IstMonUndoMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonUndoMenuItem.Text = "元に戻す(&U)";
            //
            // m_IstMonRedoMenuItem
            //
            this.m_IstMonRedoMenuItem.Name = "m_IstMonRedoMenuItem";
            this.m_IstMonRedoMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonRedoMenuItem.Text = "やり直し(&R)";
            // 
            // IstMonSeparator1
            // 
            this.IstMonSeparator1.Name = "IstMonSeparator1";
            this.IstMonSeparator1.Size = new System.Drawing.Size(244, 6);
            // 
            // m_IstMonCutMenuItem
            //
            this.m_IstMonCutMenuItem.Name = "m_IstMonCutMenuItem";
            this.m_IstMonCutMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonCutMenuItem.Text = "切り取り(&T)";
            //
            // m_IstMonCopyMenuItem
            //
            this.m_IstMonCopyMenuItem.Name = "m_IstMonCopyMenuItem";
            this.m_IstMonCopyMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonCopyMenuItem.Text = "コピー(&C)";
            //
            // m_IstMonPasteMenuItem
            //
            this.m_IstMonPasteMenuItem.Name = "m_IstMonPasteMenuItem";
            this.m_IstMonPasteMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonPasteMenuItem.Text = "貼り付け(&P)";
            //
            // IstMonSeparator2
            //
            this.IstMonSeparator2.Name = "IstMonSeparator2";
            this.IstMonSeparator2.Size = new System.Drawing.Size(244, 6);
            // 
            // m_IstMonConvertMenuItem
            // 
            this.m_IstMonConvertMenuItem.Name = "m_IstMonConvertMenuItem";
            this.m_IstMonConvertMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonConvertMenuItem.Text = "変換(&B)";
            //
            // IstMonSeparator3
            //
            this.IstMonSeparator3.Name = "IstMonSeparator3";
            this.IstMonSeparator3.Size = new System.Drawing.Size(244, 6);
            //
            // m_IstMonDispTemplateMenuItem
            //
            this.m_IstMonDispTemplateMenuItem.Name = "m_IstMonDispTemplateMenuItem";
            this.m_IstMonDispTemplateMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonDispTemplateMenuItem.Text = "テンプレート表示(&E)";
            //
            // m_IstMonMaleTempLeftMenuItem
            //
            this.m_IstMonMaleTempLeftMenuItem.Name = "m_IstMonMaleTempLeftMenuItem";
            this.m_IstMonMaleTempLeftMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonMaleTempLeftMenuItem.Text = "テンプレートの引数選択(左)(&F)";
            //
            // m_IstMonMaleTempRightMenuItem
            //
            this.m_IstMonMaleTempRightMenuItem.Name = "m_IstMonMaleTempRightMenuItem";
            this.m_IstMonMaleTempRightMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonMaleTempRightMenuItem.Text = "テンプレートの引数選択(右)(&J)";
            //
            // IstMonSeparator4
            //
            this.IstMonSeparator4.Name = "IstMonSeparator4";
            this.IstMonSeparator4.Size = new System.Drawing.Size(244, 6);
            // 
            // m_IstMonOnlineMenuItem
            // 
            this.m_IstMonOnlineMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_IstMonMonitorStopMenuItem,
            this.m_IstMonMonitorDeviceAllMenuItem});
            this.m_IstMonOnlineMenuItem.Name = "m_IstMonOnlineMenuItem";
            this.m_IstMonOnlineMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonOnlineMenuItem.Text = "オンライン(&O)";
            //
            // m_IstMonMonitorStopMenuItem
            //
            this.m_IstMonMonitorStopMenuItem.Name = "m_IstMonMonitorStopMenuItem";
            this.m_IstMonMonitorStopMenuItem.Size = new System.Drawing.Size(154, 22);
            this.m_IstMonMonitorStopMenuItem.Text = "モニタ停止(&T)";
            //
            // m_IstMonMonitorDeviceAllMenuItem
            //
            this.m_IstMonMonitorDeviceAllMenuItem.Name = "m_IstMonMonitorDeviceAllMenuItem";
            this.m_IstMonMonitorDeviceAllMenuItem.Size = new System.Drawing.Size(154, 22);
            this.m_IstMonMonitorDeviceAllMenuItem.Text = "デバイス/バッファメモリ一括モニタ(&B)";
            // 
            // m_IstMonDebugMenuItem
            // 
            this.m_IstMonDebugMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_IstMonModifyValMenuItem,
            this.m_IstMonDispValDecMenuItem,
            this.m_IstMonDispValHexMenuItem,
            this.m_IstMonForcedIOMenuItem});
            this.m_IstMonDebugMenuItem.Name = "m_IstMonDebugMenuItem";
            this.m_IstMonDebugMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonDebugMenuItem.Text = "デバッグ(&B)";
            // 
            // m_IstMonModifyValMenuItem
            // 
            this.m_IstMonModifyValMenuItem.Name = "m_IstMonModifyValMenuItem";
            this.m_IstMonModifyValMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_IstMonModifyValMenuItem.Text = "現在値変更(&M)";
            // 
            // m_IstMonDispValDecMenuItem
            // 
            this.m_IstMonDispValDecMenuItem.Name = "m_IstMonDispValDecMenuItem";
            this.m_IstMonDispValDecMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_IstMonDispValDecMenuItem.Text = "現在値表示切替(10進)(&D)";
            // 
            // m_IstMonDispValHexMenuItem
            // 
            this.m_IstMonDispValHexMenuItem.Name = "m_IstMonDispValHexMenuItem";
            this.m_IstMonDispValHexMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_IstMonDispValHexMenuItem.Text = "現在値表示切替(16進)(&H)";
            // 
            // m_IstMonForcedIOMenuItem
            // 
            this.m_IstMonForcedIOMenuItem.Name = "m_IstMonForcedIOMenuItem";
            this.m_IstMonForcedIOMenuItem.Size = new System.Drawing.Size(215, 22);
            this.m_IstMonForcedIOMenuItem.Text = "強制入出力登録/解除(&F)...";
            // 
            // IstMonSeparator5
            // 
            this.IstMonSeparator5.Name = "IstMonSeparator5";
            this.IstMonSeparator5.Size = new System.Drawing.Size(244, 6);
            // 
            // m_IstMonCrossRefMenuItem
            // 
            this.m_IstMonCrossRefMenuItem.Name = "m_IstMonCrossRefMenuItem";
            this.m_IstMonCrossRefMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonCrossRefMenuItem.Text = "クロスリファレンス(&S)";
            //
            // m_IstMonDevListMenuItem
            //
            this.m_IstMonDevListMenuItem.Name = "m_IstMonDevListMenuItem";
            this.m_IstMonDevListMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonDevListMenuItem.Text = "デバイス使用一覧(&I)";
            //
            // m_IstMonDataFlowAnalysisMenuItem
            //
            this.m_IstMonDataFlowAnalysisMenuItem.Name = "m_IstMonDataFlowAnalysisMenuItem";
            this.m_IstMonDataFlowAnalysisMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonDataFlowAnalysisMenuItem.Text = "データフロー解析(&D)";
            //
            // m_IstMonRegistBookMarkMenuItem
            //
            this.m_IstMonRegistBookMarkMenuItem.Name = "m_IstMonRegistBookMarkMenuItem";
            this.m_IstMonRegistBookMarkMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonRegistBookMarkMenuItem.Text = "ブックマーク(&M)";
            // 
            // IstMonSeparator7
            // 
            this.IstMonSeparator7.Name = "IstMonSeparator7";
            this.IstMonSeparator7.Size = new System.Drawing.Size(244, 6);
            //
            // m_IstMonFBPropertyMenuItem
            //
            this.m_IstMonFBPropertyMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_IstMonFBPropertyManagementOnlineMenuItem,
            this.m_IstMonFBPropertyManagementOfflineMenuItem});
            this.m_IstMonFBPropertyMenuItem.Name = "m_IstMonFBPropertyMenuItem";
            this.m_IstMonFBPropertyMenuItem.Text = "FBプロパティ管理(&F)";
            //
            // m_IstMonFBPropertyManagementOnlineMenuItem
            //
            this.m_IstMonFBPropertyManagementOnlineMenuItem.Name = "m_IstMonFBPropertyManagementOnlineMenuItem";
            this.m_IstMonFBPropertyManagementOnlineMenuItem.Text = "FBプロパティ管理(オンライン)(&O)";
            //
            // m_IstMonFBPropertyManagementOfflineMenuItem
            //
            this.m_IstMonFBPropertyManagementOfflineMenuItem.Name = "m_IstMonFBPropertyManagementOfflineMenuItem";
            this.m_IstMonFBPropertyManagementOfflineMenuItem.Text = "FBプロパティ管理(オフライン)(&F)";
            // 
            // IstMonSeparator6
            // 
            this.IstMonSeparator6.Name = "IstMonSeparator6";
            this.IstMonSeparator6.Size = new System.Drawing.Size(244, 6);
            //
            // m_IstMonAddWatchMenuItem
            //
            this.m_IstMonAddWatchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_IstMonAddWatchMenuItem1,
            this.m_IstMonAddWatchMenuItem2,
            this.m_IstMonAddWatchMenuItem3,
            this.m_IstMonAddWatchMenuItem4});
            this.m_IstMonAddWatchMenuItem.Name = "m_IstMonAddWatchMenuItem";
            this.m_IstMonAddWatchMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonAddWatchMenuItem.Text = "ウォッチウィンドウへ登録(&H)";
            //
            // m_IstMonAddWatchMenuItem1
            //
            this.m_IstMonAddWatchMenuItem1.Name = "m_IstMonAddWatchMenuItem1";
            this.m_IstMonAddWatchMenuItem1.Size = new System.Drawing.Size(208, 22);
            this.m_IstMonAddWatchMenuItem1.Text = "ウォッチウィンドウ1(&1)";
            //
            // m_IstMonAddWatchMenuItem2
            //
            this.m_IstMonAddWatchMenuItem2.Name = "m_IstMonAddWatchMenuItem2";
            this.m_IstMonAddWatchMenuItem2.Size = new System.Drawing.Size(208, 22);
            this.m_IstMonAddWatchMenuItem2.Text = "ウォッチウィンドウ2(&2)";
            //
            // m_IstMonAddWatchMenuItem3
            //
            this.m_IstMonAddWatchMenuItem3.Name = "m_IstMonAddWatchMenuItem3";
            this.m_IstMonAddWatchMenuItem3.Size = new System.Drawing.Size(208, 22);
            this.m_IstMonAddWatchMenuItem3.Text = "ウォッチウィンドウ3(&3)";
            //
            // m_IstMonAddWatchMenuItem4
            //
            this.m_IstMonAddWatchMenuItem4.Name = "m_IstMonAddWatchMenuItem4";
            this.m_IstMonAddWatchMenuItem4.Size = new System.Drawing.Size(208, 22);
            this.m_IstMonAddWatchMenuItem4.Text = "ウォッチウィンドウ4(&4)";
            //
            // m_IstMonAddDevMenuItem
            //
            this.m_IstMonAddDevMenuItem.Name = "m_IstMonAddDevMenuItem";
            this.m_IstMonAddDevMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonAddDevMenuItem.Text = "デバイス一括置換へ登録(&A)";
            //
            // m_IstMonRealTimeMonitorMenuItem
            //
            this.m_IstMonRealTimeMonitorMenuItem.Name = "m_IstMonRealTimeMonitorMenuItem";
            this.m_IstMonRealTimeMonitorMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonRealTimeMonitorMenuItem.Text = "リアルタイムモニタ機能(&A)...";
            this.m_IstMonRealTimeMonitorMenuItem.Visible = false;
            //
            // m_IstMonWaveMonitorMenuItem
            //
            this.m_IstMonWaveMonitorMenuItem.Name = "m_IstMonWaveMonitorMenuItem";
            this.m_IstMonWaveMonitorMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonWaveMonitorMenuItem.Text = "波形表示(&W)...";
            //
            // m_IstMonOffMonFindMenuItem
            //
            this.m_IstMonOffMonFindMenuItem.Name = "m_IstMonOffMonFindMenuItem";
            this.m_IstMonOffMonFindMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_IstMonOffMonFindMenuItem.Text = "変化点検索(&L)";
            // 
            // m_ISTMonBatchRegisterWatchMenuItem
            // 
            this.m_ISTMonBatchRegisterWatchMenuItem.Name = "m_ISTMonBatchRegisterWatchMenuItem";
            this.m_ISTMonBatchRegisterWatchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ISTMonBatchRegisterWatchMenuItem1,
            this.m_ISTMonBatchRegisterWatchMenuItem2,
            this.m_ISTMonBatchRegisterWatchMenuItem3,
            this.m_ISTMonBatchRegisterWatchMenuItem4});
            this.m_ISTMonBatchRegisterWatchMenuItem.Size = new System.Drawing.Size(247, 22);
            this.m_ISTMonBatchRegisterWatchMenuItem.Text = "ウォッチウィンドウへ一括登録(&Z)";
            // 
            // m_ISTMonBatchRegisterWatchMenuItem1
            // 
            this.m_ISTMonBatchRegisterWatchMenuItem1.Name = "m_ISTMonBatchRegisterWatchMenuItem1";
            this.m_ISTMonBatchRegisterWatchMenuItem1.Size = new System.Drawing.Size(208, 22);
            this.m_ISTMonBatchRegisterWatchMenuItem1.Text = "ウォッチウィンドウ1(一括登録)(&1)";
            //
            // m_ISTMonBatchRegisterWatchMenuItem2
            //
            this.m_ISTMonBatchRegisterWatchMenuItem2.Name = "m_ISTMonBatchRegisterWatchMenuItem2";
            this.m_ISTMonBatchRegisterWatchMenuItem2.Size = new System.Drawing.Size(208, 22);
            this.m_ISTMonBatchRegisterWatchMenuItem2.Text = "ウォッチウィンドウ2(一括登録)(&2)";
            //
            // m_ISTMonBatchRegisterWatchMenuItem3
            //
            this.m_ISTMonBatchRegisterWatchMenuItem3.Name = "m_ISTMonBatchRegisterWatchMenuItem3";
            this.m_ISTMonBatchRegisterWatchMenuItem3.Size = new System.Drawing.Size(208, 22);
            this.m_ISTMonBatchRegisterWatchMenuItem3.Text = "ウォッチウィンドウ3(一括登録)(&3)";
            //
            // m_ISTMonBatchRegisterWatchMenuItem4
            //
            this.m_ISTMonBatchRegisterWatchMenuItem4.Name = "m_ISTMonBatchRegisterWatchMenuItem4";
            this.m_ISTMonBatchRegisterWatchMenuItem4.Size = new System.Drawing.Size(208, 22);
            this.m_ISTMonBatchRegisterWatchMenuItem4.Text = "ウォッチウィンドウ4(一括登録)(&4)";
            //
            // LDEditorGridControl
            //
            base.DefaultColWidth = 90;
            base.DefaultRowHeight = 100;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            base.QueryOleDataSourceData += new Syncfusion.Windows.Forms.Grid.GridQueryOleDataSourceDataEventHandler(this.OnQueryOleDataSourceData);
            base.QueryCanOleDragRange += new Syncfusion.Windows.Forms.Grid.GridQueryCanOleDragRangeEventHandler(this.OnQueryCanOleDragRange);
            base.CellHitTest += new Syncfusion.Windows.Forms.Grid.GridCellHitTestEventHandler(this.OnCellHitTest);
            base.CellMouseHover += new Syncfusion.Windows.Forms.Grid.GridCellMouseEventHandler(this.OnCellMouseHover);
            base.CellMouseMove += new Syncfusion.Windows.Forms.Grid.GridCellMouseEventHandler(this.OnCellMouseMove);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMoseMove);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            base.ResizingColumns += new Syncfusion.Windows.Forms.Grid.GridResizingColumnsEventHandler(this.OnResizingColumns);
            this.m_contextMenu.ResumeLayout(false);
            this.m_contextIstMenuStrip.ResumeLayout(false);
            this.m_contextIstFocusMenu.ResumeLayout(false);
            this.m_contextIstMonitorMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.ResumeLayout(false);
            this.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
