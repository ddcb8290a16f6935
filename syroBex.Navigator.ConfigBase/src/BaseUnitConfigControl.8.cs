/*
 * Selection, view scrolling, stacking order, tooltips, the unit property dialog and link-file
 * checks for the unit configuration diagram, all working on the Syncfusion diagram in
 * configDiagram and its model in configModel. Most changes to the model are placed between
 * configModel.BeginUpdate and EndUpdate, and the ones that can be undone are also placed between
 * m_UndoRedoManager.Begin and End. SetOrder rewrites the selection, sets the chosen nodes' ZOrder,
 * then calls ChangeAllNodeZOrder, which uses SearchNode and ChangeChildNodeZOrder to lift each
 * parent and then its children to the top. ShowUnitProperty opens the dialog for one node,
 * compares the object before and after, and sends modify and get notifications. Public entry
 * points log exceptions through TraceLog and turn them into error codes instead of throwing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// －クラス(=制御系MXTユニット構成図コントロールクラス)
    /// </summary>
    public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region Public Method

        /// <summary>
        /// 選択したモジュールのリスト取得
        /// </summary>
        /// <returns>SCObject配列</returns>
        public virtual List<SCObject> GetSelectObjects()
        {
            // The list starts out empty, so a selection with no Trinity match still falls through
            // to the plain conversion below.
            List<SCObject> list = null;
            list = new List<SCObject>();

            // Any exception is logged and the method returns null rather than an empty list, so
            // callers must check for null.
            try
            {
                // Set once a SAFETY_0PU node is found, so that the ordinary selection conversion
                // below is skipped.
                bool trinityFlg = false;
                // Trinityを取得
                QnXModel model = configModel as QnXModel;
                // Only a QnXModel can expand the selection through TrinityCommon; other models go
                // straight to the ordinary path.
                if (model != null)
                {
                    // The request passes the current selection in m_nSelectNodes, and
                    // TrinityCommon fills m_nInNodes through the ref argument.
                    UnitResult res = new UnitResult();
                    res.m_eMode = KindMode.MODE_DATA;
                    res.m_nSelectNodes = configDiagram.Controller.SelectionList;
                    res.m_bFlag = false;

                    // 選択オブジェクト取得
                    model.UtilitiesManager.TrinityCommon(ref res);
                    if (res.m_nInNodes != null)
                    {
                        // If several in-nodes are SAFETY_0PU, each match overwrites the list, so
                        // the last one found is the one returned.
                        foreach (Node node in res.m_nInNodes)
                        {
                            var shape = node as IBaseShapeIF;
                            // The shape cast is not checked, so every node in m_nInNodes is
                            // expected to carry IBaseShapeIF.
                            if (ObjectType.SAFETY_0PU == shape.BizService.PartsAttributes.GetObject().ObjectType)
                            {
                                list = GetSCObjects(node);
                                trinityFlg = true;
                            }
                        }
                    }
                }

                if (!trinityFlg)
                {
                    // Trinity以外
                    list = GetSCObjects(configDiagram.Controller.SelectionList);
                }
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                list = null;
            }

            return list;
        }

        /// <summary>
        /// すべて選択
        /// </summary>
        /// <returns>戻り値</returns>
        public virtual int SelectAllObject()
        {
            int iRetCode = ErrorCodeManager.IMC_FALSE;

            try
            {
                // While a label is being edited, select-all works on the edit box text and leaves
                // the diagram selection as it is.
                if (configDiagram.Controller.TextEditor.IsEditing)
                {
                    // 入力中の場合
                    BaseTextEdit baseText = (BaseTextEdit)configDiagram.Controller.TextEditor.EditBox;

                    // An empty edit box is left alone; the method still reports success.
                    if (baseText.Text.Length != 0)
                    {
                        // 文字列が存在する場合は文字列を選択
                        baseText.SelectAll();
                    }
                }
                else
                {
                    // The inner finally pairs EndUpdate with BeginUpdate even when SelectAll
                    // throws, and the outer catch then reports the error.
                    try
                    {
                        // モデルをすべて選択する
                        configModel.BeginUpdate();

                        configDiagram.Controller.SelectAll();
                    }
                    finally
                    {
                        configModel.EndUpdate();
                    }
                }

                iRetCode = ErrorCodeManager.IMC_SUCCESS;
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                // The returned code comes from the error message manager, so the caller gets
                // whatever that dialog reports instead of IMC_SUCCESS.
                iRetCode = configModel.ErrorManager.ShowExceptionMessage(e, (int)ErrorCode.SYSC_ERROR_SELECTALL, ErrorCodeManager.IMC_ERROR_NORMAL);
            }

            return iRetCode;
        }

        /// <summary>
        /// 選択したモジュールをクリア
        /// </summary>
        protected virtual void ClearSelectObject()
        {
            // There is no catch here: an exception reaches the caller, and only the EndUpdate in
            // the finally is guaranteed.
            try
            {
                configModel.BeginUpdate();

                configDiagram.Controller.SelectionList.Clear();
            }
            finally
            {
                configModel.EndUpdate();
            }
        }

        /// <summary>
        /// 指定座標へ窓移動する
        /// </summary>
        /// <param name="x">横座標</param>
        /// <param name="y">縦座標</param>
        protected void MoveWindow(float x, float y)
        {
            // Magnification is used as a percentage: a screen length is multiplied by 100 and
            // divided by it to give model units.
            float magnification = configDiagram.Magnification;

            // Negative targets are clamped to the top-left corner of the model.
            if (x < 0)
            {
                x = 0;
            }

            if (y < 0)
            {
                y = 0;
            }

            SizeF logicalSize = configDiagram.Model.LogicalSize;

            // The largest scroll origin is the model size minus the visible area. Example: a
            // logical width of 2000, an AutoScrollBounds width of 800 and a magnification of 200
            // give 800*100/200 = 400, so x is capped at 1600.
            logicalSize.Width -= (configDiagram.AutoScrollBounds.Width * 100) / magnification;
            logicalSize.Height -= (configDiagram.AutoScrollBounds.Height * 100) / magnification;

            if (x > logicalSize.Width)
            {
                x = logicalSize.Width;
            }

            if (y > logicalSize.Height)
            {
                y = logicalSize.Height;
            }

            // グリッドに合わせる
            PointF pt = new PointF(x, y);
            // The clamped point is snapped to the nearest grid point in both directions, so the
            // view lands on a grid-aligned origin.
            pt = GetNearestGridPoint(pt, true, true);

            configDiagram.SetPosion(pt);
        }

        /// <summary>
        /// 指定座標へ窓移動する
        /// </summary>
        /// <param name="selectedNode">選択Node</param>
        protected virtual void MoveWindow(Node selectedNode)
        {
            // A null node is rejected up front, before its PinPoint is read.
            if (selectedNode == null)
            {
                throw new ArgumentNullException();
            }

            float magnification = configDiagram.Magnification;

            PointF pinPoint = selectedNode.PinPoint;

            // Subtracting half of the control size in model units centers the node. Example: Width
            // 600 at magnification 50 gives 600*100/50 = 1200, half is 600, so a pin X of 1000
            // gives a target x of 400.
            float x = pinPoint.X - (((this.Width * 100) / magnification) / 2);
            float y = pinPoint.Y - (((this.Height * 100) / magnification) / 2);
            MoveWindow(x, y);
        }

        /// <summary>
        /// 指定座標へ窓移動する
        /// </summary>
        /// <param name="dataProperty">データプロパティ</param>
        protected void MoveWindow(DataProperty dataProperty)
        {
            if (dataProperty == null)
            {
                throw new ArgumentNullException();
            }

            // Only SystemConfigProperty carries CenterPoint, so any other kind of ProperProperty
            // is rejected with an exception.
            SystemConfigProperty systemConfigProperty = dataProperty.ProperProperty as SystemConfigProperty;

            if(systemConfigProperty == null)
            {
                throw new NullReferenceException();
            }

            PointF point = systemConfigProperty.CenterPoint;

            // The center point is passed on as-is, so clamping and grid snapping happen in
            // MoveWindow(float, float).
            MoveWindow(point.X, point.Y);
        }

        /// <summary>
        /// 重ね順を変更する
        /// </summary>
        /// <param name="eMode">重ね順モード</param>
        /// <returns>戻り値</returns>
        public virtual int SetOrder(OrderMode eMode)
        {
            int iRetCode = ErrorCodeManager.IMC_FALSE;

            try
            {
                // An OrderMode value that is not defined by the enum is refused; the catch turns
                // it into the SET_ORDER error code.
                if (!Enum.IsDefined(typeof(OrderMode), eMode))
                {
                    throw new ArgumentOutOfRangeException();
                }

                // The selection is rebuilt into this collection so that linked partner nodes move
                // together with the selected ones.
                BaseNodeCollection nodes = new BaseNodeCollection();

                BaseUtilities baseUtilities = new BaseUtilities();
                // Trinityソフトなら，コントローラとシーケンサ両方が別々に選択リストに入っていることがあるので，それをフィルター除去する
                if (IsTrinityCollection(this.configDiagram.Controller.SelectionList))
                {
                    // Trinityソフトなら
                    // 該当ユニットのZオーダー変更
                    foreach (Node node in configDiagram.Controller.SelectionList)
                    {
                        // Each selected node is kept and its Pair (if any) is added after it.
                        // Trinity nodes also pull in the nodes returned by GetTrinityNodes.
                        nodes.Add(node);

                        IBasePartsShapeIF nodeIf = node as IBasePartsShapeIF;
                        if (nodeIf != null && nodeIf.Pair != null)
                        {
                            // A node can be added more than once if its Pair was also selected on
                            // its own; AddRange below receives them all.
                            nodes.Add(nodeIf.Pair);
                        }

                        if (IsTrinity(node))
                        {
                            // Trinityソフトなら
                            nodes.AddRange(baseUtilities.GetTrinityNodes(node, true));
                        }
                    }
                }
                else
                {
                    // Trinityでないなら，そのまま
                    nodes.AddRange(configDiagram.Controller.SelectionList);
                }

                // 一旦選択しているノードをクリアする
                configDiagram.Controller.SelectionList.Clear();

                // 選択しているノードに該当ノードを登録する
                configDiagram.Controller.SelectionList.AddRange(nodes);

                // 該当ユニットのZオーダー変更
                NodeCollection selectNodes = GetSelectNodes(configDiagram.Controller.SelectionList);

                // With nothing to reorder the method returns success before BeginUpdate and before
                // the undo block is opened.
                if (selectNodes.Count == 0)
                {
                    iRetCode = ErrorCodeManager.IMC_SUCCESS;
                    return iRetCode;
                }

                configModel.BeginUpdate();

                // The undo block is opened only after the empty check, so an empty selection
                // leaves no undo entry.
                m_UndoRedoManager.Begin();

                // Every chosen node is given the top index Count - 1. Because each assignment
                // moves a node to the top, the loop order decides which chosen node ends up
                // highest.
                if (eMode == OrderMode.TopMost)
                {
                    for (int i = 0; i < selectNodes.Count; i++)
                    {
                        selectNodes[i].ZOrder = configModel.Nodes.Count - 1;
                    }
                }
                else
                {
                    // For every other mode, nodes are sent to index 0 from last to first, so the
                    // first chosen node ends up lowest.
                    for (int i = selectNodes.Count - 1; i >= 0; i--)
                    {
                        selectNodes[i].ZOrder = 0;
                    }
                }

                // すべてのノードのZオーダーを変更
                ChangeAllNodeZOrder();

                SCObjectEventArgs e = new SCObjectEventArgs();

                // Listeners set the update flag through this event; a non-success code aborts the
                // change before m_UndoRedoManager.End is reached.
                OnSetUpdateFlgEvent(e);
                if (e.ErrorCode != ErrorCodeManager.IMC_SUCCESS)
                {
                    throw new ExternalNotifyException(e.ErrorCode, (int)ErrorCode.SYSC_ERROR_SU_FLG);
                }

                m_UndoRedoManager.End();

                iRetCode = ErrorCodeManager.IMC_SUCCESS;
            }
            catch (Exception exception)
            {
                TraceLog.LogPrint(exception);
                iRetCode = DataManager.ErrorMessageManager.ShowExceptionMessage(exception, (int)ErrorCode.SYSC_ERROR_SET_ORDER, ErrorCodeManager.IMC_ERROR_NORMAL);
            }
            finally
            {
                // EndUpdate runs on every path, including success, the empty-selection return and
                // exceptions.
                configModel.EndUpdate();
            }

            return iRetCode;
        }

        /// <summary>
        /// 選択モジュールを取得
        /// </summary>
        /// <param name="nodes">選択モジュール</param>
        /// <returns>選択モジュール</returns>
        public virtual NodeCollection GetSelectNodes(NodeCollection nodes)
        {
            // Returns the given collection unchanged; derived classes can override it to filter
            // which selected nodes take part in reordering.
            return nodes;
        }

        /// <summary>
        /// すべてのノードのZオーダーを変更
        ///
        /// modelのNodesは、要素の前後関係はZオーダーでなく、要素が追加された順に格納される
        /// ので、要素の前後関係はつぎの方法で決定する。
        /// ①modelのNodesをZオーダーでソートする。
        /// ②子ノードと親ノードの前後関係がおかしい場合は、親ノードの前後関係を
        /// 　子ノードの前後関係にあわせる
        /// ③子が設定されているすべての親ノードでループし、子ノードのZオーダーを調整する
        /// </summary>
        public virtual void ChangeAllNodeZOrder()
        {
            // The model's Nodes are kept in the order they were added, so a sorted copy is needed
            // to walk them from bottom to top.
            NodeCollection sortNodes = new NodeCollection();
            sortNodes.AddRange(this.Model.Nodes);

            // Zオーダーでソートする
            IComparer nodeComparer = new ZOrderComparer();
            sortNodes.Sort(nodeComparer);

            // Zオーダーでソートしたコレクションから取り出し済みのノードを省いていくので、ループの間に変更されないようにコピーする
            NodeCollection deleteNodes = new NodeCollection();
            // deleteNodes is the list of nodes not yet processed. It is a separate copy so that
            // removing from it does not disturb the loops over sortNodes.
            deleteNodes.AddRange(sortNodes);

            foreach (Node node in sortNodes)
            {
                if (node is ConnectorBase connector)
                {
                    // A connector with either end attached to a port counts as a child and must
                    // not be raised as a parent on its own, so it is dropped from the pending
                    // list.
                    if (connector.TailEndPoint.Port != null || connector.HeadEndPoint.Port != null)
                    {
                        // 子ノードであるConnectorをdeleteNodesから削除
                        deleteNodes.Remove(node);
                    }
                }

                // Text nodes are never treated as parents and are dropped from the pending list.
                if (node is BaseText)
                {
                    // 文字列であるTextをdeleteNodesから削除
                    deleteNodes.Remove(node);
                }
            }

            // Nodes are walked in ascending Z order, so parents handled later are raised above
            // those handled earlier, and their stacking order is kept.
            foreach (Node node in sortNodes)
            {
                IBaseShapeIF shape = node as IBaseShapeIF;
                // The node is raised only if a pending node with its ObjectID is still in the
                // list. A node already lifted as someone's child is found no longer and is
                // skipped.
                Node nextNode = SearchNode(deleteNodes, shape.BizService.PartsAttributes.ObjectID);

                if (nextNode != null)
                {
                    // 型式ノードがnullでないとき
                    node.ZOrder = Model.Nodes.Count - 1;

                    // 配下のノードもあわせて変更
                    deleteNodes.Remove(node);

                    // AUベースユニット＋スロットへの処理が乱暴なので、処理を追加
                    if (node is QnXBaseUnitBitmap bitmap)
                    {
                        // For a base unit bitmap, only the first connection of each non-empty slot
                        // is raised. These are gathered first so that their own children are
                        // handled after every slot has been lifted.
                        NodeCollection connections = new NodeCollection();
                        foreach (BaseSlot slot in bitmap.Slots)
                        {
                            if (slot.Connections.Count != 0)
                            {
                                Node connection = slot.Connections[0];
                                if (connection != null)
                                {
                                    connection.ZOrder = Model.Nodes.Count - 1;
                                    deleteNodes.Remove(connection);
                                    connections.Add(connection);
                                }
                            }

                        }
                        foreach (Node connection in connections)
                        {
                            ChangeChildNodeZOrder(connection, deleteNodes);
                        }
                    }
                    // The parent's own ports and Pair are handled last, so they end up above the
                    // slot connections.
                    ChangeChildNodeZOrder(node, deleteNodes);
                }
            }
        }

        /// <summary>
        /// すべての子ノードのZオーダーを変更
        /// </summary>
        /// <param name="parentNode">親機器ノード</param>
        /// <param name="deleteNodes">未処理ノード一覧</param>
        private void ChangeChildNodeZOrder(Node parentNode, NodeCollection deleteNodes)
        {
            // The parent's Pair is raised with it but is not removed from the pending list.
            IBasePartsShapeIF partsNodeIf = parentNode as IBasePartsShapeIF;
            if (partsNodeIf != null && partsNodeIf.Pair != null)
            {
                partsNodeIf.Pair.ZOrder = Model.Nodes.Count - 1;
            }

            // ポート群
            foreach (ConnectionPoint port in parentNode.Ports)
            {
                // Only ports that have connections are looked at; each connection whose container
                // is a connector is a child.
                if (port.Connections.Count != 0)
                {
                    // ポートにつながっている子要素を確認する
                    for (int i = 0; i < port.Connections.Count; i++)
                    {
                        // 子要素がコネクタかどうかを確認する
                        ConnectorBase childConnectorNode = port.Connections[i].Container as ConnectorBase;
                        if (childConnectorNode != null)
                        {
                            // The two end nodes stay null when that end of the connector is not
                            // attached to a port.
                            Node tailEndPortNode = null;
                            Node headEndPortNode = null;

                            // コネクタの両端のノードを取得する
                            if (childConnectorNode.TailEndPoint.Port != null)
                            {
                                tailEndPortNode = childConnectorNode.TailEndPoint.Port.Container;
                            }

                            if (childConnectorNode.HeadEndPoint.Port != null)
                            {
                                headEndPortNode = childConnectorNode.HeadEndPoint.Port.Container;
                            }

                            // コネクタの先に装置型式がのっかっていれば，その先のコトも調整してやる
                            List<uint> connectedUnitList = new List<uint>();
                            // A non-empty ConnectedUnitList means a unit sits at the far end of
                            // the connector, so that unit (and its Pair) is raised too and removed
                            // from the pending list. Its own children are not walked from here.
                            connectedUnitList = ((IBaseShapeIF)parentNode).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
                            if (connectedUnitList != null && connectedUnitList.Count > 0)
                            {
                                // partsNodeIf is reused to hold the far-end node, so the parent's
                                // Pair check above is not repeated.
                                partsNodeIf = null;

                                // Whichever end is not the parent is the far end; if the parent is
                                // at neither end, nothing extra is raised.
                                if (parentNode.Equals(tailEndPortNode))
                                {
                                    headEndPortNode.ZOrder = Model.Nodes.Count - 1;
                                    deleteNodes.Remove(headEndPortNode);
                                    partsNodeIf = headEndPortNode as IBasePartsShapeIF;
                                }
                                else if (parentNode.Equals(headEndPortNode))
                                {
                                    tailEndPortNode.ZOrder = Model.Nodes.Count - 1;
                                    deleteNodes.Remove(tailEndPortNode);
                                    partsNodeIf = tailEndPortNode as IBasePartsShapeIF;
                                }

                                if (partsNodeIf != null && partsNodeIf.Pair != null)
                                {
                                    partsNodeIf.Pair.ZOrder = Model.Nodes.Count - 1;
                                }
                            }

                            // 装置型式の子ノードのZオーダーを変更
                            childConnectorNode.ZOrder = Model.Nodes.Count - 1;
                            IBasePartsShapeIF childPartsNodeIf = childConnectorNode as IBasePartsShapeIF;
                            if (childPartsNodeIf != null && childPartsNodeIf.Pair != null)
                            {
                                childPartsNodeIf.Pair.ZOrder = Model.Nodes.Count - 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 型式ノードの検索
        /// </summary>
        /// <param name="nodes">ノード一覧</param>
        /// <param name="uiObjectID">オブジェクトID</param>
        /// <returns>型式ノード</returns>
        public Node SearchNode(NodeCollection nodes, uint uiObjectID)
        {
            // Returns the first match in collection order, or null when no node has that ObjectID.
            Node baseNode = null;
            foreach (Node node in nodes)
            {
                // 単置ユニットタイプのみ処理対象とする
                if (!(node is BaseText))
                {
                    IBaseShapeIF nodeIf = node as IBaseShapeIF;
                    if (nodeIf.BizService.PartsAttributes.ObjectID == uiObjectID)
                    {
                        baseNode = node;
                        break;
                    }
                }
            }

            return baseNode;
        }

        /// <summary>
        /// ツールチップを表示する
        /// </summary>
        /// <param name="pt">MouseMoveイベントのPointF</param>
        /// <param name="bShow">true:表示中と同じノードの場合は何もしない</param>
        protected void ShowToolTip(PointF pt, bool bShow)
        {
            // The tooltip follows the shape under the mouse; ToolTipNode remembers which node the
            // current tip belongs to.
            Node nodesAtPoint = GetNodesAtPoint(pt);
            IBaseShapeIF nodesIf = nodesAtPoint as IBaseShapeIF;

            // Empty space and text labels both hide the tip and clear ToolTipNode, so the next
            // shape is always treated as new.
            if (nodesIf == null)
            {
                // 図形がない場合
                toolTip.Active = false;
                ToolTipNode = null;

                return;
            }
            else if (nodesIf is BaseText)
            {
                // 文字列の場合
                toolTip.Active = false;
                ToolTipNode = null;

                return;
            }

            // With bShow true, moving within the node already shown returns early and keeps the
            // tip from flickering; with false the tip is always rebuilt.
            if (bShow)
            {
                // 引数の値がtrueの場合
                SCObjectCompare compare = new SCObjectCompare();
                // SCObjectCompare signals a match by returning IMC_SUCCESS, not zero or true.
                if (ToolTipNode != null && compare.Compare(nodesAtPoint, ToolTipNode) == ErrorCodeManager.IMC_SUCCESS)
                {
                    return;
                }
            }

            ToolTipNode = nodesAtPoint;

            string strText = null;

            if (nodesIf.BizService != null)
            {
                strText = nodesIf.BizService.GetToolTipHint();

                // A null or empty hint hides the tip and clears ToolTipNode, the same as having no
                // shape.
                if (strText != null && strText != string.Empty)
                {
                    // Turning the tooltip off before setting the text and back on afterwards makes
                    // the new text show in place of the old one.
                    toolTip.Active = false;
                    toolTip.SetToolTip(configDiagram, strText);
                    toolTip.Active = true;
                    return;
                }
                else
                {
                    toolTip.Active = false;
                    ToolTipNode = null;
                    return;
                }
            }
            else
            {
                toolTip.Active = false;
                ToolTipNode = null;
                return;
            }
        }

        /// <summary>
        /// プロパティを表示する
        /// </summary>
        /// <returns>戻り値</returns>
        public virtual int ShowUnitProperty()
        {
            int iRetCode = ErrorCodeManager.IMC_FALSE;

            try
            {
                // BeginUpdate comes before the selection check, so the early returns below still
                // reach the EndUpdate in the finally.
                configModel.BeginUpdate();

                // The property dialog is only opened when exactly one node is selected; zero or
                // several nodes return success without doing anything.
                NodeCollection selectNodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);

                if (selectNodes.Count != 1)
                {
                    return ErrorCodeManager.IMC_SUCCESS;
                }

                Node node = selectNodes.First;
                IBaseShapeIF nodeIf = node as IBaseShapeIF;

                SCObject scObject = nodeIf.BizService.PartsAttributes.SCObject;
                // A clone taken before the dialog opens is used afterwards to detect what changed,
                // while scObject is the live object the dialog edits.
                SCObject scObjectPre = (SCObject)nodeIf.BizService.PartsAttributes.SCObject.Clone();

                m_UndoRedoManager.Begin();
                // A cancelled dialog returns success at once, so none of the notifications below
                // are sent.
                if (OpenDialog(node) == ErrorCodeManager.IMC_EVENT_CANCEL)
                {
                    return ErrorCodeManager.IMC_SUCCESS;
                }

                NodeCollection deleteNodes = new NodeCollection();
                NodeCollection modNodes = new NodeCollection();

                // ChengePropertyInfo compares the before and after objects and fills modNodes with
                // other nodes that changed and deleteNodes with nodes to remove; the edited node
                // is added to modNodes next.
                ChengePropertyInfo(scObjectPre, scObject, ref modNodes, node, ref deleteNodes);

                modNodes.Add(node);

                /* イベント発生 */
                SCObjectEventArgs modEv = new SCObjectEventArgs();
                modEv.AddObjects(GetSCObjects(modNodes), OperationType.Modify);
                modEv.ModifyKind = SCObjectEventArgs.ModifyType.MODIFY;

                /* Trinityでオブジェクト名が変更されていればバッファをクリアする */
                if (IsTrinity(node))
                {
                    // The name from the pre-dialog clone is compared with the current name; a
                    // change on a Trinity node sets IsClearBuffer before the modify notification
                    // is sent.
                    String strNewN8nName = scObjectPre.ObjectName;
                    String strOldN8nName = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectName;
                    if (strNewN8nName.CompareTo(strOldN8nName) != 0)
                    {
                        modEv.IsClearBuffer = true;
                        ModifyObjectsInfinity(modEv);
                    }
                    else
                    {
                        ModifyObjectsInfinity(modEv);
                    }
                }
                else
                {
                    ModifyObjectsInfinity(modEv);
                }

                // The single node is selected again after the modify notification.
                SetSelectObject(selectNodes);

                /* オブジェクト名が変更されていたら、Nodeのオブジェクト名をそろえる */
                ChangeObjectName(scObjectPre, scObject, nodeIf);

                /* 取得・変更時の通知連携 */
                SCObjectEventArgs getEventArgs = new SCObjectEventArgs();
                // Listeners are told about every modified object with OperationType.EGET. A
                // non-success code is thrown as ExternalNotifyException, and the catch below turns
                // it into the SHOW_PROPERTY error message.
                getEventArgs.AddObjects(GetSCObjects(modNodes), OperationType.EGET);
                OnGetObjectsEvent(getEventArgs);
                if (getEventArgs.ErrorCode != ErrorCodeManager.IMC_SUCCESS)
                {
                    throw new ExternalNotifyException(getEventArgs.ErrorCode, (int)ErrorCode.SYSC_ERROR_ID_ENT);
                }

                /* プロパティ（図形サイズを含む）反映 */
                nodeIf.BizService.ImageSizeBySCObject();
                nodeIf.BizService.ChangeProperty();
                this.configDiagram.Invalidate(true);

                ModUpdateNodes();
                // Nodes marked for deletion are removed from the diagram first and listeners are
                // notified after that.
                if (0 < deleteNodes.Count)
                {
                    DeleteNodes(deleteNodes);
                    DeleteObjectNotify(deleteNodes);
                }

                SCPropertyConnectionPoint connectiveInfo = scObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
                if (connectiveInfo != null)
                {
                    // ネットワークポートに接続先があればネットワーク構成ウィンドウを更新
                    int point = 0;
                    // point counts entries from 1, so point - 1 is the zero-based parameter index.
                    // Example: NETWORK_PORT in the third entry reads SPECIFIC_UNIT parameter 2.
                    foreach (ConnectPointType type in connectiveInfo.ConnectionTypeArray)
                    {
                        point++;

                        if (type == ConnectPointType.NETWORK_PORT)
                        {
                            // ネットワークポートが選択された場合
                            SCParameterUnit unitInfo = scObject.GetParameterInfo(ParameterType.SPECIFIC_UNIT, point - 1) as SCParameterUnit;
                            // The network window is refreshed only when that port has a related
                            // object, and it is refreshed once for each such port.
                            if (unitInfo != null && unitInfo.RelatioinObjectID != ErrorCodeManager.IMC_NULL)
                            {
                                UpdateNetworkConfigWindow();
                            }
                        }
                    }
                }

                // The undo block closes before the list notification and the profile hook, so
                // those two calls are not part of the undo entry.
                m_UndoRedoManager.End();

                /* 単置リスト修正通知 */
                ChangedProperty(scObject);
                SetProFileUnitInfo(scObject);
                iRetCode = ErrorCodeManager.IMC_SUCCESS;
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                iRetCode = DataManager.ErrorMessageManager.ShowExceptionMessage(e, (int)ErrorCode.SYSC_ERROR_SHOW_PROPERTY, ErrorCodeManager.IMC_ERROR_NORMAL);
            }
            finally
            {
                configModel.EndUpdate();
            }

            return iRetCode;
        }

        /// <summary>
        /// プロファイルプロパティ時のユニット追加処理
        /// </summary>
        /// <param name="scObj">型式情報</param>
        public virtual void SetProFileUnitInfo(SCObject scObj)
        {
        }

        /// <summary>
        /// LinkFileプロパティを更新する
        /// </summary>
        /// <param name="updateNode">型式ノード</param>
        /// <param name="bRetry">エラーの場合のリトライ要求</param>
        private void UpdatePropertyLinkFileInfo(Node updateNode, out bool bRetry)
        {
            // bRetry starts out false, so the early returns report that no retry is needed.
            bRetry = false;

            if (updateNode == null)
            {
                // A null node is rejected with ArgumentException rather than
                // ArgumentNullException.
                throw new ArgumentException();
            }

            // オブジェクト情報を取得する
            SCObject scObject = GetSCObject(updateNode);

            // ベースユニット、BTBOX以外は対象外
            if (!IsEqualObjectType(updateNode, ObjectType.SLOT_BASE_UNIT) && !IsEqualObjectType(updateNode, ObjectType.BTBOX))
            {
                return;
            }

            SCPropertyLinkFileInfo info = scObject.GetPropertyInfo(PropertyType.LINK_FILE) as SCPropertyLinkFileInfo;
            if (info == null)
            {
                return;
            }

            //ロールバック処理
            string bkPath = info.LinkFilePath;
            bool bkImport = info.ImportFlg;
            string bkWsPath = info.WsLinkFilePath;

            // A BTBOX with no link path only has its workspace path cleared; no lookup or file
            // check is done.
            if (IsEqualObjectType(updateNode, ObjectType.BTBOX) && info.LinkFilePath == string.Empty)
            {
                info.WsLinkFilePath = string.Empty;
                return;
            }

            try
            {
                // A true result from the file check asks the caller to retry. Exceptions other
                // than ExternalNotifyException are not caught here and reach the caller.
                bRetry = GetLinkFileProperty(updateNode, info);
            }
            catch (ExternalNotifyException e)
            {
                /* NGの場合ロールバック処理 */
                info.LinkFilePath = bkPath;
                info.ImportFlg = bkImport;
                info.WsLinkFilePath = bkWsPath;

                DataManager.ErrorMessageManager.ShowErrorMessage(e, ErrorCodeManager.IMC_ERROR_NORMAL);

                bRetry = true;
            }
        }

        /// <summary>
        /// Link情報を取得（コントロールと連携しない）
        /// </summary>
        /// <param name="node">対象ノード</param>
        /// <param name="linkFileProperty">対象プロパティ</param>
        /// <returns>Link情報取得結果</returns>
        /// <exception cref="ExternalNotifyException">リンクファイルパス取得イベントが失敗した時</exception>
        /// <exception cref="NullReferenceException">プロパティ情報がnullの時</exception>
        /// <exception cref="ArgumentNullException">nodeがnullの時</exception>
        /// <remarks>リトライする可能性を持つ</remarks>
        protected bool GetLinkFileProperty(Node node, SCPropertyLinkFileInfo linkFileProperty)
        {
            // err becomes true only when a directly typed path fails the existence check or is too
            // long; it is the return value.
            bool err = false;

            if (node == null)
            {
                throw new ArgumentNullException();
            }

            // オブジェクト情報を取得する
            SCObject scObject = GetSCObject(node);

            // LinkFileプロパティを取得する
            linkFileProperty.LinkFilePath = linkFileProperty.LinkFilePath;
            linkFileProperty.ImportFlg = linkFileProperty.ImportFlg;
            // The workspace path is cleared on every call. In the import branch,
            // OnGetLinkFilePathEvent is expected to fill it in again.
            linkFileProperty.WsLinkFilePath = string.Empty;

            // With the import flag set and a path given, the path is resolved through
            // OnGetLinkFilePathEvent. With the flag set and an empty path, neither branch runs and
            // false is returned.
            if (linkFileProperty.ImportFlg && linkFileProperty.LinkFilePath != string.Empty)
            {
                // 入力ボタンが押された場合
                AppEventArgs asEv = new AppEventArgs();
                asEv.AppMode = AppEventArgs.AppType.PCPU;
                asEv.ScObject = scObject;

                OnGetLinkFilePathEvent(asEv);
                if (asEv.ErrorCode != ErrorCodeManager.IMC_SUCCESS)
                {
                    // IMC_FALSE from the event is reported as a recursive link error; every other
                    // failure code is passed on as it is. Both cases throw to the caller.
                    if (asEv.ErrorCode == ErrorCodeManager.IMC_FALSE)
                    {
                        throw new ExternalNotifyException((int)ErrorCode.SYSC_ERROR_RECURSIVE_LINK, (int)ErrorCode.SYSC_ERROR_LOAD_LINK);
                    }
                    else
                    {
                        throw new ExternalNotifyException(asEv.ErrorCode, (int)ErrorCode.SYSC_ERROR_LOAD_LINK);
                    }
                }
            }
            else if (!linkFileProperty.ImportFlg)
            {
                // パス直接入力の場合
                string strLinkFullPath = linkFileProperty.LinkFilePath.Trim();

                // An empty or whitespace-only typed path is accepted without a check and returns
                // false.
                if (!string.Empty.Equals(strLinkFullPath))
                {
                    //ファイルの存在チェック
                    try
                    {
                        // Both the folder and the file must exist; if either is missing, a
                        // not-found message naming the untrimmed path is shown.
                        if (!Directory.Exists(Path.GetDirectoryName(strLinkFullPath)) || !File.Exists(strLinkFullPath))
                        {
                            err = true;
                            DataManager.ErrorMessageManager.ShowErrorMessageBox((int)ErrorCode.SYSW_ERROR_LINK_FILE_NOTFOUND, new string[] { linkFileProperty.LinkFilePath });
                        }
                    }
                    catch (PathTooLongException e)
                    {
                        // A path longer than the system allows counts as an error and shows an
                        // invalid-file message instead of the not-found one.
                        err = true;
                        TraceLog.LogPrint(e);
                        DataManager.ErrorMessageManager.ShowErrorMessageBox((int)ErrorCode.SYSA_ERROR_LINK_FILE_INVALID);
                    }
                }
            }
            return err;
        }
        #endregion
    }
}
