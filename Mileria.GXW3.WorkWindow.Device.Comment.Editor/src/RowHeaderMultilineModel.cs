using Syncfusion.Windows.Forms.Grid;
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// ComentEditor Row表示用CellModel
    /// </summary>
    [Serializable]
    class RowHeaderMultilineModel : GridHeaderCellModel
    {
        /// <summary>
        /// Cell用コンストラクタ
        /// </summary>
        /// <param name="grid">Grid情報</param>
        public RowHeaderMultilineModel(GridModel grid)
            : base(grid)
        {
        }

		/// <summary>
		/// シリアライズ用コンストラクタ
		/// </summary>
		/// <param name="info">SerializationInfO</param>
		/// <param name="context">StreamingContext</param>
		protected RowHeaderMultilineModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Cellサイズ計算
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="colIndex">列位置</param>
        /// <param name="style">Styleオブジェクト</param>
        /// <param name="queryBounds">Cell明細</param>
        /// <returns>CellSize</returns>
        public override Size CalculatePreferredCellSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            // Row header model used only for the one-pixel height trim.
            Size result = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);

            if (queryBounds == GridQueryBounds.Height)
            {
                // Only the height query is trimmed by one pixel; width comes from the base
                // calculation.
                result.Height--; // 枠分減算(下Cellは枠ありなので枠分減算不要)
            }

            return result;
        }
	}
}
