using System.Threading;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// The positioning monitor's controller interface (not in the first commit; written from its
    /// callers in PMMonitoringData and PmTestData, in the way the other unit tools' cab handlers
    /// work): the unit check against the system monitor data, and the random device monitor of
    /// the bit, word, double-word and four-word devices of a monitor's address lists.
    /// </summary>
    public class PositioningMonitorConfigCabIf
    {
        private const int SYSMON_XY_INFO = 5;
        private const int SYSMON_UNIT_ONLYCODE = 11;
        private const int SYSMON_MAXSLOT = 65;
        private const uint ESMON_NO_GET_CURVALUE = 0x02000010;
        private const int RETRY_MAX = 10;

        private IUnitToolCommonOperationController m_dzClient;
        private bool m_bCreated;
        private bool m_bCrtOpen;

        /// <summary>Set by the test screen, whose monitor shares this interface.</summary>
        public bool m_testMode;

        /// <summary>Whether the random device monitor runs.</summary>
        public bool m_bStartCabMonitor;

        private IUnitToolCommonOperationController Client
        {
            get
            {
                if (m_dzClient == null)
                {
                    m_dzClient = new UnitToolCommonOperationControllerProxy();
                    if (m_dzClient.Initialize())
                    {
                        int portNum = 0;
                        m_dzClient.SetInitialParameter(ref portNum);
                    }
                }
                return m_dzClient;
            }
        }

        /// <summary>Whether the slot at startIO holds a unit of the code properCode.</summary>
        public bool CheckSysMonData(ushort startIO, uint properCode)
        {
            IUnitToolCommonOperationController client = Client;
            int openInfo = 0;
            if (!client.GetSystemMonitorDataOpenForX(ref openInfo))
            {
                return false;
            }
            bool found = false;
            byte[] slots = new byte[500];
            byte[] codes = new byte[500];
            byte[] support = new byte[42];
            int slotCount = -1;
            int codeCount = -1;
            // The unit was selected on the screen's own client, so the slot is taken from the
            // start I/O (16 I/O points a slot).
            int slot = startIO >> 4;
            if (client.GetSystemMonitorDataRunForX(SYSMON_XY_INFO, slot, 1, ref slotCount, ref slots, ref support, ref openInfo)
                && client.GetSystemMonitorDataRunForX(SYSMON_UNIT_ONLYCODE, slot, 1, ref codeCount, ref codes, ref support, ref openInfo))
            {
                for (int i = 0; i < slotCount && i < SYSMON_MAXSLOT * 2; i += 2)
                {
                    ushort io = (ushort)((slots[i + 1] << 12) + (slots[i] << 4));
                    if (io == startIO)
                    {
                        found = (uint)((codes[i + 1] << 8) + codes[i]) == properCode;
                        break;
                    }
                }
            }
            else
            {
                ShowNaviErrorMessage();
            }
            client.GetSystemMonitorDataCloseForX(ref openInfo);
            return found;
        }

        /// <summary>Starts monitoring the devices of comData's four lists every cycleTime ms;
        /// returns 0, or the controller's error code.</summary>
        public ulong StartMonitor(ref ST_MONITOR_COM_DATA comData, int cycleTime)
        {
            StopMonitor();
            IUnitToolCommonOperationController client = Client;
            int lastError = 0;
            if (!client.MMRandomDeviceCreate(ref lastError))
            {
                return LastError(lastError);
            }
            m_bCreated = true;
            if (!client.MMRandomDeviceCrtOpen(cycleTime, ref lastError))
            {
                StopMonitor();
                return LastError(lastError);
            }
            m_bCrtOpen = true;
            if (!client.MMRandomDeviceStart(comData.bitData.length, comData.shortData.length, comData.intData.length, comData.longData.length,
                    comData.bitData.addressStr, comData.shortData.addressStr, comData.intData.addressStr, comData.longData.addressStr, ref lastError))
            {
                StopMonitor();
                return LastError(lastError);
            }
            m_bStartCabMonitor = true;
            return 0;
        }

        public void StopMonitor()
        {
            if (m_dzClient == null)
            {
                return;
            }
            int lastError = 0;
            if (m_bStartCabMonitor)
            {
                m_dzClient.MMRandomDeviceStop(ref lastError);
                m_dzClient.MMRandomDeviceDeleteAll(ref lastError);
                m_bStartCabMonitor = false;
            }
            if (m_bCrtOpen)
            {
                m_dzClient.MMRandomDeviceCrtOpenClose(ref lastError);
                m_bCrtOpen = false;
            }
            if (m_bCreated)
            {
                m_dzClient.MMRandomDeviceCreateClose(ref lastError);
                m_bCreated = false;
            }
        }

        /// <summary>Reads the monitored values into comData's four value arrays; returns 0, or the
        /// controller's error code (a value not sampled yet is waited for, at most ten times).</summary>
        public ulong ReadRandomDeviceData(ref ST_MONITOR_COM_DATA comData)
        {
            if (!m_bStartCabMonitor)
            {
                return 1;
            }
            ulong bitCount = comData.bitData.length;
            ulong wordCount = comData.shortData.length;
            ulong dwordCount = comData.intData.length;
            ulong qwordCount = comData.longData.length;
            ushort[] bits = new ushort[bitCount];
            ushort[] words = new ushort[wordCount];
            ulong[] dwords = new ulong[dwordCount];
            ulong[] qwords = new ulong[qwordCount];
            int lastError = 0;
            for (int retry = 0; ; retry++)
            {
                if (m_dzClient.MMRandomDeviceGetValue(ref bitCount, ref wordCount, ref dwordCount, ref qwordCount, ref bits, ref words, ref dwords, ref qwords, ref lastError))
                {
                    break;
                }
                uint error = 0;
                m_dzClient.GetLastError(ref error);
                if (error != ESMON_NO_GET_CURVALUE || retry >= RETRY_MAX)
                {
                    return error != 0 ? error : LastError(lastError);
                }
                Thread.Sleep(100);
            }
            comData.bitData.dataArr = bits;
            comData.shortData.dataArr = words;
            comData.intData.dataArr = dwords;
            comData.longData.dataArr = qwords;
            return 0;
        }

        public bool ShowNaviErrorMessage()
        {
            return m_dzClient != null && m_dzClient.ShowNaviErrorMessage();
        }

        public void DisposeDzClient()
        {
            StopMonitor();
            UnitToolCommonOperationControllerProxy proxy = m_dzClient as UnitToolCommonOperationControllerProxy;
            if (proxy != null)
            {
                proxy.Dispose();
            }
            m_dzClient = null;
        }

        private static ulong LastError(int code)
        {
            return code != 0 ? (ulong)(uint)code : 1;
        }
    }
}
