/*
 * Maps grid cells to device numbers. When isTCDevice is set, it uses one device per row, four
 * columns, a row count equal to DeviceCount and bit 0; otherwise it defers to the base mapper. Set
 * isTCDevice and StartNo before the grid queries layout or converts cells.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
	public class OnlineCellDeviceMapper : CellDeviceMapper
	{
		public OnlineCellDeviceMapper() : base() { }

		public OnlineCellDeviceMapper(Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData displayType, CellDeviceMapper src = null) :
			base(displayType, src){ }

		public override int GetRowCount()
		{
			int count = 0;

			if( isTCDevice )
			{
				count = DeviceCount;
			}
			else
			{
				count = base.GetRowCount();
			}
			return count;
		}

		protected override bool CnvToDeviceNo(int rowIndex, int colIndex, out ulong deviceNo)
		{
			bool result = true;
			deviceNo = 0;

			if ( isTCDevice )
			{
				result = true;
				deviceNo = (ulong) rowIndex;
			}
			else
			{
				result = base.CnvToDeviceNo(rowIndex, colIndex, out deviceNo);
			}
			// StartNo is added in both modes, so TC row 3 with StartNo 100 yields device 103.
			deviceNo += (ulong)StartNo;

			return result;
		}

		protected override byte CnvToBitNo(int rowIndex, int colIndex)
		{
			if (isTCDevice)
			{
				// TC mode reports bit 0 for every cell.
				return 0;
			}
			else
			{
				return base.CnvToBitNo(rowIndex, colIndex);
			}
		}
		
		public override DeviceNoSet CnvToWordDeviceNo(DeviceNoSet noSet)
		{
			if (!isTCDevice)
			{
				return base.CnvToWordDeviceNo(noSet);
			}
			else
			{
				// Keeps the device number and forces the second field to 0.
				return new DeviceNoSet(noSet.DevNo, 0);
			}
		}

		public static readonly int ClipLineWords = 8;
		public static readonly int LimitCopyWords = 32768;

		public bool isTCDevice { get; set;  }
		public int StartNo { get; set; }
		public override int ColCount
		{
			get
			{
				if (!isTCDevice)
				{
					return base.ColCount;
				}
				else
				{
					return 4;
				}
			}
		}


	}
}
