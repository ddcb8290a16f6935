/*
 * Represents a Src cell whose display text is "K" followed by the model cell's number; for
 * example, number 5 gives "K5". The parameterless constructor sets only the renderer key.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// Src Cell
    /// </summary>
    public class SrcViewCell : ViewCell
    {
        public static readonly int LEFT_WIDTH_RATIO = 20;
        public static readonly int SYMBOL_WIDTH_RATIO = 70;
        public static readonly int RIGHT_WIDTH_RATIO = 20;

        /// <summary>
        /// "Src" または、 "Mov" 表示文字列
        /// </summary>
        public string Operator
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SrcViewCell()
        {
            base.RendererKey = LadderViewCellCommon.ViewCellKey.SrcCellKey;
        }

        internal SrcViewCell(SrcCell cell)
        {
            ModelCell = cell;
            base.RendererKey = LadderViewCellCommon.ViewCellKey.SrcCellKey;
            // The number is formatted with its default ToString.
            this.Operator = "K" + cell.Number.ToString();
            // Only this overload copies Dimension; the parameterless one leaves Operator,
            // ModelCell and Dimension unset.
            Dimension = cell.Dimension;
        }
    }
}
