/*
 * Provides the parts of the unit-configuration diagram control that delete a unit and its linked
 * nodes, tell external listeners when network cables are connected or disconnected, and forward
 * diagram events to each shape's business service. DeleteUnitConfig first gathers the target node,
 * its pair and the nodes listed under it in ConnectedObjectIDArray. It removes them inside a
 * BeginUpdate/EndUpdate block, rebuilds groups, and then flushes pending node updates through
 * ModUpdateNodes before it raises notifications and closes the undo entry.
 * ChangeConnectionMainLine uses GetExternalNotifyObject to choose which cables and network slots
 * to report, and ChangeConnectionOfMainline to raise the per-cable event. The configModel,
 * configDiagram and m_ConfigObjectIDArray fields are shared by all of these methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.Config.NVException;


namespace syroBex.Navigator.ConfigBase
{
	/// <summary>
	/// Summary description for BaseUnitConfigControl.
	/// </summary>
	public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region メンバ変数
        #endregion 

        #region プロパティ

		/// <summary>
		/// Gives other classes in the same assembly access to configModel, so they can read the
		/// same model this control edits.
		/// </summary>
		internal BaseModel Model
		{
			get{ return configModel; }
		}
        #endregion

        # region パブリックメソッド
        /// <summary>
        /// ユニットコンフィグ削除処理
        /// </summary>
        /// <param name="ulCableObjectID">オブジェクトID</param>
        /// <returns></returns>
        public virtual int DeleteUnitConfig(uint ulCableObjectID)
        {
            // An ObjectID of 0 is refused with return code 1 and nothing is touched. Success
            // returns 0, and any exception thrown after this check propagates to the caller, with
            // the diagram still refreshed by the outer finally.
            if (ulCableObjectID == 0)
            {
                return 1;
            }
            try
            {
                NodeCollection nodes = new NodeCollection();
                BaseUtilities baseUtilities = new BaseUtilities();

                try
                {
                    // UnitConfigの場合は、削除するノードを洗い出して、DeleteNodes()
                    // -> Model.Delete -> Diagram.Nodes.Delete
                    configDiagram.BeginUpdate();
                    // The lookup opens one level of BaseGroup and skips text nodes, so the unit is
                    // found even when it sits inside a group.
                    Node selectNode = GetNodeByObjectID(ulCableObjectID, configModel.Nodes);

                    nodes.Add(selectNode);

                    // A parts shape is deleted together with its Pair node. A BaseText is deleted
                    // with the shape it is paired to, so removing a label also removes its owner.
                    IBasePartsShapeIF pNode = selectNode as IBasePartsShapeIF;
                    if (null != pNode)
                    {
                        nodes.Add(pNode.Pair);
                    }
                        // R1.0対応：カートリッジ抜き差し・ポートIO割り当ての為にTextを削除するようにする
                    else if (selectNode is BaseText)
                    {
                        nodes.Add(((BaseText)selectNode).Pair);
                    }

                    // ネットワークコンフィグのオブジェクトIDをもつのオブジェクトが存在するなら一緒に削除
                    List<uint> networkObjectIDList = null;
                    Dictionary<uint, List<uint>> objectIDArray = new Dictionary<uint, List<uint>>();
                    objectIDArray = ((IBaseShapeIF)selectNode).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
                    // When the dictionary has no entry for the node's own ObjectID,
                    // BaseUtilities.SetObjectID is run on a one-node collection before the indexer
                    // below reads that key.
                    if (!objectIDArray.ContainsKey(((IBaseShapeIF)selectNode).BizService.PartsAttributes.GetObject().ObjectID))
                    {
                        // キー存在しないのでセット
                        NodeCollection sendNodes = new NodeCollection();
                        sendNodes.Add(selectNode);
                        baseUtilities.SetObjectID(sendNodes);
                    }
                    networkObjectIDList = objectIDArray[((IBaseShapeIF)selectNode).BizService.PartsAttributes.GetObject().ObjectID];

                    // Builds a flat list by opening one level of BaseGroup, so connected units
                    // that sit inside groups can also be matched by ObjectID.
                    NodeCollection AllNodes = new NodeCollection();
                    foreach (Node modelNode in configModel.Nodes)
                    {
                        if (modelNode is BaseGroup)
                        {
                            AllNodes.AddRange(((BaseGroup)modelNode as BaseGroup).Nodes);
                        }
                        else
                        {
                            AllNodes.Add(modelNode);
                        }
                    }

                    if (null != networkObjectIDList)
                    {
                        foreach (uint uiConnectedUnitID in networkObjectIDList)
                        {
                            foreach (Node node in AllNodes)
                            {
                                // Text nodes are skipped before the cast to IBaseShapeIF. Each
                                // connected ID adds at most one match (plus its Pair when it is a
                                // parts shape), because the inner loop breaks on the first match.
                                if (node is BaseText) continue;
                                SCObject scobj = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();
                                if (uiConnectedUnitID == scobj.ObjectID)
                                {
                                    nodes.Add(node);
                                    // カートリッジのみ
                                    IBasePartsShapeIF baseparts = node as IBasePartsShapeIF;
                                    if (null == baseparts)
                                    {
                                        break;
                                    }
                                    nodes.Add(((IBasePartsShapeIF)node).Pair);
                                    break;
                                }
                            }
                        }
                    }
                    // ノードの削除
                    DeleteNodes(nodes);
                    
                    // 削除したらGroup情報を作り直さないと、もう一度Undoするとがっということがでない。
                    // これで、Redo/Undoをしてもグルーピングの情報が正しくなる（UI上は関係ないけど）
                    configModel.ReCreateGroups(true);

                    // When exactly one node is still selected and it is a QnXBaseUnitBitmap with a
                    // slot selected (index not -1), that slot is cleared before the selection list
                    // is emptied. In every branch the selection ends up empty.
                    if (1 == configDiagram.Controller.SelectionList.Count)
                    {
                        Node clearNode = configDiagram.Controller.SelectionList.First;
                        if (clearNode is QnXBaseUnitBitmap)
                        {
                            QnXBaseUnitBitmap unit = clearNode as QnXBaseUnitBitmap;
                            if (-1 != unit.SelectedSlotIndex)
                            {
                                unit.ClearSelectedSlot();
                            }
                            configDiagram.Controller.SelectionList.Clear();
                        }
                        else
                        {
                            configDiagram.Controller.SelectionList.Clear();
                        }
                    }
                    else
                    {
                        configDiagram.Controller.SelectionList.Clear();
                    }
                }
                finally
                {
                    // EndUpdate sits in a finally so the diagram leaves batch-update mode even if
                    // collecting or deleting the nodes throws.
                    configDiagram.EndUpdate();
                }

                // 変更フラグなどの再設定 & 構成情報コンテンツの作成/削除 及び MUA通知
                ModUpdateNodes();

                // The notifications run after ModUpdateNodes and before DisposeNodes, so listeners
                // still receive the removed node objects before they are disposed.
                DeleteUnitConfigNotify(nodes);
                DeleteObjectNotify(nodes);

                // DeleteNodesでBaseTextをDisposeしていないので、リークしないように
                baseUtilities.DisposeNodes(nodes);

                // ユニットコンフィグ用Undoの閉じタグを作成する
                m_UndoRedoManager.End(FunctionType.DeleteNode);
            }
            finally
            {
                // The outer finally refreshes the diagram even when an exception escapes, so the
                // view matches whatever state the model reached.
                configDiagram.Refresh();
            }

            return 0;
        }

        #endregion

        #region プロテクテッド関数
        
        /// <summary>
        /// 対向コネクタをENABLE/DISABLE
        /// </summary>
        /// <param name="effectNodes">影響を受けるノードの配列</param>
        /// <param name="status">ENABLE/DISABLE</param>
        protected void ChangeConnectionMainLine(NodeCollection effectNodes, ConnectType status)
        {
            // 引数チェック
            if (null == effectNodes)
            {
                // A null collection is an error, while an empty one simply returns below with no
                // notification.
                throw new ArgumentNullException();
            }

            // 何もないなら終了
            if (effectNodes.Count <= 0)
            {
                return;
            }

            // 外部通知するオブジェクトの取得
            BaseNodeCollection notifyLineNodes = new BaseNodeCollection();
            BaseNodeCollection getObjNodes = new BaseNodeCollection();
            List<uint> notifyNetworkObjects = new List<uint>();
            // m_ConfigObjectIDArray is cleared here and then refilled from getObjNodes below, so
            // it holds only the objects touched by this call when GetRelationObject and
            // UpdateRelationObject read the shared state.
            m_ConfigObjectIDArray.Clear();
            GetExternalNotifyObject(effectNodes, status,
                    out notifyLineNodes, out getObjNodes, out notifyNetworkObjects);

            // 外部通知
				ChangeConnectionEventArgs.ChangeMode emode = ChangeConnectionEventArgs.ChangeMode.ENABLE;
				// Maps the connect type to the event mode. Any status other than DisConnect or
				// Connect keeps the default ENABLE.
				switch (status)
				{
					case ConnectType.DisConnect:
						    emode = ChangeConnectionEventArgs.ChangeMode.DISABLE;
						    break;
					case ConnectType.Connect:
						    emode = ChangeConnectionEventArgs.ChangeMode.ENABLE;
						    break;
					default:
						    break;
				}


            //外部通知(ConvertUnitへ）
            for (int i = 0; i < notifyLineNodes.Count; i++)
            {

                //オブジェクトの配置位置が変わるのでネットワークを確実に合わせる
                ChangeConnectionOfMainline(
                        notifyLineNodes[i], emode, ConnectPointChange.Nochange);

                //ネットワーク配下情報の更新
                if (i < notifyNetworkObjects.Count)
                {
                    // The index guard is needed because notifyNetworkObjects can be shorter than
                    // notifyLineNodes. GetExternalNotifyObject adds a network object only when the
                    // cable's point index is within the network's ObjectArray, so the i-th entries
                    // of the two lists are not always from the same cable.
                    UpdateNetworkConfigForConnect(notifyNetworkObjects[i], emode);
                }
            }

            // 構成情報リスト変更フラグを建てるために追加
            foreach (Node basenode in getObjNodes)
            {
                // Registers the cable and both end nodes by ObjectID so the configuration-list
                // change handling can see them.
                SCObject scObj = GetSCObject(basenode);
                AddConfigObjectIDArray(scObj.ObjectID, scObj);
            }
            
            GetRelationObject();
            UpdateRelationObject();

        }
        
        /// <summary>
        /// 連結ユニット情報リストに削除されるコンテンツをひっつけて返す
        /// （って．．．名前変えるべきだよなぁ）
        /// ----
        /// 生きているブロックの参照が戻り値になるので、ちゃんとInvokeUnitConfigCommonで削除しないと垂れ流してしまう形になる。
        /// </summary>
        /// <param name="deleteNodes"></param>
        /// <returns></returns>
        protected virtual BaseNodeCollection GetDeleteAllNodes(NodeCollection deleteNodes)
        {
            // Returns a flat, de-duplicated list of every node to remove for the given nodes. The
            // returned references are live diagram nodes.
            if (null == deleteNodes)
            {
                throw new ArgumentNullException();
            }

            BaseNodeCollection retNodes = new BaseNodeCollection();
            NodeCollection nodes = null;

            foreach (Node spbase in deleteNodes)
            {
                nodes = new NodeCollection();
                IBaseShapeIF basenode = spbase as IBaseShapeIF;

                Node baseShapeNode;
                // A text node is resolved to its paired shape, which is then used for the model
                // check and added to the list.
                if (spbase is BaseText)
                {
                    baseShapeNode = ((BaseText)spbase).Pair;
                }
                else
                {
                    baseShapeNode = spbase;
                }

                // UnitConfig と NetworkConfigの削除は処理が違うので振り分ける
                QnXModel qnxmodel = configModel as QnXModel;
                bool flg = false;
                // Only a QnXModel runs the TORINITYFLAG check. Any other model leaves flg false
                // and takes the BizService.GetDeleteNodes path.
                if (null != qnxmodel)
                {
                    // MW Ethernetの場合、NetworkModuleUnitに影響を与えるために振り分ける
                    NodeCollection ncols = new NodeCollection();
                    ncols.Add(baseShapeNode);
                    UnitResult unitResuilt = new UnitResult();
                    unitResuilt.m_eMode = KindMode.TORINITYFLAG;
                    unitResuilt.m_nSelectNodes = ncols;
                    qnxmodel.UtilitiesManager.TrinityCommon(ref unitResuilt);
                    flg = unitResuilt.m_bFlag;
                }

                if (flg)
                {
                    // On the flagged path the list gets the shape, its Pair when there is one, and
                    // the nodes returned in m_nInNodes by a TOGETORDER query. That query is given
                    // the original node (the text itself if a text was passed), not the resolved
                    // shape.
                    nodes.Add(baseShapeNode);
                    IBasePartsShapeIF baseparts = baseShapeNode as IBasePartsShapeIF;
                    if (null != baseparts)
                    {
                        if (null != baseparts.Pair) nodes.Add(baseparts.Pair);
                    }
                    BaseUtilities baseUtilities = new BaseUtilities();
                    NodeCollection getNodes = new NodeCollection();
                    getNodes.Add(spbase);
                    UnitResult unitResult = new UnitResult();
                    unitResult.m_eMode = KindMode.TOGETORDER;
                    unitResult.m_bFlag = true;
                    unitResult.m_nSelectNodes = getNodes;
                    qnxmodel.UtilitiesManager.TrinityCommon(ref unitResult);

                    NodeCollection totalOrderNodes = unitResult.m_nInNodes;

                    if (totalOrderNodes != null)
                    {
                        nodes.AddRange(totalOrderNodes);
                    }
                }
                else
                {
                    // Here basenode is the original node cast to IBaseShapeIF, so for a BaseText
                    // the delete list comes from the text's own BizService rather than its pair's.
                    nodes.AddRange(basenode.BizService.GetDeleteNodes());
                }

                foreach (Node node in nodes)
                {
                    // Drops nulls and duplicates across all inputs. For example, passing both a
                    // shape and its label yields the shape, its pair and their related nodes only
                    // once each.
                    if (null != node && !retNodes.Contains(node))
                    {
                        retNodes.Add(node);
                    }
                }
            }

            return retNodes;
        }
        
        /// <summary>
        /// 対象のオブジェクトのコネクタ情報のリフレッシュ
        /// コネクタ情報を更新するだけなので、座標は動かさない
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
		protected void ChangeConnectionOfMainline(Node node, 
                ChangeConnectionEventArgs.ChangeMode eMode, ConnectPointChange eStatue)
        {
            // Requires a non-null connector node, otherwise ArgumentNullException or
            // InvalidOperationException is thrown before any event is raised.
            if (null == node)
            {
                throw new ArgumentNullException();
            }

            if (! (node is IBaseConnectorIF) )
            {
                throw new InvalidOperationException();
            }

            // 通知
            ChangeConnectionEventArgs eventArg = new ChangeConnectionEventArgs();

            eventArg.Mode = eMode;
            eventArg.ObjectID = GetSCObject(node).ObjectID;

            if (ChangeConnectionEventArgs.ChangeMode.DISABLE == eMode)
            {
                // Only on DISABLE, and only when either ConnectionObjectIDCompare overload
                // matches, are the Ethernet and CC-Link IE Field Basic status checks run. Option
                // becomes 1 if either check returns true, and otherwise keeps its default.
                if (ConnectionObjectIDCompare(node) || ConnectionObjectIDCompare(node, eStatue))
                {
                    NodeCollection nodes = new NodeCollection();
                    nodes.Add(node);
                    List<ObjectID> ethernetObjList = new List<ObjectID>();
                    if (CompositionEthernetStatus(nodes, true, true, ref ethernetObjList))
                    {
                        eventArg.Option = 1;
                    }
                    List<ObjectID> CCIEFBasicObjList = new List<ObjectID>();
                    if (CompositionCCIEFBasicStatus(nodes, true, true, ref CCIEFBasicObjList))
                    {
                        eventArg.Option = 1;
                    }
                }
            }

            //バッファクリア要求メッセージのための情報作成
            //ネットワークモジュール以下のユニットを使用しているカートリッジの接続・切断の変更時でなければならない
            eventArg.IsClearBuffer = IsClearBuffer(eventArg.ObjectID);

            // Handlers report failure through ErrorCode. Any non-zero value is turned into an
            // ExternalNotifyException carrying that code and the message ID 24833.
            OnChangeConnectionEvent(eventArg);

            if (eventArg.ErrorCode != 0)
            {
                throw new ExternalNotifyException(eventArg.ErrorCode, 24833);
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 更新対象Nodesの取得
        /// </summary>
        /// <returns></returns>
        private NodeCollection GetModNodes()
        {
            // Collects pending update nodes that are no longer in the model's top-level Nodes and
            // removes them. The method returns the model's own UpdateNodeCollection, not a copy.
            NodeCollection cloneNodes = new NodeCollection();
            foreach (Node spary in configModel.UpdateNodeCollection)
            {
                if (! SCObjNodeCollection.IsExist(configModel.Nodes, spary))
                {
                    cloneNodes.Add(spary);
                }
            }

            configModel.UpdateNodeCollection.Remove(cloneNodes);

            return configModel.UpdateNodeCollection;
        }

        /// <summary>
        /// アンドゥ用変更ノードを調整する
        /// </summary>
        protected void ModUpdateNodes()
        {

            // Because GetModNodes returns the live collection, ModifyObjects must finish before
            // the finally below clears it. The clear also runs when ModifyObjects throws, so stale
            // entries never carry over to the next operation.
            try
            {
                // NodeCollectionに溜まっているObjectを処理指定種類により適用する。
                NodeCollection cloneNodes = GetModNodes();

                // Undo用のプロパティ変更規模判断フラグをセットして
                // IsModified＝Diagram上、内部こみでModifyを投げる
                ModifyObjects(cloneNodes);
            }
            finally
            {
                configModel.UpdateNodeCollection.Clear();
            }
        }
        
        /// <summary>
        /// 配線対象外部通知オブジェクト情報
        /// ネットワークから遡って、ネットワークが複数枝分かれしていないケースの１つめ
        ///  （例：Unit0への一本裏配線のラインで、補間のラインは無視した形で外部通知する)
        /// </summary>
        /// <param name="effectLineNodes">対象のラインノード配列(NodeCollection型)</param>
        /// <param name="status">接続状態</param>
        /// <param name="notifyLineNodes">対象のラインノード配列(BaseNodeCollection型))</param>
        /// <param name="getObjNodes">対象のボディ系ノード配列</param>
        /// <param name="notifyNetworkObjects">対象のネットワーク内オブジェクト配列</param>
        protected void GetExternalNotifyObject(
                NodeCollection effectLineNodes, ConnectType status,
                out BaseNodeCollection notifyLineNodes, out BaseNodeCollection getObjNodes,
                out List<uint> notifyNetworkObjects)
        {
            // All three out lists are always new instances, even when no node qualifies, so
            // callers can iterate them without null checks.
            if (null == effectLineNodes)
            {
                throw new ArgumentNullException();
            }
            notifyLineNodes = new BaseNodeCollection();
            getObjNodes = new BaseNodeCollection();
            notifyNetworkObjects = new List<uint>();
            foreach (Node basenode in effectLineNodes)
            {
                // ライン以外は繋がっていても通知しない
                if ((basenode is BaseText) || !IsEqualObjectType(basenode, (ObjectType.NetworkCableName)))
                {
                    continue;
                }

                ConnectorBase conn = basenode as ConnectorBase;
                Node fromNode = conn.FromNode as Node;
                Node endNode = conn.ToNode as Node;

                // 繋げられたラインで起点と終点のノードがないと話にならない
                if (status != ConnectType.DisConnect && status == ConnectType.Connect)
                {
                    if (! ((null != fromNode) && (null != endNode)) )
                    {
                        continue;
                    }
                }

                // ライン系
                Node centerNode = GetConnectedMainLine(basenode);
                // A line not attached to a main line through GetConnectedMainLine is not reported.
                if (null == centerNode) continue;

                getObjNodes.Add(basenode);

                if (null != fromNode)
                {
                    getObjNodes.Add(fromNode);
                }
                if (null != endNode)
                {
                    getObjNodes.Add(endNode);
                }
                notifyLineNodes.Add(basenode);

                SCNetworkCable scCable = GetSCObject(basenode) as SCNetworkCable;
                SCNetworkBase scNetwork = GetSCObject(centerNode) as SCNetworkBase;
                short unitIndex = -1;

                // The cable's point index for the end that touches the network is chosen by
                // comparing the cable's two ObjectIDs with the network's. If neither matches, the
                // index stays -1 and no network object is added.
                if (scCable.ObjectID1 == scNetwork.ObjectID)
                {
                    unitIndex = scCable.PointIndex1;
                }
                else if (scCable.ObjectID2 == scNetwork.ObjectID)
                {
                    unitIndex = scCable.PointIndex2;
                }

                // For example, with ObjectArray.Count 4, index 3 passes (3+1 <= 4) and adds
                // ObjectArray[3], while index 4 is skipped.
                if (unitIndex != -1 && unitIndex + 1 <= scNetwork.ObjectArray.Count)
                {
                    notifyNetworkObjects.Add(scNetwork.ObjectArray[unitIndex]);
                }
            }
        }

        /// <summary>
        /// 削除するユニットconfigのノードを返します。
        /// ネットワークコンテントで現在存在するパーツのObjectIDを指定すると、
        /// configModel内に存在するそのObjectIDを持つNodeを返す
        /// </summary>
        /// <param name="uiUnitObjID"></param>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private Node GetNodeByObjectID(uint uiUnitObjID, NodeCollection nodes)
        {
            // Returns the first non-text node whose SCObject ObjectID matches, searching top-level
            // nodes and the members of top-level groups. Returns null when nothing matches.
            if (null == nodes)
            {
                throw new ArgumentNullException();
            }

            Node retSelecter = null;
			NodeCollection cloneNodes = new NodeCollection();

            foreach (Node spNode in nodes)
            {
                if (spNode is BaseGroup)
                {
                    cloneNodes.AddRange(((BaseGroup)spNode as BaseGroup).Nodes);
                }
                else
                {
                    cloneNodes.Add(spNode);
                }
            }

            foreach (Node spNode in cloneNodes)
            {
                SCObject scObj = ((IBaseShapeIF)spNode).BizService.PartsAttributes.GetObject();
                if (uiUnitObjID == scObj.ObjectID && !(spNode is BaseText))
                {
                    retSelecter = spNode;
                    break;
                }
            }

            return retSelecter;
        }
        #endregion

        #region 外部キーへの対応　
        /// <summary>
        /// Editしているか
        /// </summary>
        /// <returns></returns>
        public virtual bool IsEdit()
        {
            bool bIsEdit = false;

            // Any exception while reading the editor state is logged and reported as not editing.
            try
            {
                bIsEdit = configDiagram.Controller.TextEditor.IsEditing;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }

            return bIsEdit;
        }

        /// <summary>
        /// DataPropertyの取得
        /// </summary>
        /// <returns></returns>
        public virtual DataProperty GetDataProperty()
        {
			DataProperty dataProperty = null;

            try
            {
                // The diagram origin is pushed to the data manager before the property is built.
                // If either call throws, the exception is logged and null is returned.
                m_DataManager.SetOrigin(configDiagram.Origin.X, configDiagram.Origin.Y);
                dataProperty = m_DataManager.GetDataProperty();
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }

            return dataProperty;
        }

        /// <summary>
        /// 全構成情報の取得
        /// </summary>
        /// <param name="scObjectList"></param>
        /// <returns></returns>
        public virtual int GetAllObjects(out List<SCObject> scObjectList)
        {
            // Returns 0 on success. On any exception it logs the error, shows message 25092 and
            // returns 1, leaving scObjectList as an empty list.
            int errorCode = 1;
			scObjectList = new List<SCObject>();

			try
			{
                // まずOrderだけ
                foreach (Node node in configModel.Nodes)
                {
                    SetOrder(node);
                }

                // 次に全部じゃないとOrderだけで終わる
                // GetSCObjectsだけを複数回呼んではダメなので、
                // ベースクラスの中でのみOrder付けさせている
                // CreateSCObject以外から、IBaseShapeIF.BizService.SetDrawOrder()を呼ばない事
                foreach (Node node in configModel.Nodes)
                {
                    IBaseShapeIF baseNode = node as IBaseShapeIF;
                    baseNode.BizService.SetDrawOrder();
                    break;
                }
				scObjectList = GetSCObjects(configModel.Nodes);
			    errorCode = 0;
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
				DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25092, 0);
			}
			return errorCode;
        }
        
        /// <summary>
        /// Edit終了
        /// </summary>
        /// <returns></returns>
        public virtual int EndEdit()
        {
            // Returns 0 on success, or 1 after logging and showing message 25093. Passing true to
            // EndEdit ends an active text edit and keeps the typed text.
            int errorCode = 1;
			
			try
			{
				if (IsEdit())
				{
					configDiagram.Controller.TextEditor.EndEdit(true);
				}

                errorCode = 0;
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
				DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25093, 0);
			}
			
			return errorCode;
        }

        /// <summary>
        /// SetOrder()を実行します
        /// ファイルを開くときだけcallするのが前提で使われます
        /// </summary>
        public void SetOrder(Node node)
        {
			// Text nodes carry no order and are skipped. Any other node is assumed to implement
			// IBaseShapeIF.
			if (node is BaseText)
			{
				return;
			}

            IBaseShapeIF basenode = node as IBaseShapeIF;
			basenode.BizService.SetOrder();
        }

        
        /// <summary>
        ///  SCM	ユニットコンフィグ	ネットワークコンフィグの両方に適用される
        /// </summary>
        /// <param name="evtArgs"></param>
        protected virtual void OnConnectionsChanging(CollectionExEventArgs evtArgs)
        {
            // Each element that is an EndPoint whose Container implements IBaseShapeIF forwards
            // the whole event args to that container's BizService. Other elements are ignored.
            IEnumerator arylist = evtArgs.Elements.GetEnumerator();

            while (arylist.MoveNext())
            {
                EndPoint pPoint = arylist.Current as EndPoint;
                if (null != pPoint)
                {
                    IBaseShapeIF baseParts = pPoint.Container as IBaseShapeIF;
                    if (null != baseParts)
                    {
                        baseParts.BizService.EventSink_ConnectionsChanging(evtArgs);
                    }
                }
            }
        }

        /// <summary>
        /// SCM	ユニットコンフィグ	ネットワークコンフィグの両方に適用される
        /// </summary>
        /// <param name="evtArgs"></param>
        protected virtual void OnConnectionsChanged(CollectionExEventArgs evtArgs)
        {

            // Same filtering as the Changing handler, but it calls the post-change sink, so each
            // shape sees the Changing and Changed calls for the same endpoints.
            IEnumerator arylist = evtArgs.Elements.GetEnumerator();

            while (arylist.MoveNext())
            {
                EndPoint pPoint = arylist.Current as EndPoint;
                if (null != pPoint)
                {
                    IBaseShapeIF baseParts = pPoint.Container as IBaseShapeIF;
                    if (null != baseParts)
                    {
                        baseParts.BizService.EventSink_ConnectionsChanged(evtArgs);
                    }
                }
            }
        }

        /// <summary>
        /// SCM	ユニットコンフィグ	ネットワークコンフィグの両方に適用される
        /// </summary>
        /// <param name="evtArgs"></param>
        protected virtual void OnVertexChanging(VertexChangingEventArgs evtArgs)
        {
            // Forwards only when the affected node implements IBaseShapeIF, and does nothing
            // otherwise.
            IBaseShapeIF baseParts = evtArgs.NodeAffected as IBaseShapeIF;
            if (null != baseParts)
            {
                baseParts.BizService.EventSink_VertexChanging(evtArgs);
            }
        }

        /// <summary>
        /// SCM	ユニットコンフィグ	ネットワークコンフィグの両方に適用される
        /// </summary>
        /// <param name="evtArgs"></param>
        protected virtual void OnVertexChanged(VertexChangedEventArgs evtArgs)
        {
			IBaseShapeIF baseParts = evtArgs.NodeAffected as IBaseShapeIF;
			if (null != baseParts)
			{
				baseParts.BizService.EventSink_VertexChanged(evtArgs);
			}
        }

        /// <summary>
        /// SCM	ユニットコンフィグ	ネットワークコンフィグの両方に適用される
        /// </summary>
        /// <param name="evtArgs"></param>
        protected virtual void OnPinPointChanged(PinPointChangedEventArgs evtArgs)
        {
            // Hands the pin-point change to the affected shape's BizService when that node
            // implements IBaseShapeIF.
            IBaseShapeIF baseParts = null;
            // とりあえずこだけ
            baseParts = evtArgs.NodeAffected as IBaseShapeIF;
            if (null != baseParts)
            {
                baseParts.BizService.EventSink_PinPointChanged(evtArgs);
            }
        }

        /// <summary>
        /// SCM	ユニットコンフィグ	ネットワークコンフィグの両方に適用される
        /// </summary>
        /// <param name="evtArgs"></param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            IBaseShapeIF basenode = null;

            // とりあえずこだけ
            basenode = evtArgs.NodeAffected as IBaseShapeIF;

            if (null != basenode)
            {
                basenode.BizService.EventSink_PropertyChanged(evtArgs);
            }

            // A Text property change on any node other than a BaseText also raises the update-flag
            // event with empty args, in addition to the forwarding above.
            if (!(evtArgs.NodeAffected is BaseText) && evtArgs.PropertyName == DPN.Text)
            {
                // 再計算
                SCObjectEventArgs eventArg = new SCObjectEventArgs();
                OnSetUpdateFlgEvent(eventArg);
            }
        }

        /// <summary>
        /// SCM	ユニットコンフィグ	ネットワークコンフィグの両方に適用される
        /// </summary>
        /// <param name="evtArgs"></param>
        protected virtual void OnSizeChanged(SizeChangedEventArgs evtArgs)
        {
            // Hands the size change to the affected shape's business service, and ignores nodes
            // that do not implement IBaseShapeIF.
            IBaseShapeIF baseParts = evtArgs.NodeAffected as IBaseShapeIF;
            if (null != baseParts)
            {
                baseParts.BizService.EventSink_SizeChanged(evtArgs);
            }
        }

        /// <summary>
        /// SCM	ユニットコンフィグ	ネットワークコンフィグの両方に適用される
        /// </summary>
        /// <param name="evtArgs"></param>
        protected virtual void OnZOrderChanging(ZOrderChangingEventArgs evtArgs)
        {
            IBaseShapeIF basenode = null;

			// The before-change z-order event goes to the node's business service only when the
			// node implements IBaseShapeIF.
			basenode = evtArgs.NodeAffected as IBaseShapeIF;

            if (null != basenode)
            {
                basenode.BizService.EventSink_ZOrderChanging(evtArgs);
            }

        }

        /// <summary>
        /// SCM	ユニットコンフィグ	ネットワークコンフィグの両方に適用される
        /// </summary>
        /// <param name="evtArgs"></param>
        protected virtual void OnZOrderChanged(ZOrderChangedEventArgs evtArgs)
        {
            IBaseShapeIF basenode = null;

            // Forwards the completed z-order change to the affected shape's business service.
            basenode = evtArgs.NodeAffected as IBaseShapeIF;

            if (null != basenode)
            {
                basenode.BizService.EventSink_ZOrderChanged(evtArgs);
            }
        }


        /// <summary>
        /// SCM	ユニットコンフィグ	ネットワークコンフィグの両方に適用される
        /// </summary>
        /// <param name="evtArgs"></param>
        protected virtual void OnNodeCollectionChanged(CollectionExEventArgs evtArgs)
        {
			// Runs only when the change carries at least one element. It then rebuilds the
			// selected-object state from the diagram's current selection list.
			if (0 < evtArgs.Elements.Count)
			{
                NodeCollection SelectNodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);
                SetSelectObject(SelectNodes);
			}
        }
        #endregion

    }
}
