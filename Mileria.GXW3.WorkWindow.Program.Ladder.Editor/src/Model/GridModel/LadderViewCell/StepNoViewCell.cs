/*
 * Holds the step number shown at the head of a block when the ladder is displayed wrapped, plus
 * the block data and selection flag used when drawing it. The parameterless constructor sets
 * nothing, so StepNo starts at 0.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// ステップ番号セル(折り曲げありで表示したときの■から始まるステップ番号)
    /// </summary>
    public class  StepNoViewCell : ViewCell
    {
        /// <summary>
        /// ステップ番号
        /// </summary>
        public int StepNo
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal StepNoViewCell()
        {
        }

        /// <summary>
        /// ブロックデータ
        /// </summary>
        internal CellBlockData Blockdata { get; set; }

        /// <summary>
        /// 選択中ブロックかどうか
        /// </summary>
        public bool isSelectedBlock
        {
            get;
            set;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal StepNoViewCell(Id blockId, PlatformAdapter pad)
        {
            base.RendererKey = LadderViewCellCommon.ViewCellKey.StepNoCellKey;
            // The two-argument constructor starts with step -1, block data NONE and not selected,
            // until a caller assigns real values.
            this.StepNo = -1;
            Blockdata = CellBlockData.NONE;
            isSelectedBlock = false;
        }
    }
}
