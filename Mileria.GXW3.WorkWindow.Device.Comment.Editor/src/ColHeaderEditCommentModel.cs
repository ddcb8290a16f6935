using Syncfusion.Windows.Forms.Grid;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
	/// <summary>
	/// コメントエディタ 列ヘッダ表示用CellModel
	/// </summary>
	/// <remarks>
	/// 強制ドラッグ時に枠が表示されないため枠線を残す。
	/// </remarks>
	internal class ColHeaderEditCommentModel : GridSortColumnHeaderCellModel
	{
		/// <summary>
		///  Cell用コンストラクタ
		/// </summary>
		/// <param name="grid">Grid情報</param>
		public ColHeaderEditCommentModel(GridModel grid)
			: base(grid)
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
			// Column header cell whose preferred height is one pixel smaller than the base
			// calculation.
			Size result = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);

			if (queryBounds == GridQueryBounds.Height)
			{
				// Only the height is trimmed; widths are returned unchanged.
				result.Height--; // 枠分減算(下Cellは枠ありなので枠分減算不要)
			}

			return result;
		}
	}
}
