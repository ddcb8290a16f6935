/*
 * Handles commands on an icon cell in the child-line input state, refusing most of them with two
 * error codes. The circuit dialogs and column insertion and deletion raise CANT_EXEC_CELL_ERROR.
 * The four line-edit and line-delete dialogs raise CANT_SHOW_LINE_DLG_ERROR. Vertical line editing
 * is overridden with an empty body, so that request does nothing and raises no error. None of the
 * overrides reads its parameter, and every operation not listed here falls through to the base
 * class.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 子線入力状態のアイコンセルコマンドクラスです。
    /// </summary>
    class WriteStateIconCellCommand : WriteStateCellCommandBase 
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="ladderProcessor"></param>
        internal WriteStateIconCellCommand( LadderProcessor ladderProcessor ): base( ladderProcessor ){}
        
        #region [ファンクション] サークット編集ダイアログ表示x
        /// <summary>
        /// サークット編集ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowCircuitDialog( CommandParamBase commandParam )
        {
            // Throws before the parameter is read, so the parameter's type and nullness never
            // matter for this command.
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
            // The new-circuit dialog is refused with the same code as the circuit edit dialog.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR );
        }
        #endregion

        #region [ファンクション]	列挿入ファンクション
        /// <summary>
        /// 列挿入ファンクションです。
        /// </summary>
        /// <param name="commandParam">コマンド引数</param>
        /// <exception cref="LDApplicationException">エラーコード"CANT_EXEC_CELL_ERROR"</exception>
        /// <remarks>
        /// UO_00037
        /// </remarks>
        protected override void InsertCol( CommandParamBase commandParam )
        {
             // Uses CANT_EXEC_CELL_ERROR here, while the header cell uses
             // CIRCUIT_ELEMENT_UNEDITABLE for the same operation. Code that catches these errors
             // must allow for both.
             throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR );
        }
        #endregion

        #region [ファンクション]	列削除ファンクション
        /// <summary>
        /// 列削除ファンクションです。
        /// </summary>
        /// <param name="commandParam">コマンド引数</param>
        /// <exception cref="LDApplicationException">エラーコード"CANT_EXEC_CELL_ERROR"</exception>
        /// <remarks>
        /// UO_00039
        /// </remarks>
        protected override void DeleteCol( CommandParamBase commandParam )
        {
            // Column deletion matches column insertion and throws the same code.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR );
        }
        #endregion
        //-------------↓↓↓2011-02-09---横線クリック中状態の追加対応 ここから↓↓↓-------------
        #region [ファンクション] 横線編集
        /// <summary>
        /// 横線編集ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowEditHlineDlg(CommandParamBase commandParam)
        {
            // The line dialogs use CANT_SHOW_LINE_DLG_ERROR rather than the CANT_EXEC_CELL_ERROR
            // used for the circuit dialogs. This lets a caller tell a refused line dialog apart
            // from a refused circuit dialog.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }
        #endregion
        
        #region [ファンクション] 横線削除
        /// <summary>
        /// 横線削除ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowDeleteHlineDlg(CommandParamBase commandParam)
        {
            // The horizontal line delete dialog is refused with the line-dialog code.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }
        #endregion

        #region [ファンクション] 縦線編集
        /// <summary>
        /// 縦線編集ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowEditVlineDlg(CommandParamBase commandParam)
        {
            // The vertical line edit dialog is refused, but vertical line editing itself is
            // accepted as a no-op by the empty override below.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }
        #endregion

        #region [ファンクション] 縦線削除
        /// <summary>
        /// 縦線削除ダイアログ表示ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowDeleteVlineDlg(CommandParamBase commandParam)
        {
            // The last of the four line dialogs. All four throw the same code on an icon cell.
            throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
        }
        #endregion
        //-------------↑↑↑2011-02-09---横線クリック中状態の追加対応 ここまで↑↑↑-------------
        #region [ファンクション] 縦線編集	ファンクション
        /// <summary>
        /// 縦線編集ファンクションです。アイコンセルでは何もしません。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <remarks>
        /// UO_00006
        /// </remarks>
        protected override void EditVLineCommand( CommandParamBase commandParam )
        {
            
        }
        #endregion
    }
}
