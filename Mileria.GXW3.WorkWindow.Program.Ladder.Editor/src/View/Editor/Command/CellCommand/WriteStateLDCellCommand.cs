/*
 * Handles commands on an LD cell in the child-line input state by choosing which shared base
 * helpers apply. Contact toggling, reverse calculation, ascending and descending device
 * allocation, argument editing, full and simple element comment editing, and device comment
 * deletion each pass the parameter straight to a base helper. The contact-insertability query
 * type-checks its parameter and answers true. The LDF and LDFI cell commands override the same set
 * of operations in the same way.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 子線入力状態のＬＤセルコマンドクラスです。
    /// </summary>
    class WriteStateLDCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="ladderProcessor"></param>
        internal WriteStateLDCellCommand( LadderProcessor ladderProcessor ): base( ladderProcessor ){}
        
        #region [ファンクション] Ａ接Ｂ接動作
        /// <summary>
        /// Ａ接Ｂ接トグル動作ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ChangeAB( CommandParamBase commandParam )
        {
            // Toggling is done entirely by the base helper. This class adds no checks of its own.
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
        	// Reverse calculation goes to the same base helper used by the horizontal-line, LDF
        	// and LDFI cells.
        	DoReveseCalc( commandParam );
        }
        #endregion

        #region [ファンクション] 自動デバイス割り付け
        /// <summary>
        /// 自動デバイス割り付けファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void IncrementDevice( CommandParamBase commandParam )
        {
            // Uses the single-element form of device allocation, because an LD cell holds one
            // element.
            IncrementDeviceForSingleElement( commandParam );
        }
        #endregion

        #region [ファンクション] 逆順デバイス割り付け
        /// <summary>
        /// 逆順デバイス割り付けファンクション
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DecrementDevice( CommandParamBase commandParam )
        {
            // Descending allocation pairs with the ascending form above and also works on the
            // single element.
            DecrementDeviceForSingleElement( commandParam );
        }
        #endregion

        #region [ファンクション] 引数編集
        /// <summary>
        /// 引数編集ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void EditArgment( CommandParamBase commandParam )
        {
            // Passes false as the second argument. The LDF and LDFI cells pass the same value, so
            // all three edit arguments the same way.
            DoEditSingleCellArgment( commandParam , false );
        }
        #endregion

        #region [ファンクション] 要素コメント編集
        /// <summary>
        /// 要素コメント編集をするファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <remarks>
        /// UO_00053
        /// </remarks>
        protected override void EditComment( CommandParamBase commandParam )
        {
            // Full comment editing uses the single-cell helper.
            DoEditSingleCellComment( commandParam );
        }
        #endregion
       
        #region [ファンクション] 要素コメント簡易編集
        /// <summary>
        /// 要素コメント簡易編集をするファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        /// <remarks>
        /// UO_00054
        /// </remarks>
        protected override void SimpleEditComment( CommandParamBase commandParam )
        {
			// Simple comment editing goes to its own base helper, separate from the full editor
			// above.
			DoSimpleEditComment(commandParam);
        }
        #endregion

        #region [ファンクション] 回路接続可否判定
        /// <summary>
        /// 接点を挿入できるかどうか判定します。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void GetLineContactable( CommandParamBase commandParam )
        {
            // A null or differently typed parameter fails here and raises PROGRAMMING_ERROR.
            if ( !( commandParam is GetLineContactableCommandParam ) )
            {
                // The exception signals that the command was routed with the wrong parameter type.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }

            ( commandParam as GetLineContactableCommandParam ).IsLineContactable = true;
        }
        #endregion
        
        #region [ファンクション] ＭＨＮ／デバイスコメント削除
        /// <summary>
        /// ＭＨＮ／デバイスコメント削除ファンクションです
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DeleteDeviceComment( CommandParamBase commandParam )
        {
            //ＭＨＮありかつ、ＭＨＮが設定不可能でない場合はＭＨＮ削除ダイアログを表示する
            DoDeleteDeviceComment( commandParam );
        }
        #endregion
    }
}
