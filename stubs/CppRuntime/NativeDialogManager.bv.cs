// Stand-in for the native dialog manager of the comment setting plug-in (MultiCommentSettingPlugin.Proxy,
// part 276's MultiCommentLoaderDialogProxy) and of the system label plug-in, under the decompiler's name.
namespace Mileria.GXW3.Standard
{
    public class bv : NativeDialogManager
    {
        public bv(object dialog) : base(dialog) { }
    }
}
