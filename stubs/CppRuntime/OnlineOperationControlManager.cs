// Stand-in for the native dialog manager the binary watch plug-in's proxy (part 276) holds as
// m_native, as the event history and performance monitor proxies do: it keeps the managed dialog until the proxy is
// disposed (see NativeDialogManagers.cs).
namespace Mileria.GXW3.Standard
{
    /// <summary>The binary watch plug-in's dialog manager (BinaryWatchPlugin.Proxy).</summary>
    public class OnlineOperationControlManager : NativeDialogManager
    {
        public OnlineOperationControlManager(object dialog) : base(dialog) { }
    }
}
