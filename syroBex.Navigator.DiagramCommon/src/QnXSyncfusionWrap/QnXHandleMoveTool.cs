/*
 * Extends the diagram library's handle-move tool so the user can drag a connector's end point from
 * one port to another. Mouse down records the starting node and runs connection checks against the
 * port at the opposite end. Mouse move keeps the refresh areas of highlighted ports current. Mouse
 * up finds the drop port by hit-test or snapping, may ask the user to confirm Ethernet or
 * CCIEFBasic setting changes, and then either records a logical-check error or rewires the dragged
 * end. The drop target in m_portPosCon, the flag m_bCurrentPort and the cached OtherPort carry
 * state between these steps, and Init clears the cached values at construction, on Abort and at
 * the shared mouse-up ending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap
{
    /// <summary>
    /// QnX用の Syncfusion.Windows.Forms.Diagram.HandleMoveToolを拡張するClass
    /// </summary>
    public class QnXHandleMoveTool : HandleMoveTool
    {
        /// <summary>
        /// Cached check manager taken from the model on first use; Init sets it back to null, so
        /// each drag reads it from the model again.
        /// </summary>
        private QnXCheckConnection m_QnXCheckManager;
        /// <summary>
        /// Stays null while the controller's model is not a QnXModel, so callers such as
        /// ProcessMouseDown depend on that model type.
        /// </summary>
        private QnXCheckConnection QnXCheckManager
        {
            get
            {
                QnXModel? model = this.Controller.Model as QnXModel;
                if (null != model && null == m_QnXCheckManager)
                {
                    m_QnXCheckManager = model.QnXCheckManager;
                }
                return m_QnXCheckManager;
            }
        }

        /// <summary>
        /// Cached utilities object from the model; unlike the check manager, Init never clears it.
        /// </summary>
        private BaseUtilities? m_Utilities;
        /// <summary>
        /// Reading this property is what fills m_Utilities, which ProcessMouseUp later uses
        /// directly for ShowMessageBox; the earlier IsASlinkCable call in that method goes through
        /// this property first.
        /// </summary>
        private BaseUtilities? Utilities
        {
            get
            {
                BaseModel? model = this.Controller.Model as BaseModel;
                if (null != model && null == m_Utilities)
                {
                    m_Utilities = model.UtilitiesManager;
                }
                return m_Utilities;
            }
        }

        /// <summary>
        /// Port at the end of the connector opposite the dragged handle; null means that end is not
        /// attached. It is cached until Init clears it.
        /// </summary>
        private ConnectionPoint? m_OtherPort = null;

        private ConnectionPoint OtherPort
        {
            get
            {
                if (null == m_OtherPort)
                {
                    // Both ends are read, and the one not being dragged is kept. Dragging the tail
                    // caches the head's port, and dragging the head (or any handle that is not a
                    // TailEndPoint) caches the tail's port.
                    ConnectionPoint? TailPort = ((ConnectorBase)m_nodeHandleOwner).TailEndPoint.Port;
                    ConnectionPoint? HeadPort = ((ConnectorBase)m_nodeHandleOwner).HeadEndPoint.Port;
                    // If the opposite end is unattached the field stays null, so this lookup is
                    // repeated on every read until a port appears.
                    m_OtherPort = RenderingHelperHandle is TailEndPoint ? HeadPort : TailPort;
                }
                return m_OtherPort;
            }
        }
        // ソース開始ノード
        private IBaseConnectorIF? m_MouseDownNode = null;
        // IsEqualConnectObjec判定用に記憶するために追加
        private bool m_bCurrentPort = false;

        /// <summary>
        /// Cached typed model used only for the z-order change in ConnectEndPoint; Init does not
        /// clear it.
        /// </summary>
        private QnXModel? m_qnXModel = null;
        private QnXModel? QnXModel
        {
            get
            {
                if (null == m_qnXModel)
                {
                    m_qnXModel = this.Controller.Model as QnXModel;
                }
                return m_qnXModel;
            }
        }

        #region Public メソッド
        /// <summary>
        /// 初期化処理付き コンストラクタ
        /// </summary>
        /// <param name="controller">Syncfusion.Windows.Forms.Diagram.DiagramController</param>
        /// <param name="toolPrevious">Syncfusion.Windows.Forms.Diagram.Tool</param>
        /// <param name="nodeHandleOwner">Syncfusion.Windows.Forms.Diagram.PathNode</param>
        /// <param name="handleMoving">Syncfusion.Windows.Forms.Diagram.IHandle</param>
        public QnXHandleMoveTool(DiagramController controller, Tool toolPrevious, PathNode nodeHandleOwner, IHandle handleMoving) : base(controller, toolPrevious, nodeHandleOwner, handleMoving)
        {
            // Init runs after the base constructor so the highlight lists, snap setting and cached
            // ports start from a known state for this drag.
            if (null == controller)
            {
                throw new ArgumentNullException();
            }
            Init();
        }

        /// <summary>
        /// 部品情報（先子タブのﾎﾟｰﾄ情報）を更新を行います
        /// </summary>
        private void SetPartsBranch()
        {
            // Only connectors that implement IBaseConnectorIF can store branch data, so other
            // owners leave this method with nothing changed.
            IBaseConnectorIF? conne = null;
            if (m_nodeHandleOwner is IBaseConnectorIF f_conn_if)
            {
                conne = f_conn_if;
            }
            else
            {
                return;
            }
            // The drop target is compared against the ports attached at each end before the move.
            // These ports are read before ConnectEndPoint rewires the connector, so they still
            // describe the old state.
            BaseConnectionPoint? endConnect = m_portPosCon as BaseConnectionPoint;
            BaseConnectionPoint? prevTail = ((ConnectorBase)m_nodeHandleOwner).TailEndPoint.Port as BaseConnectionPoint;
            BaseConnectionPoint? prevHead = ((ConnectorBase)m_nodeHandleOwner).HeadEndPoint.Port as BaseConnectionPoint;

            // Each flag is true when the drop port belongs to the same container as the port
            // currently on that end.
            bool tail = Utilities.IsEqualConnectPointContainer(prevTail, endConnect);
            bool head = Utilities.IsEqualConnectPointContainer(prevHead, endConnect);

            EndPoint? endHandle = RenderingHelperHandle as EndPoint;

            // IsEqualConnectObject is set only when the end being dragged is dropped on its own
            // current container. Example: dragging the tail onto another port of the shape it
            // already touches gives true, while dropping it onto the head's shape gives false.
            if (((endHandle is TailEndPoint) && tail) || ((endHandle is HeadEndPoint) && head))
            {
                conne.IsEqualConnectObject = true;
            }
            else
            {
                conne.IsEqualConnectObject = false;
            }

            // Both previous ports are stored regardless of which end moves, so a consumer can
            // compare before and after for each end.
            conne.PrevTailConnectionPoint = prevTail;
            conne.PrevHeadConnectionPoint = prevHead;

            // Only the dragged end gets the new port; the other end's next value repeats its
            // previous port. Dragging the tail gives Next tail = drop port and Next head = old
            // head.
            if (endHandle is TailEndPoint)
            {
                conne.NextTailConnectionPoint = endConnect;
                conne.NextHeadConnectionPoint = prevHead;
            }
            else
            {
                conne.NextTailConnectionPoint = prevTail;
                conne.NextHeadConnectionPoint = endConnect;
            }
        }
        #endregion

        #region Protected メソッド
        /// <summary>
        /// 終点のポイントを書き換えます
        /// </summary>
        private void ConnectEndPoint(PointF ptEnd)
        {
            // Rewires the dragged end: clears its pending connection, disconnects, reconnects when
            // the target passed custom validation, and then moves the handle geometry to ptEnd.
            EndPoint? endPoint = RenderingHelperHandle as EndPoint;

            // The validation flag stays false when there is no target, so a drop on empty space
            // disconnects without reconnecting.
            bool f_isValid = false;
            if (null != m_portPosCon)
            {
                f_isValid = m_portPosCon.IsValidatedByCustom;
            }

            // These flags are taken before the pending connection is cleared below, so the z-order
            // step can still see that either end had one.
            bool f_possible_tail = false;
            bool f_possible_head = false;
            if (null != ((IBaseConnectorIF)m_nodeHandleOwner).TailPossibleConnection)
            {
                f_possible_tail = true;
            }
            if (null != ((IBaseConnectorIF)m_nodeHandleOwner).HeadPossibleConnection)
            {
                f_possible_head = true;
            }
            // Only the dragged end's pending connection is cleared; the other end's value is left
            // for the reconnect.
            if (endPoint is TailEndPoint)
            {
                ((IBaseConnectorIF)m_nodeHandleOwner).TailPossibleConnection = null;
            }
            else
            {
                ((IBaseConnectorIF)m_nodeHandleOwner).HeadPossibleConnection = null;
            }
            // Disconnect must happen before the pending connection is set and ReconnectEndPoint
            // runs, or the old link would remain alongside the new one.
            DisconectEndPoints();
            if (f_isValid)
            {
                if (m_handleMoving is TailEndPoint)
                {
                    ((IBaseConnectorIF)m_nodeHandleOwner).TailPossibleConnection = m_portPosCon;
                }
                else
                {
                    ((IBaseConnectorIF)m_nodeHandleOwner).HeadPossibleConnection = m_portPosCon;
                }
                ReconnectEndPoint();
            }
            // Z-order of all nodes is recalculated whenever a target exists or either end had a
            // pending connection; a drag that touched no ports skips it.
            if (null != m_portPosCon || true == f_possible_tail || true == f_possible_head)
            {
                this.QnXModel.QnXControlDiagram.ChangeAllNodeZOrder();
            }
            // The handle position is updated in every case, so the end point follows the drop
            // point even when no connection is made.
            UpdateHandleContainer(m_handleMoving, m_nodeHandleOwner, ptEnd);
        }

        /// <summary>
        /// 終点のコネクションポイントを返します
        /// </summary>
        /// <returns>コネクションポイント</returns>
        private ConnectionPoint? GetHandleOwnerConnectionPoint()
        {
            ConnectionPoint? con_port = null;
            // Returns the port now attached at the dragged end. A handle that is not a
            // TailEndPoint, including a non-EndPoint, reads the head.
            if (RenderingHelperHandle as EndPoint is TailEndPoint)
            {
                con_port = ((ConnectorBase)m_nodeHandleOwner).TailEndPoint.Port;
            }
            else
            {
                con_port = ((ConnectorBase)m_nodeHandleOwner).HeadEndPoint.Port;
            }
            return con_port;
        }

        /// <summary>
        /// ハンドルされた移動時の共通処理を行います
        /// </summary>
        private void MouseUpEnd()
        {
            // Workrect を境界の外部へ拡張
            Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
            // Workrect を境界の外部へ拡張
            Controller.UpdateInfo.UpdateRefreshRect(m_rectPort);
            // The mouse-down node recorded in ProcessMouseDown is paired with the connector here,
            // and this must precede Init so the drag state is still intact.
            Utilities.AddMouseUpConnectNodes(m_nodeHandleOwner, m_MouseDownNode);
            Init();
        }

        /// <summary>
        /// ハイライトポートを描画します
        /// </summary>
        /// <param name="gfx">Drawing.Graphics</param>
        private void HighlightPorts(Graphics gfx)
        {
            // No highlights are drawn while the handle may not move, such as when the pointer is
            // outside the model and diagram area.
            if (!CanMoveHandle())
            {
                return;
            }

            foreach (ConnectionPoint? f_port in ((BaseModel)Controller.Model).HighLightPorts)
            {
                if (null == f_port)
                {
                    continue;
                }
                // A highlight frame is skipped for the port under the current drop target and for
                // the opposite end's port, so only other candidate ports get the frame.
                bool bDifferPort = Utilities.IsAllDifferPort(f_port, m_portPosCon);
                bool bDifferOtherPort = Utilities.IsAllDifferPort(f_port, OtherPort);
                if (true == bDifferPort && true == bDifferOtherPort)
                {
                    Utilities.DrawFrameHighLightAroundPort(gfx, f_port,
                                                            ToolDefine.AROUNDPORT_LINE_COLOR);
                }
            }
        }

        /// <summary>
        /// 指定した位置にあるポートを返します
        /// </summary>
        /// <param name="ptTest">位置</param>
        /// <returns>ポート</returns>
        private ConnectionPoint? GetCurrentPortAtPoint(Point ptTest)
        {
            ConnectionPoint? port = null;

            // Locked end points and non-EndPoint handles return null, and the caller then falls
            // back to snapping. The point is converted to model coordinates because the hit-test
            // works in model space.
            if (m_handleMoving is EndPoint f_endpoint && f_endpoint.LockConnect == false)
            {
                // clicked point the upper left converts modelcoordinate
                ptTest = Controller.ConvertToModelCoordinates(ptTest);

                // obtain interconnect port
                port = Utilities.GetCurrentPortAtPoint(ptTest);
            }
            return port;
        }
        #endregion

        #region Public override メソッド
        /// <summary>
        /// マウスの左ボタンを離したときの動作を記述します
        /// </summary>
        /// <param name="evtArgs">MouseEventArgs</param>
        /// <returns>Syncfusion.Windows.Forms.Diagram.Tool</returns>
        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (null == evtArgs)
            {
                throw new System.ArgumentNullException();
            }

            // ASlink cables return the previous tool at once, which also skips MouseUpEnd and its
            // Init.
            if (Utilities.IsASlinkCable(m_nodeHandleOwner))
            {
                return m_toolPreceding;
            }
            // The point is snapped to the grid and then converted to model coordinates before any
            // port lookup, so f_ptEnd is the model-space drop position.
            CanRender = false;
            if (InAction)
            {
                InAction = false;
                // Get the point to which the handle was moved
                PointF f_ptEnd = Controller.View.Grid.GetNearestGridPoint(CurrentPoint);
                // Obtain snap point from just before clicked point 
                f_ptEnd = Controller.ConvertToModelCoordinates(f_ptEnd);
                // 前に１点だけしか存在しなかったか
                bool f_single = false;
                // 交点ポートのポートを取得
                ConnectionPoint? f_port = GetCurrentPortAtPoint(CurrentPoint);

                // A direct hit on a BaseConnectionPoint becomes the drop target without snapping.
                if (f_port is BaseConnectionPoint)
                {
                    m_portPosCon = f_port;
                    // With the opposite end unattached, f_single later routes the drop to rewiring
                    // instead of the logical-check error path.
                    if (null == OtherPort)
                    {  // 端点を新規に拡張時には、常にTrueとする。
                        f_single = true;
                    }
                    m_bCurrentPort = false;
                    ConnectionPoint? f_conPort = GetHandleOwnerConnectionPoint();
                    // Dropping on the port already attached to this end marks m_bCurrentPort,
                    // which blocks the move further down.
                    if (false == Utilities.IsAllDifferPort(f_port, f_conPort))
                    {  // 現在のポートと同じ時の判定
                        m_bCurrentPort = true;
                    }
                }
                else
                {
                    // When nothing was hit, SnapToPort resets m_portPosCon, may pick a nearby
                    // port, and adjusts f_ptEnd to that port's model position.
                    SnapToPort(ref f_ptEnd);
                }
                if (CanMoveHandle() && m_nodeHandleOwner is ConnectorBase)
                {
                    bool bNextValidation = false;
                    // bNextValidation is only computed when the currently attached port's
                    // container is a PC; in every other case it stays false and the network checks
                    // below run.
                    ConnectionPoint? connectPoint = GetHandleOwnerConnectionPoint();
                    // 次の接続先の妥当性　照合結果　を取得
                    if (connectPoint is not null && ((IBaseShapeIF)connectPoint.Container).BizService.PartsAttributes.GetObject().ObjectType == ObjectType.PC)
                    {
                        bNextValidation = ((BaseModel)Controller.Model).UserControlDiagram.ConnectionObjectIDCompare(connectPoint, m_portPosCon);
                    }
                    // The Ethernet and CCIEFBasic checks run only for a real change of target.
                    // Each check fills a list of affected object IDs, and the three branches cover
                    // Ethernet only, CCIEFBasic only, or both.
                    if (!m_bCurrentPort && !bNextValidation)
                    {
                        // 接続先が変更された場合にEthernet、CCIEFBasicチェック確認。
                        NodeCollection? f_nodes = new NodeCollection();
                        f_nodes.Add((Node)m_nodeHandleOwner);
                        List<ObjectID>? f_olist = new List<ObjectID>();
                        ((BaseModel)Controller.Model).UserControlDiagram.CompositionEthernetStatus(f_nodes, true, false, ref f_olist);
                        List<ObjectID>? f_olist_cc = new List<ObjectID>();
                        ((BaseModel)Controller.Model).UserControlDiagram.CompositionCCIEFBasicStatus(f_nodes, true, false, ref f_olist_cc);
                        // Each branch asks the user for a Yes/No confirmation with No as the
                        // default button. Answering No sets m_bCurrentPort, which cancels the move
                        // below; Yes passes the affected IDs to OnMateClose.
                        if (0 < f_olist.Count && 0 == f_olist_cc.Count)
                        {
                            // The target is saved before the dialog and restored afterwards, so
                            // the value used below is the one chosen on drop even if the field
                            // changes during the dialog or OnMateClose.
                            ConnectionPoint portPosCon = m_portPosCon;
                            DialogResult f_res = m_Utilities.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_ETHERNET,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (DialogResult.No == f_res)
                            {
                                m_bCurrentPort = true;
                            }
                            else
                            {
                                ConfigInfoEventArgs f_ccInfo = new ConfigInfoEventArgs();
                                f_ccInfo.ObjectListInfo = f_olist;
                                ((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(f_ccInfo);
                            }
                            m_portPosCon = portPosCon;
                        }
                        else if (0 < f_olist_cc.Count && 0 == f_olist.Count)
                        {
                            ConnectionPoint portPosCon = m_portPosCon;
                            DialogResult f_res = m_Utilities.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_CCIEFBASIC,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (DialogResult.No == f_res)
                            {
                                m_bCurrentPort = true;
                            }
                            else
                            {
                                ConfigInfoEventArgs f_ccInfo = new ConfigInfoEventArgs();
                                f_ccInfo.ObjectListInfo = f_olist_cc;
                                ((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(f_ccInfo);
                            }
                            m_portPosCon = portPosCon;
                        }
                        else if (0 < f_olist.Count && 0 < f_olist_cc.Count)
                        {
                            // When both lists are non-empty, one confirmation covers both, and a
                            // Yes calls OnMateClose twice, first with the Ethernet IDs and then
                            // with the CCIEFBasic IDs.
                            ConnectionPoint portPosCon = m_portPosCon;
                            DialogResult f_res = m_Utilities.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_ETHER_CCIEFBASIC,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (DialogResult.No == f_res)
                            {
                                m_bCurrentPort = true;
                            }
                            else
                            {
                                ConfigInfoEventArgs f_ccInfo = new ConfigInfoEventArgs();
                                f_ccInfo.ObjectListInfo = f_olist;
                                ((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(f_ccInfo);
                                f_ccInfo.ObjectListInfo = f_olist_cc;
                                ((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(f_ccInfo);
                            }
                            m_portPosCon = portPosCon;
                        }
                    }
                }
                EndPoint? endHandle = RenderingHelperHandle as EndPoint;
                // The move goes ahead only if the handle may move and the drop is neither on the
                // current port nor declined by the user.
                Point ptStart = GetStartPoint(false);
                // m_ptBeginPort と 移動後の位置が違う場合
                if (false == ptStart.Equals(f_ptEnd) && CanMoveHandle() && false == m_bCurrentPort)
                {
                    // BeginUpdate and EndUpdate bracket the whole change so the rewiring,
                    // synchronization and refresh are applied as one model update.
                    Controller.Model.BeginUpdate();
                    if (endHandle is not null && endHandle.LockConnect == false)
                    {
                        // A target that failed custom validation while the opposite end is
                        // attached is not connected. The mismatch is recorded as a logical-check
                        // error instead.
                        if (m_portPosCon is BaseConnectionPoint && m_portPosCon.IsValidatedByCustom == false
                            && f_single == false)
                        {
                            // This path leaves the connector's wiring unchanged and only stores
                            // the error data for the owner, the opposite port and the rejected
                            // target.
                            QnXCheckManager.SetLogicalCheckErrorData(m_nodeHandleOwner, OtherPort, m_portPosCon);
                        }
                        else
                        {
                            // 部品情報のポート情報を更新する
                            SetPartsBranch();
                            ConnectEndPoint(f_ptEnd);
                            ((BaseOrthogonalConnector)m_nodeHandleOwner).IsEqualConnectObject = false;
                        }
                    }
                    else
                    {
                        // Locked end points only move geometrically, without any connection
                        // change.
                        UpdateHandleContainer(m_handleMoving, m_nodeHandleOwner, f_ptEnd);
                    }
                    // Link synchronization runs after either path so the model's connection
                    // records match the connector's new ends.
                    Controller.Model.LinkManager.SynchronizeNodeConnections(m_nodeHandleOwner);
                    UpdatePortRefreshRect();
                    Controller.Model.EndUpdate();
                }
            }
            // Runs for every mouse up that got past the ASlink check, whether or not the move was
            // applied.
            MouseUpEnd();
            return m_toolPreceding;
        }

        /// <summary>
        /// マウスの左ボタンをクリックしたときの動作を記述します
        /// </summary>
        /// <param name="evtArgs">MouseEventArgs</param>
        /// <returns>Syncfusion.Windows.Forms.Diagram.Tool</returns>
        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            if (null == evtArgs)
            {
                throw new System.ArgumentNullException();
            }

            // Robot cables return the previous tool before the base class starts a drag, so no
            // mouse-down state is recorded for them.
            if (Utilities.IsRobotCable(m_nodeHandleOwner))
            {
                return m_toolPreceding;
            }

            // The base call runs first so the drag state exists before snapping and checks are set
            // up.
            Tool toolPrecede = base.ProcessMouseDown(evtArgs);
            Node? clickNode = m_nodeHandleOwner;
            if (clickNode != null)
            {
                // 端子台とケーブル以外を移動する時は、スナップしない
                Controller.View.Grid.SnapToGrid = ((IBaseShapeIF)clickNode).IsSnapToGridForMove;
                // The owner's IsSnapToGridForMove decides grid snapping for this drag; Init turns
                // snapping back on afterwards.
                if (clickNode is IBaseConnectorIF)
                {
                    Utilities.AddMouseDownConnectNodes(clickNode, ref m_MouseDownNode);
                }
                EndPoint? endHandle = RenderingHelperHandle as EndPoint;
                // Connection checks run only for unlocked end points. With the opposite end
                // unattached only the cable check runs; otherwise the unit check gets the opposite
                // port and this connector's end point on the dragged side.
                if (endHandle is not null && endHandle.LockConnect == false)
                {
                    if (null == OtherPort)
                    {
                        QnXCheckManager.CheckCableConnection(clickNode, false, false);
                        return toolPrecede;
                    }
                    // Defaults to the head end point and switches to the tail when the dragged
                    // handle is the tail.
                    EndPoint HandleOwnerEndPoint = ((ConnectorBase)clickNode).HeadEndPoint;
                    if (RenderingHelperHandle as EndPoint is TailEndPoint)
                    {
                        HandleOwnerEndPoint = ((ConnectorBase)clickNode).TailEndPoint;
                    }
                    QnXCheckManager.CheckUnitConnection(clickNode, (BaseConnectionPoint)OtherPort,
                                null, false, false, HandleOwnerEndPoint);
                }
            }
            return toolPrecede;
        }

        /// <summary>
        /// マウスを左ボタンが押されたまま移動したときの動作を記述します
        /// </summary>
        /// <param name="evtArgs">MouseEventArgs</param>
        /// <returns>Syncfusion.Windows.Forms.Diagram.Tool</returns>
        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            if (null == evtArgs)
            {
                throw new System.ArgumentNullException();
            }

            // ASlink cables skip the base move handling entirely.
            if (Utilities.IsASlinkCable(m_nodeHandleOwner))
            {
                return m_toolPreceding;
            }

            Tool tool = base.ProcessMouseMove(evtArgs);
            BaseModel model = (BaseModel)(Controller.Model);
            ArrayList highLightPorts = model.HighLightPorts;
            System.Drawing.Rectangle[] rectDisplayPCs = model.RectDisplayPC;
            // Highlighted ports and their display rectangles are paired by index, so updates run
            // only when both exist and their counts match. With 3 ports and 3 rectangles each
            // rectangle is updated in place through ref; with 3 and 2 nothing is updated.
            if (true == InAction && null != highLightPorts && null != rectDisplayPCs
                && highLightPorts.Count == rectDisplayPCs.Length)
            {
                for (int i = 0; i < highLightPorts.Count; i++)
                {
                    UpdatePortRefreshRect((ConnectionPoint)highLightPorts[i], ref rectDisplayPCs[i]);
                }
            }
            return tool;
        }

        /// <summary>
        /// Handleの初期化を行います
        /// </summary>
        private void Init()
        {
            // Clears the drop target and cached opposite port so the next drag recalculates them
            // from the connector's current ends.
            m_portPosCon = null;
            m_OtherPort = null;
            Utilities.ClearHightLigthPortsAndRectDisplayPC();
            // Restores grid snapping that ProcessMouseDown may have turned off for the owner
            // shape.
            Controller.View.Grid.SnapToGrid = true;
            Utilities.InitializeConnectionPoint();
            // Clearing the cache makes the next QnXCheckManager read fetch the manager from the
            // model again.
            m_QnXCheckManager = null;
        }

        /// <summary>
        /// 画面に描画するときの動作を記述します
        /// </summary>
        /// <param name="gfx">Drawing.Graphics</param>
        public override void Draw(Graphics gfx)
        {
            if (null == gfx)
            {
                throw new System.ArgumentNullException();
            }
            // Port highlights are drawn only for parts shapes, and before base.Draw so the base
            // drawing is painted over them.
            if (m_nodeHandleOwner is IBasePartsShapeIF)
            {
                HighlightPorts(gfx);
            }
            base.Draw(gfx);
        }

        /// <summary>
        /// アクションを中止するときの動作を記述します
        /// </summary>
        /// <returns>Syncfusion.Windows.Forms.Diagram.Tool</returns>
        public override Tool Abort()
        {
            // Aborting resets the same state as a finished mouse up, but without the mouse-up
            // connection bookkeeping.
            Tool tool = base.Abort();
            Init();
            return tool;
        }
        #endregion

        #region Protected override メソッド
        /// <summary>
        /// ポート座標に枠を描画します
        /// </summary>
        /// <param name="gfx">Drawing.Graphics</param>
        /// <param name="Port">ポートを描く座標</param>
        protected override void DrawFrameAroundPort(Graphics gfx, ConnectionPoint Port)
        {
            if (CanMoveHandle())
            {
                // The returned rectangle replaces WorkRect so the frame drawn around the port lies
                // inside the refresh area.
                WorkRect = Utilities.DrawFrameAroundPort(gfx, Port, WorkRect, Controller);
            }
        }
        /// <summary>
        /// ハイライトポート情報を取得して記憶します
        /// </summary>
        protected override void CheckConnectionPossibility()
        {
            // Replaces the base possibility check: only unlocked end-point handles collect
            // highlight ports, and any other handle leaves the stored lists untouched.
            if (!(RenderingHelperHandle is EndPoint))
            {
                return;
            }
            if (((EndPoint)RenderingHelperHandle).LockConnect == true)
            {
                return;
            }
            Node? clickNode = m_nodeHandleOwner;
            if (clickNode == null)
            {
                return;
            }
            // ハイライトポート情報を取得して記憶する。
            Utilities.SetHighLightPorts(clickNode);
        }

        /// <summary>
        /// 移動可能かを判定します
        /// </summary>
        /// <returns>bool</returns>
        protected override bool CanMoveHandle()
        {
            // After the base check passes, the owner's bounding rectangle is rounded inward to
            // whole numbers. For example X=10.2, Y=5.7, Right=40.8, Bottom=20.1 gives corners
            // (11,6) and (40,20), and these are tested with the current point against the model
            // and diagram bounds.
            bool ret = base.CanMoveHandle();
            if (ret is true)
            {
                RectangleF f_rect = ((Node)m_nodeHandleOwner).BoundingRectangle;
                PointF f_ptLT = new PointF((float)Math.Ceiling(f_rect.X), (float)Math.Ceiling(f_rect.Y));
                PointF f_ptRB = new PointF((float)Math.Floor(f_rect.Right), (float)Math.Floor(f_rect.Bottom));
                List<PointF> f_points = new List<PointF>();
                f_points.Add(f_ptLT);
                f_points.Add(f_ptRB);
                ret = Utilities.IsInsideOfModelAndDiagram(f_points, CurrentPoint, Controller);
            }
            return ret;
        }

        /// <summary>
        /// 指定のポイントにポートをスナップします
        /// </summary>
        /// <param name="ptSnapping">スナップされた位置（変更が反映される）</param>
        protected override void SnapToPort(ref PointF ptSnapping)
        {
            // The target is cleared first, so a locked end point or a failed lookup leaves no drop
            // target and ptSnapping unchanged.
            m_portPosCon = null;
            if (m_handleMoving is EndPoint)
            {
                // 終点側の移動余可能かをチェック
                if (((EndPoint)m_handleMoving).LockConnect == true)
                {
                    return; // ロックされていたら、終点側の端の点の移動はＮＧ
                }
                // GetPortPosCon both finds a candidate port near the point and reports through
                // m_bCurrentPort whether it is the port already on this end.
                m_bCurrentPort = false;
                ConnectionPoint? port = null;
                ConnectionPoint? con_port = GetHandleOwnerConnectionPoint();
                Utilities.GetPortPosCon(ptSnapping, con_port, ref m_bCurrentPort, ref port);
                // A candidate is accepted if it accepts this end point or is the current port, so
                // the end can always snap back to where it started. The snap point then moves to
                // that port's model position.
                if ((port != null && port.CanConnect(m_handleMoving as EndPoint)) || (port != null && m_bCurrentPort == true))
                {
                    m_portPosCon = port;
                    ptSnapping = Utilities.GetModelPosition(port);
                }
            }

        }

        /// <summary>
        /// 端点の再描画する矩形を変更します
        /// </summary>
        protected override void UpdatePortRefreshRect()
        {
            // With a target, its refresh rectangle is converted from model to client coordinates,
            // stored in m_rectPort for MouseUpEnd, and merged into WorkRect.
            if (m_portPosCon is not null)
            {
                System.Drawing.Rectangle rectPort = Utilities.GetPortRefreshRect(m_portPosCon);

                rectPort = Controller.ConvertFromModelToClientCoordinates(rectPort);

                m_rectPort = rectPort;

                // 変形ﾊｰﾄﾞﾙの再描画用矩形を拡張
                WorkRect = Geometry.UpdateRectWith(WorkRect, m_rectPort);
            }
            else
            {
                // Without a drop target, the base class computes the refresh rectangle.
                base.UpdatePortRefreshRect();
            }
        }
        #endregion
    }
}
