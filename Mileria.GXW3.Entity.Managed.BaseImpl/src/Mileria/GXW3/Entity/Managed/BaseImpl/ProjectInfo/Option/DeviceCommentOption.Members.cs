// The members of DeviceCommentOption whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Option
{
    partial class DeviceCommentOption
    {
        public virtual int MaxDevCmntLength
        {
            get { return GetValue("MaxDevCmntLength", default(int)); }
        }
    }
}
