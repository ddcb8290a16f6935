/*
 * Holds one cell's values, located by the row and column given when it is constructed.
 */
namespace Mileria.GXW3.WorkWindow.NetworkLabel
{
	public class CELL_FORMAT
	{
		/// <summary>
		/// Only the position is set here; the other fields stay zero, false or null until assigned.
		/// </summary>
		public CELL_FORMAT(int iRow, int iCol)
		{
			iRowNo = iRow;
			iColNo = iCol;
		}

		public int iRowNo;
		public int iColNo;
		public long lInputLength;
		public bool bStateManualFlag;
		public string szListValue;
		public ushort ItemType;
	};
}
