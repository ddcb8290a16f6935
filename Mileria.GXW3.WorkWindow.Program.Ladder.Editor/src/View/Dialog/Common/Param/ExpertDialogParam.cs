/*
 * Parameters for the expert input dialog. They set which instruction type it edits, how its text
 * is prefilled, whether a continue button shows and whether part edit mode is on. UpdateParam
 * takes the type, prefill and button from a newer ExpertDialogParam on top of the shared fields.
 * UpdateDialogType switches only type, prefill kind and button, leaving the cell and the prefill
 * string alone.
 */
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param {
    /// <summary>
    /// 熟練ダイアログパラメータ
    /// </summary>
    internal class ExpertDialogParam : FollowCellDialogParam {
        /// <summary>
        /// 熟練ダイアログ編集タイプ
        /// </summary>
        internal enum ExpertCircuitType {
              /// <summary>
              /// Values count up from 0 in declaration order, so inserting a member renumbers every
              /// later one, and any value stored as an integer would then mean another type.
              /// </summary>
              CurrentCell = 0
    		, LD
    		, LDP
    		, LDF
    		, OR
    		, ORP
    		, ORF
    		, LDI
    		, LDPI
    		, LDFI
    		, ORI
    		, ORPI
    		, ORFI
    		, MEP
    		, MEF
    		, INV
    		, OUT
    		, CMD
    		, None
            , Part_Edit
        }

        /// <summary>
        /// 熟練ダイアログテキスト追加タイプ
        /// </summary>
        internal enum ExpertInitTextType {
              /// <summary>
              /// None is 0, so a default-initialized value means no prefill.
              /// </summary>
              None = 0
    		, CurrentCell
            , InputChar
        }

        /// <summary>
        /// ダイアログ編集タイプ
        /// </summary>
        internal ExpertCircuitType CircuitType { get; private set; }
        /// <summary>
        /// テキスト追加タイプ
        /// </summary>
        internal ExpertInitTextType InitTextType { get; private set; }
        /// <summary>
        /// 追加する文字列
        /// </summary>
        internal string InitString { get; private set; }
        /// <summary>
        /// 連続告示ボタン表示
        /// </summary>
        internal bool ContinueButton { get; private set; }

        /// <summary>
        /// 部品編集モード
        /// </summary>
        internal bool PartEditMode { get; private set; }

        internal ExpertDialogParam(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            int                                         totalColCount,
            ILadderUndoRedoMementoOriginator            originator,
            Rectangle                                   ladderCellRectangle,
            Rectangle                                   ladderProgramRectangle,
            ExpertCircuitType                           circuitType,
            ExpertInitTextType                          initTextType,
            string                                      initString,
            bool                                        continueButton,
            bool                                        isPartEditMode
            ) :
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
            // The totalColCount argument is not stored; only the five dialog-specific values are
            // kept here.
            this.CircuitType = circuitType;
            this.InitTextType = initTextType;
            this.InitString = initString;
            this.ContinueButton = continueButton;
            this.PartEditMode = isPartEditMode;
        }

        /// <summary>
        /// パラメータ更新
        /// </summary>
        /// <param name="newParam"></param>
        internal override void UpdateParam(DialogParamBase newParam) {
            // PartEditMode is not copied, so it keeps the value given to this object's
            // constructor.
            base.UpdateParam(newParam);
            if (newParam is ExpertDialogParam) {
                // ExpertDialogParam固有のパラメータ更新
                CircuitType = (newParam as ExpertDialogParam).CircuitType;
                InitTextType = (newParam as ExpertDialogParam).InitTextType;
                InitString = (newParam as ExpertDialogParam).InitString;
                ContinueButton = (newParam as ExpertDialogParam).ContinueButton;
            }
        }

        /// <summary>
        /// 編集タイプ更新
        /// </summary>
        /// <param name="newParam"></param>
        internal void UpdateDialogType(ExpertCircuitType circuitType, ExpertInitTextType textType, bool continueButton) {
            // InitString and PartEditMode stay as they were.
            this.CircuitType = circuitType;
            this.InitTextType = textType;
            this.ContinueButton = continueButton;
        }
    }

}
