/*
 * Handles commands on an inverter cell in the child-line input state. Only two operations are
 * overridden: contact toggling, which goes to the base DoChangeAB helper, and the
 * contact-insertability query, which type-checks its parameter and then always answers true. Every
 * other operation falls through to the base class.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 子線入力状態のインバータコマンドクラスです。
    /// </summary>
    class WriteStateINVCellCommand : WriteStateCellCommandBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="ladderProcessor"></param>
        internal WriteStateINVCellCommand( LadderProcessor ladderProcessor ): base( ladderProcessor ){}

        #region [ファンクション] Ａ接Ｂ接動作
        /// <summary>
        /// ＡＢ反転ファンクションです。
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ChangeAB( CommandParamBase commandParam )
        {
            // Toggling uses the shared base helper. Unlike the LD cell commands, this class does
            // not override reverse calculation or device allocation.
            DoChangeAB(commandParam);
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
            // A null or differently typed parameter fails this test and raises PROGRAMMING_ERROR
            // before any result is written.
            if ( !( commandParam is GetLineContactableCommandParam ) )
            {
                // The exception signals that the command was routed with the wrong parameter type.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }

            ( commandParam as GetLineContactableCommandParam ).IsLineContactable = true;
        }
        #endregion
    }
}
