/*
 * This part of the partial QnXUnitConfigControl class does four jobs. It routes three geometry
 * calls of the IQnXUserControlDiagram interface to the base control. It sets a redundant sub
 * unit's station number from its main unit. It raises or clears the "unit unallocated" error on
 * edited objects and sends the changed ones through OnModObjectsEvent. It also pulls logical units
 * that are attached to network cables earlier in the draw order. The larger part toggles
 * reservation on selected units or base slots. Reserve runs inside
 * configModel.BeginUpdate/EndUpdate and an undo/redo block, writes the result through
 * OnModObjectsEvent, and restores the captured values when the event returns a nonzero ErrorCode.
 * GetUnitReserveState reads the same parameters to report whether the whole selection is reserved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using AppData = syroBex.Navigator.Config.MSFData.MSFDefServiceMgr;
using MSFData = syroBex.Navigator.Config.MSFData;
using CfgUtil = syroBex.Navigator.Config.Utility;
using DiagramSyncfusion = syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using MSGResources = syroBex.Navigator.Config.Data.MSGResources;
using QnXUnitConfigShape = syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using CfgInterface = syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.QnXUnitConfig
{
    public partial class QnXUnitConfigControl : syroBex.Navigator.ConfigBase.BaseUnitConfigControl, CfgInterface.IQnXUserControlDiagram, CfgInterface.IBaseUserControlDiagram, syroBex.Navigator.QnXUnitConfig.Interface.IQnXMenuExternalNotify, syroBex.Navigator.ConfigBase.Interface.IBaseMenuExternalNotify, syroBex.Navigator.QnXUnitConfig.Interface.IQnXEventExternalNotify, syroBex.Navigator.ConfigBase.Interface.IBaseExternalNotify
    {

        #region 下作画回りの処理
        #region オブジェクト表示位置可変対応
        /// <summary>
        /// アイコンの表示位置の変更.
        /// </summary>
        /// <param name="ptScene">表示位置</param>
        /// <returns>作図位置</returns>
        PointF CfgInterface.IQnXUserControlDiagram.GetNearestGridPoint(PointF ptScene, bool bXNear, bool bYNear)
        {
            // These explicit interface implementations add no logic. Interface callers get exactly
            // the grid snapping and position results of the base control methods.
            return base.GetNearestGridPoint(ptScene, bXNear, bYNear);
        }
        PointF CfgInterface.IQnXUserControlDiagram.GetLocalPoint(Syncfusion.Windows.Forms.Diagram.Node node)
        {
            return base.GetLocalPoint(node);
        }
        /// <summary>
        /// ptPosion is passed by ref so that the base method's update to the point reaches the
        /// interface caller.
        /// </summary>
        void CfgInterface.IQnXUserControlDiagram.GetNodePinpoint(Syncfusion.Windows.Forms.Diagram.Node node, ref PointF ptPosion)
        {
            base.GetNodePinpoint(node, ref ptPosion);
        }
        #endregion 
        #endregion 
        #region 冗長局番
        /// <summary>
        /// 冗長構成のサブユニットの局番を設定し、局番ラベルを更新する.
        /// </summary>
        /// <param name="mainScUnit">メインユニット</param>
        /// <param name="subScUnit">サブユニット</param>
        /// <param name="subBitmap">サブユニットの図形</param>
        protected void ChangeRedundantStationNum(MSFData.SCUnit mainScUnit, MSFData.SCUnit subScUnit, QnXUnitConfigShape.QnXBitmap subBitmap)
        {
            // Precondition: both units must carry EPARAMETERUNIT parameter info, and the sub unit
            // must carry a profile property. The results of the as casts are dereferenced below
            // without a null check.
            MSFData.SCParameterUnit subParam = subScUnit.GetParameterInfo(ParameterType.EPARAMETERUNIT) as MSFData.SCParameterUnit;
            MSFData.SCParameterUnit mainParam = mainScUnit.GetParameterInfo(ParameterType.EPARAMETERUNIT) as MSFData.SCParameterUnit;
            uint stationNo = 0;
            MSFData.SCPropertyProfile profile = subScUnit.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as MSFData.SCPropertyProfile;

            // A sub unit whose profile FormName equals HEADUNIT_DEVICE_MODEL_SR takes the main
            // station number plus HEADUNIT_SUB_STATION_NUM. Any other form name copies the main
            // number unchanged. For example, main station 5 with an offset of N gives 5+N on the
            // SR model, and 5 otherwise.
            if (DiagramSyncfusion.ToolDefine.HEADUNIT_DEVICE_MODEL_SR == profile.FormName)
            {
                stationNo = mainParam.StationNo + DiagramSyncfusion.ToolDefine.HEADUNIT_SUB_STATION_NUM;
            }
            else
            {
                stationNo = mainParam.StationNo;
            }

            // The label text is the station prefix resource, then IDS_ALL_PARAGRAPH, then the
            // decimal station number. Station 7 ends the label with "7".
            StringBuilder labelText = new StringBuilder();
            labelText.Append(MSGResources.IDS_PREFIX_STATION_NO);
            labelText.Append(MSGResources.IDS_ALL_PARAGRAPH);
            labelText.Append(Convert.ToString(stationNo));

            // The number is written only to the in-memory parameter and the shape label. This
            // method raises no OnModObjectsEvent, so persisting the value is left to its caller.
            subParam.StationNo = stationNo;
            subBitmap.Labels.ResetStationLabelText(labelText.ToString());
        }
        #endregion
        #region 改修前のパーツ情報を書き換える
        /// <summary>
        /// 下作画時の枝線削除で編集するオブジェクトを設定する（削除／追加が行われたオブジェクト用）.
        /// </summary>
        /// <param name="scObjectList">編集オブジェクトリスト</param>
        /// <returns>0:成功、1以上：失敗</returns>
        public override int UpdateImportECADStatus(List<MSFData.SCObject> scObjectList)
        {
            // iRet starts at 1 so that an exception or a failing update event returns failure. It
            // becomes 0 only after the event succeeds or when there is nothing to send.
            int iRet = 1;

            try
            {
                // The Contains check keeps an object that appears twice in scObjectList from being
                // sent twice. It compares references through the list's default equality.
                List<MSFData.SCObject> updateList = new List<MSFData.SCObject>();

                // 枝線の接続先ユニットが存在しない場合、ユニットに未割当のエラー発生
                foreach (MSFData.SCObject scObject in scObjectList)
                {
                    // UpdateSlotStatus returns true only when it actually changed the unit's error
                    // state, so unchanged objects never reach the update event.
                    if (this.UpdateSlotStatus(scObject))
                    {
                        if (!updateList.Contains(scObject))
                        {
                            updateList.Add(scObject);
                        }
                    }
                }


                // With no changed objects, no event is raised and the method returns 0.
                if (updateList.Count != 0)
                {
                    MSFData.SCObjectEventArgs scObjectArgs = new MSFData.SCObjectEventArgs();
                    scObjectArgs.AddObjects(updateList, OperationType.UPDATE);
                    scObjectArgs.IsUpdate = false;
                    base.OnModObjectsEvent(scObjectArgs);

                    // On a nonzero ErrorCode the method returns 1. The ErrCode and ErrMessage
                    // values already written by UpdateSlotStatus stay on the objects in memory.
                    if (0 != scObjectArgs.ErrorCode)
                    {
                        return iRet;
                    }
                }

                iRet = 0;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the return value stays 1.
                CfgUtil.TraceLog.LogPrint(ex);
            }

            return iRet;
        }

        /// <summary>
        /// 対象オブジェクトの状態を設定.
        /// </summary>
        /// <param name="scObject">対象オブジェクト</param>
        /// <returns>true：成功、false：失敗</returns>
        private bool UpdateSlotStatus(MSFData.SCObject scObject)
        {
            bool ret = false;


            // Objects that are not SCUnit instances are left alone and reported as unchanged.
            MSFData.SCUnit scUnit = scObject as MSFData.SCUnit;
            if (scUnit == null)
            {
                return ret;
            }

            ObjectType type = scObject.ObjectType;
            // Only these six unit object types take part in the allocation error check. Every
            // other type returns false without being touched.
            if (type != ObjectType.PRODUCT_UNIT
                && type != ObjectType.EUNIT
                && type != ObjectType.MAIN_UNIT
                && type != ObjectType.SUB_UNIT
                && type != ObjectType.OTHER_POWER_BASIC_UNIT
                && type != ObjectType.NQ_BASIC_UNIT)
            {
                return ret;
            }
            // ユニット未割当エラー
            if (scUnit.ObjectIDOfBaseUnit != 0)
            {
                if (scUnit.ErrCode != 0)
                {
                    scUnit.ErrCode = 0;
                    scUnit.ErrMessage = string.Empty;
                    ret = true;
                }
            }
            else
            {
                // An unallocated unit gets error 1 only when it has no error yet. A unit already
                // carrying another code, for example 5, keeps that code and message, and false is
                // returned.
                if (scUnit.ErrCode == 0)
                {
                    scUnit.ErrCode = 1;
                    scUnit.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED;

                    // The GXW3 application type replaces the message just set with its own
                    // variant. The constant is cast through ulong to long so it can be compared
                    // with base.AppType.
                    if ((long)(ulong)AppData.APPTYPE_GXW3 == base.AppType)
                    {
                        scUnit.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED_GXW3;
                    }
                    ret = true;
                }
            }

            return ret;
        }
        #endregion
        #region パーツからパレントルートまでを繋げる
        /// <summary>
        /// 下作画の幹線ケーブル接続情報を更新.
        /// </summary>
        /// <param name="scObjectList">編集オブジェクトリスト</param>
        public override void UpdateDisplayOrderForMainline(List<MSFData.SCObject> scObjectList)
        {
            // For each network cable, a logical unit found at either end whose DrawOrder is
            // greater than the cable's is moved earlier. It takes the DrawOrder of the object at
            // the cable's other end, or the cable's DrawOrder minus 1 when that object is not in
            // the list. Example: the cable is at 5, the ObjectID1 end is a logical unit at 8, and
            // the ObjectID2 end is at 3, so the unit becomes 3; without that end it becomes 4.
            // Changes are made in place, so cables later in the list see DrawOrder values already
            // changed by earlier ones.
            foreach (MSFData.SCObject scObj in scObjectList)
            {
                if (base.IsEqualObjectType(scObj, ObjectType.ENETWORKCABLE))
                {
                    MSFData.SCNetworkCable networkCable = scObj as MSFData.SCNetworkCable;

                    MSFData.SCObject targetObj = null;
                    MSFData.SCObject logicObj = null;

                    // An ObjectID of 0 means that cable end is not connected. Ends are searched
                    // only within scObjectList, so an object outside the list counts as not found.
                    if (networkCable.ObjectID1 != 0)
                    {
                        targetObj = SCObjNodeCollection.SearchSCObject(scObjectList, networkCable.ObjectID1);

                        if ((targetObj != null)
                           && base.IsEqualObjectType(targetObj, ObjectType.LOGICALUNIT)
                           && (targetObj.DrawOrder > networkCable.DrawOrder))
                        {
                            logicObj = SCObjNodeCollection.SearchSCObject(scObjectList, networkCable.ObjectID2);

                            if (logicObj != null)
                            {
                                targetObj.DrawOrder = logicObj.DrawOrder;
                            }
                            else
                            {
                                // The minus-one step stops at 1. A cable at DrawOrder 1 gives the
                                // logical unit 1, the same order as the cable.
                                targetObj.DrawOrder = (1 < networkCable.DrawOrder) ? (networkCable.DrawOrder - 1) : networkCable.DrawOrder;
                            }
                            // Once the ObjectID1 end has been moved, the ObjectID2 end is not
                            // examined, so at most one end per cable is changed.
                            continue;
                        }

                    }

                    if (networkCable.ObjectID2 != 0)
                    {
                        targetObj = SCObjNodeCollection.SearchSCObject(scObjectList, networkCable.ObjectID2);

                        if ((targetObj != null)
                           && base.IsEqualObjectType(targetObj, ObjectType.LOGICALUNIT)
                           && (targetObj.DrawOrder > networkCable.DrawOrder))
                        {
                            logicObj = SCObjNodeCollection.SearchSCObject(scObjectList, networkCable.ObjectID1);

                            if (logicObj != null)
                            {
                                targetObj.DrawOrder = logicObj.DrawOrder;
                            }
                            else
                            {
                                targetObj.DrawOrder = (1 < networkCable.DrawOrder) ? (networkCable.DrawOrder - 1) : networkCable.DrawOrder;
                            }
                        }

                    }

                }
            }
        }
        #endregion
        #region 予約操作
        /// <summary>
        /// 選択しているユニットのパーツ配置できない範囲を予約.
        /// </summary>
        /// <returns>0:成功、1以上：失敗</returns>
        public virtual int ReserveObject()
        {
            // Reserve returns no result. Its early returns and a nonzero ErrorCode from the update
            // event therefore still yield 0 here. Only an exception yields the error manager's
            // return value.
            int iRet = 0;

            try
            {
                Reserve();
            }
            catch (Exception ex)
            {
                CfgUtil.TraceLog.LogPrint(ex);
                iRet = base.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25130, 1);
            }
            finally
            {
                //ツールチップをリセットするため、一度、メッセージ非表示状態にする
                PointF ptMouse = new
                                        PointF(configDiagram.Controller.MouseLocation.X,
                                           configDiagram.Controller.MouseLocation.Y);
                // This runs in finally, so the tooltip at the current mouse location is hidden
                // whether Reserve succeeded, returned early or threw.
                ShowToolTip(ptMouse, false);
            }

            return iRet;
        }

        /// <summary>
        /// 選択しているユニットのパーツ配置できない範囲を予約.
        /// </summary>
        protected void Reserve()
        {
            // These hold the reservation setting, unit type and slot state captured before the
            // toggle. The rollback loop restores them if the update event fails. isCPUReserveSet
            // records whether a CPU-related reservation changed, which later triggers
            // SetCPUNumber.
            bool bSettingReserved = false;
            ParameterUnitType oldUnitType = 0;
            bool bSlotReserved = false;
            bool isCPUReserveSet = false;

            try
            {
                // EndUpdate and Refresh sit in the finally block, so they also run on each early
                // return below.
                configModel.BeginUpdate();
                m_UndoRedoManager.Begin();

                // 選択したユニットを取得する
                Syncfusion.Windows.Forms.Diagram.NodeCollection
                nodes = this.GetSelectNodesCount(configDiagram.Controller.SelectionList);

                // With nothing selected, the method returns without toggling anything or raising
                // an event.
                if (nodes == null || 0 >= nodes.Count)
                {
                    return;
                }
                // 選択したユニットの予約大先を更新する
                foreach (Syncfusion.Windows.Forms.Diagram.Node node in nodes)
                {
                    // Unit shapes that are not base units flip their own ReservationSetting. Base
                    // unit shapes act instead on their currently selected slot.
                    if (!(node is QnXUnitConfigShape.QnXBaseUnitBitmap))
                    {
                        //基準ユニット
                        MSFData.SCUnit unit = ((DiagramSyncfusion.IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as MSFData.SCUnit;

                        MSFData.SCParameterUnit param = unit.GetParameterInfo(ParameterType.EPARAMETERUNIT) as MSFData.SCParameterUnit;

                        // A missing parameter returns in the middle of the loop. Nodes processed
                        // earlier keep their toggled values, and no update event is raised.
                        if (param == null)
                        {
                            return;
                        }
                        bSettingReserved = param.ReservationSetting;
                        param.ReservationSetting = !param.ReservationSetting;
                    }
                    else
                    {
                        //SLOT
                        QnXUnitConfigShape.QnXBaseUnitBitmap baseUnitShape = node as QnXUnitConfigShape.QnXBaseUnitBitmap;

                        // A negative SelectedSlotIndex means no slot is selected, so that base
                        // unit node is skipped without any change.
                        if (0 <= baseUnitShape.SelectedSlotIndex)
                        {
                            QnXPartsBaseUnit baseUnit = baseUnitShape.BizService as QnXPartsBaseUnit;
                            if (baseUnit == null)
                            {
                                return;
                            }

                            int selectedSlotIndex = baseUnitShape.SelectedSlotIndex;

                            DiagramSyncfusion.BaseSlot selectedSlot = baseUnit.GetSlotByIndex(selectedSlotIndex);

                            MSFData.SCBaseUnit baseUnitInfo = baseUnitShape.BizService.PartsAttributes.GetObject() as MSFData.SCBaseUnit;

                            // The slot index counts the extension and power slots first, so both
                            // are subtracted to get the parameter index. Example: slot index 5
                            // with ExSlotSize 1 and PowerSlotSize 1 gives parameter 3.
                            int sortNumSc = selectedSlotIndex - baseUnitInfo.ExSlotSize - baseUnitInfo.PowerSlotSize;

                            MSFData.SCParameterUnit param = baseUnitInfo.GetParameterInfo(ParameterType.EPARAMETERUNIT, sortNumSc) as MSFData.SCParameterUnit;
                            if (param == null)
                            {
                                return;
                            }

                            oldUnitType = param.UnitType;
                            bSettingReserved = param.ReservationSetting;
                            bSlotReserved = selectedSlot.Reserved;

                            // When the slot is already reserved, it is unreserved. A CPU reserve
                            // slot also has ManagementCPUNo and StartIO reset to their type's
                            // MaxValue, and it sets isCPUReserveSet so that CPU numbers are
                            // recomputed after a successful update.
                            if (param.ReservationSetting == true)
                            {
                                if (selectedSlot.IsCPUReseveSlot())
                                {
                                    isCPUReserveSet = true;
                                }
                                // チェック解除
                                if (selectedSlot.IsCPUReseveSlot())
                                {
                                    // CPU予約枠であれば管理CPU番号を初期化
                                    param.ManagementCPUNo = uint.MaxValue;
                                    param.StartIO = ushort.MaxValue;
                                }
                                param.ReservationSetting = false;
                                selectedSlot.Reserved = false;
                            }
                            else
                            {
                                // チェック操作

                                // CPUスロットが同じベースにあるか
                                int slotNumber = baseUnit.GetLastAllocateCPUSlotNumber();

                                // Only a slot whose allocated number is below the last allocated
                                // CPU slot goes through CheckAllocation. Example: with the last
                                // CPU slot at 3, slot number 1 is checked, while slot 4 is
                                // reserved directly and does not set isCPUReserveSet.
                                if (baseUnit.GetAllocatedSlotNumber(selectedSlotIndex) < slotNumber)
                                {
                                    LogicalCheckResult result = null;
                                    // A nonzero result from CheckAllocation aborts the operation
                                    // without a message. A CurrentValue of 128 or more shows error
                                    // 8449 with "128" as its parameter and also aborts. Neither
                                    // path raises the update event.
                                    if (CheckAllocation(ObjectType.EUNIT, out result) == 0)
                                    {
                                        /*割り当ての整合性チェックを行う*/
                                        if (result.CurrentValue >= 128)
                                        {
                                            List<string> param_list = new List<string>();
                                            string s1 = string.Format("{0}", 128);
                                            param_list.Add(s1);

                                            base.DataManager.ErrorMessageManager.ShowErrorMessageBox(8449, param_list);
                                            return;
                                        }
                                        else
                                        {
                                            param.ReservationSetting = true;
                                            selectedSlot.Reserved = true;
                                            isCPUReserveSet = true;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    param.ReservationSetting = true;
                                    selectedSlot.Reserved = true;
                                }
                            }
                        }
                    }
                }

                // DBに反映
                MSFData.SCObjectEventArgs scObjectArgs = new MSFData.SCObjectEventArgs();

                // Every selected node's object is sent as an UPDATE, whether or not its node was
                // actually changed in the loop.
                scObjectArgs.AddObjects(this.GetSCObjects(nodes), OperationType.UPDATE);
                base.OnModObjectsEvent(scObjectArgs);

                // DBに反映失敗
                if (scObjectArgs.ErrorCode != 0)
                {
                    // 選択したユニットの予約状態を元に戻す
                    foreach (Syncfusion.Windows.Forms.Diagram.Node node in nodes)
                    {
                        // The rollback repeats the lookups of the first loop without null checks,
                        // which relies on those lookups having succeeded before. It writes the
                        // same captured values into each selected node.
                        if (!(node is QnXUnitConfigShape.QnXBaseUnitBitmap))
                        {
                            //基準ユニット
                            MSFData.SCUnit unit = ((DiagramSyncfusion.IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as MSFData.SCUnit;
                            MSFData.SCParameterUnit param = unit.GetParameterInfo(ParameterType.EPARAMETERUNIT) as MSFData.SCParameterUnit;
                            param.ReservationSetting = bSettingReserved;
                        }
                        else
                        {
                            //SLOT
                            QnXUnitConfigShape.QnXBaseUnitBitmap baseUnitShape = node as QnXUnitConfigShape.QnXBaseUnitBitmap;
                            if (0 <= baseUnitShape.SelectedSlotIndex)
                            {
                                QnXPartsBaseUnit baseUnit = baseUnitShape.BizService as QnXPartsBaseUnit;
                                int selectedSlotIndex = baseUnitShape.SelectedSlotIndex;

                                DiagramSyncfusion.BaseSlot selectedSlot = baseUnit.GetSlotByIndex(selectedSlotIndex);

                                MSFData.SCBaseUnit baseUnitInfo = baseUnitShape.BizService.PartsAttributes.GetObject() as MSFData.SCBaseUnit;

                                int sortNumSc = selectedSlotIndex - baseUnitInfo.ExSlotSize - baseUnitInfo.PowerSlotSize;

                                MSFData.SCParameterUnit param = baseUnitInfo.GetParameterInfo(ParameterType.EPARAMETERUNIT, sortNumSc) as MSFData.SCParameterUnit;
                                param.UnitType = oldUnitType;
                                param.ReservationSetting = bSettingReserved;
                                selectedSlot.Reserved = bSlotReserved;
                            }
                        }
                    }

                }


                // キャンセルできるよう設定変更より前にする
                m_UndoRedoManager.End(Config.Data.FunctionType.ConfigurationChanged);


                // RCPU用の作画領域にてエラーとなると、CPU未割当が残るので、条件追加
                if (scObjectArgs.ErrorCode == 0 && isCPUReserveSet == true)
                {
                    // CPU numbers are recomputed only when the update succeeded and a CPU-related
                    // reservation changed.
                    this.SetCPUNumber();
                }

                m_UndoRedoManager.End(Config.Data.FunctionType.ConfigurationChanged);

                // CPU予約または予約解除をMainLineコントロールに通知
                this.ChangedUnitReserve(nodes);

                // DBへの反映に成功した場合、オブジェクトを選択状態にする
                if (0 == scObjectArgs.ErrorCode)
                {
                    // The selection is restored only on success. After a failure, the nodes have
                    // already been rolled back.
                    this.SetSelectObject(nodes);
                }

            }
            finally
            {
                this.configModel.EndUpdate();
                this.Refresh();
            }

        }

        /// <summary>
        /// 選択ユニットの予約済み状態を返す.
        /// </summary>
        /// <returns>true 選択ユニットが全て予約済み</returns>
        public bool GetUnitReserveState()
        {
            // The result is true only when every selected node is reserved. An empty selection, a
            // missing unit or parameter, or an unselected slot gives false. Example: with two
            // selected units, one reserved and one not, the loop breaks at the second unit and
            // returns false.
            bool rlt = true;
            // 選択したユニットを取得する
            Syncfusion.Windows.Forms.Diagram.NodeCollection
            nodes = this.GetSelectNodesCount(configDiagram.Controller.SelectionList);

            if (nodes == null || 0 >= nodes.Count)
            {
                rlt = false;
                return rlt;
            }
            // 選択した物理ユニットまたは空きスロットの予約済み状態をチェックする
            foreach (Syncfusion.Windows.Forms.Diagram.Node node in nodes)
            {
                if (!(node is QnXUnitConfigShape.QnXBaseUnitBitmap))
                {
                    //基準ユニットの予約状態チェック
                    MSFData.SCUnit unit = ((DiagramSyncfusion.IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as MSFData.SCUnit;

                    if (unit == null)
                    {
                        rlt = false;
                        break;
                    }
                    MSFData.SCParameterUnit param = unit.GetParameterInfo(ParameterType.EPARAMETERUNIT) as MSFData.SCParameterUnit;

                    if (param == null)
                    {
                        rlt = false;
                        break;
                    }
                    else
                    {
                        if (param.ReservationSetting)
                        {
                            //物理ユニットの予約済み設定がTrueのときは処理しない
                            continue;
                        }
                        else
                        {
                            rlt = false;
                            break;
                        }
                    }
                }
                else
                {
                    QnXUnitConfigShape.QnXBaseUnitBitmap baseUnitShape = node as QnXUnitConfigShape.QnXBaseUnitBitmap;


                    int selectedSlotIndex = baseUnitShape.SelectedSlotIndex;
                    if (0 > selectedSlotIndex)
                    {
                        rlt = false;
                        break;
                    }
                    MSFData.SCBaseUnit baseUnitInfo = baseUnitShape.BizService.PartsAttributes.GetObject() as MSFData.SCBaseUnit;

                    // This uses the same slot-to-parameter index conversion as Reserve, so both
                    // methods read the same parameter for a given slot.
                    int sortNumSc = selectedSlotIndex - baseUnitInfo.ExSlotSize - baseUnitInfo.PowerSlotSize;

                    MSFData.SCParameterUnit param = baseUnitInfo.GetParameterInfo(ParameterType.EPARAMETERUNIT, sortNumSc) as MSFData.SCParameterUnit;

                    if (param == null)
                    {
                        rlt = false;
                        break;
                    }

                    if (!param.ReservationSetting)
                    {
                        rlt = false;
                        break;
                    }
                }

            }


            return rlt;
        }

        /// <summary>
        /// ユニットの予約状態が変更されたことを通知する.
        /// </summary>
        /// <param name="nodes">対象ノード</param>
        protected virtual void ChangedUnitReserve(Syncfusion.Windows.Forms.Diagram.NodeCollection nodes)
        {
        }


        #endregion

        /// <summary>
        /// スロット番号とスロット種別の組.
        /// </summary>
        public struct SlotIndexPair
        {
            /// <summary>
            /// default(SlotIndexPair) has Index 0 and the zero value of SlotType.
            /// </summary>
            private int m_iIndex;
            private Config.QnXData.SlotType m_eType;

            /// <summary>
            /// スロット番号.
            /// </summary>
            public int Index
            {
                get { return m_iIndex; }
                set { m_iIndex = value; }
            }

            /// <summary>
            /// スロット種別.
            /// </summary>
            public Config.QnXData.SlotType Type
            {
                get { return m_eType; }
                set { m_eType = value; }
            }
        }
    }
}
