namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    using System;
    using System.Linq;

    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;

    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

    /// <summary>
    /// Derived from ViewCell class.
    /// DST命令用のViewCell
    /// </summary>
    [Serializable]
    public class DstViewCell : ViewCell
    {
        /// <summary> LEFT_CELL幅の割合。</summary>
        public static readonly int LEFT_WIDTH_RATIO = 20;

        /// <summary> SYMBOL_CELL幅の割合。</summary>
        public static readonly int SYMBOL_WIDTH_RATIO = 70;

        /// <summary> RIGHT_CELLの幅の割合。</summary>
        public static readonly int RIGHT_WIDTH_RATIO = 20;

        /// <summary> class constructor </summary>
        internal DstViewCell()
            : base()
        {
            RendererKey = LadderViewCellCommon.ViewCellKey.DstCellKey;
        }

        /// <summary>
        /// class constructor
        /// </summary>
        /// <param name="cell">DST命令のCell。</param>
        internal DstViewCell(DstCell cell)
            : base()
        {
            ModelCell = cell;
            RendererKey = LadderViewCellCommon.ViewCellKey.DstCellKey;
            // The operator text is the cell number behind a K prefix, so number 3 shows as "K3".
            Operator = "K" + cell.Number;
            Dimension = cell.Dimension;
        }

        /// <summary>
        /// Get or set DST Operator
        /// </summary>
        public string Operator { get; set; }
    }
}
