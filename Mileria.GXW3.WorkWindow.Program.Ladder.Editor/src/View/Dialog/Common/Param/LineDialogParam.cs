/*
 * Parameters for the dialog that draws or deletes lines. They hold the kind of line action,
 * whether a continue button shows, and the column range where a line joining the left and right
 * bus can be opened. The upper limit is computed from the ladder option's contact count,
 * PointerGridGeometry.ColSize and a DialogDefine column. UpdateParam and UpdateDialogType both
 * replace the kind and the button flag.
 */
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param {
    /// <summary>
    /// ライン作成・消去ダイアログからユーザーの選択を受け取るパラメータ
    /// </summary>
    internal class LineDialogParam : FollowCellDialogParam {

        /// <summary>
        /// Values 0 to 3; the Del members are the delete counterparts of HLine and VLine.
        /// </summary>
        internal enum LineDialogType {
            HLine = 0,
            VLine,
            HLineDel,
            VLineDel
        }

        /// <summary>
        /// ダイアログの種類
        /// </summary>
        internal LineDialogType DialogType { get; private set; }

        /// <summary>
        /// 続けて作成するボタンの追加
        /// </summary>
        internal bool ContinueButton { get; private set; }

        /// <summary>
        /// コメントCell内は「左⇔右母線を連結する横線」を開くセルの上限値
        /// </summary>
        internal int ColCountCanDrawLineTotal {
            get {
                // Upper limit = CircuitContact + ColSize + 1 − 4 − 1; for example, with
                // CircuitContact 11 and ColSize 2 it is 11 + 2 + 1 − 4 − 1 = 9, and it is
                // recomputed from the options on every read.
                return this.PlatformAdapter.LadderOptionAccessor.CircuitContact
                            + PointerGridGeometry.ColSize + 1               // 右母線の列数＋1
                            - DialogDefine.LeftGenerationgLineRightCellCol  // 左表示移動列数
                            - 1;                                            // 上下限(盗み値)列数
            }
        }
        /// <summary>
        /// コメントCell内は「左⇔右母線を連結する横線」を開くセルの下限値
        /// </summary>
        internal int ColCountCanDrawLineStart {
            get {
                // The lower limit is the same DialogDefine column, 4, that the upper limit
                // subtracts.
                return DialogDefine.LeftGenerationgLineRightCellCol;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal LineDialogParam(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            ILadderUndoRedoMementoOriginator            originator,
            Rectangle                                   ladderCellRectangle,
            Rectangle                                   ladderProgramRectangle,
            LineDialogType                              dialogType,
            bool                                        continueButton) :
            base(
                processor,
                viewModel,
                platformAdapter,
                pouID,
                blockID,
                cellPos,
                originator,
                ladderCellRectangle,
                ladderProgramRectangle) {
            DialogType = dialogType;
            ContinueButton = continueButton;
        }
        /// <summary>
        /// パラメータ更新
        /// </summary>
        /// <param name="newParam"></param>
        internal override void UpdateParam(DialogParamBase newParam) {
            base.UpdateParam(newParam);
            // Any other parameter type updates the shared fields and rectangles but keeps this
            // dialog's kind and button flag.
            if (newParam is LineDialogParam) {
                // LineDialogParam固有のパラメータ更新
                this.DialogType = (newParam as LineDialogParam).DialogType;
                ContinueButton = (newParam as LineDialogParam).ContinueButton;
            }
        }
        /// <summary>
        /// ダイアログの種類を更新
        /// </summary>
        /// <param name="newParam"></param>
        internal void UpdateDialogType(LineDialogType lineDialogType, bool continueButton) {
            // Cell position and rectangles are untouched; only the dialog kind and button change.
            this.DialogType = lineDialogType;
            ContinueButton = continueButton;
        }
    }

}
