/*
 * Defines the fixed numeric identifiers for the performance monitor dialog as compile-time
 * constants of type GXW3StringID, each made by casting an integer literal to that type. Labels,
 * tabs, buttons and list items use one contiguous run from 2000001 to 2000059, grouped by the
 * screen named in each region. The messages start a second run at 3000001. The class holds no
 * state and no methods, so the only rule to keep is that each value stays unique and stable.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor
{
    /// <summary>
    /// Because every member is const, C# copies the value into each caller when that caller is
    /// compiled, so renumbering an entry takes effect only after the code that uses it is rebuilt.
    /// The cast also compiles for any integer, whether or not GXW3StringID defines it, and two
    /// constants sharing a value would not be reported.
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// These two entries open the run at 2000001 and 2000002, sitting outside any region.
        /// </summary>
        public const GXW3StringID IDS_STATIC_MONITOR_STATE_START = (GXW3StringID)2000001;
        public const GXW3StringID IDS_STATIC_MONITOR_STATE_PAUSE = (GXW3StringID)2000002;

        #region ---------- CScreenStartStop ----------

        /// <summary>
        /// Continues the run at 2000003 through 2000005, so a new entry in this region would have
        /// to take a free number rather than the next one in order.
        /// </summary>
        public const GXW3StringID IDS_PERFORMANCE_MONITOR_START_START = (GXW3StringID)2000003;
        public const GXW3StringID IDS_PERFORMANCE_MONITOR_START_PAUSE = (GXW3StringID)2000004;
        public const GXW3StringID IDS_START_STOP_CLOSE = (GXW3StringID)2000005;
        #endregion

        #region ---------- CScreenOnlineMonPerformance ----------
        /// <summary>
        /// The CScreenOnlineMonPerformance region begins at 2000006, right after the last
        /// CScreenStartStop value, 2000005.
        /// </summary>
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE = (GXW3StringID)2000006;
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_TAB_PROGRAMDETAIL = (GXW3StringID)2000007;
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_TAB_ENDPROCESS = (GXW3StringID)2000008;
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_GRP_SWITCH_DISPTIME = (GXW3StringID)2000009;
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_BTN_CURRENTTIME = (GXW3StringID)2000010;
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_BTN_MAXTIME_PRG_END = (GXW3StringID)2000011;
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_BTN_MAX_SCANTIME = (GXW3StringID)2000012;
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_LABEL_CORE_SCANTIME = (GXW3StringID)2000013;
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_BTN_MAX_SCANTIMECLEAR = (GXW3StringID)2000014;
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_LABEL_TARGET_CORE = (GXW3StringID)2000015;
        /// <summary>
        /// Three entries, 2000016 to 2000018, differ only in their last name part (BASE, EXTENSION,
        /// ALL), and the values follow the order in which they are declared.
        /// </summary>
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_CORE_BASE = (GXW3StringID)2000016;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_CORE_EXTENSION = (GXW3StringID)2000017;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_CORE_ALL = (GXW3StringID)2000018;

        /// <summary>
        /// A blank line separates this group, yet its numbering goes straight on from 2000018 to
        /// 2000019 with no gap.
        /// </summary>
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_CORE_PROCESSTIME = (GXW3StringID)2000019;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_WAIT_SYNC = (GXW3StringID)2000020;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_PRG_INIT = (GXW3StringID)2000021;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_PRG_SCAN = (GXW3StringID)2000022;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_PRG_FIXEDSCAN = (GXW3StringID)2000023;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_PRG_EVENT = (GXW3StringID)2000024;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_PRG_WAIT = (GXW3StringID)2000025;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_ENDPROCESS = (GXW3StringID)2000026;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_CONSTANT_WAIT = (GXW3StringID)2000027;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_TOTALTIME = (GXW3StringID)2000028;

        /// <summary>
        /// The largest group, 2000029 to 2000051, is 23 entries long, and each step adds exactly
        /// one.
        /// </summary>
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_CORE = (GXW3StringID)2000029;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_PRG_NAME = (GXW3StringID)2000030;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_EXE_TYPE = (GXW3StringID)2000031;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_EXE_TIME = (GXW3StringID)2000032;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_EXE_TIME_TOTAL = (GXW3StringID)2000033;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_EXE_COUNT = (GXW3StringID)2000034;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_EXE_TOTALCOUNT = (GXW3StringID)2000035;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_SERVICEPROCESS = (GXW3StringID)2000036;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_IO_REFRESH = (GXW3StringID)2000037;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_INTELLI_REFRESH = (GXW3StringID)2000038;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_NETWORK_LINK_REFRESH = (GXW3StringID)2000039;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_MULTICPU_REFRESH = (GXW3StringID)2000040;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_LATCH = (GXW3StringID)2000041;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_RUNNING_WRITE = (GXW3StringID)2000042;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_DATA_ROGGING = (GXW3StringID)2000043;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_RECORDING = (GXW3StringID)2000044;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_REALTIME_MONITOR = (GXW3StringID)2000045;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_SCANSYNC_COLLECT = (GXW3StringID)2000046;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_SIMPLECPU = (GXW3StringID)2000047;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_CPU_BKUP_RESTORE = (GXW3StringID)2000048;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_IQ_BKUP_RESTORE = (GXW3StringID)2000049;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_DATABASE = (GXW3StringID)2000050;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_OTHER = (GXW3StringID)2000051;

        /// <summary>
        /// Three entries, 2000052 to 2000054, sit between the item list above and the EVENT entries
        /// below.
        /// </summary>
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_ENDPROCESS_TOTAL = (GXW3StringID)2000052;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_INIT_EXE = (GXW3StringID)2000053;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_SLOW = (GXW3StringID)2000054;

        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_EVENT_BIT = (GXW3StringID)2000055;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_EVENT_INTERRUPT = (GXW3StringID)2000056;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_EVENT_TIME = (GXW3StringID)2000057;
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_EVENT_PROGRAM_STARTUP = (GXW3StringID)2000058;
        /// <summary>
        /// This is the highest value in the 2000000 run, so 2000060 would be the next free number
        /// there. The message entries below begin a separate run at 3000001 and count only to
        /// 3000003.
        /// </summary>
        public const GXW3StringID IDS_ITEM_MON_PERFORMANCE_EVENT_NETWORK_SYNC = (GXW3StringID)2000059;
        #endregion

        #region メッセージ

        //----------------------------------------------------------------------
        // IDS_ONLINE_MON_PERFORMANCE_MESSAGE_UNSUPPORTED_VERSION
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_MESSAGE_UNSUPPORTED_VERSION = (GXW3StringID)(3000001);
        // IDS_ONLINE_MON_PERFORMANCE_MESSAGE_EXCLUSIVE_RELEASE
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_MESSAGE_EXCLUSIVE_RELEASE = (GXW3StringID)(3000002);
        // IDS_ONLINE_MON_PERFORMANCE_MESSAGE_CLEAR
        public const GXW3StringID IDS_ONLINE_MON_PERFORMANCE_MESSAGE_CLEAR = (GXW3StringID)(3000003);

        //----------------------------------------------------------------------

        #endregion
    }
}
