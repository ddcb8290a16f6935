// Stand-in for the native dialog manager of the target reference plug-in
// (TargetRefDialogPlugin.Proxy), under the name the decompiler gave it.
namespace Mileria.GXW3.Standard
{
    public class TargetRefDialog : NativeDialogManager
    {
        public TargetRefDialog(object dialog) : base(dialog) { }
    }
}
