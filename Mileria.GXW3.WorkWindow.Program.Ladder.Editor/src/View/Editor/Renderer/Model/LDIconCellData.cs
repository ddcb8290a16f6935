/*
 * View cell for the icon column, which sets its RendererKey to IconCellKey and adds no data of its
 * own.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// Icon表示用のデータ設定クラス
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    internal class LDIconCellData : ViewCell
    {
        /// <summary>
        /// iconセルのタイプによって初期化
        /// </summary>
        public LDIconCellData()
        {
            RendererKey = LadderViewCellCommon.ViewCellKey.IconCellKey;
        }
    }
}
