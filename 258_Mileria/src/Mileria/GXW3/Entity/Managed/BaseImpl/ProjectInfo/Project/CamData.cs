using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class CamData : OperateProfileData, ICamData
    {
        /// <summary>
        /// Plain 32-bit copy in each direction; there is no conversion between native and managed
        /// ints.
        /// </summary>
        protected unsafe void CnvToNative(int inItem, int* outItem)
        {
            *((int*)outItem) = inItem;
        }
        protected void CnvToManaged(int inItem, out int outItem)
        {
            outItem = inItem;
        }
    }
}
