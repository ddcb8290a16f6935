/*
 * Describes an edit of the current cell on a Syncfusion grid. Both constructors fix the base
 * dialog type to CURRENT_CELL_DLG with an empty string, then add the grid, an element id and, when
 * given, jump information.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Syncfusion.Windows.Forms.Grid;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class EditIstCellCommandParam : EditCellCommandParam
    {
        #region コンストラクター

        /// <summary>
        /// Overload without jump data: JumpInfo is left null.
        /// </summary>
        internal EditIstCellCommandParam(GridControl grid, ulong elementId)
            : base(INITIAL_DLG_TYPE.CURRENT_CELL_DLG, "")
        {
            this.GridControl = grid;
            this.ElementId = elementId;
            this.JumpInfo = null;
        }

        /// <summary>
        /// Overload with jump data; the dictionary is stored as passed, and a null argument is not
        /// rejected.
        /// </summary>
        internal EditIstCellCommandParam(GridControl grid, ulong elementId, Dictionary<string, string> jumpInfo)
            : base(INITIAL_DLG_TYPE.CURRENT_CELL_DLG, "")
        {
            this.GridControl = grid;
            this.ElementId = elementId;
            this.JumpInfo = jumpInfo;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Null when the two-argument constructor was used. The dictionary is kept by reference,
        /// not copied, so later changes to the caller's dictionary show through here.
        /// </summary>
        internal Dictionary<string, string> JumpInfo { get; set; }
        internal GridControl GridControl { get; set; }
        internal ulong ElementId { get; set; }

        #endregion
    }
}
