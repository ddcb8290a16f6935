/*
 * Lets callers read and write the navigator's device memory in open/run/close sequences, guarded
 * by four per-instance flags, one per mode. An open succeeds only when a navigator resolves, and
 * then sets its flag. A run fails through Fail unless the navigator exists and its own mode's flag
 * is set; otherwise it forwards to Navigator.Read or Navigator.Write and returns that code
 * unchanged. A close clears its flag and always returns 0. The All runs use only the word kind and
 * convert between 16-bit words and 64-bit list entries.
 */
using System;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The high-speed device reads and writes: an open, any number of runs, a close; the runs go
    /// to the navigator's device memory.
    /// </summary>
    public partial class DNavi_PcHighSpeedOperationLiteProxy
    {
        /// <summary>
        /// Set by DeviceReadOpen and cleared by DeviceReadClose; the read and write flags are
        /// independent, so a write open does not allow reads.
        /// </summary>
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
            // A null navigator takes Fail's constant branch, while a run without its open reaches
            // the navigator's Unsupported branch.
            if (Navigator == null || !m_bReadOpen) return Fail();
            return Navigator.Read(dwBitLength, dwWordLength, dwDWordLength, dwQWordLength, szBitDevice, szWordDevice, szDDWordDevice, szQWordDevice, ref usBitValue, ref usWordValue, ref ulDWordValue, ref ui64QWordValueList);
        }

        public virtual int DeviceReadClose()
        {
            // Closing needs no prior open and never fails, so closing twice is harmless and a
            // later run fails until the next open.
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
    
        /// <summary>
        /// These are separate from the plain read and write flags, so DeviceReadOpen does not
        /// enable DeviceAllReadRun.
        /// </summary>
        private bool m_bAllReadOpen;
        private bool m_bAllWriteOpen;

        public virtual int DeviceAllReadOpen()
        {
            if (Navigator == null) return Fail();
            m_bAllReadOpen = true;
            return 0;
        }

        /// <summary>Reads each named device's word into one entry of the list.</summary>
        public virtual int DeviceAllReadRun(uint ulLength, string szDevice, ref ulong[] ui64ValueList)
        {
            if (Navigator == null || !m_bAllReadOpen) return Fail();
            ushort[] bits = null, words = null; uint[] dwords = null; ulong[] qwords = null;
            // Only the word kind is requested; bits, dwords and qwords get zero lengths and their
            // arrays stay null.
            int ret = Navigator.Read(0, ulLength, 0, 0, "", szDevice, "", "", ref bits, ref words, ref dwords, ref qwords);
            if (ret != 0) return ret;
            // The list is reallocated only when it is null or shorter than ulLength. A longer list
            // is reused and entries past ulLength keep their old values: ulLength 3 with a list of
            // 5 overwrites indices 0 to 2 only.
            if (ui64ValueList == null || ui64ValueList.Length < ulLength) ui64ValueList = new ulong[ulLength];
            // Each 16-bit word widens to ulong without sign, so 0xFFFF becomes 65535.
            for (int i = 0; i < ulLength; i++) ui64ValueList[i] = words[i];
            return 0;
        }

        public virtual int DeviceAllReadClose()
        {
            m_bAllReadOpen = false;
            return 0;
        }

        public virtual int DeviceAllWriteOpen()
        {
            if (Navigator == null) return Fail();
            m_bAllWriteOpen = true;
            return 0;
        }

        /// <summary>Writes each entry of the list to the named device's word.</summary>
        public virtual int DeviceAllWriteRun(uint ulLength, string szDevice, ulong[] ui64ValueList)
        {
            if (Navigator == null || !m_bAllWriteOpen) return Fail();
            // The buffer is sized by ulLength, not by the list, so missing entries stay 0:
            // ulLength 4 with a list of 2 writes v0, v1, 0, 0. The list must be non-null whenever
            // ulLength is above zero.
            ushort[] words = new ushort[ulLength];
            // In the default unchecked context, the cast keeps only the low 16 bits, so 0x12345 is
            // written as 0x2345.
            for (int i = 0; i < ulLength && i < ui64ValueList.Length; i++) words[i] = (ushort)ui64ValueList[i];
            return Navigator.Write(0, ulLength, 0, 0, "", szDevice, "", "", new ushort[0], words, new uint[0], new ulong[0]);
        }

        public virtual int DeviceAllWriteClose()
        {
            m_bAllWriteOpen = false;
            return 0;
        }
    }
}
