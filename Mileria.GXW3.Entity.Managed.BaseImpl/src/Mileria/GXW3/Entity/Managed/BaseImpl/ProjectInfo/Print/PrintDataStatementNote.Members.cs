// The members of PrintDataStatementNote whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataStatementNote
    {
        public virtual global::System.Collections.Generic.List<int> PrintStatementList
        {
            get { return GetValue("PrintStatementList", new global::System.Collections.Generic.List<int>()); }
        }

        public virtual bool PrintTitleOnly
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("PrintTitleOnly", default(bool)); }
        }
    }
}
