using System;
using System.Collections.Generic;
using System.Globalization;
using Mileria.GXW3.Platform.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
    /// <summary>
    /// The performance monitor's data model: reads the CPU's performance information through the
    /// high-speed operation proxy of the communication service and turns it into the rows and chart
    /// data the dialog shows (PerformanceMonitorControl forwards the dialog's requests here).
    /// The info areas are read as little-endian records:
    /// scan time ratio area, per core: enabled (u16) and the eight ratios of ScanTimeRatioItemData (u16 each);
    /// scan time area, per core: enabled (u16) and the nine times of ScanTimeItemData (u64, µs);
    /// program detail area, per program: execution type (u16), time (u64, µs), total time (u64, µs), count (u16);
    /// program info area, per program: execution core (u16), interrupt pointer no (u16), name (8 ASCII bytes);
    /// END process area, per ENDProcessItemKind and per core: enabled (u16) and time (u64, µs).
    /// </summary>
    public class PerformanceMonitorModel : IDisposable
    {
        // The DNavi channel this dialog creates for itself (function and sub ID), deleted in Terminate.
        private const int DNaviMainNum = 8;
        private const int DNaviSubNum = 4;
        private const uint InfoVersion = 1;

        private const int RatioRecordSize = 2 + 8 * 2;
        private const int TimeRecordSize = 2 + 9 * 8;
        private const int DetailRecordSize = 2 + 8 + 8 + 2;
        private const int InfoRecordSize = 2 + 2 + 8;
        private const int EndCoreRecordSize = 2 + 8;

        private PerformanceMonitorControl m_Control;
        private IDNaviLiteProxy m_IDNavi;
        private IntPtr m_Handle = IntPtr.Zero;
        private uint m_PerformanceMonitorID;
        private bool m_bAllocated;
        private readonly Dictionary<InfoNumber, List<byte>> m_InfoData = new Dictionary<InfoNumber, List<byte>>();

        public bool Initialize(PerformanceMonitorControl control)
        {
            m_Control = control;
            using (PlatformProviderProxy provider = new PlatformProviderProxy())
            {
                m_IDNavi = provider.GetCommunicationService().CreateDNavi(DNaviMainNum, DNaviSubNum);
            }
            return m_IDNavi != null;
        }

        public void Terminate()
        {
            if (m_IDNavi == null)
            {
                return;
            }
            using (PlatformProviderProxy provider = new PlatformProviderProxy())
            {
                provider.GetCommunicationService().DeleteDNavi(DNaviMainNum, DNaviSubNum);
            }
            m_IDNavi = null;
        }

        public void Dispose()
        {
            m_InfoData.Clear();
        }

        public void SetHandle(IntPtr handle)
        {
            m_Handle = handle;
        }

        /// <summary>Whether a CPU answers on the connection (its who-are-you request succeeds).</summary>
        public bool CheckConnect()
        {
            IDNavi_PcEasyFunctionOperationLiteProxy function = m_IDNavi.GetDNavi_PcEasyFunctionProxy();
            uint ulCnctType = 0;
            string szCpuStr = "";
            int lCpuCnt = 0;
            int lCpuNo = 0;
            ushort[] wCpuSystem = new ushort[4];
            uint ulExtCpuCode = 0;
            ushort usExArea2Size = 0;
            int iRet = function.NeoWhoAreYou(ref ulCnctType, 1, ref szCpuStr, 1, ref lCpuCnt, ref lCpuNo, ref wCpuSystem, 1, ref ulExtCpuCode, ref usExArea2Size);
            function.ReleasePCEasyFunction();
            return iRet == 0;
        }

        public bool OpenPerformanceMonitorInfo()
        {
            return Call(p => p.OpenPerformanceMonitorInfo()) == 0;
        }

        public bool ClosePerformanceMonitorInfo()
        {
            return Call(p => p.ClosePerformanceMonitorInfo()) == 0;
        }

        /// <summary>First read of every info area; the CPU hands back the ID later updates and the free use.</summary>
        public bool GetBinaryData()
        {
            ushort[] numbers = AllInfoNumbers();
            ST_PERFORMANCE_HEADERINFO header = new ST_PERFORMANCE_HEADERINFO();
            uint lReadCount = 0;
            List<ST_PERFORMANCEINFO> infos = null;
            uint id = 0;
            int iRet = Call(p => p.GetPerformanceMonitorInfo(InfoVersion, (uint)numbers.Length, numbers, ref id, ref header, ref lReadCount, out infos));
            if (iRet != 0)
            {
                return false;
            }
            m_PerformanceMonitorID = id;
            m_bAllocated = true;
            Store(infos, lReadCount);
            return true;
        }

        public bool UpdateBinaryData()
        {
            ushort[] numbers = AllInfoNumbers();
            ST_PERFORMANCE_HEADERINFO header = new ST_PERFORMANCE_HEADERINFO();
            uint lReadCount = 0;
            List<ST_PERFORMANCEINFO> infos = null;
            int iRet = Call(p => p.UpdatePerformanceMonitorInfo(InfoVersion, m_PerformanceMonitorID, (uint)numbers.Length, numbers, ref header, ref lReadCount, out infos));
            if (iRet != 0)
            {
                return false;
            }
            Store(infos, lReadCount);
            return true;
        }

        public bool FreePerformanceMonitorInfo()
        {
            if (!m_bAllocated)
            {
                return true;
            }
            m_bAllocated = false;
            return Call(p => p.PerformanceMonitorFree(m_PerformanceMonitorID)) == 0;
        }

        public uint MaxScanTimeClear()
        {
            return (uint)Call(p => p.ClearPerformanceMonitorMaximumValue());
        }

        /// <summary>Cores the CPU reports: one scan time record each in the current scan time area.</summary>
        public int GetCoreCount()
        {
            return Area(InfoNumber.CurrentScanTimeArea).Count / TimeRecordSize;
        }

        public int GetProgramDetailCount()
        {
            return Area(DetailArea()).Count / DetailRecordSize;
        }

        /// <summary>Each core's scan time ratios, from the area the display time selection names.</summary>
        public bool CreateScanTimeChartList(ref List<ScanTimeRatioItemData> list)
        {
            list = new List<ScanTimeRatioItemData>();
            List<byte> area = Area(m_Control.GetCheckedRadioButton() == 2 ? InfoNumber.MaxScanTimeRatioArea : InfoNumber.CurrentScanTimeRatioArea);
            for (int o = 0; o + RatioRecordSize <= area.Count; o += RatioRecordSize)
            {
                ScanTimeRatioItemData d = new ScanTimeRatioItemData();
                d.Enabled = U16(area, o) != 0;
                d.PrgInitRatio = U16(area, o + 2);
                d.PrgScanRatio = U16(area, o + 4);
                d.PrgFixedScanRatio = U16(area, o + 6);
                d.PrgEventRatio = U16(area, o + 8);
                d.PrgWaitRatio = U16(area, o + 10);
                d.WaitSyncRatio = U16(area, o + 12);
                d.ENDProcessRatio = U16(area, o + 14);
                d.ConstantWaitRatio = U16(area, o + 16);
                list.Add(d);
            }
            return true;
        }

        /// <summary>One row of the scan time grid (ScanTimeItemDataRowDispOrder): the time of each core, "-" for a core not in use.</summary>
        public bool CreateRowsScanTimeList(int iRowsIndex, ref List<string> list)
        {
            list = new List<string>();
            if (iRowsIndex < 0 || iRowsIndex >= (int)ScanTimeItemDataRowDispOrder.DispRowCnt)
            {
                return false;
            }
            List<byte> area = Area(m_Control.GetCheckedRadioButton() == 2 ? InfoNumber.MaxScanTimeArea : InfoNumber.CurrentScanTimeArea);
            for (int o = 0; o + TimeRecordSize <= area.Count; o += TimeRecordSize)
            {
                list.Add(U16(area, o) != 0 ? Time(U64(area, o + 2 + iRowsIndex * 8)) : "-");
            }
            return true;
        }

        /// <summary>
        /// One program of the program detail grid: CPU no, execution type, interrupt pointer, program
        /// name, execution count and time.
        /// </summary>
        public bool CreateRowsProgramDetailList(int iPrgDetailCount, ref List<string> list)
        {
            list = new List<string>();
            List<byte> detail = Area(DetailArea());
            int o = iPrgDetailCount * DetailRecordSize;
            if (iPrgDetailCount < 0 || o + DetailRecordSize > detail.Count)
            {
                return false;
            }
            List<byte> info = Area(InfoArea());
            int i = iPrgDetailCount * InfoRecordSize;
            bool hasInfo = i + InfoRecordSize <= info.Count;
            list.Add(hasInfo ? (U16(info, i) + 1).ToString(CultureInfo.InvariantCulture) : "-");
            list.Add(((ProgramDetailExecType)U16(detail, o)).ToString());
            list.Add(hasInfo ? U16(info, i + 2).ToString(CultureInfo.InvariantCulture) : "-");
            list.Add(hasInfo ? Name(info, i + 4) : "");
            list.Add(U16(detail, o + 18).ToString(CultureInfo.InvariantCulture));
            list.Add(Time(U64(detail, o + 2)));
            return true;
        }

        /// <summary>One END process row: the time of each core; empty when no core runs that process.</summary>
        public bool CreateRowsENDProcessList(int iRowsIndex, ref List<string> list)
        {
            list = new List<string>();
            int cores = GetCoreCount();
            List<byte> area = Area(EndArea());
            int o = iRowsIndex * cores * EndCoreRecordSize;
            if (cores == 0 || iRowsIndex < 0 || o + cores * EndCoreRecordSize > area.Count)
            {
                return false;
            }
            bool any = false;
            List<string> values = new List<string>();
            for (int c = 0; c < cores; c++, o += EndCoreRecordSize)
            {
                bool enabled = U16(area, o) != 0;
                any |= enabled;
                values.Add(enabled ? Time(U64(area, o + 2)) : "-");
            }
            if (any)
            {
                list = values;
            }
            return true;
        }

        private InfoNumber DetailArea()
        {
            switch (m_Control.GetCheckedRadioButton())
            {
                case 1: return InfoNumber.MaxEachPrgDetailArea;
                case 2: return InfoNumber.MaxScanPrgDetailArea;
                default: return InfoNumber.CurrentPrgDetailArea;
            }
        }

        private InfoNumber InfoArea()
        {
            switch (m_Control.GetCheckedRadioButton())
            {
                case 1: return InfoNumber.MaxEachPrgInfoArea;
                case 2: return InfoNumber.MaxScanPrgInfoArea;
                default: return InfoNumber.CurrentPrgInfoArea;
            }
        }

        private InfoNumber EndArea()
        {
            switch (m_Control.GetCheckedRadioButton())
            {
                case 1: return InfoNumber.MaxEachENDProcArea;
                case 2: return InfoNumber.MaxScanENDProcArea;
                default: return InfoNumber.CurrentENDProcArea;
            }
        }

        private int Call(Func<IDNavi_PcHighSpeedOperationLiteProxy, int> call)
        {
            IDNavi_PcHighSpeedOperationLiteProxy proxy = m_IDNavi.GetDNavi_PcHighSpeedOperationProxy();
            int iRet = call(proxy);
            proxy.ReleasePCHighSpeedOperation();
            return iRet;
        }

        private static ushort[] AllInfoNumbers()
        {
            ushort[] numbers = new ushort[(int)InfoNumber.InfoNumberCnt - 1];
            for (int i = 0; i < numbers.Length; i++)
            {
                numbers[i] = (ushort)(i + 1);
            }
            return numbers;
        }

        private void Store(List<ST_PERFORMANCEINFO> infos, uint lReadCount)
        {
            m_InfoData.Clear();
            if (infos == null)
            {
                return;
            }
            for (int i = 0; i < infos.Count && i < lReadCount; i++)
            {
                List<byte> data = new List<byte>(infos[i].bInfoData ?? new byte[0]);
                int size = (int)Math.Min(infos[i].ulReadSize, (uint)data.Count);
                m_InfoData[(InfoNumber)infos[i].usInfoNumber] = data.GetRange(0, size);
            }
        }

        private List<byte> Area(InfoNumber number)
        {
            List<byte> data;
            return m_InfoData.TryGetValue(number, out data) ? data : new List<byte>();
        }

        private static int U16(List<byte> b, int o)
        {
            return b[o] | (b[o + 1] << 8);
        }

        private static ulong U64(List<byte> b, int o)
        {
            ulong v = 0;
            for (int i = 7; i >= 0; i--)
            {
                v = (v << 8) | b[o + i];
            }
            return v;
        }

        private static string Name(List<byte> b, int o)
        {
            char[] c = new char[8];
            int n = 0;
            while (n < 8 && b[o + n] != 0)
            {
                c[n] = (char)b[o + n];
                n++;
            }
            return new string(c, 0, n);
        }

        // Times come in µs and show in ms.
        private static string Time(ulong us)
        {
            return (us / 1000.0).ToString("0.000", CultureInfo.InvariantCulture);
        }
    }
}
