/*
 * Compares two SFC program bodies, given as element IDs, and builds the detail rows shown for the
 * pair. Both entry points first check that each ID resolves to an element. They then compare six
 * block information strings of the owning program POUs, and then the zoom bodies: the SFC body
 * itself followed by its action and transition bodies sorted by name. CompareSimple folds these
 * into one status code and hands each zoom body pair to the comparer that the ResultRelationFinder
 * names for its type. PrepareForCompare instead stores the block rows, followed by merged zoom
 * rows, on the pair result element. Each lookup opens its own EntityProvider, and the class keeps
 * no comparison state in fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.SfcSummary
{
    /// <summary>
    /// Sfcサマリーのcomparerです。
    /// </summary>
    public class SfcSummaryDataComparer : SupportComparisonProgress, IComparer, IService, AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// Codes returned by CheckZoomExist to drive the merge in MakeZoomResultList; CompareSimple
        /// also returns LeftOnly and RightOnly directly when only one side yields zoom bodies.
        /// </summary>
        public const int LeftOnly = 1;
        public const int RightOnly = 2;
        public const int Match = 3;

        /// <summary>
        /// The three version values are set once here and only exposed through the read-only
        /// properties below; nothing in this class changes them.
        /// </summary>
        protected AppEnvironment.Managed.Version _instVersion = new AppEnvironment.Managed.Version(1, 0, 100, 0);
        protected AppEnvironment.Managed.Version _minAppVersion = new AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected AppEnvironment.Managed.Version _maxAppVersion = new AppEnvironment.Managed.Version(-1, -1, -1, -1);

        public AppEnvironment.Managed.Version InstanceVersion { get { return _instVersion; } }
        public AppEnvironment.Managed.Version MinAppVersion { get { return _minAppVersion; } }
        public AppEnvironment.Managed.Version MaxAppVersion { get { return _maxAppVersion; } }

        public SfcSummaryDataComparer()
        {
        }


        /// <summary>
        /// 比較処理(簡易)を実行します。
        /// </summary>
        /// <param name="lhs">左辺要素のID</param>
        /// <param name="rhs">右辺要素のID</param>
        /// <returns>比較結果</returns>
        public int CompareSimple(ulong lhs, ulong rhs, object info)
        {
            //存在チェック
            int ret = 4;
            // ret starts at 4 and is replaced by IsComparable when a side is missing; that code is
            // then returned without any block or body comparison.
            if (!IsComparable(lhs, rhs, ref ret))
            {
                return ret;
            }

            // Both IDs exist at this point, so an empty list means the body's parent POU is not
            // SFC; the left side is checked first, so when neither side is SFC the result is
            // RightOnly.
            List<IElement> lZoomBodies = GetZoomBodies(lhs);
            List<IElement> rZoomBodies = GetZoomBodies(rhs);

            if (lZoomBodies.Count == 0)
            {
                return RightOnly;
            }
            if (rZoomBodies.Count == 0)
            {
                return LeftOnly;
            }

            //ボディ以外のブロック情報の比較を行う
            List<Dictionary<string, string>> blockInfoResultList = new List<Dictionary<string, string>>();
            // A difference in any of the six block information rows settles the result as 0 before
            // any body comparer runs.
            MakePouBlockInfoResultList(lhs, rhs, blockInfoResultList);
            foreach (Dictionary<string, string> blockInfo in blockInfoResultList)
            {
                if (blockInfo["ResultStatus"].ToInt() == 0)
                {
                    return 0;
                }
            }
            // The same finder is handed down to every per-body comparer as its info argument.
            var resultRelationFinder = info as ResultRelationFinder;
            return CompareBodies(lZoomBodies, rZoomBodies, resultRelationFinder);
        }

        /// <summary>
        /// Builds the ordered list of compared bodies for one SFC program: the given body at index
        /// 0, then every body under the same POU whose FunctionMode has the SfcAction or
        /// SfcTransition flag, sorted by name ignoring case. For example, actions named "b_act" and
        /// "A_Act" yield [sfcBody, A_Act, b_act]. Returns an empty list when the ID doesn't resolve
        /// or the parent POU's language is not SFC.
        /// </summary>
        private List<IElement> GetZoomBodies(UInt64 sfcBodyId)
        {
            List<IElement> result = new List<IElement>();
            using (var entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                var sfcBody = entityProvider.FindElement(sfcBodyId);
                if (sfcBody == null) { return result; }

                IPou pou = sfcBody.Parent as IPou;
                if (pou.LangType != POU_LANG_TYPE.SFC) { return result; }

                foreach (IElement childBody in pou.FindChildren(Project.Types.Body))
                {
                    IBody body = childBody as IBody;
                    if ((body.FunctionMode & (FunctionMode.SfcAction | FunctionMode.SfcTransition)) > 0)
                    {
                        result.Add(body);
                    }
                }

                // Sorting before the insert keeps the SFC body at index 0 regardless of its name,
                // so the SFC bodies of both sides are always paired first.
                result.Sort(delegate(IElement x, IElement y)
                {
                    return String.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase);
                });
                result.Insert(0, sfcBody);
            }
            return result;
        }

        /// <summary>
        /// Pairs bodies strictly by index, so a differing count, type or name at any position ends
        /// the comparison at once. Each pair goes to the comparer whose service name the finder
        /// returns for the element type under "second_comparison". A comparer that can't be
        /// provided counts as 4. The first result whose summarized category is not 768 is returned
        /// unchanged. Otherwise the first result carrying a remark is summarized and returned, or 3
        /// when none has one.
        /// </summary>
        private int CompareBodies(List<IElement> lhs, List<IElement> rhs, ResultRelationFinder finder)
        {
            if (lhs.Count != rhs.Count) { return 0; }

            int? remark = null;
            for (int i = 0; i < lhs.Count; i++)
            {
                // Checked once per body pair, so a stop request returns 12 between nested
                // comparisons but not during one.
                if (CheckStopStatus())
                {
                    return 12;
                }
                // A type mismatch at the same index gives the summarized code for 11, while a name
                // mismatch gives 0.
                if (lhs[i].Type != rhs[i].Type) { return Status.Summalize(11); }
                if (String.Compare(lhs[i].Name, rhs[i].Name, StringComparison.OrdinalIgnoreCase) != 0) { return 0; }
                uint categoryId = 0;
                string name = null;
                string dllname = null;
                finder(lhs[i].Type, "second_comparison", ref categoryId, ref name, ref dllname);
                IComparer comparer;
                int result = ((new ServiceProvider().ProvideService(out comparer, name)) && comparer != null) ? comparer.CompareSimple(lhs[i].Id, rhs[i].Id, finder) : 4;
                // Example: if every pair's summarized category is 768 and only the second pair has
                // a remark, the loop runs to the end and Status.Summalize of that second result is
                // returned.
                if (768 != Status.ToCategory(Status.Summalize(result)))
                { return result; }
                // Only the first remarked result is kept; later remarked results are ignored.
                if (Status.HasRemark(result) && !remark.HasValue)
                {
                    remark = result;
                }
            }

            if (!remark.HasValue)
            {
                return 3;
            }
            return Status.Summalize(remark.Value);
        }

        /// <summary>
        /// Always returns 3 without looking up id.
        /// </summary>
        public int CompareDetail(UInt64 id)
        {
            return 3;
        }

        /// <summary>
        /// Fills the result list of a pair result element: the six block information rows first,
        /// then one row per merged zoom body. If id is not an IListResult, or either side's element
        /// is missing, no list is set.
        /// </summary>
        public void PrepareForCompare(ulong id, object info)
        {
            using (var entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                var pairResult = entityProvider.FindElement(id) as Mileria.GXW3.Entity.Managed.Base.Comparison.IListResult;
                if (pairResult != null)
                {
                    int result = 4;
                    if (!IsComparable(pairResult.SrcId, pairResult.DestId, ref result))
                    {
                        return;
                    }

                    //ボディ以外のブロック情報の比較結果の作成
                    List<Dictionary<string, string>> resList = new List<Dictionary<string, string>>();
                    MakePouBlockInfoResultList(pairResult.SrcId, pairResult.DestId, resList);

                    //lhsのズームボディの作成
                    List<IElement> lZoomBodies = GetZoomBodies(pairResult.SrcId);

                    //rhsのズームボディの作成
                    List<IElement> rZoomBodies = GetZoomBodies(pairResult.DestId);

                    //比較結果をListにした物
                    MakeZoomResultList(lZoomBodies, rZoomBodies, resList);

                    pairResult.SetResultList(resList);
                }
            }
        }

        public bool HasChildPage()
        {
            return true;
        }

        /// <summary>
        /// 比較結果をリストに追加します。
        /// </summary>
        private void MakeZoomResultList(List<IElement> lZoomBodies, List<IElement> rZoomBodies, List<Dictionary<string, string>> resList)
        {
            // Merges the two lists like a sorted merge by name, ignoring case. Equal names produce
            // one paired row and advance both indexes; otherwise the side whose name sorts first
            // is emitted alone and only its index advances. Example: left [Main, A1, T1] and right
            // [Main, A1, A2] give Main/Main and A1/A1. Then "T1" sorts after "A2", so a right-only
            // A2 row follows, and finally a left-only T1 row.
            uint l_ptr = 0;
            uint r_ptr = 0;
            int number = 0;
            while (l_ptr < lZoomBodies.Count || r_ptr < rZoomBodies.Count)
            {
                // Each pass advances at least one index, so the combined count of both lists is
                // enough passes; this counter caps the loop at that number.
                if (lZoomBodies.Count + rZoomBodies.Count <= number) { break; }

                IElement lZoomBody = (l_ptr >= lZoomBodies.Count) ? null : lZoomBodies[(int)l_ptr];
                IElement rZoomBody = (r_ptr >= rZoomBodies.Count) ? null : rZoomBodies[(int)r_ptr];

                int result = CheckZoomExist(lZoomBody, rZoomBody);

                switch (result)
                {
                    case RightOnly:
                        {
                            Dictionary<string, string> row = new Dictionary<string, string>();
                            // A missing side is written as element ID "0" with an empty name;
                            // present IDs are written as uppercase hexadecimal.
                            row.Add("SrcElementId", String.Format("0"));
                            row.Add("SrcDataName", "");
                            row.Add("DestElementId", String.Format("{0:X}", rZoomBody.Id));
                            row.Add("DstDataName", rZoomBody.Name);
                            row.Add("TypeStringId", String.Format("{0}", Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_DATA_TYPE_SFC_ZOOM));
                            resList.Add(row);
                            r_ptr++;
                            break;
                        }
                    case LeftOnly:
                        {
                            Dictionary<string, string> row = new Dictionary<string, string>();
                            row.Add("SrcElementId", String.Format("{0:X}", lZoomBody.Id));
                            row.Add("SrcDataName", lZoomBody.Name);
                            row.Add("DestElementId", String.Format("0"));
                            row.Add("DstDataName", "");
                            row.Add("TypeStringId", String.Format("{0}", Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_DATA_TYPE_SFC_ZOOM));
                            resList.Add(row);
                            l_ptr++;
                            break;
                        }
                    // Paired zoom rows, like one-sided ones, carry no ResultStatus key, unlike the
                    // block information rows.
                    case Match:
                        {
                            int typeString = Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_DATA_TYPE_SFC_ZOOM;
                            Dictionary<string, string> row = new Dictionary<string, string>();
                            // The SFC body row is labelled as the program, with both data name
                            // string IDs set to the POU body text, while action and transition
                            // rows keep the zoom type label.
                            if (Project.Types.SfcBody == lZoomBody.Type)
                            {
                                typeString = Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROGRAM;

                                row.Add("SrcDataNameStringId", String.Format("{0}", Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_POU_BODY));
                                row.Add("DestDataNameStringId", String.Format("{0}", Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_POU_BODY));
                            }
                            row.Add("SrcElementId", String.Format("{0:X}", lZoomBody.Id));
                            row.Add("SrcDataName", lZoomBody.Name);
                            row.Add("DestElementId", String.Format("{0:X}", rZoomBody.Id));
                            row.Add("DstDataName", rZoomBody.Name);
                            row.Add("TypeStringId", String.Format("{0}", typeString));

                            resList.Add(row);
                            l_ptr++;
                            r_ptr++;
                            break;
                        }
                }
                number++;
            }
        }

        /// <summary>
        /// 存在するかをチェックします
        /// </summary>
        private int CheckZoomExist(IElement lZoomBody, IElement rZoomBody)
        {
            // Names are compared only when both sides exist; a missing side leaves checkResult at
            // 0 and the null checks below decide. A left name sorting after the right one means
            // the right body comes first in order and is emitted alone. MakeZoomResultList never
            // passes two nulls, because its loop stops once both indexes are past the end.
            int checkResult = (lZoomBody != null && rZoomBody != null) ? String.Compare(lZoomBody.Name, rZoomBody.Name, StringComparison.OrdinalIgnoreCase) : 0;
            if (lZoomBody == null || 0 < checkResult)
            {
                return RightOnly;
            }
            if (rZoomBody == null || 0 > checkResult)
            {
                return LeftOnly;
            }
            return Match;
        }

        /// <summary>
        /// ボディを持っているPouを取得します
        /// </summary>
        /// <param name="BodyID">ボディのエレメントID</param>
        /// <returns>エレメントが見つからない場合はnullを返します</returns>
        private IPrgPou GetPouFromBody(UInt64 BodyID)
        {
            // Also returns null when the element exists but its parent is not an IPrgPou.
            IPrgPou pou = null;
            using (var entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                IElement element = entityProvider.FindElement(BodyID);
                if (element != null)
                {
                    pou = element.Parent as IPrgPou;
                }
            }
            return pou;
        }

        /// <summary>
        /// PouのブロックI/Fを比較した結果をListにした物を返却します
        /// </summary>
        /// <param name="srcBodyID">左辺側のボディのエレメントID</param>
        /// <param name="destBodyID">右辺側のボディのエレメントID</param>
        private void MakePouBlockInfoResultList(UInt64 srcBodyID, UInt64 destBodyID, List<Dictionary<string, string>> resList)
        {
            // Produces exactly six rows in a fixed order, each pairing one block information
            // string of the two POUs; each row uses the body IDs, not the POU IDs, as its element
            // IDs.
            IPrgPou srcPou = GetPouFromBody(srcBodyID);
            IPrgPou destPou = GetPouFromBody(destBodyID);

            //ブロック先端/後端ビット
            resList.Add(CompareBlockInfo(srcPou.BlockStartEndBit,
                                            srcBodyID,
                                            destPou.BlockStartEndBit,
                                            destBodyID,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_DATA_TYPE_BLOCKINFO_BLOCK_START_END_BIT,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROP_BLOCK_START_END_BIT));

            //ステップ遷移ビット
            resList.Add(CompareBlockInfo(srcPou.StepTransitionBit,
                                            srcBodyID,
                                            destPou.StepTransitionBit,
                                            destBodyID,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_DATA_TYPE_BLOCKINFO_STEP_TRANSITION_BIT,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROP_STEP_TRANSITION_BIT));

            //ブロック停止/再開ビット
            resList.Add(CompareBlockInfo(srcPou.BlockStopRestartBit,
                                            srcBodyID,
                                            destPou.BlockStopRestartBit,
                                            destBodyID,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_DATA_TYPE_BLOCKINFO_BLOCK_STOP_RESTART_BIT,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROP_BLOCK_STOP_RESTART_BIT));

            //停止処理モードビット
            resList.Add(CompareBlockInfo(srcPou.StopModeBit,
                                            srcBodyID,
                                            destPou.StopModeBit,
                                            destBodyID,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_DATA_TYPE_BLOCKINFO_STOP_MODE_BIT,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROP_STOP_MODE_BIT));

            //ステップ間接続ビット
            resList.Add(CompareBlockInfo(srcPou.ContinuousTransitionBit,
                                            srcBodyID,
                                            destPou.ContinuousTransitionBit,
                                            destBodyID,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_DATA_TYPE_BLOCKINFO_CONTINUOUS_TRANSITION_BIT,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROP_CONTINUOUS_TRANSITION_BIT));

            //総活性ステップ数レジスタ
            resList.Add(CompareBlockInfo(srcPou.ActiveStepCountRegister,
                                            srcBodyID,
                                            destPou.ActiveStepCountRegister,
                                            destBodyID,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_DATA_TYPE_BLOCKINFO_ACTIVE_STEP_COUNT_REGISTER,
                                            Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROP_ACTIVE_STEP_COUNT_REGISTER));
        }

        /// <summary>
        /// ブロック情報を比較して結果をDictionaryにした物を返却します
        /// </summary>
        /// <param name="srcBlockInfo">左辺側のブロック情報</param>
        /// <param name="srcElementID">左辺側のエレメントID</param>
        /// <param name="detBlockInfo">右辺側のブロック情報</param>
        /// <param name="destElementID">右辺側のエレメントID</param>
        /// <param name="resId">データの名称の文字列ID</param>
        /// <returns>比較結果のDictionary</returns>
        private Dictionary<string, string> CompareBlockInfo(string srcBlockInfo, UInt64 srcElementID, string detBlockInfo, UInt64 destElementID, int resId, int jumpTargetID)
        {
            // Strings that are equal ignoring case give 3, anything else gives 0. By
            // String.Compare's ordering, two nulls count as equal, while a null against any string
            // counts as different. Example: "M100" and "m100" give 3, and "M100" and "M101" give
            // 0.
            int resultStatus = 3;
            if (String.Compare(srcBlockInfo, detBlockInfo, StringComparison.OrdinalIgnoreCase) != 0)
            {
                resultStatus = 0;
            }

            Dictionary<string, string> row = new Dictionary<string, string>();
            row.Add("SrcElementId", String.Format("{0:X}", srcElementID));
            row.Add("SrcDataName", srcBlockInfo);
            row.Add("DestElementId", String.Format("{0:X}", destElementID));
            row.Add("DstDataName", detBlockInfo);
            row.Add("TypeStringId", String.Format("{0}", resId));
            row.Add("ResultStatus", String.Format("{0}", resultStatus));
            // The jump target ID is stored as decimal text under its own key, next to the decimal
            // type string ID.
            row.Add("SfcSummaryJumpInfo", String.Format("{0}", jumpTargetID));

            return row;
        }

        /// <summary>
        /// SfcサマリーのデータかをチェックしPouを取得します。
        /// 左辺or右辺のみか
        /// </summary>
        /// <param name="srcElementID">左辺側のエレメントID</param>
        /// <param name="destElementID">右辺側のエレメントID</param>
        /// <param name="status">左辺or右辺のみの時にステータスを返却する</param>
        /// <returns>比較可能であればtrueそうでなければfalseを返却します</returns>
        private bool IsComparable(UInt64 srcElementID, UInt64 destElementID, ref int status)
        {
            // Returns true and leaves status untouched when both IDs resolve. Otherwise status
            // becomes 4 when neither resolves, 2 (RightOnly) when only the right one does, and 1
            // (LeftOnly) when only the left one does.
            bool isComparable = true;

            using (var entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement lhsElement = entityProvider.FindElement(srcElementID);
                Mileria.GXW3.Entity.Managed.Framework.IElement rhsElement = entityProvider.FindElement(destElementID);

                if (lhsElement == null && rhsElement == null)
                {
                    status = 4;
                    isComparable = false;
                }
                else if (lhsElement == null)
                {
                    status = 2;
                    isComparable = false;
                }
                else if (rhsElement == null)
                {
                    status = 1;
                    isComparable = false;
                }
            }

            return isComparable;
        }
    }
}
