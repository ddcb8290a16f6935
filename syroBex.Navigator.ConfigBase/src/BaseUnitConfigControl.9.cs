/*
 * Runs the unit-property workflow of a configuration diagram control. OpenDialog clones the
 * SCObject attached to a node, asks the host through an event to show a property dialog, and then
 * passes the clone and the edited object to ChangeUnitInfo, which checks the edit. The change
 * methods (ChangeUnitInfo, ChangeObjectName, ChengePropertyInfo, ChangeConnectPoint) compare a
 * before object with an after object. They react to differences by raising events to the host,
 * resetting GOT channel parameters, or deleting connector nodes from the diagram. When an event
 * argument comes back with a failing error code, the code throws ExternalNotifyException. Copy
 * puts the selected nodes and their paired shapes on the clipboard as a metafile. State is shared
 * through configDiagram, configModel and the SCObject reached through each node's BizService.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace syroBex.Navigator.ConfigBase
{
    using syroBex.Navigator.Config;
    using syroBex.Navigator.Config.Data;
    using syroBex.Navigator.Config.Interface.Tool;
    using syroBex.Navigator.Config.MSFData;
    using syroBex.Navigator.Config.NVException;
    using syroBex.Navigator.Config.Utility;
    using syroBex.Navigator.ConfigBase.Interface;
    using syroBex.Navigator.DiagramCommon.BizServices;
    using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

    public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram,
        IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region 保護メンバ関数

        /// <summary>
        /// ダイアログを呼び出す（親ダイアログに要求）
        /// </summary>
        /// <param name="node">選択されているNode</param> 
        /// <returns>実行結果</returns>
        protected int OpenDialog(Node node)
        {
            // Only null is checked here. The casts below also need the node to implement
            // IBaseShapeIF; otherwise the as-cast gives null and the member access throws
            // NullReferenceException.
            if (node == null)
            {
                throw (new ArgumentNullException());
            }

            // Filled by the out parameter of UpdatePropertyLinkFileInfo; true makes the dialog
            // loop run again.
            bool isUpdate = false;
            // This is the live object the dialog edits in place; every later comparison reads its
            // current state against the snapshot.
            SCObject scObject = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject;

            // Declared outside the try block so the finally block can dispose it. It stays null if
            // Clone throws, and the null check below handles that case.
            SCObject prevSCObject = null;
            DialogEventArgs eArg = new DialogEventArgs();
            try
            {
                // Snapshot taken before the dialog opens. CancelProperty restores from it, and
                // ChangeUnitInfo compares against it, so it must be a separate object from the one
                // being edited.
                prevSCObject = (SCObject)scObject.Clone();

                // The edited object is registered as the Update target of a PROPERTY request; the
                // host reports the outcome through eArg.ErrorCode.
                eArg.RequestType = DialogEventArgs.DialogType.PROPERTY;
                eArg.AddObject(scObject, OperationType.Update);

                // For a SafetyCPU, TrinityCommon in SearchOneStepNodes mode collects the nodes
                // next to this one. The first ECPUUNIT found in m_nInNodes is added with
                // OperationType.Read; the break stops at that first match, so a second ECPUUNIT is
                // never added.
                if (scObject.ObjectType == ObjectType.SafetyCPU)
                {
                    NodeCollection selectNode = new NodeCollection();
                    selectNode.Add(node);

                    UnitResult outUnitResult = new UnitResult();
                    outUnitResult.m_eMode = KindMode.SearchOneStepNodes;
                    outUnitResult.m_nSelectNodes = selectNode;

                    configModel.UtilitiesManager.TrinityCommon(ref outUnitResult);

                    if (outUnitResult.m_nInNodes.Count > 0)
                    {
                        foreach (Node obj in outUnitResult.m_nInNodes)
                        {
                            if ((obj as IBaseShapeIF).BizService.PartsAttributes.SCObject.ObjectType == ObjectType.ECPUUNIT)
                            {
                                eArg.AddObject((obj as IBaseShapeIF).BizService.PartsAttributes.SCObject, OperationType.Read);
                                break;
                            }
                        }
                    }
                }

                // The same eArg is raised again on each pass. The loop ends on cancel, on an
                // accepted edit of a type outside SCPUUnit and EGENERALUNIT, or when no link-file
                // update is reported. It reopens the dialog when ChangeUnitInfo returns false,
                // when the link-file check fails, or when isUpdate is true.
                while (true)
                {
                    // The host shows the dialog and writes its result into eArg.ErrorCode before
                    // this call returns.
                    OnOpenDialogRequestEvent(eArg);
                    if (eArg.ErrorCode == 0x02) // Cancel
                    {
                        // The snapshot is written back through CancelProperty, and the loop ends,
                        // so the method returns the cancel code.
                        CancelProperty(node, prevSCObject);
                        break;
                    }

                    if (eArg.ErrorCode == 0x01) // Failure
                    {
                        // Error codes other than cancel and failure, including 0, continue as a
                        // completed edit.
                        throw new ExternalNotifyException(eArg.ErrorCode, 24838);
                    }

                    // A false result skips every break below, so the dialog opens again with the
                    // same request. In the GOT case ChangeUnitInfo has already restored the
                    // snapshot before returning false.
                    if (ChangeUnitInfo(prevSCObject, scObject, node))
                    {
                        // Only SCPUUnit and EGENERALUNIT nodes go on to the link-file handling;
                        // every other accepted type leaves the loop here.
                        if (!IsEqualObjectType(node, ObjectType.SCPUUnit) && !IsEqualObjectType(node, ObjectType.EGENERALUNIT))
                        {
                            break;
                        }

                        //伝送に共通パラメータ読込チェック
                        if (IsEqualObjectType(node, ObjectType.EGENERALUNIT) && (scObject.GetPropertyInfo(PropertyType.LinkFile) is SCPropertyLinkFileInfo propertyInfo) && propertyInfo.ImportFlg == true && string.Empty.Equals(propertyInfo.LinkFilePath) == true)
                        {
                            // A general unit with ImportFlg set but an empty LinkFilePath is
                            // rejected with a message, and continue reopens the dialog so a path
                            // can be entered.
                            DataManager.ErrorMessageManager.ShowErrorMessageBox(13064);
                            continue;
                        }

                        // The callee decides through isUpdate whether the dialog should be shown
                        // again.
                        UpdatePropertyLinkFileInfo(node, out isUpdate);

                        if (!isUpdate)
                        {
                            // With no update reported, the edit is final and the method returns
                            // the host's last error code.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit path, including the exceptions thrown inside the loop, so the
                // snapshot is always released.
                if (prevSCObject != null)
                {
                    prevSCObject.Dispose();
                }
            }

            // After a cancel this is the cancel code; otherwise it is whatever the host wrote on
            // the last pass.
            return eArg.ErrorCode;
        }

        /// <summary>
        /// オブジェクト名を変更する
        /// </summary>
        /// <param name="beforeSCObject">クローンしたオブジェクト</param>
        /// <param name="currentSCObject">変更したオブジェクト</param>
        /// <param name="partsShape">パーツ図形</param>
        protected virtual void ChangeObjectName(SCObject beforeSCObject, SCObject currentSCObject, IBaseShapeIF partsShape)
        {
            // partsShape is not checked here, yet it is dereferenced below, so callers must pass a
            // non-null shape.
            if (beforeSCObject == null || currentSCObject == null)
            {
                throw new System.ArgumentNullException();
            }
            // An unchanged name needs no notification, so both the rename event and the
            // system-config update are skipped.
            if (currentSCObject.ObjectName == beforeSCObject.ObjectName)
            {
                return;
            }
            // projectName stays empty for types outside the four handled below, and also when
            // ProjectName converts to an empty string. In either case no rename event is raised.
            string projectName = string.Empty;

            if (IsEqualObjectType(currentSCObject, ObjectType.EGOTUNIT))
            {
                projectName = ((SCGOTUnit)currentSCObject).ProjectName.ToString();
            }
            else if (IsEqualObjectType(currentSCObject, ObjectType.EBASELESSCPUUNIT))
            {
                projectName = ((SCBaselessCPUUnit)currentSCObject).ProjectName.ToString();
            }
            else if (IsEqualObjectType(currentSCObject, ObjectType.BaseLessCPU_WofSFUnit))
            {
                // BaseLessCPU_WofSFUnit objects are read through the same SCBaselessCPUUnit cast
                // as EBASELESSCPUUNIT.
                projectName = ((SCBaselessCPUUnit)currentSCObject).ProjectName.ToString();
            }
            else if (IsEqualObjectType(currentSCObject, ObjectType.ECPUUNIT))
            {
                projectName = ((SCCPUUnit)currentSCObject).ProjectName.ToString();
            }

            // Only objects that produced a project name get a rename request, keyed by their
            // ObjectID.
            if (projectName != string.Empty)
            {
                RenameObjectEventArgs eArg = new RenameObjectEventArgs();
                eArg.ObjectID = currentSCObject.ObjectID;
                OnRenameObjectEvent(eArg);
                if (eArg.ErrorCode != 0)
                {
                    // Any non-zero host error aborts the rename, and the system-config update
                    // below is then never reached.
                    throw new ExternalNotifyException(eArg.ErrorCode, 24839);
                }
            }

            // This step runs whether or not a rename event was raised; it depends only on the
            // BizService implementing IAffectedOtherConfig.
            if (partsShape.BizService is IAffectedOtherConfig partsFunction)
            {
                ConfigInfo configInfo = partsFunction.GetConfigInfo();
                if (configInfo != null && configInfo.UnitConfigID != null)
                {
                    // A UnitConfigID equal to a freshly constructed ObjectID is skipped, so only a
                    // set ID triggers the system-config window update.
                    if (!(new ObjectID()).Equals(configInfo.UnitConfigID))
                    {
                        ObjectIdListEventArgs eArgForUnitConfig = new ObjectIdListEventArgs();
                        // IsClearBuffer is decided per shape by IsClearBuffer and travels with the
                        // single ID added to the list.
                        eArgForUnitConfig.IsClearBuffer = (IsClearBuffer(partsShape));
                        eArgForUnitConfig.ObjectIdList.Add(configInfo.UnitConfigID);
                        OnUpdateSystemConfigWindowEvent(eArgForUnitConfig);
                    }
                }
            }
        }

        /// <summary>
        /// リンクファイルのパラメータをキャンセルで元に戻す
        /// </summary>
        /// <param name="node">変更対象のノード</param>
        /// <param name="prevSCObject">変更を反映させるもと</param>
        private void CancelLinkFileProperty(Node node, SCObject prevSCObject)
        {
            // Restores the name, the three comments and the three link-file fields from the
            // snapshot onto the live object.
            SCObject scObject = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject;
            scObject.ObjectName = prevSCObject.ObjectName;
            scObject.Comment1 = prevSCObject.Comment1;
            scObject.Comment2 = prevSCObject.Comment2;
            scObject.Comment3 = prevSCObject.Comment3;
            // Both objects must carry LinkFile property info; otherwise the as-cast gives null and
            // the assignments below throw.
            SCPropertyLinkFileInfo scObject_PropertyLinkFileInfo = scObject.GetPropertyInfo(PropertyType.LinkFile) as SCPropertyLinkFileInfo;
            SCPropertyLinkFileInfo prevSCObject_PropertyLinkFileInfo = prevSCObject.GetPropertyInfo(PropertyType.LinkFile) as SCPropertyLinkFileInfo;
            scObject_PropertyLinkFileInfo.LinkFilePath = prevSCObject_PropertyLinkFileInfo.LinkFilePath;
            scObject_PropertyLinkFileInfo.ImportFlg = prevSCObject_PropertyLinkFileInfo.ImportFlg;
            scObject_PropertyLinkFileInfo.WsLinkFilePath = prevSCObject_PropertyLinkFileInfo.WsLinkFilePath;
        }

        /// <summary>
        /// General UnitのプロパティをCancelで元に戻す
        /// </summary>
        /// <param name="node">変更対象のノード</param>
        /// <param name="prevSCObject">変更を反映させるもと</param>
        private void CancelGeneralUnitProperty(Node node, SCGeneralUnit prevSCObject)
        {
            // The live object must be an SCGeneralUnit for the bitmap and geometry assignments
            // below to work.
            SCGeneralUnit scObject_GeneralUnit = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject as SCGeneralUnit;
            // Name, comments and link-file fields are restored first; the general-unit fields
            // follow.
            CancelLinkFileProperty(node, prevSCObject);
            if (prevSCObject.Bitmap != null)
            {
                // The live object receives its own copy of the bitmap rather than the snapshot's
                // Bitmap instance.
                scObject_GeneralUnit.Bitmap = (Bitmap)prevSCObject.Bitmap.Clone();
            }
            else
            {
                // A snapshot without a bitmap clears the live bitmap, so an image added in the
                // dialog is dropped on cancel.
                scObject_GeneralUnit.Bitmap = null;
            }
            // Position and size are copied back as well, undoing any geometry the dialog changed.
            scObject_GeneralUnit.ObjectPoint = prevSCObject.ObjectPoint;
            scObject_GeneralUnit.ObjectSize = prevSCObject.ObjectSize;
        }


        /// <summary>
        /// GOTのプロパティをCancelで元に戻す
        /// </summary>
        /// <param name="node">変更対象のノード</param>
        /// <param name="prevSCObject">変更を反映させるもと</param>
        private void CancelGOTProperty(Node node, SCObject prevSCObject)
        {
            SCObject scObject = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject;
            // Only the name and Comment1 are restored for a GOT; the other comments are left as
            // edited.
            scObject.ObjectName = prevSCObject.ObjectName;
            scObject.Comment1 = prevSCObject.Comment1;
            SCParameterGOT scObject_ParameterGot = scObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
            SCParameterGOT prevSCObject_ParameterGot = prevSCObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
        }

        /// <summary>
        /// ユニットの情報をが変更する
        /// </summary>
        /// <param name="backUpObject">クローンしたオブジェクト</param>
        /// <param name="scObject">変更したオブジェクト</param>
        /// <param name="node">ノード</param>
        /// <returns>変更をかけるか、キャンセルして元に戻すか</returns>
        protected virtual bool ChangeUnitInfo(SCObject backUpObject, SCObject scObject, Node node)
        {
            // Each of the three arguments is required; node is also cast to IBaseShapeIF without a
            // further check.
            if (backUpObject == null || scObject == null || node == null)
            {
                throw new System.ArgumentNullException();
            }

            SCObject selectedObject = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject();
            if (IsEqualObjectType(node, ObjectType.EASLINKUNIT))
            {
                //Nameの変更があったら、周囲のユニットの接続を書き換える
                if (selectedObject.ObjectName != backUpObject.ObjectName)
                {
                    // The cast assumes the node of an EASLINKUNIT carries an SCASLINKUnitConfig.
                    // The new name is sent together with its UnitConfigID.
                    ObjectID unitConfigID = ((SCASLINKUnitConfig)selectedObject).UnitConfigID;
                    ChangeUnitConfigEventArgs eArg = new ChangeUnitConfigEventArgs();
                    eArg.Mode = ChangeUnitConfigEventArgs.UnitConfigChangeMode.Rename_OtherUnit;
                    eArg.AddObject(selectedObject);
                    eArg.AddObject(unitConfigID, selectedObject.ObjectName);
                    OnUpdateConnectionEvent(eArg);
                    // On failure the error message names the AS-LINK unit kind, and false makes
                    // OpenDialog show the dialog again.
                    if (eArg.ErrorCode != 0)
                    {
                        List<string> param = new List<string>();
                        string pattern = MSGResources.IDS_UNITKIND_ASLINKUNIT;
                        param.Add(pattern);
                        DataManager.ErrorMessageManager.ShowErrorMessageBox(4116, param);
                        return false;
                    }
                }
            }
            else if (IsEqualObjectType(node, ObjectType.EGOTUNIT))
            {
                SCParameterGOT afterParameterGOT = scObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
                SCParameterGOT backUpParameterGOT = backUpObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;

                //しっきい値を超えたら, ConnectPointPosがNoneのとき, 本当に外していいか確認する
                bool isOverThreshold = false;
                // The arrays are indexed with the same i, so the backup must have at least as many
                // channels as the edited object. The scan stops at the first channel whose
                // position changed while it held a ConnectionObjectID.
                for (int i = 0; i < afterParameterGOT.CHArray.Count; ++i)
                {
                    if (backUpParameterGOT.CHArray[i].ConnectPointPos != afterParameterGOT.CHArray[i].ConnectPointPos && backUpParameterGOT.CHArray[i].ConnectionObjectID != 0)
                    {
                        isOverThreshold = true;
                        break;
                    }
                }
                // The confirmation is shown only when such a channel exists. Answering No restores
                // the snapshot and returns false, which reopens the dialog.
                if (isOverThreshold && DataManager.ErrorMessageManager.ShowErrorMessageBox(4118) == DialogResult.No)
                {
                    CancelProperty(node, backUpObject);
                    return false;
                }

                //内部のパラメータを更新する
                for (int i = 0; i < afterParameterGOT.CHArray.Count; ++i)
                {
                    // Channels whose ConnectPointPos is unchanged are left exactly as the dialog
                    // set them.
                    if (afterParameterGOT.CHArray[i].ConnectPointPos != backUpParameterGOT.CHArray[i].ConnectPointPos)  //CHごとに
                    {
                        if (afterParameterGOT.CHArray[i].ConnectPointPos != 0)  //コネクションポイントが追加されていたら
                        {
                            afterParameterGOT.CHArray[i].IF = 1;      //0x00000001  // RS232  
                            afterParameterGOT.CHArray[i].Driver = 0x00000802; // Serial : Single drop(Terminal board disabled)
                            // The position is normalised to the channel's index plus one; for
                            // example, the channel at index 2 always ends up at position 3,
                            // whatever non-zero value the dialog chose.
                            afterParameterGOT.CHArray[i].ConnectPointPos = (uint)(i + 1);
                        }
                        else if (afterParameterGOT.CHArray[i].ConnectPointPos == 0)  //コネクションポイントが0だったら
                        {
                            // A removed connection resets IF, Driver, ConnectionObjectID and
                            // position to zero, so the channel no longer refers to any object.
                            afterParameterGOT.CHArray[i].IF = 0;
                            afterParameterGOT.CHArray[i].Driver = 0;
                            afterParameterGOT.CHArray[i].ConnectionObjectID = 0;
                            afterParameterGOT.CHArray[i].ConnectPointPos = 0;
                            SCPropertyConnectionPoint scPropertyConnectionPoint = scObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
                            // Both arrays are bounds-checked separately. For example, with only
                            // two connection-point entries, clearing channel index 3 touches
                            // neither array slot.
                            if (i < scPropertyConnectionPoint.ConnectionPointArray.Count)
                            {
                                scPropertyConnectionPoint.ConnectionPointArray[i] = string.Empty;
                            }
                            if (i < scPropertyConnectionPoint.ConnectionTypeArray.Count)
                            {
                                scPropertyConnectionPoint.ConnectionTypeArray[i] = ConnectPointType.Point1000000;
                            }
                        }
                    }
                }
            }

            // Reached for an AS-LINK unit without a rename, for a GOT whose changes are accepted,
            // and for every other object type.
            return true;
        }

        /// <summary>
        /// プロパティ情報を変更する
        /// </summary>
        /// <param name="beforeSCObject">クローンしたオブジェクト</param>
        /// <param name="currentSCObject">変更したオブジェクト</param>
        /// <param name="updataRequestCollection">リクエストをかけるノード一覧</param>
        /// <param name="selectNode">ノードの一覧</param>
        /// <param name="deleteNodes">削除対象のノード一覧</param>
        protected void ChengePropertyInfo(SCObject beforeSCObject, SCObject currentSCObject, ref NodeCollection updataRequestCollection, Node selectNode, 
            ref NodeCollection deleteNodes)
        {
            if (beforeSCObject == null || currentSCObject == null)
            {
                throw new System.ArgumentNullException();
            }
            // Only these seven object types are forwarded to ChangeConnectPoint. Its body here
            // acts on EGOTUNIT alone, so the other types rely on overrides of that virtual method.
            if (IsEqualObjectType(currentSCObject, ObjectType.EGOTUNIT) ||
                IsEqualObjectType(currentSCObject, ObjectType.SFUnit) ||
                IsEqualObjectType(currentSCObject, ObjectType.ECPUUNIT) ||
                IsEqualObjectType(currentSCObject, ObjectType.SDCard_MasterLocal) ||
                IsEqualObjectType(currentSCObject, ObjectType.BaseLessCPU_WofSFUnit) ||
                IsEqualObjectType(currentSCObject, ObjectType.BaseLessCPU_SFUnit) ||
                IsEqualObjectType(currentSCObject, ObjectType.SPModule)
            )
            {
                ChangeConnectPoint(beforeSCObject, currentSCObject, ref updataRequestCollection, selectNode, ref deleteNodes);
            }
        }
        /// <summary>
        /// 伝送の接続の変更
        /// </summary>
        /// <param name="beforeSCObject">クローンしたオブジェクト</param>
        /// <param name="currentSCObject">変更したオブジェクト</param>
        /// <param name="updataRequestCollection">リクエストをかけるノード一覧</param>
        /// <param name="selectNode">ノードの一覧</param>
        /// <param name="deletNodes">削除対象のノード一覧</param>
        public virtual void ChangeConnectPoint(SCObject beforeSCObject, SCObject currentSCObject, 
            ref NodeCollection updataRequestCollection, Node selectNode, ref NodeCollection deletNodes)
        {
            // selectNode and deletNodes are not read by this implementation; the ref collection
            // updataRequestCollection is passed on to UpdateGeneralGOTDisconnect.
            if (beforeSCObject == null || currentSCObject == null)
            {
                throw new System.ArgumentNullException();
            }

            if (IsEqualObjectType(currentSCObject, ObjectType.EGOTUNIT))          //GotのIFが変更されたら
            {
                SCParameterGOT currentParameterGOT = currentSCObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
                SCParameterGOT beforeParameterGOT = beforeSCObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;

                BaseNodeCollection getObjNodes = new BaseNodeCollection();     //処理対象ノードを取得する
                BaseNodeCollection notifyLineNodes = new BaseNodeCollection(); //処理する本線を抽出する

                //Unit ConfigIDを通知する
                List<uint> notifyNetworkObjects = new List<uint>();
                bool isNotifyObject = false;

                // A channel is processed only when its position went from non-zero to zero and it
                // previously had a ConnectionObjectID. For example, a before position of 2 with ID
                // 5 and an after position of 0 qualifies.
                for (int i = 0; i < currentParameterGOT.CHArray.Count; ++i)
                {
                    SCParameterCH currentCH = currentParameterGOT.CHArray[i];
                    SCParameterCH beforeCH = beforeParameterGOT.CHArray[i];

                    if (currentCH.ConnectPointPos != beforeCH.ConnectPointPos)   //CHごとに
                    {
                        if (beforeCH.ConnectPointPos != 0 &&                      //接続ポイントが外されて、
                            currentCH.ConnectPointPos == 0 &&
                            beforeCH.ConnectionObjectID != 0)     //ObjectIDが存在していたら
                        {
                            // The connected node is looked up by ID in the model; a channel whose
                            // node is no longer present is skipped.
                            Node selectedNode = SCObjNodeCollection.SearchNode(configModel.Nodes, beforeCH.ConnectionObjectID);
                            if (selectedNode != null)
                            {
                                // When the node is not a main-line connector attached to a main
                                // line, it goes straight into getObjNodes for deletion without any
                                // notification.
                                if (AddExternalNotifyObject(selectedNode, getObjNodes, notifyLineNodes, notifyNetworkObjects))
                                {
                                    isNotifyObject = true;
                                }
                                else
                                {
                                    getObjNodes.Add(selectedNode);
                                }

                                if (IsGeneralGot(currentSCObject))
                                {
                                    // This cast assumes the found node is a connector whose object
                                    // is an SCNetworkCable; the cable's ID is passed on for the
                                    // general-GOT disconnect update.
                                    IBaseConnectorIF twoLines_MainLine = selectedNode as IBaseConnectorIF;
                                    SCNetworkCable scNetworkCable = twoLines_MainLine.BizService.PartsAttributes.GetObject() as SCNetworkCable;

                                    UpdateGeneralGOTDisConnect(scNetworkCable.ObjectID, twoLines_MainLine, ref updataRequestCollection);
                                }
                            }
                        }
                    }
                }

                if (isNotifyObject)
                {
                    // getObjNodes and notifyNetworkObjects are paired by position. A network
                    // update is sent only for indexes that exist in both, so any extra nodes get
                    // only the display-mode change.
                    for (int i = 0; i < getObjNodes.Count; i++)
                    {
                        ChangeConnectionOfMainline(getObjNodes[i], ChangeConnectionEventArgs.ChangeMode.DispModeChange, BaseUnitConfigControl.ConnectPointChange.Nochange);
                        if (i < notifyNetworkObjects.Count)
                        {
                            UpdateNetworkConfigForConnect(notifyNetworkObjects[i], ChangeConnectionEventArgs.ChangeMode.DispModeChange);
                        }
                    }
                    // Each collected line node's object ID is registered through
                    // AddConfigObjectIDArray once all the display updates are done.
                    foreach (Node node in notifyLineNodes)
                    {
                        SCObject scObject = GetSCObject(node);
                        AddConfigObjectIDArray(scObject.ObjectID, scObject);
                    }
                }
                if (getObjNodes != null)
                {
                    // The nodes are removed from the diagram first, and the same collection is
                    // then used to notify the host of the deletion.
                    DeleteNodes(getObjNodes);
                    DeleteObjectNotify(getObjNodes);
                }
            }
        }

        private bool AddExternalNotifyObject(Node node, BaseNodeCollection notifyLineNodes, BaseNodeCollection getObjNodes,
            List<uint> notifyNetworkObjects)
        {
            // Text nodes, nodes that are not TwoLines_MainLine connectors, and connectors with no
            // attached main line all return false, and the caller then handles the node itself.
            if (node is BaseText)
            {
                return false;
            }
            if (IsEqualObjectType(node, ObjectType.TwoLines_MainLine) == false)
            {
                return false;
            }
            ConnectorBase connector = node as ConnectorBase;
            Node fromNode = connector.FromNode as Node;
            Node toNode = connector.ToNode as Node;
            Node mainlineNode = GetConnectedMainLine(node);
            if (mainlineNode == null)
            {
                return false;
            }

            // The cable and each non-null end node are added, so one disconnection can queue up to
            // three nodes.
            getObjNodes.Add(node);
            if (fromNode != null)
            {
                getObjNodes.Add(fromNode);
            }
            if (toNode != null)
            {
                getObjNodes.Add(toNode);
            }

            notifyLineNodes.Add(node);

            SCNetworkCable scNetworkCable = GetSCObject(node) as SCNetworkCable;
            SCNetworkBase scNetworkBase = GetSCObject(mainlineNode) as SCNetworkBase;

            // Selects the cable end that is attached to the main line: PointIndex1 when ObjectID1
            // matches, otherwise PointIndex2 when ObjectID2 matches. It stays -1 when neither end
            // matches.
            short pointIndex = -1;
            if (scNetworkCable.ObjectID1 == scNetworkBase.ObjectID)
            {
                pointIndex = scNetworkCable.PointIndex1;
            }
            else if (scNetworkCable.ObjectID2 == scNetworkBase.ObjectID)
            {
                pointIndex = scNetworkCable.PointIndex2;
            }
            if (pointIndex != -1)
            {
                // Guards the lookup; for example, a pointIndex of 3 needs at least four entries in
                // ObjectArray.
                if (pointIndex + 1 <= scNetworkBase.ObjectArray.Count)
                {
                    notifyNetworkObjects.Add(scNetworkBase.ObjectArray[pointIndex]);
                }
            }

            // Returns true even when no network object was added, because the cable was still
            // queued for notification.
            return true;
        }

        /// <summary>
        /// オブジェクト情報をモジュール情報へ適応する
        /// </summary>
        /// <param name="nodeCollection">オブジェクト情報ノードリスト</param>
        protected void ModifyObjectsInfinity(NodeCollection nodeCollection)
        {
            // A null collection throws, while an empty one returns without raising any event.
            if (nodeCollection == null)
            {
                throw new System.ArgumentNullException();
            }
            if (nodeCollection.Count > 0)
            {
                SCObjectEventArgs eArg = new SCObjectEventArgs();
                // All objects are sent in a single Update request rather than as one event per
                // node.
                eArg.AddObjects(GetSCObjects(nodeCollection), OperationType.Update);
                eArg.IsClearBuffer = true;             //バックアップ破棄フラグをON
                OnModObjectsEvent(eArg);
                //バックアップファイルなし、または情報なしを無視する
                if (eArg.ErrorCode != 0 && eArg.ErrorCode != 13065)
                {
                    // Any other non-zero code aborts the operation with an exception.
                    throw new ExternalNotifyException(eArg.ErrorCode, 24835);
                }
            }
        }

        /// <summary>
        /// 変更したObjectにを適応する
        /// </summary>
        /// <param name="scObj">オブジェクト</param>
        protected virtual void ChangedProperty(SCObject scObj)
        {
        }

        /// <summary>
        /// コピーする
        /// </summary>
        protected virtual void Copy()
        {
            //テキスト編集中であれば
            if (configDiagram.Controller.TextEditor.IsEditing)
            {
                // While text is being edited, the controller's own Copy handles the text, and the
                // shape-copy logic below is skipped.
                configDiagram.Controller.Copy();
            }
            else
            {
                // With nothing selected, the method does nothing.
                if (configDiagram.Controller.SelectionList.Count > 0)
                {
                    try
                    {
                        // The wait cursor is set on both the control and the global cursor; the
                        // finally block resets both.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                        // The clipboard is emptied before the metafile is placed on it.
                        System.Windows.Forms.Clipboard.Clear();

                        // CopyToEXE returns the nodes that are reselected once the copy is done.
                        NodeCollection selectNodes = CopyToEXE();
                        BaseNodeCollection getObjNodes = new BaseNodeCollection();

                        IBasePartsShapeIF pairParts = null;
                        BaseText pairText = null;
                        // Each selected text or parts shape brings its Pair along, so a shape and
                        // its partner are rendered together even when only one of them is
                        // selected.
                        foreach (Node node in configDiagram.Controller.SelectionList)
                        {
                            pairText = node as BaseText;
                            if (pairText != null)
                            {
                                getObjNodes.Add(pairText.Pair);
                            }
                            pairParts = node as IBasePartsShapeIF;
                            if (pairParts != null)
                            {
                                getObjNodes.Add(pairParts.Pair);
                            }
                            getObjNodes.Add(node);
                        }

                        // The nodes are ordered with ParentZOrderComparer before rendering, so the
                        // metafile is drawn in that comparer's order.
                        System.Collections.IComparer comparer = new ParentZOrderComparer();
                        getObjNodes.Sort(comparer);

                        MetafileOnClipboard(getObjNodes);

                        // When CopyToEXE returns no nodes, the current selection is left
                        // unchanged.
                        if (selectNodes.Count != 0)
                        {

                            configDiagram.Controller.SelectionList.QuietMode = true;
                            configDiagram.Controller.SelectionList.Clear();      //イベントが飛ばないように一Quietmodeで囲む
                            configDiagram.Controller.SelectionList.AddRange(selectNodes);   //イベントが飛ばないように一Quietmodeで囲む
                            // Quiet mode is switched off again so later selection changes raise
                            // their events normally.
                            configDiagram.Controller.SelectionList.QuietMode = false;
                        }
                    }
                    finally
                    {
                        // Runs on every exit path; the cursor is set to Arrow rather than back to
                        // whatever it was before.
                        this.Cursor = System.Windows.Forms.Cursors.Arrow;
                        System.Windows.Forms.Cursor.Current = Cursors.Arrow;
                    }
                }
            }
        }
        #endregion
    }
}
