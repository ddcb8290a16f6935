/*
 * Handles commands on an inline ST box (IST) cell in the child-line input state. EditInlineSTBox
 * finds the IST view cell under the grid's current cell, including the owning cell when the
 * current one is a hidden part of a span. It reads the block id from that cell, reuses the grid's
 * existing IST editor control for that block or creates and reparses a new one over the cell, and
 * then gives it focus. Line dialogs and horizontal line edits raise CANT_IST_ON_INSERT_HLINE,
 * vertical line editing raises CANT_IST_ON_INSERT_VLINE, column insertion and deletion raise
 * CANT_IST_ON_INSERT_COL, and the circuit dialog request is ignored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using ElementID = System.UInt64;
using GridModel = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 子線入力状態のＩＳＴセルコマンドクラスです。
    /// </summary>
    class WriteStateIstCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="ladderProcessor"></param>
        internal WriteStateIstCellCommand( LadderProcessor ladderProcessor ): base( ladderProcessor ){}
        
        #region [ファンクション] ＩＳＴ編集
        /// <summary>
        /// ＩＳＴ編集ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <remarks>
        /// UO_00002
        /// </remarks>
        protected override void EditInlineSTBox( CommandParamBase commandParam )
        {
            // A null or differently typed parameter is a routing error and raises
            // PROGRAMMING_ERROR.
            if ( !( commandParam is EditIstCellCommandParam ) )
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }
            
            // The type check above ensures this cast is not null.
            EditIstCellCommandParam command = ( commandParam as EditIstCellCommandParam );
            ElementID elementId = command.ElementId;
            // When the grid control is not an LDEditorGridControl, the method returns without
            // editing and without an error.
            if ( command.GridControl is LDEditorGridControl )
            {
                LDEditorGridControl gridControl = ( command.GridControl as LDEditorGridControl );
                // Reads the value at the current row and column. A value that is not a ViewCell
                // becomes null through the as-cast.
                GridModel.LadderViewCell.ViewCell viewCell = gridControl[ gridControl.CurrentCell.RowIndex, gridControl.CurrentCell.ColIndex ].CellValue as GridModel.LadderViewCell.ViewCell;
                // A hidden view cell stands in for a position covered by another cell. Its
                // LeftSpan gives the number of columns back to the owning cell.
                if ( viewCell is GridModel.LadderViewCell.HiddenViewCell )
                {
                    // For example, current column 7 with LeftSpan 3 reads the cell in column 4 of
                    // the same row. Only one step back is taken.
                    viewCell = gridControl[ gridControl.CurrentCell.RowIndex, gridControl.CurrentCell.ColIndex - ( viewCell as GridModel.LadderViewCell.HiddenViewCell ).LeftSpan ].CellValue as GridModel.LadderViewCell.ViewCell;
                }
                // The resolved cell must be an IstViewCell. If it is not, the as-cast yields null
                // and reading IstBlockId throws a NullReferenceException.
                ulong blockId = ( viewCell as GridModel.LadderViewCell.IstViewCell ).IstBlockId;

                // Looks up an editor control already open for this block, so repeated edit
                // requests reuse one control instead of stacking new ones.
                LDIstEditorControl istControl = gridControl.GetIstEditorControl( blockId );
                // A control is created and reparsed only when none exists for the block. An
                // existing control keeps its current state.
                if ( istControl == null )
                {
                    Rectangle controlRect = new Rectangle();
                    // The cell rectangle's location is converted with PointToClient, so it is
                    // treated as screen coordinates and mapped into the grid's client space. For
                    // example, screen point (500,300) with the grid's client origin at screen
                    // (400,200) gives (100,100).
                    controlRect.Location = command.GridControl.PointToClient( command.CellRectangle.Location );
                    // The size is copied unchanged, since only the location depends on the
                    // coordinate system.
                    controlRect.Size = command.CellRectangle.Size;
                    // Passes the grid's current row and column, not the resolved owning column,
                    // together with the block id and a true flag.
                    istControl = gridControl.CreateIstControl( controlRect, blockId, gridControl.CurrentCell.RowIndex, gridControl.CurrentCell.ColIndex , true );
					// Only a newly created control is reparsed at once. Reused controls skip this
					// step.
					istControl.ReparseNow();
                }
                // Both the reused and the new control end up focused, which is the final step in
                // either branch.
                istControl.Focus( true );
            }
        }
        #endregion

        #region [ファンクション] 縦線編集
        /// <summary>
        /// 縦線編集ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowEditVlineDlg( CommandParamBase commandParam )
        {
            // On an IST cell all line dialogs are refused with the horizontal-line code, including
            // this vertical one.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_HLINE );
        }
        #endregion

        #region [ファンクション] 横線編集
        /// <summary>
        /// 横線編集ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowEditHlineDlg( CommandParamBase commandParam )
        {
            // The horizontal line edit dialog is refused with CANT_IST_ON_INSERT_HLINE.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_HLINE );
        }
        #endregion
        
        #region [ファンクション] 縦線削除
        /// <summary>
        /// 縦線削除ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowDeleteVlineDlg( CommandParamBase commandParam )
        {
            // Vertical line deletion also reports the horizontal-line code, not
            // CANT_IST_ON_INSERT_VLINE.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_HLINE );
        }
        #endregion
        
        #region [ファンクション] 横線削除
        /// <summary>
        /// 横線削除ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowDeleteHlineDlg( CommandParamBase commandParam )
        {
            // The horizontal line delete dialog is refused the same way as the other dialogs.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_HLINE );
        }
        #endregion
                
        #region [ファンクション] 線種変更	ファンクション
        /// <summary>
        /// 線種変更ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDApplicationException">エラーコード"CANT_IST_ON_INSERT_HLINE"</exception>
        /// <remarks>
        /// UO_00006
        /// </remarks>
        protected override void EditLineCommand( CommandParamBase commandParam )
        {
            // Horizontal line editing on an IST cell is refused before any model change is
            // attempted.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_HLINE );
        }
        #endregion
        
        #region [ファンクション] 線種変更	ファンクション
        /// <summary>
        /// 線種変更ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDApplicationException">エラーコード"CANT_IST_ON_INSERT_HLINE"</exception>
        /// <remarks>
        /// UO_00006
        /// </remarks>
        protected override void EditLinesCommand( CommandParamBase commandParam )
        {
            // Through-line editing shares the horizontal-line code.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_HLINE );
        }
        #endregion

        #region [ファンクション] 縦線編集	ファンクション
        /// <summary>
        /// 縦線編集ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDApplicationException">エラーコード"CANT_IST_ON_INSERT_VLINE"</exception>
        /// <remarks>
        /// UO_00006
        /// </remarks>
        protected override void EditVLineCommand( CommandParamBase commandParam )
        {
            // This is the only override in the class that uses CANT_IST_ON_INSERT_VLINE.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_VLINE );
        }
        #endregion
        
        #region [ファンクション] サークット編集ダイアログ表示ファンクション
        /// <summary>
        /// サークット編集ダイアログ表示ファンクションです。ＩＳＴセルでは何もしません。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowCircuitDialog( CommandParamBase commandParam )
        {
            // Returns quietly, so a circuit dialog request on an IST cell is ignored. The header
            // and icon cells throw for the same request instead.
            return;
        }
        #endregion

        #region [ファンクション]	列挿入ファンクション
        /// <summary>
        /// 列挿入ファンクションです。
        /// </summary>
        /// <param name="commandParam">コマンド引数</param>
        /// <exception cref="LDApplicationException">エラーコード"CANT_IST_ON_INSERT_COL"</exception>
        /// <remarks>
        /// UO_00037
        /// </remarks>
        protected override void InsertCol( CommandParamBase commandParam )
        {
             // Column insertion raises CANT_IST_ON_INSERT_COL without reading the parameter.
             throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_COL );
        }
        #endregion

        #region [ファンクション]	列削除ファンクション
        /// <summary>
        /// 列削除ファンクションです。
        /// </summary>
        /// <param name="commandParam">コマンド引数</param>
        /// <exception cref="LDApplicationException">エラーコード"CANT_IST_ON_INSERT_COL"</exception>
        /// <remarks>
        /// UO_00039
        /// </remarks>
        protected override void DeleteCol( CommandParamBase commandParam )
        {
             // Column deletion raises the same CANT_IST_ON_INSERT_COL code as insertion.
             throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_COL );
        }
        #endregion
    }
}
