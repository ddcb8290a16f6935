/*
 * Holds the fixed end cell of a ladder block in a FlatGrid that is one column narrower than the
 * block. The Dimension accessors add or remove that column, and GetCell shifts positions left by
 * one to match. The inherited editing calls do nothing, so the cell placed by the constructor is
 * the only content.
 */
using System;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public class EndBlockGrid : FixedCellLadderBlockGrid
	{
		public LadderCell.EndCellType Type;
		
		public FlatGrid FlatGrid = new FlatGrid();

		public override Id Id { get; set; }

		/// <summary>
		/// Example: setting a 10-column dimension stores 9 columns in FlatGrid, and reading it back
		/// gives 10 again; a null dimension passes through as null.
		/// </summary>
		public override GridDim Dimension
		{
			get
			{
				if (FlatGrid.Dimension == null) return null;

				// 列数はEndBlockGridでは常に+1
				return new GridDim(FlatGrid.Dimension.ColSize + 1, FlatGrid.Dimension.RowSize);
			}

			set
			{
				if (null == value)
					FlatGrid.Dimension = null;
				else
					// 列数はEndBlockGridでは常に+1
					FlatGrid.Dimension = new GridDim(value.ColSize - 1, value.RowSize);
			}
		}

		public EndBlockGrid(Id id, LadderCell.EndCellType type, GridDim dim)
		{
			this.Id = id;
			this.Dimension = dim;
			this.Type = type;

			// 列数はEndBlockGridでは常に+1なので、FlatGridには1列足りないサイズでCellを置く (From-Toに必要な長さ相当)
			FlatGrid.SetCell(new GridPos(dim.ColSize - 1, 0), new EndCell(type));
		}

		public override LadderCellBase GetCell(GridPos pos, bool bFBBoxResident = false)
		{
			// 列数はEndBlockGridでは常に+1なので、FlatGridからはpos.Colから１引いた値で取得させる。
			return FlatGrid.GetCell(pos.Diff(-1, 0)) as LadderCellBase;
		}

		/// <summary>
		/// Hashes on Type alone, which agrees with Equals because equal grids always share a Type.
		/// </summary>
		public override int GetHashCode()
		{
			return Type.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			EndBlockGrid that = obj as EndBlockGrid;

			return that != null && Type.Equals(that.Type) && FlatGrid.Equals(that.FlatGrid);
		}
	}
}
