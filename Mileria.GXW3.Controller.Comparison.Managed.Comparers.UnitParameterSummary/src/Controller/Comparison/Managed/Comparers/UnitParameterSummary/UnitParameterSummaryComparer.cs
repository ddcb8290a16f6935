/*
 * Compares the unit-parameter summaries under two unit folders and reports either a single status
 * or a list of paired rows. CollectUnitElements gathers each folder's child units whose types are
 * listed in the comparison table under three comparer names. It pairs each unit with a display
 * name from GetDispUnitName and sorts the pairs by that name, ignoring case. CompareSimple walks
 * the two sorted lists position by position and hands each pair to a per-type comparer that the
 * finder delegate names. PrepareForCompare instead merges the lists into matched and one-sided
 * rows and stores them on the result element. Both paths first check with IsComparable that both
 * elements exist, then collect the source before the destination, and dispose the shared DB
 * accessor only after both collections.
 */
using System;
using System.Collections.Generic;

#region Namespace to Use
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.UnitParameter;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
#endregion

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.UnitParameterSummary
{
    /// <summary>
    /// ユニットパラメータ一覧の比較を行うクラス
    /// </summary>
    public class UnitParameterSummaryComparer : SupportComparisonProgress, IComparer, IService, IVersionable
    {
        // バージョン情報
        public Version InstanceVersion { get { return this._instVersion; } }
        // サポートする最低のプロジェクトアプリケーションバージョン
        public Version MinAppVersion { get { return this._minAppVersion; } }
        // サポートする最大のプロジェクトアプリケーションバージョン
        public Version MaxAppVersion { get { return this._maxAppVersion; } }
        // バージョン情報
        protected Version _instVersion = new Version(1, 0, 100, 0);
        // サポートする最低のプロジェクトアプリケーションバージョン(-1は無効値)
        protected Version _minAppVersion = new Version(-1, -1, -1, -1);
        // サポートする最大のプロジェクトアプリケーションバージョン(-1は無効値)
        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);
        /// <summary>
        /// Marks the missing side of a pair in MakeCompareResultList; -1 can never be a valid list
        /// index.
        /// </summary>
        public static int NoMatchIndex = -1;
        /// <summary>
        /// Written as the element id of a row side that has no unit, giving "0".
        /// </summary>
        public static int ElementNoId = 0;
        /// <summary>
        /// Table name passed both to GetElementTypeList and to the finder delegate, so type lookup
        /// and comparer lookup read the same table.
        /// </summary>
        protected string ComparisonTable = "comparison";
        /// <summary>
        /// This and the next two names select which element types CollectUnitElements gathers from
        /// the comparison table.
        /// </summary>
        public static string UnitParamComparer = "IUnitParameterDataComparer";
        public static string AdapterParamComparer = "IAdapterDataComparer";
        public static string HighSpeedIOAdditionParamComparer = "IHighSpeedIOAdditionDataComparer";
        /// <summary>
        /// Shared by every CollectUnitElements call on this instance; callers dispose it only after
        /// both folders have been collected.
        /// </summary>
        private ComparisonDBAccessor m_DBAccessor = new ComparisonDBAccessor();

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="srcElementID">比較元に対するElementのID</param>
        /// <param name="dstElementID">比較先に対するElementのID</param>
        /// <returns>比較結果ステータス</returns>
        public int CompareSimple(ulong srcElementID,ulong dstElementID,object info)
        {
            // Starts at None; IsComparable overwrites it when either element is missing.
            int rtn = (int)ComparisonResultInfo.ResultStatus.None;
            // Example: the source is found but the destination is not, so OutOfSrc is returned
            // without collecting any units.
            if (!IsComparable(srcElementID, dstElementID, ref rtn))
            {
                return rtn;
            }

            // Both lists come back sorted by display name ignoring case, and the index-wise
            // comparison in the overload depends on that order.
            List<Tuple<string, IElement>> srcUnitElementList = CollectUnitElements(srcElementID);
            List<Tuple<string, IElement>> dstUnitElementList = CollectUnitElements(dstElementID);
            // Disposed only here, because both collection calls read their type lists through the
            // same accessor.
            m_DBAccessor.Dispose();

            // Two folders with no comparable units count as Equal without consulting the finder.
            if (srcUnitElementList.Count == 0 && dstUnitElementList.Count == 0)
            {
                return (int)ComparisonResultInfo.ResultStatus.Equal;
            }

            // The cast yields null for any info that is not a ResultRelationFinder; the overload
            // calls the finder once for each pair of units.
            ResultRelationFinder finder = info as ResultRelationFinder;

            return CompareSimple(srcUnitElementList, dstUnitElementList, finder);
        }

        public int CompareDetail(ulong id)
        {
            // Returns Equal for any id without looking anything up.
            return (int)ComparisonResultInfo.ResultStatus.Equal;
        }

        /// <summary>
        /// 比較対象の取得
        /// </summary>
        /// <param name="resultElmID">比較結果のElementのID</param>
        /// <param name="info">付加情報</param>
        public void PrepareForCompare(ulong resultElmID, object info)
        {
            // This provider serves only the result-element lookup; IsComparable and
            // CollectUnitElements open their own providers.
            using(EntityProvider entityProvider = new EntityProvider())
            {
                // Any element that is not an IListResult ends the call silently and leaves no
                // result list.
                IListResult resultElm = entityProvider.FindElement(resultElmID) as IListResult;
                if (null == resultElm)
                {
                    return;
                }

                int rtn = (int)ComparisonResultInfo.ResultStatus.None;
                // When either side is missing, the status is discarded and the result element is
                // left unchanged.
                if (!IsComparable(resultElm.SrcId, resultElm.DestId, ref rtn))
                {
                    return;
                }

                List<Tuple<string, IElement>> srcUnitElementList = CollectUnitElements(resultElm.SrcId);
                List<Tuple<string, IElement>> dstUnitElementList = CollectUnitElements(resultElm.DestId);
                m_DBAccessor.Dispose();

                // MakeCompareResultList fills this with one dictionary per row before it is handed
                // to the result element.
                List<Dictionary<string, string>> resultList = new List<Dictionary<string, string>>();
                MakeCompareResultList(srcUnitElementList, dstUnitElementList, resultList);

                resultElm.SetResultList(resultList);
            }
        }

        /// <summary>
        /// 子要素に詳細画面が存在するかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasChildPage()
        {
            return true;
        }

        /// <summary>
        /// Returns (display name, element) pairs for the folder's children, sorted by name ignoring
        /// case; an unknown folder id yields an empty list.
        /// </summary>
        protected virtual List<Tuple<string, IElement>> CollectUnitElements(ulong unitFolderId)
        {
            List<Tuple<string, IElement>> elements = new List<Tuple<string, IElement>>();
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IHWInfoProvider hwInfo;
                ServiceProvider serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService(out hwInfo);
                // A value of 1 here both drops ParameterGenericAdpFolder elements below and
                // switches GetDispUnitName to its slot-based naming.
                int unitParamUsePcTable = hwInfo.GetSupportInfo(1UL, 26300UL);
                // ユニットフォルダの下にすべてのユニットを表示する
                IElement unitFolder = entityProvider.FindElement(unitFolderId);
                if (null == unitFolder)
                {
                    return elements;
                }
                List<uint> typeList = new List<uint>();
                // Each call appends into the same typeList through ref, so the types of all three
                // comparer names accumulate; a type listed under several names appears more than
                // once.
                m_DBAccessor.GetElementTypeList(ComparisonTable, UnitParamComparer, ref typeList);
                m_DBAccessor.GetElementTypeList(ComparisonTable, AdapterParamComparer, ref typeList);
                m_DBAccessor.GetElementTypeList(ComparisonTable, HighSpeedIOAdditionParamComparer, ref typeList);

                // The set collapses elements returned again for repeated types, so each element is
                // considered only once.
                HashSet<IElement> UnitInfoSet = new HashSet<IElement>();
                foreach (uint elementType in typeList)
                {
                    IElement[] unitInfoList = unitFolder.FindChildren(elementType);
                    UnitInfoSet.UnionWith(unitInfoList);
                }
                // Matching elements are gathered into a second set first, because removing from a
                // HashSet while enumerating it throws.
                if (1 == unitParamUsePcTable)
                {
                    HashSet<IElement> UnitInfoSet2 = new HashSet<IElement>();
                    foreach (IElement elm in UnitInfoSet)
                    {
                        if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterGenericAdpFolder == elm.Type)
                        {
                            UnitInfoSet2.Add(elm);
                        }
                    }
                    foreach (IElement elm in UnitInfoSet2)
                    {
                        UnitInfoSet.Remove(elm);
                    }
                }
                foreach (IElement elm in UnitInfoSet)
                {
                    IProjectData projectData = elm as IProjectData;
                    // Elements that are not IProjectData, or whose CompareView is false, are
                    // dropped silently.
                    if (null != projectData && projectData.CompareView)
                    {
                        // The name can be empty (see GetDispUnitName), and empty names sort first.
                        string name = GetDispUnitName(elm);
                        elements.Add(new Tuple<string, IElement>(name, elm));
                    }
                }
                // Uses the same case-insensitive ordinal comparison as CompareSimple and
                // MakeCompareResultList, whose walks assume this order.
                elements.Sort((x, y) => string.Compare(x.Item1, y.Item1, StringComparison.OrdinalIgnoreCase));
            }

            return elements;
        }
        
        /// <summary>
        /// Builds the label from the element name up to its first '@', prefixed by slot or I/O
        /// number. It returns empty when the element is null, the name lacks '@', there is no
        /// ParameterInfo descendant, or the flag is 1 and the type matches none of the listed
        /// types.
        /// </summary>
        protected virtual string GetDispUnitName(IElement element)
        {
            IHWInfoProvider hwInfo;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfo);
            int unitParamUsePcTable = hwInfo.GetSupportInfo(1UL, 26300UL);

            string DisplayUnitName = "";
            if (null == element)
            {
                return DisplayUnitName;
            }
            // Example: "Module@x" gives Name "Module".
            int AtPosIndex = element.Name.IndexOf("@");
            if (0 > AtPosIndex)
            {
                return DisplayUnitName;
            }
            string Name = element.Name.Substring(0, AtPosIndex);

            IParameterInfo ParameterInfo = element.FindFirstDescendant(Project.Types.ParameterInfo) as IParameterInfo;
            if (null == ParameterInfo)
            {
                return DisplayUnitName;
            }
            if (1 == unitParamUsePcTable)
            {
                if (Project.Types.ParameterMELSECNETUnitInfoFXV == ParameterInfo.Type
                    || Project.Types.IntelliUnitModuleFXV == ParameterInfo.Type)
                {
                    uint slotNo = ParameterInfo.GetSlotNo();
                    // Example: slot 2 with I/O 0x1A gives "2[U1A]:Module"; X2 pads to at least two
                    // hex digits.
                    string ModuleIONoString = "[U" + string.Format("{0:X2}", ParameterInfo.GetIONo()) + "]";
                    DisplayUnitName = slotNo.ToString() + ModuleIONoString + ":" + Name;
                }
                else if (Project.Types.CommunicationAdpInfo == ParameterInfo.Type
                    || Project.Types.AnalogInputAdpInfo == ParameterInfo.Type
                    || Project.Types.AnalogOutputAdpInfo == ParameterInfo.Type)
                {
                    // Adapter types take an "ADP" prefix, for example slot 1 gives "ADP1:Module".
                    DisplayUnitName = "ADP" + ParameterInfo.GetSlotNo().ToString() + ":" + Name;
                }
                else if (Project.Types.HighSpeedIOAddition == ParameterInfo.Type)
                {
                    DisplayUnitName = ParameterInfo.GetSlotNo().ToString() + ":" + Name;
                }
            }
            else
            {
                // This mode ignores the slot, so I/O 0x20 gives "0020:Module".
                DisplayUnitName = string.Format("{0:X4}", ParameterInfo.GetIONo()) + ":" + Name;
            }

            return DisplayUnitName;
        }

        /// <summary>
        /// Positional comparison that returns Unequal at the first difference; it is correct only
        /// because both lists were sorted by the same name comparison.
        /// </summary>
        protected int CompareSimple(List<Tuple<string, IElement>> srcElementList, List<Tuple<string, IElement>> dstElementList, ResultRelationFinder finder)
        {
            // Differing counts decide Unequal before any stop check or per-unit comparison.
            if (srcElementList.Count != dstElementList.Count)
            {
                return (int)ComparisonResultInfo.ResultStatus.Unequal;
            }

            for (int i = 0; i < srcElementList.Count; i++)
            {
                // The stop request is checked before each pair, so a stop is honoured between unit
                // comparisons and reported as Stop.
                if (base.CheckStopStatus())
                {
                    return (int)ComparisonResultInfo.ResultStatus.Stop;
                }

                int nameResult = string.Compare(srcElementList[i].Item1, dstElementList[i].Item1, StringComparison.OrdinalIgnoreCase);
                if (0 != nameResult)
                {
                    return (int)ComparisonResultInfo.ResultStatus.Unequal;
                }

                if (srcElementList[i].Item2.Type != dstElementList[i].Item2.Type)
                {
                    return (int)ComparisonResultInfo.ResultStatus.Unequal;
                }

                uint elementType = 0;
                string unitComparerName = null;
                string resultDialogName = null;
                // The finder maps the element type to a comparer service name through the
                // comparison table; elementType and resultDialogName are filled but not read here.
                finder(srcElementList[i].Item2.Type, ComparisonTable, ref elementType, ref unitComparerName, ref resultDialogName);
                IComparer comparer;
                ServiceProvider serviceProvider = new ServiceProvider();
                // If no comparer resolves, compRtn is None, which is not Equal, so the summary
                // becomes Unequal. The nested comparer receives the same finder.
                int compRtn = (serviceProvider.ProvideService(out comparer, unitComparerName) && null != comparer) ? comparer.CompareSimple(srcElementList[i].Item2.Id, dstElementList[i].Item2.Id, finder) : (int)ComparisonResultInfo.ResultStatus.None;

                if ((int)ComparisonResultInfo.ResultStatus.Equal != compRtn)
                {
                    return (int)ComparisonResultInfo.ResultStatus.Unequal;
                }
            }

            return (int)ComparisonResultInfo.ResultStatus.Equal;
        }

        /// <summary>
        /// Merges two name-sorted lists in one pass into index pairs, using NoMatchIndex for the
        /// side that has no counterpart, then turns each pair into a result row.
        /// </summary>
        protected void MakeCompareResultList(List<Tuple<string, IElement>> srcElements, List<Tuple<string, IElement>> dstElements, List<Dictionary<string, string>> resultList)
        {
            List<Tuple<int, int>> compareResult = new List<Tuple<int, int>>();
            int i = 0;
            int j = 0;
            while (i < srcElements.Count && j < dstElements.Count)
            {
                // Example: source [A, C] and destination [B, C]: A < B gives (0,-1), C > B gives
                // (-1,0), and C = C gives (1,1).
                int nameResult = string.Compare(srcElements[i].Item1, dstElements[j].Item1, StringComparison.OrdinalIgnoreCase);
                if (0 == nameResult)
                {
                    IProjectData srcProjectData = srcElements[i].Item2 as IProjectData;
                    IProjectData dstProjectData = dstElements[j].Item2 as IProjectData;
                    // A same-named unit with a different FunctionMode emits only the source as
                    // unmatched. The destination item stays at j and is compared with the next
                    // source item, ending as a one-sided row if nothing later matches.
                    if (srcProjectData.FunctionMode == dstProjectData.FunctionMode)
                    {
                        compareResult.Add(new Tuple<int, int>(i, j));
                        i++;
                        j++;
                    }
                    else
                    {
                        compareResult.Add(new Tuple<int, int>(i, NoMatchIndex));
                        i++;
                    }
                }
                else if (0 > nameResult)
                {
                    compareResult.Add(new Tuple<int, int>(i, NoMatchIndex));
                    i++;
                }
                else
                {
                    compareResult.Add(new Tuple<int, int>(NoMatchIndex, j));
                    j++;
                }
            }

            // Once one list is exhausted, the remainder of the other is appended as one-sided
            // rows.
            while (i < srcElements.Count)
            {
                compareResult.Add(new Tuple<int, int>(i, NoMatchIndex));
                i++;
            }
            while (j < dstElements.Count)
            {
                compareResult.Add(new Tuple<int, int>(NoMatchIndex, j));
                j++;
            }
            // When both lists are empty, a single OutOfComparison placeholder row with an empty
            // type string is added, so the result list is never empty.
            if (0 == compareResult.Count)
            {
                Dictionary<string, string> resultData1 = new Dictionary<string, string>();
                resultData1["SrcElementId"] = ElementNoId.ToString();
                resultData1["SrcDataName"] = string.Empty;
                resultData1["DestElementId"] = ElementNoId.ToString();
                resultData1["DstDataName"] = string.Empty;
                resultData1["TypeStringId"] = string.Empty;
                resultData1["ResultStatus"] = ((int)ComparisonResultInfo.ResultStatus.OutOfComparison).ToString();
                resultList.Add(resultData1);
            }
            foreach (Tuple<int, int> rslt in compareResult)
            {
                Dictionary<string, string> resultData = new Dictionary<string, string>();
                // These defaults stand for a missing side and are overwritten for each side that
                // is present. Unlike the placeholder row, these rows carry no ResultStatus key.
                resultData["SrcElementId"] = ElementNoId.ToString();
                resultData["SrcDataName"] = string.Empty;
                resultData["DestElementId"] = ElementNoId.ToString();
                resultData["DstDataName"] = string.Empty;
                resultData["TypeStringId"] = StringID.IDS_COMMON_UNIT_VERIFY_INFORMATION.ToString();
                if (NoMatchIndex != rslt.Item1)
                {
                    // The id is written as uppercase hexadecimal with no prefix.
                    resultData["SrcElementId"] = srcElements[rslt.Item1].Item2.Id.ToString("X");
                    resultData["SrcDataName"] = srcElements[rslt.Item1].Item1;
                }
                if (NoMatchIndex != rslt.Item2)
                {
                    resultData["DestElementId"] = dstElements[rslt.Item2].Item2.Id.ToString("X");
                    resultData["DstDataName"] = dstElements[rslt.Item2].Item1;
                }
                resultList.Add(resultData);
            }
        }

        /// <summary>
        /// Returns true only when both elements exist. Otherwise the status reports None when
        /// neither is found, OutOfDest when only the source is missing, and OutOfSrc when only the
        /// destination is missing.
        /// </summary>
        protected bool IsComparable(ulong srcElementID, ulong destElementID, ref int status)
        {
            bool rtn = true;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement srcElm = entityProvider.FindElement(srcElementID);
                IElement dstElm = entityProvider.FindElement(destElementID);
                if (null == srcElm && null == dstElm)
                {
                    status = (int)ComparisonResultInfo.ResultStatus.None;
                    rtn = false;
                }
                else if (null == srcElm)
                {
                    status = (int)ComparisonResultInfo.ResultStatus.OutOfDest;
                    rtn = false;
                }
                else if (null == dstElm)
                {
                    status = (int)ComparisonResultInfo.ResultStatus.OutOfSrc;
                    rtn = false;
                }
            }
            return rtn;
        }
    }
}
