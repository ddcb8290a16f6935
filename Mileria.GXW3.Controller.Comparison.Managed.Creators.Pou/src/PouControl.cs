/*
 * Summary control for one POU language, fixed at construction, that hands icon lookup to its
 * abstraction and blocks page transitions for body execute-order results. The abstraction reads
 * LanguageType back from this control to choose its icon.
 */
using System;
using System.Drawing;

using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Pou
{
    public class PouControl<TAbstraction> : SummaryControl<TAbstraction>
        where TAbstraction : PouAbstraction, new()
    {
        Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE m_LanguageType = Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE.ALL;

        public PouControl(Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE type)
        {
            m_LanguageType = type;
        }

        public Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE LanguageType
        {
            get { return m_LanguageType; }
        }

        public override System.Drawing.Image Icon
        {
            get { return base._abstraction.Icon; }
        }

        /// <summary>
        /// Checks the result at index no. For example, an entry whose TypeStringId equals the
        /// string form of IDS_COMMON_DATA_TYPE_BODY_EXECUTE_ORDER gives false, while a missing key
        /// or any other value gives true.
        /// </summary>
        public override bool CanNextPageTransition(int no)
        {
            // If the key is absent, TryGetValue sets value to null, so value is checked for null
            // before the Equals call below.
            string value = "";
            base._abstraction.ResultList.At(no).TryGetValue("TypeStringId", out value);

            if(value != null && value.Equals(StringID.IDS_COMMON_DATA_TYPE_BODY_EXECUTE_ORDER.ToString()) == true)
            {
                return false;
            }

            return true;
        }
    }
}
