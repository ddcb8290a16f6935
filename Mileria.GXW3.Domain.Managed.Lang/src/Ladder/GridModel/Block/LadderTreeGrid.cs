using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	/// <summary>
	/// Model base class for the elements of a Ladder Statement with the tree structure.
	/// </summary>
	public abstract class LadderTreeGrid
	{
		/// <summary>
		/// Gets/sets the <see cref="GridDim" /> of this <see cref="LadderTreeGrid" />.
		/// </summary>
		public GridDim Dimension { get; set; }

		/// <summary>
		/// Gets/sets the <see cref="PIStatementOffset" /> of this <see cref="LadderTreeGrid" />.
		/// </summary>
		public int PIStatementOffset { get; set; }

		/// <summary>
		/// Gets/sets the <see cref="NoteOffset" /> of this <see cref="LadderTreeGrid" />.
		/// </summary>
		public int NoteOffset { get; set; }

		/// <summary>
		/// Gets the offset of Row from the originally calculated GridDim.
		/// </summary>
		public int HeadOffset
		{
			// Rows pushed down above the element: one for a PI statement line and one for a note
			// line, so this ranges from 0 to 2 when each offset is 0 or 1.
			get { return (PIStatementOffset + NoteOffset); }
		}

		/// <summary>
		/// Gets/sets the <see cref="LadderTreeNode" /> of this <see cref="LadderTreeGrid" />.
		/// </summary>
		public LadderTreeNode LadderTreeNode { get; set; }

		/// <summary>
		/// Creates a <see cref="LadderTreeGrid" /> from a passed <see cref="LadderTreeNode" />.
		/// </summary>
		/// <param name="ltn">The <see cref="LadderTreeNode" /> to set.</param>
		public LadderTreeGrid(LadderTreeNode ltn)
		{
			LadderTreeNode = ltn;
		}

		/// <summary>
		/// Calculates the <see cref="GridDim" /> of this <see cref="LadderTreeGrid" />,
		/// and sets the result to <see cref="Dimension" />.
		/// </summary>
		/// <param name="cond">The <see cref="AllocateCondition" /> to apply.</param>
		public abstract void CalculateDimension(AllocateCondition cond);

		/// <summary>
		/// Fills the passed <see cref="FlatGrid" /> with cells.
		/// </summary>
		/// <param name="grid">The <see cref="FlatGrid" /> to fill.</param>
		/// <param name="pos">The upper left <see cref="GridPos" /> to start filling.</param>
		/// <param name="requestedColSize">The horizontal <see cref="GridDim" /> to extend the filling.</param>
		/// <param name="cond">The <see cref="AllocateCondition" /> to apply.</param>
		public abstract void Fill(
			FlatGrid grid,
			GridPos pos,
			int requestedColSize,
			AllocateCondition cond);
	}

	/// <summary>
	/// Model for a <see cref="CircuitElement" /> in the tree structure.
	/// </summary>
	public class CircuitElementGrid : LadderTreeGrid
	{
		/// <summary>
		/// The key to describe the number of column size for the merged cell in the shape of single cell element.
		/// </summary>
		public const string MergedCellDimensionKey = "_dim";

		private CircuitElement CircuitElement
		{
			// Throws NullReferenceException when the node is not a LadderTreeElementNode.
			get { return (LadderTreeNode as LadderTreeElementNode).CircuitElement; }
		}

		/// <summary>
		/// Gets the <see cref="String" /> of the same value of <see cref="CircuitPropertyDef.Note" />
		/// of the <see cref="CircuitElement" />, if exists.
		/// </summary>
		public String Note
		{
			get
			{
				if (CircuitElement.Note == null)
				{
					return (null);
				}

				return (CircuitElement.Note.Text);
			}
		}

		/// <summary>
		/// Creates a <see cref="CircuitElementGrid" /> from a passed <see cref="CircuitElement" />
		/// by creating a <see cref="LadderTreeElementNode" />.
		/// </summary>
		/// <param name="circuitElement">The <see cref="CircuitElement" /> to wrap.</param>
		public CircuitElementGrid(CircuitElement circuitElement)
			: base(new LadderTreeElementNode(circuitElement))
		{
			// empty
		}

		/// <summary>
		/// Creates a <see cref="CircuitElementGrid" /> from a passed <see cref="LadderTreeLeafNode" />.
		/// </summary>
		/// <param name="ltln">The <see cref="LadderTreeLeafNode" /> to set.</param>
		public CircuitElementGrid(LadderTreeLeafNode ltln)
			: base(ltln)
		{
			// empty
		}

		/// <summary>
		/// Calculates the <see cref="Dimension" /> of this <see cref="CircuitElementGrid" />
		/// based on the passed <see cref="AllocateCondition" />.
		/// </summary>
		/// <param name="cond">The <see cref="AllocateCondition" /> to apply.</param>
		public override void CalculateDimension(
			AllocateCondition cond)
		{
			// Only coils reserve a note row here; other elements may still get a note cell in Fill
			// without an offset.
			if (cond.ShowNote && CircuitElement.IsCoil && CircuitElement.Properties.ContainsKey("note"))
			{
				NoteOffset = 1;
			}

			int h = 1;

			// Single-cell elements size from their first argument alone; an exception leaves the
			// previous Dimension unchanged.
			if (SingleCellElementCell.IsSingleCellElement(CircuitElement))
			{
				try
				{
					int w = cond.ArgToColSize(CircuitElement.Args[0], new GridPos(0, 0));
					Dimension = new GridDim(w, h);
				}
				catch (System.Exception)
				{
					// not defined
				}
			}
			else if (CircuitElement.Properties.ContainsKey(MergedCellDimensionKey))
			{
				Dimension = GridDim.ValueOf(CircuitElement.Properties[MergedCellDimensionKey]);
			}
			else
			{
				try
				{
					int w = 0;
					// Width is the sum of operator and argument widths, e.g. operator 2 plus
					// arguments 1 and 3 gives 6 columns.
					w += cond.ArgToColSize(CircuitElement.Operator, new GridPos(0, 0));

					foreach (CircuitElementArg a in CircuitElement.Args)
					{
						w += cond.ArgToColSize(a, new GridPos(0, 0));
					}

					Dimension = new GridDim(w, h);
				}
				catch (System.Exception)
				{
					// not defined
				}
			}

			String t = CircuitElement.OperatorType;

			// An entry in cond.Dimensions for the operator type overrides every width computed
			// above.
			if (cond.Dimensions.ContainsKey(t))
			{
				Dimension = cond.Dimensions[t];
			}
		}

		/// <summary>
		/// Fills the passed <see cref="FlatGrid" /> with cells.
		/// </summary>
		/// <param name="flatGrid">The <see cref="FlatGrid" /> to fill.</param>
		/// <param name="pos">The upper left <see cref="GridPos" /> to start filling.</param>
		/// <param name="requestedColSize">The horizontal <see cref="GridDim" /> to extend the filling.</param>
		/// <param name="cond">The <see cref="AllocateCondition" /> to apply.</param>
		public override void Fill(
			FlatGrid flatGrid,
			GridPos pos,
			int requestedColSize,
			AllocateCondition cond)
		{
			GridPos p = pos;

			if (CircuitElement.Properties.ContainsKey("note"))
			{
				// Note is rebuilt from the properties on every Fill, replacing any earlier Note
				// object.
				CircuitElement.Note = new Note(
					CircuitElement.Properties["note"],
					CircuitPropertyDef.ToCommentStorageType(CircuitElement.Properties["noteType"]));

				if (cond.ShowNote)
				{
					// The note sits one row above the element, which relies on the row reserved by
					// NoteOffset.
					flatGrid.SetCell(new GridPos(pos.Col, pos.Row - 1), new NoteCell(CircuitElement.Note));
				}
			}

			//
			// Extend the grid horizontally.
			//

			if (requestedColSize != 0)
			{
				if (IsCoil())
				{
					// Coils are right-aligned, so a single-cell element left at the column where
					// the coil would start is removed; the blank span is not filled here.
					int blankSize = requestedColSize - Dimension.ColSize;

					GridPos gp = new GridPos(p.Col + blankSize, p.Row);
					SingleCellElementCell lcc = flatGrid.GetCell(gp) as SingleCellElementCell;

					if (lcc != null)
					{
						flatGrid.DeleteCell(gp);
					}
				}
				else
				{
					int blankSize = requestedColSize - Dimension.ColSize;

					// Non-coils are padded with horizontal lines after their own width up to the
					// requested width, e.g. width 2 in 5 columns adds 3 lines.
					for (int k = 0; k < blankSize; k++)
					{
						flatGrid.SetCell(
							new GridPos(pos.Col + Dimension.ColSize + k, pos.Row),
							new HLineCell());
					}
				}
			}

			String ot = CircuitElement.OperatorType;

			if (cond.Dimensions.ContainsKey(ot))
			{
				if (CircuitElement is Ist)
				{
					Ist ist = CircuitElement as Ist;
					IstCell ic = new IstCell(Dimension, ist);
					flatGrid.SetCell(p, ic);
				}
				else
				{
					LadderCellBase lcb = null;

					if (SingleCellElementCell.IsSingleCellElement(CircuitElement))
					{
						lcb = new SingleCellElementCell(CircuitElement);
					}
					else
					{
						lcb = new CommandCell(CircuitElement);
					}

					lcb.Dimension = Dimension;
					flatGrid.SetCell(p, lcb);
				}

				// Elements with a fixed dimension are placed as one cell, skipping the
				// per-argument layout below.
				return;
			}

			if (CircuitElement is Ist)
			{
				Ist ist = CircuitElement as Ist;
				IstCell ic = new IstCell(Dimension, ist);
				flatGrid.SetCell(p, ic);
			}
			else if (SingleCellElementCell.IsSingleCellElement(CircuitElement))
			{
				SingleCellElementCell scec = new SingleCellElementCell(CircuitElement);
				scec.Dimension = Dimension;
				flatGrid.SetCell(p, scec);
			}
			else
			{
				// gets cells for the operator and arguments
				int hpos = 0;

				// Operator failure is swallowed, and hpos stays 0 so the arguments then start at
				// the element's own column.
				try
				{
					int operatorColSize = cond.ArgToColSize(CircuitElement.Operator, new GridPos(0, 0));
					CommandCell cc = new CommandCell(CircuitElement);
					cc.Dimension = new GridDim(operatorColSize, 1);
					flatGrid.SetCell(new GridPos(p.Col + hpos, p.Row), cc);
					hpos += operatorColSize;
				}
				catch (System.Exception)
				{
					// not defined
				}

				// One failing argument stops the loop, leaving later arguments without cells.
				try
				{
					for (int i = 0; i < CircuitElement.Args.Count; i++)
					{
						int colSize = cond.ArgToColSize(CircuitElement.Args[i], new GridPos(0, 0));
						LadderCellBase lcb = null;
						lcb = new ArgumentCell(CircuitElement, i);
						lcb.Dimension = new GridDim(colSize, 1);
						flatGrid.SetCell(new GridPos(p.Col + hpos, p.Row), lcb);
						hpos += colSize;
					}
				}
				catch (System.Exception)
				{
					// not defined
				}
			}
		}

		//
		// Internal use
		//

		internal bool IsCoil()
		{
			return (CircuitElement.IsCoil);
		}
	}

	/// <summary>
	/// Model base for a composition of <see cref="CircuitElement" />s with the tree structure.
	/// </summary>
	public abstract class LadderCompositeGrid : LadderTreeGrid
	{
		internal LadderTreeCompositeNode LadderTreeCompositeNode { get; set; }

		internal List<LadderTreeGrid> Children = new List<LadderTreeGrid>();

		internal LadderCompositeGrid(LadderTreeCompositeNode cs)
			: base(cs)
		{
			LadderTreeCompositeNode = cs;
			Children = new List<LadderTreeGrid>();
		}

		//
		// Protected
		//

		protected LadderTreeGrid CreateGrid(LadderTreeNode node)
		{
			if (node is LadderTreeLeafNode)
			{
				return new CircuitElementGrid(node as LadderTreeLeafNode);
			}
			else if (node is AndCircuitCompositeNode)
			{
				return new AndCircuitCompositeGrid(node as AndCircuitCompositeNode);
			}
			else if (node is OrCircuitCompositeNode)
			{
				return new OrCircuitCompositeGrid(node as OrCircuitCompositeNode);
			}
			else
			{
				// Unknown node types give null children, which the composite loops dereference.
				return null;
			}
		}
	}

	/// <summary>
	/// Model for an OR <see cref="CircuitBlock" /> with the tree structure.
	/// </summary>
	public class OrCircuitCompositeGrid : LadderCompositeGrid
	{
		private OrCircuitCompositeNode OrCircuitComposite
		{
			get { return LadderTreeCompositeNode as OrCircuitCompositeNode; }
		}

		public OrCircuitCompositeGrid(OrCircuitCompositeNode or, Dictionary<String, GridDim> dimensions)
			: this(or)
		{
			// OK
		}

		public OrCircuitCompositeGrid(OrCircuitCompositeNode or)
			: base(or)
		{
			foreach (LadderTreeNode node in OrCircuitComposite.Children)
			{
				LadderTreeGrid grid = CreateGrid(node);
				Children.Add(grid);
			}
		}

		/// <summary>
		/// Calculates the <see cref="Dimension" /> of this <see cref="OrCircuitCompositeGrid" />
		/// based on the passed <see cref="AllocateCondition" />.
		/// </summary>
		/// <param name="cond">The <see cref="AllocateCondition" /> to apply.</param>
		public override void CalculateDimension(
			AllocateCondition cond)
		{
			int h = 0;
			int w = 0;

			// Notes
			LadderTreeGrid childHead = Children.First();

			foreach (LadderTreeGrid childNode in Children)
			{
				childNode.CalculateDimension(cond);

				w = Math.Max(w, childNode.Dimension.ColSize);
				h += childNode.Dimension.RowSize;

				// The first child's note row is carried by this block's own NoteOffset instead of
				// its height.
				if (cond.ShowNote && childNode != childHead)
				{
					h += childNode.NoteOffset;
				}
			}

			if (cond.ShowNote)
			{
				NoteOffset = Children.First().NoteOffset;
			}

			Dimension = new GridDim(w, h);
		}

		/// <summary>
		/// Fills the passed <see cref="FlatGrid" /> with cells.
		/// </summary>
		/// <param name="grid">The <see cref="FlatGrid" /> to fill.</param>
		/// <param name="pos">The upper left <see cref="GridPos" /> to start filling.</param>
		/// <param name="requestedColSize">The horizontal <see cref="GridDim" /> to extend the filling.</param>
		/// <param name="cond">The <see cref="AllocateCondition" /> to apply.</param>
		public override void Fill(
			FlatGrid grid,
			GridPos pos,
			int requestedColSize,
			AllocateCondition cond)
		{
			int x = pos.Col;
			int y = pos.Row;

			if (requestedColSize != 0)
			{
				// All branches are stretched to the requested width so their right ends line up.
				Dimension = new GridDim(requestedColSize, Dimension.RowSize);
			}

			foreach (LadderTreeGrid child in Children)
			{
				// connect the tail of vertical line
				if (child.Equals(Children.Last()))
				{
					// Marks vertical connections on both edges from the second row down to the
					// last branch's top row, joining all branches.
					for (int i = pos.Row + 1; i < y + 1; i++)
					{
						grid.SetConnected(new GridPos(pos.Col, i), true);
						grid.SetConnected(new GridPos(pos.Col + Dimension.ColSize, i), true);
					}
				}

				// each leaf of tree
				child.Fill(grid, new GridPos(x, y), Dimension.ColSize, cond);
				// Advances past the child's note row and body to reach the next branch.
				y += child.NoteOffset;
				y += child.Dimension.RowSize;
			}
		}
	}

	/// <summary>
	/// Model for an AND <see cref="CircuitBlock" /> with the tree structure.
	/// </summary>
	public class AndCircuitCompositeGrid : LadderCompositeGrid
	{
		private AndCircuitCompositeNode AndCircuitComposite
		{
			get { return LadderTreeCompositeNode as AndCircuitCompositeNode; }
		}

		public AndCircuitCompositeGrid(AndCircuitCompositeNode and)
			: base(and)
		{
			foreach (LadderTreeNode ltn in AndCircuitComposite.Children)
			{
				LadderTreeGrid child = CreateGrid(ltn);
				Children.Add(child);
			}
		}

		/// <summary>
		/// Calculates the <see cref="Dimension" /> of this <see cref="AndCircuitCompositeGrid" />
		/// based on the passed <see cref="AllocateCondition" />.
		/// </summary>
		/// <param name="cond">The <see cref="AllocateCondition" /> to apply.</param>
		public override void CalculateDimension(
			AllocateCondition cond)
		{
			int w = 0;
			int h = 0;

			// Notes
			int noteHeight = 0;

			foreach (LadderTreeGrid child in Children)
			{
				child.CalculateDimension(cond);
				w += child.Dimension.ColSize;
				h = Math.Max(h, child.Dimension.RowSize);

				if (cond.ShowNote)
				{
					noteHeight = Math.Max(noteHeight, child.NoteOffset);
				}
			}

			if (cond.ShowNote)
			{
				NoteOffset = noteHeight;
			}

			if (cond.ShowPIStatement && LadderTreeCompositeNode.Properties.ContainsKey("piStatementText"))
			{
				PIStatementOffset = 1;
			}

			Dimension = new GridDim(w, h);
		}

		//
		// Private
		//

		private int MinMultiple(int n, int b)
		{
			// Rounds n up to a multiple of b, e.g. n 7, b 3 gives 9; b must be nonzero and n at
			// least 1.
			return (((n - 1) / b + 1) * b);
		}

		/// <summary>
		/// Fills the passed <see cref="FlatGrid" /> with cells.
		/// </summary>
		/// <param name="grid">The <see cref="FlatGrid" /> to fill.</param>
		/// <param name="pos">The upper left <see cref="GridPos" /> to start filling.</param>
		/// <param name="requestedColSize">The horizontal <see cref="GridDim" /> to extend the filling.</param>
		/// <param name="cond">The <see cref="AllocateCondition" /> to apply.</param>
		public override void Fill(
			FlatGrid grid,
			GridPos pos,
			int requestedColSize,
			AllocateCondition cond)
		{
			int x = pos.Col;
			int y = pos.Row;

			if (requestedColSize != 0)
			{
				Dimension = new GridDim(MinMultiple(Dimension.ColSize, requestedColSize), Dimension.RowSize);
			}

			if (cond.ShowNote)
			{
				// Children are placed below the rows reserved for notes and the PI statement.
				y += NoteOffset;
			}

			if (cond.ShowPIStatement)
			{
				y += PIStatementOffset;
			}

			foreach (LadderTreeGrid child in Children)
			{
				if (child == Children.Last())
				{
					// Only the last child receives the leftover width, so padding lands at the
					// right end of the series.
					child.Fill(grid, new GridPos(x, y), Dimension.ColSize - (x - pos.Col), cond);
					x += child.Dimension.ColSize;
				}
				else
				{
					child.Fill(grid, new GridPos(x, y), 0, cond);
					x += child.Dimension.ColSize;
				}
			}
		}
	}

	/// <summary>
	/// Model for a tree circuit block, laid out as an <see cref="AndCircuitCompositeGrid" />.
	/// </summary>
	public class TreeCircuitBlockGrid : AndCircuitCompositeGrid
	{
		public TreeCircuitBlockGrid(AndCircuitCompositeNode and)
			: base(and)
		{
			// empty
		}
	}
}
