/*
 * Passes controller device reads and writes straight to the DataNavigator resolved from the
 * proxy's handle and returns its result code unchanged. When no navigator resolves, both fall back
 * to Fail.
 */
using System;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// Device reads and writes of the controller, through the navigator's device memory.
    /// </summary>
    public partial class DNavi_PcCommOperationLiteProxy
    {
        public virtual int DeviceRead(uint dwBitLength, uint dwWordLength, uint dwDWordLength, uint dwQWordLength, string szBitDevice, string szWordDevice, string szDDWordDevice, string szQWordDevice, ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] ulDWordValue, ref ulong[] ui64QWordValueList, int lErrorCheck)
        {
            // Navigator is looked up twice here, once for this check and once for the call,
            // because the property resolves the handle on each read.
            if (Navigator == null) return Fail();
            // The four value arrays are passed by ref, so the navigator can hand back arrays of
            // its own rather than only filling the caller's.
            return Navigator.Read(dwBitLength, dwWordLength, dwDWordLength, dwQWordLength, szBitDevice, szWordDevice, szDDWordDevice, szQWordDevice, ref usBitValue, ref usWordValue, ref ulDWordValue, ref ui64QWordValueList);
        }

        public virtual int DeviceWrite(uint dwBitLength, uint dwWordLength, uint dwDWordLength, uint dwQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ushort[] usBitValue, ushort[] usWordValue, uint[] ulDWordValue, ulong[] ui64QWordValueList)
        {
            if (Navigator == null) return Fail();
            return Navigator.Write(dwBitLength, dwWordLength, dwDWordLength, dwQWordLength, szBitDevice, szWordDevice, szDWordDevice, szQWordDevice, usBitValue, usWordValue, ulDWordValue, ui64QWordValueList);
        }
    }
}
