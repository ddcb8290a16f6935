/*
 * Builds, for each command object, a lookup table from editor command types to the instance
 * methods that carry them out, so that a command type can be turned into a bound handler by key
 * alone. The constructor receives the ladder processor, keeps it, and then fills the table one Add
 * call at a time. Several command types share one handler, so a handler cannot learn which key
 * selected it from the delegate itself. The same partial class also holds a table from editor show
 * types to cell operating states and instance limits on statement, section statement and note
 * string lengths. Any failure while filling the table is turned into the editor's own system
 * exception, so a command object with a bad table is never handed back.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Standard.Managed.Globalization;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// CellCommandの基底クラスです。
    /// </summary>
    internal partial class CellCommandBase
    {
        /// <summary>
        /// 編集の種類・表示モードの対応行列
        /// </summary>
        private Dictionary<EDITOR_SHOW_TYPE, PouCellOperatingState> m_showEditorTypeDictionary = new Dictionary<EDITOR_SHOW_TYPE, PouCellOperatingState>() {
			{EDITOR_SHOW_TYPE.OPTION_SELECT,PouCellOperatingState.OptionMode},
			{EDITOR_SHOW_TYPE.POU_PROGRAM,PouCellOperatingState.ProgramEditorDisplay},
			{EDITOR_SHOW_TYPE.POU_PROGRAM_SPLIT,PouCellOperatingState.SplitProgramEditorDisplay},
			{EDITOR_SHOW_TYPE.LABEL_EDITOR,PouCellOperatingState.LabelEditorDisplay},
			{EDITOR_SHOW_TYPE.LABEL_EDITOR_SPLIT,PouCellOperatingState.SplitLabelEditorDisplay},
			{EDITOR_SHOW_TYPE.OWN_LABEL_EDITOR,PouCellOperatingState.OwnLabelEditorDisplay},
			{EDITOR_SHOW_TYPE.OWN_LABEL_EDITOR_SPLIT,PouCellOperatingState.OwnSplitLabelEditorDisplay},
			{EDITOR_SHOW_TYPE.SFC_ZOOM_BACK,PouCellOperatingState.SFCZoomBackDisplay},
		};

        /// <summary>
        /// 最大ステートメント文字列長定数
        /// </summary>
        protected readonly int MAX_STATEMENT_STRING_LENGTH = 5000;
        /// <summary>
        /// セクションステートメント最大文字列長定数
        /// </summary>
        protected readonly int MAX_SECTION_STATEMENT_STRING_LENGTH = 255;
        /// <summary>
        /// 最大ノート文字列長定数
        /// </summary>
        protected readonly int MAX_NOTE_STRING_LENGTH = 64;
        #region			コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">LadderProcessor</param>
        protected CellCommandBase(LadderProcessor ladderProcessor)
        {
            // Keeps the ladder processor given by the derived command class; nothing here checks
            // it, so a null value is stored as is and only surfaces when a handler that uses the
            // processor runs.
            m_ladderProcessor = ladderProcessor;
            // A new table is made for every instance, and each delegate below is bound to this
            // same object, so two command objects never share handler instances or the state those
            // handlers read through this.
            m_methodMappingDictionary = new Dictionary<COMMAND_TYPE, DoRealCommand>();
            // Only the Add calls are guarded: Dictionary.Add throws ArgumentException when a key
            // is already present and ArgumentNullException on a null key, and both are mapped to
            // one system error below.
            try
            {
                // ChangeAB is bound again for FB_FUN_LeftDoubleClick_ShowData further down; a
                // method may serve several keys, but a key may be added only once, or construction
                // fails.
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_AB_COMMAND, new DoRealCommand(this.ChangeAB));
                m_methodMappingDictionary.Add(COMMAND_TYPE.UPDATE_FBFUN_COMMAND, new DoRealCommand(this.UpdateFbFun));
                // Context menu and cell change combo requests go through the same table as editing
                // commands, so the table is the single place that decides which method answers a
                // command type.
                m_methodMappingDictionary.Add(COMMAND_TYPE.CONTEXT_MENU_COMMAND, new DoRealCommand(this.ShowContextMenu));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CELL_CHANGE_COMBO_COMMAND, new DoRealCommand(this.ShowCellChangeCombo));
                // The key and the method name need not match, as with the element delete command
                // going to DeleteCircuitCell; lookups use the enum key only, so renaming a method
                // changes nothing for callers.
                m_methodMappingDictionary.Add(COMMAND_TYPE.DELETE_ELEMENT_COMMAND, new DoRealCommand(this.DeleteCircuitCell));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_STRAGETYPE_COMMAND, new DoRealCommand(this.ChangeStrageType));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_PFN_COMMAND, new DoRealCommand(this.ChangePFN));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_WRITE_MODE_COMMAND, new DoRealCommand(this.ChangeWriteMode));
                // Row and column insert and delete each get their own handler, unlike the line
                // editing pairs further down that share one.
                m_methodMappingDictionary.Add(COMMAND_TYPE.INSERT_ROW_COMMAND, new DoRealCommand(this.InsertRow));
                m_methodMappingDictionary.Add(COMMAND_TYPE.DELETE_ROW_COMMAND, new DoRealCommand(this.DeleteRow));
                m_methodMappingDictionary.Add(COMMAND_TYPE.INSERT_COL_COMMAND, new DoRealCommand(this.InsertCol));
                m_methodMappingDictionary.Add(COMMAND_TYPE.DELETE_COL_COMMAND, new DoRealCommand(this.DeleteCol));
                m_methodMappingDictionary.Add(COMMAND_TYPE.JUMP_DLG_COMMAND, new DoRealCommand(this.ShowJumpDlg));
                // Mixed case enum members sit beside upper case ones; the key is the member
                // exactly as written in COMMAND_TYPE, and a lookup with a near-identical member
                // finds nothing.
                m_methodMappingDictionary.Add(COMMAND_TYPE.Jump_Next_Down_Command, new DoRealCommand(this.JumpNextDown));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Jump_Next_Up_Command, new DoRealCommand(this.JumpNextUp));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SHOW_EDIT_VLINE_DLG, new DoRealCommand(this.ShowEditVlineDlg));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SHOW_EDIT_HLINE_DLG, new DoRealCommand(this.ShowEditHlineDlg));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SHOW_DELETE_VLINE_DLG, new DoRealCommand(this.ShowDeleteVlineDlg));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SHOW_DELETE_HLINE_DLG, new DoRealCommand(this.ShowDeleteHlineDlg));
                // Undo and redo run the action here, while Get_Undoable_Command and
                // Get_Redoable_Command further down are registered separately for asking whether
                // the action is possible.
                m_methodMappingDictionary.Add(COMMAND_TYPE.UNDO_COMMAND, new DoRealCommand(this.UndoCommand));
                m_methodMappingDictionary.Add(COMMAND_TYPE.REDO_COMMAND, new DoRealCommand(this.RedoCommand));
                m_methodMappingDictionary.Add(COMMAND_TYPE.ROLLBACK_EDITING_CIRCUIT, new DoRealCommand(this.RollbackEditingCircuit));
                // The note, statement, device comment and all-comment display switches here, plus
                // Show_Device_Command further down, make five keys for ChangeShowComment; that
                // method has to tell them apart from whatever it is given at dispatch.
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_SHOW_NOTE_COMMAND, new DoRealCommand(this.ChangeShowComment));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_SHOW_STATEMENT_COMMAND, new DoRealCommand(this.ChangeShowComment));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_SHOW_DEVICECOMMENT_COMMAND, new DoRealCommand(this.ChangeShowComment));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_SHOW_ALLCOMMENT_COMMAND, new DoRealCommand(this.ChangeShowComment));
                // Grid display and search dialog commands follow the same pattern: one key, one
                // method, with no extra arguments captured in the delegate.
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_SHOW_DISPLAY_GRID_COMMAND, new DoRealCommand(this.ChangeShowDisplayGrid));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SHOW_SEARCH_DLG_COMMAND, new DoRealCommand(this.ShowSearchDlg));
                // Right and left horizontal line edits share EditLineCommand, and up and down
                // vertical edits share EditVLineCommand, so direction is not carried by the
                // delegate.
                m_methodMappingDictionary.Add(COMMAND_TYPE.EDIT_HLINE_COMMAND_RIGHT, new DoRealCommand(this.EditLineCommand));
                m_methodMappingDictionary.Add(COMMAND_TYPE.EDIT_HLINE_COMMAND_LEFT, new DoRealCommand(this.EditLineCommand));
                m_methodMappingDictionary.Add(COMMAND_TYPE.EDIT_VLINE_COMMAND_UP, new DoRealCommand(this.EditVLineCommand));
                m_methodMappingDictionary.Add(COMMAND_TYPE.EDIT_VLINE_COMMAND_DOWN, new DoRealCommand(this.EditVLineCommand));
                // The multi-line edit in both directions goes to EditLinesCommand; adding a third
                // direction needs a new COMMAND_TYPE member plus its own Add line here.
                m_methodMappingDictionary.Add(COMMAND_TYPE.EDIT_LINES_COMMAND_LEFT, new DoRealCommand(this.EditLinesCommand));
                m_methodMappingDictionary.Add(COMMAND_TYPE.EDIT_LINES_COMMAND_RIGHT, new DoRealCommand(this.EditLinesCommand));
                // Cross reference, used device list, data flow analysis, bookmark, find and
                // replace entries each map to a distinct Show handler.
                m_methodMappingDictionary.Add(COMMAND_TYPE.SEARCH_CREATECROSSREF, new DoRealCommand(this.ShowCrossReference));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SEARCH_CREATEUSEDDEVLIST, new DoRealCommand(this.ShowUsedDeviceList));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SEARCH_DATAFLOWANALYSIS, new DoRealCommand(this.ShowDataFlowAnalysis));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SEARCH_REGISTBOOKMARK, new DoRealCommand(this.ShowRegistBookMark));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SEARCH_DEV_FIND, new DoRealCommand(this.ShowFindDevice));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SEARCH_INST_FIND, new DoRealCommand(this.ShowFindInstruction));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SEARCH_FINDREP_FINDCOIL, new DoRealCommand(this.ShowFindContactAndCoil));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SEARCH_TEXT_FIND, new DoRealCommand(this.ShowFindText));
                m_methodMappingDictionary.Add(COMMAND_TYPE.DEV_REPLACE, new DoRealCommand(this.ShowReplaceDevice));
                m_methodMappingDictionary.Add(COMMAND_TYPE.INST_REPLACE, new DoRealCommand(this.ShowReplaceInstruction));
                m_methodMappingDictionary.Add(COMMAND_TYPE.TEXT_REPLACE, new DoRealCommand(this.ShowReplaceText));
                m_methodMappingDictionary.Add(COMMAND_TYPE.AB_REPLACE, new DoRealCommand(this.ShowReplaceABContact));
                m_methodMappingDictionary.Add(COMMAND_TYPE.ALL_DEV_REPLACE, new DoRealCommand(this.ShowReplaceAllDevice));
                // Unlike the other replace entries, SEARCH_ALLDEV_REPLACE_SET goes to
                // RegisterReplaceAllDevice rather than a Show method.
                m_methodMappingDictionary.Add(COMMAND_TYPE.SEARCH_ALLDEV_REPLACE_SET, new DoRealCommand(this.RegisterReplaceAllDevice));
                m_methodMappingDictionary.Add(COMMAND_TYPE.REALTIMEMONITOR_COMMAND, new DoRealCommand(this.RunRealTimeMonitor));
                m_methodMappingDictionary.Add(COMMAND_TYPE.WAVEMONITOR_COMMAND, new DoRealCommand(this.RunWaveMonitor));
                m_methodMappingDictionary.Add(COMMAND_TYPE.OFFMONFIND_COMMAND, new DoRealCommand(this.ShowOffMonFind));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SHOW_NEW_CIRCUIT_DIAROG_COMMAND, new DoRealCommand(this.ShowNewCircuitDialog));
                m_methodMappingDictionary.Add(COMMAND_TYPE.ALL_STATEMENT_DLG_COMMAND, new DoRealCommand(this.ShowAllStatementDlg));
                m_methodMappingDictionary.Add(COMMAND_TYPE.UPDATE_ALL_STATEMENT_DLG_COMMAND, new DoRealCommand(this.UpdateAllStatementDlg));
                m_methodMappingDictionary.Add(COMMAND_TYPE.HIDE_ALL_STATEMENT_DLG_COMMAND, new DoRealCommand(this.HideAllStatementDlg));
                // MOVE_SYMBOL_COMMAND is served by MoveTabCommand; the names differ, but the
                // mapping is fixed by this line alone.
                m_methodMappingDictionary.Add(COMMAND_TYPE.MOVE_CELL_COMMAND, new DoRealCommand(this.MoveCellCommand));
                m_methodMappingDictionary.Add(COMMAND_TYPE.MOVE_SYMBOL_COMMAND, new DoRealCommand(this.MoveTabCommand));
                m_methodMappingDictionary.Add(COMMAND_TYPE.BACK_SPACE_COMMAND, new DoRealCommand(this.BackSpaceCellCommand));
                m_methodMappingDictionary.Add(COMMAND_TYPE.INCREMENT_DEVICE_COMMAND, new DoRealCommand(this.IncrementDevice));
                m_methodMappingDictionary.Add(COMMAND_TYPE.DECREMENT_DEVICE_COMMAND, new DoRealCommand(this.DecrementDevice));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SET_SCALE_COMMAND, new DoRealCommand(this.SetScale));
                m_methodMappingDictionary.Add(COMMAND_TYPE.EDIT_ARGMENT_COMMAND, new DoRealCommand(this.EditArgment));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_PRGREAD_MODE_COMMAND, new DoRealCommand(this.ChangePrgReadMode));
                // ChengePrgWriteMode is the method name as declared; the read and write mode
                // switches for program and monitor each have their own key.
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_PRGWRITEMODE_COMMAND, new DoRealCommand(this.ChengePrgWriteMode));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_MONREAD_MODE_COMMAND, new DoRealCommand(this.ChangeMonReadMode));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_MONWRITE_MODE_COMMAND, new DoRealCommand(this.ChangeMonWriteMode));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SET_MONITOR_VALUE_COMMAND, new DoRealCommand(this.SetMonitorValue));
                // Bundle insert and bundle delete of NOP map to ALLInsertNOP and DeleteNOP
                // respectively.
                m_methodMappingDictionary.Add(COMMAND_TYPE.NOP_BUNDLE_INSERT, new DoRealCommand(this.ALLInsertNOP));
                m_methodMappingDictionary.Add(COMMAND_TYPE.NOP_BUNDLE_DELETE, new DoRealCommand(this.DeleteNOP));
                // The four inline ST box commands (insert, edit, remove, jump) each have their own
                // handler.
                m_methodMappingDictionary.Add(COMMAND_TYPE.INSERT_INLINE_ST_COMMAND, new DoRealCommand(this.InsertInlineSTBox));
                m_methodMappingDictionary.Add(COMMAND_TYPE.EDIT_INLINE_ST_COMMAND, new DoRealCommand(this.EditInlineSTBox));
                m_methodMappingDictionary.Add(COMMAND_TYPE.REMOVE_INLINE_ST_COMMAND, new DoRealCommand(this.RemoveInlineSTBox));
                m_methodMappingDictionary.Add(COMMAND_TYPE.JUMP_INLINE_ST_COMMAND, new DoRealCommand(this.JumpInlineSTBox));

                // Label view styles for one cell, combined cells and line break get separate
                // handlers, followed by outline open and close for one cell or all cells.
                m_methodMappingDictionary.Add(COMMAND_TYPE.VIEW_LABEL_ONELINE_COMMAND, new DoRealCommand(this.SetViewCellOneCell));
                m_methodMappingDictionary.Add(COMMAND_TYPE.VIEW_LABEL_COMBINE_COMMAND, new DoRealCommand(this.SetViewCellCombineCell));
                m_methodMappingDictionary.Add(COMMAND_TYPE.VIEW_LABEL_LINEBREAK_COMMAND, new DoRealCommand(this.SetViewCellLineBreak));
                m_methodMappingDictionary.Add(COMMAND_TYPE.OUTLINE_OPEN_CLOSE_COMMAND, new DoRealCommand(this.OutlineCellOpenClose));
                m_methodMappingDictionary.Add(COMMAND_TYPE.ALL_OUTLINE_OPEN_CLOSE_COMMAND, new DoRealCommand(this.AllOutlineCellOpenClose));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_VIEW_OUTLINE_CELL, new DoRealCommand(this.ChangeOutlineCellView));


                // Setting and cancelling an outline group are separate keys with separate
                // handlers.
                m_methodMappingDictionary.Add(COMMAND_TYPE.SET_OUTLINEGROUP_COMMAND, new DoRealCommand(this.SetOutlineGroup));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CANCEL_OUTLINEGROUP_COMMAND, new DoRealCommand(this.CancelOutlineGroup));


                // The copyability and pastability queries are registered alongside copy, cut,
                // paste, insert paste and delete-and-paste, so a caller can ask first and act
                // through the same table.
                m_methodMappingDictionary.Add(COMMAND_TYPE.GET_COPYABILITY_COMMAND, new DoRealCommand(this.GetCopyability));
                m_methodMappingDictionary.Add(COMMAND_TYPE.COPY_COMMAND, new DoRealCommand(this.Copy));
                m_methodMappingDictionary.Add(COMMAND_TYPE.COPYANDDELETE_COMMAND, new DoRealCommand(this.CopyAndDelete));
                m_methodMappingDictionary.Add(COMMAND_TYPE.GET_PASTABILITY_COMMAND, new DoRealCommand(this.GetPastability));
                m_methodMappingDictionary.Add(COMMAND_TYPE.PASTE_COMMAND, new DoRealCommand(this.Paste));
                m_methodMappingDictionary.Add(COMMAND_TYPE.INSERT_COLPASTE_COMMAND, new DoRealCommand(this.InsertPaste));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SHOW_CONTINUEPASTE_DLG_COMMAND, new DoRealCommand(this.ShowContinuePasteDialog));
                m_methodMappingDictionary.Add(COMMAND_TYPE.DELETEANDPASTE_COMMAND, new DoRealCommand(this.DeleteAndPaste));
                // ShowProgramEditor also answers FB_FUN_LeftDoubleClick_ShowEditor further down,
                // so the editor display has two keys.
                m_methodMappingDictionary.Add(COMMAND_TYPE.EDITOR_SHOW_COMMAND, new DoRealCommand(this.ShowProgramEditor));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Show_Circuit_Dialog_Command, new DoRealCommand(this.ShowCircuitDialog));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Get_Undoable_Command, new DoRealCommand(this.GetUndoable));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Get_Redoable_Command, new DoRealCommand(this.GetRedoable));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Show_Device_Command, new DoRealCommand(this.ChangeShowComment));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SHOW_EDIT_STATEMENTNOTE_DLG, new DoRealCommand(this.ShowEditStatementNoteDialog));
                m_methodMappingDictionary.Add(COMMAND_TYPE.EDIT_LINE_COMMAND_MOUSE, new DoRealCommand(this.EditLineMouseCommand));
                // Section statement changes are bound here; the instance limit of 255 characters
                // for section statements sits in this class beside the 5000-character statement
                // limit.
                m_methodMappingDictionary.Add(COMMAND_TYPE.Change_statement_Section, new DoRealCommand(this.ChangeSectionStatement));

                // 線引きがステートメント、ノートにかかるかを判定
                m_methodMappingDictionary.Add(COMMAND_TYPE.GET_LINE_CONTACTABLE_COMMAND, new DoRealCommand(this.GetLineContactable));

                // Showing the selected statement is a separate key from the statement editing
                // commands that follow.
                m_methodMappingDictionary.Add(COMMAND_TYPE.SHOW_SELECT_STATEMENT, new DoRealCommand(this.ShowSelectedStatement));

                // Statement, note and comment each have three keys in the same order: edit, edit
                // from the context menu, and change edit mode, making nine handlers in all.
                m_methodMappingDictionary.Add(COMMAND_TYPE.Edit_Statement, new DoRealCommand(this.EditStatement));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Edit_Statement_From_ContextMenu, new DoRealCommand(this.EditStatementContextMenu));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Change_Statement_Edit_Mode, new DoRealCommand(this.ChangeEditStatementMode));

                m_methodMappingDictionary.Add(COMMAND_TYPE.Edit_Note, new DoRealCommand(this.EditNote));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Edit_Note_From_ContextMenu, new DoRealCommand(this.EditNoteContextMenu));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Change_Note_Edit_Mode, new DoRealCommand(this.ChangeEditNoteMode));

                m_methodMappingDictionary.Add(COMMAND_TYPE.Edit_Comment, new DoRealCommand(this.EditComment));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Edit_Comment_From_ContextMenu, new DoRealCommand(this.EditCommentContextMenu));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Change_Comment_Edit_Mode, new DoRealCommand(this.ChangeEditCommentMode));

                // One restore key serves all three edit modes set above.
                m_methodMappingDictionary.Add(COMMAND_TYPE.Restore_Edit_Mode, new DoRealCommand(this.RestoreEditMode));

                // Font size increase, decrease and automatic sizing are view commands stored in
                // the same table as editing ones.
                m_methodMappingDictionary.Add(COMMAND_TYPE.Inc_font_size, new DoRealCommand(this.IncFontSize));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Dec_font_size, new DoRealCommand(this.DecFontSize));
                m_methodMappingDictionary.Add(COMMAND_TYPE.VIEW_AUTO_FONT_SIZE_COMMAND, new DoRealCommand(this.AutoFontSize));
                // Device comment deletion and the jump action use their own keys, separate from
                // the jump dialog and next-up and next-down searches near the top.
                m_methodMappingDictionary.Add(COMMAND_TYPE.Delete_Device_Comment, new DoRealCommand(this.DeleteDeviceComment));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Do_Jump, new DoRealCommand(this.Jump));
                // Adding and deleting FB pins are separate keys with separate handlers.
                m_methodMappingDictionary.Add(COMMAND_TYPE.FB_PIN_ADD, new DoRealCommand(this.FBPinAdd));
                m_methodMappingDictionary.Add(COMMAND_TYPE.FB_PIN_DELETE, new DoRealCommand(this.FBPinDelete));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Set_Mement, new DoRealCommand(this.SetMement));

                // Twelve watch keys map to RegisterWatch: four plain, four auto and four batch
                // registrations; numbering and mode are not captured in the delegate.
                m_methodMappingDictionary.Add(COMMAND_TYPE.Register_Watch1, new DoRealCommand(this.RegisterWatch));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Register_Watch2, new DoRealCommand(this.RegisterWatch));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Register_Watch3, new DoRealCommand(this.RegisterWatch));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Register_Watch4, new DoRealCommand(this.RegisterWatch));

                m_methodMappingDictionary.Add(COMMAND_TYPE.AutoRegister_Watch1, new DoRealCommand(this.RegisterWatch));
                m_methodMappingDictionary.Add(COMMAND_TYPE.AutoRegister_Watch2, new DoRealCommand(this.RegisterWatch));
                m_methodMappingDictionary.Add(COMMAND_TYPE.AutoRegister_Watch3, new DoRealCommand(this.RegisterWatch));
                m_methodMappingDictionary.Add(COMMAND_TYPE.AutoRegister_Watch4, new DoRealCommand(this.RegisterWatch));

                m_methodMappingDictionary.Add(COMMAND_TYPE.BatchRegister_Watch1, new DoRealCommand(this.RegisterWatch));
                m_methodMappingDictionary.Add(COMMAND_TYPE.BatchRegister_Watch2, new DoRealCommand(this.RegisterWatch));
                m_methodMappingDictionary.Add(COMMAND_TYPE.BatchRegister_Watch3, new DoRealCommand(this.RegisterWatch));
                m_methodMappingDictionary.Add(COMMAND_TYPE.BatchRegister_Watch4, new DoRealCommand(this.RegisterWatch));

                // Automatic cross reference registration has its own handler, separate from
                // ShowCrossReference.
                m_methodMappingDictionary.Add(COMMAND_TYPE.AutoRegister_CrossReference, new DoRealCommand(this.RegistAutoCrossReference));

                m_methodMappingDictionary.Add(COMMAND_TYPE.FB_FUN_LeftDoubleClick_ShowData, new DoRealCommand(this.ChangeAB));
                m_methodMappingDictionary.Add(COMMAND_TYPE.FB_FUN_LeftDoubleClick_ShowEditor, new DoRealCommand(this.ShowProgramEditor));
                // The temporary NOP feature uses four keys: set, apply, reset and show its
                // statement dialog.
                m_methodMappingDictionary.Add(COMMAND_TYPE.Set_NopTemporary, new DoRealCommand(this.SetNopTemporary));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Apply_Modify_NopTemporary, new DoRealCommand(this.ApplyModifyNopTemporary));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Reset_Modify_NopTemporary, new DoRealCommand(this.ResetModifyNopTemporary));
                m_methodMappingDictionary.Add(COMMAND_TYPE.Show_NopTmp_StatementDlg , new DoRealCommand(this.ShowNopTmpStatementDlg));

                // ファイルからインポートコマンド
                m_methodMappingDictionary.Add(COMMAND_TYPE.IMPORT_COMMAND, new DoRealCommand(this.Import));
                //デバイスコメント用エディタ呼び出し用メソッドを追加
                m_methodMappingDictionary.Add(COMMAND_TYPE.DEVICECOMMENT_EDITOR_SHOW_COMMAND, new DoRealCommand(this.ShowDeviceCommentEditor));

                // オンラインモニター>デバイス/ラベル全件検索コマンド
                m_methodMappingDictionary.Add(COMMAND_TYPE.ONLINE_MON_DEVICEALL_COMMAND, new DoRealCommand(this.ShowDeviceAllSearch));

                // FBプロパティ呼び出し
                m_methodMappingDictionary.Add(COMMAND_TYPE.SHOW_FBPROPERTY_COMMAND, new DoRealCommand(this.ShowFbPropertyWindow));

                //MIS.3796:WinLdUpgrade
                // FBプロパティ管理呼び出し [START]
                m_methodMappingDictionary.Add(COMMAND_TYPE.FBPROPERTY_MANAGEMENT_ONLINE, new DoRealCommand(this.ShowFBPropertyManagement));
                // Online and offline FB property management share ShowFBPropertyManagement, so
                // that method must tell the two cases apart by other means.
                m_methodMappingDictionary.Add(COMMAND_TYPE.FBPROPERTY_MANAGEMENT_OFFLINE, new DoRealCommand(this.ShowFBPropertyManagement));
                // [END]

                m_methodMappingDictionary.Add(COMMAND_TYPE.IST_HEIGHT_SETTING_COMMAND, new DoRealCommand(this.ShowISTHeightSettingDialog));
                // The open-program and all-program read and write mode switches each have their
                // own handler, in addition to the single-program ones registered earlier.
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_OPEN_PRGREAD_MODE_COMMAND, new DoRealCommand(this.ChangeOpenPrgReadMode));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_OPEN_PRGWRITE_MODE_COMMAND, new DoRealCommand(this.ChengeOpenPrgWriteMode));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_ALL_PRGREAD_MODE_COMMAND, new DoRealCommand(this.ChangeAllPrgReadMode));
                m_methodMappingDictionary.Add(COMMAND_TYPE.CHANGE_ALL_PRGWRITE_MODE_COMMAND, new DoRealCommand(this.ChengeAllPrgWriteMode));

                // The label comment window and image clip commands are bound just before FB
                // generation.
                m_methodMappingDictionary.Add(COMMAND_TYPE.LABELCOMMENT_SHOW_COMMAND, new DoRealCommand(this.ShowLabelCommentWindow));
                m_methodMappingDictionary.Add(COMMAND_TYPE.IMAGECLIP_COMMAND, new DoRealCommand(this.ImageClip));

                //FB抽出
                m_methodMappingDictionary.Add(COMMAND_TYPE.GENERATE_FB_COMMAND, new DoRealCommand(this.DoGenerateFB));

                #region 名称簡易編集方式対応機能用コマンド
                // The four simple name edit modes for comment, argument, pointer and variable each
                // map to their own handler.
                m_methodMappingDictionary.Add(COMMAND_TYPE.SIMPLE_EDIT_COMMENT, new DoRealCommand(this.SimpleEditComment));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SIMPLE_EDIT_COMMENT_ARGMENT, new DoRealCommand(this.SimpleEditCommentArgment));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SIMPLE_EDIT_COMMENT_POINTER, new DoRealCommand(this.SimpleEditCommentPointer));
                m_methodMappingDictionary.Add(COMMAND_TYPE.SIMPLE_EDIT_COMMENT_VARIABLE, new DoRealCommand(this.SimpleEditCommentVariable));
                #endregion 名称簡易編集方式対応機能用コマンド

                //パフォーマンス改善のためNoAction用のコマンドを登録
                m_methodMappingDictionary.Add(COMMAND_TYPE.No_Action, new DoRealCommand(this.NoAction));

            }
            catch (System.ArgumentNullException)
            {
                // This clause must come before the ArgumentException clause, because
                // ArgumentNullException derives from it and C# rejects a catch that an earlier
                // clause already covers. The new exception is built from the error code alone.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (System.ArgumentException)
            {
                // A duplicate key lands here; for example, a second Add for CHANGE_AB_COMMAND
                // would make constructing any command object fail with PROGRAMMING_ERROR.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion



    }
}
