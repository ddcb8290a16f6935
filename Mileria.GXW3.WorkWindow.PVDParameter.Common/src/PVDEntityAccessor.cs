/*
 * Base accessor that looks up a project-data element by ID and offers overridable hooks for column
 * widths, tree selection and execute-condition cache files; here they do nothing or return false.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
	public class PVDEntityAccessor
	{
		/// <summary>
		/// Set by Initialize; null before then, or when the element found is not an IProjectData.
		/// </summary>
		protected IProjectData m_IProjectData = null;

		public PVDEntityAccessor()
		{
		}

        ~PVDEntityAccessor()
        {
        }

        /// <summary>
        /// Returns Succeed even when the lookup yields null, so callers must check m_IProjectData
        /// themselves.
        /// </summary>
        virtual public ReturnCode Initialize(ulong llDataElementID)
        {
			ReturnCode rc = ReturnCode.Succeed;

			using (EntityProvider ep = new EntityProvider())
			{
				m_IProjectData = ep.FindElement(llDataElementID) as IProjectData;
			}

			return rc;
        }

		virtual public void SetColWidth(string szDeclName, int iColNo, int iColWidth)
        {
        }

		/// <summary>
		/// Leaves iColWidth unchanged, so the caller's starting value serves as the default.
		/// </summary>
		virtual public void GetColWidth(string szDeclName, int iColNo, ref int iColWidth)
		{
		}

		virtual public void RegisterSelectedID(ulong ulTreeViewID)
		{

		}

		/// <summary>
		/// False from these base hooks means no work was done.
		/// </summary>
		virtual public bool CreateCashDBFileForExecuteCondition()
		{
			return false;
		}

		virtual public bool DuplicateTableFromExeDBToBscDB()
		{
			return false;
		}

		virtual public bool GetExeCondCashFileList(List<string> lstFileName)
		{
			return false;
		}

		virtual public bool DeleteExecuteCondData(string szFileName)
		{
			return false;
		}
    }
}
