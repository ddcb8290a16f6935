// The members of PrintDataDeviceMemory whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataDeviceMemory
    {
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVICEMEMORY_OPTIONS Options
        {
            get { return GetValue("Options", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVICEMEMORY_OPTIONS)); }
        }
    }
}
