// The members of PrintDataST whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataST
    {
        public virtual int PrintRange
        {
            get { return GetValue("PrintRange", default(int)); }
        }

        public virtual uint PrintRangeEndNo
        {
            get { return GetValue("PrintRangeEndNo", default(uint)); }
        }

        public virtual uint PrintRangeStartNo
        {
            get { return GetValue("PrintRangeStartNo", default(uint)); }
        }

        public virtual bool PrintRowNumber
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("PrintRowNumber", default(bool)); }
        }

        public virtual int PrintScope
        {
            get { return GetValue("PrintScope", default(int)); }
        }
    }
}
