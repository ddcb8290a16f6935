/*
 * Defines the model for device-name row header cells. It fixes the cell's button bar to a square
 * of ButtonSize pixels, creates a RowHeaderDeviceNameRenderer to draw the cell, and trims one
 * pixel from the preferred height. The two constants are shared with that renderer, which uses
 * them to place the expand button, draw connector lines and indent the text.
 */
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// RowHeaderDevice用Model
    /// </summary>
    [Serializable]
    class RowHeaderDeviceNameModel : GridHeaderCellModel
    {
        /// <summary>
        /// Width in pixels of the strip on the cell's left kept for the expand button and connector
        /// lines. The renderer centres the 13-pixel button in it and shifts the text right by this
        /// amount.
        /// </summary>
        public const int ButtonAreaSize = 16;
        public const int ButtonSize = 13;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="grid">GridModelオブジェクト</param>
        public RowHeaderDeviceNameModel(GridModel grid)
            : base(grid)
        {
            // Both constructors set this, so a model rebuilt through deserialization gets the same
            // 13 by 13 button bar as a newly built one.
            ButtonBarSize = new Size(RowHeaderDeviceNameModel.ButtonSize, RowHeaderDeviceNameModel.ButtonSize);
        }
		/// <summary>
		///  シリアライズ用コンストラクタ
		/// </summary>
		/// <param name="info">SerializationInfO</param>
		/// <param name="context">StreamingContext</param>
		protected RowHeaderDeviceNameModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ButtonBarSize = new Size(RowHeaderDeviceNameModel.ButtonSize, RowHeaderDeviceNameModel.ButtonSize);
        }

        /// <summary>
        /// GridCellRendererBaseインスタンス作成
        /// </summary>
        /// <param name="control">GridControlBaseオブジェクト</param>
        /// <returns>生成したオブジェクト</returns>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            // Each grid control gets its own renderer, and this model is passed in as that
            // renderer's cell model.
            return new RowHeaderDeviceNameRenderer(control, this);
        }

        /// <summary>
        /// Calculate Cell Size
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rowIndex">row index</param>
        /// <param name="colIndex">col index</param>
        /// <param name="style">Style</param>
        /// <param name="queryBounds">query bounds</param>
        /// <returns>cell size</returns>
        public override Size CalculatePreferredCellSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            Size result = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);

            // Only the height query is reduced: a base height of 20 becomes 19, while width
            // queries pass through unchanged.
            if (queryBounds == GridQueryBounds.Height)
            {
                result.Height--; // 枠分減算(下Cellは枠ありなので枠分減算不要)
            }

            return result;
        }
    }
}
