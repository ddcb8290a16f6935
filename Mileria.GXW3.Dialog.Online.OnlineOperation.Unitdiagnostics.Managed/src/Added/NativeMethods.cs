// The window messages the LED dialog handles at log-off: the system's query-end-session message and
// the message it posts to itself to show the log-off warning once the query is answered.
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    internal static class NativeMethods
    {
        public const int WM_QUERYENDSESSION = 0x0011;
        public const int WM_LOGOFF = 0x0400 + 0x0101;
    }
}
