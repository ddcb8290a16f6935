// The members of PrinterSetting whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.Print
{
    partial class PrinterSetting
    {
        public virtual ushort PrintJobType
        {
            get { return GetValue("PrintJobType", default(ushort)); }
        }
    }
}
