/*
 * Pairs a block Id with an int flag, which starts at 0.
 */
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public class stConvertTargetFlags
    {
        public Id blockId;
        public int flag;
    }

}
