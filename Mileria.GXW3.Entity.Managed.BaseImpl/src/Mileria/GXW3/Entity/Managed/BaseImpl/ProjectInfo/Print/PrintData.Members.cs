// The members of PrintData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintData
    {
        public virtual int Orientation
        {
            get { return GetValue("Orientation", default(int)); }
        }

        public virtual bool PageSetEnable
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("PageSetEnable", default(bool)); }
        }

        public virtual int PaperKind
        {
            get { return GetValue("PaperKind", default(int)); }
        }
    }
}
