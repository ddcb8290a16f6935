/*
 * Copies a statement model cell's text and storage type into a view cell at construction, and
 * returns the stored text unchanged for search and data-flow analysis. Both list methods wrap that
 * single string, so each always returns exactly one entry, which is null if the statement text was
 * null.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// Operator 文枠
    /// </summary>
    public class StatementViewCell : ViewCell
    {

        public string Text
        {
            get;
            set;
        }
        /// <summary>
        /// セルタイプ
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
        public StatementViewCell(StatementCell cell)
        {
            ModelCell = cell;
            // A fixed statement key selects the renderer, so every statement cell is drawn the
            // same way, whatever its content.
            base.RendererKey = LadderViewCellCommon.ViewCellKey.StatementCellKey;
            Text = cell.Statement.Text;
            StorageType = cell.Statement.StorageType;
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
        /// Data-flow analysis receives the same single string as search, because statements get no
        /// separate device extraction.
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
