/*
 * Display cell for a horizontal line in the ladder grid; both constructors set the horizontal line
 * renderer key, and only the second one keeps the model cell it was built from.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// ViewCellクラスincludes HLine
    /// </summary>
    public class HLineViewCell : ViewCell
    {
        /// <summary>
        /// HLIneを初期化する<br/>
        /// アプリ内で表すセルクラスのHLIneセルのViewCellを作成する。このとき、<br/>
        /// 描画キーとしてHLineCellを利用する。<br/>
        /// </summary>
        internal HLineViewCell()
        {
            this.RendererKey = LadderViewCellCommon.ViewCellKey.HLineCellKey;
        }
        /// <summary>
        /// HLIneを初期化する<br/>
        /// アプリ内で表すセルクラスのHLIneセルのViewCellを作成する。このとき、<br/>
        /// 描画キーとしてHLineCellを利用する。<br/>
        /// </summary>
        internal HLineViewCell(HLineCell cell)
        {
            // The parameterless constructor leaves ModelCell unset, so only cells built here point
            // back to their model.
            this.ModelCell = cell;
            this.RendererKey = LadderViewCellCommon.ViewCellKey.HLineCellKey;
        }
    }
}
