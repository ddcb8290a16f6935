/*
 * Compares two program, FB or function files by pairing their POUs and local labels by name and
 * giving each matched pair to a comparer looked up for its element type. GetCompareResult clears
 * the shared fields, calls GetCompareElements and, on Success, lets MakePouResultList sort both
 * sides and walk them together in a merge-style loop. With no list result object, that loop
 * compares pairs directly and stops at the first result outside the Information category. With
 * one, it only records a row per POU and per label, including rows for items found on one side
 * only, and stores them through SetResultList. CompareSimpleForNotSkipped later reads those rows
 * back, reloads each pair by id and requires every pair to agree on name and type and to pass its
 * own comparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.Common;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Option = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.ProgramFbFunFile
{
	public partial class ProgramFbFunFileSummaryComparer : SupportComparisonProgress, IComparer, IService, IVersionable
	{
		#region Data members

		/// <summary>
		/// Source and destination file elements; IsComparable maps which of them is null to a
		/// status, and AddPousAndLabels reads their Type and descendants.
		/// </summary>
		public IElement m_SrcElement;
		public IElement m_DstElement;
		/// <summary>
		/// POU lists per side, filled by AddPousAndLabels and sorted by name in MakePouResultList,
		/// whose merge loop walks them with leftIndex and rightIndex.
		/// </summary>
		public List<IElement> m_SrcPous;
		public List<IElement> m_DstPous;
		/// <summary>
		/// Local label lists per side, sorted by owning POU name and walked with the same two
		/// indexes as the POU lists.
		/// </summary>
		public List<IElement> m_SrcLabels;
		public List<IElement> m_DstLabels;
		/// <summary>
		/// When null, MakePouResultList compares pairs directly; when set, it builds result rows
		/// instead, GetCompareResult stores them here and CompareSimpleForNotSkipped reads them
		/// back.
		/// </summary>
		public IListResult m_ListResult;

		/// <summary>
		/// GetCompareResult calls this first, so lists from an earlier run never carry into the
		/// next one; the lists are made empty rather than null so Count checks work before anything
		/// is added.
		/// </summary>
		public void Initialize()
		{
			m_SrcElement = null;
			m_DstElement = null;
			m_SrcPous = new List<IElement>();
			m_DstPous = new List<IElement>();
			m_SrcLabels = new List<IElement>();
			m_DstLabels = new List<IElement>();
			m_ListResult = null;
		}

		#endregion


		#region IVersionable Members

		public Version InstanceVersion
		{
			get { return _instVersion; }
		}
		public Version MinAppVersion
		{
			get { return _minAppVersion; }
		}
		public Version MaxAppVersion
		{
			get { return _maxAppVersion; }
		}
		protected Version _instVersion = new Version(1, 0, 100, 0);
		protected Version _minAppVersion = new Version(-1, -1, -1, -1);
		protected Version _maxAppVersion = new Version(-1, -1, -1, -1);

		#endregion

		#region Constructor – Destructor

		public ProgramFbFunFileSummaryComparer()
		{
			Initialize();
		}

		#endregion

		#region IComparer Members

		/// <summary>
		/// Detail comparison does no work here and reports Success for any id.
		/// </summary>
		public int CompareDetail(ulong id)
		{
			return (int)Status.Success;
		}

		/// <summary>
		/// Unequal POU or label counts, a missing element, a name or type mismatch, or any pair
		/// whose own comparer does not return Success all end the check with Information; Success
		/// needs every row to pass. Example: rows A/A and B/C return Information at the second row,
		/// on the name check.
		/// </summary>
		public int CompareSimpleForNotSkipped(ResultRelationFinder finder)
		{
			int compareResult = (int)Status.Success;

			if (m_SrcPous.Count != m_DstPous.Count || m_SrcLabels.Count != m_DstLabels.Count)
			{
				return (int)Status.Information;
			}

			// Rows here are the dictionaries written by GetResultInfo, keyed SrcElementId and
			// DestElementId.
			IListType resultList = m_ListResult.ResultList;

			using (EntityProvider prov = new EntityProvider())
			{
				// 対になっているPOUの比較を行う
				for (int i = 0; i < resultList.GetCount(); i++)
				{
					Dictionary<string, string> element = resultList.At(i);

					// POU内オブジェクトをIDで取得する
					// （取得の際にエンティティはロックがかかることに注意する）
					IElement srcObject = prov.FindElement(element["SrcElementId"].ToULong());
					IElement dstObject = prov.FindElement(element["DestElementId"].ToULong());

					// いずれかの型名称が異なる場合は未比較とする
					if (null == srcObject || null == dstObject || srcObject.Name != dstObject.Name)
					{
						return (int)Status.Information;
					}

					// いずれかの型が異なる場合は未比較とする
					if (srcObject.Type != dstObject.Type)
					{
						return (int)Status.Information;
					}

					uint n = 0;
					string szComparerName = null;
					string szComparerPath = null;
					// The finder fills in the comparer service name registered for this element
					// type under the comparison key; the count and path outputs are not used.
					finder(srcObject.Type, "comparison", ref n, ref szComparerName, ref szComparerPath);
					IComparer comparer;
					// If no service is provided, or it yields null, the pair counts as Failure,
					// which the check below turns into Information.
					int nResult = new ServiceProvider().ProvideService<IComparer>(out comparer, szComparerName) && comparer != null ? comparer.CompareSimple(srcObject.Id, dstObject.Id, finder) : (int)Status.Failure;
					if ((int)Status.Success != nResult)
					{
						// 対になっている途中で未比較がみつかったら未比較とする
						return (int)Status.Information;
					}
				}
			}

			return compareResult;
		}

		/// <summary>
		/// With the skip option on, or no common option at all, the pair is reported
		/// UnsupportedFunction without touching either element; otherwise lhs and rhs go to
		/// GetCompareResult with listId 0.
		/// </summary>
		public int CompareSimple(ulong lhs, ulong rhs, object info)
		{
			int compareResult = (int)Status.Failure;

			if (this.SkipProgramFbFunComparison)
			{
				// プログラム比較をスキップする設定
				compareResult = (int)Status.UnsupportedFunction;
			}
			else
			{
				// プログラム比較をスキップしない設定
				compareResult = this.GetCompareResult(lhs, rhs, 0, info);
			}

			return compareResult;
		}

		/// <summary>
		/// Runs the same pipeline with both element ids 0 and id passed as listId; the returned
		/// status is dropped, so callers see the effect only through the shared fields and the
		/// stored result list.
		/// </summary>
		public void PrepareForCompare(ulong id, object info)
		{
			GetCompareResult(0, 0, id, info);
		}

		#endregion

		#region Private members

		/// <summary>
		/// Neither side present gives Failure; only one side missing gives the Connect or
		/// Disconnect absence status for that side.
		/// </summary>
		private int IsComparable()
		{
			// src, dest 共になかった
			if (null == m_SrcElement && null == m_DstElement)
			{
				return (int)Status.Failure;
			}

			// src にのみない
			if (null == m_SrcElement)
			{
				return (int)Status.InformationTargetIsAbsentInConnect;
			}

			// dest にのみない
			if (null == m_DstElement)
			{
				return (int)Status.InformationTargetIsAbsentInDisconnect;
			}

			return (int)Status.Success;
		}

		public bool HasChildPage()
		{
			return true;
		}

		/// <summary>
		/// Rows are stored only after MakePouResultList returns Success, so a cancelled or failed
		/// run does not call SetResultList.
		/// </summary>
		protected int GetCompareResult(ulong lhs, ulong rhs, ulong listId, object info)
		{
			Initialize();
			// 最初に親をチェック
			int compareResult = GetCompareElements(lhs, rhs, listId);
			if ((int)Status.Success != compareResult)
			{
				return compareResult;
			}

			List<Dictionary<string, string>> pouResultList = new List<Dictionary<string, string>>();
			// POU一覧情報作成
			compareResult = this.MakePouResultList(info, pouResultList);

			if ((int)Status.Success != compareResult)
			{
				return compareResult;
			}

			if (null != m_ListResult && null != pouResultList)
			{
				m_ListResult.SetResultList(pouResultList);
			}
			return (int)Status.Success;
		}

		/// <summary>
		/// 比較対象リストを作成します
		/// </summary>
		/// <param name="prov"></param>
		protected void AddPousAndLabels(EntityProvider prov, uint verifyType)
		{
			// Maps each file type to the POU type and label type gathered under it; the break
			// below means only the first file type an element derives from is used for each side.
			Dictionary<uint, System.Tuple<uint, uint>> types = new Dictionary<uint, System.Tuple<uint, uint>>();
			types.Add(Project.Types.ProgramFile, new System.Tuple<uint, uint>(Project.Types.PrgPou, Project.Types.LocalLabel));
			types.Add(Project.Types.FbFile, new System.Tuple<uint, uint>(Project.Types.FbPou, Project.Types.LocalLabel));
			types.Add(Project.Types.FunFile, new System.Tuple<uint, uint>(Project.Types.FunPou, Project.Types.LocalLabel));
			types.Add(Project.Types.SafetyProgramFile, new System.Tuple<uint, uint>(Project.Types.SafetyPrgPou, Project.Types.LocalLabel));
			types.Add(Project.Types.SafetyFbFile, new System.Tuple<uint, uint>(Project.Types.SafetyFbPou, Project.Types.LocalLabel));
			types.Add(Project.Types.SafetyFunFile, new System.Tuple<uint, uint>(Project.Types.SafetyFunPou, Project.Types.LocalLabel));

			foreach (var pair in types)
			{
				if (prov.IsDerived(m_SrcElement.Type, pair.Key))
				{
					// The Where keeps only exact type matches, so descendants whose type merely
					// derives from the POU type are left out; labels must be exactly LocalLabel.
					m_SrcPous.AddRange(m_SrcElement.FindDescendants(pair.Value.Item1).Where(item => (item.Type == pair.Value.Item1)));
					m_SrcLabels.AddRange(m_SrcElement.FindDescendants(pair.Value.Item2).Where(item => (item.Type == Project.Types.LocalLabel)));
					break;
				}
			}

			foreach (var pair in types)
			{
				if (prov.IsDerived(m_DstElement.Type, pair.Key))
				{
					m_DstPous.AddRange(m_DstElement.FindDescendants(pair.Value.Item1).Where(item => (item.Type == pair.Value.Item1)));
					m_DstLabels.AddRange(m_DstElement.FindDescendants(pair.Value.Item2).Where(item => (item.Type == Project.Types.LocalLabel)));
					break;
				}
			}

			// For sequencer verification each side is cut down to items with a case-insensitive
			// match on the other side, and the destination lists are filtered against the
			// already-filtered source lists. Example: source POUs A, B and destination b, C leave
			// source [B], then destination [b].
			if (VerifyType.Sequencer == verifyType)
			{
				PouElementComparer pouNameComparer = new PouElementComparer();
				// LabelElementComparer matches labels by the name of their owning POU, not by
				// their own name.
				LabelElementComparer labelNameComparer = new LabelElementComparer();

				// SQNのPOU一致要素のみを対象とする
				m_SrcPous = m_SrcPous.Where(delegate(IElement srcPou)
				{
					return m_DstPous.Where(delegate(IElement dstPou)
					{
						return pouNameComparer.Compare(srcPou, dstPou) == 0;
					}).Any();
				}).ToList();
				// SQNのローカルラベル一致要素のみを対象とする
				m_SrcLabels = m_SrcLabels.Where(delegate(IElement srcLabel)
				{
					return m_DstLabels.Where(delegate(IElement dstLabel)
					{
						return labelNameComparer.Compare(srcLabel, dstLabel) == 0;
					}).Any();
				}).ToList();
				// SQNのPOU一致要素のみを対象とする
				m_DstPous = m_DstPous.Where(delegate(IElement dstPou)
				{
					return m_SrcPous.Where(delegate(IElement srcPou)
					{
						return pouNameComparer.Compare(srcPou, dstPou) == 0;
					}).Any();
				}).ToList();
				// SQNのローカルラベル一致要素のみを対象とする
				m_DstLabels = m_DstLabels.Where(delegate(IElement dstLabel)
				{
					return m_SrcLabels.Where(delegate(IElement srcLabel)
					{
						return labelNameComparer.Compare(srcLabel, dstLabel) == 0;
					}).Any();
				}).ToList();
			}
		}

		/// <summary>
		/// 比較のため準備
		/// </summary>
		/// <param name="info"></param>
		/// <param name="type"></param>
		/// <param name="comparer"></param>
		/// <returns></returns>
		protected bool GetCompareObjects(object info, uint type, ref IComparer comparer)
		{
			// A comparer is looked up only in direct-compare mode, and then on every call,
			// replacing the one passed in; when m_ListResult is set the method returns true and
			// leaves comparer unchanged.
			if (null == m_ListResult)
			{
				comparer = GetComparer(type, info);
				if (null == comparer)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// POUでの比較
		/// </summary>
		/// <param name="leftIndex"></param>
		/// <param name="rightIndex"></param>
		/// <param name="comparer"></param>
		/// <param name="leftElement"></param>
		/// <param name="rightElement"></param>
		/// <returns></returns>
		protected int GetElementPair(int leftIndex, int rightIndex, IComparer<IElement> comparer, ref IElement leftElement, ref IElement rightElement)
		{
			// One merge step over the two name-sorted POU lists. An index past the end leaves that
			// side as passed in, which the caller sets to null. On a match both stay set and
			// Success comes back; otherwise the side that sorts later is cleared so only the
			// earlier one advances. Example: A against B is negative, rightElement is cleared,
			// only leftIndex moves on, and A is reported as missing on the destination side.
			if (m_SrcPous.Count > leftIndex)
			{
				leftElement = m_SrcPous[leftIndex];
			}

			if (m_DstPous.Count > rightIndex)
			{
				rightElement = m_DstPous[rightIndex];
			}

			// どちらかが NULL の場合、抜ける
			if (null == leftElement || null == rightElement)
			{
				return (int)Status.Information;
			}

			// 対になっているか調べる
			int status = comparer.Compare(leftElement, rightElement);
			if (0 == status)
			{
				// 対になっているので比較
				return (int)Status.Success;
			}
			// 対になっていない時
			if (0 > status)
			{
				// left を進める
				rightElement = null;
			}
			else
			{
				// right を進める
				leftElement = null;
			}
			return (int)Status.Information;
		}

		/// <summary>
		/// ローカルラベルでの比較
		/// </summary>
		/// <param name="leftIndex"></param>
		/// <param name="rightIndex"></param>
		/// <param name="comparer"></param>
		/// <param name="leftElement"></param>
		/// <param name="rightElement"></param>
		/// <returns></returns>
		protected int GetLabelElementPair(int leftIndex, int rightIndex, IComparer<IElement> comparer, ref IElement leftElement, ref IElement rightElement)
		{
			// Same merge step for labels, ordered by owning POU name, using the POU loop's
			// indexes; when an index is past the end of a label list, the element left there by
			// the POU step stays in place.
			if (m_SrcLabels.Count > leftIndex)
			{
				leftElement = m_SrcLabels[leftIndex];
			}

			if (m_DstLabels.Count > rightIndex)
			{
				rightElement = m_DstLabels[rightIndex];
			}

			// どちらかが NULL の場合、抜ける
			if (null == leftElement || null == rightElement)
			{
				return (int)Status.Information;
			}

			// 対になっているか調べる
			int status = comparer.Compare(leftElement, rightElement);
			if (0 == status)
			{
				// 対になっているので比較
				return (int)Status.Success;
			}
			// 対になっていない時
			if (0 > status)
			{
				// left を進める
				rightElement = null;
			}
			else
			{
				// right を進める
				leftElement = null;
			}
			return (int)Status.Information;
		}

		/// <summary>
		/// 型ごとのコンパレーターを返します
		/// </summary>
		/// <param name="type"></param>
		/// <param name="info"></param>
		/// <returns></returns>
		protected IComparer GetComparer(uint type, object info)
		{
			// info is cast to the ResultRelationFinder delegate and asked for the comparer service
			// name for this type; a failed ProvideService gives null instead of any out value it
			// left.
			IComparer comp = null;
			ResultRelationFinder finder = info as ResultRelationFinder;
			uint unused = 0;
			string comparerName = null;
			string comparerPath = null;

			finder(type, "comparison", ref unused, ref comparerName, ref comparerPath);

			if (!(new ServiceProvider().ProvideService<IComparer>(out comp, comparerName)))
			{
				comp = null;
			}

			return comp;
		}

		/// <summary>
		/// Appends one row for a POU pair, creating the list if null. The type label prefers
		/// program when either side is a program POU, then FB/FUN, and falls back to program. Each
		/// side goes through GetTargetElementInPou; the row stores that target's id in hex but the
		/// POU's own name. A side with no target gets id 0, an empty name and an absence status; a
		/// row with both sides present has no ResultStatus key.
		/// </summary>
		protected void GetResultInfo(IElement left, IElement right, PouElementComparer comparer, ref List<Dictionary<string, string>> resList)
		{
			if (null == resList)
			{
				resList = new List<Dictionary<string, string>>();
			}
			Dictionary<string, string> resDictionary = new Dictionary<string, string>();

			// 表示名少し変更
			if (this.IsKindOfPrgPou(left) || this.IsKindOfPrgPou(right))
			{
				resDictionary.Add("TypeStringId", StringID.IDS_COMMON_PROGRAM.ToString());
			}
			else if (this.IsKindOfFbFunPou(left) || this.IsKindOfFbFunPou(right))
			{
				resDictionary.Add("TypeStringId", StringID.IDS_COMMON_FB_FUN.ToString());
			}
			else
			{
				resDictionary.Add("TypeStringId", StringID.IDS_COMMON_PROGRAM.ToString());
			}

			// 右側からNULLの時は通信回線側の情報セットする
			IElement rightElement = this.GetTargetElementInPou(right);
			string rightTargetName = (null != rightElement) ? right.Name : "";
			IElement leftElement = this.GetTargetElementInPou(left);
			string leftTargetName = (null != leftElement) ? left.Name : "";
			if (null == leftElement)
			{
				resDictionary.Add("SrcElementId", "0");
				resDictionary.Add("SrcDataName", "");
				resDictionary.Add("DestElementId", rightElement.Id.ToString("X"));
				resDictionary.Add("DstDataName", rightTargetName);
				resDictionary.Add("ResultStatus", ((int)Status.InformationTargetIsAbsentInConnect).ToString());
			}
			else if (null == rightElement)
			{
				resDictionary.Add("SrcElementId", leftElement.Id.ToString("X"));
				resDictionary.Add("SrcDataName", leftTargetName);
				resDictionary.Add("DestElementId", "0");
				resDictionary.Add("DstDataName", "");
				resDictionary.Add("ResultStatus", ((int)Status.InformationTargetIsAbsentInDisconnect).ToString());
			}
			else
			{
				resDictionary.Add("SrcElementId", leftElement.Id.ToString("X"));
				resDictionary.Add("SrcDataName", leftTargetName);
				resDictionary.Add("DestElementId", rightElement.Id.ToString("X"));
				resDictionary.Add("DstDataName", rightTargetName);
			}

			resList.Add(resDictionary);
		}
		/// <summary>
		/// Label version of the row: ids are the labels' own, data names are their parent POUs'
		/// names, and the absence checks test the labels themselves rather than a resolved target.
		/// </summary>
		protected void GetResultInfo(IElement left, IElement right, LabelElementComparer comparer, ref List<Dictionary<string, string>> resList)
		{
			if (null == resList)
			{
				resList = new List<Dictionary<string, string>>();
			}
			Dictionary<string, string> resDictionary = new Dictionary<string, string>();

			// 表示名少し変更
			if (this.IsKindOfPrgPou(left) || this.IsKindOfPrgPou(right))
			{
				resDictionary.Add("TypeStringId", StringID.IDS_COMMON_PROGRAM_LOCAL_LABEL.ToString());
			}
			else if (this.IsKindOfFbFunPou(left) || this.IsKindOfFbFunPou(right))
			{
				resDictionary.Add("TypeStringId", StringID.IDS_COMMON_FB_FUN_LOCAL_LABEL.ToString());
			}
			else
			{
				resDictionary.Add("TypeStringId", StringID.IDS_COMMON_PROGRAM_LOCAL_LABEL.ToString());
			}

			// 右側からNULLの時は通信回線側の情報セットする
			string rightTargetName = (null != right) ? right.Parent.Name : "";
			string leftTargetName = (null != left) ? left.Parent.Name : "";
			if (null == left)
			{
				resDictionary.Add("SrcElementId", "0");
				resDictionary.Add("SrcDataName", "");
				resDictionary.Add("DestElementId", right.Id.ToString("X"));
				resDictionary.Add("DstDataName", rightTargetName);
				resDictionary.Add("ResultStatus", ((int)Status.InformationTargetIsAbsentInConnect).ToString());
			}
			else if (null == right)
			{
				resDictionary.Add("SrcElementId", left.Id.ToString("X"));
				resDictionary.Add("SrcDataName", leftTargetName);
				resDictionary.Add("DestElementId", "0");
				resDictionary.Add("DstDataName", "");
				resDictionary.Add("ResultStatus", ((int)Status.InformationTargetIsAbsentInDisconnect).ToString());
			}
			else
			{
				resDictionary.Add("SrcElementId", left.Id.ToString("X"));
				resDictionary.Add("SrcDataName", leftTargetName);
				resDictionary.Add("DestElementId", right.Id.ToString("X"));
				resDictionary.Add("DstDataName", rightTargetName);
			}

			resList.Add(resDictionary);
		}

		/// <summary>
		/// Returns Information in direct mode when POU counts differ; otherwise sorts and merges
		/// both sides, comparing or recording rows per pass, and returns Canceled, Failure, a
		/// summarized decisive result, a summarized remark or Success.
		/// </summary>
		private int MakePouResultList(object info, List<Dictionary<string, string>> resList)
		{
			// クライアント合否の場合、数が違っても結果リストの作成を行う
			if (null == m_ListResult && m_SrcPous.Count != m_DstPous.Count)
			{
				return (int)Status.Information;
			}
			IComparer comparer = null;
			IComparer localLabelComparer = null;

			int? compareResult = null;
			int? validResult = null;

			// If either side has no POUs, one placeholder row with zero ids and Comment status
			// stands for the whole file, and labels are not examined.
			if (0 == m_SrcPous.Count || 0 == m_DstPous.Count)
			{
				Dictionary<string, string> resDictionary = new Dictionary<string, string>();

				resDictionary.Add("SrcElementId", "0");
				resDictionary.Add("SrcDataName", string.Empty);
				resDictionary.Add("DestElementId", "0");
				resDictionary.Add("DstDataName", string.Empty);
				resDictionary.Add("TypeStringId", string.Empty);
				resDictionary.Add("ResultStatus", ((int)Status.Comment).ToString());

				resList.Add(resDictionary);

				// 何れかのセットに不足がある場合は比較不能として終了。
				return (int)Status.Success;
			}

			comparer = null;
			localLabelComparer = null;

			//ここで、ソートする
			PouElementComparer comp = new PouElementComparer();
			// Both sides must be sorted with the same comparers used by the pair steps, or the
			// merge loop would pair items out of order.
			m_SrcPous.Sort(comp);
			m_DstPous.Sort(comp);
			//ローカルラベルのソート

			LabelElementComparer localLabelComp = new LabelElementComparer();
			m_SrcLabels.Sort(localLabelComp);
			m_DstLabels.Sort(localLabelComp);

			// 比較処理
			for (int leftIndex = 0, rightIndex = 0; leftIndex < m_SrcPous.Count || rightIndex < m_DstPous.Count; )
			{
				// Each pass does one POU step and one label step, then advances whichever sides
				// are still set. Cancellation is checked once per pass. Example: source A, C
				// against destination B, C takes three passes: A alone, B alone, then C with C.
				if (this.CheckStopStatus())
				{
					return (int)Status.Canceled;
				}
				IElement leftElement = null;
				IElement rightElement = null;
				{
					// ＰＯＵの比較準備
					int nResult = GetElementPair(leftIndex, rightIndex, comp, ref leftElement, ref rightElement);
					// Neither side set ends the run with Failure.
					if (null == leftElement && null == rightElement)
					{
						return (int)Status.Failure;
					}

					if (null == m_ListResult)
					{
						// 比較本体
						if ((int)Status.Success == nResult)
						{
							// Matched POUs are swapped for their target elements before
							// comparison, and the comparer is chosen by the left target's type.
							leftElement = GetTargetElementInPou(leftElement);
							rightElement = GetTargetElementInPou(rightElement);

							// 対象が取得できる場合は比較実施
							if (this.GetCompareObjects(info, leftElement.Type, ref comparer))
							{
								nResult = comparer.CompareSimple(leftElement.Id, rightElement.Id, info);
							}
							else
							{
								nResult = (int)Status.Failure;
							}

							// The first result outside the Information category ends the whole run
							// at once with its summarized value; Information results only keep the
							// first one with a remark, for the final return.
							if ((int)Status.Category.Information != Status.ToCategory(Status.Summalize(nResult)))
							{
								if (null == compareResult)
								{
									compareResult = (int)nResult;
								}
							}
							else
							{
								if (Status.HasRemark(nResult) && null == validResult)
								{
									validResult = (int)nResult;
								}
							}
						}

						// ２つ以上合否判定があった場合、サマライズをして返す。
						if (null != compareResult)
						{
							return (int)Status.Summalize((int)compareResult);
						}
					}
					else
					{
						// ＰＯＵへの参照テーブル
						GetResultInfo(leftElement, rightElement, comp, ref resList);
					}
				}

				{
					// ローカルラベルの比較準備
					int nResult = GetLabelElementPair(leftIndex, rightIndex, localLabelComp, ref leftElement, ref rightElement);
					// The label step got leftElement and rightElement by ref from the POU step, so
					// any side it did not overwrite still holds the POU step's element.
					if (null == leftElement && null == rightElement)
					{
						return (int)Status.Failure;
					}

					if (null == m_ListResult)
					{
						// 比較本体
						if ((int)Status.Success == nResult)
						{
							// 対象が取得できる場合は比較実施
							if (this.GetCompareObjects(info, leftElement.Type, ref localLabelComparer))
							{
								nResult = localLabelComparer.CompareSimple(leftElement.Id, rightElement.Id, info);
							}
							else
							{
								nResult = (int)Status.Failure;
							}

							if ((int)Status.Category.Information != Status.ToCategory(Status.Summalize(nResult)))
							{
								if (null == compareResult)
								{
									compareResult = (int)nResult;
								}
							}
							else
							{
								if (Status.HasRemark(nResult) && null == validResult)
								{
									validResult = (int)nResult;
								}
							}
						}

						// ２つ以上合否判定があった場合、サマライズをして返す。
						if (null != compareResult)
						{
							return (int)Status.Summalize((int)compareResult);
						}
					}
					else
					{
						// ローカルラベルへの参照テーブル
						GetResultInfo(leftElement, rightElement, localLabelComp, ref resList);
					}
				}

				// 対になっていた場合には進める
				if (null != leftElement)
				{
					// Indexes move on from what the label step left set, so when the label step
					// clears a side, that side's POU index waits too.
					leftIndex++;
				}

				if (null != rightElement)
				{
					rightIndex++;
				}
			}

			// 以下は結果リスト作成の場合(リモート合否判定)
			// 比較結果がerrorであれば、結果を返す
			if (null == compareResult)
			{
				// リモート合否の場合、結果リスト作成結果がerrorの場合はsuccessを返す
				if (null == validResult)
				{
					// After a full walk with no decisive result: Success if no remark was seen,
					// otherwise the first remarked result, summarized.
					return (int)Status.Success;
				}
				else
				{
					return (int)Status.Summalize((int)validResult);	// 結果リスト作成結果がerrorの場合はそれを返す
				}
			}
			else
			{
				return (int)Status.Summalize((int)compareResult);	// 比較結果がerrorの場合はそれを返す
			}
		}

		/// <summary>
		/// POUに属するLadder、ST、IL、ファンクションを含む要素から該当要素を取得
		/// </summary>
		/// <param name="ElementID"></param>
		/// <returns></returns>
		private IPou GetPouElement(ulong ElementID)
		{
			// Returns the element if it is a POU, otherwise its parent if that is a POU, else
			// null; only one level up is checked.
			IPou pou = null;

			using (EntityProvider prov = new EntityProvider())
			{
				IElement foundElement = prov.FindElement(ElementID);
				if (null != foundElement)
				{
					pou = foundElement as IPou;
					if (null == pou)
					{
						pou = foundElement.Parent as IPou;
					}
				}
			}

			return pou;
		}

		/// <summary>
		/// 種類を返す(プログラムかどうか)
		/// </summary>
		private bool IsKindOfPrgPou(IElement e)
		{
			// A local label is judged by its parent POU; a null or non-POU element gives false, so
			// a missing side in GetResultInfo just yields false.
			using (EntityProvider prov = new EntityProvider())
			{
				bool bRes = false;

				// ローカルラベルの場合は親を対象とする
				IElement elem = e;
				if (e is ILocalLabel)
				{
					elem = e.Parent;
				}
				if (elem is IPou)
				{
					elem = elem as IPou;
					bRes = prov.IsDerived(elem.Type, Project.Types.PrgPou);
				}
				return bRes;
			}
		}
		/// <summary>
		/// 種類を返す(FB FUN)
		/// </summary>
		private bool IsKindOfFbFunPou(IElement e)
		{
			// Same test as IsKindOfPrgPou, but true when the POU type derives from FbPou or
			// FunPou.
			using (EntityProvider prov = new EntityProvider())
			{
				bool bRes = false;

				// ローカルラベルの場合は親を対象とする
				IElement elem = e;
				if (e is ILocalLabel)
				{
					elem = e.Parent;
				}
				if (elem is IPou)
				{
					elem = elem as IPou;
					bRes = prov.IsDerived(elem.Type, Project.Types.FbPou) || prov.IsDerived(elem.Type, Project.Types.FunPou);
				}
				return bRes;
			}
		}

		#endregion

		#region Comparer

		/// <summary>
		/// Ordinal, case-insensitive name order; the sort and GetElementPair rely on this same
		/// ordering.
		/// </summary>
		protected class PouElementComparer : IComparer<IElement>
		{
			public int Compare(IElement x, IElement y)
			{
				return string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase);
			}
		}

		/// <summary>
		/// Orders labels by parent name, so all labels under one POU compare equal; List.Sort is
		/// not stable, so their order among themselves is not fixed.
		/// </summary>
		protected class LabelElementComparer : IComparer<IElement>
		{
			public int Compare(IElement x, IElement y)
			{
				return string.Compare(x.Parent.Name, y.Parent.Name, StringComparison.OrdinalIgnoreCase);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// A missing common option counts as skipping; otherwise the
		/// OnlineSkipProgramFbFunComparison entry decides.
		/// </summary>
		protected bool SkipProgramFbFunComparison
		{
			get
			{
				IOption option = this.GetCommonOption();
				return (null == option) ? (true) : option["OnlineSkipProgramFbFunComparison"];
			}
		}

		/// <summary>
		/// Returns null when the named root is absent or its first ladder option descendant is not
		/// an ILadderOption.
		/// </summary>
		protected ILadderOption GetLadderOption(string szRootName)
		{
			using (EntityProvider prov = new EntityProvider())
			{
				IRoot root = prov.FindRoot(szRootName);
				if (null == root)
				{
					return null;
				}
				return ((IElement)root).FindFirstDescendant(Option.Types.LadderOption) as ILadderOption;
			}
		}

		#endregion
	}
}
