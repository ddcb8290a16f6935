/*
 * Maps each ladder editor command type to a parameter object that is built once and then handed
 * out by key. The private constructor fills a dictionary with a separate instance for each command
 * type. GetInstance creates the single provider lazily on its first call, so every caller shares
 * the same dictionary and the same parameter objects. Any ArgumentException raised while filling
 * the table is turned into an LDSystemException with a programming-error code. The one-argument
 * GetCommandParam returns that shared object, or null for an unlisted type, while the two other
 * overloads build a fresh object on every call from the dialog focus or editor type they receive.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command
{
    using System;
    using System.Collections.Generic;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

    /// <summary>
    /// コマンドのパラメータのプロバイダ
    /// </summary>
    internal class CommandParamProvider
    {
        #region メンバ

        /// <summary>
        /// CommandParamProviderのインスタンス
        /// </summary>
        private static CommandParamProvider m_commandParamProvider;

        /// <summary>
        /// コマンドのパラメータ
        /// コマンド種別をキーにして参照する
        /// </summary>
        private Dictionary<COMMAND_TYPE, CommandParamBase> m_commandParamDictionary;

        #endregion // メンバ

        #region コンストラクタ

        /// <summary>
        /// インスタンス生成を抑止
        /// </summary>
        private CommandParamProvider()
        {
            // The table is created before the try block so that every Add below has a target; its
            // contents never change after the constructor returns.
            m_commandParamDictionary = new Dictionary<COMMAND_TYPE, CommandParamBase>();
            // Dictionary.Add throws ArgumentException on a key that is already present, so adding
            // one COMMAND_TYPE twice stops construction here and reaches the catch blocks below.
            try
            {
                // Each entry creates its own parameter object, and GetCommandParam later returns
                // that same object for its key, so state a caller sets on it is still there for
                // the next caller of that command type.
                m_commandParamDictionary.Add(COMMAND_TYPE.INSERT_ROW_COMMAND, new InsertRowParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.DELETE_ROW_COMMAND, new DeleteRowParam());
                // The column entries are built with a null argument and get their own separate
                // instances even though they share a class.
                m_commandParamDictionary.Add(COMMAND_TYPE.INSERT_COL_COMMAND, new InsertColParam(null));
                m_commandParamDictionary.Add(COMMAND_TYPE.DELETE_COL_COMMAND, new InsertColParam(null));
                m_commandParamDictionary.Add(COMMAND_TYPE.DELETE_ELEMENT_COMMAND, new DeleteCommandParam());
                // The plain CellCommandParamBase is used for many commands that need no parameter
                // data beyond what the base class holds.
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_STRAGETYPE_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_AB_COMMAND, new ChangeTypeCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.UPDATE_FBFUN_COMMAND, new UpdateFbFunCommadParam());
                // The four vertical and horizontal line dialog commands each get a distinct
                // EditCellCommandParam, not one shared object.
                m_commandParamDictionary.Add(COMMAND_TYPE.SHOW_EDIT_VLINE_DLG, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.SHOW_DELETE_VLINE_DLG, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.SHOW_EDIT_HLINE_DLG, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.SHOW_DELETE_HLINE_DLG, new EditCellCommandParam());
                // Each comment-display command pairs an IF.CHANGE_COMMENT value, which picks the
                // kind of comment to show, with its own new LDViewChangeCommentCommand; the five
                // entries differ only in that value.
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_SHOW_DEVICECOMMENT_COMMAND, new ChangeShowCommentParam(IF.CHANGE_COMMENT.DEVICECOMMENT, new LDViewChangeCommentCommand()));
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_SHOW_NOTE_COMMAND, new ChangeShowCommentParam(IF.CHANGE_COMMENT.NOTE, new LDViewChangeCommentCommand()));
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_SHOW_STATEMENT_COMMAND, new ChangeShowCommentParam(IF.CHANGE_COMMENT.STATEMENT, new LDViewChangeCommentCommand()));
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_SHOW_ALLCOMMENT_COMMAND, new ChangeShowCommentParam(IF.CHANGE_COMMENT.ALLCOMMENT, new LDViewChangeCommentCommand()));
                m_commandParamDictionary.Add(COMMAND_TYPE.Show_Device_Command, new ChangeShowCommentParam(IF.CHANGE_COMMENT.Device, new LDViewChangeCommentCommand()));
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_SHOW_DISPLAY_GRID_COMMAND, new CellCommandParamBase());
                // The right and left line-edit entries pass the same two numbers and differ only
                // in the IF.MOVE_DERECTION value, each with its own LDEditorCellMove.
                m_commandParamDictionary.Add(COMMAND_TYPE.EDIT_HLINE_COMMAND_RIGHT, new EditLineCommandParam(0, 1, new LDEditorCellMove(), IF.MOVE_DERECTION.RIGHT));
                m_commandParamDictionary.Add(COMMAND_TYPE.EDIT_HLINE_COMMAND_LEFT, new EditLineCommandParam(0, 1, new LDEditorCellMove(), IF.MOVE_DERECTION.LEFT));
                // The four connection-line entries differ only in their ConnectDirection value,
                // and each holds its own LDEditorShiftCell.
                m_commandParamDictionary.Add(COMMAND_TYPE.EDIT_VLINE_COMMAND_UP, new ChangeConnectParam(ConnectDirection.Up, new LDEditorShiftCell()));
                m_commandParamDictionary.Add(COMMAND_TYPE.EDIT_VLINE_COMMAND_DOWN, new ChangeConnectParam(ConnectDirection.Down, new LDEditorShiftCell()));
                m_commandParamDictionary.Add(COMMAND_TYPE.EDIT_LINES_COMMAND_LEFT, new ChangeConnectParam(ConnectDirection.Left, new LDEditorShiftCell()));
                m_commandParamDictionary.Add(COMMAND_TYPE.EDIT_LINES_COMMAND_RIGHT, new ChangeConnectParam(ConnectDirection.Right, new LDEditorShiftCell()));
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_PFN_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_PRGREAD_MODE_COMMAND, new CellCommandParamBase());
                // Program write mode uses the same parameter class as argument editing, while the
                // read and monitor mode changes around it use the base class.
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_PRGWRITEMODE_COMMAND, new EditArgmentCommadParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_MONREAD_MODE_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_MONWRITE_MODE_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.ALL_STATEMENT_DLG_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.UPDATE_ALL_STATEMENT_DLG_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.HIDE_ALL_STATEMENT_DLG_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.NOP_BUNDLE_INSERT, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.NOP_BUNDLE_DELETE, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.INSERT_INLINE_ST_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.VIEW_LABEL_ONELINE_COMMAND, new ChangeLabelDispCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.VIEW_LABEL_COMBINE_COMMAND, new ChangeLabelDispCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.VIEW_LABEL_LINEBREAK_COMMAND, new ChangeLabelDispCommandParam());
                // Single outline open/close is built with false, while the all-outline and
                // outline-cell entries below share the AllOutlineOpenCloseCommandParam class.
                m_commandParamDictionary.Add(COMMAND_TYPE.OUTLINE_OPEN_CLOSE_COMMAND, new OutlineOpenCloseCommandParam(false));
                m_commandParamDictionary.Add(COMMAND_TYPE.ALL_OUTLINE_OPEN_CLOSE_COMMAND, new AllOutlineOpenCloseCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_VIEW_OUTLINE_CELL, new AllOutlineOpenCloseCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.SET_OUTLINEGROUP_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.CANCEL_OUTLINEGROUP_COMMAND, new CellCommandParamBase());
                // Undo and redo are built with the same argument, 1, and are kept as two distinct
                // instances.
                m_commandParamDictionary.Add(COMMAND_TYPE.UNDO_COMMAND, new RedoUndoCommandParam(1));
                m_commandParamDictionary.Add(COMMAND_TYPE.REDO_COMMAND, new RedoUndoCommandParam(1));
                m_commandParamDictionary.Add(COMMAND_TYPE.INCREMENT_DEVICE_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.DECREMENT_DEVICE_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.EDIT_ARGMENT_COMMAND, new EditArgmentCommadParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.SHOW_EDIT_STATEMENTNOTE_DLG, new ShowEditStatementNoteDialogParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Change_statement_Section, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.Edit_Statement, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Edit_Statement_From_ContextMenu, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Change_Statement_Edit_Mode, new ChangeEditModeCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Edit_Note, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Edit_Note_From_ContextMenu, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Change_Note_Edit_Mode, new ChangeEditModeCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.SHOW_SELECT_STATEMENT, new ShowSelectedStatementParam(new LDViewSelectedStatementCommand()));
                m_commandParamDictionary.Add(COMMAND_TYPE.Edit_Comment, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Edit_Comment_From_ContextMenu, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Change_Comment_Edit_Mode, new ChangeEditModeCommandParam());
                // RefreshViewCommand is stored as a CommandParamBase, so it must derive from that
                // class for this Add to compile.
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_WRITE_MODE_COMMAND, new RefreshViewCommand());
                // The increase, decrease and automatic font size commands each get their own
                // SetFontSizeCommandParam.
                m_commandParamDictionary.Add(COMMAND_TYPE.Inc_font_size, new SetFontSizeCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Dec_font_size, new SetFontSizeCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.VIEW_AUTO_FONT_SIZE_COMMAND, new SetFontSizeCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Delete_Device_Comment, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.FB_PIN_ADD, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.FB_PIN_DELETE, new EditCellCommandParam());
                //MonitorCellCommandParamの生成には引数が必要なので、ダミー値を設定
                m_commandParamDictionary.Add(COMMAND_TYPE.SET_MONITOR_VALUE_COMMAND, new MonitorCellCommandParam(null, null, -1));
                // Set_Mement uses the plain base parameter.
                m_commandParamDictionary.Add(COMMAND_TYPE.Set_Mement, new CellCommandParamBase());
                // Watch registration entries take a watch slot from W1 to W4 and two flags; plain
                // registration passes false, false, so Register_Watch1 becomes (W1, false, false).
                m_commandParamDictionary.Add(COMMAND_TYPE.Register_Watch1, new RegistWatchCommandParam(IF.REGIST_WATCH.W1, false, false));
                m_commandParamDictionary.Add(COMMAND_TYPE.Register_Watch2, new RegistWatchCommandParam(IF.REGIST_WATCH.W2, false, false));
                m_commandParamDictionary.Add(COMMAND_TYPE.Register_Watch3, new RegistWatchCommandParam(IF.REGIST_WATCH.W3, false, false));
                m_commandParamDictionary.Add(COMMAND_TYPE.Register_Watch4, new RegistWatchCommandParam(IF.REGIST_WATCH.W4, false, false));
                // The automatic registration variants set only the first flag, so
                // AutoRegister_Watch2 becomes (W2, true, false).
                m_commandParamDictionary.Add(COMMAND_TYPE.AutoRegister_Watch1, new RegistWatchCommandParam(IF.REGIST_WATCH.W1, true, false));
                m_commandParamDictionary.Add(COMMAND_TYPE.AutoRegister_Watch2, new RegistWatchCommandParam(IF.REGIST_WATCH.W2, true, false));
                m_commandParamDictionary.Add(COMMAND_TYPE.AutoRegister_Watch3, new RegistWatchCommandParam(IF.REGIST_WATCH.W3, true, false));
                m_commandParamDictionary.Add(COMMAND_TYPE.AutoRegister_Watch4, new RegistWatchCommandParam(IF.REGIST_WATCH.W4, true, false));
                // The batch registration variants set only the second flag, so
                // BatchRegister_Watch3 becomes (W3, false, true).
                m_commandParamDictionary.Add(COMMAND_TYPE.BatchRegister_Watch1, new RegistWatchCommandParam(IF.REGIST_WATCH.W1, false, true));
                m_commandParamDictionary.Add(COMMAND_TYPE.BatchRegister_Watch2, new RegistWatchCommandParam(IF.REGIST_WATCH.W2, false, true));
                m_commandParamDictionary.Add(COMMAND_TYPE.BatchRegister_Watch3, new RegistWatchCommandParam(IF.REGIST_WATCH.W3, false, true));
                m_commandParamDictionary.Add(COMMAND_TYPE.BatchRegister_Watch4, new RegistWatchCommandParam(IF.REGIST_WATCH.W4, false, true));
                // The jump dialog uses the cell-editing parameter, while the next-up and next-down
                // jumps below use the plain base class.
                m_commandParamDictionary.Add(COMMAND_TYPE.JUMP_DLG_COMMAND, new EditCellCommandParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Jump_Next_Down_Command, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.Jump_Next_Up_Command, new CellCommandParamBase()); 
                // The search, cross-reference, device list, bookmark and replace commands down to
                // ALL_DEV_REPLACE all use the plain base parameter.
                m_commandParamDictionary.Add(COMMAND_TYPE.SEARCH_CREATECROSSREF, new CellCommandParamBase()); 
                m_commandParamDictionary.Add(COMMAND_TYPE.AutoRegister_CrossReference, new CellCommandParamBase()); 
                m_commandParamDictionary.Add(COMMAND_TYPE.SEARCH_CREATEUSEDDEVLIST, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.SEARCH_DATAFLOWANALYSIS, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.SEARCH_REGISTBOOKMARK, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.SEARCH_DEV_FIND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.SEARCH_INST_FIND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.SEARCH_FINDREP_FINDCOIL, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.SEARCH_TEXT_FIND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.DEV_REPLACE, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.INST_REPLACE, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.TEXT_REPLACE, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.AB_REPLACE, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.ALL_DEV_REPLACE, new CellCommandParamBase());
                // The replace-all setting command is the one search entry with its own
                // RegisterDeviceCommandParam.
                m_commandParamDictionary.Add(COMMAND_TYPE.SEARCH_ALLDEV_REPLACE_SET, new RegisterDeviceCommandParam());
                //RealTimeMonitorは、IF.REGIST_WATCHを[W1]で固定で扱う
                //スマートモニタをMELDASに合わせるため
                m_commandParamDictionary.Add(COMMAND_TYPE.REALTIMEMONITOR_COMMAND, new RegistWatchCommandParam(IF.REGIST_WATCH.W1, false, false));
                //WaveMonitorもW1で
                m_commandParamDictionary.Add(COMMAND_TYPE.WAVEMONITOR_COMMAND, new RegistWatchCommandParam(IF.REGIST_WATCH.W1, false, false));
                // Offline monitor find uses the same slot and flags as the two monitor entries
                // above, (W1, false, false).
                m_commandParamDictionary.Add(COMMAND_TYPE.OFFMONFIND_COMMAND, new RegistWatchCommandParam(IF.REGIST_WATCH.W1, false, false));
                // The new circuit dialog command uses the cell-editing parameter.
                m_commandParamDictionary.Add(COMMAND_TYPE.SHOW_NEW_CIRCUIT_DIAROG_COMMAND, new EditCellCommandParam());
                // The three NOP temporary commands each get their own NopTemporaryParam.
                m_commandParamDictionary.Add(COMMAND_TYPE.Set_NopTemporary, new NopTemporaryParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Reset_Modify_NopTemporary, new NopTemporaryParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.Apply_Modify_NopTemporary, new NopTemporaryParam());
                // The NOP temporary statement dialog and the online all-device monitor use the
                // plain base parameter.
                m_commandParamDictionary.Add(COMMAND_TYPE.Show_NopTmp_StatementDlg, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.ONLINE_MON_DEVICEALL_COMMAND, new CellCommandParamBase());
                // The online and offline FB property management entries share one class and differ
                // only in the boolean passed, true for online and false for offline.
                m_commandParamDictionary.Add(COMMAND_TYPE.FBPROPERTY_MANAGEMENT_ONLINE, new ShowFbPropertyManagementCommandParam(true));
                m_commandParamDictionary.Add(COMMAND_TYPE.FBPROPERTY_MANAGEMENT_OFFLINE, new ShowFbPropertyManagementCommandParam((false)));
                m_commandParamDictionary.Add(COMMAND_TYPE.IST_HEIGHT_SETTING_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_OPEN_PRGREAD_MODE_COMMAND, new CellCommandParamBase());
                // The open-program and all-program write modes follow the same pattern as single
                // program write mode, pairing write with EditArgmentCommadParam and read with the
                // base class.
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_OPEN_PRGWRITE_MODE_COMMAND, new EditArgmentCommadParam());
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_ALL_PRGREAD_MODE_COMMAND, new CellCommandParamBase());
                m_commandParamDictionary.Add(COMMAND_TYPE.CHANGE_ALL_PRGWRITE_MODE_COMMAND, new EditArgmentCommadParam());
                // Image clip is the last entry; a command type that is not added anywhere in this
                // table makes the one-argument GetCommandParam return null.
                m_commandParamDictionary.Add(COMMAND_TYPE.IMAGECLIP_COMMAND, new CellCommandParamBase());
            }
            catch (ArgumentNullException)
            {
                // ArgumentNullException derives from ArgumentException, so this more specific
                // catch must come first; both catches raise the same programming-error exception.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (ArgumentException)
            {
                // A duplicate key, or an ArgumentException thrown by one of the parameter
                // constructors, ends up here as a PROGRAMMING_ERROR LDSystemException.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        #endregion // コンストラクタ

        #region パブリック メソッド

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        /// <returns>コマンドのパラメータプロバイダ</returns>
        internal static CommandParamProvider GetInstance()
        {
            // The provider is created on the first call only; later calls reuse it, so the table
            // is built once per process.
            if (m_commandParamProvider == null)
            {
                // If the constructor throws, the field is not assigned and stays null, so the next
                // call tries to build the table again.
                m_commandParamProvider = new CommandParamProvider();
            }

            // Every caller gets the same provider and therefore the same parameter objects.
            return m_commandParamProvider;
        }

        /// <summary>
        /// コマンドパラメータの取得
        /// </summary>
        /// <param name="commandType">コマンドの種類</param>
        /// <returns>コマンドパラメータ</returns>
        internal CommandParamBase GetCommandParam(COMMAND_TYPE commandType)
        {
            // Initialised to null so the result is defined even before TryGetValue runs.
            CommandParamBase cmdParam = null;
            // TryGetValue sets cmdParam to null when the key is missing, and its boolean result is
            // not used, so a missing key is reported only through the null return value.
            m_commandParamDictionary.TryGetValue(commandType, out cmdParam);
            // Callers must check for null before using the result, because an unregistered command
            // type yields no object and no exception.
            return cmdParam;
        }

        /// <summary>
        /// コマンドパラメータの取得
        /// </summary>
        /// <param name="commandType">コマンドの種類</param>
        /// <param name="initType">初期フォーカス</param>
        /// <returns>コマンドパラメータ</returns>
        internal CommandParamBase GetCommandParam(COMMAND_TYPE commandType, INITIAL_DLG_TYPE initType)
        {
            // Unlike the table lookup, this builds a new EditCellCommandParam on every call from
            // the requested initial dialog focus and an empty string, so nothing is shared between
            // callers.
            return new EditCellCommandParam(initType, string.Empty);
        }

        /// <summary>
        /// コマンドパラメータの取得
        /// </summary>
        /// <param name="commandType">コマンドの種類</param>
        /// <param name="editorType">エディタのタイプ</param>
        /// <returns>コマンドパラメータ</returns>
        internal CommandParamBase GetCommandParam(COMMAND_TYPE commandType, EDITOR_SHOW_TYPE editorType)
        {
            // This also returns a new object on each call, here a ShowEditorCommandParam carrying
            // the requested editor type, with no lookup in the table.
            return new ShowEditorCommandParam(editorType);
        }

        #endregion
    }
}
