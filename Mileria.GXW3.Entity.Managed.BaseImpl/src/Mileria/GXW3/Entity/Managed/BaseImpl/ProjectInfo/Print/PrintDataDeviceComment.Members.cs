// The members of PrintDataDeviceComment whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataDeviceComment
    {
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVICECOMMENT_OPTIONS Options
        {
            get { return GetValue("Options", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVICECOMMENT_OPTIONS)); }
        }
    }
}
