using System;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The high-speed device reads and writes: an open, any number of runs, a close; the runs go
    /// to the navigator's device memory.
    /// </summary>
    public partial class DNavi_PcHighSpeedOperationLiteProxy
    {
        private bool m_bReadOpen;
        private bool m_bWriteOpen;

        public virtual int DeviceReadOpen()
        {
            if (Navigator == null) return Fail();
            m_bReadOpen = true;
            return 0;
        }

        public virtual int DeviceReadRun(uint dwBitLength, uint dwWordLength, uint dwDWordLength, uint dwQWordLength, string szBitDevice, string szWordDevice, string szDDWordDevice, string szQWordDevice, ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] ulDWordValue, ref ulong[] ui64QWordValueList, int lErrorCheck)
        {
            if (Navigator == null || !m_bReadOpen) return Fail();
            return Navigator.Read(dwBitLength, dwWordLength, dwDWordLength, dwQWordLength, szBitDevice, szWordDevice, szDDWordDevice, szQWordDevice, ref usBitValue, ref usWordValue, ref ulDWordValue, ref ui64QWordValueList);
        }

        public virtual int DeviceReadClose()
        {
            m_bReadOpen = false;
            return 0;
        }

        public virtual int DeviceWriteOpen()
        {
            if (Navigator == null) return Fail();
            m_bWriteOpen = true;
            return 0;
        }

        public virtual int DeviceWriteRun(uint ulBitLength, uint ulWordLength, uint ulDWordLength, uint ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ushort[] ulBitValueList, ushort[] ulWordValueList, uint[] ulDWordValueList, ulong[] ulQWordValueList)
        {
            if (Navigator == null || !m_bWriteOpen) return Fail();
            return Navigator.Write(ulBitLength, ulWordLength, ulDWordLength, ulQWordLength, szBitDevice, szWordDevice, szDWordDevice, szQWordDevice, ulBitValueList, ulWordValueList, ulDWordValueList, ulQWordValueList);
        }

        public virtual int DeviceWriteClose()
        {
            m_bWriteOpen = false;
            return 0;
        }
    }
}
