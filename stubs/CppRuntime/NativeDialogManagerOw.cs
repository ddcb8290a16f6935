// Stand-in for the native dialog manager the undefined label plug-in proxy (LabelPlugin.Proxy,
// part 276's UnDefineLabelProxy) holds as m_native, under the name the decompiler gave it.
namespace Mileria.GXW3.Standard
{
    /// <summary>The undefined label dialog's manager (LabelPlugin.Proxy).</summary>
    public class ow : NativeDialogManager
    {
        public ow(object dialog) : base(dialog) { }
    }
}
