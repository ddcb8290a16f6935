/*
 * Gathers ladder bodies, labels and label ids from the project tree so that the ladder editor can
 * react to deletions and label edits. It also decides how a label edit event should be followed
 * up. The GetLdBody overloads, GetLdBodys, GetGlobalLabels and GetStructureDatas each search
 * m_ProjectRoot, or a given POU, for descendants of one entity type. GetDeleteTargetPouInfo uses
 * them to find every FB block that calls a function block. The GetInstanceIds family merges label
 * id sets taken from GetRelatedLabelIdsDictionary or from the m_StructRel* fields.
 * GetLabelEventType and GetNeedFollowupFlg turn signal arguments and edit details into a follow-up
 * code.
 */
using System;
using static Module1;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resident.Managed.Base;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    //================================================================
    /// <summary>
    /// ビルド・変換情報保持クラス。
    /// </summary>
    //================================================================
    sealed partial class LadderEditor : IResident, IDisposable
    {
        //============================================================
        /// <summary>
        /// プログラムPOUの削除対象に含まれているFBが削除できない為、直前で削除してしまう。
        /// </summary>
        /// <param name="fbPou">対象POU</param>
        /// <returns>削除対象POU続く</returns>
        //============================================================
        private List<PreDeletePouInfo> GetDeleteTargetPouInfo(IFbPou fbPou)
        {
            // The returned list always holds exactly one entry, built for the given FB POU;
            // callers get a list but never more than one item.
            List<PreDeletePouInfo> preDeleteObjs = new List<PreDeletePouInfo>();
            // Takes the first LocalLabel under the FB POU, so an FB without a local label makes
            // this indexer throw before anything is recorded.
            ILocalLabel localLabel = fbPou.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel)[0] as ILocalLabel;
            PreDeletePouInfo ret = new PreDeletePouInfo(fbPou.Id, localLabel.Id);
            preDeleteObjs.Add(ret);

            // Overload resolution picks the IFbPou overload. It returns project-wide bodies,
            // leaving out those owned by a function POU and those owned by this FB itself.
            List<ILdBody> ldbodys = this.GetLdBody(fbPou);

            // ツールの生成
            // ラダー編集データベース
            AbstractLabelDatabase reader = null;

            foreach (var ldBody in ldbodys)
            {
                // The connection is opened per body and disposed at the end of each iteration, so
                // the database work for one body never overlaps another.
                using (SafeConnection projConnector = new SafeConnection(ldBody, false, (int)GetCurrentThreadId()))
                {
                    // The same reader variable is reassigned for every body; after the loop it
                    // refers to the last body's label database.
                    this.CreateOrGetEntityLabelDatabase(ldBody, out reader);
                    new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter(ldBody.Id, reader);
                    // Only blocks that use the FB's name are scanned; of those, only FB-type
                    // blocks go into DeleteRequest.
                    foreach (var block in ldBody.GetBlocksInUseFunctionName(fbPou.Name))
                    {
                        if (block.BlockType == (int)BlockType.FB)
                        {
                            // DeleteRequest groups block ids by body id. The first hit for a body
                            // creates its list and later hits append, so a body with blocks 7 and
                            // 9 ends up as {bodyId: [7, 9]}.
                            if (!ret.DeleteRequest.ContainsKey(ldBody.Id))
                            {
                                ret.DeleteRequest.Add(ldBody.Id, new List<Id> { block.Id });
                            }
                            else
                            {
                                ret.DeleteRequest[ldBody.Id].Add(block.Id);
                            }
                        }
                    }
                }
            }
            // Keeps this instance reachable until the loop has finished, so it cannot be collected
            // while the connections above are still in use.
            GC.KeepAlive(this);

            // If no body uses the FB, DeleteRequest stays empty but the entry is still returned.
            return preDeleteObjs;

        }

        //===============================================================
        /// <summary>
        ///  取得指定PRG對象下的LadderBody
        /// </summary>
        /// <param name="iPrg">PRG對象</param>
        /// <returns>LadderBody清單</returns>
        //===============================================================
        private List<ILdBody> GetLdBody(IPrgPou iPrg)
        {
            List<ILdBody> LadderBodys = new List<ILdBody>();
            // Unlike the other overloads, this searches only under the given program POU, not the
            // whole project.
            IElement[] Eles = iPrg.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            for (int i = 0; i < Eles.Length; i++)
            {
                LadderBodys.Add(Eles[i] as ILdBody);
            }
            return LadderBodys;
        }

        //===============================================================
        /// <summary>
        /// 取得可刪除的FUN關聯LdawBody
        /// </summary>
        //===============================================================
        private List<ILdBody> GetLdBody(IFunPou iFun)
        {
            List<ILdBody> LadderBodys = new List<ILdBody>();
            // The filter below compares only the direct parent, so a body nested deeper under the
            // function is still returned.
            IElement[] Eles = this.m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            for (int i = 0; i < Eles.Length; i++)
            {
                IElement Te = Eles[i];
                // Keeps every body whose owner is not this function, i.e. the bodies that may call
                // it.
                if (Te.Parent.Id != iFun.Id)
                {
                    LadderBodys.Add(Te as ILdBody);
                }
            }
            return LadderBodys;
        }

        //===============================================================
        /// <summary>
        /// 取得可刪除的FB關聯LdawBody
        /// </summary>
        //===============================================================
        private List<ILdBody> GetLdBody(IFbPou iFb)
        {
            List<ILdBody> LadderBodys = new List<ILdBody>();
            IElement[] Eles = this.m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            for (int i = 0; i < Eles.Length; i++)
            {
                IElement Te = Eles[i];
                // Skips bodies of any function POU as well as the FB's own bodies. For a project
                // with two programs, one function and this FB, only the program bodies remain.
                if (!(Te.Parent is IFunPou) && Te.Parent.Id != iFb.Id)
                {
                    LadderBodys.Add(Te as ILdBody);
                }
            }
            return LadderBodys;
        }

        //===============================================================
        /// <summary>
        /// 取得可刪除的對象關聯LdawBody
        /// </summary>
        //===============================================================
        private List<ILdBody> GetLdBody(IStructureData iStructureData)
        {
            List<ILdBody> LadderBodys = new List<ILdBody>();
            // The structure data argument only selects this overload; the result is every ladder
            // body in the project.
            IElement[] Eles = m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            for (int i = 0; i < Eles.Length; i++)
            {
                IElement Te = Eles[i];
                LadderBodys.Add(Te as ILdBody);
            }
            return LadderBodys;
        }

        //===============================================================
        /// <summary>
        /// 取得可刪除的GL關聯LdawBody
        /// </summary>
        //===============================================================
        private List<ILdBody> GetLdBody(IGlobalLabel iGlobalLabel)
        {
            List<ILdBody> LadderBodys = new List<ILdBody>();
            // As with the structure data overload, the global label only selects the overload and
            // every body is returned.
            IElement[] Eles = this.m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            for (int i = 0; i < Eles.Length; i++)
            {
                IElement Te = Eles[i];
                LadderBodys.Add(Te as ILdBody);
            }
            return LadderBodys;
        }

        //===============================================================
        /// <summary>
        /// 取得可刪除LL關聯的LdawBody
        /// </summary>
        //===============================================================
        private List<ILdBody> GetLdBody(ILocalLabel iLocalLabel)
        {
            List<ILdBody> LdawBodys = new List<ILdBody>();
            IElement[] iEle = this.m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            for (int i = 0; i < iEle.Length; i++)
            {
                IElement iTE = iEle[i];
                // Looks up all LocalLabel elements under the body's owner to decide whether that
                // owner uses the given label.
                IElement[] ieTe = iTE.Parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);
                // A body is kept only if its owner has exactly one local label and that label
                // equals the argument; owners with none or several never match.
                if (ieTe.Length == 1 && ieTe[0].Equals(iLocalLabel))
                {
                    LdawBodys.Add(iTE as ILdBody);
                }
            }
            return LdawBodys;
        }

        //===============================================================
        /// <summary>
        /// 取得整棟專案的LadderBody
        /// </summary>
        //===============================================================
        private List<ILdBody> GetLdBodys()
        {
            List<ILdBody> LadderBodys = new List<ILdBody>();
            // Same search as the overloads that ignore their argument, with no filter, for callers
            // that need every body.
            IElement[] Eles = this.m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            for (int i = 0; i < Eles.Length; i++)
            {
                IElement Te = Eles[i];
                LadderBodys.Add(Te as ILdBody);
            }
            return LadderBodys;
        }

        //===============================================================
        /// <summary>
        /// 取得整棟專案的GL
        /// </summary>
        //===============================================================
        private List<IGlobalLabel> GetGlobalLabels()
        {
            List<IGlobalLabel> GLs = new List<IGlobalLabel>();
            // Every GlobalLabel element in the project, in the order FindDescendants returns them.
            IElement[] Eles = this.m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel);
            for (int i = 0; i < Eles.Length; i++)
            {
                IElement Te = Eles[i];
                GLs.Add(Te as IGlobalLabel);
            }
            return GLs;
        }

        //===============================================================
        /// <summary>
        /// 取得整棟專案的StructureData
        /// </summary>
        //===============================================================
        private List<IStructureData> GetStructureDatas()
        {
            List<IStructureData> GLs = new List<IStructureData>();
            // Every StructureData element in the project, cast one by one.
            IElement[] iEle = this.m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureData);
            for (int i = 0; i < iEle.Length; i++)
            {
                GLs.Add(iEle[i] as IStructureData);
            }
            return GLs;
        }   

        //============================================================
        /// <summary>
        /// 取得LdBody下的LL
        /// </summary>
        //============================================================
        private ILocalLabel GetLocalLabel(ILdBody ldBody)
        {
            // Assumes the body's owner has at least one LocalLabel; if it has none, indexing [0]
            // throws, and if it has several, the first is used.
            return ldBody.Parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel)[0] as ILocalLabel;
        }

        //============================================================
        /// <summary>
        /// 取相關InstancId
        /// </summary>
        //============================================================
        private HashSet<LabelId> GetInstanceIds(IStructureData structureData, ILdBody ldBody, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter adapter)
        {
            bool iBoolean = true;
            HashSet<LabelId> ShopIdArr = new HashSet<LabelId>();

            // Starts from all global-label ids held in m_StructRelGlobalLabel; the set drops
            // duplicates.
            foreach (var item in this.m_StructRelGlobalLabel)
            {
                ShopIdArr.Add(item);
            }

            ILocalLabel iLL = this.GetLocalLabel(ldBody);
            // The comparison against true is the same as testing ContainsKey directly. Local-label
            // ids are added only when the body's local label has an entry.
            if (iBoolean == m_StructRelLocalLabels.ContainsKey(iLL.Id))
            {
                foreach (var item in m_StructRelLocalLabels[iLL.Id])
                {
                    ShopIdArr.Add(item);
                }
            }
            return ShopIdArr;
        }

        //============================================================
        /// <summary>
        /// 取相關InstancId
        /// </summary>
        //============================================================
        private HashSet<LabelId> GetInstanceIds(IFbPou fbPou, ILdBody ldBody, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter adapter, out List<Tuple<ulong, int, int>> aliasRecords)
        {
            bool iBoolean = true;
            HashSet<LabelId> ShopIdArr = new HashSet<LabelId>();
            HashSet<LabelId> TempHashIdSet = null;
            // Passing 0 as the second argument gathers ids for the FB without narrowing to a
            // global label. The alias records go straight back to the caller.
            Dictionary<LABEL_TYPE, HashSet<LabelId>> labelIdsByType = this.GetRelatedLabelIdsDictionary(fbPou, 0,
                adapter, out aliasRecords);
            TempHashIdSet = null;
            // Instance-number ids are taken regardless of owner; the three categories below are
            // filtered by the body's local label.
            if (iBoolean == labelIdsByType.TryGetValue(LABEL_TYPE.DLL_INSTANCE_NUMBER, out TempHashIdSet))
            {
                ShopIdArr.UnionWith(TempHashIdSet);
            }
            ILocalLabel iLL = this.GetLocalLabel(ldBody);
            // Only local ids whose ElementId is this body's local label are kept. Ids from another
            // POU's local label set are skipped.
            if (iBoolean == labelIdsByType.TryGetValue(LABEL_TYPE.LOCAL, out TempHashIdSet))
            {
                foreach (var item in TempHashIdSet)
                {
                    if (item.ElementId == iLL.Id)
                    {
                        ShopIdArr.Add(item);
                    }
                }
            }
            // Structure-data ids go through the same ElementId filter as the local ids.
            if (iBoolean == labelIdsByType.TryGetValue(LABEL_TYPE.STRUCTURE_DATA, out TempHashIdSet))
            {
                foreach (var item in TempHashIdSet)
                {
                    if (item.ElementId == iLL.Id)
                    {
                        ShopIdArr.Add(item);
                    }
                }
            }
            // Positioning-table ids also go through that filter. Categories missing from the
            // dictionary add nothing.
            if (iBoolean == labelIdsByType.TryGetValue(LABEL_TYPE.POSITIONING_TABLE, out TempHashIdSet))
            {
                foreach (var item in TempHashIdSet)
                {
                    if (item.ElementId == iLL.Id)
                    {
                        ShopIdArr.Add(item);
                    }
                }
            }
            return ShopIdArr;
        }

        //============================================================
        /// <summary>
        /// 取相關InstancId
        /// </summary>
        //============================================================
        private List<LabelId> GetGlobalLabelFbPou(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter adapter)
        {
            bool iBoolean = true;
            HashSet<LabelId> ShopIdArr = new HashSet<LabelId>();
            HashSet<LabelId> TempHashIdSet = null;
            Dictionary<LABEL_TYPE, HashSet<LabelId>> iDID;
            List<Tuple<ulong, int, int>> _lstAliasLabel = null;
            // Calls GetRelatedLabelIdsDictionary once for each FB POU in the project, so the cost
            // grows with the number of FBs.
            IElement[] iEle = this.m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou);
            for (int i = 0; i < iEle.Length; i++)
            {
                IFbPou iFP = (IFbPou)iEle[i];
                // The alias records from each call overwrite the previous ones and are not
                // returned.
                iDID = this.GetRelatedLabelIdsDictionary(iFP,0,
                    adapter, out _lstAliasLabel);
                TempHashIdSet = null;
                if (iBoolean == iDID.TryGetValue(LABEL_TYPE.DLL_INSTANCE_NUMBER, out TempHashIdSet))
                {
                    ShopIdArr.UnionWith(TempHashIdSet);
                }
            }

            // The set removes ids reported by more than one FB before the list is built.
            return ShopIdArr.ToList();
        }

        //============================================================
        /// <summary>
        /// 取相關InstancId
        /// </summary>
        //============================================================
        private HashSet<LabelId> GetInstanceIdsGlobal(IFbPou fbPou, List<LabelId> globalLabelIds, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter adapter)
        {
            bool iBoolean = true;
            HashSet<LabelId> ShopIdArr = new HashSet<LabelId>();
            HashSet<LabelId> TempHashIdSet = null;
            Dictionary<LABEL_TYPE, HashSet<LabelId>> iDID;
            List<Tuple<ulong, int, int>> _lstAliasLabel = null;
            // An empty list yields an empty set without calling GetRelatedLabelIdsDictionary.
            // Repeated ElementIds cause repeated calls, but the set keeps each id once.
            foreach (var item in globalLabelIds)
            {
                // Each label's ElementId narrows the lookup, unlike the 0 passed by the other
                // callers.
                iDID = this.GetRelatedLabelIdsDictionary(fbPou, item.ElementId,
                    adapter, out _lstAliasLabel);
                TempHashIdSet = null;
                if (iBoolean == iDID.TryGetValue(LABEL_TYPE.DLL_INSTANCE_NUMBER, out TempHashIdSet))
                {
                    ShopIdArr.UnionWith(TempHashIdSet);
                }
            }
            return ShopIdArr;
        }

        //============================================================
        /// <summary>
        /// 取檔案事件
        /// </summary>
        //============================================================
        private string GetLabelEventType(SignalArgs args)
        {
            // Signals without an element name type are treated as no event.
            if (!args.ContainsKey(EventParamAndValue.ElementNameType)) return string.Empty;

            //建立
            if (args[EventParamAndValue.ElementNameType] == EventParamAndValue.ElementNameTypeCreate)
            {
                return EventParamAndValue.ElementNameTypeCreate;
            }

            //修改
            if (args[EventParamAndValue.ElementNameType] == EventParamAndValue.ElementNameTypeUpdate)
            {
                return EventParamAndValue.ElementNameTypeUpdate;
            }

            //刪除
            if (args[EventParamAndValue.ElementNameType] == EventParamAndValue.ElementNameTypeDelete)
            {
                return EventParamAndValue.ElementNameTypeDelete;
            }

            //撤銷
            if (args[EventParamAndValue.ElementNameType] == EventParamAndValue.ElementNameTypeUndo)
            {
                return EventParamAndValue.ElementNameTypeUndo;
            }

            //取消撤銷
            if (args[EventParamAndValue.ElementNameType] == EventParamAndValue.ElementNameTypeRedo)
            {
                return EventParamAndValue.ElementNameTypeRedo;
            }

            //LL定義標籤未定義
            if (args[EventParamAndValue.ElementNameType] == EventParamAndValue.ElementNameTypeUnDefineLabel)
            {
                return EventParamAndValue.ElementNameTypeUnDefineLabel;
            }

            //貼上
            if (args[EventParamAndValue.ElementNameType] == EventParamAndValue.ElementNameTypePaste)
            {
                return EventParamAndValue.ElementNameTypePaste;
            }
            
            // データベースから読み込み完了直後（データ生成完了時に登録データの修正が発生している際は次の処理を行う）
            if (args[EventParamAndValue.ElementNameType] == EventParamAndValue.ElementNameTypeRegistUpdate)
            {
                // A registration update after loading returns an empty string, as if no edit event
                // had happened.
                return String.Empty;
            }

            // ロールバック(フォルダの復元)
            if (args[EventParamAndValue.ElementNameType] == EventParamAndValue.ElementNameTypeRollback)
            {
                // A rollback returns an empty string as well, as does any unlisted value below.
                return String.Empty;
            }

            return String.Empty;
        }


        //============================================================
        /// <summary>
        /// 判斷是否為要求跟新標標籤，詳細功能請參考LE的技術文件
        /// </summary>
        /// <param name="labelType">編輯操作後的標籤類別</param>
        /// <param name="option">設置的跟新標標籤功能</param>
        /// <param name="EventType">事件類型</param>
        /// <param name="afterLabelName">編輯操作後該label的名稱</param>
        /// <param name="isChangeName">是否修改了名字（是否修改了名字）</param>
        /// <param name="isChangeDataType">是否修改了數據類型</param>
        /// <param name="beforeDataTypeString">編輯操作前資料型</param>
        /// <param name="afterDataTypeString">編輯操作後資料型</param>
        /// <returns>是否需要標籤更新</returns>
        //============================================================
        private int GetNeedFollowupFlg(LABEL_TYPE labelType, FollowupLabel_Value option,
            string EventType, string afterLabelName, bool isChangeName, bool isChangeDataType, string beforeDataTypeString, string afterDataTypeString)
        {
            bool iBollean = true;
            //類型判斷
            if (labelType == LABEL_TYPE.LOCAL)
            {
                // Local labels always need follow-up, whatever the option or event type.
                return 1;
            }

            bool isContinue = false;
            // With the Followup option, every event is followed up. Otherwise only delete (always
            // 1) and update (examined below) can give a non-zero result.
            if (FollowupLabel_Value.Followup == option)
            {
                //無條件跟新
                return 1;
            }
            else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeDelete == EventType)
            {
                //刪除
                return 1;
            }
            else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeUpdate == EventType)
            {
                isContinue = true;
            }

            // Create, undo, redo, paste and empty event types end here with 0.
            if (!isContinue)
            {
                return 0;
            }

            // The name check runs before the data type check, so an update that clears the name
            // and also changes the type returns 2. A null afterLabelName with isChangeName set
            // throws here.
            if (iBollean == isChangeName && 0 == afterLabelName.CompareTo(""))
            {
                //未定義
                return 2;
            }
            else if (iBollean == isChangeDataType)
            {
                // The comparison ignores case under the current culture: "INT" to "int" gives 3,
                // while "INT" to "WORD" gives 1.
                int compareValue = string.Compare(beforeDataTypeString, afterDataTypeString, true,
                    GXW3CultureInfo.CurrentCulture);
                int ret;
                if (0 == compareValue)
                {
                    ret = 3;
                }
                else
                {
                    ret = 1;
                }
                return ret;
            }

            // An update that changes neither the name nor the data type, or only renames to a
            // non-empty name, needs no follow-up.
            return 0;
        }
    }
}
