// The members of PrintDataFbFun whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataFbFun
    {
        public virtual int PrintScope
        {
            get { return GetValue("PrintScope", default(int)); }
        }

        public virtual void UpdatePrintScope()
        {
        }
    }
}
