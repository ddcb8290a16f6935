/*
 * Holds one device's number, bit position, name, symbol, bit size and a bit-specified flag as
 * public, mutable fields.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
   //デバイス情報
    
    public struct ST_INTELLI_DEVICE_DETAIL_INFO
    {
        public System.UInt64 ullDeviceNo;
        public System.UInt32 wDeviceBitNo;
        public System.String szDeviceName;
        public System.String szDeviceSymbol;
        public System.UInt32 dwBitSize;
        public System.Boolean bBitSpecified;
    }

}
