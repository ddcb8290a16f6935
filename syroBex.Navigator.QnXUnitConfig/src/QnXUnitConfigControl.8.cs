/*
 * Handles unit commands of the diagram-based unit configuration control: opening the assignment
 * window for a CC-IE cable's configuration, finding the unit wired to a selected CC-IE or
 * MelsecNetH network unit, reporting menu states, and replacing a placed unit. A replacement reads
 * the selected node's unit info, redundancy state and drawing order. It then deletes the node,
 * adds a new unit under a key built by GetGeneralUnit, reloads all objects, copies the old
 * object's settings into the new one and reselects it. Replacement changes are batched between
 * configModel.BeginUpdate and EndUpdate. Errors are logged through TraceLog, and several commands
 * also show message 25171.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Interface;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.QnXUnitConfig.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.Config.Data;
using NetworkType = syroBex.Navigator.Config.MSFData.NetworkType;

namespace syroBex.Navigator.QnXUnitConfig
{
    public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IQnXMenuExternalNotify, IQnXEventExternalNotify
    {
        /// <summary>
        /// CC-IEコントロールユニット設定画面起動
        /// </summary>
        /// <param name="partsShape">通信ケーブルシェイプ</param>
        protected override int OpenConfigWindowEX(IBaseShapeIF partsShape, ConnectPointType lConnectPointType)
        {
            ObjectID objectId = new ObjectID();
            ConfigInfoEventArgs args = new ConfigInfoEventArgs();
            // cmInfo stays null unless the branch below finds a configuration reference, and a
            // null result ends the method with 0.
            ConfigInfo cmInfo = null;
            List<ConfigInfo> otherConfigInfoList = new List<ConfigInfo>();

            var networkObj = (partsShape.BizService.PartsAttributes.SCObject as SCNetworkBase);
            // The test short-circuits. The first half needs an ENETWORKUNIT whose network type is
            // CCIECable_Other, while the second half accepts any shape reached through an
            // OtherConnect point, whatever its object type.
            if ((ObjectType.ENETWORKUNIT == partsShape.BizService.PartsAttributes.SCObject.ObjectType && NetworkType.CCIECable_Other == networkObj.NetworkType) ||
                (ConnectPointType.OtherConnect == lConnectPointType))
            {
                // CC-IEケーブルの場合
                // その他IF
                IAffectedOtherConfig affectedIF = partsShape.BizService as IAffectedOtherConfig;
                // A shape whose service doesn't implement IAffectedOtherConfig has no
                // configuration to open, so 0 is returned without raising any event.
                if (affectedIF == null) return 0;
                // Configurationのリファレンスを取得
                cmInfo = affectedIF.GetConfigInfo();
            }

            if (cmInfo == null)
            {
                return 0;
            }

            // A missing UnitConfigID, or one equal to a freshly constructed ObjectID, means no
            // unit configuration is linked, so no event is raised and 0 is returned.
            if (cmInfo.UnitConfigID == null || objectId.Equals(cmInfo.UnitConfigID))
            {
                return 0;
            }
            args.ConfigrationInfo = cmInfo;
            // Handlers of OnOpenAssignProjectEvent report their outcome through args.ErrorCode,
            // and that value becomes this method's return value.
            OnOpenAssignProjectEvent(args);

            return args.ErrorCode;
        }

        /// <summary>CC-IEコントロールユニットのモジュールIDを取得する。</summary>
        /// <returns>CC-IEコントロールユニットのモジュールID({0u}は対象ユニットが存在しないの意味)</returns>
        public virtual uint GetConnectCCIEControlUnitObjectID()
        {
            // 0u is returned on every early exit and after an exception, which matches the
            // documented meaning that no target unit exists.
            uint objectID = 0u;
            try
            {
                //選択状態のオブジェクトの取得
                NodeCollection selectObjects = this.GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
                // Only a single selected node is examined; zero or several selected nodes return
                // 0u.
                if (selectObjects.Count != 1)
                {
                    return objectID;
                }
                Node partsObject = selectObjects.First;
                IBaseShapeIF lpBaseShape = partsObject as IBaseShapeIF;

                if (lpBaseShape.BizService.PartsAttributes.SCObject.ObjectType != ObjectType.ENETWORKUNIT)
                {
                    return objectID;
                }

                SCNetworkBase networkObj = lpBaseShape.BizService.PartsAttributes.SCObject as SCNetworkBase;

                // Only CCIECable and CCIECable_Master are accepted; CCIECable_Other and every
                // other network type return 0u.
                if (networkObj.NetworkType != NetworkType.CCIECable && networkObj.NetworkType != NetworkType.CCIECable_Master)
                {
                    return objectID;
                }

                NodeCollection allConnections = ((IBaseShapeIF)partsObject).BizService.GetConnectionNodes();
                if (allConnections == null)
                {
                    return objectID;
                }

                // Connectors with a null end point or port are skipped. Both branches of the test
                // below break, so the first connector with both ends and both ports present
                // decides the result alone.
                foreach (ConnectorBase con in allConnections)
                {
                    if (con.HeadEndPoint == null ||
                        con.HeadEndPoint.Port == null ||
                        con.TailEndPoint == null ||
                        con.TailEndPoint.Port == null)
                    {
                        continue;
                    }

                    Node obTailPointNode = ((AnchoringPrimitive)con.TailEndPoint.Port).Container;
                    Node obHeadPointNode = ((AnchoringPrimitive)con.HeadEndPoint.Port).Container;
                    // obTailPoint is read from the head end's container and obHeadPoint from the
                    // tail end's container. The head-end object's ID is returned unless it is
                    // itself a network unit, in which case the tail-end object's ID is returned.
                    SCObject obTailPoint = ((IBaseShapeIF)((AnchoringPrimitive)con.HeadEndPoint.Port).Container).BizService.PartsAttributes.GetObject();
                    SCObject obHeadPoint = ((IBaseShapeIF)obTailPointNode).BizService.PartsAttributes.GetObject();

                    if (obTailPoint.ObjectType != ObjectType.ENETWORKUNIT)
                    {
                        objectID = obTailPoint.ObjectID;
                        break;
                    }
                    else
                    {
                        objectID = obHeadPoint.ObjectID;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                // The exception is logged and shown with message 25171; the method still returns
                // objectID, which is normally still 0u at this point.
                this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25171, 1);
            }
            return objectID;
        }

        /// <summary>MELSECNETH網交換パラメータ取込メニューの状態を取得する。</summary>
        /// <returns>MELSECNETH網交換パラメータ取込メニューの状態</returns>
        public virtual MenuStatus CanParameterImport()
        {
            // Invailed is the result when an exception occurs, because the catch only logs.
            MenuStatus status = MenuStatus.Invailed;
            try
            {
                NodeCollection selectObjects = this.GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
                // An empty selection disables the menu directly; otherwise the shared per-menu
                // lookup GetMenuItemStatus decides.
                if (selectObjects.Count <= 0)
                {
                    status = MenuStatus.Disable;
                }
                else
                {
                    status = GetMenuItemStatus(MenuKind.ParameterImport);
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return status;
        }

        /// <summary>MELSECNETH網交換登録メニューの状態を取得する。</summary>
        /// <returns>MELSECNETH網交換登録メニューの状態</returns>
        public virtual MenuStatus CanSetMelsecNetHAssign()
        {
            MenuStatus status = MenuStatus.Invailed;
            try
            {
                // Unlike CanParameterImport, no selection check is made before asking
                // GetMenuItemStatus.
                status = GetMenuItemStatus(MenuKind.SetMelsecNetHAssign);
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return status;
        }

        /// <summary>MELSECNETHネットワークユニットのモジュールIDを取得する。</summary>
        /// <returns>MELSECNETHネットワークユニットのモジュールID({0u}は対象ユニットが存在しないの意味)</returns>
        public virtual uint GetConnectMelsecNetHUnitObjectID()
        {
            uint objectID = 0u;
            try
            {
                //選択状態のオブジェクトの取得
                NodeCollection selectObjects = this.GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
                // As in the CC-IE lookup, anything other than exactly one selected node returns
                // 0u.
                if (1 != selectObjects.Count)
                {
                    return objectID;
                }
                Node partsObject = selectObjects.First;
                var lpBaseShape = partsObject as IBaseShapeIF;

                var scObj = lpBaseShape.BizService.PartsAttributes.SCObject;

                if (ObjectType.ENETWORKUNIT != scObj.ObjectType)
                {
                    return objectID;
                }

                var networkObj = lpBaseShape.BizService.PartsAttributes.SCObject as SCNetworkBase;
                NetworkType n = networkObj.NetworkType;

                // Only MelsecNetH_Master, MelsecNetH_Local and MelsecNetH_InterSgmentRelay are
                // accepted; any other network type returns 0u.
                if (n != NetworkType.MelsecNetH_Master &&
                    n != NetworkType.MelsecNetH_Local &&
                    n != NetworkType.MelsecNetH_InterSgmentRelay)
                {
                    return objectID;
                }

                NodeCollection allConnections = ((IBaseShapeIF)partsObject).BizService.GetConnectionNodes();
                if (allConnections == null)
                {
                    return objectID;
                }

                // The first connector with both ends and both ports present decides the result.
                // The head-end container's object ID is returned unless that object is a network
                // unit, in which case the tail-end container's ID is returned.
                foreach (ConnectorBase con in allConnections)
                {
                    if (con.HeadEndPoint == null || con.TailEndPoint == null ||
                        con.HeadEndPoint.Port == null || con.TailEndPoint.Port == null)
                    {
                        continue;
                    }

                    Node obTailPointNode = ((AnchoringPrimitive)con.TailEndPoint.Port).Container;
                    SCObject obTailPoint = ((IBaseShapeIF)((AnchoringPrimitive)con.HeadEndPoint.Port).Container).BizService.PartsAttributes.GetObject();
                    SCObject obHeadPoint = ((IBaseShapeIF)obTailPointNode).BizService.PartsAttributes.GetObject();

                    if (obTailPoint.ObjectType != ObjectType.ENETWORKUNIT)
                    {
                        objectID = obTailPoint.ObjectID;
                        break;
                    }
                    else
                    {
                        objectID = obHeadPoint.ObjectID;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25171, 1);
            }
            return objectID;
        }

        /// <summary>システム標準装置表示メニューの状態を返す。</summary>
        /// <returns>システム標準装置表示メニューの状態</returns>
        public virtual MenuStatus CanSetSystemLabelCommonDevice()
        {
            MenuStatus status = MenuStatus.Invailed;
            try
            {
                // A value below 2 from OnCommandMultiCPUParameter (for example 1) gives Invailed,
                // and 2 or more gives Disable. An exception leaves Invailed.
                if (this.OnCommandMultiCPUParameter() < 2)
                {
                    status = MenuStatus.Invailed;
                }
                else
                {
                    status = MenuStatus.Disable;
                }
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
            }
            return status;
        }

        /// <summary>ユニット入替えを行います。</summary>
        /// <returns>処理結果</returns>
        public virtual int OnChangeUnit()
        {
            // iResult stays NORMAL on every early return. It changes only when DeleteUnitObjects
            // runs or when the catch shows an exception message.
            int iResult = (int)MessageData.RESULT.NORMAL;
            // bIsChange becomes false if either base-unit check fails for an extension power unit,
            // and then TryConnect is skipped.
            bool bIsChange = true;
            // bInUpdate records that BeginUpdate has no matching EndUpdate yet. This lets the
            // finally block close the update exactly once on early returns and exceptions.
            bool bInUpdate = false;
            try
            {
                //選択状態のオブジェクトの取得
                NodeCollection selectObjects = this.GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
                if (1 != selectObjects.Count)
                {
                    return (int)MessageData.RESULT.NORMAL;
                }
                QnXBitmap bmp = selectObjects.First as QnXBitmap;
                //選択オブジェクトが統合ユニットの場合、
                bool isBMODULE = false;
                IBaseShapeIF shape = selectObjects.First as IBaseShapeIF;
                SCObject scObj = shape.BizService.PartsAttributes.GetObject();
                // A cable whose network type is Moacon is treated like a board unit: both go
                // through TrinityCommon to find the base unit to replace.
                if (ObjectType.CABLE == scObj.ObjectType)
                {
                    SCNetworkCable scCable = shape.BizService.PartsAttributes.GetObject() as SCNetworkCable;
                    if (NetworkType.Moacon == scCable.NetworkType)
                    {
                        isBMODULE = true;
                    }
                }

                // Because && binds tighter than ||, this block runs for a QnXBitmap of type
                // UNIT_BOARD, or for a Moacon cable regardless of bmp.
                if (bmp != null && bmp.UserObjectType == ObjectType.UNIT_BOARD || isBMODULE)
                {
                    var resultData = new UnitResult();
                    resultData.m_eMode = KindMode.UnitSelect;
                    resultData.m_nSelectNodes = selectObjects;//入力ノード
                    resultData.m_bFlag = true;
                    // TrinityCommon receives the selection in m_nSelectNodes with mode UnitSelect
                    // and returns related nodes in m_nInNodes. The first UNIT_BASE_TYPE2 bitmap
                    // among them becomes the only selected node.
                    this.configModel.UtilitiesManager.TrinityCommon(ref resultData);
                    // 選択ノード削除
                    selectObjects.Clear();
                    // CPUベースユニットを選択ノードに追加
                    if (resultData.m_nInNodes != null && resultData.m_nInNodes.Count > 0)
                    {
                        foreach (Node ob in resultData.m_nInNodes)
                        {
                            bmp = ob as QnXBitmap;
                            if (bmp != null && bmp.UserObjectType == ObjectType.UNIT_BASE_TYPE2)
                            {
                                selectObjects.Add(ob);
                                break;
                            }
                        }
                    }
                    // If no UNIT_BASE_TYPE2 bitmap was found, the selection is empty and nothing
                    // is replaced.
                    if (selectObjects.Count != 1)
                    {
                        return (int)MessageData.RESULT.NORMAL;
                    }
                }
                //選択ノードに関連付けされたオブジェクトを取得
                selectObjects = AddLinkedNode(selectObjects);

                //子ノードを削除する。
                selectObjects = DeleteSubNode(selectObjects);

                // 拡張電源ユニットフラグ
                bool bExtensionFlag = false;

                // 選択ノードのオブジェクト取得
                Node node = selectObjects.First;
                IBaseShapeIF pBaseShapeIF = node as IBaseShapeIF;
                QnXUnitInfo qnxUnitInfo = new QnXUnitInfo((QnXUnitInfo)pBaseShapeIF.BizService.PartsAttributes.SpecificUnitInfo); //NULL チェックなし

                // ユニット入替ダイアログ情報取得
                bool redundantFlg = false;
                // The original node's redundancy state is read before deletion. It later delays
                // the 8456 message and triggers OnChangeRedundantUnit.
                bool bRedundantOriginal = IsRedundantUnit(node);

                SCObject oldScObject = pBaseShapeIF.BizService.PartsAttributes.SCObject;
                SCPropertyProfile scPropInfo = oldScObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                SCParameterUnit scParamInfo = oldScObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
                SCUnit scUnitInfo = pBaseShapeIF.BizService.PartsAttributes.GetObject() as SCUnit;

                // 冗長オブジェクトIDを初期化する。
                uint uiRedundantObjectId = 0u;

                if (bRedundantOriginal)
                {
                    // RedundantObjectID is saved now because the original SCUnit is deleted before
                    // OnChangeRedundantUnit runs.
                    uiRedundantObjectId = (uint)scUnitInfo.RedundantObjectID;
                }
                // From here on, model changes are batched, and bInUpdate is set right away so the
                // finally block can close the batch.
                this.configModel.BeginUpdate();
                bInUpdate = true;

                // 挿入位置に使用するスロット情報をバックアップする。
                int beforeZorder = node.ZOrder;
                Dictionary<uint, int> orders = null;
                // The old node's ZOrder and the order map filled by BackupOrder are kept so that
                // RecoverOrder can give the new object the old position.
                this.BackupOrder(ref orders);

                // A nonzero ObjectIDOfBaseUnit later makes the new unit go through the series and
                // allocation checks against the base unit that holds it.
                if (scUnitInfo.ObjectIDOfBaseUnit != 0)
                {
                    bExtensionFlag = true;
                }

                UnitKey oldUnitKey = new UnitKey();
                bool bIsRemoteDevice = false;
                //入替ユニット情報をユニットキーに保有する。
                // #362381 【モタ】ｼﾘｰｽﾞ不可分(対象F)なﾕﾆｯﾄを採用している場合、ﾕﾆｯﾄ入替が できない
                // #362385 リモートデバイスが含まれるベースユニットの入替 Begin
                // ユニット情報のキー取得、入替えで取ってくる。
                GetUnitKey(oldScObject, ref oldUnitKey, ref bIsRemoteDevice);
                // #362385 End
                // ベースユニットにより使用スロット数が変わる場合は以下の処理でダイアログ情報を特殊処理してくれる。
                if (ProfileCondition.Base == scPropInfo.ProfileCondition ||
                    ProfileCondition.BaseCIO == scPropInfo.ProfileCondition)
                {
                    // 作成するユニット
                    SetCreateUnitInfo(oldUnitKey, bIsRemoteDevice, oldScObject);
                }
                else
                {
                    // Only units with the Base or BaseCIO profile condition pass the old SCObject
                    // to SetCreateUnitInfo; every other unit passes null.
                    SetCreateUnitInfo(oldUnitKey, bIsRemoteDevice, null);
                }

                // ユニット領域から選択されているユニットを返す。
                QnXUnitInfo orgUnitInfo = GetUnitInfo(oldUnitKey);
                #region ユニット間接続情報の取得
                // 要求仕様是正の為、現在の仕様を変更する。 Begin
                // TRAYにあるユニットまたはベースユニットの考慮追加。     
                if (qnxUnitInfo.ConnectedUnitList != null && qnxUnitInfo.ConnectedUnitList.Count > 0)
                {
                    // 配置ユニットのユニット間接続ユニットリストを取得する。
                    if (orgUnitInfo.ConnectedUnitList == null)
                    {
                        orgUnitInfo.ConnectedUnitList = new List<uint>();
                    }
                    else
                    {
                        orgUnitInfo.ConnectedUnitList.Clear();
                    }
                    // The connection list of the unit info returned by GetUnitInfo is replaced by
                    // the placed unit's list. The target is cleared first, so no old entries
                    // remain.
                    orgUnitInfo.ConnectedUnitList.AddRange(qnxUnitInfo.ConnectedUnitList);

                    if (qnxUnitInfo.ConnectedObjectIDArray != null && qnxUnitInfo.ConnectedObjectIDArray.Count > 0)
                    {
                        if (orgUnitInfo.ConnectedObjectIDArray == null)
                        {
                            orgUnitInfo.ConnectedObjectIDArray = new Dictionary<uint, List<uint>>();
                        }
                        else
                        {
                            orgUnitInfo.ConnectedObjectIDArray.Clear();
                        }

                        foreach (var item in qnxUnitInfo.ConnectedObjectIDArray)
                        {
                            // Each key gets a new list, so the target never shares list instances
                            // with the source, and a null source list becomes an empty one.
                            orgUnitInfo.ConnectedObjectIDArray.Add(item.Key, new List<uint>());
                            if (item.Value != null)
                            {
                                orgUnitInfo.ConnectedObjectIDArray[item.Key].AddRange(item.Value);
                            }
                        }
                    }
                }
                // 要求仕様是正の為、現在の仕様を変更する。 End
                #endregion
                // オブジェクト情報取得
                // 追加Ｂｅｇｉｎ
                ProfileQnXConfigUnitInfo pPrfInfo = this.QnXDataManager.GetQnXConfigUnitInfo(oldUnitKey);
                ProfileQnXConfigUnitParameter pProfileUnitParam = this.QnXDataManager.GetQnXConfigUnitParameter(oldUnitKey);

                UnitKey oldKey = new UnitKey();
                // If either profile record for the old key is missing, the new key is built from
                // the SCUnit and SCParameterUnit instead. Both overloads yield Series 0x7c.
                if (pProfileUnitParam == null || pPrfInfo == null)
                {
                    oldKey = GetGeneralUnit(scUnitInfo, scParamInfo);
                }
                else
                {
                    oldKey = GetGeneralUnit(pPrfInfo, pProfileUnitParam);
                }

                // 追加Ｅｎｄ
                // キャンセルは考えない。
                iResult = this.DeleteUnitObjects(selectObjects);
                // If the delete does not succeed, the method returns NORMAL right away. bInUpdate
                // is still true, so finally ends the update and refreshes.
                if (iResult != (int)MessageData.RESULT.NORMAL)
                {
                    return (int)MessageData.RESULT.NORMAL;
                }
                // ユニットの入替え

                uint objectID = 0u;
                // AddChangeUnitObjects reports the new object's ID through objectID, and every
                // later lookup of the new node uses that ID.
                this.AddChangeUnitObjects(oldKey, oldScObject, false, false, ref objectID);

                ExternalEventArgs args = new ExternalEventArgs();
                this.OnReloadAllObjectsEvent(args);

                if (args.ErrorCode != 0)
                {
                    //共通部品の呼び出しでエラーが発生します。
                    TraceLog.LogOutput(args.ErrorCode, TraceType.ErrorMessage);
                    // The thrown ExternalNotifyException reaches the catch below, which shows
                    // message 25171 and returns its result; finally then ends the update.
                    throw new ExternalNotifyException(args.ErrorCode, 24859);
                }
                // 再取得する
                Node pNode = this.GetRealNodeByObjectID(objectID, this.configModel.Nodes);
                // 情報を再設定する
                IBaseShapeIF pShape = pNode as IBaseShapeIF;

                SCObject newScObject = pShape.BizService.PartsAttributes.SCObject;

                // Settings of the deleted object are copied into the new one and then applied
                // through ModifyObjects as a one-element list.
                this.CopyObject(oldScObject, newScObject);
                List<SCObject> lists = new List<SCObject>();
                lists.Add(newScObject);
                this.ModifyObjects(lists);

                // 拡張電源ユニットの場合は、ベースユニットでチェックする
                // ベースユニットの方を判定する
                if (bExtensionFlag == true)
                {
                    bool bWarningFlag = false;
                    bool bIsDataChange = false;
                    //メソッド引数初期化
                    QnXBitmap bmpBase = pNode as QnXBitmap;
                    QnXModel qnXModel = this.configModel as QnXModel;
                    //スロットからノード取得
                    BaseSlot baseSlot = this.configModel.UtilitiesManager.GetSlotAtNode(bmpBase, out bIsDataChange);
                    QnXBaseUnitBitmap baseUnit = baseSlot.Container as QnXBaseUnitBitmap;
                    int iSlotIndex = baseUnit.Slots.IndexOf(baseSlot);

                    // 該当ユニットのシリーズチェック
                    if ((qnXModel.QnXCheckManager.CheckBaseUnitSeries(baseUnit, bmpBase) as LogicalCheckErrorData).ErrorCode != (int)MessageData.RESULT.NORMAL)
                    {
                        bIsChange = false;
                    }
                    // 該当配置先ベースユニットの組み合わせチェック
                    if ((qnXModel.QnXCheckManager.CheckBaseUnitAllocation(baseUnit, iSlotIndex, bmpBase, bWarningFlag, BaseControlTyep.UnitConfig) as LogicalCheckErrorData).ErrorCode != (int)MessageData.RESULT.NORMAL)
                    {
                        bIsChange = false;
                    }
                    // Both checks always run; a non-NORMAL error code from either one skips
                    // TryConnect.
                    if (bIsChange == true)
                    {
                        var connectNodes = pNode as QnXBitmap;
                        TryConnect(connectNodes);
                    }
                    else
                    {
                        if (bRedundantOriginal)
                        {
                            // For a redundant original, the 8456 message is delayed until after
                            // EndUpdate and OnChangeRedundantUnit; otherwise it is shown here,
                            // while the update is still open.
                            redundantFlg = true;
                        }
                        else
                        {
                            this.DataManager.ErrorMessageManager.ShowErrorMessageBox(8456);
                        }
                    }
                }
                // If the new unit is a CPU unit, SetCPUNumber renumbers the CPUs.
                if (((pNode as QnXBitmap).BizService as QnXPartsUnit).IsCPUUnit() == true)
                {
                    this.SetCPUNumber();
                }
                // 配置順を問答無用で変えている。配置順調整前に格納していたリストから取り出して設定している。
                this.RecoverOrder(objectID, beforeZorder, orders);
                // The node is looked up again by object ID after reordering, so later steps use
                // the node the model now holds for that ID.
                pNode = this.GetRealNodeByObjectID(objectID, this.configModel.Nodes);

                // bInUpdate is cleared before EndUpdate so the finally block doesn't end the
                // update a second time.
                bInUpdate = false;
                this.configModel.EndUpdate();

                // bIsNeedUpdateNetwork is checked and reset only after the batch ends, so the
                // network configuration window is updated once per replacement.
                if (bIsNeedUpdateNetwork)
                {
                    UpdateNetworkConfigWindow();
                    bIsNeedUpdateNetwork = false;
                }
                // #402900_1526 display error message after updating
                if (bRedundantOriginal)
                {
                    OnChangeRedundantUnit(uiRedundantObjectId);
                }

                // 新しい配置先を取得
                pNode = this.GetRealNodeByObjectID(objectID, this.configModel.Nodes);
                if (redundantFlg == true)
                {
                    this.DataManager.ErrorMessageManager.ShowErrorMessageBox(8456);
                }
                NodeCollection selectNode = new NodeCollection();
                selectNode.Add(pNode);
                // 選択オブジェクトを設定
                this.configDiagram.Controller.SelectionList.Clear();
                this.configDiagram.Controller.SelectionList.AddRange(selectNode);
                this.SetSelectObject(this.configDiagram.Controller.SelectionList);
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iResult = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25171, 1);
            }
            finally
            {
                // EndUpdate runs here only for early returns and exceptions that happen after
                // BeginUpdate.
                if (bInUpdate)
                {
                    this.configModel.EndUpdate();
                }
                // Refresh runs on every path, including the early returns inside the try block.
                this.Refresh();
            }
            return iResult;
        }
        /// <summary>
        /// 変更先ユニットのキー情報を作成する。
        /// </summary>
        /// <param name="profileUniInfo">変更先ユニットのプロファイル情報</param>
        /// <param name="profileParameterUnitInfo">変更先ユニットのプロファイルパラメータ情報</param>
        // #362385
        public UnitKey GetGeneralUnit(ProfileQnXConfigUnitInfo profileUniInfo, ProfileQnXConfigUnitParameter profileParameterUnitInfo)
        {
            // The key starts as Series 0x7c, Class 1, ClassDetail 1, Type 0. Type changes only for
            // the listed module types with one or two occupied slots.
            UnitKey unitKey = new UnitKey();
            unitKey.Series = 0x7c;
            unitKey.Class = 1;
            unitKey.ClassDetail = 1;
            unitKey.Type = 0;

            uint occupiedSlotNum = profileUniInfo.NumOccupiedSlots;
            // #362385
            switch (profileParameterUnitInfo.ModuleType)
            {
                // Example: ModuleType 0x90 with NumOccupiedSlots 2 gives Type 2. With 3 slots, or
                // with a module type not listed, Type stays 0.
                case 0x90:
                    if (occupiedSlotNum == 1)
                    {
                        unitKey.Type = 1;
                    }
                    else if (occupiedSlotNum == 2)
                    {
                        unitKey.Type = 2;
                    }
                    break;
                // 0x80 maps to Type 5 or 6, and the group of cases below maps to Type 3 or 4, for
                // one or two occupied slots.
                case 0x80:
                    if (occupiedSlotNum == 1)
                    {
                        unitKey.Type = 5;
                    }
                    else if (occupiedSlotNum == 2)
                    {
                        unitKey.Type = 6;
                    }
                    break;
                case 0x00:
                case 0x01:
                case 0x20:
                case 0x40:
                case 0x60:
                case 0x81://標準クラス 
                    if (occupiedSlotNum == 1)
                    {
                        unitKey.Type = 3;
                    }
                    else if (occupiedSlotNum == 2)
                    {
                        unitKey.Type = 4;
                    }
                    break;
            }
            return unitKey;
        }

        // 変更先ユニットのユニットキー情報を作成する。
        // scUnit    変更先ユニットのユニット情報
        // scParameterUnit 変更先ユニットのパラメーター情報
        public UnitKey GetGeneralUnit(SCUnit scUnit, SCParameterUnit scParameterUnit)
        {
            // This overload applies the same mapping using ParameterUnitType and SlotOccupation.
            // CCIEControl kinds give 1 or 2, CCIEControlEnhanceType gives 5 or 6, CCIEMaster kinds
            // give 3 or 4, and any other case keeps Type 0.
            UnitKey unitKey = new UnitKey();
            unitKey.Series = 0x7c;
            unitKey.Class = 1;
            unitKey.ClassDetail = 1;
            unitKey.Type = 0;
            uint occupiedSlotNum = scUnit.SlotOccupation;
            switch (scParameterUnit.UnitType)
            {
                case ParameterUnitType.CCIEControl:
                case ParameterUnitType.CCIEControlExtend1:
                    if (occupiedSlotNum == 1)
                    {
                        unitKey.Type = 1;
                    }
                    else if (occupiedSlotNum == 2)
                    {
                        unitKey.Type = 2;
                    }
                    break;
                case ParameterUnitType.CCIEControlEnhanceType:
                    if (occupiedSlotNum == 1)
                    {
                        unitKey.Type = 5;
                    }
                    else if (occupiedSlotNum == 2)
                    {
                        unitKey.Type = 6;
                    }
                    break;
                case ParameterUnitType.CCIEMaster:
                case ParameterUnitType.CCIEMasterExtend1:
                case ParameterUnitType.CCIEMasterType2:
                case ParameterUnitType.CCIEMasterType2Extend1:
                case ParameterUnitType.CCIEMasterType3:
                case ParameterUnitType.CCIEMasterType3Extend1:
                    // Example: CCIEMasterType2 occupying one slot gives Type 3; occupying two
                    // gives Type 4.
                    if (occupiedSlotNum == 1)
                    {
                        unitKey.Type = 3;
                    }
                    else if (occupiedSlotNum == 2)
                    {
                        unitKey.Type = 4;
                    }
                    break;
            }
            return unitKey;
        }

        /// <summary>
        /// 変更先ユニットユニット設定画面呼出
        /// </summary>
        public virtual int OnChageUnit(SharedUnitListAllInfo pCsSharedUnitListAllInfo, List<uint> listObjectIDArray, bool bBaseChangeFlag)
        {
            // A change that isn't a base change is first offered to ChangeToRobotTrinity. When
            // that returns true, its iRet is returned and no update batch is opened.
            int iRet = (int)MessageData.RESULT.NORMAL;
            if (!bBaseChangeFlag)
            {
                if (ChangeToRobotTrinity(pCsSharedUnitListAllInfo, listObjectIDArray, out iRet))
                {
                    return iRet;
                }

                // changeUnitForUnit runs inside a BeginUpdate/EndUpdate pair, while
                // changeUnitForBaseUnit below is called without one in this method.
                this.configModel.BeginUpdate();
                iRet = changeUnitForUnit(pCsSharedUnitListAllInfo, listObjectIDArray, bBaseChangeFlag);
                this.configModel.EndUpdate();
            }
            else
            {
                iRet = changeUnitForBaseUnit(pCsSharedUnitListAllInfo, listObjectIDArray, bBaseChangeFlag);
            }
            return iRet;
        }
    }
}
