/*
 * Presents one POU call block in a ladder as a single grid. Row 0 holds the pointer cell at column
 * 0, the middle columns show the POU box body from PouGrid, and argument sub-grids are stacked
 * down the left side for IN arguments and down the right side for OUT arguments. The constructor
 * builds one ArgGrid per declared input and output, either a circuit-block grid or a variable
 * grid. It keeps these grids in lists, in declaration order, and in maps keyed by variable.
 * GetInArgGrid and GetOutArgGrid walk those lists, pairing the i-th IN with the i-th OUT so that
 * each pair takes the taller row count, starting at row 1. GetCell, SetCell, SetConnected and
 * IsConnected use them to turn a block position into a position inside an argument grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	public class PouCompositeGrid : LadderBlockGrid
	{
		#region Enum
		/// <summary>
		/// Kind of row that RowsPinsConnectionMap reports for each side of a view row. Label is an
		/// argument's first row when that argument has a label, Note is a row carrying a note, and
		/// every other row is Blank.
		/// </summary>
		public enum RowType
		{
			Label,
			Blank,
			Note
		}

		#endregion

		#region Field
		/// <summary>
		/// Column layout: pointer width, IN name and value columns, data name column, OUT value and
		/// name columns, and circuit-block widths. It also holds the block width, which ColSize
		/// reads and writes, so it must be assigned before ColSize is set.
		/// </summary>
		public PouCompositeGridGeometry Geometry;
		#endregion

		#region Validity
		/// <summary>
		/// The identity is stored on the composite, so PouComposite must be assigned before Id is
		/// read or written.
		/// </summary>
		public override Id Id { get { return PouComposite.Id; } set { PouComposite.Id = value; } }
		public PouComposite PouComposite { get; set; }
		/// <summary>
		/// When the POU has extendable inputs, this returns a new list holding the first
		/// ExtendableInArgStartNo + ExtendableInLabelCount raw grids, plus one more when EN/ENO is
		/// used. For example, start 2, count 3 and EN/ENO gives 6 grids. Otherwise it returns
		/// RawInGrids itself, not a copy. That count must not exceed RawInGrids.Count.
		/// </summary>
		public List<ArgGrid> InGrids {
			get {
				if (HasExtendableInArg) {
					int argNum = ExtendableInArgStartNo + ExtendableInLabelCount + (Pou.PouDef.UseEnEno ? 1 : 0);
					List<ArgGrid> tempList = new List<ArgGrid>();
					for (int i = 0; i < argNum; i++)
						tempList.Add(RawInGrids[i]);
					return tempList;
				} else
					return RawInGrids;
			}
		}
		public Pou Pou { get { return PouComposite.Pou; } }
		/// <summary>
		/// Returns -1 when the POU has no definition.
		/// </summary>
		public int ExtendableInArgStartNo {
			get {
				if (Pou.PouDef == null) return -1;
				return Pou.PouDef.ExtendableInArgStartNo;
			}
		}
		public bool HasExtendableInArg {
			get {
				if (Pou.PouDef == null) return false;
				return Pou.PouDef.HasExtendableInArg;
			}
		}
		/// <summary>
		/// Stored on the Pou, so changing it changes how many grids InGrids returns, and with that
		/// the Dimension.
		/// </summary>
		public int ExtendableInLabelCount {
			get { return Pou.ExtendableInArgCount; }
			set { Pou.ExtendableInArgCount = value; }
		}
		protected int ColSize {
			get { return Geometry.ColSize; }
			set { Geometry.ColSize = value; }
		}
		public PouGrid PouGrid { get; set; }
		/// <summary>
		/// Recomputed on every read from the current argument grids. For example, IN heights
		/// [2,1,1] and OUT heights [1,3] give 2+3+1 = 6 argument rows.
		/// </summary>
		public override GridDim Dimension {
			get {
				int rowSize = 0;

				// For each pair of IN and OUT arguments, the larger row count is added.
				// The arguments left over on the longer side are added as they are.

				int loopnum = System.Math.Min(InGrids.Count, OutGrids.Count);
				int maxIONum = System.Math.Max(InGrids.Count, OutGrids.Count);

				for (int i = 0; i < loopnum; i++)
				{
					// Add large number of parts before and after in and out more
					rowSize += System.Math.Max(InGrids[i].Dimension.RowSize, OutGrids[i].Dimension.RowSize);
				}
				if (InGrids.Count > OutGrids.Count)
				{
					for (int i = loopnum; i < maxIONum; i++)
					{
						rowSize += InGrids[i].Dimension.RowSize;
					}
				}
				else
				{
					for (int i = loopnum; i < maxIONum; i++)
					{
                        rowSize += OutGrids[i].Dimension.RowSize;
					}
				}

				// The extra row is row 0, which holds the pointer cell; argument rows start at row
				// 1 in every row walk here.
				return new GridDim(ColSize, 1 + rowSize);
			}
			// Assignments are ignored because the size is always derived from the argument grids.
			set { }
		}
		/// <summary>
		/// One grid per entry of PouDef.Ins, in the same order, including extendable inputs that
		/// InGrids hides. The Change methods and ChangeInOutArgForFBInstance find a slot by
		/// Ins.IndexOf, so this order must stay aligned with Ins.
		/// </summary>
		public List<ArgGrid> RawInGrids = new List<ArgGrid>();
		/// <summary>
		/// One grid per entry of PouDef.Outs, aligned by index the same way RawInGrids is aligned
		/// with Ins.
		/// </summary>
		public List<ArgGrid> OutGrids = new List<ArgGrid>();
		/// <summary>
		/// Where each OUT argument starts in the block (the ladder editor, 089, adjusts the argument
		/// circuits from these): the argument's first row, laid out as GetOutArgGrid reads it (each
		/// IN/OUT pair takes the taller of the two), at OutNameCol for a circuit block argument and
		/// OutValueCol for a variable.
		/// </summary>
		public Dictionary<ArgGrid, GridPos> OutGridPositions {
			get {
				var positions = new Dictionary<ArgGrid, GridPos>();
				int accRow = 1;
				for (int i = 0; i < OutGrids.Count; i++) {
					ArgGrid outGrid = OutGrids[i];
					int col = (outGrid is CircuitBlockArgGrid) ? Geometry.OutNameCol : Geometry.OutValueCol;
					positions[outGrid] = new GridPos(col, accRow);
					int rowSize = outGrid.Dimension.RowSize;
					// Pairs beyond the IN count use the OUT height alone. For example, OUT heights
					// [1,2] with one IN of height 3 put the OUT grids at rows 1 and 4.
					if (i < InGrids.Count)
						rowSize = System.Math.Max(rowSize, InGrids[i].Dimension.RowSize);
					accRow += rowSize;
				}
				return positions;
			}
		}
		/// <summary>
		/// Variable-to-grid lookups, updated together with the lists so that GetInBlockGrid and
		/// GetOutBlockGrid return the same object the list holds.
		/// </summary>
		protected Dictionary<Variable, ArgGrid> InGridMap = new Dictionary<Variable, ArgGrid>();
		protected Dictionary<Variable, ArgGrid> OutGridMap = new Dictionary<Variable, ArgGrid>();
		public Pointer Pointer {
			get { return (PointerCell != null) ? PointerCell.Pointer : null;  }
		}
		public PointerCell PointerCell { get; set; }
		/// <summary>
		/// True only when a pointer cell exists and its pointer carries a PI statement.
		/// </summary>
		public bool HasPIStatement { get { return (Pointer != null && Pointer.PIStatement != null);} }
		public bool AutomaticTranslateSet = true;	//This flag determines whether the grid is marked for translation after an argument is edited.
		#endregion

		#region Method
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="pouGrid">PouGrid</param>
		/// <param name="requestedColSize">Number of columns requested by user</param>
		/// <param name="geometry">Geometry</param>
		public PouCompositeGrid(
			PouGrid pouGrid, PouComposite pouComposite, int requestedColSize, PouCompositeGridGeometry geometry)
		{
			// Geometry must come first because the ColSize setter writes into it.
			Geometry = geometry;
			ColSize = requestedColSize;
			this.PouGrid = pouGrid;
			PouComposite = pouComposite;
			// Throws when the block's POU or its definition is missing; the fields above are
			// already set by then.
			if (pouGrid.Pou == null || pouGrid.Pou.PouDef == null)
				throw new PouDefNotFoundException();

			// The argument kind already stored on the composite picks the grid type, and each
			// Setup helper subscribes OnArgEdited.
			foreach (Variable l in this.PouGrid.Pou.PouDef.Ins)
			{
				if (PouComposite.InArgs[l] is PouCircuitBlockArg) {
					CircuitBlockArgGrid g = SetupInArgToCircuitBlock(l);
					RawInGrids.Add(g);
					InGridMap[l] = g;
				} else {
					VariableArgGrid g = SetupInArgToVariable(l);
					RawInGrids.Add(g);
					InGridMap[l] = g;
				}
			}
			// The test is the reverse of the IN loop: only PouVariableArg gives a variable grid,
			// and any other argument is converted to a circuit block by SetupOutArgToCircuitBlock.
			foreach (Variable l in this.PouGrid.Pou.PouDef.Outs)
			{
				if (PouComposite.OutArgs[l] is PouVariableArg) {
					VariableArgGrid g = SetupOutArgToVariable(l);
					OutGrids.Add(g);
					OutGridMap[l] = g;
				} else {
					CircuitBlockArgGrid g = SetupOutArgToCircuitBlock(l);
					OutGrids.Add(g);
					OutGridMap[l] = g;
				}
			}
		}
		/// <summary>
		/// Rebuilds the grid for input l and puts it in the same slot in both the list and the map.
		/// The composite's argument is converted inside the Setup helper. l must belong to
		/// PouDef.Ins, because its position there picks the slot.
		/// </summary>
		public void ChangeInArgToCircuitBlock(Variable l) {
			CircuitBlockArgGrid g = SetupInArgToCircuitBlock(l);
			this.Pou.PouDef.Ins.IndexOf(l);
			RawInGrids[this.Pou.PouDef.Ins.IndexOf(l)] = g;
			InGridMap[l] = g;
		}
		/// <summary>
		/// Same as ChangeInArgToCircuitBlock but for output l, keyed by PouDef.Outs.
		/// </summary>
		public void ChangeOutArgToCircuitBlock(Variable l) {
			CircuitBlockArgGrid g = SetupOutArgToCircuitBlock(l);
			this.Pou.PouDef.Outs.IndexOf(l);
			OutGrids[this.Pou.PouDef.Outs.IndexOf(l)] = g;
			OutGridMap[l] = g;
		}
		public void ChangeInArgToVariable(Variable l) {
			VariableArgGrid g = SetupInArgToVariable(l);
			this.Pou.PouDef.Ins.IndexOf(l);
			RawInGrids[this.Pou.PouDef.Ins.IndexOf(l)] = g;
			InGridMap[l] = g;
		}
		public void ChangeOutArgToVariable(Variable l) {
			VariableArgGrid g = SetupOutArgToVariable(l);
			this.Pou.PouDef.Outs.IndexOf(l);
			OutGrids[this.Pou.PouDef.Outs.IndexOf(l)] = g;
			OutGridMap[l] = g;
		}
		/// <summary>
		/// Converts the composite argument first when needed, so the cast below does not yield
		/// null. It then builds a one-row grid InCircuitBlockColSize wide and puts a coil keyed "c"
		/// (ANY_BOOL) in its last column on row 0, so the drawn circuit ends by driving the input.
		/// For a function block the coil targets member l of the block's instance rather than l
		/// itself.
		/// </summary>
		private CircuitBlockArgGrid SetupInArgToCircuitBlock(Variable l) {
			if (!(PouComposite.InArgs[l] is PouCircuitBlockArg)) {
				PouComposite.ChangeInArgToCircuitBlock(l);
			}
			CircuitBlockArgGrid res = new CircuitBlockArgGrid(PouComposite.InArgs[l] as PouCircuitBlockArg, new GridDim(Geometry.InCircuitBlockColSize, 1));
			res.ArgEdited += OnArgEdited;
			CircuitElementVariableArg arg = null;
			if (PouComposite is FunctionBlockComposite) {
				arg = new CircuitElementVariableArg(new InstanceMember((PouComposite as FunctionBlockComposite).FunctionBlock.Instance, l));
			} else {
				arg = new CircuitElementVariableArg(l);
			}
			SingleCellElementCell q = new SingleCellElementCell(
				new CircuitElement(new CircuitElementCoilOperatorArg("c", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.None)), arg)
			);
			res.SetCell(new GridPos(Geometry.InCircuitBlockColSize-1, 0), q);
			return res;
		}
		/// <summary>
		/// Builds the OUT circuit block with a contact keyed "a" at (0,0) that reads the output, so
		/// the drawn circuit starts from the output value. ChangeInOutArgForFBInstance later looks
		/// for this cell at (0,0).
		/// </summary>
		private CircuitBlockArgGrid SetupOutArgToCircuitBlock(Variable l) {
			if (!(PouComposite.OutArgs[l] is PouCircuitBlockArg)) {
				PouComposite.ChangeOutArgToCircuitBlock(l);
			}
			CircuitBlockArgGrid res = new CircuitBlockArgGrid(PouComposite.OutArgs[l] as PouCircuitBlockArg, new GridDim(Geometry.OutCircuitBlockColSize, 1));
			res.ArgEdited += OnArgEdited;
			CircuitElementVariableArg arg = null;
			if (PouComposite is FunctionBlockComposite) {
				arg = new CircuitElementVariableArg(new InstanceMember((PouComposite as FunctionBlockComposite).FunctionBlock.Instance, l));
			} else {
				arg = new CircuitElementVariableArg(l);
			}
			SingleCellElementCell q = new SingleCellElementCell(
				new CircuitElement(
					new CircuitElementContactOperatorArg("a", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.None)),
					arg
				)
			);
			res.SetCell(new GridPos(0, 0), q);
			return res;
		}
		/// <summary>
		/// Variable grids get no cells here; only the edit handler is attached.
		/// </summary>
		private VariableArgGrid SetupInArgToVariable(Variable l) {
			if (!(PouComposite.InArgs[l] is PouVariableArg)) {
				PouComposite.ChangeInArgToVariable(l);
			}
			VariableArgGrid res = new VariableArgGrid(PouComposite.InArgs[l] as PouVariableArg);
			res.ArgEdited += OnArgEdited;
			return res;
		}
		private VariableArgGrid SetupOutArgToVariable(Variable l) {
			if (!(PouComposite.OutArgs[l] is PouVariableArg)) {
				PouComposite.ChangeOutArgToVariable(l);
			}
			VariableArgGrid res = new VariableArgGrid(PouComposite.OutArgs[l] as PouVariableArg);
			res.ArgEdited += OnArgEdited;
			return res;
		}
		/// <summary>
		/// Dictionary indexer, so a variable that is not a declared input throws
		/// KeyNotFoundException.
		/// </summary>
		public ArgGrid GetInBlockGrid(Variable key) { 
			return InGridMap[key]; 
		}
		public ArgGrid GetOutBlockGrid(Variable key) { 
			return OutGridMap[key]; 
		}
		/// <summary>
		/// Shared handler for every argument grid's ArgEdited. Clearing AutomaticTranslateSet lets
		/// callers edit arguments without marking the grid for translation.
		/// </summary>
		private void OnArgEdited(ArgGrid arg) {
			if (AutomaticTranslateSet) {//Marks the grid for translation when this flag is true.
				Translated = false;
				ConvTarget = true;
			}
		}
		/// <summary>
		/// Routes by column. (0,0) is the pointer cell. Columns InNameCol..OutNameCol are the box
		/// body, except that with bFBBoxResident the two name columns below row 0 read from the
		/// argument grids. Other columns left of DataNameCol read IN grids, columns right of it
		/// read OUT grids, and DataNameCol outside the body gives null.
		/// </summary>
		public override LadderCellBase GetCell(GridPos gridPos, bool bFBBoxResident = false)
		{
			// Pointer cell
			if ( gridPos.Col == 0 && gridPos.Row == 0 )
			{
				return this.PointerCell;
			}

			if ( Geometry.InNameCol <= gridPos.Col && gridPos.Col <= Geometry.OutNameCol )
			{
				// IN・OUT collectively response processing
				if ( bFBBoxResident && gridPos.Row > 0 )
				{
					if ( gridPos.Col == Geometry.InNameCol )
					{
						GridAndPos<ArgGrid> r = this.GetInArgGrid( gridPos );
						if ( r != null )
						{
							return r.Grid.GetCell( r.Pos );
						}
						return null;
					}
					else if ( gridPos.Col == Geometry.OutNameCol )
					{
						GridAndPos<ArgGrid> r = this.GetOutArgGrid( gridPos );
						if ( r != null )
						{
							return r.Grid.GetCell( r.Pos );
						}
						return null;
					}
				}
				// PouGrid is addressed relative to InNameCol, so the body's first column is
				// PouGrid column 0.
				return this.PouGrid.GetCell( gridPos.Diff( -Geometry.InNameCol, 0 ) ) as LadderCellBase;
			}
			else if ( gridPos.Col < Geometry.DataNameCol )
			{
				GridAndPos<ArgGrid> r = this.GetInArgGrid( gridPos );
				LadderCellBase ret = null;
				if ( r != null )
				{
					ret = r.Grid.GetCell( r.Pos );
					// With bFBBoxResident, the input coil cells keyed "c" placed by
					// SetupInArgToCircuitBlock are hidden below row 0.
					if( bFBBoxResident && gridPos.Row > 0 && ret != null && ret != null && ret.Key.Equals("c") )
					{
						return null;
					}
				}
				if ( r != null )
				{
					return ret;
				}
				return null;
			}
			else if ( gridPos.Col >= Geometry.DataNameCol + 1 )
			{
				GridAndPos<ArgGrid> r = this.GetOutArgGrid( gridPos );
				if ( r != null )
				{
					return r.Grid.GetCell( r.Pos );
				}
				return null;
			}
			return null;
		}
		/// <summary>
		/// Maps a block position to an IN grid and a local position. The local column is measured
		/// from PointerColSize for circuit blocks and from InValueCol for variables. For example,
		/// with IN heights [1,2] (first a variable) and OUT heights [3], row 2 returns null because
		/// it is padding under the one-row variable beside the taller OUT. Row 4 maps to the second
		/// IN at local row 0.
		/// </summary>
		public GridAndPos<ArgGrid> GetInArgGrid( GridPos reqPos )
		{
			int accRow = 1;
			int inGridIndex = 0;
			int ioGridIndex = 0;

			foreach( ArgGrid currentArg in InGrids )
			{
				if( accRow + currentArg.Dimension.RowSize > reqPos.Row ) {
					if( currentArg is CircuitBlockArgGrid ) {
						return new GridAndPos<ArgGrid>( currentArg, new GridPos( reqPos.Col - Geometry.PointerColSize, reqPos.Row - accRow ) );
					} else if( currentArg is VariableArgGrid ) {
						return new GridAndPos<ArgGrid>( currentArg, new GridPos( reqPos.Col - Geometry.InValueCol, reqPos.Row - accRow ) );
					} else {
						return null;
					}
				}

				// inGridIndex now counts the IN grids passed, so inGridIndex-1 is the OUT partner
				// of the current IN.
				inGridIndex ++;

				int nextGridRowSize = 0;
				if( inGridIndex <= OutGrids.Count ) {
					nextGridRowSize = OutGrids[inGridIndex-1].Dimension.RowSize;
					if( nextGridRowSize > currentArg.Dimension.RowSize ) {
						// A variable grid has no cells in the padding rows added by a taller OUT
						// partner, so those rows give null.
						if (currentArg is VariableArgGrid && accRow + nextGridRowSize > reqPos.Row) {
							return null;
						}
						accRow += nextGridRowSize;
					} else {
						accRow += currentArg.Dimension.RowSize;
					}
				} else {
					accRow += currentArg.Dimension.RowSize;
				}

				// ioGridIndex adds up pair heights like accRow does, but it starts at 0 instead of
				// 1.
				ioGridIndex += System.Math.Max(currentArg.Dimension.RowSize, nextGridRowSize);
			}
			// Past the last IN grid, only when OUT grids outnumber IN grids, a row not beyond
			// ioGridIndex is mapped to the last IN grid relative to accRow. Every other case
			// yields null.
			if ( InGrids.Count < OutGrids.Count ) {
				if ( InGrids.Count > 0 ) {
					if ( ioGridIndex < reqPos.Row ) {
						return null;
					} else if (InGrids[inGridIndex - 1] is CircuitBlockArgGrid) {
						return new GridAndPos<ArgGrid>( InGrids[inGridIndex-1], new GridPos( reqPos.Col - Geometry.PointerColSize, reqPos.Row - accRow ) );
					} else if( InGrids[inGridIndex-1] is VariableArgGrid ) {
						return new GridAndPos<ArgGrid>( InGrids[inGridIndex-1], new GridPos( reqPos.Col - Geometry.InValueCol, reqPos.Row - accRow ) );
					} else {
						return null;
					}
				} else {
					return null;
				}
			}
			return null;
		}
		/// <summary>
		/// Mirror of GetInArgGrid for the right side. Local columns are measured from OutNameCol
		/// for circuit blocks and from OutValueCol for variables, and the IN partner supplies the
		/// padding height.
		/// </summary>
		public GridAndPos<ArgGrid> GetOutArgGrid( GridPos reqPos )
		{
			int accRow = 1;
			int outGridIndex = 0;
			int ioGridIndex = 0;

			foreach( ArgGrid currentArg in OutGrids )
			{
				if( accRow + currentArg.Dimension.RowSize > reqPos.Row ) {
					if( currentArg is CircuitBlockArgGrid ) {
						return new GridAndPos<ArgGrid>( currentArg, new GridPos( reqPos.Col - Geometry.OutNameCol, reqPos.Row - accRow ) );
					} else if( currentArg is VariableArgGrid ) {
						return new GridAndPos<ArgGrid>( currentArg, new GridPos( reqPos.Col - Geometry.OutValueCol, reqPos.Row - accRow ) );
					} else {
						return null;
					}
				}

				outGridIndex ++;

				int nextGridRowSize = 0;
				if( outGridIndex <= InGrids.Count ) {
					nextGridRowSize = InGrids[outGridIndex-1].Dimension.RowSize;
					if( nextGridRowSize > currentArg.Dimension.RowSize ) {
						if (currentArg is VariableArgGrid && accRow + nextGridRowSize > reqPos.Row) {
							return null;
						}
						accRow += nextGridRowSize;
					} else {
						accRow += currentArg.Dimension.RowSize;
					}
				} else {
					accRow += currentArg.Dimension.RowSize;
				}

				ioGridIndex += System.Math.Max(currentArg.Dimension.RowSize, nextGridRowSize);
			}
			if ( InGrids.Count > OutGrids.Count ) {
				if ( OutGrids.Count > 0 ) {
					if ( ioGridIndex < reqPos.Row ) {
						return null;
					} else if (OutGrids[outGridIndex - 1] is CircuitBlockArgGrid) {
						return new GridAndPos<ArgGrid>( OutGrids[outGridIndex-1], new GridPos( reqPos.Col - Geometry.OutNameCol, reqPos.Row - accRow ) );
					} else if( OutGrids[outGridIndex-1] is VariableArgGrid ) {
						return new GridAndPos<ArgGrid>( OutGrids[outGridIndex-1], new GridPos( reqPos.Col - Geometry.OutValueCol, reqPos.Row - accRow ) );
					} else {
						return null;
					}
				} else {
					return null;
				}
			}
			return null;
		}
		/// <summary>
		/// Runs after SetCell swaps in a function block, so PouGrid.Pou and the composite already
		/// refer to the new block. For each circuit-block argument it points the cell at member l
		/// of the new instance: the first coil found for inputs, and the cell at (0,0) for outputs.
		/// It writes the grid back into the list and the map. Nothing happens for other composites.
		/// </summary>
		void ChangeInOutArgForFBInstance() {
			ArgGrid tempArgGrid = null;
			LadderCellBase tempCell = null;
			if( PouComposite is FunctionBlockComposite ){
				Variable inst = (PouComposite as FunctionBlockComposite).FunctionBlock.Instance;
				GridPos mps = new GridPos(0,0);
				foreach( Variable l in this.PouGrid.Pou.PouDef.Ins ){
					if( PouComposite.InArgs[l] is PouCircuitBlockArg ) {
						tempArgGrid = RawInGrids[this.Pou.PouDef.Ins.IndexOf(l)];
						if( tempArgGrid is CircuitBlockArgGrid ) {
							foreach( System.Collections.Generic.KeyValuePair<GridPos, Cell> c in ( tempArgGrid as CircuitBlockArgGrid ).FlatGrid.Cells.Where(c => c.Value is SingleCellElementCell) ) {
								SingleCellElementCell scp = c.Value as SingleCellElementCell;
								if( scp.Element.IsCoil ) {
									scp.Variable = new InstanceMember(inst, l);
									tempArgGrid.SetCell(c.Key, scp);
									RawInGrids[this.Pou.PouDef.Ins.IndexOf(l)] = tempArgGrid;
									InGridMap[l] = tempArgGrid;
									// Only the first coil of each input circuit is rebound.
									break;
								}
							}
						}
					}
				}
				foreach( Variable l in this.PouGrid.Pou.PouDef.Outs ){
					if( PouComposite.OutArgs[l] is PouCircuitBlockArg ) {
						tempArgGrid = OutGrids[this.Pou.PouDef.Outs.IndexOf(l)];
						tempCell = tempArgGrid.GetCell(mps);
						if( tempCell is SingleCellElementCell ) {
							SingleCellElementCell scp = tempCell as  SingleCellElementCell;
							scp.Variable = new InstanceMember( inst, l );
							tempArgGrid.SetCell(mps, scp);
							OutGrids[this.Pou.PouDef.Outs.IndexOf(l)] = tempArgGrid;
							OutGridMap[l] = tempArgGrid;
						}
					}
				}
			}
		}
		/// <summary>
		/// Columns up to InValueCol go to IN grids and columns from OutValueCol go to OUT grids;
		/// positions that fall in no grid are silently ignored. Middle columns accept only a
		/// FunctionBlockCell, which replaces the body. Any other cell, including null, throws
		/// CantPutCellException.
		/// </summary>
		public override void SetCell( GridPos gridPos, LadderCellBase cell ) {
			// IN・OUT collectively response processing
			if (gridPos.Col <= Geometry.InValueCol) { 
				GridAndPos<ArgGrid> gridPosOfInGridArg = this.GetInArgGrid(gridPos);
				if (gridPosOfInGridArg == null) {
					return;
				}
				gridPosOfInGridArg.Grid.SetCell(gridPosOfInGridArg.Pos, cell);
			} else if (gridPos.Col >= Geometry.OutValueCol) {
				GridAndPos<ArgGrid> gridPosOfOutGridArg = this.GetOutArgGrid(gridPos);
				if (gridPosOfOutGridArg == null) {
					return;
				}
				gridPosOfOutGridArg.Grid.SetCell(gridPosOfOutGridArg.Pos, cell);
			} else if (cell is FunctionBlockCell) {
                FunctionBlockCell tempFBCell = cell as FunctionBlockCell;
                // Replaces the body grid and the composite's Pou before the rebinding call, which
                // reads both. The existing argument grids are kept, not rebuilt.
                PouGrid = new FunctionBlockGrid(tempFBCell.FunctionBlock);
                PouComposite.Pou =  tempFBCell.Pou;
                ChangeInOutArgForFBInstance();
            } else {
				throw new CantPutCellException();
			}
		}
		/// <summary>
		/// Goes through SetCell with null, so deleting in the middle body columns throws
		/// CantPutCellException.
		/// </summary>
		public override void DeleteCell( GridPos gridPos )
		{
			this.SetCell(gridPos, null);
		}
		/// <summary>
		/// Sets vertical-line connection at a position. In circuit blocks, connecting on local row
		/// 0 or above is ignored, while disconnecting passes through. Variable grids ignore
		/// disconnects and reject connects. The middle columns reject both, even when b is false.
		/// </summary>
		public override void SetConnected( GridPos gridPos, bool b )
		{
			// IN・OUT connection switching common applicable processing
			if( gridPos.Col <= Geometry.InValueCol )
			{
				GridAndPos<ArgGrid> r = this.GetInArgGrid( gridPos );
				if( r == null )
				{
					return;
				}
				if( r.Grid is CircuitBlockArgGrid )
				{
					if ( b && 0 >= r.Pos.Row )
					{
						return;
					}
					r.Grid.SetConnected( r.Pos, b );
				}
				else if( r.Grid is VariableArgGrid )
				{
					if( b )
					{
						throw new CantPutVerticalLineException();
					}
				}
			}
			else if( gridPos.Col >= Geometry.OutValueCol )
			{
				GridAndPos<ArgGrid> r = this.GetOutArgGrid( gridPos );
				if( r == null )
				{
					return;
				}
				if( r.Grid is CircuitBlockArgGrid )
				{
					if ( b && 0 >= r.Pos.Row )
					{
						return;
					}
					r.Grid.SetConnected( r.Pos, b );
				}
				else if( r.Grid is VariableArgGrid )
				{
					if( b )
					{
						throw new CantPutVerticalLineException();
					}
				}
			}
			else
			{
				throw new CantPutVerticalLineException();
			}
		}
		/// <summary>
		/// Only cells in circuit-block argument grids can report a connection; body columns,
		/// variable grids and unmapped rows give false. The column ranges here follow GetCell, not
		/// SetConnected's InValueCol and OutValueCol split.
		/// </summary>
		public override bool IsConnected( GridPos gridPos )
		{
			if ( Geometry.InNameCol <= gridPos.Col && gridPos.Col <= Geometry.OutNameCol )
			{
				// IN・OUT collectively response processing
				// Do nothing since it is not corresponding to the IN/OUT string column
				return false;
			}
			else if ( gridPos.Col < Geometry.DataNameCol )
			{
				// Processing of the IN argument grid
				GridAndPos<ArgGrid> r = this.GetInArgGrid( gridPos );
				return (r != null && r.Grid is CircuitBlockArgGrid && r.Grid.IsConnected( r.Pos ));
			}
			else if ( gridPos.Col >= Geometry.DataNameCol+1 )
			{
				// Processing of the OUT argument grid
				GridAndPos<ArgGrid> r = this.GetOutArgGrid( gridPos );
				return (r != null && r.Grid is CircuitBlockArgGrid && r.Grid.IsConnected( r.Pos ));
			}
			return false;
		}

		/// <summary>
		/// It returns the Master control variable for the PouCompositeGrid.
		/// Since there is no master control variable, it returns false.
		/// </summary>
		/// <param name="gps">The destination of the line to draw</param>
		public override bool HasMasterControl( List<GridPos> gps )
		{
			return false;
		}

		/// <summary>
		/// It returns Master control reset for the PouCompositeGrid.
		/// Since there is no master control variable, it returns false.
		/// </summary>
		/// <param name="gps">The destination of the line to draw</param>
		public override bool HasMasterControlReset( List<GridPos> gps )
		{
			return false;
		}

		/// <summary>
		/// Clears RawInGrids, so inputs that InGrids hides are cleared too. The body PouGrid is not
		/// touched.
		/// </summary>
		public override void ClearCells()
		{
			foreach( ArgGrid g in RawInGrids )
			{
				g.ClearCells();
			}
			foreach( ArgGrid g in OutGrids )
			{
				g.ClearCells();
			}
		}
		
		/// <summary>
		/// The block opens no master-control nesting, so its level is 0.
		/// </summary>
		public override long GetMasterControlNestLevel()
		{
			return 0;
		}

		public override Variable GetMasterControlVariable()
		{
			return null;
		}

		/// <summary>
		/// Returns the display row of an argument's first row when Note lines are drawn as extra
		/// rows. The argument is found by Label.Equals, so its Label must be non-null, and the
		/// first grid with an equal label wins. For example, with IN heights [1,1], OUT heights [2]
		/// and notes hidden, the second IN is at view row 1 + max(1,2) = 3.
		/// </summary>
		public int GetPouArgViewRow( ArgGrid argGrid, bool isInGrid, bool isNoteVisible ) {
			int viewRow = 1;
			int index = 0;
			if( isInGrid ) {
				index = InGrids.FindIndex( (ArgGrid arg) => arg.Label.Equals(argGrid.Label) );
			} else { 
				index = OutGrids.FindIndex( (ArgGrid arg) => arg.Label.Equals(argGrid.Label) );
			}
			for( int i = 0; i < index; i++ ) {
				int argInRowCount = 0;
				int argOutRowCount = 0;
				if( InGrids.Count > i ) { // ArgGrid size calculated with regard to the case of the block
					argInRowCount = InGrids[i].Dimension.RowSize;
				}
				if( OutGrids.Count > i ) { // ArgGrid size calculated with regard to the case of the block
					argOutRowCount = OutGrids[i].Dimension.RowSize;
				}
				viewRow += System.Math.Max( argInRowCount, argOutRowCount );

				// Note check
				bool isFirstRowNote;
				List<bool> noteRowList;
				// Only notes in OUT grids add rows, since the pair shares its height. A variable
				// OUT at index 0 never counts, because HasNoteArgGrid returns false for it.
				if( isNoteVisible && OutGrids.Count > i && this.HasNoteArgGrid( OutGrids[i], i, false, out noteRowList, out isFirstRowNote ) ) {
					viewRow += noteRowList.Where( (bool isNote) => isNote ).Count();
				}
			}

			// The Note line of the next line of variable
			if( isNoteVisible && OutGrids.Count > index ) {
				bool isFirstRowNote;
				List<bool> noteRowList;
				// Checks only the top row of the target's OUT partner: a note there takes a line
				// above the argument, so the argument moves down by one.
				if( this.HasNoteArgGrid( OutGrids[index], index, true, out noteRowList, out isFirstRowNote ) ) {
					viewRow += 1;
				}
			}

			return viewRow;
		}

		// Do the Pou parameter and a return value of the label Note row of the correspondence lookup.
		public List<Tuple<RowType,RowType>> RowsPinsConnectionMap() {
			List<Tuple<RowType,RowType>> returnList = new List<Tuple<RowType,RowType>>();

            // Label portion of the pin column is set as label, rows holding a Note as note, the others as blank.

            int inGridCount = InGrids.Count;
            int outGridCount = OutGrids.Count;
            for( int i = 0; i < Math.Max(inGridCount,outGridCount); i++ ) {
                bool isOutGridNull = i >= outGridCount;
                ArgGrid inArg = null;
                if( i < inGridCount ) {
                    inArg = InGrids[i];
                } else {
                    inArg = new VariableArgGrid( new PouVariableArg(null) );
                }
                ArgGrid outArg = null;
                if( !isOutGridNull ) {
                    outArg = OutGrids[i];
                } else {
                    outArg = new VariableArgGrid( new PouVariableArg(null) );
                }

                int inArgRowSize = inArg.Dimension.RowSize;
                int outArgRowSize = outArg.Dimension.RowSize;

                // Note check
                int noteCount = 0;
                bool isFirstRowNote;
                List<bool> noteRowList;
                // For example, an OUT variable with a note at i=1 gives noteRowList [true] and a
                // first-row note. With both heights at 1, this pair emits Note then Label and
                // nothing more.
                if( this.HasNoteArgGrid( outArg, i, false, out noteRowList, out isFirstRowNote ) ) {
                    noteCount = noteRowList.Where( (bool isNote) => isNote ).Count();
                    inArgRowSize += noteCount;
                    outArgRowSize += noteCount;
                }

                if( i != 0 ) {
                    if( isFirstRowNote ) {
                        returnList.Add( Tuple.Create(RowType.Note,RowType.Note) );
                        inArgRowSize--;
                        outArgRowSize--;
                    }
                }
                returnList.Add( Tuple.Create(inArg.Label != null ? RowType.Label : RowType.Blank, outArg.Label != null ? RowType.Label : RowType.Blank) );
                for( int j = 1; j < Math.Max(inArgRowSize,outArgRowSize); j++ ) {
                    // noteRowList is indexed by the argument's own row, so rows past its end or
                    // flagged false become Blank.
                    if( j < noteRowList.Count && noteRowList[j] ) {
                        returnList.Add( Tuple.Create(RowType.Note,RowType.Note) );
                    } else {
                        returnList.Add( Tuple.Create(RowType.Blank,RowType.Blank) );
                    }
                }
			}

			return returnList;
		}

		// Note Reviews segments if they are in the argument grid variable.
		private bool HasNoteArgGrid( ArgGrid grid, int argIndex, bool onlyTopRow, out List<bool> noteRowList, out bool bFirstRowIsNote ) {
			noteRowList = new List<bool>();
			bFirstRowIsNote = false;
			bool hasNote = false;
			if( grid is VariableArgGrid ) {
				if( ((VariableArgGrid)grid).Note != null ) {
					if( argIndex != 0 ) {
						noteRowList.Add( true );
						hasNote = true;
					}
					bFirstRowIsNote = true;
				} 
			} else if( grid is CircuitBlockArgGrid ) {
				// Check whether a Note...
				int rowSize = grid.Dimension.RowSize;
				if( onlyTopRow ) {
					rowSize = 1;
				}
				CircuitBlockArgGrid blockGrid = (CircuitBlockArgGrid)grid;
				for( int j = 0; j < rowSize; j++ ) {
					for( int k = 0; k < grid.Dimension.ColSize; k++ ) {
						Cell cell = blockGrid.GetCell(new GridPos(k,j));
						if( cell is ElementCell && (cell as ElementCell).Element.Note != null ) {
							// A note on row 0 of the first argument only sets the flag; the row
							// still gets a false entry, because index 0 needs no extra line above
							// it.
							if( argIndex == 0 && j == 0 ) {
								bFirstRowIsNote = true;
								break;
							} else {
								noteRowList.Add( true );
								hasNote = true;
								if( j == 0 ) {
									bFirstRowIsNote = true;
								}
								break;
							}
						} 
					}
					// Fills in false for rows without a note, keeping one entry per scanned row so
					// that noteRowList[j] matches row j.
					if( noteRowList.Count == j ) {
						noteRowList.Add( false );
					}
				}
			}

			return hasNote;
		}

        #region Override
		public override int GetHashCode()
		{
			// List<T> does not override GetHashCode, so this hash follows the list instances, not
			// their contents.
			return InGrids.GetHashCode() ^ OutGrids.GetHashCode();
		}

		public override bool Equals( object obj )
		{
			PouCompositeGrid pcg = obj as PouCompositeGrid;
			// Equal when the visible IN grids and the OUT grids match element by element, in
			// order, using each ArgGrid's Equals. The pointer, body and geometry are not compared.
			return pcg != null && InGrids.SequenceEqual( pcg.InGrids ) && OutGrids.SequenceEqual( pcg.OutGrids );
		}
        #endregion
		#endregion
	}
}
