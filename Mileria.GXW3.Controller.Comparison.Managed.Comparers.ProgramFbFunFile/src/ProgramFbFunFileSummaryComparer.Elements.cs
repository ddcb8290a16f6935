using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Option = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.ProgramFbFunFile
{
	public partial class ProgramFbFunFileSummaryComparer
	{
		/// <summary>
		/// 比較対象の取得: the two files by their ids, or by the ids of the result list when one is
		/// named; then their POUs and local labels.
		/// </summary>
		protected int GetCompareElements(ulong lhs, ulong rhs, ulong listId)
		{
			using (EntityProvider prov = new EntityProvider())
			{
				m_ListResult = prov.FindElement(listId) as IListResult;
				if (null == m_ListResult)
				{
					m_SrcElement = prov.FindElement(lhs);
					m_DstElement = prov.FindElement(rhs);
				}
				else
				{
					m_SrcElement = prov.FindElement(m_ListResult.SrcId);
					m_DstElement = prov.FindElement(m_ListResult.DestId);
				}

				int result = IsComparable();
				if ((int)Status.Success != result)
				{
					return result;
				}

				AddPousAndLabels(prov, (null == m_ListResult) ? VerifyType.Project : m_ListResult.VerifyType);
			}
			return (int)Status.Success;
		}

		/// <summary>
		/// The element compared for one row: a POU's body (its Ladder, ST, FBD or SFC), any other
		/// element (a local label) itself.
		/// </summary>
		protected IElement GetTargetElementInPou(IElement e)
		{
			IPou pou = e as IPou;
			if (null == pou)
			{
				return e;
			}
			return pou.FindFirstDescendant(Project.Types.Body);
		}

		/// <summary>The project's common option (option folder, "Common").</summary>
		protected IOption GetCommonOption()
		{
			using (EntityProvider prov = new EntityProvider())
			{
				IRoot root = prov.FindRoot("Project");
				if (null == root)
				{
					return null;
				}
				IElement[] optionFolders = ((IElement)root).FindDescendants(Option.Types.OptionFolder);
				if (null == optionFolders || 0 == optionFolders.Length)
				{
					return null;
				}
				return optionFolders[0].FindChild("Common") as IOption;
			}
		}
	}
}
