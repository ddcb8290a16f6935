/*
 * Builds a graph view of a flat ladder grid. Ladder elements become GraphElement edges between
 * GraphNode column/row points, and wires become GraphArc links between nodes. Graph's grid
 * constructor gathers each element's column span per row, then adds arcs for horizontal lines,
 * coil input runs, vertical links and the shared buses. EliminateRedundancy then collapses each
 * arc by renaming one endpoint to the other across elements and remaining arcs. GraphNode and
 * GraphArc compare by value, so separately built nodes at the same column and row count as one
 * point.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Utility.Managed.Checker;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward
{
	internal class GraphNode
	{
		internal int Col;
		internal int Row;

		internal GraphNode(int col, int row)
		{
			Col = col;
			Row = row;
		}

		public override int GetHashCode()
		{
			// Column bits are ORed with the row shifted left by 7, so equal nodes hash equally;
			// for example (2,1) gives 2 | 128 = 130.
			return Col.GetHashCode() | Row.GetHashCode() << 7;
		}

		public override bool Equals(Object obj)
		{
			var p = obj as GraphNode;
			return p != null && p.Col == Col && p.Row == Row;
		}
		
		public override string ToString()
		{
			return "(" + Col + "," + Row + ")";
		}
	}

	internal class GraphElement
	{
		internal LadderTreeNode LadderTreeNode { get; set; }
		/// <summary>
		/// Left and Right are rewritten by EliminateRedundancy, while Row keeps the grid row the
		/// element was found on.
		/// </summary>
		internal GraphNode Left { get; set; }
		internal GraphNode Right { get; set; }
		internal int Row { get; set; }

		internal GraphElement(LadderTreeNode cn, GraphNode l, GraphNode r, int row)
		{
			LadderTreeNode = cn;
			Left = l;
			Right = r;
			Row = row;
		}
		
		public override string ToString()
		{
			return "["+Left+"-"+LadderTreeNode+"-"+Right+"]";
		}
	}

	class GraphArc
	{
		internal GraphNode Left;
		internal GraphNode Right;

		internal GraphArc(GraphNode l, GraphNode r)
		{
			Left = l;
			Right = r;
		}

		public override int GetHashCode()
		{
			// XOR keeps equal arcs hashing equally; Equals compares endpoints in order, so an arc
			// and its reverse hash the same but are unequal.
			return Left.GetHashCode() ^ Right.GetHashCode();
		}

		public override bool Equals(Object obj)
		{
			var p = obj as GraphArc;
			return p != null && p.Left.Equals(Left) && p.Right.Equals(Right);
		}
		
		public override string ToString()
		{
			return "[" + Left + "-" + Right + "]";
		}
	}

	class Graph
	{
		internal List<GraphElement> Elements { get; private set; }
		internal List<GraphArc> Arcs{ get; private set; }

		internal Dictionary<int, PIStatement> PIStatements = new Dictionary<int, PIStatement>();
		
		/// <summary>
		/// The left bus is column 0; the right bus is the largest right end of any element, set
		/// while elements are built.
		/// </summary>
		internal int LeftBusCol;
		internal int RightBusCol;
        internal Id PouId;
        internal Id BlockId;
		
		internal Graph(Id pouid, Id blockid)
		{
			PouId = pouid;
			BlockId = blockid;
		}

		/// <summary>
		/// The graph of a flat ladder grid: each element (its operator and argument cells on one
		/// row, or an IST box) is an edge from the node before its first column to the node after
		/// its last; horizontal lines, the blank run left of a right-aligned coil and the vertical
		/// links (Connected at (col, row): col between row-1 and row) are arcs; the left bus is
		/// column 0 and the right bus the right end of the rightmost element. Element nodes carry
		/// their grid position offset by diff as source location.
		/// </summary>
		internal Graph(FlatGrid g, PouId pouid, Id blockid, GridPos diff) : this(pouid, blockid)
		{
			Elements = new List<GraphElement>();
			Arcs = new List<GraphArc>();
			LeftBusCol = 0;
			RightBusCol = 0;

			// Keyed by (element object, row), each value is [first column, end column exclusive];
			// order keeps first-seen keys so elements come out in reading order.
			var ranges = new Dictionary<Tuple<object, int>, int[]>();
			var order = new List<Tuple<object, int>>();
			foreach (var entry in g.Cells.OrderBy(e => e.Key.Row).ThenBy(e => e.Key.Col))
			{
				GridPos pos = entry.Key;
				LadderCellBase cell = entry.Value as LadderCellBase;
				if (cell is HLineCell)
				{
					// A horizontal line at (c,r) joins node c to node c+1 on row r.
					Arcs.Add(new GraphArc(new GraphNode(pos.Col, pos.Row), new GraphNode(pos.Col + 1, pos.Row)));
					continue;
				}
				object element = (cell is ElementCell) ? (object)(cell as ElementCell).Element
					: (cell is IstCell) ? (object)(cell as IstCell).Ist : null;
				if (element == null)
				{
					continue;
				}
				// Width comes from the cell dimension, at least 1; cells of one element on one row
				// widen a single span, e.g. cells at columns 2 and 3 give [2,4].
				int width = (cell.Dimension == null) ? 1 : Math.Max(1, cell.Dimension.ColSize);
				var key = Tuple.Create(element, pos.Row);
				int[] range;
				if (!ranges.TryGetValue(key, out range))
				{
					ranges[key] = new int[] { pos.Col, pos.Col + width };
					order.Add(key);
				}
				else
				{
					range[0] = Math.Min(range[0], pos.Col);
					range[1] = Math.Max(range[1], pos.Col + width);
				}
			}

			foreach (var key in order)
			{
				int row = key.Item2;
				int[] range = ranges[key];
				var node = new LadderTreeElementNode(key.Item1 as CircuitElement);
				node.SourceLocation = new AbsoluteLadderLocation(new PouLocation(pouid as PouId),
					new BlockLocation(blockid), new LadderGridLocation(new GridPos(range[0] + diff.Col, row + diff.Row)));
				Elements.Add(new GraphElement(node, new GraphNode(range[0], row), new GraphNode(range[1], row), row));
				RightBusCol = Math.Max(RightBusCol, range[1]);

				if (node.IsCoil())
				{
					// The blank run a right-aligned coil leaves on its left is its input wire.
					for (int col = range[0] - 1; col >= 0; col--)
					{
						// Walks left from the column before the coil, adding one unit arc per
						// column; absent cells count as blank. For a coil at 5, blanks at 4 and 3
						// and a contact at 2, arcs 4-5 and 3-4 join the contact's right node 3 to
						// the coil.
						LadderCellBase left = g.GetCell(new GridPos(col, row)) as LadderCellBase;
						if (left != null && !(left is BlankCell))
						{
							break;
						}
						Arcs.Add(new GraphArc(new GraphNode(col, row), new GraphNode(col + 1, row)));
					}
				}
			}

			foreach (GridPos pos in g.Connected.Keys)
			{
				// A link at (c,r) joins node c on row r-1 to node c on row r.
				Arcs.Add(new GraphArc(new GraphNode(pos.Col, pos.Row - 1), new GraphNode(pos.Col, pos.Row)));
			}

			// Every row touches the same left bus and the same right bus.
			var rows = Elements.Select(e => e.Row).Distinct().OrderBy(r => r).ToList();
			// Each later row's left bus node is tied to the first row's, so after merging all rows
			// share one left node.
			for (int i = 1; i < rows.Count; i++)
			{
				Arcs.Add(new GraphArc(new GraphNode(LeftBusCol, rows[0]), new GraphNode(LeftBusCol, rows[i])));
			}
			// Elements reaching the right bus on an earlier row are tied to the last row's right
			// bus node; rows here are only rows that hold elements.
			foreach (var e in Elements.Where(e => e.Right.Col == RightBusCol && e.Row != rows.Last()))
			{
				Arcs.Add(new GraphArc(new GraphNode(RightBusCol, e.Row), new GraphNode(RightBusCol, rows.Last())));
			}
		}

		/// <summary>
		/// For each arc, nn is kept and mm dropped: normally the right node wins, but an arc
		/// starting on the left bus column keeps its left node so the bus survives. Every element
		/// endpoint and every other arc endpoint equal to mm becomes nn, so later arcs see already
		/// merged nodes. Arcs are then cleared, leaving connectivity in element endpoints alone;
		/// e.g. arc (3,0)-(4,0) moves an element ending at (3,0) to end at (4,0).
		/// </summary>
		internal void EliminateRedundancy()
		{
			foreach (var arc in this.Arcs)
			{
				GraphNode n = arc.Left;
				GraphNode m = arc.Right;

				GraphNode nn = m;
				GraphNode mm = n;
				if (arc.Left.Col == this.LeftBusCol)
				{
					nn = n; mm = m;
				}

				//must not be bus
				foreach (var ce in this.Elements)
				{
					if (ce.Left.Equals(mm)) { ce.Left = nn; }
					if (ce.Right.Equals(mm)) { ce.Right = nn; }
				}
				foreach (var arc2 in this.Arcs)
				{
					if (!arc.Equals(arc2))
					{
						if (arc2.Left.Equals(mm)) { arc2.Left = nn; }
						if (arc2.Right.Equals(mm)) { arc2.Right = nn; }
					}
				}
			}
			this.Arcs.Clear();
		}

		public override string ToString()
		{
			return
				string.Join("", this.Elements) +
				string.Join("", this.Arcs);
		}

		class RightMostBag
		{
			/// <summary>
			/// Per row, keeps the element whose right node has the largest column; on a tie the
			/// first one added stays.
			/// </summary>
			internal Dictionary<int, GraphElement> ElementInRow = new Dictionary<int, GraphElement>();

			internal void AddIfRightMost(int row, GraphElement ge)
			{
				if (this.ElementInRow.ContainsKey(row))
				{
					if (ge.Right.Col > this.ElementInRow[row].Right.Col)
					{
						this.ElementInRow[row] = ge;
					}
				}
				else
				{
					this.ElementInRow[row] = ge;
				}
			}
		}
	}

	internal class AndCluster
	{
		public int Row
		{
			// The cluster's row is the smaller of its two elements' rows.
			get { return Math.Min(this.Left.Row, this.Right.Row); }
		}
        internal GraphElement Left;
        internal GraphElement Right;

		internal AndCluster(GraphElement l, GraphElement r)
		{
			Left = l;
			Right = r;
		}
		
		public override string ToString()
		{
			return "[" + Left + "," + Right + "]";
		}
	}

	class GraphElementSetPair
	{
		internal List<GraphElement> Left = new List<GraphElement>();
		internal List<GraphElement> Right = new List<GraphElement>();
		
		public override string ToString()
		{
			return "["+Left+","+Right + "]";
		}
	}

	class OrCluster
	{
		internal GraphNode Left;
		internal GraphNode Right;
		internal IEnumerable<GraphElement> Intersect;
		
		internal OrCluster(GraphNode l, GraphNode r, IEnumerable<GraphElement> intersect)
		{
			Left = l;
			Right = r;
			Intersect = intersect;
		}
	}
}
