// Missing from this assembly's files: the codes the interrupt priority (fixed scan) editor's item
// infos compare, written from their callers. The time units are the codes the program setting
// stores (wFixedCycleUnit, wInternalNetworkCycleUnit: the program event dialog's none 0, ns 1,
// ms 5; the fixed cycle interval dialog's s 9), the cycle modes those of the program event dialog
// (basic 0, middle 1, low 2), the data status the sibling item infos return (0 default, 1 set,
// 2 error). Values chosen: the multi-speed selections numbered in their multiplier order, the
// "none" priority 0 (outside InterruptPriority's 1 to 32), the format error 2 (the code the
// from-unit item info gives a text not in its list), the synchro cycle selections' intervals.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>Time unit codes of an interval (the values are μs held as interval, see the item infos).</summary>
    internal static class WORD_PSEUDO_UNIT
    {
        public const int TIMEUNIT_NONE = 0;
        public const int TIMEUNIT_NS = 1;
        public const int TIMEUNIT_MS = 5;
        public const int TIMEUNIT_S = 9;
    }

    /// <summary>An interrupt's priority.</summary>
    internal static class WORD_INTERRUPT
    {
        /// <summary>No priority given: the pointer has no entry in the stored list.</summary>
        public const uint PRIORITY_NONE = 0;
    }

    /// <summary>A program row's execution type.</summary>
    internal static class WORD
    {
        /// <summary>Executed on a fixed cycle (ProgramExecType.FixedCycle).</summary>
        public const uint PROGRAM_FIXED_CYCLE_EVENT_NORMAL = ProgramExecType.FixedCycle;
    }

    /// <summary>The network's internal cycle mode an event program follows.</summary>
    internal static class NGN_CYCLEMODE
    {
        public const ushort ID_NGN_NORMAL = 0;
        public const ushort ID_NGN_MIDDLE = 1;
        public const ushort ID_NGN_LOW = 2;
    }

    /// <summary>The master unit's middle and low speed multiplier selections.</summary>
    internal static class MULTISPEED_SELECT
    {
        public const uint MULTISPEED_SELECT_SQUARE = 1;
        public const uint MULTISPEED_SELECT_QUADRUPLE = 2;
        public const uint MULTISPEED_SELECT_MULTIPLE_32 = 3;
        public const uint MULTISPEED_SELECT_MULTIPLE_64 = 4;
        public const uint MULTISPEED_SELECT_MULTIPLE_128 = 5;
    }

    /// <summary>The result of taking a typed or pasted text.</summary>
    internal enum ENUM_SETDATA_AFTERERROR : uint
    {
        PARAM_SETDATA_NONE = 0,
        PARAM_SETDATA_FORMATERROR = 2,
    }

    /// <summary>A row's data status.</summary>
    internal enum enumCheckDataStatus : ushort
    {
        iStatus_Default = 0,
        iStatus_SetData = 1,
        iStatus_Error = 2,
    }

    /// <summary>The synchronization unit's cycle selections (Synchro_CycleSystem) as intervals in μs.</summary>
    internal static class SystemDefinedInterval
    {
        private static readonly double[] s_Intervals = { 500, 1000, 2000, 4000, 8000 };

        /// <summary>The interval of a selection; an unknown selection gives 0 (the row is then disabled).</summary>
        public static double GetInterval(uint selection)
        {
            return selection < s_Intervals.Length ? s_Intervals[selection] : 0;
        }
    }
}
