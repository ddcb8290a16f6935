// The members of PrintDataCommon whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataCommon
    {
        public virtual int ColorFontType
        {
            get { return GetValue("ColorFontType", default(int)); }
        }
    }
}
