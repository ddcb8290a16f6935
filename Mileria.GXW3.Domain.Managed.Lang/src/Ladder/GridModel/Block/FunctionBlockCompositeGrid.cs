/*
 * Ties a FunctionBlockGrid to a FunctionBlockComposite that the constructor builds from the grid's
 * FunctionBlock, the given id and the label database. Reads and writes of Id go straight to that
 * composite. The geometry subclass adds nothing to PouCompositeGridGeometry.
 */
using System;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public class FunctionBlockCompositeGridGeometry : PouCompositeGridGeometry
	{
		public FunctionBlockCompositeGridGeometry() : base()
		{
		}
	}

	public class FunctionBlockCompositeGrid : PouCompositeGrid
	{
		public override Id Id {
			get { return FunctionBlockComposite.Id; }
			set { FunctionBlockComposite.Id = value; }
		}

		/// <summary>
		/// The as-cast yields null when PouComposite is not a FunctionBlockComposite.
		/// </summary>
		public FunctionBlockComposite FunctionBlockComposite { get { return PouComposite as FunctionBlockComposite; } }

		public FunctionBlock FunctionBlock { get { return FunctionBlockComposite.FunctionBlock; } }

		public FunctionBlockGrid FunctionBlockGrid { get { return this.PouGrid as FunctionBlockGrid; } }

		public FunctionBlockCompositeGrid(Id id, FunctionBlockGrid functionBlockGrid, int requestedColSize, AbstractLabelDatabase db)
			: base(functionBlockGrid, new FunctionBlockComposite(id, functionBlockGrid.FunctionBlock, db), requestedColSize, new FunctionBlockCompositeGridGeometry())
		{
		}

		public override int GetHashCode()
		{
			return FunctionBlock.GetHashCode();
		}

		/// <summary>
		/// Equal only when the function blocks match and the base comparison agrees; GetHashCode
		/// uses the function block alone, which is consistent with this.
		/// </summary>
		public override bool Equals(object obj)
		{
			FunctionBlockCompositeGrid that = obj as FunctionBlockCompositeGrid;

			return that != null && FunctionBlock.Equals(that.FunctionBlock) && base.Equals(that);
		}
	}
}
