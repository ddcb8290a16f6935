/*
 * Handles commands on a horizontal-line cell while the editor is in the child-line input state,
 * overriding only the operations that differ from the base class. Contact toggling and reverse
 * calculation go to shared base helpers. Line editing first deletes lines through the shared
 * LadderProcessor and then runs the base step. Through-line editing reconnects lines and passes
 * the resulting shift on to a cell-shift command. Each override that reads its parameter checks
 * the parameter's runtime type first and throws a PROGRAMMING_ERROR system exception on a
 * mismatch.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms ;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
	/// <summary>
	/// 子線入力状態の横線セルコマンドクラスです。
	/// </summary>
	class WriteStateHLineCellCommand:WriteStateCellCommandBase
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="ladderProcessor"></param>
		internal WriteStateHLineCellCommand(LadderProcessor ladderProcessor):base( ladderProcessor ){}

        #region [ファンクション] Ａ接Ｂ接動作
        /// <summary>
		/// 接点反転ファンクションです。
		/// </summary>
        /// <param name="commandParam"></param>
        protected override void ChangeAB(CommandParamBase commandParam)
        {
        	// Uses the same base toggle helper as the LD, LDF, LDFI and inverter cell commands, so
        	// a horizontal-line cell toggles along the same path.
        	DoChangeAB( commandParam );
        }
        #endregion
 
        #region [ファンクション] PFM逆演算処理
         /// <summary>
        /// PFM逆演算処理を実行します。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <remarks>
        /// UO_00052
        /// </remarks>
        protected override void ChangePFN( CommandParamBase commandParam )
        {
        	// Reverse calculation is shared with the LD, LDF and LDFI cell commands through the
        	// base helper; this class adds no checks of its own.
        	DoReveseCalc(commandParam);
        }
        #endregion

        #region [ファンクション] 線編集
        /// <summary>
        /// 線編集ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDSystemException">エラーコード"PROGRAMMING_ERROR"</exception>
        /// <remarks>
        /// UO_00003
        /// </remarks>
        protected override void EditLineCommand( CommandParamBase commandParam )
        {
            // Guards the cast below. A null parameter also fails the is-test, so it raises
            // PROGRAMMING_ERROR instead of a null reference error.
            if ( !( commandParam is EditLineCommandParam ) )
            {
                // A wrong parameter type means the caller routed the command incorrectly, so this
                // is raised as a system error rather than an application error.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }

            // The type check above ensures this as-cast is never null here.
            EditLineCommandParam command = ( commandParam as EditLineCommandParam );

            // The deletion covers the region set by the current block, grid position, row count
            // and column count. It must run before the base call so that the base step works on
            // the state the deletion leaves behind. The MoveCursorOriginator built from the
            // splitter control is passed along with the edit.
            m_ladderProcessor.DeleteLine( command.CurrentBlockID, command.CurrentGridPos, command.RowCount, command.ColCount, new MoveCursorOriginator( command.SplitterControl ), true );

			//親クラスの横線入力状態のセルに接続線を切り替える処理を実行する
			base.EditLineCommand(commandParam);
        }
        #endregion
        
        #region [ファンクション] スルー線編集
        /// <summary>
        /// スルー線編集ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDSystemException">エラーコード"PROGRAMMING_ERROR"</exception>
        /// <remarks>
        /// UO_00006
        /// </remarks>
        protected override void EditLinesCommand( CommandParamBase commandParam )
        {
            if ( !( commandParam is ChangeConnectParam ) )
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }
            
            ChangeConnectParam command = ( commandParam as ChangeConnectParam );
                    
            // Reconnects the lines at the current position in the requested direction and returns
            // a CircuitShiftPos that describes how the circuit moved.
            GridModelCommon.CircuitShiftPos shiftPos = m_ladderProcessor.ChangeConnectLines( command.CurrentBlockID, command.CurrentGridPos, command.ConnectDirection, false , new MoveCursorOriginator( command.SplitterControl ) );

            // Hands the returned shift to the ShiftCellCommand carried on the parameter. This is
            // the only place the shift value is used.
            command.ShiftCellCommand.ShiftCell( shiftPos );
        }
        #endregion

        #region [ファンクション] 論理取得
        /// <summary>
        /// 接点挿入可否を論理和で取得
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDSystemException">エラーコード"PROGRAMMING_ERROR"</exception>
        /// <remarks>
        /// UO_00069
        /// </remarks>
        protected override void GetLineContactable( CommandParamBase commandParam )
        {
            // Only the parameter's type is checked. The cell contents are never examined before
            // the answer is written.
            if ( !( commandParam is GetLineContactableCommandParam ) )
            {
                // A wrong parameter type is a routing error, reported as a system exception.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }

            ( commandParam as GetLineContactableCommandParam ).IsLineContactable = true;
        }
        #endregion
    }
}
