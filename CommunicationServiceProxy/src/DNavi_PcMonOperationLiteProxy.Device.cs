/*
 * Keeps, per navigator, a list of monitored device names for each of four widths, and reads their
 * values on demand. MMRandomDeviceStart expands the four device strings, appends the names to
 * navi.Monitored (index 0 bit, 1 word, 2 double word, 3 quad word) and sets MonitorRunning.
 * MMRandomDeviceGetValue then passes those lists to navi.Read. Stop only clears the flag and
 * DeleteAll only empties the lists, so the two do not depend on each other. The MM error code
 * lives in this proxy, apart from the navigator's LastError.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The random device monitor: devices registered by MMRandomDeviceStart are read back from the
    /// navigator's device memory by MMRandomDeviceGetValue until they are deleted.
    /// </summary>
    public partial class DNavi_PcMonOperationLiteProxy
    {
        /// <summary>
        /// Only SetMMLastErrorCode and ResetMMErrorFilter change it, and it starts at 0.
        /// </summary>
        private uint m_ulMMLastErrorCode;

        public virtual int MMRandomDeviceCrtOpen(int lCycleTime)
        {
            return Navigator == null ? Fail() : 0;
        }

        public virtual int MMRandomDeviceCreate()
        {
            return Navigator == null ? Fail() : 0;
        }

        public virtual int MMRandomDeviceCreateClose()
        {
            // Returns 0 even when no navigator is attached, unlike MMRandomDeviceCreate.
            return 0;
        }

        public virtual int MMRandomDeviceCrtOpenClose()
        {
            return 0;
        }

        public virtual int MMRandomDeviceStart(uint ulBitLength, uint ulWordLength, uint ulDWordLength, uint ulQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice)
        {
            DataNavigator navi = Navigator;
            if (navi == null) return Fail();
            // Casting each uint length to int wraps values above int.MaxValue to negative numbers.
            // The last argument is 1, 1, 2 and 4 for the four widths.
            List<string>[] names = {
                DeviceMemory.Expand(szBitDevice, (int)ulBitLength, 1), DeviceMemory.Expand(szWordDevice, (int)ulWordLength, 1),
                DeviceMemory.Expand(szDWordDevice, (int)ulDWordLength, 2), DeviceMemory.Expand(szQWordDevice, (int)ulQWordLength, 4) };
            // All four strings are expanded before any list changes, so one bad string leaves
            // every list as it was. The error is stored in navi.LastError and also returned.
            if (Array.IndexOf(names, null) >= 0) return navi.LastError = CommunicationEngine.BadDevice;
            // AddRange appends, so calling Start again with the same devices lists them twice, and
            // GetValue then reads them twice.
            for (int i = 0; i < names.Length; i++) navi.Monitored[i].AddRange(names[i]);
            navi.MonitorRunning = true;
            return 0;
        }

        public virtual int MMRandomDeviceStop()
        {
            DataNavigator navi = Navigator;
            if (navi == null) return Fail();
            navi.MonitorRunning = false;
            return 0;
        }

        public virtual int MMRandomDeviceDeleteAll()
        {
            DataNavigator navi = Navigator;
            if (navi == null) return Fail();
            foreach (List<string> list in navi.Monitored) list.Clear();
            return 0;
        }

        public virtual int MMRandomDeviceGetValue(ref uint ulBitLength, ref uint ulWordLength, ref uint ulDWordLength, ref uint ulQWordLength, ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] ulDWordValue, ref ulong[] ullQWordValue)
        {
            DataNavigator navi = Navigator;
            // Returns Fail's code after Stop even while names are still listed, and also before
            // any Start.
            if (navi == null || !navi.MonitorRunning) return Fail();
            List<string>[] m = navi.Monitored;
            // The counts go back to the caller. An empty list reports 0 and joins to an empty
            // string, while names A and B report 2 and are sent as "A\nB".
            ulBitLength = (uint)m[0].Count;
            ulWordLength = (uint)m[1].Count;
            ulDWordLength = (uint)m[2].Count;
            ulQWordLength = (uint)m[3].Count;
            return navi.Read(ulBitLength, ulWordLength, ulDWordLength, ulQWordLength, string.Join("\n", m[0]), string.Join("\n", m[1]), string.Join("\n", m[2]), string.Join("\n", m[3]), ref usBitValue, ref usWordValue, ref ulDWordValue, ref ullQWordValue);
        }

        public virtual int SetMMErrorFilteringMode(int lMMErrorFilteringMode)
        {
            // The mode value is not kept; the result only shows whether a navigator is present.
            return Navigator == null ? Fail() : 0;
        }

        public virtual int ResetMMErrorFilter()
        {
            m_ulMMLastErrorCode = 0;
            return 0;
        }

        public virtual int GetMMLastErrorCode(ref uint ulMMLastErrorCode)
        {
            ulMMLastErrorCode = m_ulMMLastErrorCode;
            return 0;
        }

        public virtual int SetMMLastErrorCode(uint ulMMLastErrorCode)
        {
            m_ulMMLastErrorCode = ulMMLastErrorCode;
            return 0;
        }
    }
}
