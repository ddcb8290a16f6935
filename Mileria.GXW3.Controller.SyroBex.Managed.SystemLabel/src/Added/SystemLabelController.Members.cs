using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel
{
    /// <summary>
    /// How a row's registration object (COLUMNID_LIST.REGISTRATION_OBJ) is given to the system
    /// label database: by an object formula, a J-code formula or another formula; 0 is none.
    /// </summary>
    public enum Preregistration
    {
        None = 0,
        RegistrationObFormula = 1,
        RegistrationObJCodeFormula = 2,
        RegistrationObOtherFormula = 3,
    }

    /// <summary>The controller's own helpers its calls name and the decompiled file does not hold.</summary>
    public partial class SystemLabelController
    {
        /// <summary>Sets the system label element's change notice bits (0 clears them).</summary>
        public void SetSystemLabelChangeNotice(uint notice)
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                systemLabel.ChangeNotice = notice;
            }
        }

        /// <summary>
        /// The project tree shows the system structures from the system label element, which the
        /// callers have just cleared of its cached structure info: marking the element changed
        /// lets the tree read it again.
        /// </summary>
        private void UpdateSystemStructTreeView()
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                systemLabel.EditFlag = systemLabel.EditFlag;
            }
        }

        /// <summary>The highest row number of the system structure's label list (0 when it has no rows).</summary>
        public int GetSystemStructMaxLineNo(ulong labelId)
        {
            int max = 0;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                ILabelBase labels = entityProvider.FindElement(labelId) as ILabelBase;
                if (labels == null)
                {
                    return 0;
                }
                List<IRowData> rows = new List<IRowData>();
                labels.GetRowData(rows);
                foreach (IRowData row in rows)
                {
                    if (max < row.RowID)
                    {
                        max = row.RowID;
                    }
                }
            }
            return max;
        }

        /// <summary>True when every global label list of the project is converted (compiled).</summary>
        private bool GetGlobalConverted()
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement project = entityProvider.FindRoot(Project) as IElement;
                if (project == null)
                {
                    return false;
                }
                foreach (IElement global in project.FindDescendants(Types.GlobalLabel, true))
                {
                    ILabelBase labels = global as ILabelBase;
                    if (labels != null && !labels.CompiledFlag)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
