// Stand-in for the native dialog manager of the network address plug-in (NetAddressDialogPlugin.Proxy),
// which the electric gear, slave object and CAN object selection dialog proxies hold too (see
// NativeDialogManagers.cs).
namespace Mileria.GXW3.Standard
{
    public class ParameterDialogManager : NativeDialogManager
    {
        public ParameterDialogManager(object dialog) : base(dialog) { }
    }
}
