namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    /// <summary>
    /// The trace's setting codes and sizes (not in the first commit; written from their callers
    /// and from the structure sizes in TraceStr.cs): four trace slots, 0x2000 samples per axis
    /// (0x4000 for the L series), the start and stop conditions, the axis units and signs.
    /// </summary>
    public partial class TraceStr
    {
        public const int INTELLITRACE_TRACE_CNT = 4;
        public const int INTELLITRACE_TRACE_AXESCOMPARISON_CNT = INTELLITRACE_TRACE_CNT / 2;
        public const int INTELLITRACE_WAVE_DATA_MAX = 0x2000;
        public const int INTELLITRACE_WAVE_DATA_MAX_L = 0x4000;
        public const uint INTELLITRACE_INDEX_MAX = INTELLITRACE_WAVE_DATA_MAX - 1;
        public const uint INTELLITRACE_INDEX_MAX_L = INTELLITRACE_WAVE_DATA_MAX_L - 1;

        /// <summary>The highest sampling interval: 256, 512 for the L series (as TraceData.IsTraceInterval).</summary>
        public const ushort INTELLITRACE_TRACE_VALUE_MAX = 0x100;
        public const ushort INTELLITRACE_TRACE_VALUE_MAX_L = 0x200;

        /// <summary>The series number of the L-series layouts (TraceData.GetPlcSeries).</summary>
        public const int INTELLITRACE_PLC_SERIES_L = 1;

        public const ushort INTELLITRACE_STARTCOND_STOP = ST_CONDITIONSETTING._ST_CLR.ST_TS_ZSPEED;
        public const ushort INTELLITRACE_STARTCOND_START = ST_CONDITIONSETTING._ST_CLR.ST_TS_INMOTION;

        /// <summary>The last of the consecutive stop conditions, and the "none set" mark.</summary>
        public const ushort INTELLITRACE_STOPCOND_POINT = ST_TRACESTOPCOND._ST_CLR.ST_TS_POINTTRACE;
        public const ushort INTELLITRACE_STOPCOND_MARK = ST_TRACESTOPCOND._ST_CLR.ST_TS_NOTHING;

        public static class ST_CONDITIONSETTING
        {
            public static class _ST_CLR
            {
                public const ushort ST_TS_ZSPEED = 0;
                public const ushort ST_TS_INMOTION = 1;
            }
        }

        public static class ST_TRACESTOPCOND
        {
            public static class _ST_CLR
            {
                public const ushort ST_TS_TRIGGER = 0;
                public const ushort ST_TS_INSPECT = 1;
                public const ushort ST_TS_STOP = 2;
                public const ushort ST_TS_POINTTRACE = 3;
                public const ushort ST_TS_NOTHING = 0xFFFF;
            }
        }

        public static class ST_AXIS_UNIT
        {
            public static class _ST_CLR
            {
                public const ushort ST_A_UNIT_MM = 0;
                public const ushort ST_A_UNIT_IN = 1;
                public const ushort ST_A_UNIT_DEG = 2;
                public const ushort ST_A_UNIT_PLS = 3;
            }
        }

        public static class ST_AXIS_SIGN
        {
            public static class _ST_CLR
            {
                public const ushort ST_A_SIGN_NORMAL = 0;
            }
        }

        public static class ST_ERROR_NO
        {
            public static class _ST_CLR
            {
                public const int ST_NO_ERROR = 0;
            }
        }

        public static class ST_GRAPHTYPE
        {
            public static class _ST_CLR
            {
                public const ushort ST_GT_NONE = 0;
            }
        }

        public static class ST_WAVETRACE_SETTING
        {
            public static class _ST_CLR
            {
                public const ushort ST_WTS_USE = 1;
            }
        }

        /// <summary>The axis numbers of a trace slot: 0 for none, then 1 to 4.</summary>
        public static class ST_U3E_WAVE_TRACE_SETTING
        {
            public const ushort ST_WAVE_AXIS_UNDEF = 0;
            public const ushort ST_WAVE_AXIS_MAX = 4;
        }
    }
}
