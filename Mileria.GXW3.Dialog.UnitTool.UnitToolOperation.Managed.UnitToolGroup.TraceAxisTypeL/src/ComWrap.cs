namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    /// <summary>
    /// The drawing helpers' result codes and pen styles (not in the first commit; written from
    /// their callers in TraceDrawStatic).
    /// </summary>
    public static class ComWrap
    {
        public const uint RESULT_SUCCESS = 0;
        public const uint RESULT_ERROR_INVALUE_ARGUMENT = 0x80070057;

        public const int PS_SOLID = 0;
        public const int PS_DOT = 2;

        public const int INTELLITRACE_AXISLABEL_MAXCNT = TraceDef.INTELLITRACE_AXISLABEL_MAXCNT;
    }

    /// <summary>The graph's result codes (TraceGraphStatic).</summary>
    public enum TRACE_ERROR : uint
    {
        TRACEERR_SUCCESS = 0,
        TRACEERR_BADARG,
        TRACEERR_MEMORY,
        TRACEERR_INVALID,
        TRACEERR_NOTFOUND
    }

    /// <summary>The results the trace dialog tells apart (TraceDlg): 0 is OK, the rest come from
    /// the trace manager's checks and the controller.</summary>
    public enum enumResultData : uint
    {
        OK = 0,
        OpenCpuError = 0x86302001,
        CpuMaintenanceVersionError = 0x86302002,
        CpuRunningError = 0x86302003,
        MotorControlModeNeedCustomMode = 0x86302004,
        UntraceableUnitError = 0x86302006,
        ResumeCommandNotExecuteError = 0x86302007
    }
}
