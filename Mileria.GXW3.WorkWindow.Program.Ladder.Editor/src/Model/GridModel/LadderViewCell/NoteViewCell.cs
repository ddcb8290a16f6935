/*
 * Copies a NOTE model cell's text, storage type and size into a view cell once, at construction,
 * and hands the stored text back for search and data-flow analysis. Both list methods wrap the
 * single search string, so each returns exactly one entry, and that entry is null if the note text
 * was null.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// NOTE Cell
    /// </summary>
    public class NoteViewCell : ViewCell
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
        public NoteViewCell(NoteCell cell)
        {
            ModelCell = cell;
            Dimension = cell.Dimension;
            // The renderer key is a fixed note key, not one derived from an operator, so every
            // note cell is drawn by the same renderer.
            base.RendererKey = LadderViewCellCommon.ViewCellKey.NoteCellKey;
            Text = cell.Note.Text;
            StorageType = cell.Note.StorageType;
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
        /// Data-flow analysis sees the same single string as search, because notes get no separate
        /// device extraction.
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
