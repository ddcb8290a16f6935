// The two members of the profile data list's data adapter that its callers use and the first
// commit does not hold: Initialize (reads the profiles of the project) and Jump (opens one).
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.WorkWindow.ProfileData.Common;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Editor
{
    public partial class ProfileDataListDataAdapter
    {
        /// <summary>
        /// Reads the cam data and rotary cutters of the project, their order and user folders in
        /// the navigation tree, and the texts of the list. ullTreeViewID is the tree item the list
        /// belongs to: a profile whose tree item sits deeper than it is in the user folder that
        /// holds it. False when the project is not open.
        /// </summary>
        public bool Initialize(ulong ullTreeViewID)
        {
            m_StringTable = StringTable.CreateStringTable(this);
            m_StatusItemTbl = new stItemSzInfo[]
            {
                new stItemSzInfo(0, m_StringTable.GetString((GXW3StringID)84034) /* INVALID */),
                new stItemSzInfo(1, m_StringTable.GetString((GXW3StringID)84033) /* VALID */),
            };
            m_CoordinatesStatusItemTbl = new stItemSzInfo[]
            {
                new stItemSzInfo(0, m_StringTable.GetString((GXW3StringID)84042) /* INVALID_RELATIVE_COORDINATES */),
                new stItemSzInfo(1, m_StringTable.GetString((GXW3StringID)84041) /* VALID_ABSOLUTE_COORDINATES */),
            };
            m_szHyphen = m_StringTable.GetString((GXW3StringID)84023) /* BAR */;
            m_MethodItemTbl = new stItemSzInfo[]
            {
                new stItemSzInfo((uint)stItemTbl.ID.ID_0_METHODITEM_LINEAR, m_StringTable.GetString((GXW3StringID)84025) /* LINEAR */),
                new stItemSzInfo((uint)stItemTbl.ID.ID_1_METHODITEM_SPLINE, m_StringTable.GetString((GXW3StringID)84027) /* SPLINE */),
                new stItemSzInfo((uint)stItemTbl.ID.ID_2_METHODITEM_NDAI, m_StringTable.GetString((GXW3StringID)84026) /* SECTION */),
                new stItemSzInfo((uint)stItemTbl.ID.ID_3_METHODITEM_NONE, m_szHyphen),
                new stItemSzInfo((uint)stItemTbl.ID.ID_4_METHODITEM_C1INTERPOLATION, m_StringTable.GetString((GXW3StringID)84024) /* STROKE */),
            };

            EntityProvider entityProv = new EntityProvider();
            IRoot project = entityProv.FindRoot("Project");
            if (null == project)
            {
                return false;
            }
            m_ElementlistCamData = project.FindDescendants(Project.Types.CamData);
            m_ElementlistRotaryCutter = project.FindDescendants(Project.Types.RotaryCutter);

            m_ulSortedTreeIDAry.Clear();
            m_DicUserFolder.Clear();
            m_lstUserFolderList.Clear();
            foreach (IElement element in m_ElementlistCamData.Concat(m_ElementlistRotaryCutter))
            {
                ulong ulTreeViewID = TransProjectIDtoTreeViewID(element.Id);
                if (0 == ulTreeViewID)
                {
                    continue;
                }
                m_ulSortedTreeIDAry.Add(ulTreeViewID);
                IElement folder = entityProv.FindElement(ulTreeViewID)?.Parent;
                if (null != folder && folder.Id != ullTreeViewID)
                {
                    m_DicUserFolder[ulTreeViewID] = folder.Name;
                    SetUserFolderList(folder.Id, folder.Name);
                }
            }
            return true;
        }

        /// <summary>Opens the profile element's editor through the suite's jump service.</summary>
        public void Jump(ulong ulProjectID)
        {
            IJumpAction jumpAction = null;
            new ServiceProvider().ProvideService(out jumpAction);
            if (null != jumpAction)
            {
                jumpAction.Jump(JumpInfo.cnstJumpElementId + "=" + ulProjectID.ToString());
            }
        }
    }
}
