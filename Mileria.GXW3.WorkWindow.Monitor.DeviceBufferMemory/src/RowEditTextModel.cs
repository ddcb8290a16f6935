using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// 文字列形式の格納用クラス
    /// </summary>
    [Serializable]
    class RowEditTextModel : RowEditMemoryModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="grid">親グリッド</param>
        public RowEditTextModel(GridModel grid) : base(grid)
        {
        }

        /// <summary>
        /// Serialization用コンストラクタ
        /// </summary>
        /// <param name="info">等SerializationInfo</param>
        /// <param name="context">等StreamingContext</param>
        protected RowEditTextModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// 自分のレンダラを作成して返す
        /// </summary>
        /// <returns>生成した自分のレンダラ</returns>
        public override GridCellRendererBase CreateRenderer(
            GridControlBase control)
        {
            //1. Set cell type renderer.
            return new RowEditTextRenderer(control, this);
        }

        /// <summary>
        /// 大きさを求める
        /// </summary>
        /// <param name="g">描画を行うGraphics</param>
        /// <param name="rowIndex">行Index</param>
        /// <param name="colIndex">列Index</param>
        /// <param name="style">対象となるスタイル</param>
        /// <param name="queryBounds">大きさを要求している位置</param>
        /// <returns>大きさ</returns>
        public override Size CalculatePreferredCellSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            Size size = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);
            // Only height queries are changed: the preferred height is one pixel less than the
            // base calculation. Width comes from the base class unchanged.
            if (queryBounds == GridQueryBounds.Height)
            {
                --size.Height;
            }
            return size;
        }
    }
}
