/*
 * Builds a view cell for a PI statement model cell, taking a snapshot of its text, type and size
 * in the constructor. Search and data-flow analysis both read back the stored Text. Later changes
 * to the model cell therefore show up only when a new view cell is built.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// Operator 文枠
    /// </summary>
    public class PIStatementViewCell : ViewCell
    {

        /// <summary>
        /// 表示文字列
        /// </summary>
        public string Text
        {
            get;
            set;
        }
        /// <summary>
        /// 文のタイプ
        /// </summary>
        public CommentStorageType StorageType
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cell">画面情報に変換するセル</param>
        public PIStatementViewCell(PIStatementCell cell)
        {
            ModelCell = cell;
            Dimension = cell.Dimension;
            base.RendererKey = LadderViewCellCommon.ViewCellKey.PIStatementCellKey;
            this.Text = cell.Text;
            // The model cell exposes its kind as Type, and it is kept under the StorageType name
            // that the other statement-style view cells use.
            StorageType = cell.Type;
        }
        /// <summary>
        /// セルが保持する文字列を検索用に返します
        /// </summary>
        /// <returns>検索用セル文字列</returns>
        internal override string GetCellStringForSearch(PlatformAdapter platformAdapter)
        {
            return Text;
        }

        internal override System.Collections.Generic.List<string> GetCellStringForSearchList(PlatformAdapter platformAdapter)
        {
            return new System.Collections.Generic.List<string>()
            {
                GetCellStringForSearch(platformAdapter)
            };
        }

        /// <summary>
        /// Returns a one-entry list holding the search string, the same content that
        /// GetCellStringForSearchList gives.
        /// </summary>
        internal override System.Collections.Generic.List<string> GetCellStringForDataFlowAnalysis(PlatformAdapter platformAdapter)
        {
            return new System.Collections.Generic.List<string>()
            {
                GetCellStringForSearch(platformAdapter)
            };
        }
    }
}
