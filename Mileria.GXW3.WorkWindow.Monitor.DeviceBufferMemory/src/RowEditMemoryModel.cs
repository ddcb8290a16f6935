using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
	// メモリ編集の行モデルです。
	[Serializable]
	internal class RowEditMemoryModel : GridTextBoxCellModel
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="grid">行モデルが属するグリッドモデル</param>
		public RowEditMemoryModel(GridModel grid)
			: base(grid)
		{
		}

		/// <summary>
		/// シリアライズ可能なコンストラクタ
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected RowEditMemoryModel(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// 行モデルのレンダラを生成します。
		/// </summary>
		/// <param name="control">グリッドコントロール</param>
		/// <returns>生成されたレンダラ</returns>
		public override GridCellRendererBase CreateRenderer(GridControlBase control)
		{
			// Each grid control gets its own renderer, built from this model, so state held in the
			// renderer is not shared between controls.
			return new RowEditMemoryRenderer(control, this);
		}

		/// <summary>
		/// 推奨サイズ算出
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <param name="style"></param>
		/// <param name="queryBounds"></param>
		/// <returns>推奨幅</returns>
		public override Size CalculatePreferredCellSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
			// Only the height is trimmed; width queries pass through unchanged.
			Size size = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);
            if (queryBounds == GridQueryBounds.Height)
            {
				// One pixel less than the base height, e.g. 20 becomes 19, so value rows sit one
				// pixel tighter than the library default.
				size.Height -= 1;
            }
            return size;
        }
	}

	/// <summary>
	/// 列ヘッダのモデルクラス
	/// </summary>
	internal class ColHeaderEditMemoryModel : GridSortColumnHeaderCellModel
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="grid">ヘッダ行と列のモデル</param>
		public ColHeaderEditMemoryModel(GridModel grid)
			: base(grid)
		{
		}

		/// <summary>
		/// 推奨サイズ算出
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <param name="style"></param>
		/// <param name="queryBounds"></param>
		/// <returns>推奨幅</returns>
		public override Size CalculatePreferredCellSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
		{
			// Column headers use the same one-pixel height trim as value rows so both keep the
			// same row pitch.
			Size size = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);
			if (queryBounds == GridQueryBounds.Height)
			{
				// Same trim as the value row model: a base height of 20 gives 19.
				size.Height -= 1;
			}
			return size;
		}
	}
}
