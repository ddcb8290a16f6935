// Missing from this assembly's files: the IP filter editor's grid column its printout reads
// (NetEIPFilterControlPrint); the editor writes the address into column 2.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum ParamCol
    {
        COL_IP = 2,
    }
}
