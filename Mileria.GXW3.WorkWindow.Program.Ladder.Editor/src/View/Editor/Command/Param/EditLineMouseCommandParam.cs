/*
 * Describes a line edit made by dragging the mouse between two grid cells. The start and end
 * coordinates are fixed at construction, and the signed row and column spans are derived from
 * them. The block Id and GridPos references start null so that other code can fill them in.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class EditLineMouseCommandParam : CellCommandParamBase
    {
        #region コンストラクター

        public EditLineMouseCommandParam(int rowFrom, int colFrom, int rowDest, int colDest)
        {
            this.RowFrom = rowFrom;
            this.ColFrom = colFrom;
            this.RowDest = rowDest;
            this.ColDest = colDest;
            // Each span is the destination minus the start, so it can be negative. Example:
            // dragging from row 5, column 2 to row 3, column 6 gives RowCount -2 and ColCount 4,
            // and starting and ending on the same cell gives 0 for both.
            this.RowCount = rowDest - rowFrom;
            this.ColCount = colDest - colFrom;
            this.FromBlockID = null;
            this.FromGridPos = null;
            this.DestBlockID = null;
            this.DestGridPos = null;
            // WriteMode starts true, while the four block and grid position references start null.
            this.WriteMode = true;
        }


        #endregion

        #region プロパティ

        public int RowFrom { get; private set; }
        public int ColFrom { get; private set; }
        public int RowDest { get; private set; }
        public int ColDest { get; private set; }
        public int ColCount { get; private set; }
        /// <summary>
        /// Unlike ColCount, RowCount has a public setter. After it is changed it no longer has to
        /// equal RowDest - RowFrom.
        /// </summary>
        public int RowCount { get; set; }
        /// <summary>
        /// 移動または判定の空行挿入実行ブロックID
        /// </summary>
        internal Id FromBlockID { get; set; }
        /// <summary>
        /// 移動または判定の空行挿入実行グリッド位置
        /// </summary>
        internal GridPos FromGridPos { get; set; }
        /// <summary>
        /// 移動先ブロックID
        /// </summary>
        internal Id DestBlockID { get; set; }
        /// <summary>
        /// 移動先グリッド位置
        /// </summary>
        internal GridPos DestGridPos { get; set; }
        /// <summary>
        /// 書き込みモードフラグ
        /// </summary>
        internal bool WriteMode { get; set; }
        #endregion
    }
}
