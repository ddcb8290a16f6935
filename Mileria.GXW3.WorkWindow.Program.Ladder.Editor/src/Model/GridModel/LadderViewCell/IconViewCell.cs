/*
 * Display cell for an icon in the ladder grid; its only setup is the icon renderer key, and no
 * model cell is attached.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// ViewCellクラスincludes Icon
    /// </summary>
    public class IconViewCell : ViewCell
    {
        /// <summary>
        /// IconCellのRendererKeyIconCellKey、ModelCellにnullを設定したIconViewCellを生成する
        /// </summary>
        internal IconViewCell()
        {
            this.RendererKey = LadderViewCellCommon.ViewCellKey.IconCellKey;
        }
    }
}
