// Stand-in for the native dialog manager the unit diagnostics plug-in's proxy (part 276) holds as
// m_native: it keeps the managed dialog until the proxy is
// disposed (see NativeDialogManagers.cs).
namespace Mileria.GXW3.Standard
{
    /// <summary>The unit diagnostics plug-in's dialog manager (UnitdiagnosticsPlugin.Proxy).</summary>
    public class UnitDiagnosticsDialogManager : NativeDialogManager
    {
        public UnitDiagnosticsDialogManager(object dialog) : base(dialog) { }
    }
}
