/*
 * Handles parts dropped onto the configuration diagram. OnDragDrop takes the nodes held in
 * configModel.TempNodeCollection and runs any per-action dialog (link file, image file). It then
 * checks limits and connections and adds the nodes to the model inside one undo block and one
 * model update, and afterwards applies follow-up effects such as auto-wiring, station numbers and
 * selection. DragEnterNotify places the held nodes' pinpoint at the mouse before forwarding the
 * enter to the diagram controller. Helpers build auto-connect cables, connect pending ports, hand
 * out object IDs with project-assign records, and validate chosen image files in a retry loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.ConfigBase {
    public abstract partial class BaseConfigControl : UserControl , IBaseUserControlDiagram , IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify {
        #region メンバ関数
        /// <summary>
        /// D&D が完了し，Node を追加(削除するものもあり)するときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソースです。</param>
        /// <param name="e">イベントのデータを格納している <see cref="System.Windows.Forms.DragEventArgs"/>。</param>
        protected virtual void OnDragDrop(object sender, DragEventArgs e) {
            // CopyMode and the update list are reset before the controller handles the drop, so
            // entries from an earlier operation cannot leak into this one; UpdateNodeCollection is
            // later tested for a non-zero count to decide whether objects are modified.
            configModel.CopyMode = false;
            configModel.UpdateNodeCollection.Clear();
            configDiagram.Controller.OnDragDrop(e);
            // Tracks whether m_UndoRedoManager.Begin has run without a matching End, so the outer
            // finally can close the undo block after an early return or an exception.
            bool undoOpen = false;
            try {
                // Nothing held means there is nothing to place; the return still runs the outer
                // finally, which hides the tooltip and clears the drag state.
                if (configModel.TempNodeCollection.Count == 0) {
                    return;
                }
                configDiagram.Focus();

                OnActiveWindowEvent(new ExternalEventArgs());

                NodeCollection selectNodeCollection = configModel.TempNodeCollection;
                // Only the first held node decides the action type; the other nodes follow
                // whatever that action does.
                ActionType action = InsertUnitEvent(selectNodeCollection.First);
                // Stays null for every action except DROPLINKFILE, where DropLinkFileAction fills
                // it and it is read again after the object data is applied.
                SCPropertyLinkFileInfo propertyLinkFileInfo = null; //リンクファイルオブジェクトのとき使う
                switch (action) {
                    case ActionType.DROPLINKFILE:
                        // A false result (the user cancelled the dialog) aborts the whole drop
                        // before the model or undo state is touched.
                        if (!DropLinkFileAction(selectNodeCollection.First, out propertyLinkFileInfo)) {
                            return;
                        }
                        break;
                    case ActionType.DROPIMAGEFILE:
                        if (!DropImageFileAction(selectNodeCollection.First)) {
                            return;
                        }
                        break;
                }
                uint unitseriesKindGnIO;
                uint unitClassKindGnIO;
                uint unitClassDetailKindGnIO;
                uint unitTypeKindGnIO;
                uint unitseriesKindGnIntel;
                uint unitClassKindGnIntel;
                uint unitClassDetailKindGnIntel;
                uint unitTypeKindGnIntel;
                // The four unit keys of the dropped object are compared below against the keys of
                // two general unit kinds; on a match of all four, the object's name is replaced
                // with the matching resource string.
                SCObject scObject =  ((IBaseShapeIF) selectNodeCollection.First).BizService.PartsAttributes.GetObject() as SCObject;
                MSFDefServiceMgr.GetObjectKey(MSFDefServiceMgr.OBJ_TY_L_GENERAL_IN_OUT_UNIT, out unitseriesKindGnIO, out unitClassKindGnIO, out unitClassDetailKindGnIO, out unitTypeKindGnIO);
                if (scObject.UnitSeries == unitseriesKindGnIO && scObject.UnitClass == unitClassKindGnIO
                    && scObject.UnitClassDetail == unitClassDetailKindGnIO && scObject.UnitType == unitTypeKindGnIO) {
                        ((IBaseShapeIF) selectNodeCollection.First).BizService.PartsAttributes.GetObject().ObjectName = MSGResources.IDS_UNITKIND_GENERAL_IN_OUT_UNIT;
                }
                MSFDefServiceMgr.GetObjectKey(MSFDefServiceMgr.OBJ_TY_L_GENERAL_INTEL_UNIT, out unitseriesKindGnIntel, out unitClassKindGnIntel, out unitClassDetailKindGnIntel, out unitTypeKindGnIntel);
                if (scObject.UnitSeries == unitseriesKindGnIntel && scObject.UnitClass == unitClassKindGnIntel
                    && scObject.UnitClassDetail == unitClassDetailKindGnIntel && scObject.UnitType == unitTypeKindGnIntel) {
                        ((IBaseShapeIF) selectNodeCollection.First).BizService.PartsAttributes.GetObject().ObjectName = MSGResources.IDS_UNITKIND_GENERAL_INTEL;

                }

                if( DataManager.OptionInfo.ShowProjectAssign && !DataManager.CanUnitDispay ) {
                    SetShowProjectAssign(selectNodeCollection);
                }

                // Runs before the undo block opens, so a rejected drop only needs the highlight
                // cleared and leaves nothing to roll back.
                if (!AddCancelMaxCheck(selectNodeCollection)) {
                    configModel.InitHighlightUnitInfo();
                    return;
                }

                // The outer try catches ExternalNotifyException from any step; the inner
                // try/finally guarantees EndUpdate pairs with BeginUpdate, even on the early
                // returns inside it.
                try {
                    try {
                        configModel.BeginUpdate();
                        m_UndoRedoManager.Begin();
                        // Set right after Begin, so any return or exception from here on is closed
                        // by the outer finally.
                        undoOpen = true;

                        SetPinPoint(selectNodeCollection);
                        NodeCollection auto = null;
                        // A non-null main line point means the drop landed on a main line, so a
                        // cable joining the new node to that line is generated and placed with it.
                        if (configModel.MainLinePoint != null) {
                            auto = CreateAutoConnectsNode(selectNodeCollection.First);
                            if (auto == null) {
                                TraceLog.LogOutput((int)ErrCd.ERR_INTERNAL, TraceType.DebugLog);
                                // The message argument is the hex error code of the message
                                // manager followed by the hex of 0x6404, which formats as "6404";
                                // for example, an ErrorCd of 0x12 would give "126404".
                                string hErrorCd = string.Format("{0:X}", 0x6404);
                                string sErrorCd = string.Format("{0:X}", DataManager.ErrorMessageManager.ErrorCd);
                                DataManager.ErrorMessageManager.ShowErrorMessageBox((int)ErrCd.ERR_INTERNAL, new string[] { sErrorCd + hErrorCd });
                                return;
                            }
                            // The generated cable nodes join the dropped nodes, so the checks,
                            // data apply and model append below treat them as one placement.
                            selectNodeCollection.AddRange(auto);
                        }

                        if (!CanAppendUnit(selectNodeCollection)) {
                            return;
                        }

                        try {
                            ApplayObjectData(selectNodeCollection, true);
                        }
                        catch (ExternalNotifyException ee) {
                            TraceLog.LogPrint(ee);
                            return;
                        }
                        // The chosen path is only applied when it is not empty; a failure shows
                        // the error and deletes the held objects as in the other rejection paths.
                        if (action == ActionType.DROPLINKFILE && propertyLinkFileInfo.LinkFilePath != string.Empty) {
                            try {
                                SetLinkFileProperty(selectNodeCollection.First, propertyLinkFileInfo);
                            }
                            catch (ExternalNotifyException exception) {
                                DataManager.ErrorMessageManager.ShowErrorMessage(exception, 1);
                                //DeleteUnitConfigNotifyでObjectIDを破棄しているので無限が作られないようにObject破棄、PropertyLinkFileの破棄は行わない
                                DeleteUnitConfigNotify(configModel.TempNodeCollection);
                                DeleteObjectInfinity(configModel.TempNodeCollection);
                                return;
                            }
                        }

                        // Rebuilds the collection so that each SC_CARD node, and each serial E or
                        // O network unit, is followed directly by its Pair node. For example,
                        // [card, cable(E)] becomes [card, cardPair, cable, cablePair]. Group nodes
                        // are added without looking inside them.
                        NodeCollection confAfterNodeCollection = new NodeCollection();
                        foreach( Node tmpNode in selectNodeCollection ) {
                            confAfterNodeCollection.Add( tmpNode );
                            if( !( tmpNode is BaseGroup ) ) {
                                ObjectType objType = ( (IBaseShapeIF) tmpNode ).BizService.PartsAttributes.GetObject().ObjectType;
                                if( ObjectType.SC_CARD == objType ) {
                                    confAfterNodeCollection.Add( ( tmpNode as IBasePartsShapeIF ).Pair );
                                } else if( ObjectType.ENETWORKUNIT == objType ) {
                                    NetworkType nwType = ( (SCNetworkCable) ( tmpNode as IBaseShapeIF ).BizService.PartsAttributes.GetObject() ).NetworkType;
                                    if( NetworkType.NW_SERIAL_E == nwType ||
                                        NetworkType.NW_SERIAL_O == nwType ) {
                                        confAfterNodeCollection.Add( ( tmpNode as IBaseConnectorIF ).Pair );
                                    }
                                }
                            }
                        }
                        selectNodeCollection.Clear();
                        selectNodeCollection.AddRange( confAfterNodeCollection );

                        // MoveNodesCombo positions the nodes against the highlighted node and
                        // side; a false result is reported as a connection error, and the held
                        // objects are deleted.
                        if (!MoveNodesCombo(selectNodeCollection, configModel.HighlightNode, configModel.HighlightNodeUnitSide)) {
                            LogicalCheckErrorData logicalCheck = new LogicalCheckErrorData();
                            logicalCheck.ErrorCode = (uint)ErrCd.CANT_CONNECETION;
                            configModel.ErrorCode = logicalCheck;
                            DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(configModel.ErrorCode);
                            configModel.InitHighlightUnitInfo();
                            //DeleteUnitConfigNotifyでObjectIDを破棄しているので無限が作られないようにObject破棄、PropertyLinkFileの破棄は行わない
                            DeleteUnitConfigNotify(configModel.TempNodeCollection);
                            DeleteObjectInfinity(configModel.TempNodeCollection);
                            return;
                        }

                        // A return of zero means nothing was appended. A logical-check error code
                        // set by the model is shown as such; otherwise the wire-clip case below is
                        // tried before falling back to an internal error.
                        if (configModel.AppendChildren(selectNodeCollection,false) == 0) {
                            if (configModel.ErrorCode != null) {
                                DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(configModel.ErrorCode);
                            } else {
                                PointF ptPosition = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
                                bool retFlg = false;
                                // BLESS-UT の左端にドロップしようとした場合
                                IBaseShapeIF bShape = selectNodeCollection.First as IBaseShapeIF;
                                if( bShape != null ) {
                                    ObjectType scType = bShape.BizService.PartsAttributes.GetObject().ObjectType;
                                    if( ObjectType.EBASELESSUNIT == scType ) {
                                        BaselessUnitType buType = ( bShape.BizService.PartsAttributes.GetObject() as SCBaselessUnit ).BaselessUnitType;
                                        if( BaselessUnitType.BUT_WIRE_CLIP == buType ) {
                                            Size nodeSize = Size.Round(bShape.BizService.PartsAttributes.GetObject().ObjectSize);
                                            // Dropping a wire clip closer than 48 pixels to the
                                            // left edge is reported as a connection error instead
                                            // of an internal error. For example, a mouse X of 30
                                            // gives 30 - 48 = -18 < 0, so the connection message
                                            // is shown.
                                            int tolerancePx = 48;
                                            if( ptPosition.X - tolerancePx < 0 ) {
                                                LogicalCheckErrorData logicalCheck = new LogicalCheckErrorData();
                                                logicalCheck.ErrorCode = (uint)ErrCd.CANT_CONNECETION;
                                                configModel.ErrorCode = logicalCheck;
                                                DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError( configModel.ErrorCode );
                                                retFlg = true;
                                            }
                                        }
                                    }
                                }
                                // Only reached when no specific cause was found; 0x6301 is logged
                                // and combined with the manager's error code in the message, like
                                // the 0x6404 case above.
                                if( !retFlg ) {
                                    TraceLog.LogOutput( 0x6301, TraceType.DebugLog );
                                    string hErrorCd = string.Format( "{0:X}", 0x6301 );
                                    string sErrorCd = string.Format( "{0:X}", DataManager.ErrorMessageManager.ErrorCd );
                                    DataManager.ErrorMessageManager.ShowErrorMessageBox( (int)ErrCd.ERR_INTERNAL, new string[] { sErrorCd + hErrorCd } );
                                }
                            }
                            //DeleteUnitConfigNotifyでObjectIDを破棄しているので無限が作られないようにObject破棄、PropertyLinkFileの破棄は行わない
                            DeleteUnitConfigNotify( configModel.TempNodeCollection );
                            DeleteObjectInfinity( configModel.TempNodeCollection );
                            return;
                        }

                        // A dropped connector takes over any head or tail port connection the
                        // controller still holds from the drag.
                        if( selectNodeCollection.First is ConnectorBase ) {
                            SetConnectPoint(selectNodeCollection.First);
                        }

                        if (auto != null) {
                            // Connects the first generated auto-wire node to the dropped node,
                            // once both are in the model.
                            TryConnect(auto.First, selectNodeCollection.First);
                        }

                        // 場所登録ボード
                        AutoSettingIOPoint( selectNodeCollection.First );

                    } finally {
                        // Closes the model update before the object modifications below, which run
                        // outside the BeginUpdate/EndUpdate bracket.
                        configModel.EndUpdate();
                    }

                    /// ActionType.CONNECTORを除く命令で必要な処理。
                    if (0 < configModel.UpdateNodeCollection.Count) {
                        //30Vカードが、総合機器を使用している場合に設定する。
                        foreach( Node node in selectNodeCollection ) {
                            SCObject newObject = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCObject;
                            if ( newObject != null ){
                                SCParameterUnit paramUnit = newObject.GetParameterInfo( ParameterType.EPARAMETERUNIT ) as SCParameterUnit;
                                if ( paramUnit != null ){
                                    int uNWType = paramUnit.UnitNWType;
                                    // Skips NW30 units and any type other than NW1 to NW4, so only
                                    // those four types are checked. For example, NW2UNIT continues
                                    // to the connection scan, while NW30UNIT is skipped.
                                    if ( uNWType == (int)ConstUnitNwType.UNITTYPE_NW30UNIT || ( uNWType != (int)ConstUnitNwType.UNITTYPE_NW1UNIT
                                        && uNWType != (int)ConstUnitNwType.UNITTYPE_NW2UNIT && uNWType != (int)ConstUnitNwType.UNITTYPE_NW3UNIT
                                        && uNWType != (int)ConstUnitNwType.UNITTYPE_NW4UNIT ) ){
                                        continue;
                                    }

                                    // Looks through the unit's connections for a network unit
                                    // whose main line is NW_SERIAL_R; if one is found, the unit's
                                    // station number is forced to 0.
                                    NodeCollection nodeConnLink = ((IBaseShapeIF)node).BizService.GetConnectionNodes();
                                    foreach ( Node link in nodeConnLink ){
                                        if ( IsEqualObjectType( link,ObjectType.ENETWORKUNIT ) ){
                                            Node mainNode = GetConnectedMainLine(link);
                                            if ( mainNode != null ){
                                                SCNetworkBase network = ((IBaseShapeIF)mainNode).BizService.PartsAttributes.SCObject as SCNetworkBase;
                                                if ( NetworkType.NW_SERIAL_R == network.NetworkType ){
                                                    //ローカルの局番号は、0
                                                    paramUnit.StationNo = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //ここから登録処理
                        configModel.UpdateNodeCollection.AddRange(selectNodeCollection);

                        //データ更新　 超無限対応
                        if (IsTrinityCollection(selectNodeCollection)) {
                            ModifyObjectsInfinity(configModel.UpdateNodeCollection);
                        } else {
                            ModifyObjects(configModel.UpdateNodeCollection);
                        }

                    }

                    // Runs whether or not any object was modified, updating main-line connection
                    // state for all nodes in the placement.
                    ChangeConnectionMainLine(selectNodeCollection, ConnectType.Connect);



                    //特殊な場合の処理
                    if (action == ActionType.DROPGOT) {
                        DropGOTAction(selectNodeCollection.First);
                    }else if( action == ActionType.DROPGENERALUNIT ) {
                        DropGeneralUnitAction();
                    }

                    // テキスト文字列変更アクションを行う
                    DropTextAction(selectNodeCollection.First);

                    // 超無限処理中のオブジェクトIDに応じた処理の実行
                    if( IsEXE( selectNodeCollection ) || IsTrinityCollection( selectNodeCollection ) ) {
                        configDiagram.Controller.SelectionList.Clear();
                        configDiagram.Controller.SelectionList.AddRange( selectNodeCollection );
                    }

                    //選択状態の変更
                    SetSelectObject( configDiagram.Controller.SelectionList );

                    // Cleared before End, so the finally block does not call End a second time,
                    // even if this End throws.
                    undoOpen = false;
                    m_UndoRedoManager.End( FunctionType.UNDEFINE );
                } catch (ExternalNotifyException exception) {
                    // Any ExternalNotifyException in the placement ends up here and is reported
                    // with 0x6404; the undo block is still open in that case, and the finally
                    // block closes it.
                    TraceLog.LogPrint(exception);
                    DataManager.ErrorMessageManager.ShowExceptionMessage(exception, 0x6404, 1);
                }
                // Only reached when the placement ran to the end or failed with a reported
                // exception; early returns skip the refresh.
                this.Refresh();
            } finally {
                // The tooltip is hidden and the drag state cleared on every exit path, including
                // the early returns before the undo block.
                PointF ptPosition = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
                ShowToolTip(ptPosition, false);
                ClearDragDrop();
                if (undoOpen) {
                    try {
                        // Closing the undo block here only logs a failure, so the cleanup cannot
                        // raise a second exception over the first one.
                        m_UndoRedoManager.End(FunctionType.UNDEFINE);
                    } catch (ExternalNotifyException exception) {
                        TraceLog.LogPrint(exception);
                    }
                }
            }
        }

        /// <summary>
        /// ドラッグがオブジェクトの境界内に入ったときに発生するイベントを処理します。
        /// </summary>
        /// <param name="e">イベントのデータを格納している <see cref="System.Windows.Forms.DragEventArgs"/>。</param>
        private void DragEnterNotify(DragEventArgs e) {
            //選択ノード
            NodeCollection nodeCollection = configModel.TempNodeCollection;

            #region ピンポイント登録(イベント起因)
            // DragEventArgs carries screen coordinates; they are converted to the diagram's client
            // coordinates first, then to model coordinates.
            POINTNATIVE mousePoint = new POINTNATIVE(e.X, e.Y);
            NativeMethods.ScreenToClient(configDiagram.Handle, ref mousePoint);

            //マウスカーソルの位置を取得
            PointF ptPosition = configDiagram.Controller.ConvertToModelCoordinates(new PointF(mousePoint.X, mousePoint.Y));

            // Assumes the held collection has a first node that implements IBaseShapeIF.
            ObjectType typeObjGOT = ((IBaseShapeIF)(nodeCollection.First)).BizService.PartsAttributes.GetObject().ObjectType;

            // For ordinary parts, the pinpoint is set to the mouse position plus the node's own
            // pinpoint offset; GOT units and Trinity collections go through SetEXEPinPoint with
            // the unshifted mouse position.
            if (typeObjGOT != ObjectType.EGOTUNIT && !IsTrinityCollection(nodeCollection) ) {               //GOTの場合は、既存のピンポイント(GOTの中央)を使用する
                GetNodePinpoint(nodeCollection.First, ref ptPosition);
                ((IUnitIndependent)nodeCollection.First).SetPinPoint(ptPosition, MeasureUnits.World);
            } else {
                SetEXEPinPoint(nodeCollection, ptPosition, true);
            }
            #endregion
            // The controller is given a copy of the event that carries client coordinates instead
            // of screen coordinates, with the data, key state and effects unchanged.
            DragEventArgs convertedDragEvent = new DragEventArgs(e.Data, e.KeyState, mousePoint.X, mousePoint.Y, e.AllowedEffect, e.Effect);
            configDiagram.Controller.OnDragEnter(convertedDragEvent);
        }

        /// <summary>
        /// 自動配線を行うノードの生成を行います。
        /// </summary>
        /// <param name="addNode">配線されるノード</param>
        /// <returns>自動配線操作で作成されたノードのコレクション</returns>
        protected virtual NodeCollection CreateAutoConnectsNode(Node addNode) {
            // Returns null when there is no main line point or the added node has no point that
            // can auto-connect to the line's network type; OnDragDrop treats null as an internal
            // error.
            ConnectionPoint connectionPoint = configModel.MainLinePoint;
            NodeCollection nodeCollection = null;
            if (connectionPoint != null) {
                SCNetworkBase scNetwork = (((IBaseShapeIF)(connectionPoint.Container)).BizService.PartsAttributes.GetObject()) as SCNetworkBase;
                NetworkType networkType = scNetwork.NetworkType;
                ConnectionPoint connectionEndPoint = ((IBaseShapeIF)addNode).BizService.GetAutoConnetablePoint(networkType);
                if (connectionEndPoint == null) {
                    return nodeCollection;
                }
                NetworkType networkKind = default(NetworkType);
                // Picks the cable kind: a CZ line gives a CZ cable; E, HG and O lines leave it at
                // default(NetworkType); every other line type gives an Ethernet cable.
                switch (scNetwork.NetworkType) {
                    case NetworkType.NW_SERIAL_CZ:
                        networkKind = NetworkType.NW_SERIAL_CZ;
                        break;
                    case NetworkType.NW_SERIAL_E:
                    case NetworkType.NW_SERIAL_HG:
                    case NetworkType.NW_SERIAL_O:
                        break;
                    default:
                        networkKind = NetworkType.NW_ETHERNET;
                        break;
                }

                // Both ends are converted from their container's local coordinates to model
                // coordinates. The cable runs from the new node's point to the main line point,
                // with an empty list of bend points.
                PointF endPoint = connectionEndPoint.Container.ConvertToModelCoordinates(connectionEndPoint.GetPosition());
                PointF headPoint = configModel.MainLinePoint.Container.ConvertToModelCoordinates(configModel.MainLinePoint.GetPosition());
                nodeCollection = ((PartsFactory) configModel.PartsFactory).CreateOrthogonalNode(networkKind, endPoint, headPoint, new List<PointF>());
            }
            return nodeCollection;
        }

        /// <summary>
        /// シリアルにおいて，Pairとなるものへの変更に必要な操作を行います。
        /// </summary>
        /// <param name="node">接続する対象のノード</param>
        /// <returns>PortConnection </returns>
        protected BaseNodeCollection SetConnectPoint(Node node) {
            // A null node is rejected before the cast below, which requires the node to implement
            // IEndPointContainer.
            if (node == null) {
                throw new ArgumentNullException();
            }
            BaseNodeCollection collection = new BaseNodeCollection();
            IEndPointContainer nodeEndPoints = (IEndPointContainer)node;
            ConnectionPoint ptHeadPort = configDiagram.Controller.PortHeadConnection;
            ConnectionPoint ptTailPort = configDiagram.Controller.PortTailConnection;
            // Each pending port is connected to the matching end of the node and then cleared on
            // the controller, so a later drop cannot reuse it; the containers of the connected
            // ports are returned.
            if (ptHeadPort != null) {
                ptHeadPort.TryConnect(nodeEndPoints.HeadEndPoint);
                configDiagram.Controller.PortHeadConnection = null;
                collection.Add(ptHeadPort.Container);
            }
            if (ptTailPort != null) {
                ptTailPort.TryConnect(nodeEndPoints.TailEndPoint);
                configDiagram.Controller.PortTailConnection = null;
                collection.Add(ptTailPort.Container);
            }
            return collection;
        }

        /// <summary>
        /// 選択されたNodeに対して、オブジェクトIDの設定を行います。
        /// AssignProjectListにはアサイン情報が残るので、使用後はAssignProjectList.Clear()を行うこと。
        /// </summary>
        /// <param name="nodeCollection">オブジェクトID取得するNodeCollection</param>
        protected void GetObjectID(NodeCollection nodeCollection) {
            //オブジェクトID取得メソッド呼び出し
            SCIDEventArgs obj = new SCIDEventArgs();
            // ListCount requests as many IDs as GetSelectNodesCount reports; the loop below needs
            // idList to hold at least one ID per non-text node and per group member.
            NodeCollection selectNodeCollection = GetSelectNodesCount(nodeCollection);
            obj.ListCount = selectNodeCollection.Count;
            // Cleared before the request, so AssignProjectList holds only the records made by this
            // call.
            AssignProjectList.Clear();
            OnGetObjectIDEvent(obj);
            // A non-zero error code is logged and raised as ExternalNotifyException with 0x610C,
            // before any node receives an ID.
            if (obj.ErrorCode != 0) {
                TraceLog.LogOutput(obj.ErrorCode, TraceType.DebugLog);
                throw new ExternalNotifyException((int)obj.ErrorCode, 0x610C);
            }
            List<uint> idList = obj.IDList;
            //オブジェクトIDをセット
            int index = 0;
            // IDs are handed out in collection order: text nodes are skipped, and each member of a
            // group takes its own ID. For example, [A, text, group{B, C}] gives A idList[0], B
            // idList[1] and C idList[2].
            foreach (Node node in nodeCollection) {
                if (node is BaseText) {
                    continue;
                }
                if (node is BaseGroup) {
                    foreach (Node node2 in (node as Group).Nodes) {
                        SetObjectID(node2, idList[index]);
                        ++index;
                    }
                    continue;
                } else {
                    SetObjectID(node, idList[index]);
                    ++index;
                }
            }

        }

        /// <summary>
        /// GetObjectIDで使用するメソッドです。
        /// Nodeに対してオブジェクトIDを設定をして、AssignProjectInfoを作成します。
        /// </summary>
        /// <param name="node">オブジェクトIDを設定するNode</param>
        /// <param name="newObjectID">新しく設定したいオブジェクトID</param>
        protected void SetObjectID(Node node, uint newObjectID) {
            // SetAssignInfo must run before ObjectID is overwritten, because it records the
            // object's current ID as OldObjectId.
            SCObject scObj = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject();
            AssignProjectInfo assignProjInfo = SetAssignInfo(node, newObjectID);
            scObj.ObjectID = newObjectID;
            // A record is added for every node, including the empty record returned for objects
            // without a project assignment.
            AssignProjectList.Add(assignProjInfo);
        }

        /// <summary>
        /// SCObjectの中から
        /// CPUとビットレスCPU情報を取得してアサインしているプロジェクト情報を設定をして、
        /// AssignProjectInfoを返す。
        /// </summary>
        /// <param name="node">オブジェクトを格納しているNode</param>
        /// <param name="newObjectID">新しく設定したいオブジェクトID</param>
        /// <returns>アサイン情報があれば、そのAssignProjectinfoを返す。無ければ、空のAssignProjectinfo</returns>
        private AssignProjectInfo SetAssignInfo(Node node, uint newObjectID) {
            // Starts empty; it is filled only for CPU or baseless CPU objects whose project name
            // is neither null nor empty, with that name stored at index 0.
            AssignProjectInfo assignProjInfo = new AssignProjectInfo();
            IBaseShapeIF infoShape = node as IBaseShapeIF;
            if (infoShape == null) {
                return assignProjInfo;
            }
            SCObject    infoObj ;
            infoObj = infoShape.BizService.PartsAttributes.GetObject();
            if (infoObj is SCCPUUnit) {
                SCCPUUnit cpuObj = infoObj as SCCPUUnit;
                if (cpuObj.ProjectName != null && cpuObj.ProjectName != string.Empty) {
                    assignProjInfo.OldObjectId = cpuObj.ObjectID;
                    assignProjInfo.NewObjectId = newObjectID;
                    assignProjInfo.SetProjectName(0, cpuObj.ProjectName);
                }
            } else if (infoObj is SCBaselessCPUUnit) {
                SCBaselessCPUUnit baselassCpuObj = infoObj as SCBaselessCPUUnit;
                if (baselassCpuObj.ProjectName != null && baselassCpuObj.ProjectName != string.Empty) {
                    assignProjInfo.OldObjectId = baselassCpuObj.ObjectID;
                    assignProjInfo.NewObjectId = newObjectID;
                    assignProjInfo.SetProjectName(0, baselassCpuObj.ProjectName);
                }
            }

            return assignProjInfo;
        }

        /// <summary>
        /// 自動配線操作を行えるように、ツールの登録を行います。
        /// </summary>
        protected void RegisterCustomTool() {
            BaseOrthogonalConnectorTool customO = new BaseOrthogonalConnectorTool(configDiagram.Controller, "_CustomToolNetworkCableO_");
            configDiagram.Controller.RegisterTool(customO);
            BaseOrthogonalConnectorTool customO2 = new BaseOrthogonalConnectorTool(configDiagram.Controller, "_CustomToolSerialCableO_");
            configDiagram.Controller.RegisterTool(customO2);
        }

        /// <summary>
        /// Node のピンポイントをモデル座標系で返します。
        /// </summary>
        /// <param name="node">対象のノード</param>
        /// <param name="ptPosion">対象のピンポイント</param> 
        protected void GetNodePinpoint(Node node, ref PointF ptPosion) {
            // The node's pinpoint offset in world units is added to the given position. For
            // example, a position of (100, 50) with an offset of (10, 5) becomes (110, 55).
            SizeF size = node.GetPinPointOffset(MeasureUnits.World);
            ptPosion.X += size.Width;
            ptPosion.Y += size.Height;
        }

        /// <summary>
        /// リンクファイル名からオブジェクト名を取り出します。
        /// </summary>
        /// <param name="strLinFileName"> リンクファイル名</param>
        /// <returns> 取り出したリンクファイル名 </returns>
        private string GetLinkFileObjectName(string strLinFileName) {
            // Drops the directory part and keeps at most the first 32 characters; for example, a
            // 40-character file name is cut to its first 32.
            string strObjectName = Path.GetFileName(strLinFileName);
            if (strObjectName.Length > 32) {
                strObjectName = strObjectName.Substring(0, 32);
            }
            return strObjectName;
        }

        /// <summary>
        /// イメージファイルを選択させ、ドロップしたノードに設定します。
        /// </summary>
        /// <param name="node">ドロップしたノード</param>
        /// <returns>true:配置を続ける,false:配置を中止する</returns>
        /// <summary>Asks for the file a dropped link file part points at and records it in the part's link file property; false when cancelled.</summary>
        protected bool DropLinkFileAction(Node node, out SCPropertyLinkFileInfo propertyLinkFileInfo) {
            propertyLinkFileInfo = null;
            IBaseShapeIF nodeShape = node as IBaseShapeIF;
            if (nodeShape == null) {
                // A node without a shape interface leaves the property null and still lets
                // placement continue.
                return true;
            }
            DialogEventArgs e = new DialogEventArgs();
            e.RequestType = DialogEventArgs.DialogType.OPEN_FILE;
            OnOpenDialogRequestEvent(e);
            // A cancel returns false so the drop is abandoned; any other result except RETURN_OK
            // is raised as an exception with 0x6106.
            if (e.ErrorCode == (int)ErrCd.USER_CANCEL) {
                return false;
            }
            if (e.ErrorCode != (int)ErrCd.RETURN_OK) {
                throw new ExternalNotifyException((int)e.ErrorCode, 0x6106);
            }
            SCObject scObject = nodeShape.BizService.PartsAttributes.GetObject();
            // Reuses the object's existing link-file property when there is one; a new property is
            // not added to the object here, and OnDragDrop applies it later through
            // SetLinkFileProperty.
            propertyLinkFileInfo = scObject.GetPropertyInfo(PropertyType.EPROPERTYLINKFILEINFO) as SCPropertyLinkFileInfo;
            if (propertyLinkFileInfo == null) {
                propertyLinkFileInfo = new SCPropertyLinkFileInfo();
            }
            propertyLinkFileInfo.LinkFilePath = e.FileName;
            return true;
        }

        /// <summary>
        /// Opens the file dialog in a loop that repeats while CheckImageFileInvalid asks for a
        /// retry (empty name or file not found). Cancel, an unsupported file or a load failure
        /// returns false, which stops the drop; a node without a shape interface returns true.
        /// </summary>
        protected bool DropImageFileAction(Node node) {
            bool bConfigSuccess = false;
            bool bRetry = false;
            IBaseShapeIF nodeShape = node as IBaseShapeIF;
            if( nodeShape == null ) {
                return true;
            }

            DialogEventArgs e = new DialogEventArgs();
            e.RequestType = DialogEventArgs.DialogType.OPEN_FILE;
            do {
                OnOpenDialogRequestEvent(e);

                if (e.ErrorCode == (int)ErrCd.USER_CANCEL) {
                    break;
                }
                if (e.ErrorCode != (int)ErrCd.RETURN_OK) {
                    throw new ExternalNotifyException((int)e.ErrorCode, 0x6106);
                }
                // True means the file passed every check in CheckImageFileInvalid; the image is
                // then loaded into the node's SCBitmap object.
                if (CheckImageFileInvalid(node, e.FileName, out bRetry)) {
                    SCBitmap bitmap = nodeShape.BizService.PartsAttributes.GetObject() as SCBitmap;

                    try {
                        using (FileStream fileStream = new FileStream(e.FileName, FileMode.Open,
                            FileAccess.Read)) {

                            // The decoded image is copied into a new Bitmap while the stream is
                            // still open, so the stored bitmap does not rely on the file stream
                            // after it is disposed.
                            bitmap.Bitmap = new Bitmap((Bitmap)Image.FromStream(fileStream));
                            bConfigSuccess = true;
                        }
                    }
                    catch (OutOfMemoryException ex) {
                        TraceLog.LogPrint(ex);
                        DataManager.ErrorMessageManager.ShowErrorMessage(ex, 1);
                    }

                    // Leaves the loop after the first file that passed the checks, whether or not
                    // it loaded.
                    break;
                }

            } while (bRetry);

            return bConfigSuccess;

        }

        /// <summary>
        /// Open したイメージファイルが有効かどうかチェックを行います。
        /// </summary>
        /// <param name="imageNode"> 配置しようとしていたノード</param>
        /// <param name="strFileName"> Open したファイル名</param>
        /// <returns> true:有効,false :無効</returns>
        private bool CheckImageFileInvalid(Node imageNode, string strFileName, out bool bRetry) {
            bool bRetVal = false;
            // Starts as UNKNOWN and only becomes RETURN_OK when every check passes; any other
            // final value produces a message box.
            int errorCode = (int)ErrCd.UNKNOWN;
            bRetry = false;
            List<string> strNames = new List<string>();

            // An empty name asks for a retry and returns at once, without showing a message.
            if (strFileName == string.Empty) {
                bRetry = true;
                return bRetVal;
            }
            // A missing directory or file is reported with the file name and asks for a retry; the
            // later failures below end the loop instead.
            if (!Directory.Exists(Path.GetDirectoryName(strFileName)) || !File.Exists(strFileName)) {
                errorCode = (int)ErrCd.FILE_NOTFIND;
                strNames.Add(strFileName);
                bRetry = true;
            }
            else if (SupportImage.IsSupportImage(strFileName)) {
                try {
                    // The test bitmap is disposed by the using block; the checks run in order
                    // (pixel format, size against configModel, then TestDropNode), and the first
                    // failure decides the error code.
                    using (Bitmap bmp = new Bitmap(strFileName)) {
                        if (!SupportImage.IsSupportFormat(bmp)) {
                            errorCode = (int)ErrCd.NOT_SUPPORT_FORMAT;
                        }
                        else if (!SupportImage.IsSupportedImageSize(bmp, configModel)) {
                            errorCode = (int)ErrCd.SIZE_FAIL;
                        }
                        else if (!TestDropNode(imageNode, bmp)) {
                            errorCode = (int)ErrCd.CANT_SET;
                            strNames.Add(DataManager.GetConfigDiagramName());
                        }
                        else {
                            errorCode = (int)ErrCd.RETURN_OK;
                            bRetVal = true;
                        }
                    }
                }
                catch (ArgumentException ex) {
                    TraceLog.LogPrint(ex);
                    errorCode = (int)ErrCd.NOT_SUPPORT_FORMAT;
                }

            } else {
                errorCode = (int)ErrCd.NOT_SUPPORT_FORMAT;
            }
            if (errorCode != (int)ErrCd.RETURN_OK) {
                // strNames holds the file name for FILE_NOTFIND or the diagram name for CANT_SET,
                // and is empty for the other errors.
                DataManager.ErrorMessageManager.ShowErrorMessageBox(errorCode, strNames);
            }
            return bRetVal;
        }

        #endregion
    }
}
