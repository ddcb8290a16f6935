// Written from its callers (the motion system parameter window, 242, keeps its column widths on
// it), as AddonParameter is: no part held the class of the motion system parameter element. Its
// type number (0x021020a9) is shared with other Types fields, so the element is named
// "MotionSystemParameter". The widths are kept on the element in the project database.
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// The motion system parameter.
    /// </summary>
    public class MotionSystemParameter : ReferenceLabelParameter, IMotionSystemParameter
    {
        public virtual void GetColWidth(string szDeclName, int iColNo, ref int iColWidth)
        {
            iColWidth = GetValue("ColWidth|" + szDeclName + "|" + iColNo, default(int));
        }

        public virtual void SetColWidth(string szDeclName, int iColNo, int iColWidth)
        {
            SetValue("ColWidth|" + szDeclName + "|" + iColNo, iColWidth);
        }

        public virtual void SetDefaultColWidth(int iDefaultWidth)
        {
            SetValue("DefaultColWidth", iDefaultWidth);
        }
    }
}
