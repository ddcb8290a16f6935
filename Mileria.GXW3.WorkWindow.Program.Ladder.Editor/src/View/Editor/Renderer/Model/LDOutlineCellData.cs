/*
 * View cell for an outline (fold) row that carries a cell-block value and a collapse flag. It
 * starts with the block set to NONE, not collapsed, and with its RendererKey set to FoldCellKey.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// OutLine表示用のデータ設定クラス
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    internal class LDOutlineCellData : ViewCell
    {

        //OutLineCellData用
        internal CellBlockData CellBlock;
        /// <summary>
        /// The fields are public to the assembly, so callers change the block and the collapse
        /// state directly.
        /// </summary>
        internal bool IsCollapse;

        /// <summary>
        /// セルのタイプによって初期化
        /// </summary>
        public LDOutlineCellData()
        {
            CellBlock = CellBlockData.NONE;
                
            IsCollapse = false;

            RendererKey = LadderViewCellCommon.ViewCellKey.FoldCellKey;

        }
    }
}
