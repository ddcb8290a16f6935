/*
 * Maps the cell commands for an EGP cell in write state onto the shared single-element helpers of
 * WriteStateCellCommandBase. The polarity change, device stepping, comment and argument editing,
 * and device comment deletion all delegate directly to those helpers. The only logic of its own is
 * the line-contactable answer, which is always true.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 線モード時に、EGPCellコマンド
    /// </summary>
    class WriteStateEGPCellCommand : WriteStateCellCommandBase
    {
        internal WriteStateEGPCellCommand(LadderProcessor ladderProcessor) : base(ladderProcessor)
        {
        }

        /// <summary>
        /// (UC)デバイス増加
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void IncrementDevice(Param.CommandParamBase commandParam)
        {
            // Uses the same single-element helper as the coil and EGF cells, so device stepping
            // behaves alike across them.
            this.IncrementDeviceForSingleElement(commandParam);
        }

        /// <summary>
        /// (UC)極性反転を呼び出す
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ChangePFN(Param.CommandParamBase commandParam)
        {
            // Delegates to the base routine without any check of this cell's own.
            this.DoReveseCalc(commandParam);
        }

        /// <summary>
        /// (UC)デバイス減少
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DecrementDevice(Param.CommandParamBase commandParam)
        {
            this.DecrementDeviceForSingleElement(commandParam);
        }

        /// <summary>
        /// (UC)直接入力モードでセルコメント編集
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void EditComment(Param.CommandParamBase commandParam)
        {
            // Comment editing reuses the single-cell helper without reading the cell here.
            this.DoEditSingleCellComment(commandParam);
        }

        /// <summary>
        /// (UC)直接入力モードでセル引数編集
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void EditArgment(Param.CommandParamBase commandParam)
        {
            // false is forwarded to the shared argument editor as it stands, just as the coil and
            // EGF cells do.
            this.DoEditSingleCellArgment(commandParam, false);
        }

        /// <summary>
        /// (UC)SimpleComment編集
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void SimpleEditComment(Param.CommandParamBase commandParam)
        {
            this.DoSimpleEditComment(commandParam);
        }

        /// <summary>
        /// (UC)デバイスコメント削除を呼び出す
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DeleteDeviceComment(Param.CommandParamBase commandParam)
        {
            // Device comment deletion is left entirely to the base helper.
            this.DoDeleteDeviceComment(commandParam);
        }

        /// <summary>
        /// (UC)線属性編集引数取得
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void GetLineContactable(Param.CommandParamBase commandParam)
        {
            // The only failure is a param of the wrong type; any correct param gets true.
            if (!(commandParam is Param.GetLineContactableCommandParam))
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            (commandParam as Param.GetLineContactableCommandParam).IsLineContactable = true;
        }
    }
}
