using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// ViewCellクラスincludes HiddenCell
    /// </summary>
    public class HiddenViewCell : ViewCell
    {
        /// <summary>
        /// hidden by
        /// </summary>
        /// <value>
        /// hidden by
        /// </value>
        public Cell HiddenBy
        {
            get;
            private set;
        }
        /// <summary>
        /// 右方Span数
        /// </summary>
        public int RightSpan
        {
            get;
            set;
        }
        /// <summary>
        /// 左方Span数
        /// </summary>
        public int LeftSpan
        {
            get;
            set;
        }
        /// <summary>
        /// 上方Span数
        /// </summary>
        public int TopSpan
        {
            get;
            set;
        }
        /// <summary>
        /// 下方Span数
        /// </summary>
        public int BottomSpan
        {
            get;
            set;
        }
        /// <summary>
        /// マップエリアのHiddenCellを作成(Pad版処理)
        /// </summary>
        public HiddenViewCell()
        {
            this.RendererKey = LadderViewCellCommon.ViewCellKey.HiddenCellKey;
        }

        /// <summary>
        /// HiddenViewCellの初期設定を行うHiddenViewCellコンストラクタ
        /// </summary>
        /// <param name="cell"></param>
        public HiddenViewCell(HiddenCell cell)
        {
            this.RendererKey = LadderViewCellCommon.ViewCellKey.HiddenCellKey;
            this.HiddenBy = cell.HiddenBy;
        }
    }
}
