/*
 * Cam profile data that keeps two integer flags behind plain setters and getters. It also adds int
 * copy helpers for moving values to and from native memory.
 */
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class CamData : OperateProfileData, ICamData
    {
        // The cam editor's settings-group (in/out) and curve flags, kept with the element.
        private int m_iInOutFlag;
        private int m_iCurveFlag;
        public void SetInOutFlag(int iInOutFlag) { m_iInOutFlag = iInOutFlag; }
        public int GetInOutFlag() { return m_iInOutFlag; }
        public void SetCurveFlag(int iCurveFlag) { m_iCurveFlag = iCurveFlag; }
        public int GetCurveFlag() { return m_iCurveFlag; }

        /// <summary>
        /// Stores inItem into the int that outItem points to, so the pointer must be valid and
        /// writable.
        /// </summary>
        protected unsafe void CnvToNative(int inItem, int* outItem)
        {
            *((int*)outItem) = inItem;
        }
        /// <summary>
        /// The managed counterpart copies inItem unchanged, so 3 gives 3.
        /// </summary>
        protected void CnvToManaged(int inItem, out int outItem)
        {
            outItem = inItem;
        }
    }
}
