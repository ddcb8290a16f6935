// The members of PrintDataAxis whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataAxis
    {
        public virtual void GetPrintRangeNo(out global::System.Collections.Generic.List<ulong> RangeNo)
        {
            string key = "PrintRangeNo";
            RangeNo = new global::System.Collections.Generic.List<ulong>(GetValue(key, new global::System.Collections.Generic.List<ulong>()));
        }

        public virtual void GetPrintUsedNo(string szName, out global::System.Collections.Generic.List<ulong> UsedNo)
        {
            string key = "PrintUsedNo|" + szName;
            UsedNo = new global::System.Collections.Generic.List<ulong>(GetValue(key, new global::System.Collections.Generic.List<ulong>()));
        }

        public virtual int PrintRange
        {
            get { return GetValue("PrintRange", default(int)); }
        }
    }
}
