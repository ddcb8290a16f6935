using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;

using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// Write-state command for statement cells. It allows editing and conversion to a section
    /// statement, and refuses column insert or delete and the line dialogs with a CANT_EXEC or
    /// CANT_SHOW error.
    /// </summary>
    internal class WriteStateStatementCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// The limit for an ordinary statement, checked by CheckStatmentLength against the whole
        /// edited text.
        /// </summary>
        protected internal const int StatementMaxLength              = 5000;
        /// <summary>
        /// The limit for a section statement, counted with its title prefix. The over-length
        /// message subtracts the length of the IDS_00141 string from it, so the number shown is the
        /// room left after that prefix.
        /// </summary>
        protected internal const int SectionStatementMaxLength       = 255;

        #region [public method]

        internal WriteStateStatementCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        #endregion

        #region [protected method]

        /// <summary>
        /// Toggles the storage type of the statement at the cursor. A parameter that is not a cell
        /// parameter is treated as a programming error.
        /// </summary>
        protected override void ChangeStrageType(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase paramBase = commandParam as CellCommandParamBase;
            m_ladderProcessor.ChangeStatementType(paramBase.CurrentBlockID, paramBase.CurrentGridPos, new MoveCursorOriginator(paramBase.SplitterControl));
        }

        protected override void ShowCircuitDialog(CommandParamBase commandParam)
        {
            if (!(commandParam is EditCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditCellCommandParam editCellCommandParam = commandParam as EditCellCommandParam;

            // Show Dialog
            if (editCellCommandParam.InitialDlgType == INITIAL_DLG_TYPE.NONE ||
                editCellCommandParam.InitialDlgType == INITIAL_DLG_TYPE.FOCUS_PART)
            {
                base.ShowCircuitDialog(commandParam);
                return;
            }
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }
        protected override void InsertCol(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            if (!(commandParam is EditCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditCellCommandParam editCellCommandParam = commandParam as EditCellCommandParam;

            // The cell at the cursor must be a statement cell. Anything else makes the as-cast
            // return null and is rejected below.
            StatementViewCell currentStatementViewCell = editCellCommandParam.LadderViewModel.GetCell(editCellCommandParam.CurrentBlockID, editCellCommandParam.CurrentGridPos) as StatementViewCell;

            if (currentStatementViewCell == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR); 
            }

            FollowCellDialogParam paramBase = new FollowCellDialogParam(m_ladderProcessor,
                                                                        editCellCommandParam.LadderViewModel,
                                                                        editCellCommandParam.PlatformAdapter,
                                                                        editCellCommandParam.PouId,
                                                                        editCellCommandParam.CurrentBlockID,
                                                                        editCellCommandParam.CurrentGridPos,
                                                                        new MoveCursorOriginator(editCellCommandParam.SplitterControl),
                                                                        editCellCommandParam.CellRectangle,
                                                                        editCellCommandParam.LadderProgramRectangle);


            // A program-stored statement may carry a leading "*" before the section title. That
            // one character is skipped so a starred section heading is still recognised as a
            // section.
            bool isSectionStatement;
            if (currentStatementViewCell.StorageType == CommentStorageType.Ittai && currentStatementViewCell.Text.StartsWith("*"))
            {
                isSectionStatement = currentStatementViewCell.Text.Substring(1).StartsWith(EditorCommon.Section_Statement_Title);
            }
            else
            { 
                isSectionStatement = currentStatementViewCell.Text.StartsWith(EditorCommon.Section_Statement_Title); 
            }

            // The names of existing section statements are passed to the dialog, presumably so it
            // can check duplicates while the user types.
            List<string> sectionStatementNameList = new List<string>();

            foreach (Tuple<Id, string> i in editCellCommandParam.LadderViewModel.LadderModel.GetSectionStatementLadderBlocks())
            {
                sectionStatementNameList.Add(i.Item2);
            }
            

            // The two zeros are passed beside the per-POU and per-project section limits.
            Statement resultStatement = GetResultStatemendDialog(paramBase, 
                                                                currentStatementViewCell.StorageType, 
                                                                currentStatementViewCell.Text, 
                                                                MAX_STATEMENT_STRING_LENGTH,
                                                                MAX_SECTION_STATEMENT_STRING_LENGTH,
								sectionStatementNameList,
                                                                isSectionStatement,
                                                                MaxSectionStatementCountInPou,
                                                                0,
                                                                MaxSectionStatementCountInProject,
                                                                0);
            // A null result means the dialog produced no statement, so nothing is written.
            if (resultStatement != null)
            {
                m_ladderProcessor.CreateStatement(editCellCommandParam.CurrentBlockID,
                                                 resultStatement,
                                                 paramBase.ViewOriginator);
            }
        }

        /// <summary>
        /// Editing a statement reuses the same dialog path as creating one.
        /// </summary>
        protected override void EditStatement(CommandParamBase commandParam)
        {
            ShowNewCircuitDialog(commandParam);
        }

        /// <summary>
        /// Converts the current statement into a section statement. The order is: text checks,
        /// conversion, the cancel rule, the SFC-zoom and count checks, then the write.
        /// </summary>
        protected override void ChangeSectionStatement(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellCommandParam = (commandParam as CellCommandParamBase);

            StatementViewCell currentStatementViewCell = cellCommandParam.LadderViewModel.GetCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos) as StatementViewCell;

            if (currentStatementViewCell == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            Statement newStatement = null;
            // A duplicate-name or too-long failure shows its message box and is then rethrown, so
            // the caller still sees the failure. Any other code propagates without a message.
            try
            {
                // ワーニングチェック
                SectionStatementStringCheck(currentStatementViewCell.Text, cellCommandParam);
            }
            catch (LDApplicationException exception)
            {
                if (exception.Code == LDApplicationException.ErrorCode.Section_Statement_Same_Error)
                {
                    // 同じセクション文がエラーのメッセージボックス出力
                    MessageBox.Show(string.Format(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_MG_SAME_SECSTATEMENT),
                                    currentStatementViewCell.Text),
                                    Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_Melcom),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    throw;
                }
                else if (exception.Code == LDApplicationException.ErrorCode.Section_Statement_StringCounts_Over)
                {
                    // 文字数オーバーのエラーメッセージボックス出力
                    int stringLength = SectionStatementMaxLength - Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_00141).Length;
                    MessageBox.Show(string.Format(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_MG_SECSTATEMENT_OVER), stringLength.ToString()),
                                    Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_Melcom),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk); 
                    throw;
                }
                else
                {
                    // "throw exception" resets the stack trace, unlike the bare throw used in the
                    // branches above.
                    throw exception;
                }
            }

            newStatement = new Statement(cellCommandParam.CurrentBlockID,
                                         (StatementUtility.ChangeStatement(currentStatementViewCell.Text)),
                                         currentStatementViewCell.StorageType);

            // A program-stored statement whose converted text starts with ";" is left unchanged.
            // The method returns silently and nothing is created.
            if (currentStatementViewCell.StorageType == CommentStorageType.Ittai && newStatement.Text.StartsWith(";"))
            {
                //// Cancel Command
                return;
            }

            #region Check
            cellCommandParam.PlatformAdapter.CheckSectionStatementInSFCZoom(newStatement.Text);

            // The count limit is checked against the parent POU of the ladder body, not the body
            // itself.
            cellCommandParam.PlatformAdapter.CheckMaxSectionStatement(newStatement.Text, cellCommandParam.PlatformAdapter.GetParentPouId(cellCommandParam.LdBodyId));
            #endregion

            m_ladderProcessor.CreateStatement(cellCommandParam.CurrentBlockID,
                             newStatement,
                             new MoveCursorOriginator(cellCommandParam.SplitterControl));
        }


        /// <summary>
        /// Text that already begins with the section title is skipped. The remaining checks cover
        /// overflow, missing spaces, line breaks and a section that already has the same name in
        /// this body.
        /// </summary>
        protected void SectionStatementStringCheck(string statementString, CellCommandParamBase commandParam)
        {
            // セクション文は、処理せずに戻る
            if (statementString.StartsWith(EditorCommon.Section_Statement_Title))
            {
                return;
            }

            commandParam.PlatformAdapter.CheckStatementStringOverSectionString(statementString);
            commandParam.PlatformAdapter.CheckStatementStringWithoutSpace(statementString);
            commandParam.PlatformAdapter.CheckStatementStringWithEnter(statementString);
            //編集時の同名セクション文チェック
            commandParam.PlatformAdapter.CheckSameSectionStatementAsStatementString(commandParam.LdBodyId, statementString);
        }

        protected override void DeleteCol(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
        }

        protected override void ShowEditHlineDlg(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        protected override void ShowDeleteHlineDlg(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        protected override void ShowEditVlineDlg(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        protected override void ShowDeleteVlineDlg(CommandParamBase commandParam)
        {
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }

        /// <summary>
        /// Intentionally does nothing. Vertical lines do not apply to statement cells.
        /// </summary>
        protected override void EditVLineCommand(CommandParamBase commandParam)
        {

        }

        /// <summary>
        /// Inline edit of a statement cell. Nothing is written when the text comes back unchanged.
        /// </summary>
        protected override void EditArgment(CommandParamBase commandParam)
        {
            if (!(commandParam is EditArgmentCommadParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditArgmentCommadParam EditArgmentCommadParam = commandParam as EditArgmentCommadParam;

            if (!(EditArgmentCommadParam.LadderViewModel.GetCell(EditArgmentCommadParam.CurrentBlockID, EditArgmentCommadParam.CurrentGridPos) is StatementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            
            StatementViewCell beforeStatementViewCell = EditArgmentCommadParam.LadderViewModel.GetCell(
                                                            EditArgmentCommadParam.CurrentBlockID,
                                                            EditArgmentCommadParam.CurrentGridPos)
                                                            as StatementViewCell;
            string beforeStatement = beforeStatementViewCell.Text;

            EDIT_ARGMENT editArgment = EDIT_ARGMENT.NoteStatement;
            EditArgmentCommadParam.EditArgmentCommand.HideAutoComplete(true);
            // The empty string and 0u are the extra arguments that the argument editor takes for
            // the note-statement mode.
            EditArgmentCommadParam.EditArgmentCommand.ShowForm(beforeStatement,
                                                               string.Empty,
                                                               editArgment,
                                                               0u);

            using (new WaitCursor())
            {
                // The edited text is read back from the editor after ShowForm. Every check below
                // runs under a wait cursor.
                string afterStatement = EditArgmentCommadParam.EditArgmentCommand.getLabelDeviceString();
                if (beforeStatement != afterStatement)
                {
                    // Check section statement name
                    if (afterStatement.StartsWith(EditorCommon.Section_Statement_Title))
                    {
                        // Name checks run only when the new text is a section statement. An
                        // ordinary statement skips the empty-name and duplicate checks.
                        CheckStatmentName(beforeStatement, afterStatement, EditArgmentCommadParam);
                    }

                    // Here a ";" prefix on a program-stored statement is an error, whereas
                    // ChangeSectionStatement treats the same prefix as a silent cancel.
                    if (beforeStatementViewCell.StorageType == CommentStorageType.Ittai && afterStatement.StartsWith(";"))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.Statement_Ittai_Start_With_Semicolon);
                    }

                    //将编辑后的语句与语句文总长度比较
                    CheckStatmentLength(afterStatement);

                    EditArgmentCommadParam.PlatformAdapter.CheckSectionStatementInSFCZoom(afterStatement);
                    EditArgmentCommadParam.PlatformAdapter.CheckSectionStatementInLimitedShow(afterStatement, EditArgmentCommadParam.PouId, EditArgmentCommadParam.CurrentBlockID);

                    // Create Statment
                    Statement statement = new Statement(EditArgmentCommadParam.CurrentBlockID, afterStatement, beforeStatementViewCell.StorageType);

                    m_ladderProcessor.CreateStatement(EditArgmentCommadParam.CurrentBlockID,
                                                    statement,
                                                    new MoveCursorOriginator(EditArgmentCommadParam.SplitterControl));
                }
            }
        }

        /// <summary>
        /// Check section statement name
        /// </summary>
        /// <param name="oldStatement">Before  statement</param>
        /// <param name="strStatment">After statement</param>
        /// <param name="commandParam">Edit argment cammand param</param>
        private void CheckStatmentName(string oldStatement, string strStatment, EditArgmentCommadParam commandParam)
        {

            // セクション名 空チェック
            if (string.IsNullOrEmpty(strStatment.Remove(0, EditorCommon.Section_Statement_Title.Length).Trim()))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.SPRIT_PROGRAM_EMPTY_STRING);
            }

            // セクション名のチェック
            foreach (Tuple<Id, string> i in commandParam.LadderViewModel.LadderModel.GetSectionStatementLadderBlocks())
            {
                // Compares the full text, title included, with each existing section name. An
                // exact match is a duplicate, even when the text equals the unchanged current
                // name.
                if (i.Item2.Equals(strStatment))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_Same_Name_Error);
                }
            }

            // セクションPou マップ セクション文数 加数
            if (!oldStatement.StartsWith(EditorCommon.Section_Statement_Title))
            {
                commandParam.PlatformAdapter.CheckMaxSectionStatement(strStatment, commandParam.PouId);
            }
            commandParam.PlatformAdapter.CheckStatementStringWithEnter(strStatment);
        }

        /// <summary>
        /// 语句文长度检查
        /// </summary>
        /// <param name="strStatment"></param>
        private void CheckStatmentLength(string strStatment)
        {
            int maxLength = StatementMaxLength; //StatementNote最大行数
            int strLength = strStatment.Length; //语句文长度
            LDApplicationException.ErrorCode errCode = LDApplicationException.ErrorCode.StatmentNote_Line_MaxOver;//语句文过长错误代码

            if (strStatment.StartsWith(EditorCommon.Section_Statement_Title)) //セクション文时
            {
                maxLength = SectionStatementMaxLength; //セクション文最大行数
                errCode = LDApplicationException.ErrorCode.SECTTIONSTATEMENT_MAXOVER; //セクション文过长错误代码
            }

            if (strLength > maxLength)
            {
                LDApplicationException excp = new LDApplicationException(errCode);
                // The limit is attached under the key "System.String[]" so the handler can format
                // it into the message.
                excp.Data[typeof(string[]).ToString()] = new string[] { maxLength.ToString() };
                throw excp;
            }
        }
        #endregion

    }
}
