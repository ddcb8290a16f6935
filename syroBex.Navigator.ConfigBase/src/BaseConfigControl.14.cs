/*
 * Carries out the cut command for the configuration diagram, along with the helpers that sort,
 * filter and regroup the selected nodes. Trinity links are stored per object ID in each node's
 * ConnectedObjectIDArray: SetObjectID records them, and GetTrinityNodes reads them back, creating
 * the entry when it is missing. IsTrinityCollection, SetObjectID and RemoveTrinity each flatten
 * groups one level into their children before testing nodes. Cut runs between
 * configModel.BeginUpdate and EndUpdate. It copies the selection first, then filters out main-line
 * and Trinity-related nodes before deleting the rest. The file also holds a Trinity unit count
 * limit, clearing of project and link-file data before copy events, grid snapping, diagram bounds
 * checks and default font setup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// 構成組立ツール用のベースコントロールクラス。
    /// </summary>
    public abstract partial class BaseConfigControl : UserControl, Config.Interface.Tool.IBaseUserControlDiagram, Interface.IBaseExternalNotify, Interface.IBaseMenuExternalNotify, Interface.IBaseEventExternalNotify
    {
        /// <summary>
        /// 切り取りを行います
        /// </summary>
        protected void Cut() {
            // 切り取りを行います
            if (configDiagram.Controller.TextEditor.IsEditing)
            {
                (configDiagram.Controller.TextEditor.EditBox as BaseTextEdit).Cut();
            }
            else
            {
                // When no in-place text edit is active, the cut acts on diagram nodes. The finally
                // block pairs EndUpdate with BeginUpdate even if copying, filtering or deleting
                // throws.
                try
                {
                    // 画面をロックします
                    configModel.BeginUpdate();

                    // The flag is set here when any selected node, or any child of a selected
                    // group, has a non-empty ConnectedUnitList. This method never resets it.
                    if (IsTrinityCollection(configDiagram.Controller.SelectionList))
                    {
                        // 複数役CPUユニットを切り取ったフラグをON	
                        DataManager.CutASLink = true;
                    }

                    // Copy is called while the selection is still complete, so it sees every node,
                    // including the Trinity-related ones that the steps below keep out of the
                    // deletion.
                    Copy();

                    NodeCollection removeNodes = RemoveMainLine(configDiagram.Controller.SelectionList);
                    // RemoveTrinity refills and returns the same collection it is given. With
                    // bHasCut false, groups come back flattened into their children rather than
                    // rebuilt.
                    removeNodes = RemoveTrinity(removeNodes, false);

                    // Only nodes that passed both filters are deleted. Nodes that RemoveTrinity
                    // takes out, together with their paired text, stay in the diagram.
                    DeleteObjects(removeNodes);
                    // The selection is cleared and then refilled from the same collection that was
                    // just passed to DeleteObjects. When that collection is empty, the selection
                    // stays empty.
                    configDiagram.Controller.SelectionList.Clear();
                    if (removeNodes.Count != 0)
                    {
                        configDiagram.Controller.SelectionList.AddRange(removeNodes);
                    }
                }
                finally
                {
                    configModel.EndUpdate();
                }
            }
        }
        /// <summary>
        /// トリニティユニット関連のノードを取得する
        /// </summary>
        /// <param name="Nodes"></param>
        /// <param name="bCheckText">対になるTextNodeを取得するならTrue、取得しない場合False</param>
        /// <returns></returns>
        public NodeCollection GetTrinityNodes(Node Nodes, bool bCheckText) {
            // 取得する図形
            Node drawNode;

            // A text label is resolved to the part it belongs to through Pair, so a label and its
            // part give the same result. The resolved node must implement IBaseShapeIF for the
            // casts below.
            if (Nodes is BaseText) // 対象がテキストの場合は対になるパーツを取得
            {
                drawNode = ((BaseText)Nodes).Pair;
            }
            else
            {
                drawNode = Nodes;
            }

            // The new dictionary is replaced at once by the node's own ConnectedObjectIDArray, so
            // an entry that SetObjectID adds below lands in this same dictionary.
            Dictionary<uint, List<uint>> conArray = new Dictionary<uint, List<uint>>();
            conArray = ((IBaseShapeIF)drawNode).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
            NodeCollection buff = null;
            // When the node has no dictionary, buff stays null, so the caller gets null rather
            // than an empty collection.
            if (conArray != null)
            {
                buff = new NodeCollection();

                // キーが無い場合は生成する
                if (!conArray.ContainsKey(((IBaseShapeIF)drawNode).BizService.PartsAttributes.GetObject().ObjectID))
                {
                    // SetObjectID only walks the collection it is given, so the single node is
                    // wrapped in a temporary collection to have its linked IDs recorded under its
                    // own ObjectID. The temporary list is cleared and not used again.
                    NodeCollection dummyNode = new NodeCollection();
                    dummyNode.Add(drawNode);
                    SetObjectID(dummyNode);
                    dummyNode.Clear();
                }

                // For a connector, the recorded list holds the tail container ID and then the head
                // container ID. For a shape, it holds a far-end ID and a connector ID for each
                // connection, in port order.
                List<uint> tmpIDList = conArray[((IBaseShapeIF)drawNode).BizService.PartsAttributes.GetObject().ObjectID];

                // Both IDs stay 0 and both nodes stay null when no attached pair is found below.
                uint startNodeID = 0;
                Node startNode = null;
                uint endNodeID = 0;
                Node endNode = null;

                // 変更対象がコネクタの場合
                if (drawNode is IBaseConnectorIF)
                {
                    // For a connector, the two candidates are the nodes that own its tail and head
                    // ports. Their IDs are read only when both ends are attached.
                    startNode = ((ConnectorBase)drawNode).TailEndPoint.Port.Container;
                    endNode = ((ConnectorBase)drawNode).HeadEndPoint.Port.Container;

                    if (startNode != null && endNode != null)
                    {
                        startNodeID = ((IBaseShapeIF)startNode).BizService.PartsAttributes.GetObject().ObjectID;
                        endNodeID = ((IBaseShapeIF)endNode).BizService.PartsAttributes.GetObject().ObjectID;
                    }
                }
                else
                {
                    // 注目するNode配下のPort
                    foreach (ConnectionPoint connectionPoint in drawNode.Ports)
                    {
                        // 注目するNode配下のポートの配下にある EndPointを取得
                        // 以後、この EndPointをendPointで表す
                        foreach (EndPoint endPoint in connectionPoint.Connections)
                        {
                            // endPointに対応したコネクター
                            endNode = endPoint.Container;

                            // For a shape, every connector on every port is visited: endNode
                            // becomes that connector and startNode the node at its opposite end.
                            // Because the variables are overwritten on each pass, the last
                            // connection visited is the one matched below.
                            if (endNode != null)
                            {
                                // コネクター の始点ポート
                                ConnectionPoint startConnectionPoint;
                                startConnectionPoint = ((ConnectorBase)endPoint.Container).TailEndPoint.Port;
                                // コネクター の終点ポート
                                ConnectionPoint endConnectionPoint;
                                endConnectionPoint = ((ConnectorBase)endPoint.Container).HeadEndPoint.Port;

                                // If the shape sits at the connector's tail, the other node is the
                                // head's container, and the reverse otherwise. Example: a cable
                                // whose tail is on a CPU shape yields the node at the cable's
                                // head.
                                startNode = endPoint is TailEndPoint ? endConnectionPoint.Container : startConnectionPoint.Container;
                                if (startNode != null)
                                {
                                    startNodeID = ((IBaseShapeIF)startNode).BizService.PartsAttributes.GetObject().ObjectID;
                                    endNodeID = ((IBaseShapeIF)endNode).BizService.PartsAttributes.GetObject().ObjectID;
                                }
                            }
                        }
                    }
                }

                // Each recorded ID that matches a candidate adds that node, plus its paired text
                // when bCheckText is true. An ID matching neither candidate adds nothing, and a
                // matched ID listed twice adds its node twice.
                for (int i = 0; i < tmpIDList.Count; i++)
                {
                    IBasePartsShapeIF basePartsShape = null;
                    if (tmpIDList[i] == startNodeID)
                    {
                        buff.Add(startNode);
                        basePartsShape = startNode as IBasePartsShapeIF;
                    }
                    else if (tmpIDList[i] == endNodeID)
                    {
                        buff.Add(endNode);

                        basePartsShape = endNode as IBasePartsShapeIF;
                    }

                    if (basePartsShape != null && basePartsShape.Pair != null)
                    {
                        // テキストを含める場合
                        if (bCheckText)
                        {
                            buff.Add(basePartsShape.Pair);
                        }
                    }
                }
            }
            // The result is null when the node has no ConnectedObjectIDArray; otherwise it is a
            // collection that may be empty.
            return buff;
        }

        /// <summary>
        /// Trinityユニット関係のノードかどうかのチェック
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public bool IsTrinityCollection(NodeCollection nodes) {
            bool bTrinity = false;
            // NULLのチェック
            if (nodes == null) {
                return bTrinity;
            }
            // リストの状態確認
            NodeCollection removeCheckNodes = new NodeCollection();
            // 編集判定起動時間検査用の一次コレクション作成
            foreach (Node nd in nodes) {
                // Groups are expanded one level only. A group nested inside a selected group is
                // tested as a node itself, not through its children.
                if (nd is BaseGroup) {
                    // グループ化されている場合はグループの子を対象に編集判定起動の時間検査を行う
                    removeCheckNodes.AddRange(((BaseGroup)nd).Nodes);
                }
                else {
                    // 一時コレクションに確保
                    removeCheckNodes.Add(nd);
                }
            }
            // The loop stops at the first Trinity node, so the result is true if any flattened
            // node has a non-empty ConnectedUnitList. An empty collection gives false.
            foreach (Node nd in removeCheckNodes) {
                bTrinity = IsTrinity(nd);
                if (bTrinity) {
                    break;
                }
            }
            return bTrinity;
        }
        
        /// <summary>
        /// Trinityユニットかどうかのチェック
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns>true:Trinityユニット</returns>
        public bool IsTrinity(Node nodes) {

            bool bTrinity = false;
            // NULLのチェック
            if (nodes == null) {
                return false;
            }
            // リストの状態確認
            var buff = new List<uint>();
            // The list created above is discarded; only the node's own ConnectedUnitList is
            // checked. A node that does not implement IBaseShapeIF makes this cast throw.
            buff = ((IBaseShapeIF)nodes).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
            // Only a non-null list with at least one entry counts. Null and empty lists both give
            // false.
            if (buff != null && buff.Count>0) {
                bTrinity = true;
            }
            return bTrinity;
        }
        /// <summary>
        /// Trinityユニットの転送用のオブジェクトIDを設定する
        /// </summary>
        /// <param name="selectedNodes"></param>
        public void SetObjectID(NodeCollection selectedNodes) {
            // Groups are flattened one level into their children, the same way as in
            // IsTrinityCollection.
            NodeCollection dpNodes = new NodeCollection();
            foreach (Node nd in selectedNodes) {
                if (nd is BaseGroup) {
                    // グループ化されている場合はグループの子を対象に編集判定起動の時間検査を行う
                    dpNodes.AddRange(((BaseGroup)nd).Nodes);
                }
                else {
                    // 一時コレクションに確保
                    dpNodes.Add(nd);
                }
            }

            // 選択された要素に対して
            foreach (Node trinity in dpNodes) {
                // Only nodes whose ConnectedUnitList is not null get an entry, even if the list is
                // empty. Other nodes are left untouched.
                if (((IBaseShapeIF)trinity).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList != null) {

                    // A fresh list is made per node and stored by reference. Anything appended to
                    // it after it has been stored still ends up in the dictionary entry.
                    List<uint> temp = new List<uint>();

                    if (trinity is IBaseConnectorIF) {
                        uint drawNodeID = 0;
                        // For a connector, the list gets the tail container ID and then the head
                        // container ID, skipping an end that is not attached. Example: tail on
                        // object 5 and head on object 9 give [5, 9].
                        Node startNode = ((ConnectorBase)trinity).TailEndPoint.Port.Container;
                        if (startNode != null) {
                            drawNodeID = ((IBaseShapeIF)startNode).BizService.PartsAttributes.GetObject().ObjectID;
                            temp.Add(drawNodeID);
                        }

                        startNode = ((ConnectorBase)trinity).HeadEndPoint.Port.Container;
                        if (startNode != null) {
                            drawNodeID = ((IBaseShapeIF)startNode).BizService.PartsAttributes.GetObject().ObjectID;
                            temp.Add(drawNodeID);
                        }

                        // An existing key is never overwritten. IDs recorded earlier for this
                        // object are kept, and repeated calls leave them unchanged.
                        if (!((IBaseShapeIF)trinity).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray.ContainsKey(((IBaseShapeIF)trinity).BizService.PartsAttributes.GetObject().ObjectID)) {
                            ((IBaseShapeIF)trinity).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray.Add(((IBaseShapeIF)trinity).BizService.PartsAttributes.GetObject().ObjectID, temp);
                        }
                    }
                    else {
                        // 注目するNode配下のPort
                        foreach (ConnectionPoint connectionPoint in trinity.Ports) {
                            // 注目するNode配下のポートの配下にある EndPointを取得
                            // 以後、この EndPointをendPointで表す
                            foreach (EndPoint endPoint in connectionPoint.Connections) {
                                // Every connector on every port of the shape adds up to two IDs:
                                // the node at the connector's other end when it is attached, then
                                // the connector itself.
                                PathNode drawNode = endPoint.Container;

                                if (drawNode != null) {
                                    uint drawNodeID = 0;
                                    // endPointに対応したコネクター の始点ポート、endPointに対応したコネクター の終点ポートを取得
                                    // コネクター の始点ポート
                                    ConnectionPoint startConnectionPoint;
                                    startConnectionPoint = ((ConnectorBase)drawNode).TailEndPoint.Port;
                                    // コネクター の終点ポート
                                    ConnectionPoint endConnectionPoint;
                                    endConnectionPoint = ((ConnectorBase)drawNode).HeadEndPoint.Port;

                                    Node startNode = endPoint is TailEndPoint ? endConnectionPoint.Container : startConnectionPoint.Container;

                                    if (startNode != null) {
                                        drawNodeID = ((IBaseShapeIF)startNode).BizService.PartsAttributes.GetObject().ObjectID;
                                        temp.Add(drawNodeID);
                                    }

                                    drawNodeID = ((IBaseShapeIF)drawNode).BizService.PartsAttributes.GetObject().ObjectID;
                                    temp.Add(drawNodeID);

                                    // The key is stored at the first connection only, but later
                                    // connections keep appending to the same list. Example:
                                    // connectors C1 to A and C2 to B give [A, C1, B, C2]. When the
                                    // key already exists, temp is simply dropped.
                                    if (!((IBaseShapeIF)trinity).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray.ContainsKey(((IBaseShapeIF)trinity).BizService.PartsAttributes.GetObject().ObjectID)) {
                                        ((IBaseShapeIF)trinity).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray.Add(((IBaseShapeIF)trinity).BizService.PartsAttributes.GetObject().ObjectID, temp);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  TrinityユニットのConnect済みの件数を渡された選択配列から削除する　
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        protected NodeCollection RemoveTrinity(NodeCollection nodes, bool bHasCut) {

            // nodes is both input and output. It is cleared and refilled with the nodes that
            // survive the filter, and that same instance is returned.
            if (nodes == null) {
                throw new ArgumentNullException();
            }

            IBasePartsShapeIF basePartsShape = null;
            // Large設定を防ぐためにコピー代入時は直接返却値に対して行わない
            NodeCollection removeNodes = new NodeCollection();
            // removeCheckNodes starts as the one-level flattening of nodes and ends as the list of
            // survivors. removeNodes collects the nodes taken out.
            NodeCollection removeCheckNodes = new NodeCollection();
            // 編集判定起動時間検査用の一次コレクション作成
            foreach (Node nd in nodes) {
                if (nd is BaseGroup) {
                    // グループ化されている場合はグループの子を対象に編集判定起動の時間検査を行う
                    removeCheckNodes.AddRange(((BaseGroup)nd).Nodes);
                }
                else {
                    // 一時コレクションに確保
                    removeCheckNodes.Add(nd);
                }
            }
            // 配列数分処理を行なう
            foreach (Node nd in removeCheckNodes) {
                // Text nodes are not tested here; they leave the list only as the Pair of a part
                // that is taken out.
                if ((nd is BaseText)) {
                    // テキストは編集判定起動の時間検査対象外
                    continue;
                }

                // A Trinity-flagged node is taken out in most cases. It stays only when it is an
                // ANetworkUnit whose sub info is not FXCPUUnit, or an ENETWORKCABLE whose network
                // type is not FO. Trinity units and flagged nodes of any other type are taken out.
                if (IsTrinity(nd)) {
                    //TrinityUnitか？
                    if (!IsEqualObjectType(nd, ObjectType.TrinityUnit)) {
                        //リモートI/Oマスターか？
                        if (IsEqualObjectType(nd, ObjectType.ANetworkUnit)) {
                            // CPUの場合許可する。
                            var subInfo = ((IBaseShapeIF)nd).BizService.PartsAttributes.SpecificUnitInfo as AbstractUnitInfo;
                            if (subInfo.ObjectSubInfo != (uint)UnitSubInfoType.FXCPUUnit) {
                                continue;
                            }
                        }
                        else if (IsEqualObjectType(nd, ObjectType.ENETWORKCABLE)) {
                            // Fiber Optical Cableの場合許可する。
                            var networkCable = ((IBaseShapeIF)(IBasePartsShapeIF)nd).BizService.PartsAttributes.GetObject() as SCNetworkCable;
                            NetworkType networkTypeInfo = networkCable.NetworkType;
                            if (networkTypeInfo != NetworkType.FO) {
                                continue;
                            }
                        }
                    }
                    // 配列からTrinieユニットを外す
                    removeNodes.Add(nd);

                    // The part's paired label is taken out with it, so the label does not survive
                    // without its part.
                    basePartsShape = nd as IBasePartsShapeIF;
                    if (basePartsShape != null && basePartsShape.Pair != null) {
                        removeNodes.Add(basePartsShape.Pair);
                    }
                }
            }

            // Removal goes by membership, so an entry in removeNodes that is not in the flattened
            // list is ignored.
            foreach (Node removeNode in removeNodes) {
                if (removeCheckNodes.Contains(removeNode)) {
                    removeCheckNodes.Remove(removeNode);
                }
            }

            // With bHasCut true, the survivors are regrouped against the original groups.
            // Otherwise the result stays flat, with each group replaced by its children.
            if (bHasCut) {
                // グループの再分割
                removeCheckNodes = SetParentGroupReflash(nodes, removeCheckNodes);
            }
            // 元の配列からTrinityの関係するノードを外す
            nodes.Clear();
            nodes.AddRange(removeCheckNodes);
            return nodes;
        }
        /// <summary>
        /// Selectionリスト要素に対してグループの再分割を行う
        /// </summary>
        /// <param name="beforeNodes">グループコレクション(切取Tri削除前のSelectionリスト)</param>
        /// <param name="afterNodes">Tri切取後のSelectionリスト</param>
        /// <returns>affterNodesとグループコレクションの整合を合わせたノードリストを返す</returns>
        protected NodeCollection SetParentGroupReflash(NodeCollection beforeNodes, NodeCollection afterNodes) {
            NodeCollection resultNodes = new NodeCollection();
            NodeCollection tmpNodes;
            BaseGroup tmpGroup;
            bool isBrake;
            // グループの場合、子の数を取得
            foreach (Node node in beforeNodes) {
                if (node is BaseGroup) {
                    // 切取後に親グループの子ノードに抜けが無いか
                    isBrake = false;
                    // The first pass decides whether the group is kept whole. When isBrake stays
                    // false, the original group goes into the result unchanged; this also covers a
                    // group with no children.
                    foreach (Node gNode in ((BaseGroup)node).Nodes) {
                        // 切取後に親グループの子ノードに抜けがいくつか抜けてるか
                        if (!afterNodes.Contains(node)) {
                            isBrake = true;
                            break;
                        }
                    }
                    if (!isBrake) {
                        // 切り取り対象のグループが存在しなかった場合
                        resultNodes.Add(node);
                        continue;
                    }

                    tmpNodes = new NodeCollection();
                    tmpGroup = new BaseGroup();
                    isBrake = false;
                    // 数を取得
                    int nodeCount = 0;

                    // The second pass splits the children into runs of consecutive survivors. Each
                    // missing child closes the current run, and each non-empty run becomes a new
                    // group. Example: children A, B, C and D with C missing give one group of A
                    // and B and another of D.
                    foreach (Node gNode in ((BaseGroup)node).Nodes) {
                        int resNum = 0;
                        nodeCount++;
                        // 切取後に親グループの子ノードに抜けがいくつか抜けてるか
                        if (!afterNodes.Contains(gNode)) {
                            isBrake = true;
                        }
                        // 該当のノードを切り分けるかどうか
                        if (isBrake) {
                            // 切れたらその子グループを作ってリソースに追加
                            isBrake = false;
                            // 要素がある状態
                            if (tmpNodes.Count != 0) {
                                // グループを作ります
                                // objectIDが等しくなるのを防止するために、複製で生成する
                                tmpGroup = new BaseGroup((BaseGroup)node.Clone());

                                // The new group is built from a clone of the original group and
                                // then emptied, so only the current run's children are appended to
                                // it.
                                tmpGroup.RemoveAllChildren();

                                // 新たに作ったグループに子を追加
                                tmpGroup.AppendChildren(tmpNodes, out resNum);
                                //追加
                                resultNodes.Add(tmpGroup);
                                // 子の配列をリセット
                                tmpNodes = new NodeCollection();
                            }
                        }
                        else {
                            // The last child closes the final run here, because no later missing
                            // child remains to trigger the split.
                            tmpNodes.Add(gNode);
                            // 最後の要素の場合は配下を吸い込ませる
                            if (((BaseGroup)node).Nodes.Count == nodeCount) {
                                // 要素がある状態
                                if (tmpNodes.Count != 0) {
                                    // グループを作ります
                                    // objectIDが等しくなるのを防止するために、複製で生成する
                                    tmpGroup = new BaseGroup((BaseGroup)node.Clone());

                                    tmpGroup.RemoveAllChildren();

                                    // 新たに作ったグループに子を追加
                                    tmpGroup.AppendChildren(tmpNodes, out resNum);
                                    //追加
                                    resultNodes.Add(tmpGroup);
                                }
                            }
                        }
                    }
                }
                else {
                    // グループでは無い場合
                    if (afterNodes.Contains(node)) {
                        resultNodes.Add(node);
                    }
                }
            }
            // The result follows the order of beforeNodes, with split groups in place of the group
            // they came from.
            return resultNodes;
        }
        /// <summary>
        /// 選択した配列に対して追加可能な数かのチェック
        /// </summary>
        /// <param name="addNodes"></param>
        /// <returns></returns>
        protected bool AddCancelMaxCheck(NodeCollection addNodes) {
            // 追加対象件数
            int addCnt = 0;
            // 配列数分回る
            foreach (Node node in ToOneDimenNoCollection(addNodes)) {
                // テキストか？
                if (node is BaseText) {
                    // 編集判定起動の時間検査はテキスト以外を対象に行う
                    continue;
                }
                // Motionユニット（IISOで記述がないので、イコールチェック）？
                if (((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType == ObjectType.TrinityUnit) {
                    // 追加対象数を加算
                    ++addCnt;
                    continue;
                }
            }
            // 現在のモーションユニット数
            // サポート条件取得
            LogicalCheckResult beforeSupport = null;

            // サポート条件取得
            CheckAllocation(ObjectType.TrinityUnit, out beforeSupport);

            // CheckAllocation supplies the current Trinity unit count, and the TrinityUnit nodes
            // being added are counted from the one-dimensional form of addNodes, with text
            // skipped. Example: 120 present plus 9 added is 129, which is over 128, so the error
            // is shown; exactly 128 is allowed.
            int afterCurrent = beforeSupport.CurrentValue + addCnt;
            // サポートモーションユニット数チェック
            if (128 < afterCurrent) {
                List<String> tData = new List<String>();
                #region 引数作成
                // The limit is passed to the message box as its only argument, formatted as a
                // string.
                string spec = string.Format("{0}", 128);
                tData.Add(spec);
                #endregion
                DataManager.ErrorMessageManager.ShowErrorMessageBox(4117, tData);
                // false tells the caller the addition must not go ahead.
                return false;
            }
            return true;
        }
        /// <summary>
        /// 空白および工事済みの場合はリンク情報をクリアする
        /// </summary>
        /// <param name="pasteodes"></param>
        protected void DeleteLinkImportData(NodeCollection pasteodes) {
            // Each node's SCObject is changed in place. Project names of GOT, LCPU and FXCPU units
            // are emptied, and any link-file property loses its import flag and path.
            foreach (Node node in pasteodes) {

                SCObject obj = GetSCObject(node);
                
                // Nodes without an SCObject are skipped.
                if (obj == null) {
                    continue;
                }
                //--- CPUユニットのプロジェクト情報リンクを切らない仕様にした。

                SCGOTUnit gotUnit = obj as SCGOTUnit;
                if (gotUnit != null) {
                    // Only a non-empty name is reset. ProjectName is read through Length, so it
                    // must not be null here.
                    if (gotUnit.ProjectName.Length != 0) {
                        gotUnit.ProjectName = String.Empty;
                    }
                }

                SCLCPUUnit lcpuUnit = obj as SCLCPUUnit;
                if (lcpuUnit != null) {
                    if (lcpuUnit.ProjectName.Length != 0) {
                        lcpuUnit.ProjectName = String.Empty;
                    }
                }

                SCFXCPUUnit fxcpuUnit = obj as SCFXCPUUnit;
                if (fxcpuUnit != null) {
                    if (fxcpuUnit.ProjectName.Length != 0) {
                        fxcpuUnit.ProjectName = String.Empty;
                    }
                }

                //--- グラフィック
                // 区間代入割り付けあり設定を非表示設定
                // Unit規格メンテナンスの対象データ
                if (DataManager.OptionInfo.ShowProjectAssign) {
                    // When project assignment display is on and units cannot be displayed,
                    // SetShowProjectAssign is called with the whole collection each time the loop
                    // reaches this point.
                    if (!DataManager.CanUnitDispay) {
                        SetShowProjectAssign(pasteodes);
                    }
                }

                // A null result means the object has no link-file property, so there is nothing to
                // clear.
                SCPropertyLinkFileInfo prop = (SCPropertyLinkFileInfo)obj.GetPropertyInfo(PropertyType.EPROPERTYLINKFILEINFO);
                if (prop != null) {
                        //--- ファイル情報リンク
                        prop.ImportFlg = false;
                        prop.WsLinkFilePath = String.Empty;
                }
            }
        }
        /// <summary>
        /// 親に一致したノードコレクションを返す
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="Parent"></param>
        /// <returns></returns>
        private NodeCollection CreateGroupNodes(NodeCollection nodes, Node Parent) {
            NodeCollection buff = new NodeCollection();
            // Only nodes whose direct parent is a BaseGroup equal to Parent are kept. Ungrouped
            // nodes and deeper descendants are left out.
            foreach (Node node in nodes) {
                if (node.Parent is BaseGroup && node.Parent.Equals(Parent)) {
                    buff.Add(node);
                }
            }

            return buff;
        }
        /// <summary>
        /// 対象の座標に一番近いギリギリのグリッドを設定する両座標が近いかどうかを渡す
        /// </summary>
        /// <param name="ptScene"></param>
        /// <param name="bXNear"></param>
        /// <param name="bYNear"></param>
        /// <returns></returns>
        protected PointF GetNearestGridPoint(PointF ptScene, bool bXNear, bool bYNear) {
            PointF finalPoint = ptScene;
            // 間隔のコピー
            double gridSizeV = configDiagram.View.Grid.HorizontalSpacing;
            double gridSizeH = configDiagram.View.Grid.VerticalSpacing;

            // 座標のチェック値
            double tmpX = ptScene.X % gridSizeH;
            double tmpY = ptScene.Y % gridSizeV;

            // At least half a cell rounds up to the next line. Below half, bXNear true rounds down
            // and false rounds up. Example: spacing 10 and X 23 give a remainder of 3, so X
            // becomes 20 or 30; X 27 becomes 30 either way. With bXNear false, a point already on
            // a line moves one full cell.
            if (tmpX >= (gridSizeH / 2)) {
                // トンネル込みの座標
                finalPoint.X = (float)(ptScene.X + (gridSizeH - tmpX));
            }
            else {
                if (!bXNear) {
                    finalPoint.X = (float)(ptScene.X + (gridSizeH - tmpX));
                }
                else {
                    finalPoint.X = (float)(ptScene.X - tmpX);
                }
            }

            // Y follows the same rule, using bYNear.
            if (tmpY >= (gridSizeV / 2)) {
                // トンネル込みの座標
                finalPoint.Y = (float)(ptScene.Y + (gridSizeV - tmpY));
            }
            else {
                if (!bYNear) {
                    finalPoint.Y = (float)(ptScene.Y + (gridSizeV - tmpY));
                }
                else {
                    finalPoint.Y = (float)(ptScene.Y - tmpY);
                }
            }
            return finalPoint;
        }

        /// <summary>
        /// Diagram内に収まっているかどうかのチェックを行なう
        /// </summary>
        /// <param name="pasteNode"></param>
        /// <param name="pinPoint"></param>
        /// <returns></returns>
        protected bool InDiagarm(Node pasteNode, PointF pinPoint) {
            if (pasteNode == null) {
                throw new ArgumentNullException();
            }

            // The incoming pinPoint is overwritten by the node's top-left corner, so only the
            // node's own position is checked.
            GetNodePosion(pasteNode, ref pinPoint);
            RectangleF rectNodes;
            rectNodes = new RectangleF();
            GetRectNode(pasteNode, out rectNodes);
            return InDiagaram(pinPoint, rectNodes);
        }
        /// <summary>
        ///  Diagram内に収まっているかどうかのチェックを行なう
        /// </summary>
        /// <param name="pastePosition"></param>
        /// <param name="nodesRectangle"></param>
        /// <returns></returns>
        protected bool InDiagaram(PointF pastePosition, RectangleF nodesRectangle) {
            // The node fits only if its top-left is non-negative and its right and bottom edges do
            // not pass LogicalSize; an edge exactly at the limit still fits. Example: logical
            // width 1000 with X 900 fits a width of 100 but not 101.
            bool bInDiagaram = false;
            //画面の上限サイズを求める
            SizeF mdlSize = configModel.LogicalSize;
            //各座標が画面上限を超えていないかのチェック
            if (pastePosition.X + nodesRectangle.Width > mdlSize.Width || pastePosition.Y + nodesRectangle.Height > mdlSize.Height || pastePosition.X < 0 || pastePosition.Y < 0) {
                bInDiagaram = false;
            }
            else {
                bInDiagaram = true;
            }
            return bInDiagaram;
        }
        /// <summary>
        /// RectNodeの包囲矩形座標をセットする
        /// </summary>
        /// <param name="node"></param>
        /// <param name="ptPosion"></param>
        private void GetNodePosion(Node node, ref PointF ptPosion) {
            // GetPinPointOffset(0) is subtracted from PinPoint to give the top-left corner, and
            // the node must implement IUnitIndependent. Example: PinPoint (50, 40) with offset
            // (20, 10) gives (30, 30).
            SizeF shapeSize = ((IUnitIndependent)node).GetPinPointOffset(0);
            ptPosion.X = node.PinPoint.X - shapeSize.Width;
            ptPosion.Y = node.PinPoint.Y - shapeSize.Height;
        }

        /// <summary>
        /// ノードの包囲矩形を出力パラメータにセットして返す
        /// </summary>
        /// <param name="node"></param>
        /// <param name="rectNodes"></param>
        private void GetRectNode(Node node, out RectangleF rectNodes) {
            PointF ptPosion = new PointF(0, 0);
            GetNodePosion(node, ref ptPosion);
            // The rectangle takes its position from GetNodePosion and its extent from node.Size.
            rectNodes = new RectangleF(ptPosion, node.Size);
        }

        /// <summary>
        /// デフォルトフォント設定
        /// </summary>
        /// <param name="bSetFont">デフォルトフォント設定</param>
        /// <param name="nodes">ノードリスト</param>
        private void SetDefaultFont(NodeCollection nodes, bool bSetFont)
        {
            // The null check comes before the bSetFont test, so null throws even when no font
            // would be set.
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            // デフォルトフォントを設定しない場合
            if (!bSetFont)
            {
                return;
            }

            // Only TextNode shapes that are not BaseText labels get the default property font.
            foreach (Node nd in nodes)
            {
                // テキスト以外、かつシェイプの場合
                if ((!(nd is BaseText)) && (nd is TextNode))
                {
                    ((IBaseShapeIF)nd).BizService.SetDefoultPropertyFont();
                }
            }
        }

        /// <summary>
        /// 外部取得
        /// </summary>
        /// <param name="nodeCollection"></param>
        /// <param name="operationType"></param>
        private void CopyObjects(NodeCollection nodeCollection,  OperationType operationType)
        {
            if (nodeCollection == null)
            {
                throw new ArgumentNullException();
            }

            // Project names and link data are cleared on the live objects before the event is
            // built, so the event carries the cleared objects.
            DeleteLinkImportData(nodeCollection);
            // 外部コピーのイベント送出のため、参照用リストを作成
            SCObjectEventArgs e = new SCObjectEventArgs();
            e.AddObjects(GetSCObjects(nodeCollection), operationType);

            // One TrinityUnit among the objects is enough to set IsClearBuffer, so the loop stops
            // at the first one found.
            foreach (SCObject scObj in e.SCObjectList)
            {
                if (scObj.ObjectType == ObjectType.TrinityUnit)
                {
                    e.IsClearBuffer = true;
                    break;
                }
            }
            
            OnCopyObjectsEvent(e);

            // Handlers report failure through ErrorCode. Any non-zero value is logged as an error
            // and then thrown as ExternalNotifyException with that code and a fixed second value.
            if (e.ErrorCode != 0)
            {
                // トレースログの出力
                Config.Utility.TraceLog.LogOutput(e.ErrorCode, Config.Utility.TraceType.Error);

                throw new Config.NVException.ExternalNotifyException(e.ErrorCode, 24845);
            }
        }
    }
}
