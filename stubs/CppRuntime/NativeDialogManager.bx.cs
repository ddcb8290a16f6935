// Stand-in for the native dialog manager the binary watch plug-in's proxy (part 276) holds as
// m_native under the name the decompiler gave it: it keeps the managed dialog until the proxy is
// disposed (see NativeDialogManagers.cs).
namespace Mileria.GXW3.Standard
{
    /// <summary>The binary watch plug-in's dialog manager (BinaryWatchPlugin.Proxy).</summary>
    public class bx : NativeDialogManager
    {
        public bx(object dialog) : base(dialog) { }
    }
}
