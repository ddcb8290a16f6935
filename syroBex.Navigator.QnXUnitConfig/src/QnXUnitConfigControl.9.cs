/*
 * Replaces diagram units with units of another kind and carries the old unit's settings, z-order
 * and base-slot placement over to the new ones. ChangeToRobotTrinity and changeUnitForUnit follow
 * the same steps for each selected ID: look up the node, create or delete, reload the model, look
 * up the new node, copy the old data across, and try to remount it on a base slot.
 * changeUnitForBaseUnit swaps one selected base unit instead: it detaches the mounted units,
 * replaces the base, and fits those units back into mapped slots of the new base. The methods
 * share configModel, its UpdateNodeCollection, the diagram selection and the bIsNeedUpdateNetwork
 * flag. A failed slot check in any of them shows error 8456 once, after all the work is done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.QnXUnitConfig {
    public partial class QnXUnitConfigControl {

        #region ChangeToRobotTrinity
        /// <summary>
        /// <para>マニピュレータユニットをロボットトリニティユニットに変更する</para>
        /// </summary>
        /// <param name="robotPartSharedUnitInfo">選択したロボットトリニティのユニットキー情報</param>
        /// <param name="replaceOriginObjectIDs">変更対象にあるマニピュレータユニットID一覧</param>
        /// <param name="returnCode">ロボットトリニティユニットの作成失敗の場合、エラーコードが返す</param>
        /// <returns>処理を続けるかのフラグ</returns>
        private bool ChangeToRobotTrinity(SharedUnitListAllInfo robotPartSharedUnitInfo, List<uint> replaceOriginObjectIDs, out int returnCode) {
            // returnCode stays RET_SYSTEM_ERROR until every listed unit has been processed. The
            // bool result is false only when IsRobotPart rejects the selection and true on every
            // other path, including failures and exceptions. Callers must therefore read
            // returnCode to tell whether the change succeeded.
            returnCode = NVConst.RET_SYSTEM_ERROR;
            // The buffering state is captured before anything changes so that the finally block
            // can restore it. This covers the early return at the IsRobotPart check, which happens
            // before buffering is switched off.
            bool buffering = m_UndoRedoManager.EnableBuffering;
            try {

                Cursor currentCursor = Cursors.WaitCursor;
                // The wait cursor is set on both the control and Cursor.Current, and the finally
                // block puts the arrow back on both.
                this.Cursor = Cursor.Current = currentCursor;
                // This BeginUpdate is matched only by the EndUpdate in finally, so every return
                // and exception path closes the update.
                configModel.BeginUpdate();

                var isAvailable = IsRobotPart(robotPartSharedUnitInfo);
                if (!isAvailable) {
                    return false;
                }

                // Undo/redo buffering stays off for the whole replacement loop. The finally block
                // restores the value captured above.
                m_UndoRedoManager.EnableBuffering = false;
                // This flag latches. Once AllocateToBaseUnitAfterReplace fails for one unit, later
                // mounted units skip allocation, and message 8456 is shown a single time after the
                // loop.
                bool cannotAllocateBackCompatibleUnit = false;//ベースユニットへの配置に失敗したフラグ
                Config.Data.UnitKey robotPartUnitKey;
                robotPartUnitKey = new Config.Data.UnitKey();
                bool profileDisplaySetting = false;
                Node renewlyCreatedNode;
                uint renewlyCreatedUnitId = 0;
                Node renewlyCreatedRobotTrinityNode = null;
                NodeCollection deleteNodes = new NodeCollection();
                QnXModel connectedModel;
                List<uint> renewlyCreatedUnitIds = new List<uint>();
                List<uint> retainedObjectIdForUndoRedo= new List<uint>();
                // CreateRobotTrinityUnitForChange sets this by ref. Together with the mounted
                // state, it decides the abort shown with message 4098.
                bool useRetaintObjectIDForRedoUndo = false;
                bool changingUnitIsMounted = false;
                GetUnitKey(robotPartSharedUnitInfo, ref robotPartUnitKey, ref profileDisplaySetting);
                // The caller's list is sorted in place, so units are replaced in ascending object
                // ID order, and the caller sees the sorted order afterwards.
                replaceOriginObjectIDs.Sort();
                foreach (var oldUnitObjectId in replaceOriginObjectIDs) {
                    //以前のユニットを削除
                    renewlyCreatedNode = GetRealNodeByObjectID(oldUnitObjectId, configModel.Nodes);
                    // The old unit's data object is taken before deletion so its values can be
                    // copied onto the new unit later.
                    var oldScUnit = (renewlyCreatedNode as IBaseShapeIF).BizService.PartsAttributes.SCObject;
                    // Mount state must be read before the old node is deleted, because afterwards
                    // it can no longer be queried.
                    changingUnitIsMounted = IsUnitAttachedOnBaseSlot(renewlyCreatedNode);
                    //削除前の情報を退避（ユニット配置完了後セットする用情報）
                    List<SCObject> retainedCopyObjs;
                    NodeCollection retainedCopyNodes;
                    // The new units are created while the old node still exists. The out lists
                    // hold copies that RegisterRobotTrinity restores after the delete.
                    renewlyCreatedUnitIds = CreateRobotTrinityUnitForChange(robotPartUnitKey, renewlyCreatedNode, ref useRetaintObjectIDForRedoUndo, out retainedCopyObjs, out retainedCopyNodes);
                    renewlyCreatedUnitId = 0;
                    // All new IDs are kept for selection and part connection, but only the first
                    // ID receives the copied structure info and the base allocation. An empty or
                    // null result leaves the ID at 0.
                    if (renewlyCreatedUnitIds != null && renewlyCreatedUnitIds.Count > 0) {
                        retainedObjectIdForUndoRedo.AddRange(renewlyCreatedUnitIds);
                        renewlyCreatedUnitId = renewlyCreatedUnitIds[0];
                    }

                    //塞がってるスロットに挿入する場合、失敗する
                    if (changingUnitIsMounted & useRetaintObjectIDForRedoUndo) {
                        DataManager.ErrorMessageManager.ShowErrorMessageBox(4098);
                        return true;
                    }
                    
                    // The collection is reused across iterations, so it is cleared to make sure
                    // only the current old node is deleted.
                    deleteNodes.Clear();
                    deleteNodes.Add(renewlyCreatedNode);
                    // A failed delete ends the method with true and the delete's error code,
                    // leaving earlier iterations in place.
                    returnCode = DeleteUnitObjects(deleteNodes);
                    if (returnCode != NVConst.RET_OK) {
                        return true;
                    }

                    // 退避された値を復元させる
                    RegisterRobotTrinity(retainedCopyObjs, retainedCopyNodes);
                    connectedModel = configModel as QnXModel;
                    // The new node is found by the first created ID in the model's current node
                    // list.
                    renewlyCreatedRobotTrinityNode = GetRealNodeByObjectID(renewlyCreatedUnitId, connectedModel.Nodes);
                    var renewlyCreatedScUnit = (renewlyCreatedRobotTrinityNode as IBaseShapeIF).BizService.PartsAttributes.SCObject;

                    // 旧ユニットの値の内、旧ユニットを削除してもlogic情報に、問題が起こらないもののみコピーされる
                    CopyOriginStrucureInfoToRobotTrinity(oldScUnit, ref renewlyCreatedScUnit, false);

                    //ベースの解析をして、案内する
                    if (!cannotAllocateBackCompatibleUnit & changingUnitIsMounted) {
                        // Allocation runs only for units that were mounted and only while no
                        // earlier allocation has failed. A failure sets the latch that suppresses
                        // later attempts.
                        cannotAllocateBackCompatibleUnit = !AllocateToBaseUnitAfterReplace(renewlyCreatedRobotTrinityNode, ref connectedModel);
                    }

                    // All parts created for this unit are connected together, and then the
                    // retained copies are committed through ModifyObjects.
                    ConnectRobotTrinityParts(renewlyCreatedUnitIds, configModel as QnXModel);
                    ModifyObjects(retainedCopyObjs);
                }
                // Z-order and selection are updated once, after the loop. The selection covers
                // every ID created in every iteration.
                ChangeAllNodeZOrder();
                // 選択状態を設定する
                UpdateSelectionOnDiagram(retainedObjectIdForUndoRedo, configModel, ref this.configDiagram);
                
                //変更元ユニットが搭載可能なスロットがなければエラー案内
                if (cannotAllocateBackCompatibleUnit) {
                    DataManager.ErrorMessageManager.ShowErrorMessageBox(8456);
                }

                // Project assignment display is refreshed only when the option is on and
                // DataManager.CanUnitDispay is false.
                if (DataManager.OptionInfo.ShowProjectAssign && !DataManager.CanUnitDispay) {
                    SetShowProjectAssign(configModel.Nodes);
                }

                returnCode = NVConst.RET_OK;
                return true;
            } catch (Exception ex) {
                TraceLog.LogPrint(ex);
                // The code returned by ShowExceptionMessage becomes returnCode, while the bool
                // result stays true.
                returnCode = (int)DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25171, 1);
                return true;
            } finally {
                // Runs on every exit. It closes the model update, restores buffering, and resets
                // the cursor.
                configModel.EndUpdate();
                m_UndoRedoManager.EnableBuffering = buffering;
                Cursor currentCursor = Cursors.Arrow;
                this.Cursor = Cursor.Current = currentCursor;
            }
        }
        #endregion

        #region ユニット変更

        /// <summary>
        /// 選択したユニットを指定したユニットに変更する
        /// </summary>
        /// <param name="pCsSharedUnitListAllInfo"></param>
        /// <param name="listObjectIDArray"></param>
        /// <param name="bBaseChangeFlag"></param>
        /// <returns></returns>
        public int changeUnitForUnit(SharedUnitListAllInfo pCsSharedUnitListAllInfo, List<uint> listObjectIDArray, bool bBaseChangeFlag) {
            // returnCode is replaced by each DeleteUnitObjects result. On the normal path it ends
            // as the last delete's RET_OK.
            int returnCode;
            returnCode = NVConst.RET_SYSTEM_ERROR;
            try {
                Cursor currentCursor = Cursors.WaitCursor;
                this.Cursor = Cursor.Current = currentCursor;
                Config.Data.UnitKey unitKey;
                unitKey = new Config.Data.UnitKey();
                bool profileDispSetting = false;

                // This flag is shared by all selected units and never reset. For example, if the
                // first unit fails a base check, later mounted units are not reconnected either,
                // and 8456 is shown once at the end.
                bool bScanTimeUpdate = true;
                List<uint> newUnitIdArray = new List<uint>();

                GetUnitKey(pCsSharedUnitListAllInfo, ref unitKey, ref profileDispSetting);
                // Each ID goes through the same steps: delete, create, reload, copy settings, add
                // a redundant pair if needed, remount, set the CPU number, and restore z-order.
                foreach (var selectedObjectId in listObjectIDArray) {
                    bool bAlocatedUnit = false;
                    NodeCollection deleteNodes = new NodeCollection();
                    Node selectedNode = GetRealNodeByObjectID(selectedObjectId, configModel.Nodes);
                    deleteNodes.Add(selectedNode);

                    // 変更対象ユニット情報
                    var iBaseShapeIf = selectedNode as IBaseShapeIF;
                    var oldScUnit = iBaseShapeIf.BizService.PartsAttributes.SCObject;
                    // The unit counts as mounted when its base unit object ID is nonzero. This is
                    // read before the delete removes the node.
                    var oldScBaseUnit = iBaseShapeIf.BizService.PartsAttributes.GetObject() as SCUnit;
                    var oldZOrder = selectedNode.ZOrder;
                    Dictionary<uint, int> zOrders = null;
                    // The z-orders of all nodes are saved before the delete. RecoverOrder later
                    // gives the new unit the old unit's z-order and reapplies the saved ones.
                    BackupOrder(ref zOrders);
                    // 変更したユニットのベースユニットid
                    if (oldScBaseUnit.ObjectIDOfBaseUnit != 0) {
                        bAlocatedUnit = true;
                    }
                    returnCode = DeleteUnitObjects(deleteNodes);
                    if (returnCode != NVConst.RET_OK) {
                        // A failed delete ends the method with RET_OK. Units already changed in
                        // earlier iterations keep their new form.
                        return NVConst.RET_OK;
                    }
                    uint renewlyCreatedObjId = 0;
                    // The new unit is built from the key and the old data object, and its ID comes
                    // back by ref.
                    AddChangeUnitObjects(unitKey, oldScUnit, true, bBaseChangeFlag, ref renewlyCreatedObjId);
                    newUnitIdArray.Add(renewlyCreatedObjId);
                    ExternalEventArgs e = new ExternalEventArgs();
                    // The model is reloaded before the new node is looked up. A nonzero error code
                    // is turned into an exception, which the catch below reports through
                    // ShowExceptionMessage.
                    OnReloadAllObjectsEvent(e);
                    if (e.ErrorCode != (int)ConfigCommonUserErrorCode.W_NONE) {
                        TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ALL);
                        throw new ExternalNotifyException(e.ErrorCode, 24859);
                    }
                    Node renewlyCreatedNode = GetRealNodeByObjectID(renewlyCreatedObjId, configModel.Nodes);
                    var newScUnit = (renewlyCreatedNode as IBaseShapeIF).BizService.PartsAttributes.SCObject;
                    // The old unit's settings are copied onto the new data object and then
                    // committed with ModifyObjects.
                    CopyObject(oldScUnit, newScUnit);//旧ユニット情報を復帰する。
                    var modifiedUnit = new List<SCObject>();
                    modifiedUnit.Add(newScUnit);
                    ModifyObjects(modifiedUnit);
                    //前ユニット リダンタント作成
                    if (AppType == MSFDefServiceMgr.APPTYPE_NAVI
                        && CheckIsNodeNeedPair(renewlyCreatedNode)) {
                        uint renewlyCreatedPairId = 0;
                        AddChangeUnitRedundant(renewlyCreatedObjId, unitKey, oldScUnit, bBaseChangeFlag, out renewlyCreatedPairId);
                        MoveChangedRedundantUnit(renewlyCreatedObjId, renewlyCreatedPairId);
                        newUnitIdArray.Add(renewlyCreatedPairId);
                        // The node is fetched again after the pair is added, so the code below
                        // works on the node as it is now in the model.
                        renewlyCreatedNode = GetRealNodeByObjectID(renewlyCreatedObjId, configModel.Nodes);                   
                    }
                    // 変更するユニットが元ベースユニットに搭載していた場合
                    if (bAlocatedUnit) {
                        bool configCPU = false;
                        //新ユニットの取得
                        var newQnXBitmap = renewlyCreatedNode as QnXBitmap;
                        // モデルの取得
                        var m = configModel as QnXModel;
                        bool bSlot = false;
                        //接続元ユニットの取得
                        BaseSlot newUnitSlot = configModel.UtilitiesManager.GetSlotAtNode(newQnXBitmap, out bSlot);
                        var newUnitParentContainer = newUnitSlot.Container as QnXBaseUnitBitmap;
                        // This is the slot's position within its base container, which is what the
                        // allocation check expects.
                        var oldUnitSlotIndex = newUnitParentContainer.Slots.IndexOf(newUnitSlot);
                        if (m.QnXCheckManager.CheckBaseUnitSeries(newUnitParentContainer, newQnXBitmap).ErrorCode !=
                            (uint) QnXLogicalCheckApi.LC_ERR_NONE) {
                            bScanTimeUpdate = false;
                        }
                        if (m.QnXCheckManager.CheckBaseUnitAllocation(newUnitParentContainer, oldUnitSlotIndex, newQnXBitmap, configCPU, BaseControlTyep.BASECPU).ErrorCode !=
                            (uint) QnXLogicalCheckApi.LC_ERR_NONE) {
                            bScanTimeUpdate = false;
                        }
                        // The node is connected only if both the series check and the allocation
                        // check passed for this unit and no earlier unit failed.
                        if (bScanTimeUpdate) {
                            // 同じマウント位置に配置した場合ベース上のスロットに元ユニットを配置する
                            newUnitSlot.TryConnect(newQnXBitmap);
                        }
                        // 修正した場合が入った場合、その修正したユニットを修正ノードコレクションの中に入れて、修正ノードコレクションを修正する。
                        if (0 < configModel.UpdateNodeCollection.Count) {
                            NodeCollection modifyNode = new NodeCollection();
                            modifyNode.Add(newQnXBitmap);
                            configModel.UpdateNodeCollection.AddRange(modifyNode);
                            ModifyObjects(configModel.UpdateNodeCollection);
                        }
                    }
                    //変更したユニットがcpuの場合、CPU番号を設定する
                    var isCpuUnit =
                        ((renewlyCreatedNode as QnXBitmap).BizService as QnXPartsUnit).IsCPUUnit();
                    if (isCpuUnit) {
                        SetCPUNumber();
                    }
                    RecoverOrder(renewlyCreatedObjId, oldZOrder, zOrders);
                    // This field is set elsewhere. It is reset here after the network window
                    // refreshes, so the refresh happens once per flag setting.
                    if (bIsNeedUpdateNetwork) {
                        UpdateNetworkConfigWindow();
                        bIsNeedUpdateNetwork = false;
                    }
                }

                #region 新しいノードを作成した後
                // The selection is rebuilt from all new IDs, including the redundant partners, in
                // creation order.
                NodeCollection newNodeCollection = new NodeCollection();
                foreach (var nID in newUnitIdArray) {
                    Node newNode = GetRealNodeByObjectID(nID, configModel.Nodes);
                    newNodeCollection.Add(newNode);
                }
                this.configDiagram.Controller.SelectionList.Clear();
                this.configDiagram.Controller.SelectionList.AddRange(newNodeCollection);
                SetSelectObject(this.configDiagram.Controller.SelectionList);
                #endregion


                #region 配置できなかった場合の案内

                if (!bScanTimeUpdate) {
                    // エラーメッセージを表示する
                    DataManager.ErrorMessageManager.ShowErrorMessageBox(8456);
                }
                #endregion
                return returnCode;

            } catch (Exception ex) {
                TraceLog.LogPrint(ex);
                returnCode = (int)DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25171, 1);
                return returnCode;
            } finally {
                Cursor currentCursor = Cursors.Arrow;
                this.Cursor = Cursor.Current = currentCursor;
            }
        }
        #endregion
        #region ベースユニットを交換する場合選択中のベースユニットのユニットに変更する
        /// <summary>
        /// 選択中のベースユニットを指定したユニットに変更し、搭載済みユニットを新しいベースユニットのスロットに配置する
        /// 「pCsSharedUnitListAllInfo」は変更後ユニットの情報である
        /// </summary>
        /// <param name="pCsSharedUnitListAllInfo"></param>
        /// <param name="listObjectIDArray"></param>
        /// <param name="bBaseChangeFlag"></param>
        /// <returns></returns>
        public int changeUnitForBaseUnit(SharedUnitListAllInfo pCsSharedUnitListAllInfo, List<uint> listObjectIDArray, bool bBaseChangeFlag) {
            int returnCode;
            returnCode = NVConst.RET_SYSTEM_ERROR;
            bool bNoToConectSlot = false;
            uint renewlyCreatedObjId = 0;
            // The method works only on the current diagram selection and needs exactly one node.
            // Otherwise it returns RET_OK and changes nothing. The method has no catch, so
            // exceptions thrown below reach the caller.
            NodeCollection selectNode = GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
            if (selectNode.Count != 1) {
                return NVConst.RET_OK;
            }

            Node selectedNode = selectNode.First;
            var iBaseShapeIf = selectedNode as IBaseShapeIF;

            Config.Data.UnitKey unitKey;
            unitKey = new Config.Data.UnitKey();
            bool profileDispSetting = false;
            GetUnitKey(pCsSharedUnitListAllInfo, ref unitKey, ref profileDispSetting);

            // 変更対象ユニット情報
            var oldUnit = iBaseShapeIf.BizService.PartsAttributes.SCObject;
            var oldZOrder = selectedNode.ZOrder;
            Dictionary<uint, int> zOrders = null;
            BackupOrder(ref zOrders);
            // A snapshot of the mounted unit IDs is taken before DisconnectUnit runs, so
            // GetSlotIndexPairList receives the IDs as they were while mounted.
            var oldScBaseUnit = iBaseShapeIf.BizService.PartsAttributes.GetObject() as SCBaseUnit;
            List<uint> oldMountedUnitIds = new List<uint>();
            for (int index = 0; index < oldScBaseUnit.ObjectIDArrayOfUnit.Count; index++) {
                oldMountedUnitIds.Add(oldScBaseUnit.ObjectIDArrayOfUnit[index]);
            }
            NodeCollection deleteNodes;
            deleteNodes = new NodeCollection();
            // The detached units are collected in deleteNodes. They are not deleted; they are the
            // units to remount on the new base.
            returnCode = DisconnectUnit(selectedNode, ref deleteNodes);
            if (returnCode != NVConst.RET_OK) {
                return NVConst.RET_OK;
            }
            List<SlotIndexPair> insertUnitIndexPair;
            // The pair list is read by position alongside deleteNodes in the remount loop, so it
            // must hold at least one entry per detached node.
            GetSlotIndexPairList(selectedNode, deleteNodes, oldMountedUnitIds, out insertUnitIndexPair);
            NodeCollection deleteNodesCollection = new NodeCollection();
            deleteNodesCollection.Add(selectedNode);
            // Only the base itself is deleted. Its units were already detached above.
            returnCode = DeleteUnitObjects(deleteNodesCollection);
            if (returnCode != NVConst.RET_OK) {
                // ユニット削除失敗の場合
                return NVConst.RET_OK;
            }
            // ユニットを変更する
            AddChangeUnitObjects(unitKey, oldUnit, true, bBaseChangeFlag, ref renewlyCreatedObjId);
            ExternalEventArgs e = new ExternalEventArgs();
            OnReloadAllObjectsEvent(e);
            if (e.ErrorCode != (int)ConfigCommonUserErrorCode.W_NONE) {
                TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ALL);
                throw new ExternalNotifyException(e.ErrorCode, 24859);
            }

            #region 前ユニットにあったベースユニットの追加スロットを設定する

            // This update bracket covers copying the base data and committing it. It is closed at
            // the end of the region.
            configModel.BeginUpdate();
            // 追加したユニットを取得し、ユニットの情報をコピーして
            Node renewlyCreatedNode = GetRealNodeByObjectID(renewlyCreatedObjId, configModel.Nodes);
            var newScUnit = (renewlyCreatedNode as IBaseShapeIF).BizService.PartsAttributes.SCObject;
            // Copies the old base's data, including the additional slot setup, onto the new base
            // node.
            baseCopyObject(oldUnit, newScUnit, selectedNode, renewlyCreatedNode);
            // 修正したユニットをnodeCollectionに追加する
            NodeCollection modifyNode = new NodeCollection();
            modifyNode.Add(renewlyCreatedNode);
            configModel.UpdateNodeCollection.AddRange(modifyNode);
            // 修正した場合が入った場合、その修正したユニットを修正ノードコレクションの中に入れて、修正ノードコレクションを修正する。
            ModifyObjects(configModel.UpdateNodeCollection);
            configModel.EndUpdate();

            #endregion

            #region 取り外したユニットを新しいベースユニットのスロットに配置する
            if (deleteNodes != null) {
                // This BeginUpdate is closed either just before the exception at the second reload
                // or by the EndUpdate after the region.
                configModel.BeginUpdate();
                NodeCollection tempDeleteNodes = new NodeCollection();
                bool bWarning = false;
                int insertUnitIndexPairIndex = 0;
                foreach (QnXBitmap deleteNodeBitmap in deleteNodes) {
                    int realSlotIndex = 0;
                    var insertUnitIndexPairItem = insertUnitIndexPair[insertUnitIndexPairIndex];
                    // The slot index pair is mapped to a real slot index on the new base.
                    this.GetRealSlotIndex(renewlyCreatedNode as QnXBaseUnitBitmap, insertUnitIndexPairItem, out realSlotIndex);
                    // The pair index advances before the range test, so a skipped unit still
                    // consumes its pair and the next unit reads the next one.
                    insertUnitIndexPairIndex = insertUnitIndexPairIndex + 1;
                    // A slot index equal to or greater than the slot count is skipped as
                    // unplaceable and flagged as a failure.
                    if (((QnXBaseUnitBitmap)(renewlyCreatedNode)).Slots.Count <= realSlotIndex) {
                        bNoToConectSlot = true;
                        continue;
                    }
                    // The slots are scanned until one is found whose index equals realSlotIndex.
                    // Only that slot is checked and used.
                    foreach (BaseSlot currentNode in ((QnXBaseUnitBitmap)(renewlyCreatedNode)).Slots) {
                        if (realSlotIndex == ((QnXBaseUnitBitmap)(renewlyCreatedNode)).Slots.IndexOf(currentNode)) {

                            var modelOfQnX = configModel as QnXModel;
                            bool configCPU = false;
                            // A failed series or allocation check flags the failure and leaves the
                            // unit detached on the diagram.
                            if (modelOfQnX.QnXCheckManager.CheckBaseUnitSeries(renewlyCreatedNode as QnXBaseUnitBitmap, deleteNodeBitmap).ErrorCode != (uint)QnXLogicalCheckApi.LC_ERR_NONE) {
                                bNoToConectSlot = true;
                                break;
                            }
                            if (modelOfQnX.QnXCheckManager.CheckBaseUnitAllocation(renewlyCreatedNode as QnXBaseUnitBitmap, ((QnXBaseUnitBitmap)(renewlyCreatedNode)).Slots.IndexOf(currentNode), deleteNodeBitmap, configCPU, BaseControlTyep.BASECPU).ErrorCode != (uint)QnXLogicalCheckApi.LC_ERR_NONE) {
                                bNoToConectSlot = true;
                                break;
                            }

                            // The pin point is set to the slot before connecting, and only
                            // connected units are collected for the update commit.
                            configModel.UtilitiesManager.SetPinPointToSlot(((Node)(deleteNodeBitmap)), currentNode);
                            currentNode.TryConnect(deleteNodeBitmap);
                            tempDeleteNodes.Add(deleteNodeBitmap);
                            bWarning = true;

                            //自動配置したユニットはCPUユニットの場合、CPU番号を設定する
                            var isCpuUnit = (deleteNodeBitmap.BizService as QnXPartsUnit).IsCPUUnit();
                            if (isCpuUnit) {
                                SetCPUNumber();
                            }
                            break;
                        }
                    }
                }
                // The update collection is committed only when it already has entries and at least
                // one unit was remounted.
                if (0 < configModel.UpdateNodeCollection.Count) {
                    if (bWarning) {
                        configModel.UpdateNodeCollection.AddRange(tempDeleteNodes);
                        ModifyObjects(configModel.UpdateNodeCollection);
                    }
                }
                RecoverOrder(renewlyCreatedObjId, oldZOrder, zOrders);

                if (bIsNeedUpdateNetwork) {
                    UpdateNetworkConfigWindow();
                    bIsNeedUpdateNetwork = false;
                }

                // A second reload reflects the remounted units. Its error path closes the update
                // before throwing, because this method has no finally.
                OnReloadAllObjectsEvent(e);
                if (e.ErrorCode != (int)ConfigCommonUserErrorCode.W_NONE) {
                    configModel.EndUpdate();
                    TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ALL);
                    throw new ExternalNotifyException(e.ErrorCode, 24859);
                }

                if (bNoToConectSlot) {
                    DataManager.ErrorMessageManager.ShowErrorMessageBox(8456);

                }
            }
            configModel.EndUpdate();
            #endregion

            // On the full path this is the RET_OK from deleting the old base.
            return returnCode;
        }
        #endregion

        #region　ユニット変更手法

        /// <summary>
        /// 変更対象ユニットから搭載済みユニットを取り外し、取り外したノードを「disconnectUnitNode」に追加する
        /// </summary>
        /// <param name="selectedNode"></param>
        /// <param name="disconnectUnitNode"></param>
        /// <returns></returns>
        public int DisconnectUnit(Node selectedNode, ref NodeCollection disconnectUnitNode) {
            // The method returns RET_SYSTEM_ERROR when the node has no data object or is not a
            // QnXBaseUnitBitmap. EndUpdate in the finally block still runs on those returns.
            int ret = (int)NVConst.RET_SYSTEM_ERROR;
            try {
                configModel.BeginUpdate();
                if ((selectedNode as IBaseShapeIF).BizService.PartsAttributes.SCObject == null) {
                    return ret;
                }
                QnXBaseUnitBitmap sParentNodeShapeObject = selectedNode as QnXBaseUnitBitmap;
                if (sParentNodeShapeObject == null) {
                    return ret;
                }
                foreach (BaseSlot item in sParentNodeShapeObject.Slots) {
                    // Only the first connection of each occupied slot is detached.
                    if (item.Connections.Count != 0) {
                        Node sConectShapeObject = item.Connections[0] as Node;
                        var sParentShapeObject = sConectShapeObject as IBaseShapeIF;
                        if (sConectShapeObject != null) {
                            // A unit whose data object is not an SCUnit is left connected and is
                            // not added to the output.
                            var sParentSCObject = sParentShapeObject.BizService.PartsAttributes.GetObject() as SCUnit;

                            if (sParentSCObject != null) {
                                // A base unit ID of 0 is the same "not mounted" state that
                                // changeUnitForUnit tests. It is cleared before the slot is
                                // disconnected.
                                sParentSCObject.ObjectIDOfBaseUnit = 0;
                                item.DisconnectAll();
                                disconnectUnitNode.Add(sConectShapeObject);
                            }
                        }
                    }
                }
                ret = NVConst.RET_OK;
            } finally {
                configModel.EndUpdate();
            }
            return ret;
        }
        #endregion

        #region 区切り線
        #region key of unit info
        /// <summary>
        /// 共有ユニット情報からユニットのkey情報とプロファイルユニットかどうかを取得する
        /// </summary>
        /// <param name="pCsSharedUnitListAllInfo">変更対象のshareInfo</param>
        /// <param name="unitKey">変更対象のkey情報</param>
        /// <param name="bProfileUnit">「profileDisplaySetting」の事</param>
        protected void GetUnitKey(SharedUnitListAllInfo pCsSharedUnitListAllInfo, ref Config.Data.UnitKey unitKey, ref bool bProfileUnit)
        {
            // A null shared info raises ArgumentNullException before unitKey is touched.
            if (pCsSharedUnitListAllInfo == null)
            {
                throw new System.ArgumentNullException();
            }

            unitKey.Series = pCsSharedUnitListAllInfo.Series;
            unitKey.Class = pCsSharedUnitListAllInfo.Class;
            unitKey.ClassDetail = pCsSharedUnitListAllInfo.ClassDetail;
            unitKey.Type = pCsSharedUnitListAllInfo.Type;
            // Vendor fields are read as numeric shared info and narrowed to int. Formula and
            // firmware version are read as strings.
            unitKey.VendorCodeType = (int)pCsSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDORCODETYPE).NumericValue;
            unitKey.VendorCode = (int)pCsSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDORCODE).NumericValue;
            unitKey.FormName = pCsSharedUnitListAllInfo.Text;
            unitKey.UnitConfigurationID = pCsSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITFORMULA).StringValue;
            unitKey.UnitVersion = pCsSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.FIRMVERSION).StringValue;
            // Any nonzero PROFILEKIND value marks the unit as a profile unit.
            bProfileUnit = ((pCsSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.PROFILEKIND).NumericValue == 0) ? false : true);

            //-2147483648（int.MinValue）
            if (unitKey.Series == 0) {
                // Only the four classification fields are replaced. Vendor, form name,
                // configuration ID and version keep the values read above.
                unitKey.Series = int.MinValue;
                unitKey.Class = int.MinValue;
                unitKey.ClassDetail = int.MinValue;
                unitKey.Type = int.MinValue;
            }
        }

        /// <summary>
        /// データオブジェクトからユニットのkey情報とプロファイルユニットかどうかを取得する
        /// </summary>
        /// <param name="dataObject">設定値のデータオブジェクト</param>
        /// <param name="unitKey">変更対象のkey情報</param>
        /// <param name="bProfileUnit">「profileDisplaySetting」の事</param>
        protected void GetUnitKey(SCObject dataObject, ref Config.Data.UnitKey unitKey, ref bool bProfileUnit)
        {
            if (dataObject == null)
            {
                throw new System.ArgumentNullException();
            }
            // The profile property supplies the vendor, version and form fields. When it is
            // absent, those fields keep whatever unitKey held on entry.
            SCPropertyProfile scPropertyProfile = dataObject.GetPropertyInfo(PropertyType.BofoO_Profile) as SCPropertyProfile;
            unitKey.Series = dataObject.UnitSeries;
            unitKey.Class = dataObject.UnitClass;
            unitKey.ClassDetail = dataObject.UnitClassDetail;
            unitKey.Type = dataObject.UnitType;
            if (scPropertyProfile != null)
            {
                unitKey.VendorCode = (int)scPropertyProfile.VendorCode;
                unitKey.VendorCodeType = (int)scPropertyProfile.VendorCodeType;
                unitKey.UnitConfigurationID = scPropertyProfile.UnitConfigurationComment;
                unitKey.UnitVersion = scPropertyProfile.UnitVersion;
                unitKey.FormName = scPropertyProfile.FormName;
                // Any profile condition other than PROFILECONDITION_NOEXIST counts as a profile
                // unit.
                bProfileUnit = (scPropertyProfile.ProfileCondition != ProfileCondition.PROFILECONDITION_NOEXIST) ? true : false;
            }
            else
            {
                bProfileUnit = false;
            }

            //-2147483648（int.MinValue）
            if (unitKey.Series == 0)
            {
                // As in the other overload, only the four classification fields are replaced when
                // Series is 0.
                unitKey.Series = int.MinValue;
                unitKey.Class = int.MinValue;
                unitKey.ClassDetail = int.MinValue;
                unitKey.Type = int.MinValue;
            }
        }

        #endregion key of unit info

        /// <summary>
        /// ノードをその位置のスロットに接続する
        /// </summary>
        private void TryConnect(Node node) {
            // The node is connected to the slot found at its current position, and the change is
            // committed through UpdateNodeCollection only when that collection already has
            // entries.
            try {
                configModel.BeginUpdate();
                QnXBitmap newBitmap = node as QnXBitmap;
                bool pinSlot = false;
                BaseSlot newUnitSlot = configModel.UtilitiesManager.GetSlotAtNode(newBitmap, out pinSlot);
                newUnitSlot.TryConnect(newBitmap);
                // 修正した場合が入った場合、その修正したユニットを修正ノードコレクションの中に入れて、修正ノードコレクションを修正する。
                if (0 < configModel.UpdateNodeCollection.Count) {
                    NodeCollection modifyNode = new NodeCollection();
                    modifyNode.Add(newBitmap);
                    configModel.UpdateNodeCollection.AddRange(modifyNode);
                    ModifyObjects(configModel.UpdateNodeCollection);
                }
            } finally {
                configModel.EndUpdate();
            }

        }

        /// <summary>
        /// ポートにケーブルが接続されているかを判定する
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool ExitCableConnection(Node node) {
            // The result is true when any port has an endpoint whose Container is set. The break
            // leaves only the inner loop, so the other ports are still scanned, but the result
            // does not change.
            bool bPort = false;
            foreach (ConnectionPoint port in node.Ports) {
                foreach (EndPoint con in port.Connections) {
                    if (con.Container != null) {
                        // 接続されているケーブルがあるのでユニットを削除できない
                        bPort = true;
                        break;
                    }
                }
            }

            return bPort;
        }

        /// <summary>
        /// ユニットの中心座標とサイズから左上の座標を取得する
        /// </summary>
        /// <param name="scUnitObject"></param>
        /// <returns></returns>
        private PointF GetObjectLeftPoint(SCObject scUnitObject) {
            // ObjectPoint is treated as the unit's center. For example, center (100, 50) with size
            // (40, 20) gives top-left (80, 40).
            PointF point = new Point();
            point.X = 0;
            point.Y = 0;
            PointF oriPoint = scUnitObject.ObjectPoint;
            SizeF size = scUnitObject.ObjectSize;
            SizeF halfSize;
            halfSize = new SizeF();
            halfSize.Width = size.Width / 2;
            halfSize.Height = size.Height / 2;
            point.X = oriPoint.X - halfSize.Width;
            point.Y = oriPoint.Y - halfSize.Height;
            return point;
        }
        #endregion
    }
}
