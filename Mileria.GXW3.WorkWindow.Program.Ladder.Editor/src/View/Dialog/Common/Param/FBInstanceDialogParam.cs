/*
 * Parameters for the function block instance dialog. The constructor inputs are the local label
 * name, the global labels as pairs of a number and a name, and the instance and definition names.
 * The remaining settable members carry what the dialog chose back to the editor: label scope and
 * index, last-row flag, array choice and size, action, variable and label name. The two
 * constructors differ only in the starting LabelIndex. UpdateParam takes only the instance name
 * from a newer object.
 */
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param {
    /// <summary>
    /// FBインスタンスダイアログパラメータ
    /// </summary>
    internal class FBInstanceDialogParam : FollowCellDialogParam {
        /// <summary>
        /// ローカルラベルリスト
        /// </summary>
        internal string LocalLabelName { get; private set; }
        /// <summary>
        /// グローバルラベルリスト
        /// </summary>
        internal System.Tuple<uint, string>[] GlobalLabelName { get; private set; }
        /// <summary>
        /// インスタンス名
        /// </summary>
        internal string FBInstanceName { get; set; }
        /// <summary>
        /// 定義名
        /// </summary>
        internal string FBDefineName { get; set; }
        /// <summary>
        /// ローカルラベル名
        /// </summary>
        internal LabelScope LabelReferences { get; set; }
        /// <summary>
        /// インスタンスラベルの参照先の配列の添字
        /// </summary>
        internal int LabelIndex { get; set; }
        /// <summary>
        /// 最終行にラベルを追加するフラグ
        /// </summary>
        internal bool IsAddedToLastRow { get; set; }
        /// <summary>
        /// 確認ダイアログでアレイ化するを選択した
        /// </summary>
        internal bool IsInstansAddArr { get; set; }
        /// <summary>
        /// アレイ化するか選んだ要素数
        /// </summary>
        internal ushort ArrNum { get; set; }
        /// <summary>
        /// ダイアログ完了時にEditor側へ返す処理の定数
        /// </summary>
        internal PlatformAdapter.FBInstanceHandle FBInstanceAction =
            PlatformAdapter.FBInstanceHandle.None;
        /// <summary>
        /// ダイアログで操作した変数情報
        /// </summary>
        internal Variable FBVariable { get; set; }
        /// <summary>
        /// ダイアログで操作した文字列情報
        /// </summary>
        internal string FBLabelName {  get; set; }

        internal FBInstanceDialogParam(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            ILadderUndoRedoMementoOriginator            originator,
            Rectangle                                   ladderCellRectangle,
            Rectangle                                   ladderProgramRectangle,
            string                                      localLabelName,
            System.Tuple<uint, string>[]                globalLabelName,
            string                                      fbInstanceName,
            string                                      fbDefineName) :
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
            // Result members not set here keep their type defaults (false, 0, null) until the
            // dialog fills them, and FBInstanceAction starts at None.
            LocalLabelName = localLabelName;
            // The array is stored by reference, not copied.
            GlobalLabelName = globalLabelName;
            FBInstanceName = fbInstanceName;
            FBDefineName = fbDefineName;
            // Index 0 unless the other constructor supplies one.
            this.LabelIndex = 0;
        }

        internal FBInstanceDialogParam(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            ILadderUndoRedoMementoOriginator            originator,
            Rectangle                                   ladderCellRectangle,
            Rectangle                                   ladderProgramRectangle,
            string                                      localLabelName,
            System.Tuple<uint, string>[]                globalLabelName,
            string                                      fbInstanceName,
            string                                      fbDefineName,
            int                                         labelIndex) :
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
            LocalLabelName = localLabelName;
            GlobalLabelName = globalLabelName;
            FBInstanceName = fbInstanceName;
            FBDefineName = fbDefineName;
            // The only difference from the first constructor is that LabelIndex comes from the
            // caller.
            this.LabelIndex = labelIndex;
        }

        /// <summary>
        /// パラメータ更新
        /// </summary>
        /// <param name="newParam"></param>
        internal override void UpdateParam(DialogParamBase newParam) {
            base.UpdateParam(newParam);
            // Only FBInstanceName is copied; the definition name, label lists, index and dialog
            // results keep this object's values.
            if (newParam is FBInstanceDialogParam) {
                FBInstanceName =
                    (newParam as FBInstanceDialogParam).FBInstanceName;
            }
        }
    }

}
