namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    /// <summary>
    /// The trace data's type codes and defaults (not in the first commit; written from their
    /// callers): the graph types of the common header (4 wave, 2 locus), the highest axis number,
    /// and what an old file without unit parameters gets.
    /// </summary>
    public partial class TraceData
    {
        public const ushort TRACEDATA_TYPE_BODE = 1;
        public const ushort TRACEDATA_TYPE_LOCUS = 2;
        public const ushort TRACEDATA_TYPE_INERTIA = 3;
        public const ushort TRACEDATA_TYPE_WAVE = 4;

        public const ushort TRACEDATA_MAX_INDEXKINDAXES = TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_MAX;

        /// <summary>The trace type of a slot that traces the axis' current position.</summary>
        public const ushort INTELLITRACE_MEM_INFO = TraceStr.ST_AXIS_SIGN._ST_CLR.ST_A_SIGN_NORMAL;

        public const ushort EGD2ComUI_IntelliTrace_UNIT_WAVE = TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS;
        public const ushort EGD2ComUI_IntelliTrace_UNIT_LOCUS = TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_MM;

        /// <summary>Pulses and movement per revolution: one pulse per unit of movement.</summary>
        public const ushort DEFAULT_REVPLS = 20000;
        public const ushort DEFAULT_REVMOVE = 20000;
    }
}
