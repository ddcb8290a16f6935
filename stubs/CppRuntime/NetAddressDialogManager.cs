// Stand-in for the native dialog manager of the network address plug-in (NetAddressDialogPlugin.Proxy),
// under the name the decompiler gave it (see NativeDialogManagers.cs).
namespace Mileria.GXW3.Standard
{
    public class ca : NativeDialogManager
    {
        public ca(object dialog) : base(dialog) { }
    }
}
