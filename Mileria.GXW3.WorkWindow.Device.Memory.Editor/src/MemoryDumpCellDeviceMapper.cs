/*
 * Offsets the base offline mapper's device numbers by DeviceStartNo in both directions. Forward
 * conversion adds the start after the base computes the number, and the reverse subtracts it
 * before delegating.
 */
using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    internal class MemoryDumpCellDeviceMapper : OfflineCellDeviceMapper
    {
        /// <summary>
        /// Added to every device number produced from a cell, and subtracted back when locating a
        /// cell.
        /// </summary>
        public int DeviceStartNo { get; set; }
        public MemoryDumpCellDeviceMapper(DisplayTypeData displayType, CellDeviceMapper src = null)
            : base(displayType, src)
        {
        }

        protected override bool CnvToDeviceNo(int rowIndex, int colIndex, out ulong deviceNo)
        {
            bool ret = base.CnvToDeviceNo(rowIndex, colIndex, out deviceNo);
            deviceNo += (ulong)this.DeviceStartNo;
            return ret;
        }

        public override void CnvToCellIndex(ulong devNo, byte bitNo, out int rowIndex, out int colIndex)
        {
            // The start is expressed as a word device plus a bit offset, so the two parts are
            // subtracted separately.
            DeviceNoSet baseDevice = this.CnvToWordDeviceNo(new DeviceNoSet((ulong)this.DeviceStartNo, 0));
            ulong newDeviceNo = devNo - baseDevice.DevNo;
            byte newBitNo = 0x00;
            if (baseDevice.BitOffset <= bitNo)
            {
                newBitNo = (byte)(bitNo - baseDevice.BitOffset);
            }
            else
            {
                // Borrows across the 16-bit word: with a base offset of 4 and bitNo 2, this gives
                // bit 14 of the previous device number.
                newBitNo = (byte)(bitNo + 16 - baseDevice.BitOffset);
                newDeviceNo--;
            }
            base.CnvToCellIndex(newDeviceNo, newBitNo, out rowIndex, out colIndex);
        }

    }
}
