/*
 * Rejects nearly every operation on a header cell while the editor is in the child-line input
 * state. The six dialog operations (circuit edit, new circuit, and the horizontal and vertical
 * line edit and delete dialogs) throw an LDApplicationException with CANT_EXEC_CELL_ERROR. The
 * editing operations (line edit, vertical line edit, through-line edit, column insert and delete,
 * and inline ST box insertion) throw CIRCUIT_ELEMENT_UNEDITABLE. The search-string query returns
 * an empty list. No override reads its parameter or calls the LadderProcessor, so the model is
 * never changed through this class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 子線入力状態のヘッダセルコマンドクラスです。
    /// </summary>
    class WriteStateHeaderCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="ladderProcessor"></param>
        /// <remarks>
        /// UO_00018
        /// </remarks>
        internal WriteStateHeaderCellCommand( LadderProcessor ladderProcessor ): base( ladderProcessor ){}
        
        #region [ファンクション] サークット編集ダイアログ表示x
        /// <summary>
        /// サークット編集ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDApplicationException">エラーコード"CANT_EXEC_CELL_ERROR"</exception>
        /// <remarks>
        /// UO_00020
        /// </remarks>
        protected override void ShowCircuitDialog( CommandParamBase commandParam )
        {
            // Throws without looking at the parameter, so even a null or wrongly typed parameter
            // yields CANT_EXEC_CELL_ERROR. Overrides that type-check elsewhere raise
            // PROGRAMMING_ERROR in that case instead.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR );
        }
        #endregion
        
        #region [ファンクション] サークット新規挿入ダイアログ表示
        /// <summary>
        /// サークット新規挿入ダイアログを表示します。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDApplicationException">エラーコード"CANT_EXEC_CELL_ERROR"</exception>
        /// <remarks>
        /// UO_00021
        /// </remarks>
        protected override void ShowNewCircuitDialog( CommandParamBase commandParam )
        {
            // Inserting a new circuit from a header cell is refused with the same code as the
            // circuit edit dialog.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR );
        }
        #endregion

        #region [ファンクション] 横線編集
        /// <summary>
        /// 横線編集ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowEditHlineDlg( CommandParamBase commandParam )
        {
            // The header cell reports CANT_EXEC_CELL_ERROR for this dialog, whereas the icon cell
            // reports CANT_SHOW_LINE_DLG_ERROR for the same request. Callers therefore see a
            // different code depending on the cell type.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR );
        }
        #endregion
        
        #region [ファンクション] 縦線編集
        /// <summary>
        /// 縦線編集ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowEditVlineDlg( CommandParamBase commandParam )
        {
            // The vertical line edit dialog is refused the same way as the horizontal one.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR );
        }
        #endregion

        #region [ファンクション] 横線削除
        /// <summary>
        /// 横線削除ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowDeleteHlineDlg( CommandParamBase commandParam )
        {
            // Horizontal line deletion is refused before any dialog is built.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR );
        }
        #endregion
        
        #region [ファンクション] 縦線削除
        /// <summary>
        /// 縦線削除ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowDeleteVlineDlg( CommandParamBase commandParam )
        {
            // The vertical line delete dialog completes the set of four line dialogs, all of which
            // the header cell refuses with one code.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR );
        }
        #endregion
        
        #region [ファンクション] 線種変更	ファンクション
        /// <summary>
        /// 線種変更ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDApplicationException">エラーコード"CIRCUIT_ELEMENT_UNEDITABLE"</exception>
        /// <remarks>
        /// UO_00006
        /// </remarks>
        protected override void EditLineCommand( CommandParamBase commandParam )
        {
            // The horizontal-line cell handles this command by deleting lines and then calling the
            // base. Here it is refused as CIRCUIT_ELEMENT_UNEDITABLE, so a header cell never
            // reaches DeleteLine.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE );
        }
        #endregion

        #region [ファンクション] 縦線編集	ファンクション
        /// <summary>
        /// 縦線編集ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDApplicationException">エラーコード"CIRCUIT_ELEMENT_UNEDITABLE"</exception>
        /// <remarks>
        /// UO_00006
        /// </remarks>
        protected override void EditVLineCommand( CommandParamBase commandParam )
        {
            // The icon cell turns the same request into a silent no-op. On a header cell it is an
            // error the caller must handle.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE );
        }
        #endregion

        #region [ファンクション] 線種変更	ファンクション
        /// <summary>
        /// 線種変更ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <exception cref="LDApplicationException">エラーコード"CIRCUIT_ELEMENT_UNEDITABLE"</exception>
        /// <remarks>
        /// UO_00007
        /// </remarks>
        protected override void EditLinesCommand( CommandParamBase commandParam )
        {
            // Through-line editing is refused here, so ChangeConnectLines is never called and no
            // cell shift is produced from a header cell.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE );
        }
        #endregion

        #region [ファンクション]	列挿入ファンクション
        /// <summary>
        /// 列挿入ファンクションです。
        /// </summary>
        /// <param name="commandParam">コマンド引数</param>
        /// <exception cref="LDApplicationException">エラーコード"CIRCUIT_ELEMENT_UNEDITABLE"</exception>
        /// <remarks>
        /// UO_00037
        /// </remarks>
        protected override void InsertCol( CommandParamBase commandParam )
        {
             // Column insertion uses CIRCUIT_ELEMENT_UNEDITABLE here. The icon cell uses
             // CANT_EXEC_CELL_ERROR for the same operation.
             throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE );
        }
        #endregion

        #region [ファンクション]	列削除ファンクション
        /// <summary>
        /// 列削除ファンクションです。
        /// </summary>
        /// <param name="commandParam">コマンド引数</param>
        /// <exception cref="LDApplicationException">エラーコード"CIRCUIT_ELEMENT_UNEDITABLE"</exception>
        /// <remarks>
        /// UO_00039
        /// </remarks>
        protected override void DeleteCol( CommandParamBase commandParam )
        {
            // Column deletion is refused with the same code as column insertion.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE );
        }
        #endregion

        /// <summary>
        /// STRUCT TEXT　ボックス挿入（罫線モード）
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void InsertInlineSTBox(CommandParamBase commandParam)
        {
             // Inserting an inline ST box from a header cell is treated as an uneditable-element
             // case, like the other editing operations.
             throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
        }

        /// <summary>
        /// 検索文字列リストを取得します。ヘッダセルでは空のリストを返します。
        /// </summary>
        /// <param name="cellCommandParam"></param>
        protected override List<string> GetSearchStringList( CellCommandParamBase cellCommandParam )
        {
            // A new list is built on every call, so a caller may add to it without affecting later
            // calls.
            List<string> returnList = new List<string>();
            // The list is always empty, so search callers get no text to match for a header cell.
            return returnList;
        }
    }
}
