// The members of PrintDataDeviceInitialValue whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataDeviceInitialValue
    {
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVICEINITIALVALUE_OPTIONS Options
        {
            get { return GetValue("Options", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVICEINITIALVALUE_OPTIONS)); }
        }
    }
}
