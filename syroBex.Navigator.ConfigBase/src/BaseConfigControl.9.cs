/*
 * Keeps a buffer of cloned object snapshots keyed by object ID (m_ConfigObjectIDArray) and
 * implements the external-notify entry points that rebuild or restyle the configuration diagram.
 * SetConnectObjectID and GetRelationObject fill the buffer through AddConfigObjectIDArray with the
 * objects at cable ends, including both ends of every cable attached to an MO or MT network.
 * UpdateRelationObject later refreshes each buffered node through OnGetObjectsEvent, writes the
 * stored snapshot back into it and empties the buffer, so the buffer must be filled before that
 * call. The IsClearBuffer overloads and IsTargetClearBuffer decide from a cable's ends whether an
 * MO/MT network or an Ethernet or CC-IE Field Basic unit is involved. CreateNode, ReloadObject,
 * UpdateOption and SwitchDisplayMode rebuild or redraw the model, each between BeginUpdate and
 * EndUpdate, and turn failures into an error code from ShowExceptionMessage.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using DistillNVException = syroBex.Navigator.Config.NVException;

using syroBex.Navigator.ConfigBase.Interface;

namespace syroBex.Navigator.ConfigBase
{
    public abstract partial class BaseConfigControl : UserControl,IBaseUserControlDiagram,IBaseExternalNotify,IBaseMenuExternalNotify,IBaseEventExternalNotify
    {
        #region Connection(Object)
        /// <summary>
        /// Snapshots the objects at both ends of a cable connection into the buffer: a disconnect
        /// reads the previous end nodes and a connect reads the new ones. Any other status leaves
        /// both nodes null, so nothing is recorded.
        /// </summary>
        private void SetConnectObjectID(IBaseConnectorIF connectInfo, ConnectType status)
        {
            Node fromNode = null;
            Node toNode = null;
            SCObject tmpSCObject = null;
            if (status == ConnectType.DisConnect)
            {
                fromNode = connectInfo.PrevFromNode;
                toNode = connectInfo.PrevToNode;
            }
            else if(status == ConnectType.Connect)
            {
                fromNode = connectInfo.NextFromNode;
                toNode = connectInfo.NextToNode;
            }
            //イーサのケーブル接続でオブジェクトが消えるため
            if (fromNode != null
                && !m_ConfigObjectIDArray.ContainsKey(GetSCObject(fromNode).ObjectID))
            {
                // The object is looked up again by its ID rather than taken from the node, and
                // only an object that is actually found gets buffered. An ID that is already a key
                // is skipped, so the first snapshot taken for an object is the one that is kept.
                GetObjectForObjectID(GetSCObject(fromNode).ObjectID, out tmpSCObject); 
                if (tmpSCObject != null)
                {
                    AddConfigObjectIDArray(tmpSCObject.ObjectID, tmpSCObject);
                }
            }
            if (toNode != null
                && !m_ConfigObjectIDArray.ContainsKey(GetSCObject(toNode).ObjectID))
            {
                GetObjectForObjectID(GetSCObject(toNode).ObjectID, out tmpSCObject); 
                if (tmpSCObject != null)
                {
                    AddConfigObjectIDArray(tmpSCObject.ObjectID, tmpSCObject);
                }
            }
        }
        protected virtual void GetRelationObject()
        {
            if (m_ConfigObjectIDArray == null)
                return;
            try
            {
                Node tmpOwnerNode = null;
                SCObject tmpSCObject = null;
                SCNetworkBase targetSCObject = null;
                SCNetworkCable scNetworkCable = null;
                // The keys are copied into an array because AddConfigObjectIDArray adds entries
                // inside the loop. Enumerating the dictionary's live Keys collection while it
                // changes would throw InvalidOperationException.
                uint[] temp = new uint[m_ConfigObjectIDArray.Count];
                m_ConfigObjectIDArray.Keys.CopyTo(temp, 0);
                foreach (uint key in temp)
                {
                    GetNodeForObjectID(key, out tmpOwnerNode);
                    // Only buffered nodes whose object is a network are expanded. Ordinary station
                    // objects in the buffer are left as they are.
                    if (tmpOwnerNode != null && ObjectType.NW == ((IBaseShapeIF)tmpOwnerNode).BizService.PartsAttributes.SCObject.ObjectType)
                    {
                        targetSCObject = ((IBaseShapeIF)tmpOwnerNode).BizService.PartsAttributes.SCObject as SCNetworkBase;
                        if (targetSCObject != null
                            && (targetSCObject.NetworkType == NetworkType.MO
                            ||  targetSCObject.NetworkType == NetworkType.MT))
                        {
                            // Every connected node holding a cable contributes the objects at both
                            // of its ends. For example, if the buffer holds network A (type MO)
                            // and cable C joins A to station B, B is added and A is skipped as
                            // already present. Objects added here are not expanded again in this
                            // pass, because the key array is fixed.
                            foreach (Node node in ((IBaseShapeIF)tmpOwnerNode).BizService.GetConnectionNodes())
                            {
                                scNetworkCable = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCNetworkCable;
                                if (scNetworkCable != null)
                                {
                                    if (!m_ConfigObjectIDArray.ContainsKey((scNetworkCable.ObjectID1)))
                                    {
                                        GetObjectForObjectID(scNetworkCable.ObjectID1, out tmpSCObject); 
                                        if (tmpSCObject != null)
                                        {
                                            AddConfigObjectIDArray(scNetworkCable.ObjectID1, tmpSCObject);
                                        }
                                    }
                                    if (!m_ConfigObjectIDArray.ContainsKey((scNetworkCable.ObjectID2)))
                                    {
                                        GetObjectForObjectID(scNetworkCable.ObjectID2, out tmpSCObject); 
                                        if (tmpSCObject != null)
                                        {
                                            AddConfigObjectIDArray(scNetworkCable.ObjectID2, tmpSCObject);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and any entries added before the failure
                // stay in the buffer.
                TraceLog.LogPrint(ex);
            }

        }
        /// <summary>
        /// For each buffered ID that still has a node, asks the host for current data through
        /// OnGetObjectsEvent and then overwrites the node with the buffered snapshot by
        /// RecoverySCObject before redrawing it. IDs without a node are skipped. The buffer is
        /// emptied in the finally block whether or not an entry fails.
        /// </summary>
        protected virtual void UpdateRelationObject()
        {
            if (m_ConfigObjectIDArray == null)
                return;
            try
            {
                Node tmpOwnerNode = null;
                SCObject tmpSCObject = null;
                foreach (KeyValuePair<uint, SCObject> item in m_ConfigObjectIDArray)
                {
                    GetNodeForObjectID(item.Key, out tmpOwnerNode);
                    //値の更新
                    if (tmpOwnerNode != null)
                    {
                        SCUnit unit = null;
                        // If the node's object is not an SCUnit, buffer stays 0 and the restore
                        // step below is skipped.
                        uint buffer = 0;
                        IBaseShapeIF ownerShape = tmpOwnerNode as IBaseShapeIF;
                        if (ownerShape != null)
                        {
                            unit = ownerShape.BizService.PartsAttributes.GetObject() as SCUnit;
                            if (unit != null)
                            {
                                buffer = unit.ObjectIDOfBaseUnit;
                            }
                        }
                        SCObjectEventArgs newArgs = new SCObjectEventArgs();
                        newArgs.AddObjects(GetSCObjects(tmpOwnerNode), OperationType.Default);
                        OnGetObjectsEvent(newArgs);
                        // A nonzero error code from the event handler throws, which ends the loop.
                        // The entries not yet processed are not restored, but they are still
                        // cleared in the finally block.
                        if (0 != newArgs.ErrorCode)
                        {
                            throw new DistillNVException.ExternalNotifyException(newArgs.ErrorCode, 24840);
                        }
                        // Writes back the ObjectIDOfBaseUnit value read before the event onto the
                        // same unit object, so any change the event handler made to that field is
                        // undone.
                        if (unit != null)
                        {
                            unit.ObjectIDOfBaseUnit = buffer;
                        }
                        // The buffered clone is passed to RecoverySCObject and then disposed. The
                        // dictionary keeps the disposed reference only until the finally block
                        // clears it.
                        tmpSCObject = item.Value;
                        ((IBaseShapeIF)tmpOwnerNode).BizService.RecoverySCObject(tmpSCObject);
                        tmpSCObject.Dispose();
                        ((IBaseShapeIF)tmpOwnerNode).BizService.UpdateNodeBySCObject();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            finally
            {
                // Clearing here means every call starts the next connect or disconnect cycle with
                // an empty buffer, even after an exception.
                m_ConfigObjectIDArray.Clear();
            }
        }
        #endregion
        #region ClearBuffer
        /// <summary>
        /// Adds a deep-enough copy of value under key. If the key already exists, the call returns
        /// without replacing anything, so the earliest snapshot wins. The caller's object is
        /// cloned, not stored, so later edits to it do not reach the buffer.
        /// </summary>
        protected virtual void AddConfigObjectIDArray(uint key, SCObject value)
        {
            if (m_ConfigObjectIDArray.ContainsKey(key))
                return;
            // The cast assumes Clone returns an SCObject. After cloning, the GOT channel list and
            // the PC interface list are rebuilt below rather than kept as they come from Clone.
            SCObject temp = (SCObject)value.Clone();
            SCParameterGOT gotValue = (SCParameterGOT)value.GetParameterInfo(ParameterType.EPARAMETERGOT);
            SCParameterGOT gotTemp = (SCParameterGOT)temp.GetParameterInfo(ParameterType.EPARAMETERGOT);
            if (gotValue != null)
            {
                // A new list of per-channel clones replaces the clone's CHArray, so the snapshot
                // shares no list or channel objects with value. Both connection IDs are copied
                // explicitly onto each channel clone so the snapshot carries value's connection
                // IDs whatever Clone does with them. This assumes the clone has a GOT parameter
                // whenever value does.
                gotTemp.CHArray = new List<SCParameterCH>();
                foreach (SCParameterCH item in gotValue.CHArray)
                {
                    SCParameterCH tmp = item.Clone() as SCParameterCH;
                    tmp.ConnectionObjectID = item.ConnectionObjectID;
                    tmp.ConnectionObjectID2 = item.ConnectionObjectID2;
                    gotTemp.CHArray.Add(tmp);
                }
            }
            SCParameterPersonalComputer pcValue = (SCParameterPersonalComputer)value.GetParameterInfo(ParameterType.PC);
            SCParameterPersonalComputer pcTemp = (SCParameterPersonalComputer)temp.GetParameterInfo(ParameterType.PC);
            if (pcValue != null)
            {
                // Same rebuild for the PC interface list: each interface is cloned and keeps
                // value's single ConnectionObjectID.
                pcTemp.ParameterIFArray = new List<SCParameterIF>();
                foreach (SCParameterIF item in pcValue.ParameterIFArray)
                {
                    SCParameterIF ifTmp = item.Clone() as SCParameterIF;
                    ifTmp.ConnectionObjectID = item.ConnectionObjectID;
                    pcTemp.ParameterIFArray.Add(ifTmp);
                }
            }
            m_ConfigObjectIDArray.Add(key, temp);
        }
        /// <summary>
        /// Returns true when either end of the cable with this object ID passes
        /// IsTargetClearBuffer. If the ID does not resolve to a cable, or an exception is logged,
        /// the result is false.
        /// </summary>
        protected virtual bool IsClearBuffer(uint cableObjectID)
        {
            bool isFlag = false;
            SCObject scObject = null;
            try
            {
                GetConnectObject(cableObjectID, out scObject);
                SCNetworkCable scNetWorkCable = scObject as SCNetworkCable;
                if (scNetWorkCable == null)
                    return isFlag;
                SCObject buffObject = null;
                GetObjectForObjectID(scNetWorkCable.ObjectID1, out buffObject);
                isFlag = IsTargetClearBuffer(buffObject);
                // The second end is looked up only when the first end did not already decide the
                // result.
                if (isFlag != true)
                {
                    GetObjectForObjectID(scNetWorkCable.ObjectID2, out buffObject);
                    isFlag = IsTargetClearBuffer(buffObject);
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            finally
            {
                // The cable object from GetConnectObject is disposed here on every path, including
                // the early return when it is not a cable.
                if (scObject != null)
                {
                    scObject.Dispose();
                }

            }
            return isFlag;
        }

        #region TargetClearBuffer

        /// <summary>
        /// Checks the far ends of every cable connected to the shape, skipping the end that is the
        /// shape itself. The loop stops after a true result, so a later cable cannot set the flag
        /// back to false.
        /// </summary>
        protected virtual bool IsClearBuffer(IBaseShapeIF partsUpdateShape)
        {
            bool isFlag = false;
            try
            {
                // If an exception is logged partway through, the method returns whatever the flag
                // held at that point.
                NodeCollection shapeConnectNodes = partsUpdateShape.BizService.GetConnectionNodes();
                SCNetworkCable scNetWorkCable = null;
                SCObject buffObject = null;
                foreach (Node node in shapeConnectNodes)
                {
                    if (isFlag == true)
                        break;
                    scNetWorkCable = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCNetworkCable;
                    if (scNetWorkCable != null)
                    {
                        // The shape's own ID is excluded, so for a cable from shape S to unit U
                        // only U is tested. A cable whose ends are both S tests nothing.
                        if (!partsUpdateShape.BizService.PartsAttributes.ObjectID.Equals(scNetWorkCable.ObjectID1))
                        {
                            GetObjectForObjectID(scNetWorkCable.ObjectID1, out buffObject);
                            isFlag = IsTargetClearBuffer(buffObject);
                        }
                        if (isFlag != true)
                        {
                            if (!partsUpdateShape.BizService.PartsAttributes.ObjectID.Equals(scNetWorkCable.ObjectID2))
                            {
                                GetObjectForObjectID(scNetWorkCable.ObjectID2, out buffObject);
                                isFlag = IsTargetClearBuffer(buffObject);
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return isFlag;
        }
        /// <summary>
        /// Returns true for a network object of type MO or MT, or for any object whose extended
        /// property has a nonzero Ethernet or CC-IE Field Basic unit ID. A null object gives false.
        /// For example, a non-network object with Ethernet unit ID 0 and CC-IE Field Basic unit ID
        /// 3 gives true.
        /// </summary>
        protected virtual bool IsTargetClearBuffer(SCObject scObj)
        {
            bool isFlag = false;
            if (scObj == null)
            {
                return isFlag;
            }
            SCPropertyExtend property = scObj.GetPropertyInfo(PropertyType.EPROPERTYEXTEND) as SCPropertyExtend;
            if (scObj.ObjectType == ObjectType.NW)
            {
                SCNetworkBase netWorkBase = scObj as SCNetworkBase;
                if (netWorkBase != null && netWorkBase.NetworkType == NetworkType.MO)
                {
                    isFlag = true;
                }
                else if (netWorkBase != null && netWorkBase.NetworkType == NetworkType.MT)
                {
                    isFlag = true;
                }
            }
            // The unit-ID checks run only when the network test did not already succeed and the
            // object has an extended property; either nonzero ID alone is enough.
            if (isFlag != true && property != null)
            {
                if (property.GetEthernetUnitID() != 0)
                {
                    isFlag = true;
                }
                if (property.GetCCIEFBasicUnitID() != 0)
                {
                    isFlag = true;
                }
            }
            return isFlag;

        }
        /// <summary>
        /// Refreshes from the host only those nodes whose object matches the
        /// MSFDefServiceMgr.OBJ_SR_FX_FXSERIES key; every other node in the collection is left
        /// untouched.
        /// </summary>
        protected virtual void RefreshRelationNode(SCObjNodeCollection refreshNode)
        {
            try
            {
                IBaseShapeIF tempShape = null;
                SCObject tempSCObject = null;
                SCObject buffSCObject = null;
                foreach (Node node in refreshNode)
                {
                    tempShape = node as IBaseShapeIF;
                    if (tempShape != null)
                    {
                        tempSCObject = tempShape.BizService.PartsAttributes.SCObject;
                        if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr.OBJ_SR_FX_FXSERIES, tempSCObject))
                        {
                            SCObjectEventArgs newArgs = new SCObjectEventArgs();
                            newArgs.AddObject(tempSCObject, OperationType.Default);
                            // An error code from the handler throws and is caught by this method's
                            // own catch, so the nodes after the failing one are not refreshed.
                            OnGetObjectsEvent(newArgs);
                            if (0 != newArgs.ErrorCode)
                            {
                                throw new DistillNVException.ExternalNotifyException(newArgs.ErrorCode, 24840);
                            }
                            // The returned object is applied only when exactly one comes back.
                            // With zero or several results the node keeps its current data. The
                            // applied object is disposed after RecoverySCObject has taken it.
                            if (1 == newArgs.SCObjectList.Count)
                            {
                                buffSCObject = newArgs.SCObjectList[0];
                                tempShape.BizService.RecoverySCObject(buffSCObject);
                                buffSCObject.Dispose();
                                tempShape.BizService.UpdateNodeBySCObject();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
        }
        #endregion
        #region ExternalNotify回りのオーバーライド
        /// <summary>
        /// 構成編集の表示切替を行う
        /// </summary>
        /// <param name="optionInfo">表示切替する情報</param>
        /// <returns>結果</returns>
        public virtual int UpdateOption(OptionInfo optionInfo)
        {
            // iRet starts at 1 so that any path reaching the catch without a result set reports
            // failure, until ShowExceptionMessage supplies the code.
            int iRet = 1;
            try
            {
                // BeginUpdate runs before the null check, so even the parameter exception is
                // paired with the EndUpdate in finally.
                configModel.BeginUpdate();
                if (optionInfo == null)
                {
                    throw new DistillNVException.ExternalNotifyParameterException();
                }
                // The new option is stored before the loop so the node updates below read it.
                DataManager.SetOptionInfo(optionInfo);
                //再描画更新対象をクリア
                IBaseShapeIF shape = null;
                configModel.UpdateNodeCollection.Clear();
                foreach (Node node in configModel.Nodes)
                {
                    // Text nodes are skipped. For a group, only its direct children are updated;
                    // the group node itself and deeper nesting are not.
                    if (node is BaseText)
                        continue;
                    else if (node is BaseGroup)
                    {
                        foreach (Node childNode in (node as BaseGroup).Nodes)
                        {
                            shape = childNode as IBaseShapeIF;
                            if (shape != null)
                            {
                                shape.BizService.UpdateNodeBySCObject();
                            }
                        }
                        continue;
                    }
                    shape = node as IBaseShapeIF;
                    if (shape != null)
                    {
                        shape.BizService.UpdateNodeBySCObject();
                    }
                }
                // Project assignment is shown only when the option is on and the diagram is not in
                // text mode. Turning the option off resets it on every node through
                // InitializeProjectAssign.
                if (optionInfo.ShowProjectAssign)
                {
                    if (!DataManager.CanUnitDispay)
                    {
                        SetShowProjectAssign(configModel.Nodes);
                    }
                }
                else
                {
                    InitializeProjectAssign(configModel.Nodes);
                }
                configDiagram.Invalidate(true);
                //ObjectID表示切替、パラメータ情報表示切替、プロジェクト関連表示切替
                iRet = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                // The returned value comes from ShowExceptionMessage, so the caller receives
                // whatever code that dialog produces instead of 1.
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25096, 0);
            }
            finally
            {
                configModel.EndUpdate();
                configModel.UpdateNodeCollection.Clear();
            }
            return iRet;
        }
        /// <summary>
        /// Returns true when any of the three display flags (object ID, parameter info, project
        /// assignment) differs from the stored option; the first difference found decides. A null
        /// argument throws, and the stored DataManager.OptionInfo is assumed non-null.
        /// </summary>
        private bool IsRefreshByOption(OptionInfo infoNew)
        {
            if (infoNew == null)
            {
                throw new ArgumentNullException();
            }
            bool isRefresh = false;
            OptionInfo infoNow = DataManager.OptionInfo;
            if (infoNew.ShowObjectID != infoNow.ShowObjectID)
            {
                isRefresh = true;
            }
            else if (infoNew.ShowParameterInfo != infoNow.ShowParameterInfo)
            {
                isRefresh = true;
            }
            else if (infoNew.ShowProjectAssign != infoNow.ShowProjectAssign)
            {
                isRefresh = true;
            }
            return isRefresh;
        }
        /// <summary>
        /// 構成編集を再表示をする
        /// </summary>
        /// <param name="scObjectList">リストを内包した構成オブジェクトを返却</param>
        /// <returns>結果</returns>
        public virtual int ReloadObject(List<List<SCObject>> scObjectList)
        {
            int iRet = 1;
            try
            {
                if (scObjectList == null)
                {
                    throw new DistillNVException.ExternalNotifyParameterException();
                }
                // Any tool in progress is aborted and cleared before the model is rebuilt, so no
                // tool keeps references to nodes that CreateNode is about to dispose.
                if (configDiagram.Controller.ActiveTool != null)
                {
                    configDiagram.Controller.ActiveTool.Abort();
                    configDiagram.Controller.ActiveTool.DeactivateTool();
                }
                configDiagram.Controller.ActiveTool = null;
                // The selection is copied first because CreateNode clears SelectionList and
                // disposes the old nodes. The copies are used only to look up their replacements
                // through GetNode.
                NodeCollection selectedNodes = new NodeCollection();
                selectedNodes.AddRange(configDiagram.Controller.SelectionList);
                iRet = CreateNode(scObjectList);
                if (iRet != 0)
                {
                    // A nonzero code is returned as is; CreateNode has already logged the failure
                    // and shown the message.
                    return iRet;
                }
                if (DataManager.OptionInfo.ShowProjectAssign && !DataManager.CanUnitDispay)
                {
                    SetShowProjectAssign(configModel.Nodes);
                }
                // With an empty list the diagram is now empty, so there is nothing to reselect and
                // 0 is returned.
                if (scObjectList.Count == 0)
                {
                    return iRet;
                }
                BaseNodeCollection selectedNode = new BaseNodeCollection();
                Node node = null;
                foreach (Node shape in selectedNodes)
                {
                    // A previously selected group maps to the parent group of the first child
                    // whose new node has a BaseGroup parent. One match is enough, so the inner
                    // loop stops there.
                    if (shape is BaseGroup)
                    {
                        foreach (Node groupChild in (shape as BaseGroup).Nodes)
                        {
                            node = GetNode(groupChild);
                            if (node != null && node.Parent is BaseGroup)
                            {
                                selectedNode.Add(node.Parent as Node);
                                break;
                            }
                        }
                    }
                    else
                    {
                        node = GetNode(shape);
                        if (node != null)
                        {
                            selectedNode.Add(node);
                        }
                    }
                }
                // Only shapes that still have a counterpart in the rebuilt model are reselected;
                // the others drop out of the selection.
                if (0 < selectedNode.Count)
                {
                    configDiagram.Controller.SelectionList.AddRange(selectedNode);
                }
                iRet = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25094, 0);
            }
            finally
            {
                this.Cursor = Cursor.Current = Cursors.Arrow;
                //構成編集のテキストモード切替の後、再表示した際にテキストモードがリセットされてしまう不具合に対応
                //TextMode,ProjectAssignのリロード済みフラグをfalseにする
                DataManager.ErrorMessageManager.Reload = false;
            }
            return iRet;
        }
        /// <summary>
        /// 構成編集の描画を行う
        /// </summary>
        /// <param name="scobjectList">リストを内包した構成オブジェクトを返却</param>
        /// <returns>結果</returns>
        public virtual int CreateNode(List<List<SCObject>> scobjectList)
        {
            // Rebuilds the whole model from scobjectList: existing nodes are disposed and removed
            // first, and then station and network nodes are created and appended. An empty list
            // leaves an empty diagram and returns 0.
            int iRet = 1;
            try
            {
                if (scobjectList == null)
                {
                    throw new DistillNVException.ExternalNotifyParameterException();
                }
                // The inner try/finally clears the selection, ends the update and resets the
                // cursor on success, on the empty-list return and on exceptions. It runs before
                // the outer catch shows the error.
                try
                {
                    this.Cursor = Cursor.Current = Cursors.WaitCursor;
                    configModel.BeginUpdate();
                    BaseUtilities utility = new BaseUtilities();
                    // Nodes are disposed before RemoveAllChildren, so no old node survives into
                    // the rebuilt model.
                    utility.DisposeNodes(configModel.Nodes);
                    configModel.RemoveAllChildren();
                    if (scobjectList.Count == 0)
                    {
                        return 0;
                    }
                    configModel.UpdateNodeCollection.Clear();
                    List<List<SCObject>> stationList = new List<List<SCObject>>();
                    List<List<SCObject>> networkList = new List<List<SCObject>>();
                    // DistributeScObject splits the input into separate station and network lists,
                    // filled through the ref parameters.
                    DistributeScObject(scobjectList, ref stationList, ref networkList);
                    //StationListを優先して生成する
                    GroupObjectCompare groupObjectCompare = new GroupObjectCompare();
                    stationList.Sort(groupObjectCompare);
                    NodeCollection createNodes = new NodeCollection();
                    NodeCollection createStationProjectNodes = null;
                    // Each call also returns through its out parameter the created nodes that need
                    // a project update. Both results are gathered into the station list, so one
                    // event below covers stations and networks together.
                    NodeCollection stationNodes = CreateNodeCollection(stationList, scobjectList, out createStationProjectNodes);
                    createNodes.AddRange(stationNodes);
                    NodeCollection createNwProjectNodes = null;
                    NodeCollection networkNodes = CreateNodeCollection(networkList, scobjectList, out createNwProjectNodes);
                    createNodes.AddRange(networkNodes);
                    createStationProjectNodes.AddRange(createNwProjectNodes);
                    if (0 < createNodes.Count)
                    {
                        // When AppendChildren reports that nothing was appended, the method throws
                        // instead of returning with an empty diagram.
                        if (configModel.AppendChildren(createNodes, true) == 0)
                        {
                            throw new DistillNVException.BaseNVException(0xFFFF, 25345);
                        }
                        configModel.IsTextMode = DataManager.CanUnitDispay;
                    }
                    // The collected project nodes are sent once as a PartsUpdate with IsUpdate set
                    // to false. A nonzero error code from the handler aborts the method with an
                    // ExternalNotifyException.
                    if (0 < createStationProjectNodes.Count)
                    {
                        SCObjectEventArgs newArgs = new SCObjectEventArgs();
                        newArgs.AddObjects(GetSCObjects(createStationProjectNodes), OperationType.PartsUpdate);
                        newArgs.IsUpdate = false;
                        OnModObjectsEvent(newArgs);
                        if (0 != newArgs.ErrorCode)
                        {
                            throw new DistillNVException.ExternalNotifyException(newArgs.ErrorCode, 24835);
                        }
                    }
                    if (DataManager.OptionInfo.ShowProjectAssign && !DataManager.CanUnitDispay)
                    {
                        SetShowProjectAssign(configModel.Nodes);
                    }
                    iRet = 0;
                }
                finally
                {
                    configDiagram.Controller.SelectionList.Clear();
                    configModel.EndUpdate();
                    this.Cursor = Cursor.Current = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25095, 0);
            }
            finally
            {
                // UpdateNodeCollection is cleared here as well, so nothing gathered during a
                // failed rebuild carries over to the next update.
                configModel.UpdateNodeCollection.Clear();
            }
            return iRet;
        }
        /// <summary>
        /// Returns 0 without doing anything; derived classes can override this single-list form.
        /// </summary>
        public virtual int ReloadObject(List<SCObject> scObjectList)
        {
            return 0;
        }
        /// <summary>
        /// Returns 0 without doing anything; derived classes can override this single-list form.
        /// </summary>
        public virtual int CreateNode(List<SCObject> scobjectList)
        {
            return 0;
        }
        #endregion
        /// <summary>
        /// 構成画面をネームモードまたはテキストモードに切り替える
        /// </summary>
        /// <returns>
        /// <remarks>ネームモード：SCObject名＋ObjectID</remarks>
        /// <remarks>テキストモード：SCObject名+型式、もしくは、型式表示</remarks>
        /// </returns>
        public virtual int SwitchDisplayMode()
        {
            // Applies the current CanUnitDispay value to the model's text mode and redraws. The
            // selection is captured before the change and put back afterwards.
            int iRet = 1;
            try
            {
                this.Cursor = Cursor.Current = Cursors.WaitCursor;
                configModel.BeginUpdate();
                NodeCollection selectedNodes = new NodeCollection();
                selectedNodes.AddRange(configDiagram.Controller.SelectionList);
                configModel.IsTextMode = DataManager.CanUnitDispay;
                //学習モードへ移行した際に案件関係を表示するかどうかのオプション情報を反映する
                if (DataManager.OptionInfo.ShowProjectAssign)
                {
                    if (!DataManager.CanUnitDispay)
                    {
                        SetShowProjectAssign(configModel.Nodes);
                    }
                    else
                    {
                        InitializeProjectAssign(configModel.Nodes);
                    }
                }
                // The selection is cleared and then refilled with the captured nodes, so it ends
                // up holding the same nodes as before the switch.
                configDiagram.Controller.SelectionList.Clear();
                configDiagram.Controller.SelectionList.AddRange(selectedNodes);
                configDiagram.Invalidate(true);
                iRet = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25168, 0);
            }
            finally
            {
                configModel.EndUpdate();
                this.Cursor = Cursor.Current = Cursors.Arrow;
            }
            return iRet;
        }
        /// <summary>
        /// Returns 0 without doing anything; derived classes can override it.
        /// </summary>
        public virtual int UpdateImportECADStatus(List<SCObject> scObjectList)
        {
            return 0;
        }

        /// <summary>
        /// Deletes each node in turn through DeleteNode; a null collection throws
        /// ArgumentNullException before anything is deleted.
        /// </summary>
        protected void DeleteNodes(NodeCollection nodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }
            foreach (Node node in nodes)
            {
                DeleteNode(node);
            }
        }
        #endregion
    }
}
