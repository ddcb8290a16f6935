namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	/// <summary>
	/// This class defines positions where <see cref="PouVariableArg" />s subscribe in <see cref="PouGrid" />.<br />
	/// </summary>
	public class PouCompositeGridGeometry
	{
		/// <summary>
		/// Gets/sets horizontal size of the <see cref="PouGrid" />.
		/// </summary>
		public int ColSize { get; set; }

		/// <summary>
		/// Gets horizontal size of the right edge where the pointers of the <see cref="PouVariableArg" />
		/// in the <see cref="PouGrid" /> go into.
		/// </summary>
		public int PointerColSize
		{
			get { return (1); }
		}

		/// <summary>
		/// Gets horizontal size of the left cell area and the right cell area except the right edge of the <see cref="PouGrid" />.
		/// </summary>
		public int BodySize
		{
			// Columns left after the one pointer column; e.g. ColSize 8 gives 7.
			get { return (ColSize - PointerColSize); }
		}

		/// <summary>
		/// Gets horizontal size of the left half of the <see cref="PouGrid" />.
		/// </summary>
		public int InCircuitBlockColSize
		{
			// Integer division gives the left half its floor, e.g. body 7 gives 3 in and 4 out.
			get { return (BodySize/2); }
		}

		/// <summary>
		/// Gets horizontal size of the right half of the <see cref="PouGrid" />, excluding the <see cref="PointerColSize" />.
		/// </summary>
		public int OutCircuitBlockColSize
		{
			// The right half takes the odd column, so both halves always sum to BodySize.
			get { return (BodySize - InCircuitBlockColSize); }
		}

		/// <summary>
		/// Gets the horizontal position of the center where the names of <see cref="PouVariableArg" />s
		/// in both sides are placed.
		/// </summary>
		public int DataNameCol
		{
			get { return (InCircuitBlockColSize); }
		}

		/// <summary>
		/// Gets the horizontal position of instance-names of <see cref="PouVariableArg" />s
		/// in both sides on the <see cref="PouGrid" />.
		/// </summary>
		public int InstanceNameCol
		{
			get { return (DataNameCol + 1); }
		}

		/// <summary>
		/// Gets the horizontal position of variable names of <see cref="PouVariableArg" />s in the
		/// <see cref="PouGridGeometry.InCircuitBlock" /> on the <see cref="PouGrid" />.
		/// </summary>
		public int InNameCol
		{
			get { return (DataNameCol); }
		}

		/// <summary>
		/// Gets the horizontal position of value of <see cref="PouVariableArg" />s in the
		/// <see cref="PouGridGeometry.InCircuitBlock" /> on the <see cref="PouGrid" />.
		/// </summary>
		public int InValueCol
		{
			// Values sit just left of the name column, e.g. DataNameCol 3 gives InValueCol 2;
			// needs InCircuitBlockColSize of at least 1 to stay non-negative.
			get { return (InNameCol - 1); }
		}

		/// <summary>
		/// Gets the horizontal position of variable names of of <see cref="PouVariableArg" />s in the
		/// <see cref="PouGridGeometry.OutCircuitBlock" /> on the <see cref="PouGrid" />.
		/// </summary>
		public int OutNameCol
		{
			get { return (InNameCol + 1); }
		}

		/// <summary>
		/// Gets the horizontal position of value of <see cref="PouVariableArg" />s in the
		/// <see cref="PouGridGeometry.OutCircuitBlock" /> on the <see cref="PouGrid" />.
		/// </summary>
		public int OutValueCol
		{
			// Output value sits two columns right of the center, e.g. center 3 puts names at 4 and
			// values at 5.
			get { return (OutNameCol + 1); }
		}
	}
}
