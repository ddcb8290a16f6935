/*
 * Restructures and maintains ladder diagram models inside the resident ladder editor. When a
 * function block's base label becomes defined, it rebuilds a function-style composite grid as a
 * function-block composite grid and carries the argument grids and pointer cell over to it. It
 * walks nested variable expressions to swap one variable for another, and it deletes ladder
 * blocks, recording an indexing entry and passing the change on to the SFC and POU-deletion
 * handlers. Other helpers clear compiled flags across POUs that are linked through their ladder
 * bodies, collect the ladder bodies targeted by an active PC read request, refresh the undo/redo
 * indexer, gather structure-type rows as label ids, and derive column widths from the display
 * scale.
 */
using System;
using Mileria.GXW3.Resident.Managed.Base;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using System.Linq;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    internal sealed partial class LadderEditor : IResident, IDisposable
    {
        #region FBの基本ラベル定義時の，グリッドモデルの置き換え
        /// <summary>
        /// FBの基本ラベルが定義された場合，fbCompositeGridをファンクションから標準のものへ置き換える
        /// </summary>
        /// <param name="blockModel">変換前のモデル</param>
        /// <param name="adapter">アダプタ</param>
        private void ReplaceFbCompositeGrid(ref LadderBlockGrid blockModel, PlatformAdapter adapter)
        {
            // The caller must pass a FunctionBlockCompositeGrid: the `as` cast gives null for any
            // other type, and the property reads that follow depend on src.
            var src = blockModel as FunctionBlockCompositeGrid;

            // 汎用CMPオブジェクト 変換前後のグリッドモデル
            List<ArgGrid> ingrids  = new List<ArgGrid>(src.InGrids);    // 保持しておく変数
            List<ArgGrid> outgrids = new List<ArgGrid>(src.OutGrids);   // 保持しておく変数
            List<ArgGrid> inArgs  = null;   //ingrids のコピー
            List<ArgGrid> outArgs = null;   //outgrids のコピー

            // 操作対象の CMPオブジェクト (変換前)
            var src_CMP = new FunctionBlockGrid(
                new FunctionBlock(src.FunctionBlock.FunctionBlockDef,src.FunctionBlock.Instance,src.FunctionBlock.BDefined));

            // 変換先の CMPオブジェクト
            var dst_CMP = new FunctionBlockCompositeGrid(
                src.Id, src_CMP, src.Geometry.ColSize, adapter.LabelDatabase);

            // # 型情報の変換 (関数入出力を、FBの入出力に置き換える)
            adapter.InOutArgTypeTransfer(src, dst_CMP, true);    // 入力
            adapter.InOutArgTypeTransfer(src, dst_CMP, false);   // 出力

            // 操作対象の保持変数
            blockModel = dst_CMP;
            // These are the destination grid's own list references, not copies, so any in-place
            // changes made through them by InOutArgGridTransfer land in dst_CMP.
            inArgs  = dst_CMP.InGrids;
            outArgs = dst_CMP.OutGrids;

            // FB関連の図式化に置き換えるため，ファンクション図式の argsGrid のデータを代入
            InOutArgGridTransfer(ingrids,  ref inArgs,  "c");
            InOutArgGridTransfer(outgrids, ref outArgs, "a");

            // # ポインタセルの設定
            dst_CMP.PointerCell = src.PointerCell;
        }

        #endregion FBの基本ラベル定義時の，グリッドモデルの置き換え

        #region 変数名置き換え
        /// <summary>
        /// 変数名置き換え
        /// </summary>
        /// <param name="ary">変数名</param>
        /// <param name="from">このラベルに一致する変数名を、toラベルに置き換える</param>
        /// <param name="to">この変数に置き換える</param>
        /// <returns>True: toと置き換えた / false: 置き換えていない</returns>
        private bool ReplaceVariable(ArrayMember ary, Variable from, Variable to)
        {
            // Both the array part and every index are tried, and a hit does not stop the loop, so
            // each occurrence of from in the expression is replaced. For example, with from = i,
            // a[i][i] has both indices replaced and the method returns true.
            Boolean isReplaced = false;

            // The member is passed by ref, so a replacement is written back into the ArrayMember
            // object itself and not into a local copy.
            if (ReplaceVariable(ref ary.Array, from, to) == true)
            {
                isReplaced = true;
            }

            // With an empty Indices array the loop does nothing, and only the array part is
            // compared.
            for (int i = 0; i < ary.Indices.Length; i++)
            {
                if (ReplaceVariable(ref ary.Indices[i], from, to) == true)
                {
                    isReplaced = true;
                }
            }

            return isReplaced;
        }

        /// <summary>
        /// 変数名置き換え
        /// </summary>
        /// <param name="instance">変数名</param>
        /// <param name="from">このラベルに一致する変数名を、toラベルに置き換える</param>
        /// <param name="to">この変数に置き換える</param>
        /// <returns>True: toと置き換えた / false: 置き換えていない</returns>
        private bool ReplaceVariable(InstanceMember instance, Variable from, Variable to)
        {
            // Both the block part and the member part of the instance are searched, and each may
            // be replaced independently; the result is true if either changed.
            Boolean isReplaced = false;

            if (ReplaceVariable(ref instance.Block, from, to) == true)
            {
                isReplaced = true;
            }

            if (ReplaceVariable(ref instance.Member, from, to) == true)
            {
                isReplaced = true;
            }

            return isReplaced;
        }

        /// <summary>
        /// 変数名置き換え
        /// </summary>
        /// <param name="modifiedVariable">変数名</param>
        /// <param name="from">このラベルに一致する変数名を、toラベルに置き換える</param>
        /// <param name="to">この変数に置き換える</param>
        /// <returns>True: toと置き換えた / false: 置き換えていない</returns>
        private bool ReplaceVariable(BlockVariable modifiedVariable, Variable from, Variable to)
        {
            // Block and Entry are searched in turn and each is written back by ref; the result is
            // true if either one was replaced.
            Boolean isReplaced = false;

            if (ReplaceVariable(ref modifiedVariable.Block, from, to) == true)
            {
                isReplaced = true;
            }

            if (ReplaceVariable(ref modifiedVariable.Entry, from, to) == true)
            {
                isReplaced = true;
            }

            return isReplaced;
        }

        /// <summary>
        /// 変数名置き換え
        /// </summary>
        /// <param name="modifiedVariable">変数名</param>
        /// <param name="from">このラベルに一致する変数名を、toラベルに置き換える</param>
        /// <param name="to">この変数に置き換える</param>
        /// <returns>True: toと置き換えた / false: 置き換えていない</returns>
        private bool ReplaceVariable(ModifiedVariable modifiedVariable, Variable from, Variable to)
        {
            // Modifier and Base are both searched, each to any depth through the ref dispatcher;
            // the result is true if either changed.
            Boolean isReplaced = false;

            if (ReplaceVariable(ref modifiedVariable.Modifier, from, to) == true)
            {
                isReplaced = true;
            }
            if (ReplaceVariable(ref modifiedVariable.Base, from, to) == true)
            {
                isReplaced = true;
            }

            return isReplaced;
        }

        /// <summary>
        /// 変数名置き換え
        /// </summary>
        /// <param name="variable">変数名</param>
        /// <param name="from">このラベルに一致する変数名を、toラベルに置き換える</param>
        /// <param name="to">この変数に置き換える</param>
        /// <returns>True: toと置き換えた / false: 置き換えていない</returns>
        private bool ReplaceVariable(ref Variable variable, Variable from, Variable to)
        {
            // The composite kinds are tested before the plain Variable case, so they are walked
            // into rather than compared as a whole. Only a variable that matches none of them is
            // compared with from.
            if (variable is ArrayMember)
            {
                return ReplaceVariable((ArrayMember)variable, from, to);
            }
            else if (variable is InstanceMember)
            {
                return ReplaceVariable((InstanceMember)variable, from, to);
            }
            else if (variable is BlockVariable)
            {
                return ReplaceVariable((BlockVariable)variable, from, to);
            }
            else if (variable is ModifiedVariable)
            {
                return ReplaceVariable((ModifiedVariable)variable, from, to);
            }
            else if (variable is Variable)
            {
                // A leaf is matched with Equals and replaced by assigning to through the ref
                // parameter, so the caller's field or array slot now holds to. Every replaced slot
                // receives the same to instance.
                if (variable.Equals(from))
                {
                    variable = to;
                    return true;
                }
                return false;
            }
            // Reached only when variable is null, because every non-null Variable satisfies the
            // last type test.
            return false;
        }

        #endregion 変数名置き換え

        #region ラダー図式 削除
        /// <summary>
        /// ラダー図式の削除要求
        /// </summary>
        /// <param name="ldBody">ladder IElement</param>
        /// <param name="deleteBlockId">削除IElem ID</param>
        private void DeleteLadderBlock(ILdBody ldBody, Id deleteBlockId)
        {
            // The position must be read before DeleteBlock, while the block still exists in the
            // body. GetLadderBlockPos takes a list of ids, and element [0] is the position of the
            // single id that was added.
            double BeforePos;

            // インデクシングデータ格納用 list
            var elm = new List<Id>();
            elm.Add(deleteBlockId);
            // 削除指示されたブロックのポジション取得
            BeforePos = ldBody.GetLadderBlockPos(elm)[0];

            ldBody.DeleteBlock(deleteBlockId);

            // インデクシング 削除指示文の作成

            string eid = deleteBlockId.ToString();
            // The indexing entry has the form "DE;<position>;<block id>", where the position is
            // formatted with Indexer_Pos_Format and the default number format.
            string sep = ";";
            string afterDelPos;
            string IString;
            // 要求ブロックのポジションを取得
            afterDelPos = BeforePos.ToString(Indexer_Pos_Format, NumberFormat.DefaultInfo);

            // インデクシングに積む内容
            IString = ("DE" + ";" + afterDelPos) + sep;
            // インデクシングデータ格納
            ldBody.AddIndexing(IString + eid);

            // 所属されているPOUを取得
            IPou pou = ldBody.Parent as IPou;

            // POUが取得できない又は、プログラム言語がラダーでない場合、ファンクションブロックの宣言セクションを更新しない
            if ((null != pou) && (POU_LANG_TYPE.LD == pou.LangType))
            {
                // The SFC update map is keyed by the POU id and holds the ladder body's id, not
                // the deleted block's id.
                var deleteInfoLists = new Dictionary<ulong, List<ulong>>();
                var deleteElemIds = new List<ulong>();
                // 削除を行うProgramElemを
                deleteElemIds.Add(ldBody.Id);
                deleteInfoLists.Add(pou.Id, deleteElemIds);
                UpdateSfcAfterLabelUpdatedEvent(deleteInfoLists);
            }
        }

        /// <summary>
        /// ファンクションブロックインスタンス削除
        /// </summary>
        /// <param name="ldBody">LdBodyElement</param>
        /// <param name="blockModel">削除対象図式グリッドモデル</param>
        /// <param name="eventInfo">DLL削除要求情報</param>
        private void DeleteFbInstance(ILdBody ldBody, LadderBlockGrid blockModel, LabelEventInfo eventInfo)
        {
            // The pending-deletion list is created on first use; each call appends one entry and
            // does not clear earlier ones.
            if (null == m_PreDeletePouData)
            {
                m_PreDeletePouData = new List<PreDeletePouInfo>();
            }
            // blockModel must be both a PouCompositeGrid (for the POU definition id) and a
            // FunctionBlockCompositeGrid (for the block id). The request maps this ladder body's
            // element id to a one-element list holding that block id.
            var info = new PreDeletePouInfo((blockModel as PouCompositeGrid).Pou.PouDef.PouId.ElementId, eventInfo.LabelID.ElementId);
            info.DeleteRequest.Add(ldBody.ElemId, new List<Id>(new Id[] { (blockModel as FunctionBlockCompositeGrid).Id }));

            m_PreDeletePouData.Add(info);
            // The event is raised right after the entry is appended, so the handler sees the new
            // request in m_PreDeletePouData.
            OnPouEntityDeletedEvent();
        }

        #endregion ラダー図式削除

        #region その他メソッド

        #region IST ブロックの更新対象判定
        /// <summary>
        /// IST ブロックが更新対象かを判定する
        /// </summary>
        /// <param name="element">処理対象のエレメント</param>
        /// <param name="args">シグナル引数</param>
        /// <returns>更新対象: true / 対象外: false</returns>
        private bool UpdateIstProgramSource(IElement element, SignalArgs args)
        {
            // True only for an IST block that is not deleted, whose direct parent is a ladder
            // body, and whose ParentPosition is null or empty. Anything else returns false.
            IIstBlock istBlock = element as IIstBlock;
            if ((null != istBlock) && !istBlock.Deleted
                && (null != (element.Parent as ILdBody))
                && string.IsNullOrEmpty(istBlock.ParentPosition))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region PC読込要求状態のファイルの確認

        /// <summary>
        /// PC読込要求状態のファイルの更新
        /// </summary>
        private bool UpdateProgramCompiledFlag(IFunPou funPou)
        {
            // ladder図式要素を取得
            IElement[] funlds = funPou.FindDescendants(Types.LdBody);
            // Only the first LdBody descendant found has its compiled flag cleared; a flag that is
            // already false is left alone.
            if (null != funlds && 0 < funlds.Length)
            {
                ICompilableData ladder = funlds[0] as ICompilableData;
                if (null != ladder && ladder.CompiledFlag)
                {
                    ladder.CompiledFlag = false;
                }
            }

            // The cast decides which overload runs next: function parents go back through this
            // overload and FB parents go to the IFbPou one. A false result from any nested call
            // ends the loop and is returned at once.
            foreach (ILdBody lRoot in GetLdBody(funPou))
            {
                if (lRoot.Parent is IFunPou && !UpdateProgramCompiledFlag((IFunPou)lRoot.Parent))
                {
                    return false;
                }
                if (lRoot.Parent is IFbPou && !UpdateProgramCompiledFlag((IFbPou)lRoot.Parent))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// PC読込要求状態のファイルの更新
        /// </summary>
        private bool UpdateProgramCompiledFlag(IFbPou fbPou)
        {
            // ladder図式要素を取得
            IElement[] funlds = fbPou.FindDescendants(Types.LdBody);
            // Mirrors the function overload, but only bodies whose parent is an FB POU are
            // followed further.
            if (null != funlds && 0 < funlds.Length)
            {
                ICompilableData ladder = funlds[0] as ICompilableData;
                if (null != ladder && ladder.CompiledFlag)
                {
                    ladder.CompiledFlag = false;
                }
            }

            foreach (ILdBody lRoot in GetLdBody(fbPou))
            {
                if (lRoot.Parent is IFbPou && !UpdateProgramCompiledFlag((IFbPou)lRoot.Parent))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// PC 読込要求状態の ld図式を取得
        /// </summary>
        /// <returns> key.id / value.ILdBody </returns>
        private Dictionary<ulong, ILdBody> GetPCReadingLDBody()
        {
            // With no active PC read request, this empty dictionary is returned unchanged.
            Dictionary<ulong, ILdBody> result = new Dictionary<ulong, ILdBody>();
            PcReadWriteItemDataList plcLists = this.GetPCReadingInfo();

            if (plcLists == null)
            {
                return result;
            }

            //POU名群の取得
            Dictionary<string, IElement> gPreNames = new Dictionary<string, IElement>();
            // Each map is keyed by element name. The indexer assignment means a later element with
            // the same name replaces an earlier one instead of throwing.
            foreach (var elem in m_ProjectRoot.FindDescendants(Types.ProgramFile))
            {
                gPreNames[elem.Name] = elem;
            }
            Dictionary<string, IElement> fbPreNames = new Dictionary<string, IElement>();
            foreach (var elem in m_ProjectRoot.FindDescendants(Types.FbFile))
            {
                fbPreNames[elem.Name] = elem;
            }
            Dictionary<string, IElement> fPreNames = new Dictionary<string, IElement>();
            foreach (var elem in m_ProjectRoot.FindDescendants(Types.FunFile))
            {
                fPreNames[elem.Name] = elem;
            }

            //PC読込の対象POU以下のラダーのみを追加
            foreach (PcReadWriteItemData item in plcLists.ItemDataList)
            {
                // Items that are not checked contribute no ladder bodies.
                if (item.Cheked == true)
                {
                    Dictionary<string, IElement> lPreNames = null;
                    // The file kind picks which name map to search; a kind that is not listed
                    // leaves lPreNames null, and the item is skipped.
                    switch (item.Kind)
                    {
                        case PROGRAM_FIILE_KIND.PROGRAM_FIILE_KIND_GENERAL:
                        case PROGRAM_FIILE_KIND.PROGRAM_FIILE_KIND_GENERAL_ALL:
                            lPreNames = gPreNames;
                            break;
                        case PROGRAM_FIILE_KIND.PROGRAM_FIILE_KIND_FB:
                        case PROGRAM_FIILE_KIND.PROGRAM_FIILE_KIND_FB_ALL:
                            lPreNames = fbPreNames;
                            break;
                        case PROGRAM_FIILE_KIND.PROGRAM_FIILE_KIND_FUN:
                        case PROGRAM_FIILE_KIND.PROGRAM_FIILE_KIND_FUN_ALL:
                            lPreNames = fPreNames;
                            break;
                    }

                    // Each LdBody under the matched file is stored under its element id, and a
                    // repeated id overwrites the earlier entry.
                    if (lPreNames != null && lPreNames.ContainsKey(item.FileName) == true)
                    {
                        IElement itemElem = lPreNames[item.FileName];
                        foreach (IElement elem in itemElem.FindDescendants(Types.LdBody))
                        {
                            ILdBody ldbody = elem as ILdBody;
                            UInt64 key = elem.Id;

                            result[key] = ldbody;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 全てのラダー図式が PC 読込要求の対象かを判定
        /// </summary>
        /// <returns>全て対象: true / 対象外あり: false</returns>
        private bool IsPCReadingAllLDBody()
        {
            // Returns true when every body from GetLdBodys is in the PC-reading set, including
            // when there are no bodies at all. With no read in progress the set is empty, so any
            // body makes the result false.
            Dictionary<UInt64, ILdBody> pcReaddigLDBodys = GetPCReadingLDBody();

            foreach (ILdBody tmpLdbody in GetLdBodys())
            {
                if (pcReaddigLDBodys.ContainsKey(tmpLdbody.Id) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// PC読込要求 情報を取得
        /// </summary>
        private PcReadWriteItemDataList GetPCReadingInfo()
        {
            IOnlineOperationPLCDataOperation plcTree;
            PcReadWriteItemDataList plcLists = null;

            //プロジェクトツリーからgxwtreedataを取得
            EntityProvider epv = new EntityProvider();
            // Null is returned at four points: no user root, no PLC data-operation element, the
            // reading flag is off, or the returned item list is null. A list comes back only while
            // a read is in progress.
            IRoot elmUser = epv.FindRoot(USER_ROOT_NAME);

            if (null == elmUser)
            {
                return null;
            }

            plcTree = elmUser.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation) as IOnlineOperationPLCDataOperation;

            if (null == plcTree)
            {
                return null;
            }

            //PC読込要求中の場合
            if (!plcTree.GetPLCReadingFlg())
            {
                return null;
            }

            //PC読込要求対象の情報取得
            plcLists = new PcReadWriteItemDataList();
            // As an out argument, plcLists is assigned by the callee, which replaces the instance
            // created on the line above.
            plcTree.GetPlcReadInformation(out plcLists);

            if (null == plcLists.ItemDataList)
            {
                return null;
            }
            return plcLists;
        }

        #endregion

        #region 未定義インデックス作成
        /// <summary>
        /// 指定LdBodyに設定されているブロック図式の未定義インデックスを作成する。
        /// </summary>
        /// <param name="ldBodyElementId">エレメントID</param>
        /// <returns>未定義IDの作成に成功: true / 失敗: false</returns>
        private bool CreateInitIndexing(ulong ldBodyElementId)
        {
            // Every path returns true, including an unknown id and an element that is not an
            // ILdBody. The only work done is refreshing the undo/redo indexer of a found ladder
            // body.
            EntityProvider epv = new EntityProvider();
            IElement ldBody = epv.FindElement(ldBodyElementId);

            if (ldBody == null)
            {
                return true;
            }

            ILdBody ldBodys = ldBody as ILdBody;
            if (ldBodys == null)
            {
                return true;
            }

            ldBodys.UpdateUndoRedoIndexer();
            return true;
        }

        #endregion
        #region ラベルのStr/Unstr命令の再チェック
        #region ラベルのStr/Unstr命令の再チェック
        /// <summary>
        /// ローカルラベル更新時の参照型名称更新対象構造体型行取得
        /// </summary>
        /// <param name="element">対象エレメント</param>
        /// <returns>対象文字列(TypePath)リスト</returns>
        private HashSet<LabelId> GetStructRelGlobalLabel(IStructureData element)
        {
            // GetStructTypeRows is called with true and fills additionalInfos with (element id,
            // row) pairs, each of which becomes a LabelId in the set. A null element gives an
            // empty set.
            HashSet<LabelId> LabelIdList = new HashSet<LabelId>();

            if (element != null)
            {
                // 更新指定行取得
                List<Tuple<UInt64, int>> additionalInfos = new List<Tuple<ulong, int>>();
                element.GetStructTypeRows(element.Id, true, additionalInfos);
                foreach (var addInfo in additionalInfos)
                {
                    var templabelID = new LabelId(addInfo.Item1, addInfo.Item2);
                    LabelIdList.Add(templabelID);
                }
            }
            return LabelIdList;
        }

        /// <summary>
        /// ローカルラベル更新時の参照型名称更新対象構造体型行取得
        /// </summary>
        /// <param name="element">対象エレメント</param>
        /// <returns>対象文字列(TypePath)リスト</returns>
        private Dictionary<UInt64, HashSet<LabelId>> GetStructRelLocalLabel(IStructureData element)
        {
            // Uses the same row query with false and groups the resulting LabelIds by element id.
            // For example, pairs (5,0), (5,2) and (7,1) give {5: {(5,0), (5,2)}, 7: {(7,1)}}.
            Dictionary<UInt64, HashSet<LabelId>> LabelIdList = new Dictionary<ulong, HashSet<LabelId>>();
            HashSet<LabelId> rowlabelList = new HashSet<LabelId>();

            if (element != null)
            {
                // 更新指定行取得
                List<Tuple<UInt64, int>> additionalInfos = new List<Tuple<ulong, int>>();
                element.GetStructTypeRows(element.Id, false, additionalInfos);
                foreach (var addInfo in additionalInfos)
                {
                    var templabelID = new LabelId(addInfo.Item1, addInfo.Item2);
                    // The first pair for a given element id starts a new set, and later pairs for
                    // that id are added to it.
                    if (LabelIdList.ContainsKey(addInfo.Item1) == false)
                    {
                        rowlabelList = new HashSet<LabelId>();
                        rowlabelList.Add(templabelID);
                        LabelIdList.Add(addInfo.Item1, rowlabelList);
                    }
                    else
                    {
                        LabelIdList[addInfo.Item1].Add(templabelID);
                    }
                }
            }
            return LabelIdList;
        }

        #endregion

        #endregion

        #region スケール・スケールに伴いサイズ変更
        /// <summary>
        /// スケールの変更に基づき、列のサイズの算出後、生成したモデルに値を付与の処理部分
        /// </summary>
        private void SetDispScaleColWidth(ILdBody ldBody)
        {
            // The widths are listed in column order: two hidden-cell columns, two pointer/step
            // columns, then ContactCount + 1 connection columns. Each width is scaled by the
            // body's DispScale.
            List<Int32> colSize = new List<int>();
            int hiddenCellWidth =
                ScaleUtility.CalculateSize(LDEditorGridModel.COLWIDTH_HIDDENCELL, ldBody.DispScale);
            int pointerStepCellWidth =
                ScaleUtility.CalculateSize(LDEditorGridModel.ColWidth_PointerStepCell, ldBody.DispScale);
            int verticalWidth =
                ScaleUtility.CalculateSize(m_LadderOption.DsplayConnectionWidth, ldBody.DispScale);

            colSize.Add(hiddenCellWidth);
            colSize.Add(hiddenCellWidth);
            colSize.Add(pointerStepCellWidth);
            colSize.Add(pointerStepCellWidth);
            // The loop runs ContactCount + 1 times. For example, a ContactCount of 11 adds 12
            // connection columns, for 16 widths in total.
            for (int i = 0; i < (m_LadderOption.ContactCount + 1); i++)
            {
                colSize.Add(verticalWidth);
            }
            ldBody.SetColWidth(colSize);
        }

        #endregion

        #endregion その他メソッド

    }
}
