// The catalogue keys of the operating environment query: which tool the suite runs as (the
// values the converter's comments give), asked by the GXW2 LD/FBD converter before
// its FX conversions. Not in the first commit: each name has a number of its own that the
// catalogue answers for like any other (see SupportFunction).
namespace Mileria.GXW3.HardwareInfo.Managed
{
    public enum CommandID : ulong
    {
        CID_OperatingEnvironment_State = 1,
    }

    public enum DiagnosticsResultID : ulong
    {
        DRID_OperatingEnvironment_GXW3 = 30200,
    }
}
