/*
 * Handles line-editing requests while the cursor sits on a blank cell, as one state among the
 * write-mode cell commands. Each override first checks the runtime type of its parameter and
 * throws a programming-error LDSystemException on a mismatch. It then passes the parameter's block
 * ID, grid position and splitter control to the ladder processor.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    internal class WriteStateBlankCellCommand : WriteStateCellCommandBase
    {
        public WriteStateBlankCellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor )
        {
        }

        /// <summary>
        /// Asks the processor to create a line sized by RowCount and ColCount at the current grid
        /// position, then hands off to the base class's shared line handling.
        /// </summary>
        protected override void EditLineCommand( CommandParamBase commandParam )
        {
            // 引数の型が想定外の場合エラー
            if ( !(commandParam is EditLineCommandParam) )
            {
                // プログラミングエラー
                throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }

            EditLineCommandParam param = commandParam as EditLineCommandParam;

            // The line is created before the base call runs, so the shared processing sees the
            // grid as already changed.
            m_ladderProcessor.CreateLine( param.CurrentBlockID,
                param.CurrentGridPos,
                param.RowCount,
                param.ColCount,
                new MoveCursorOriginator( param.SplitterControl ) );

            // 共通処理へ
            base.EditLineCommand( commandParam );
        }

        /// <summary>
        /// Unlike EditLineCommand, this override does not call the base implementation after
        /// editing.
        /// </summary>
        protected override void EditLinesCommand( CommandParamBase commandParam )
        {
            // 引数の型が想定外の場合エラー
            if ( !(commandParam is ChangeConnectParam) )
            {
                // プログラミングエラー
                throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }

            ChangeConnectParam param = commandParam as ChangeConnectParam;

            // The processor returns how the circuit was shifted by the connection change.
            GridModelCommon.CircuitShiftPos shiftPos = m_ladderProcessor.ChangeConnectLines( param.CurrentBlockID,
                                                                                                param.CurrentGridPos,
                                                                                                param.ConnectDirection,
                                                                                                false,
                                                                                                new MoveCursorOriginator( param.SplitterControl ) );

            // The shift is passed on so the caller's shift command can move cells by the same
            // amount.
            param.ShiftCellCommand.ShiftCell( shiftPos );
        }
        
        /// <summary>
        /// On a blank cell the result is always true, with no check of position or neighbouring
        /// cells.
        /// </summary>
        protected override void GetLineContactable(Param.CommandParamBase commandParam)
        {
            // 引数の型が想定外の場合、例外
            if (!(commandParam is GetLineContactableCommandParam))
            {
                // プログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            (commandParam as GetLineContactableCommandParam).IsLineContactable = true;
		}
    }
}
