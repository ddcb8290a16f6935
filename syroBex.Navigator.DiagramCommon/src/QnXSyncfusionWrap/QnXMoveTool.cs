/*
 * Extends the Syncfusion diagram MoveTool so that units, labels and cables can be moved on the
 * configuration diagram, copied with Ctrl held, or dragged in from outside the canvas. Mouse-down
 * builds the move set by adding linked and paired nodes and the unit groups that TrinityCommon
 * works out. Each later mouse or key event recomputes the candidate connection ports, the slots a
 * unit may be allocated to and the single emphasized slot. Mouse-up validates the result, and
 * MoveNodes then translates the nodes or, with Ctrl held, hands them to CloneMoveNodes. Results
 * are shared with QnXModel through HighlightSlots, EmphasisSlot, MoveUnitNodes, HighLightPorts and
 * ErrorCode, and between events through the candidate port fields set by the latest
 * CheckConnectionPossibility. m_bDragging separates an external drag, begun in ProcessDragEnter
 * and ended in ProcessDragEnd, from an in-canvas move.
 */
namespace syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Diagram;
    using syroBex.Navigator.DiagramCommon.QnXBizServices;
    using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
    using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
    using syroBex.Navigator.Config.Utility;
    using syroBex.Navigator.Config.Data;
    using syroBex.Navigator.Config.MSFData;
    using syroBex.Navigator.Config.Resources.Properties;
    using System.IO;
    /// <summary>
    /// QnXMoveTool
    /// </summary>
    public class QnXMoveTool : MoveTool
    {
        #region プライベート変数

        /// <summary>
        /// Utilities管理クラス
        /// </summary>
        private BaseUtilities m_UtilitiesManager = null;
        /// <summary>
        /// CheckConnection管理クラス
        /// </summary>
        private QnXCheckConnection m_CheckManager = null;
        /// <summary>
        /// Takes the check manager from the controller's model on first use. It stays null while
        /// the model is not a QnXModel, and once a value is cached the model is not asked again.
        /// </summary>
        private QnXCheckConnection QnXCheckManager
        {
            get
            {
                QnXModel modelWork = Controller.Model as QnXModel;
                if ((modelWork != null) && (m_CheckManager == null))
                {
                    m_CheckManager = modelWork.QnXCheckManager;
                }
                return m_CheckManager;
            }
        }
        /// <summary>
        /// Move処理中（マウスドラッグ中）か否かを示すフラグ
        /// </summary>
        private bool m_bDragging;

        /// <summary>
        /// コピー移動時のカーソル
        /// </summary>
        private Cursor m_Cursor;

        /// <summary>
        /// 前回判定時にCtrlキーが押されていたか
        /// </summary>
        private bool m_bPrevCtrlKeys;

        /// <summary>
        /// 移動前からHead側の端点が接続しているポートを使用するか
        /// </summary>
        private bool m_bCurrentPortHead;

        /// <summary>
        /// 移動前からTail側の端点が接続しているポートを使用するか
        /// </summary>
        private bool m_bCurrentPortTail;

        /// <summary>
        /// キー押下によるノードの追加が行われているか
        /// </summary>
        private bool m_bKeyDownEXE;

        /// <summary>
        /// Node set saved when a Ctrl-held unit group is first worked out by TrinityCommon.
        /// ProcessKeyUp puts it back into NodesToMove when Ctrl is released and then empties it,
        /// and ProcessKeyDown keeps it unchanged while m_bKeyDownEXE is set.
        /// </summary>
        private NodeCollection m_KeyDownNodeCollection = new NodeCollection();

        /// <summary>
        /// Set by CheckConnectionPossibility: false when the head and tail candidates both sit on
        /// ports of one object. ProcessMouseUpPrepare then cancels the move by clearing Moved. It
        /// starts true, so a move that never ran the connection check is not cancelled for this
        /// reason.
        /// </summary>
        private bool bHasCheck = true;
        #endregion

        #region プロパティ

        /// <summary>
        /// 主ユニット,ベースユニットのユニット配置エリアの管理クラスです。 
        /// </summary>
        private BaseUtilities UtilitiesManager
        {
            get
            {
                // The manager is cached on the first read made while the model exists; before that
                // the getter returns null.
                if ((this.QnXModel != null) && (this.m_UtilitiesManager == null))
                {
                    this.m_UtilitiesManager = this.QnXModel.UtilitiesManager;
                }
                return this.m_UtilitiesManager;
            }
        }

        /// <summary>
        ///  マウスボタンを押した際にドラッグできた一番親のノードの配列。
        /// </summary>
        /// <value>マウスボタンを押した際にドラッグできた一番親のノードの配列。</value>
        private NodeCollection MouseDownNodeCollection
        {
            get
            {
                // An empty collection is created on first read, so callers can add to it without
                // testing for null.
                if (null == this.m_MouseDownNodeCollection)
                {
                    this.m_MouseDownNodeCollection = new NodeCollection();
                }
                return this.m_MouseDownNodeCollection;
            }
        }

        /// <summary>
        ///  マウスボタンを押した際にドラッグできた一番親のノードの配列。
        /// </summary>
        /// <value>マウスボタンを押した際にドラッグできた一番親のノードの配列。</value>
        private NodeCollection DownSelectNode
        {
            get
            {
                // Never returns null: a missing collection, including one set to null through the
                // setter, is replaced by a new empty one on the next read.
                if (null == m_DownSelectNode)
                {
                    m_DownSelectNode = new NodeCollection();
                }
                return m_DownSelectNode;
            }
            set
            {
                m_DownSelectNode = value;
            }
        }

        /// <summary>
        /// マウスボタンを押した際にドラッグできた一番親のノードの配列。
        /// </summary>
        private NodeCollection m_MouseDownNodeCollection;

        /// <summary>
        /// マウスボタンを押した際にドラッグできた一番親のノードの配列。
        /// </summary>
        private NodeCollection m_DownSelectNode;
        /// <summary>
        /// マウスボタンを離した時点とは反対の端の分岐線の端末がコネクトしていたPORT（FROM）
        /// </summary>
        private ConnectionPoint m_portFromConnectionPoint;
        /// <summary>
        /// マウスボタンを離した時点とは反対の端の分岐線の端末がコネクトしていたPORT（TO）
        /// </summary>
        private ConnectionPoint m_portToConnectionPoint;

        /// <summary>
        /// QnXModelのプロパティです
        /// </summary>
        private QnXModel m_qnXModel;

        /// <summary>
        /// QnXModel
        /// </summary>
        private QnXModel QnXModel
        {
            get
            {
                // The cast result is cached only when it is not null, so a controller whose model
                // is not a QnXModel is asked again on every read.
                if (null == this.m_qnXModel)
                {
                    this.m_qnXModel = this.Controller.Model as QnXModel;
                }
                return this.m_qnXModel;
            }
        }
        
        #endregion

        #region セットアップ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="controller">コントローラのインスタンス。</param>
        /// <param name="toolPrevious">直前に使っていたツール。</param>
        /// <param name="nodeMoved">移動するノード</param>
        public QnXMoveTool(DiagramController controller, Tool toolPrevious, Node nodeMoved) : base(controller, toolPrevious, nodeMoved)
        {
            // The base constructor has already run with this controller by the time the null test
            // is reached.
            if (controller == null)
            {
                throw new ArgumentNullException();
            }
            try
            {
                // The copy cursor is built from the embedded resource bytes; if building it
                // throws, the exception is dropped and m_Cursor stays null.
                this.m_Cursor = new Cursor(new
                    MemoryStream(Resources.copy));
            }
            catch
            {
            }

            // CloneMoveNodes treats a drag shorter than this value on both axes, in client units,
            // as no copy and only refreshes the work area.
            DragCopyOffset = 1f;
        }

        #endregion

        #region セットアップ基本処理

        /// <summary>
        /// モデルのエリア上にドラッグアンドドロップ操作のドラッグが開始した時のイベントを処理します。
        /// </summary>
        /// <param name="evtArgs">イベント情報（ドラッグの状態かを取得可能）</param>
        /// <returns>なし。</returns>
        public override Tool ProcessDragEnter(DragEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }
            
            // The base drag-enter handling runs first, and its tool is returned unchanged whatever
            // happens below.
            Tool tool = base.ProcessDragEnter(evtArgs);
            NodeCollection col = null;

            // col is filled only when the model holds temporary nodes; for a QnXModel without them
            // it stays null, and when the model is not a QnXModel it is an empty collection.
            if (this.QnXModel != null)
            {
                if ((this.QnXModel.TempNodeCollection != null) && (0 < this.QnXModel.TempNodeCollection.Count))
                {
                    // Only the first node held in TempNodeCollection starts the drag;
                    // ProcessDragEnterToEXE and ProcessRedundantEnter below may widen the set
                    // again.
                    col = new NodeCollection { this.QnXModel.TempNodeCollection.First };
                }
            }
            else
            {
                col = new NodeCollection();
            }
            // The filtered result replaces whatever move set the base handler chose.
            base.NodesToMove = GetAllowedNodes(col);

            PointF pt = (PointF)new Point(evtArgs.X, evtArgs.Y);
            // The drop-event point becomes the previous point, so the first move event measures
            // its offset from where the drag entered.
            base.PtPrevious = pt;
            // 開始状態
            this.m_bDragging = true;

            // 移動できる対象がある場合
            if (base.NodesToMove.Count > 0)
            {
                // A drag from outside has no grab point inside the node, so the mouse offset
                // starts at zero.
                this.m_szMouseOffset = SizeF.Empty;
                TryEnhanceRendering();
                
                // The work rectangle starts as the moving nodes' bounds in client coordinates;
                // later UpdateWorkRect calls widen it from here.
                RectangleF rect = RenderingHelper.GetBoundingRectangle(base.NodesToMove, MeasureUnits.Model, false);
                rect = this.Controller.ConvertFromModelToClientCoordinates(rect);
                base.WorkRect = Geometry.ConvertRectangle(rect);

                IBaseShapeIF first = base.NodesToMove.First as IBaseShapeIF;
                // Grid snapping follows the first moving node's own move setting for the whole
                // drag.
                base.Controller.View.Grid.SnapToGrid = first.IsSnapToGridForMove;
                // InAction marks the move as running; ProcessDragEnd and the key handlers test it
                // before doing their work.
                base.InAction = true;
                // Cable and address checks run only while the unit count is within its limit (a
                // result of 0); the drag itself goes ahead either way.
                if (0 == QnXCheckManager.CheckUnitCountOver(col) )
                {
                    // Both checks look only at the first moving node, even when several nodes are
                    // being dragged.
                    this.QnXCheckManager.CheckAutoConnect(base.NodesToMove.First);
                    this.QnXCheckManager.CheckCableConnection(base.NodesToMove.First, false, false);
                    //アドレスチェック用
                    this.CheckUnitAllocation();
                }
                // Both steps may set NodesToMove again. The redundant step runs last, so when the
                // first temporary node has a link, the full temporary set it loads replaces the
                // EXE result.
                ProcessDragEnterToEXE(this.QnXModel.TempNodeCollection);
                ProcessRedundantEnter(this.QnXModel.TempNodeCollection);

            }
            return tool;
        }

        /// <summary>
        /// モデルのエリア上にドラッグアンドドロップ操作のドロップ（ドロップによる移動）が完了した際のイベントを処理します。
        /// </summary>
        /// <param name="evtArgs">イベント情報（ドラッグの状態かを取得可能）</param>
        /// <returns>次の操作に使用するツール。多くの場合は、以前使用していたツール（toolPreceding）を返却されます。</returns>
        public override Tool ProcessDragDrop(DragEventArgs evtArgs)
        {
            // 引数null
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }
            // A base unit dropped onto a valid tail port gets its auto-connect point before the
            // tail candidate is replaced by m_portFromConnectionPoint below.
            if ((this.m_portTailEndPointPossibleConnection != null) && this.NodesToMove[0] is QnXBaseUnitBitmap)
            {
                QnXCheckManager.SetAutoConnectPointForBaseUnit(this.m_portTailEndPointPossibleConnection, this.NodesToMove[0]);
            }

            // The candidates chosen during the last CheckConnectionPossibility (From means tail,
            // To means head) become the connection targets for the drop.
            this.m_portTailEndPointPossibleConnection = this.m_portFromConnectionPoint;
            this.m_portHeadEndPointPossibleConnection = this.m_portToConnectionPoint;

            // 端点が接続可能状態かを判断（あらかじめ、端点が接続禁止状態である場合、移動対象のノードに対して、端点を接続禁止状態にするためのもの。）

            IEndPointContainer epTemp = this.NodesToMove[0] as IEndPointContainer;

            if(epTemp != null)
            {
                // An end point marked LockConnect never takes a new port, and a node with no end
                // points takes none at all.
                this.m_portHeadEndPointPossibleConnection = epTemp.HeadEndPoint.LockConnect ?
                                 null : this.m_portHeadEndPointPossibleConnection;
                this.m_portTailEndPointPossibleConnection = epTemp.TailEndPoint.LockConnect ?
                                 null : this.m_portTailEndPointPossibleConnection;
            }
            else
            {
                this.m_portHeadEndPointPossibleConnection = null;
                this.m_portTailEndPointPossibleConnection = null;

            }

            // 両方の配線情報が取れた場合
            if (this.CanConnect(this.m_portTailEndPointPossibleConnection) && this.CanConnect(this.m_portHeadEndPointPossibleConnection))
            {
                // チェック処理
                QnXCheckManager.CheckUnitConnection(this.NodesToMove.First, 
                    this.m_portTailEndPointPossibleConnection as BaseConnectionPoint,
                    this.m_portHeadEndPointPossibleConnection as BaseConnectionPoint, false, false, null);
                // When neither port passed custom validation, the error data is attached to the
                // moved node.
                if (!this.m_portTailEndPointPossibleConnection.IsValidatedByCustom && !this.m_portHeadEndPointPossibleConnection.IsValidatedByCustom)
                {
                    // 取得情報.値がAndなら、ターゲットオブジェクトの状態更新
                QnXCheckManager.SetLogicalCheckErrorData(this.NodesToMove.First, 
                                                this.m_portTailEndPointPossibleConnection as ConnectionPoint,
                                                this.m_portHeadEndPointPossibleConnection as ConnectionPoint);
                    
                }
            }

            // 一方のみ情報が取得できた場合、コネクトする端末では、取得した情報でコネクトし、他方は接続しない
            if (this.CanConnect(this.m_portHeadEndPointPossibleConnection))
            {
                 // Each end is handed to the controller on its own. When an end has no connectable
                 // candidate, the controller's port for that end is left as it was, unlike the
                 // Ctrl branch of ProcessMouseUpClear, which sets it to null.
                 this.Controller.PortHeadConnection = this.m_portHeadEndPointPossibleConnection;
            }
            if (this.CanConnect(this.m_portTailEndPointPossibleConnection))
            {
                 this.Controller.PortTailConnection = this.m_portTailEndPointPossibleConnection;
            }


            // ドラッグ終了処理
            ProcessDragEnd();

            // The drop ends the drag, and control goes back to the tool that was active before
            // this one.
            return this.m_toolPreceding;
        }

        /// <summary>
        /// モデルのエリア上でドラッグアンドドロップ操作のドラッグで指定したデータがモデルのドラッグの境界から出た際のイベントを処理します。
        /// </summary>
        /// <param name="evtArgs">未使用。使用する場合は、イベント情報に変更する必要があります。</param>
        /// <returns>次の操作に使用するツール。多くの場合は、以前使用していたツール（toolPreceding）を返却されます。</returns>
        public override Tool ProcessDragLeave(EventArgs evtArgs)
        {
            // 引数null
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // ドラッグ終了処理
            this.ProcessDragEnd();
            //全ての強調表示ポートをクリアする
            QnXModel.InitHighlightUnitInfo();

            // No connection is made when the drag leaves; the drag is ended and every port
            // highlight cleared before the preceding tool returns.
            return this.m_toolPreceding;
        }

        /// <summary>
        /// モデルのエリア上で左マウスボタンを離した際のイベントを処理します。
        /// </summary>
        /// <param name="evtArgs">イベント情報（左クリック、右クリックなどのマウスのクリックされた情報の取得可能）</param>
        /// <returns>次の操作に使用するツール。多くの場合は、toolPrecedingを返却されます。</returns>
        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            // 引数null
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }
            // Rendering is turned off and the model update is held open, so the base move and all
            // the fix-ups below reach the screen as a single change.
            base.CanRender = false;
            // This BeginUpdate pairs with the EndUpdate at the end of the method, so the base move
            // and every fix-up in between happen inside one model update.
            this.QnXModel.BeginUpdate();
            // Ctrlキーが押されているか
            this.m_bPrevCtrlKeys = this.IsPushingControlKey();

            // Prepare must run before the base move because it may clear Moved or store an error
            // code that MoveNodes checks.
            this.ProcessMouseUpPrepare(this.m_bPrevCtrlKeys);

            // CurrentPoint is stored before the base handler runs, since CanMove tests it against
            // the parent control's size.
            CurrentPoint = new Point(evtArgs.X, evtArgs.Y);

            // 親のProcessMouseUpを実行し、移動処理を実行する
            Tool ret = base.ProcessMouseUp(evtArgs);

            // Must run after the base move, because the move may have changed the Z order of
            // linked nodes.
            ProcessRedundantMoveOrder();

            // Complete works on the selection the base move left behind, adding pair nodes that
            // are missing from it.
            this.ProcessMouseUpComplete(this.m_bPrevCtrlKeys);

            // Clear runs even when Prepare cancelled the move, so highlights, snapping and the
            // stay-on-port flags are reset either way.
            this.ProcessMouseUpClear(this.m_bPrevCtrlKeys);

            this.QnXModel.EndUpdate();
            return ret;
        }

        /// <summary>
        /// MouseUp時の前処理（主にデータ設定）
        /// </summary>
        /// <param name="bPrevCtrlKeys">Ctrlキーが押されているか</param>
        private void ProcessMouseUpPrepare(bool bPrevCtrlKeys)
        {
            // The connection part is skipped for a null or empty move set; the allocation part
            // further down still depends on Moved.
            if (this.NodesToMove != null)
            {
                if (1 <= this.NodesToMove.Count)
                {
                    // 端点が接続可能状態かを判断（あらかじめ、端点が接続禁止状態である場合、移動対象のノードに対して、端点を接続禁止状態にするためのもの。）
                    IEndPointContainer epTemp =
                                          this.NodesToMove[0] as IEndPointContainer;
                    // A first node with no end points has both candidates dropped before
                    // SetMoveBranchInfo reads them.
                    if(epTemp != null){
                        this.m_portHeadEndPointPossibleConnection = epTemp.HeadEndPoint.LockConnect ?
                        null : this.m_portHeadEndPointPossibleConnection;
                        this.m_portTailEndPointPossibleConnection = epTemp.TailEndPoint.LockConnect ? 
                        null : this.m_portTailEndPointPossibleConnection;
                    }else{
                        this.m_portHeadEndPointPossibleConnection = null;
                        this.m_portTailEndPointPossibleConnection = null;
                    }

                    //移動分岐線の情報を格納（移動前移動後のコネクト端子情報、移動前移動後の接続点の有無）
                    this.SetMoveBranchInfo();

                    // After SetMoveBranchInfo has saved the previous and next ports, the
                    // candidates are replaced with the ports picked during the last connection
                    // check.
                    this.m_portTailEndPointPossibleConnection = this.m_portFromConnectionPoint;
                    // Unlike the candidates SetMoveBranchInfo just read, this pair keeps both ends
                    // even when the last check dropped the farther one; an end is missing here
                    // only when both ends would have landed on one object.
                    this.m_portHeadEndPointPossibleConnection = this.m_portToConnectionPoint;

                    //コネクトリフトかどうか判定
                    if(!this.m_bCurrentPortTail || !this.m_bCurrentPortHead){
                         // 端末の設定がある場合
                         if(this.CanConnect(this.m_portTailEndPointPossibleConnection) || this.m_bCurrentPortTail)
                        {
                             // Each end qualifies either with a connectable candidate or by
                             // staying on its current port, and both ends must qualify before
                             // CheckUnitConnection runs.
                             if(this.CanConnect(this.m_portHeadEndPointPossibleConnection) || this.m_bCurrentPortHead)
                            {
                                    // チェック処理
                                    QnXCheckManager.CheckUnitConnection(this.NodesToMove.First,
                                        this.m_portTailEndPointPossibleConnection as BaseConnectionPoint,
                                        this.m_portHeadEndPointPossibleConnection as BaseConnectionPoint, true, bPrevCtrlKeys, null);
                                    if (this.m_portTailEndPointPossibleConnection != null &&
                                        !this.m_portTailEndPointPossibleConnection.IsValidatedByCustom && 
                                        this.m_portHeadEndPointPossibleConnection != null && 
                                        !this.m_portHeadEndPointPossibleConnection.IsValidatedByCustom)
                                    {
                                        // 取得情報.値がAndなら、ターゲットオブジェクトの状態更新
                                        QnXCheckManager.SetLogicalCheckErrorData(this.NodesToMove.First, 
                                                                this.m_portTailEndPointPossibleConnection,
                                                                this.m_portHeadEndPointPossibleConnection);
                                        // A move that fails the logical connection check is
                                        // cancelled by clearing Moved, so the base tool does not
                                        // commit it.
                                        this.Moved = false;
                                    }
                                    else if(!bHasCheck)
                                    {
                                        // Both ends were heading for ports of the same object, as
                                        // found in CheckConnectionPossibility, so the move is
                                        // cancelled without storing error data.
                                        this.Moved = false;
                                    }
                            }
                        }
                    }
                }
            }

            // CtrlキーありでModifyでの移動の場合は、ツール側で別途処理なので、処理しない
            if (this.Moved && !bPrevCtrlKeys && CanMove())
            {
                //アドレス割り振りエラーの場合は、移動処理は行わない
                if (0 != this.QnXModel.CheckAllocateUnitNode())
                {
                    return;
                }
                #region ツインタイプ

                PointF ptWork = new PointF();
                // The first node's pin point is the reference point handed to the alignment check.
                ptWork = this.NodesToMove.First.PinPoint;
                UnitResult pParam = new UnitResult();
                pParam.m_eMode = KindMode.TRUNDEDGECAR;
                pParam.m_nSelectNodes = this.NodesToMove;
                pParam.m_pPointMouse = ptWork;
                pParam.m_bDragFlag = false;
                // This first call only checks that the group can be aligned; on failure error 4107
                // is stored, and MoveNodes skips the move when ErrorCode is not 0.
                this.m_UtilitiesManager.TrinityCommon(ref pParam);
                // m_bFlag false means the group cannot be aligned; the error data goes on the
                // model and the slot connections are left untouched.
                if (!pParam.m_bFlag)
                {
                    LogicalCheckErrorData data = new LogicalCheckErrorData();
                    data.ErrorCode = 4107u;
                    this.QnXModel.ErrorCode = data;
                    return;
                }
                #endregion

                // QuietMode keeps selection events quiet while slot connections are rebuilt and
                // the nodes are attached again.
                this.Controller.SelectionList.QuietMode = true;
                // Slot connections are rebuilt with true here; MoveNodes and CloneMoveNodes call
                // the same method with false.
                this.QnXModel.QnXControlDiagram.UpdateSlotConnection(this.NodesToMove, true);
                // AttachNode runs after the slot connections are rebuilt, so the second alignment
                // call below sees the attached nodes.
                this.QnXModel.AttachNode();
                pParam.m_bDragFlag = false;
                pParam.m_nSelectNodes = this.NodesToMove;
                // The pin point is read again because attaching may have moved the first node.
                ptWork = this.NodesToMove.First.PinPoint;
                pParam.m_pPointMouse = ptWork;
                // Second call, made after AttachNode, aligns the group at the new pin point; the
                // refresh is requested only when the call asks for a view update.
                this.m_UtilitiesManager.TrinityCommon(ref pParam);
                // Both a successful alignment and a view-update request are needed for the
                // refresh; the work rectangle already spans the old and new node areas.
                if (pParam.m_bFlag)
                {
                    if (pParam.m_bViewUpadateFlg)
                    {
                        this.Controller.UpdateInfo.UpdateRefreshRect(base.WorkRect);
                    }
                }
                // QuietMode is switched off on the same path that switched it on; the early
                // returns above come before it is set.
                this.Controller.SelectionList.QuietMode = false;
            }
        } 

        /// <summary>
        /// MouseUp時の完了処理（ペアとなるノードを選択に加える）
        /// </summary>
        /// <param name="bPrevCtrlKeys">Ctrlキーを押しているかの判定</param>
        private void ProcessMouseUpComplete(bool bPrevCtrlKeys)
        {
            // nodes is the live selection list, so the pairs found are added to the selection
            // itself.
            NodeCollection nodes = this.Controller.SelectionList;
            // With more than one node selected, each shape or label whose pair is not selected yet
            // has that pair added, so pairs stay selected together.
            if (1 < nodes.Count)
            {
                // Pairs are gathered in a separate collection and added after the loop, so the
                // selection is not changed while it is being enumerated.
                NodeCollection pairNode = new NodeCollection();
                foreach (Node node in nodes)
                {
                    // Only parts shapes and labels carry a Pair; every other node is passed over.
                    if ((node is IBasePartsShapeIF) || (node is BaseText))
                    {
                        if ((node is IBasePartsShapeIF) &&
                            (((IBasePartsShapeIF)node).Pair != null) &&
                                !nodes.Contains(((IBasePartsShapeIF)node).Pair))
                        {
                            pairNode.Add(((IBasePartsShapeIF)node).Pair);
                        }
                        else if ((node is BaseText) &&
                            (((BaseText)node).Pair != null) &&
                                !nodes.Contains(((BaseText)node).Pair))
                        {
                            pairNode.Add(((BaseText)node).Pair);
                        }
                    }
                }
                this.Controller.SelectionList.AddRange(pairNode);
            }

        }

        /// <summary>
        /// マウスアップ備考クリア
        /// </summary>
        /// <param name="bPrevCtrlKeys"></param>
        private void ProcessMouseUpClear(bool bPrevCtrlKeys)
        {
            // 周期WDTチェック情報をクリアする
            this.UtilitiesManager.ClearHightLigthPortsAndRectDisplayPC();

            // Snap may have been turned off for label or linked-unit drags, so it is always turned
            // back on after the drop.
            if (this.Controller.View.Grid.SnapToGrid == false)
            {
                this.Controller.View.Grid.SnapToGrid = true;
            }
            // Each moving connector is looked up among the copies saved at mouse-down; nodes of
            // other types are skipped.
            for (int i = 0; i < this.NodesToMove.Count; i++)
            {

                IBaseConnectorIF branchNode = this.NodesToMove[i] as IBaseConnectorIF;
                if (branchNode != null)
                {
                    // A moved connector is matched to the copy recorded at mouse-down by object
                    // ID, so the connections from before and after the move can be linked.
                    foreach (Node nWork in this.MouseDownNodeCollection)
                    {
                        IBaseConnectorIF branchObj = (IBaseConnectorIF)nWork;
                        if (branchObj != null)
                        {
                            if (branchNode.BizService.PartsAttributes.SCObject.ObjectID == branchObj.BizService.PartsAttributes.SCObject.ObjectID)
                            {
                                this.UtilitiesManager.AddMouseUpConnectNodes(
                                                                            (Node)branchNode,
                                                                            branchObj);
                                // Only the first saved copy with a matching ID is paired; the
                                // search stops there.
                                break;
                            }
                        }
                    }
                }
            }

            // For a Ctrl copy the controller ports are always set, either to the candidate or to
            // null, so ports from an earlier drop are never reused.
            if (bPrevCtrlKeys)
            {
                // ターゲットがあるかを判断（あらかじめ、端点が接続禁止状態である場合、移動対象のノードに対して、端点を接続禁止状態にするためのもの。）
                if (this.CanConnect(this.m_portHeadEndPointPossibleConnection))
                {
                    // 強制的に、接続する
                    this.Controller.PortHeadConnection = this.m_portHeadEndPointPossibleConnection;
                }
                else
                {
                    this.Controller.PortHeadConnection = null; 
                }
                if (this.CanConnect(this.m_portTailEndPointPossibleConnection))
                {
                    // 強制的に、接続する
                    this.Controller.PortTailConnection = this.m_portTailEndPointPossibleConnection;
                }
                else
                {
                    this.Controller.PortTailConnection = null; 
                }
            }

            // 不要Node削除
            this.UtilitiesManager.DisposeNodes(this.m_RenderingHelpers);

            //コネクトリーフの渡りを更新する
            this.UtilitiesManager.InitializeConnectionPoint();

            //全ての強調表示ポートをクリアする
            this.QnXModel.InitHighlightUnitInfo();
            // Reset so that the next drag does not begin with an end marked as staying on its
            // current port.
            this.m_bCurrentPortHead = false;
            this.m_bCurrentPortTail = false;
        }

        ///.<summary>重複配線かどうかの判定
        /// 基本的にチェットリーフで使用するがNode数で指定しているので、
        /// 必要時には別のもの別のもの使用すること
        ///</summary>
        private bool CheckRedundantMove()
        {
            // Returns true only when the first node is a bitmap with a link node and every other
            // moving node is that link. Example: [A] alone with a link gives true, [A, A's link]
            // gives true, and [A, B] where B is not the link gives false.
            QnXBitmap goBit = null;

            goBit = base.NodesToMove.First as QnXBitmap;
            if(null == goBit)
            {
                return false;
            }
            Node link = goBit.nodeLinkNode;
            if (null == link)
            {
                return false;
            }
            foreach (Node node in NodesToMove)
            {
                if ((node != base.NodesToMove.First) && (link != node) )
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region マウスイベント以外

        /// <summary>
        /// モデルのエリア上でキーが押された際のイベントを処理します。
        /// </summary>
        /// <param name="evtArgs">イベント情報（押されたキーなどの情報の取得可能）</param>
        /// <returns>次の操作に使用するツール。多くの場合は、toolPrecedingを返却されます。</returns>
        public override Tool ProcessKeyDown(KeyEventArgs evtArgs)
        {
            // 引数null
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // The base key handling runs first and its result is returned unchanged.
            Tool ret = base.ProcessKeyDown(evtArgs);
            
            // Key handling below only applies to the in-canvas move; an external drag sets
            // m_bDragging and skips it.
            if (this.m_bDragging == false)
            {
                if (this.IsPushingControlKey())
                {
                    if (this.InAction)
                    {
                        if (this.NodesToMove != null)
                        {
                            if (0 < this.NodesToMove.Count)
                            {
                                // This call asks TrinityCommon for the unit group as a drag,
                                // passing the current key-down flag and saved set so it can tell a
                                // first press from a repeat.
                                UnitResult pParam = new UnitResult();
                                pParam.m_eMode = KindMode.TRUNED;
                                pParam.m_nSelectNodes = this.NodesToMove;
                                pParam.m_bDragFlag = true;
                                pParam.m_bKeyDownTrinity = this.m_bKeyDownEXE;
                                pParam.m_bKeyDownTrinityNodes = this.m_KeyDownNodeCollection;
                                
                                // On Ctrl press, the unit group around the moving nodes is worked
                                // out again, and NodesToMove is replaced with the result when a
                                // view update is asked for.
                                this.m_UtilitiesManager.TrinityCommon(ref pParam);//イベントのクリーンナップ

                                // Without a view-update request, NodesToMove and the saved set are
                                // left as they were.
                                if (pParam.m_bViewUpadateFlg)
                                {
                                    if (pParam.m_bDragFlag)
                                    {
                                        // While a key-down group is already active, the saved node
                                        // set is kept, so the set taken at the first press
                                        // survives later repeats of the key.
                                        if (!this.m_bKeyDownEXE)
                                        {
                                            this.m_KeyDownNodeCollection = pParam.m_bKeyDownTrinityNodes;
                                        }
                                        this.m_bKeyDownEXE = pParam.m_bKeyDownTrinity;
                                    }
                                    else
                                    {
                                        // A result that is not a drag always replaces the saved
                                        // set.
                                        this.m_KeyDownNodeCollection = pParam.m_bKeyDownTrinityNodes;
                                    }

                                    // The move set is rebuilt from m_nInNodes, the nodes the call
                                    // returned.
                                    this.NodesToMove.Clear();
                                    this.NodesToMove.AddRange(pParam.m_nInNodes);
                                    GetAllowedNodes(this.NodesToMove);
                                }

                                //アドレス割り振りエラーの場合は、移動処理は行わない

                                CheckConnectionPossibility();
                                // The work rectangle is widened after the candidates change, so
                                // the new port frames are refreshed too.
                                UpdateWorkRect();
                                // Slot candidates are worked out for the new move set before
                                // CanMove decides which cursor to show.
                                this.CheckUnitAllocation();
                                
                                bool boWork = CanMove();
                                if (boWork)
                                {
                                    // The copy cursor is not shown when the only moving node is a
                                    // label, because a lone label is moved even with Ctrl held
                                    // (see MoveNodes).
                                    if (1 != NodesToMove.Count || !(NodesToMove.First is BaseText))
                                    {
                                        // The copy cursor set here stays in place because
                                        // UpdateCursor skips the base cursor while Ctrl is held
                                        // and the move is allowed.
                                        Cursor.Current = this.CurrentCursor = this.m_Cursor;
                                        // 該当ユニットのハイライト
                                        if(IsNeededUnitHighlight())
                                        {
                                            UpdateHighlightUnit();

                                            //ハイライトする領域の更新処理
                                            this.Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
                                            UpdateEmphasisSlot();
                                        }

                                        // Each moving node is tested on its own against the module
                                        // areas; nodesWork holds exactly one node on each pass.
                                        NodeCollection nodesWork = new NodeCollection();
                                        foreach(Node node in this.NodesToMove)
                                        {
                                            nodesWork.Add(node);
                                            pParam.m_eMode = KindMode.MOVEUNIT_DRAGOVER;
                                            pParam.m_nSelectNodes = nodesWork;
                                            pParam.m_bFlag = true;
                                            // MOVEUNIT_DRAGOVER with m_bFlag true asks whether
                                            // this one node lies in a module area; a non-null
                                            // m_nInNodes means it does.
                                            this.m_UtilitiesManager.TrinityCommon(ref pParam);
                                            if(pParam.m_nInNodes != null)
                                            {
                                                UpdateEmphasisSlot();
                                                //ハイライトする領域の更新処理
                                                this.Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
                                            }
                                            // nodesWork is emptied so the next pass tests the next
                                            // node on its own.
                                            nodesWork.Clear();
                                        } 

                                        
                                    }

                                }
                                if (!boWork)
                                {
                                    // When the move is not allowed, the no-entry cursor replaces
                                    // whatever cursor was set.
                                    Cursor.Current = this.CurrentCursor = Cursors.No;
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// モデルのエリア上でキーを押しから離された際のイベントを処理します。
        /// </summary>
        /// <param name="evtArgs">イベント情報（離されたキーなどの情報の取得可能）</param>
        /// <returns>次の操作に使用するツール。多くの場合は、toolPrecedingを返却されます。</returns>
        public override Tool ProcessKeyUp(KeyEventArgs evtArgs)
        {
            // 引数null
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            Tool ret = base.ProcessKeyUp(evtArgs);

            // As in ProcessKeyDown, nothing here runs during an external drag or when no move is
            // in action.
            if (this.m_bDragging == false)
            {
                if (this.InAction)
                {
                    if ((this.NodesToMove != null) && (0 < this.NodesToMove.Count))
                    {
                        // Releasing Ctrl after a key-down group brings back the saved nodes as the
                        // move set.
                        if (this.m_bKeyDownEXE && !this.IsPushingControlKey())
                        {
                            // A lone label whose paired shape is an AS-i link unit turns off grid
                            // snap, so the label keeps its free position.
                            if ((1 == this.m_KeyDownNodeCollection.Count) &&
                                (this.m_KeyDownNodeCollection[0] is BaseText) &&
                                ((BaseText)this.m_KeyDownNodeCollection[0]).Pair is IBaseShapeIF &&
                                ((IBaseShapeIF)((BaseText)this.m_KeyDownNodeCollection[0]).Pair).BizService.PartsAttributes.GetObject() is SCASLINKUnitConfig)
                            {
                                this.Controller.View.Grid.SnapToGrid = false;
                            }
                            
                            // 整列してからぶち込む。
                            foreach(Node node in this.UtilitiesManager.ToOneDimenNoCollection(this.m_KeyDownNodeCollection))
                            {
                                List<uint> connectedUnit = (node as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
                                if (null != connectedUnit)
                                {
                                    IComparer myComparer = new SCObjectCompareUnit();
                                    this.m_KeyDownNodeCollection.Sort(myComparer);
                                    break;
                                }
                            }

                            this.NodesToMove.Clear();
                            this.NodesToMove.AddRange(this.m_KeyDownNodeCollection);
                            GetAllowedNodes(this.NodesToMove);

                            // The saved collection is emptied only after its nodes are copied into
                            // NodesToMove, and the flag is reset so the next Ctrl press starts a
                            // new group.
                            this.m_KeyDownNodeCollection.Clear();
                            this.m_bKeyDownEXE = false;
                        }
                    
                        CheckConnectionPossibility();
                        UpdateWorkRect();
                        //初期化
                        this.QnXModel.InitHighlightUnitInfo();

                        //アドレス割り振りエラーの場合は、移動処理は行わない
                        CheckUnitAllocation();
                        
                        // The normal move cursor and the highlight come back only when Ctrl is up
                        // and the move is allowed.
                        if (!this.IsPushingControlKey() && CanMove())
                        {
                            Cursor.Current = this.CurrentCursor = this.ActionCursor;

                            // 該当ユニットのハイライト
                            if (IsNeededUnitHighlight())
                            {
                                UpdateHighlightUnit();
                                UpdateEmphasisSlot();

                                //ハイライトする領域の更新処理
                                this.Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
                            }
                            else
                            {
                                // 接続ユニットがある
                                foreach (Node node in this.UtilitiesManager.ToOneDimenNoCollection(this.NodesToMove))
                                {
                                    // Without a needed unit highlight, the highlight and emphasis
                                    // are still refreshed for the first unit found with a
                                    // connected-unit list.
                                    List<uint> connectedUnit = (node as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
                                    if (null != connectedUnit)
                                    {
                                            UpdateHighlightUnit();
                                            UpdateEmphasisSlot();

                                            //ハイライトする領域の更新処理
                                            this.Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// モデルのエリア上でマウスボタンを押された際のイベントを処理します。
        /// </summary>
        /// <param name="evtArgs">イベント情報（左クリック、右クリックなどのマウスのクリックされた情報の取得可能）</param>
        /// <returns>次の操作に使用するツール。多くの場合は、toolPrecedingを返却されます。</returns>
        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            // 引数null
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // 基本処理
            Tool tool = base.ProcessMouseDown(evtArgs);

            // Linked nodes are added, secondary nodes dropped, and linked nodes added again, so a
            // secondary node picked alone is swapped for its main node and that main node's link.
            base.NodesToMove = AddLinkedNode(base.NodesToMove);
            base.NodesToMove = DeleteSubNode(base.NodesToMove);
            base.NodesToMove = AddLinkedNode(base.NodesToMove);

            // The Ctrl state at mouse-down is what CheckConnectionPossibility compares against to
            // notice a later change.
            this.m_bPrevCtrlKeys = this.IsPushingControlKey();

            if (base.NodesToMove.Count == 0)
            {
                return tool;
            }

            foreach (Node node in base.NodesToMove)
            {
                if (node is IBaseConnectorIF)
                {
                    IBaseConnectorIF moveOrgConnectNode = null;
                    // AddMouseDownConnectNodes hands back a copy of the connector through the ref
                    // argument.
                    this.UtilitiesManager.AddMouseDownConnectNodes(node, ref moveOrgConnectNode);
                    // A copy of each connector's connection state is kept from mouse-down, and
                    // ProcessMouseUpClear compares it with the moved connector.
                    this.MouseDownNodeCollection.Add((Node)moveOrgConnectNode);
                }
            }

            //　表示の整合性がとれない場合はスナップトグリッドを有効とする
            if (1 == base.NodesToMove.Count)
            {
                Node node = this.NodesToMove.First;
                if (node is BaseText)
                {
                    // A lone label moves freely, without grid snapping.
                    this.Controller.View.Grid.SnapToGrid = false;    
                }
                else
                {
                    IBaseShapeIF bs = (IBaseShapeIF)node;
                    this.Controller.View.Grid.SnapToGrid = bs.IsSnapToGridForMove;

                    if (node is IBaseConnectorIF)
                    {
                        // With a single connector the cable check runs at once, marked as a
                        // mouse-down check and given the Ctrl state.
                        this.QnXCheckManager.CheckCableConnection(node, true, this.m_bPrevCtrlKeys);

                        SCObject objectWork = bs.BizService.PartsAttributes.GetObject();
                        // SX network cables always snap, whatever the shape's own setting says.
                        if(objectWork is SCNetworkCable && ((SCNetworkCable)objectWork).NetworkType == NetworkType.SX)
                        {
                            this.Controller.View.Grid.SnapToGrid = true;                            
                        }
                    }
                }            
            }
            else
            {
                // Several nodes always move with snapping on.
                this.Controller.View.Grid.SnapToGrid = true;
            }

            #region IOニット
            UnitResult pParam = new UnitResult();

            // The first call asks for the unit group as a non-drag selection; the Ctrl branch
            // below asks again as a drag.
            pParam.m_eMode = KindMode.TRUNED;
            pParam.m_nSelectNodes = this.NodesToMove;
            pParam.m_bDragFlag = false;
            pParam.m_bKeyDownTrinity = this.m_bKeyDownEXE;
            pParam.m_bKeyDownTrinityNodes = this.m_KeyDownNodeCollection;

            this.m_UtilitiesManager.TrinityCommon(ref pParam);//イベントのクリーンナップ

            if (pParam.m_bViewUpadateFlg)
            {
                if (pParam.m_bDragFlag)
                {
                    if (!this.m_bKeyDownEXE)
                    {
                        this.m_KeyDownNodeCollection = pParam.m_bKeyDownTrinityNodes;
                    }
                    this.m_bKeyDownEXE = pParam.m_bKeyDownTrinity;
                }
                else
                {
                    this.m_KeyDownNodeCollection = pParam.m_bKeyDownTrinityNodes;
                }

                this.NodesToMove.Clear();
                this.NodesToMove.AddRange(pParam.m_nInNodes);
                GetAllowedNodes(this.NodesToMove);
            }

            // With Ctrl held the group is worked out again as a drag; without Ctrl, the units
            // placed on a picked base unit join the move.
            if (IsPushingControlKey())
            {
                pParam.m_eMode = KindMode.TRUNED;
                pParam.m_nSelectNodes = this.NodesToMove;
                pParam.m_bDragFlag = true;
                pParam.m_bKeyDownTrinity = this.m_bKeyDownEXE;
                pParam.m_bKeyDownTrinityNodes = this.m_KeyDownNodeCollection;

                this.m_UtilitiesManager.TrinityCommon(ref pParam);//イベントのクリーンナップ

                if (pParam.m_bViewUpadateFlg)
                {
                    if (pParam.m_bDragFlag)
                    {
                        if (!this.m_bKeyDownEXE)
                        {
                            this.m_KeyDownNodeCollection = pParam.m_bKeyDownTrinityNodes;
                        }
                        this.m_bKeyDownEXE = pParam.m_bKeyDownTrinity;
                    }
                    else
                    {
                        this.m_KeyDownNodeCollection = pParam.m_bKeyDownTrinityNodes;
                    }

                    this.NodesToMove.Clear();
                    this.NodesToMove.AddRange(pParam.m_nInNodes);
                    GetAllowedNodes(this.NodesToMove);
                }
            }
            else
            {
                // Without Ctrl, the units sitting in the slots of a picked base unit that has no
                // selected slot join the move.
                ProcessMouseDownAllocatedUnit();
            }
            #endregion

            // The allowed-node filter runs again after the unit-group changes, so allocation and
            // the work area are based on the final move set.
            GetAllowedNodes(this.NodesToMove);
            CheckUnitAllocation();
            UpdateWorkRect();
            return tool;

        }

        /// <summary>
        /// モデルのエリア上でマウスを押しながら移動した時のイベントを処理します。
        /// </summary>
        /// <param name="evtArgs">イベント情報（左クリック、右クリックなどのマウスのクリックされた情報の取得可能）</param>
        /// <returns>次の操作に使用するツール。</returns>
        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            // 引数判定
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            Tool ret = null;
            // An external drag uses the base handling; an in-canvas move follows the custom path
            // below.
            if (m_bDragging)
            {
                // An external drag relies on the base move handling; only the emphasis slot update
                // below is added.
                ret = base.ProcessMouseMove(evtArgs);
            }
            else
            {
                // Returning this keeps the move tool active for the next event.
                ret = this;
                CurrentPoint = new Point(evtArgs.X, evtArgs.Y);
                // Rendering stays off unless the offset changes below.
                CanRender = false;
                if (InAction)
                {
                    if ((NodesToMove != null) && (0 < NodesToMove.Count))
                    {
                        PointF ptCurrent = new PointF(evtArgs.X, evtArgs.Y);
                        if(NodesToMove.First is QnXBaseUnitBitmap)
                        {
                            QnXBaseUnitBitmap goNode = NodesToMove.First as QnXBaseUnitBitmap;
                            // nIndex is -1 when no slot is selected, and then the slot-bound rule
                            // below is skipped.
                            int nIndex = goNode.SelectedSlotIndex;
                            // A base unit with a selected slot may only be dragged within that
                            // slot; leaving the slot shows error 8453 and clears the move set,
                            // which ends the drag.
                            if(!CanMove() && 1 == NodesToMove.Count && goNode != null && nIndex != -1)
                            {
                                BaseSlot goSlot = goNode.Slots[nIndex];
                                if(!UtilitiesManager.IsInsideSlot(goSlot,ptCurrent,false,true))
                                {
                                    QnXModel.QnXControlDiagram.ShowErrMessageBox(8453);
                                    goNode.ClearSelectedSlot();
                                    UpdateWorkRect();
                                    NodesToMove.Clear();
                                }
                                // The event ends here whether or not the cursor left the slot, so
                                // for such a base unit the offset does not advance while CanMove
                                // is false.
                                return ret;
                            }
                        }

                        // Snapping starts only after the first real move, so a click with no
                        // motion does not jump to the grid.
                        if (Moved || ptCurrent != PtPrevious)
                        {
                            ptCurrent = SetCurrentPoint(ptCurrent);
                        }
                        // The step is the snapped point minus the previous point. Example:
                        // previous (100, 50) and snapped (110, 50) add (10, 0) to the running
                        // offset.
                        SizeF offset = new SizeF(ptCurrent.X - PtPrevious.X, ptCurrent.Y - PtPrevious.Y);
                        if (!offset.IsEmpty)
                        {
                            this.m_currentOffset += offset;
                            // Candidate ports and the work rectangle are recomputed only when the
                            // point actually changed.
                            CheckConnectionPossibility();
                            UpdateWorkRect();
                            CanRender = true;

                            Moved = true;
                        }
                        // The first CanMove call result is thrown away; only the second one sets
                        // the cursor.
                        CanMove();
                        UpdateCursor(CanMove());
                        // The snapped point becomes the previous point, so the next step is
                        // measured from a grid position.
                        PtPrevious = ptCurrent;
                    }
                }
                // The work rectangle is updated on every in-canvas move event, even when nothing
                // moved.
                UpdateWorkRect();
            }            
            // The emphasis slot is worked out again on every move event, so it follows the cursor.
            UpdateEmphasisSlot();
            return ret;
        }

        #endregion




        /// <summary>
        /// ツール自体の処理を中止します。
        /// </summary>
        /// <returns>ツール。</returns>
        public override Tool Abort()
        {
            // 操作中ノードを破棄
            this.UtilitiesManager.DisposeNodes(this.m_RenderingHelpers);
            // The rendering helpers are disposed before the base abort runs, and the candidates
            // are cleared after it.
            Tool tool = base.Abort();            
            this.m_portHeadEndPointPossibleConnection = null;
            this.m_portTailEndPointPossibleConnection = null;

            // 周期WDTチェック情報をクリアする
            this.UtilitiesManager.ClearHightLigthPortsAndRectDisplayPC();

            // コネクトリーフの渡りを更新する
            this.UtilitiesManager.InitializeConnectionPoint();

            //全てのハイライトをクリアする
            this.QnXModel.InitHighlightUnitInfo();
            return tool;
        }

        /// <summary>
        /// ツールのアクティブが非アクティブになる際に呼び出されます。
        /// </summary>
        public override void DeactivateTool()
        {
            //操作中ノードを破棄
            this.UtilitiesManager.DisposeNodes(this.m_RenderingHelpers);
            // The rendering helpers are disposed before the base deactivation runs.
            base.DeactivateTool();
        }


        /// <summary>
        /// 接続可能性をチェックします。
        /// </summary>
        protected override void CheckConnectionPossibility()
        {
            #region 標準接続処理 変更なし
            base.CheckConnectionPossibility();
            // Both candidate ports are cleared right after the base check, so a port left over
            // from the previous mouse position is never reused; only the code below may set them
            // again.
            this.m_portHeadEndPointPossibleConnection = null;
            this.m_portTailEndPointPossibleConnection = null;
            #endregion
            #region 強制的に、移動中ノードとしてください。
            // boTrueMove is true for a main node moved alone or together with only its link.
            bool boTrueMove = this.CheckRedundantMove();
            // Bail out when there are no rendering helpers, when the first helper is a label, or
            // when, outside a drag, there is not exactly one helper and the selection is not a
            // main node moved with its own linked node only.
            if ((this.m_RenderingHelpers == null) ||
                (!(this.m_bDragging) && (1 != m_RenderingHelpers.Count) && !boTrueMove) ||
                this.m_RenderingHelpers[0] is BaseText
                 )
            {
                // ドロップ中のノードがない場合

                return;
            }
            #endregion

            // Below, NodesToMove[0] supplies the shape and its business service, while
            // m_RenderingHelpers[0] supplies the end points that are shifted and tested.
            Node node = base.NodesToMove[0];
            IBaseShapeIF goShape = node as IBaseShapeIF;
            syroBex.Navigator.DiagramCommon.BizServices.IBaseSinglePartsBizService goArrtibutes = ((IBaseShapeIF)node).BizService;

            // SM（分岐線）の場合
            if ((1 == m_RenderingHelpers.Count) || boTrueMove || ((NodesToMove != null) && (2 == NodesToMove.Count) && (NodesToMove.First is IBasePartsShapeIF) && (null != ((IBasePartsShapeIF)NodesToMove.First).Pair) && (((IBasePartsShapeIF)NodesToMove.First).Pair.Equals(NodesToMove.Last))))
            {
                // 分岐線の端点（移動先の端点）と配線端末（移動先の配線端末）取得
                IEndPointContainer epContainer = m_RenderingHelpers[0] as IEndPointContainer;
				//ファン自動接続NET見
				SizeF szCurrentOffset = Controller.ConvertToModelCoordinates(this.GetCurrentOffset());
                // A helper without end points skips the port search, leaving both candidates null
                // from the reset above.
                if (epContainer != null)
                {
                    // 二つの端末がどちらもロックされている場合は何もしない。
                    if (epContainer.HeadEndPoint.LockConnect && epContainer.TailEndPoint.LockConnect)
                    {
                        return;
                    }

                    // Ctrlを押している場合はinactivate
                    if (this.m_bPrevCtrlKeys != this.IsPushingControlKey())
                    {
                        // The cable check runs again only when the Ctrl state changed since the
                        // last check; the new state is stored first.
                        this.m_bPrevCtrlKeys = this.IsPushingControlKey();
                        this.QnXCheckManager.CheckCableConnection(this.NodesToMove.First, true, this.m_bPrevCtrlKeys);
                    }

                    // Both flags are cleared so that only this call's port search decides whether
                    // an end stays on its current port.
                    this.m_bCurrentPortHead = false;
                    this.m_bCurrentPortTail = false;
                    ConnectionPoint comHeadTemp = null;
                    ConnectionPoint comTailTemp = null;
                    // Finds the candidate head and tail ports at the end points shifted by the
                    // current drag offset; it also sets m_bCurrentPortHead and m_bCurrentPortTail
                    // when an end stays on the port it already uses.
                    this.SetConnectionPointHighlight(epContainer, szCurrentOffset, out comHeadTemp, out comTailTemp);
                    // m_portFromConnectionPoint and m_portToConnectionPoint keep both ends found
                    // here, before the nearer-end pruning below; ProcessMouseUpPrepare and
                    // ProcessDragDrop read them.
                    m_portFromConnectionPoint = comTailTemp;
                    this.m_portToConnectionPoint = comHeadTemp;

                    //ファン自動接続強調表示用これは接続には影響しません!!
                    this.bHasCheck = true;
                    // When both ends found a port, only the end whose offset location is nearer
                    // its port keeps it; the farther end is dropped so one move never rewires both
                    // ends at once.
                    if (comHeadTemp != null && comTailTemp != null)
                    {                      
                        // 分岐線の端末（移動前の端点）
                        EndPoint headNet = null;
                        // The end points are cloned and shifted, so measuring never moves the real
                        // end points.
                        headNet = (EndPoint)((PropertyContainer)epContainer.HeadEndPoint).Clone();
                        headNet.Location += szCurrentOffset;
                        EndPoint tailNet = null;
                        tailNet = (EndPoint)((PropertyContainer)epContainer.TailEndPoint).Clone();
                        tailNet.Location += szCurrentOffset;
                        PointF pos = comHeadTemp.Container.ConvertToModelCoordinates(comHeadTemp.GetPosition());
                        PointF pos2 = comTailTemp.Container.ConvertToModelCoordinates(comTailTemp.GetPosition());
                        // dTempTail holds the head end's distance to its port and dTempHead the
                        // tail end's distance to its port. Example: head 3 away and tail 8 away
                        // fail the test below, so the tail is dropped; a tie also drops the tail.
                        double dTempTail = Geometry.PointDistance(pos, headNet.Location);
                        double dTempHead = Geometry.PointDistance(pos2, tailNet.Location);
                        //配線と自分が同じなら諦める
                        if (dTempTail > dTempHead)
                        {
                            // Here the head is the farther end and is dropped. If both ports
                            // belong to one object, bHasCheck turns false and the head is also
                            // cleared from m_portToConnectionPoint; otherwise that field keeps it.
                            if (((IBaseShapeIF)comHeadTemp.Container).BizService.PartsAttributes.SCObject.ObjectID != ((IBaseShapeIF)comTailTemp.Container).BizService.PartsAttributes.SCObject.ObjectID)
                            {
                                this.bHasCheck = true;
                            }
                            else
                            {
                                this.bHasCheck = false;
                                this.m_portToConnectionPoint = null;
                            }
                            comHeadTemp = null;
                        }
                        else
                        {
                            // Here the tail is dropped. If both ports belong to one object,
                            // m_portFromConnectionPoint is cleared too and bHasCheck turns false.
                            if (((IBaseShapeIF)comHeadTemp.Container).BizService.PartsAttributes.SCObject.ObjectID != ((IBaseShapeIF)comTailTemp.Container).BizService.PartsAttributes.SCObject.ObjectID)
                            {
                                this.bHasCheck = true;
                            }
                            else
                            {
                                m_portFromConnectionPoint = null;
                                this.bHasCheck = false;
                            }
                            comTailTemp = null;
                        }
                    }
                    // Only the kept end, or both when only one end found a port, become the
                    // candidates that Connect, Disconnect and HighlightPorts use.
                    this.m_portHeadEndPointPossibleConnection = comHeadTemp;
                    this.m_portTailEndPointPossibleConnection = comTailTemp;
                }

                // 配線端末が移動している場合(ドラッグ中の場合のみ判定を行う。）
                if ((base.NodesToMove.First is BaseOrthogonalConnector) ||
                    (m_bDragging && goShape.CanAutoConnect))
                {
                    //接続リーフの設定
                    //コネクト可能リーフを見つける処理
                    UtilitiesManager.SetHighLightPorts(base.NodesToMove.First);
                }
                //ファンの自動接続機能
                if (this.m_bDragging && goShape.CanAutoConnect)
                {
                    // The node's top-left corner is turned into model coordinates through its
                    // parents' transforms and shifted by the drag offset before the auto-connect
                    // port is looked up there.
                    Matrix mtxComponent = HandlesHitTesting.GetParentsTransformations(node, false);
                    PointF[] npoints = new PointF[] { node.BoundingRectangle.Location };
                    mtxComponent.TransformPoints(npoints);

                    // GetAtuoConnectionPoint looks for an auto-connect port at the shifted corner.
                    ConnectionPoint comWork = UtilitiesManager.GetAtuoConnectionPoint(npoints[0] + szCurrentOffset);
                    // With no valid auto-connect port, both auto-connect markers on the model are
                    // cleared and the tail candidate keeps its earlier value.
                    if (comWork == null || !comWork.IsValidatedByCustom)
                    {
                        this.QnXModel.MainLinePoint = null;
                        this.QnXModel.BaseUnitPoint = null;
                         return;
                    }
                    // A valid auto-connect port replaces any tail candidate chosen above.
                    this.m_portTailEndPointPossibleConnection = comWork;
                    // A base unit records its auto-connect port as BaseUnitPoint, and every other
                    // auto-connect node records it as MainLinePoint.
                    if (node is QnXBaseUnitBitmap)
                    {
                        this.QnXModel.BaseUnitPoint = this.m_portTailEndPointPossibleConnection;
                    }
                    else
                    {
                        this.QnXModel.MainLinePoint = this.m_portTailEndPointPossibleConnection;    
                    }

                }
            }
        }

        /// <summary>
        /// ポートの周囲に枠を描画します。
        /// </summary>
        /// <param name="gfx">Graphicsインスタンス。</param>
        /// <param name="port">対象ポート。</param>
        protected override void DrawFrameAroundPort(Graphics gfx, ConnectionPoint port)
        {
            // Port frames are drawn by the utilities class, which receives the current work
            // rectangle and controller.
            UtilitiesManager.DrawFrameAroundPort(gfx, port, base.WorkRect, base.Controller);
        }

        /// <summary>
        /// 移動ノードの端点を接続可能なポートに接続します。
        /// </summary>
        protected override void Connect()
        {
            // Outside an external drag, only a single moving node is connected again.
            if (!m_bDragging && 1 != base.NodesToMove.Count)
            {
                return;
            }
            // End points are connected only for a single node, or for a parts shape moved together
            // with its own pair.
            if ((1 == base.NodesToMove.Count) ||
                ((2 == base.NodesToMove.Count) && (base.NodesToMove.First is IBasePartsShapeIF) &&
                 (null != ((IBasePartsShapeIF)base.NodesToMove.First).Pair) &&
                 ((IBasePartsShapeIF)base.NodesToMove.First).Pair.Equals(base.NodesToMove.Last)))
            {
                IEndPointContainer epContainer = base.NodesToMove[0] as IEndPointContainer;
                if (epContainer != null)
                {
                    // Tail first, then head: each connectable candidate is recorded on the
                    // connector, when the node is one, before TryConnect is called on the end
                    // point.
                    if (this.CanConnect(this.m_portTailEndPointPossibleConnection))
                    {
                        IBaseConnectorIF connector = base.NodesToMove[0] as IBaseConnectorIF;
                        if (connector != null)
                        {
                            connector.TailPossibleConnection = this.m_portTailEndPointPossibleConnection;
                        }
                        this.m_portTailEndPointPossibleConnection.TryConnect(epContainer.TailEndPoint);
                    }
                    if (this.CanConnect(this.m_portHeadEndPointPossibleConnection))
                    {
                        IBaseConnectorIF connector = base.NodesToMove[0] as IBaseConnectorIF;
                        if (connector != null)
                        {
                            connector.HeadPossibleConnection = this.m_portHeadEndPointPossibleConnection;
                        }
                        this.m_portHeadEndPointPossibleConnection.TryConnect(epContainer.HeadEndPoint);
                    }
                }
            }
        }

        /// <summary>
        /// 移動ノードの端点を移動対象外のポートから切断します。
        /// </summary>
        protected override void Disconnect()
        {
            // Every moving end-point container is checked, not only the first one as in Connect.
            for (int i = 0; i < base.NodesToMove.Count; i++)
            {
                IEndPointContainer epContainer = base.NodesToMove[i] as IEndPointContainer;
                if (epContainer != null)
                {
                    EndPoint endPoint = epContainer.TailEndPoint;
                    // An end is disconnected only when it is not kept on its current port and its
                    // port belongs to a node that is not moving, either directly or through its
                    // parent.
                    if (!this.m_bCurrentPortTail && null != endPoint.Port
                        && !base.NodesToMove.Contains(endPoint.Port.Container)
                        && !base.NodesToMove.Contains(endPoint.Port.Container.Parent as Node))
                    {
                        IBaseConnectorIF connector = base.NodesToMove[i] as IBaseConnectorIF;
                        if (connector != null)
                        {
                            connector.TailPossibleConnection = null;
                        }
                        // The connector's recorded target is cleared before the port lets go of
                        // the end point.
                        endPoint.Port.Disconnect(endPoint);
                    }
                    endPoint = epContainer.HeadEndPoint;
                    if (!this.m_bCurrentPortHead && null != endPoint.Port
                        && !base.NodesToMove.Contains(endPoint.Port.Container)
                        && !base.NodesToMove.Contains(endPoint.Port.Container.Parent as Node))
                    {
                        IBaseConnectorIF connector = base.NodesToMove[i] as IBaseConnectorIF;
                        if (connector != null)
                        {
                            connector.HeadPossibleConnection = null;
                        }
                        endPoint.Port.Disconnect(endPoint);
                    }
                }
            }
        }

        /// <summary>
        /// 接続するポートをハイライトします。
        /// </summary>
        /// <param name="gfx">Graphicsインスタンス。</param>
        protected override void HighlightPorts(Graphics gfx)
        {
            // 移動不可の場合は、はじく
            if (!CanMove()) return;

            // 未登録モード判定
            IEndPointContainer endPointContainer = m_RenderingHelpers[0] as IEndPointContainer;
            // A helper with both ends locked draws no port highlights at all, the base highlights
            // included.
            if (null != endPointContainer)
            {
                if (endPointContainer.HeadEndPoint.LockConnect && endPointContainer.TailEndPoint.LockConnect)
                {
                    return;
                }
            }

            // Auto-address ports are framed here, except the chosen head and tail ports, which the
            // base class highlights.
            ArrayList HighLightPorts = this.QnXModel.HighLightPorts;

            if (HighLightPorts == null)
            {
                return;
            }

            for (int i = 0; i < HighLightPorts.Count; i++)
            {
                // 配線の移動先を取得
                ConnectionPoint com = (ConnectionPoint)HighLightPorts[i];

                //強調表示が必要な場合
                if(com != null &&
                    !com.Equals(m_portHeadEndPointPossibleConnection) && 
                    !com.Equals(m_portTailEndPointPossibleConnection)
                    )
                {
                        UtilitiesManager.DrawFrameHighLightAroundPort(gfx, com, ToolDefine.AROUNDPORT_LINE_COLOR);
                }
            }
            // The base highlighting is drawn after these frames, so the chosen head and tail ports
            // are painted over them.
            base.HighlightPorts(gfx);
        }

        /// <summary>
        /// 更新するエリアをアップデートします。
        /// </summary>
        protected override void UpdateWorkRect()
        {
            // GetCurrentOffset is in client units, matching the converted bounds below.
            SizeF offset = GetCurrentOffset();

            // 更新領域（前）
            WorkRectPrev = this.WorkRect;

            // 更新領域（現在）を生成(ここでの更新する領域は、移動を開始する前のノードのエリア）
            RectangleF rect = RenderingHelper.GetBoundingRectangle(base.NodesToMove, MeasureUnits.Model, false);
            rect = this.Controller.ConvertFromModelToClientCoordinates(rect);
            // The work area joins the nodes' original bounds, shifted by the drag offset, with its
            // earlier size, so both the old and the new area are redrawn.
            Point ptWork = Point.Truncate(rect.Location + offset);
            Size sizeWork = new Size();
            sizeWork = WorkRect.Size;
            // Example: bounds at (10.7, 20.2) with offset (5, 0) truncate to (15, 20), which is
            // joined into WorkRect with the previous work-rectangle size.
            WorkRect = Geometry.UpdateRectWith(WorkRect, new System.Drawing.Rectangle(ptWork, sizeWork));

            //コネクト可能ポート表示位置の更新
            this.UpdatePortRefreshRect(this.m_portHeadEndPointPossibleConnection, ref this.m_rectHeadPC);
            // Both port frames go through the override below, which also widens WorkRect with each
            // port's refresh area.
            this.UpdatePortRefreshRect(this.m_portTailEndPointPossibleConnection, ref this.m_rectTailPC);

            //アドレス自動設定時のポート表示位置の更新
            ArrayList HighlightPorts = this.QnXModel.HighLightPorts;
            // RectDisplayPC holds one frame per highlighted port, each written back through the
            // ref to its array element.
            System.Drawing.Rectangle[] arectWork = this.QnXModel.RectDisplayPC;
            // Port refresh rectangles are updated only when the port list and the rectangle array
            // have the same length, which keeps the index inside both.
            if (HighlightPorts != null && HighlightPorts.Count > 0 && HighlightPorts.Count == arectWork.Length)
            {
                for (int i = 0; i < HighlightPorts.Count; i++)
                {
                    // 配線の移動先を取得
                    UpdatePortRefreshRect((ConnectionPoint)HighlightPorts[i], ref arectWork[i]);
                }
            }

            #region アドレス割り振り処理による強調表示処理
            // Builds the bounding box of the highlighted slot centres, where 0 means not set yet.
            // Example: centres at X 40 and 120, width 30, line 2 and 100% zoom give left 38 and
            // right 120+30+4.
            int iOriginX = 0;
            int iOriginY = 0;
            int iDestX = 0;
            int iDestY = 0;
            int iWidth = 0;
            int iHeight = 0;
            int iLine = 0;
            foreach(BaseSlot goSlot in this.QnXModel.HighlightSlots)
            {
                PointF goPos = goSlot.GetPosition();
                QnXBaseUnitBitmap goBase = goSlot.Container as QnXBaseUnitBitmap;
                PointF goCenter = new PointF(goBase.BoundingRectangle.Left + goPos.X,goBase.BoundingRectangle.Top + goPos.Y);
                // Convert.ToInt16 rounds a float to the nearest whole number with ties to even, so
                // 2.5 becomes 2 and 3.5 becomes 4; a value outside the Int16 range throws
                // OverflowException.
                iLine = Convert.ToInt16(goBase.LineStyle.LineWidth);
                iWidth = Convert.ToInt16(goSlot.Bounds.Size.Width);
                iHeight = Convert.ToInt16(goSlot.Bounds.Size.Height);
                if(iOriginX == 0 || iOriginX > goCenter.X)
                {
                    iOriginX = Convert.ToInt16(goCenter.X);
                }
                if(iDestX == 0 || iDestX < goCenter.X)
                {
                    iDestX = Convert.ToInt16(goCenter.X);
                }
                if(iOriginY == 0 || iOriginY > goCenter.Y)
                {
                    iOriginY = Convert.ToInt16(goCenter.Y);
                }
                if(iDestY == 0 || iDestY < goCenter.Y)
                {
                    iDestY = Convert.ToInt16(goCenter.Y);
                }
            }
            // Magnification is a percentage, so 150 scales model units by 1.5 after the view
            // origin is subtracted.
            int iMagnify = Convert.ToInt16(this.Controller.View.Magnification);
            // With no highlight slots every value stays 0, so this rectangle runs from minus the
            // scaled view origin to the client origin.
            ptWork = new Point((iOriginX - Convert.ToInt16(this.Controller.View.Origin.X) - iLine) * iMagnify / 100,
                               (iOriginY - Convert.ToInt16(this.Controller.View.Origin.Y) - iLine) * iMagnify / 100);
            // Integer division truncates toward zero, so 37 × 150 / 100 gives 55.
            sizeWork = new Size((iDestX + iWidth + (iLine * 2)) * iMagnify / 100- ptWork.X, (iDestY + iHeight + (iLine * 2)) * iMagnify / 100 - ptWork.Y);
            //強調表示処理
            QnXDiagram goDiagram = this.Controller.ParentControl as QnXDiagram;
            if (null == goDiagram)
            {
            // Without a QnXDiagram parent the unit highlight is turned off.
            this.QnXModel.ActiveHighlightUnit = false;
            }
            else
	        {
			    // A cursor outside the diagram's client area turns off the unit highlight.
			    if(CurrentPoint.X < 0 || CurrentPoint.Y < 0 ||CurrentPoint.X > goDiagram.ClientRectangle.Width ||
			    CurrentPoint.Y > goDiagram.ClientRectangle.Height)
			    {
			        this.QnXModel.ActiveHighlightUnit = false;
			    }
			    else
			    {
			        this.QnXModel.ActiveHighlightUnit = true;
			    }
	        }
            if (null != this.QnXModel.HighlightSlots && this.QnXModel.HighlightSlots.Count > 0)
            {
                // The highlight area is made at least as tall as the nodes' bounds plus one pixel,
                // so a short slot row never clips the moving nodes.
                if (sizeWork.Height < rect.Height)
                {
                    // Example: a slot row 30 high against moving nodes 45.6 high sets the height
                    // to 46.
                    sizeWork.Height = (int)rect.Height + 1;
                }
            }
            #endregion

            // The second union adds the slot highlight area to the work rectangle built earlier in
            // this method.
            WorkRect = Geometry.UpdateRectWith(WorkRect, new System.Drawing.Rectangle(ptWork, sizeWork));
        }
        
        /// <summary>
        /// 移動でき
        /// </summary>
        /// <returns>移動できるノードを持っているかどうか</returns>
        protected override bool CanMove()
        {
            //ノードが移動可能状態かを判断
            bool canDo = base.CanMove();
            // CurrentPoint is in client coordinates and is matched against the parent control's
            // size below.
            Point ptCur = CurrentPoint;
            if (canDo)
            {
                // The move is refused when the offset bounds leave the model area, or when the
                // cursor leaves the parent control.
                Size vew = this.Controller.ParentControl.Size;
                //ノードの座標が図面内に存在するかを判定
                //検出直後から判定すると図面の外に移動できない。
                SizeF offset = this.Controller.ConvertToModelCoordinates(GetCurrentOffset());
                //相対座標を絶対座標に変換する
                RectangleF rect = UtilitiesManager.GetBoundingRectGroupItems(NodesToMove);
                // Example: group bounds at X 10 with width 40 and a model offset of -15 move to X
                // -5, left of the model, which refuses the move.
                rect.X += offset.Width;
                rect.Y += offset.Height;
                if (this.QnXModel.Size.Width < (rect.X + rect.Width) ||   //図の幅を超えた場合
                   this.QnXModel.Size.Height < (rect.Y + rect.Height) ||//図の高さを超えた場合
                   rect.X < 0 ||                                   //図の左端を超えた場合
                   rect.Y < 0 ||                                   //図の上端を超えた場合
                   ptCur.X < 0 ||                 //可視図画の左下限界値を超えた場合
                   vew.Width < ptCur.X ||                 //可視図画の左下限界値を超えた場合
                   ptCur.Y < 0 ||                 //可視図画の左下限界値を超えた場合
                   vew.Height < ptCur.Y                   //可視図画の左下限界値を超えた場合
                  )
                {
                    canDo = false;
                }
            }
            if(canDo &&  null != NodesToMove)
            {
                //コントロールキーを押している状態では
                //Modifyは領域選択のノードを移動する
                //BLは割り込み以外移動出来ない
                if(IsPushingControlKey())
                {
                    // With Ctrl held, a bus line or a field network moving alone cannot be copied.
                    if(1 == NodesToMove.Count)
                    {
                        if(NodesToMove.First is BaseBusLine)
                        {
                            canDo = false;
                        }
                        else if (NodesToMove.First is BaseFieldNetwork)
                        {
                            canDo = false;
                        }
                    }
                    else if(1 < NodesToMove.Count)
                    {
                        foreach(Node node in NodesToMove)
                        {
                            // In a Ctrl move of several nodes, any bus line, or a label belonging
                            // to one, refuses the whole move.
                            if(node is BaseBusLine || (
                              node is BaseText && ((BaseText)node).BizService.ShapeNode is BaseBusLine))
                            {
                                canDo = false;
                                break;
                            }
                            else if (node is BaseFieldNetwork ||
                                    node is BaseText && ((BaseText)node).BizService.ShapeNode is BaseFieldNetwork)
                            {
                                // For a field network or its label, the copy is allowed only when
                                // the owning shape's object type is OBT_AS_I_LINK_U; any other
                                // type refuses it and stops the scan.
                                ObjectType type = ObjectType.OBT_UNIFICATION;
                                if (node is BaseText)
                                {
                                    type = (((BaseText)node).BizService.ShapeNode as IBaseShapeIF).
                                BizService.PartsAttributes.GetObject().ObjectType;
                                }
                                else
                                {
                                    type = (((BaseFieldNetwork)node).BizService.ShapeNode as IBaseShapeIF).
                                BizService.PartsAttributes.GetObject().ObjectType;
                                }
                                 if(ObjectType.OBT_AS_I_LINK_U == type)
                                {
                                    canDo = true;
                                 }
                                 else
                                 {
                                    canDo = false;
                                    break;
                                 }
                            }
                        }
                    }
                }
            }
            return canDo;
        }

        /// <summary>
        /// マウス位置のノードで選択状態を更新します。
        /// </summary>
        /// <param name="bOverway">上書きするか</param>
        protected override void UpdateSelection(bool bOverway)
        {
            // The mouse location is held in model units, so it is converted to client coordinates
            // for hit testing.
            PointF ptClient = this.Controller.ConvertFromModelToClientCoordinates(this.Controller.MouseLocation);
            NodeCollection nodesAtPoint = this.Controller.GetNodesAtPoint(Geometry.ConvertPoint(ptClient));
            if (nodesAtPoint.Count == 0)
            {
                return;
            }
            NodeCollection selection = this.Controller.SelectionList;
            BaseNodeCollection removeNodes = new BaseNodeCollection();
            Node target = null;
            // Only the first visible node under the point counts; hidden nodes are passed over.
            foreach (Node node in nodesAtPoint)
            {
                if (node.Visible)
                {
                    target = node;
                    break;
                }
            }
            if (null == target)
            {
                return;
            }
            bool bCtrlKey = IsPushingControlKey();
            // A plain click selects only the target; a second click on a base unit that already
            // has a slot chosen keeps it selected and resets the old slot index.
            if (!bCtrlKey && target.EditStyle.AllowSelect)
            {
                // 対象ノードのみを選択状態にする
                removeNodes.AddRange(selection);
                if (!selection.Contains(target))
                {
                    selection.Add(target);
                }
                else if (target is QnXBaseUnitBitmap)
                {
                    QnXBaseUnitBitmap goBase = target as QnXBaseUnitBitmap;
                    if (goBase.SelectedSlotIndex != -1 || goBase.OldSelectedSlotIndex != -1)
                    {
                        removeNodes.Remove(target);
                        goBase.OldSelectedSlotIndex = -1;
                    }
                }
            }
            else if (bCtrlKey)
            {
                // 対象ノードとそのペアを選択解除する
                removeNodes.Add(target);
                // With Ctrl the target's pair is deselected too, but only when that pair is
                // currently selected.
                if (target is IBasePartsShapeIF &&
                    null != ((IBasePartsShapeIF)target).Pair &&
                    selection.Contains(((IBasePartsShapeIF)target).Pair))
                {
                    removeNodes.Add(((IBasePartsShapeIF)target).Pair);
                }
                else if (target is BaseText &&
                    null != ((BaseText)target).Pair &&
                    selection.Contains(((BaseText)target).Pair))
                {
                    removeNodes.Add(((BaseText)target).Pair);
                }
            }
            selection.Remove(removeNodes);
        }

        /// <summary>
        /// 移動ユニットを配置できるスロットを求め、強調スロットとして登録します。
        /// </summary>
        protected virtual void CheckUnitAllocation()
        {
            bool bCanAllocateOnly = false;
            bool boRedundant = false;
            // The move-unit list and the slot highlights are rebuilt from scratch on every call,
            // so nothing from an earlier position is carried over.
            ArrayList moveUnitNodes = CreateMoveUnitNodes(base.NodesToMove, out bCanAllocateOnly);
            // The model's move-unit list is set before any early return below, so it always
            // matches the current move set.
            this.QnXModel.MoveUnitNodes = moveUnitNodes;
            this.QnXModel.HighlightSlots.Clear();
            // Linked nodes are added to NodesToMove itself, so the move set can grow here.
            base.NodesToMove = AddLinkedNode(base.NodesToMove);

            // A group that is not a main node plus its link must be made only of units connected
            // to the first unit; any other mix returns with no highlighted slots.
            if (base.NodesToMove.Count != 1)
            {
                boRedundant = CheckRedundantMove();
                if (!boRedundant)
                {
                    // 複数ノードの場合は、先頭ユニットと接続関係にあるユニットのみで構成されているかを確認する
                    Dictionary<uint, List<uint>> connectedIds = ((IBaseShapeIF)base.NodesToMove.First).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
                    // firstConnected is filled on the first pass, since the first node enumerated
                    // is NodesToMove.First; every later node must appear in it.
                    List<uint> firstConnected = new List<uint>();
                    foreach (Node node in base.NodesToMove)
                    {
                        IBaseShapeIF shape = (IBaseShapeIF)node;
                        // A unit without a connected-unit list ends the method with no slots
                        // highlighted.
                        if (null == shape.BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList)
                        {
                            return;
                        }
                        uint objectId = shape.BizService.PartsAttributes.GetObject().ObjectID;
                        if (!connectedIds.ContainsKey(objectId))
                        {
                            // A unit with no entry in the connection map gets one filled in first;
                            // the indexer below still requires the key to be there.
                            NodeCollection nodesWork = new NodeCollection();
                            nodesWork.Add(node);
                            UnitResult pParam = new UnitResult();
                            pParam.m_eMode = KindMode.SETCONNECTEDUNIT;
                            pParam.m_nSelectNodes = nodesWork;
                            UtilitiesManager.TrinityCommon(ref pParam);
                        }
                        if (node == base.NodesToMove.First)
                        {
                            firstConnected = connectedIds[objectId];
                        }
                        else
                        {
                            bool boFound = false;
                            foreach (uint connectedId in firstConnected)
                            {
                                if (connectedId == objectId)
                                {
                                    boFound = true;
                                    break;
                                }
                            }
                            if (!boFound)
                            {
                                return;
                            }
                        }
                    }
                }
            }

            bool bCtrlKey = IsPushingControlKey();
            foreach (Node node in base.NodesToMove)
            {
                QnXBitmap goUnit = node as QnXBitmap;
                // Only bitmaps flagged CanAllocate whose business service is a QnXPartsUnit are
                // tested against the slots.
                if (null != goUnit && goUnit.CanAllocate && goUnit.BizService is QnXPartsUnit)
                {
                    foreach (Node nodeModel in this.QnXModel.Nodes)
                    {
                        QnXBaseUnitBitmap goBase = nodeModel as QnXBaseUnitBitmap;
                        // A base unit is skipped unless CheckBaseUnitSeries returns error code 0
                        // for this unit.
                        if (null != goBase && 0 == QnXCheckManager.CheckBaseUnitSeries(goBase, goUnit).ErrorCode)
                        {
                            for (int i = 0; i < goBase.Slots.Count; i++)
                            {
                                // Every base unit of a matching series is checked slot by slot; a
                                // secondary node marks the move as redundant wiring.
                                if (0 == QnXCheckManager.CheckBaseUnitAllocation(goBase, i, goUnit, bCtrlKey, BaseControlTyep.MOVE).ErrorCode)
                                {
                                    if (!goUnit.bIsMainNode)
                                    {
                                        boRedundant = true;
                                    }
                                    this.QnXModel.HighlightSlots.Add(goBase.Slots[i]);
                                }
                            }
                        }
                    }
                }
            }

            // 二重配線の場合は、2スロット揃っている場合のみ強調する
            if (boRedundant && 2 != this.QnXModel.HighlightSlots.Count)
            {
                // Example: a redundant move that found 1 or 3 allowed slots highlights none.
                this.QnXModel.HighlightSlots.Clear();
            }
            // Slots are sorted by Z order of their container, so the order used to pick the
            // emphasis slot stays stable.
            IComparer<BaseSlot> slotComparer = new SlotContainerZOrderComparer();
            this.QnXModel.HighlightSlots.Sort(slotComparer);
        }

        /// <summary>
        /// 移動対象ノードを移動（Ctrlキー押下時はコピー）します。
        /// </summary>
        protected override void MoveNodes()
        {
            // No move happens with an empty set, with an emphasis slot on a plain move (the slot
            // handling places the node instead), or while an error is stored.
            if (base.NodesToMove.Count <= 0 ||
                (null != this.QnXModel.EmphasisSlot && !this.m_bPrevCtrlKeys) ||
                (null != this.QnXModel.ErrorCode && 0 != this.QnXModel.ErrorCode.ErrorCode))
            {
                return;
            }

            // The set passes through a BaseNodeCollection and is put back into NodesToMove from
            // it.
            BaseNodeCollection nodesSorted = new BaseNodeCollection();
            nodesSorted.AddRange(base.NodesToMove);
            base.NodesToMove.Clear();
            base.NodesToMove.AddRange(nodesSorted);

            // This test reads the live Ctrl state, while the early exit above used the state saved
            // at mouse-up or mouse-down.
            if (IsPushingControlKey())
            {
                #region コピー
                // A label dragged alone is moved even with Ctrl held, never copied.
                if (base.NodesToMove.First is BaseText && 1 == base.NodesToMove.Count)
                {
                    // 名称のみの場合は移動する
                    SizeF szOffset = this.Controller.ConvertToModelCoordinates(GetCurrentOffset());
                    // The parent transform is inverted so the model offset becomes a move in the
                    // label's own parent space.
                    Matrix mtxParent = HandlesHitTesting.GetParentsTransformations(base.NodesToMove.First);
                    mtxParent.Invert();
                    SizeF szMove = CalcMoveOffset(mtxParent, base.NodesToMove.First, szOffset);
                    base.NodesToMove.First.Translate(szMove.Width, szMove.Height);
                    return;
                }

                NodeCollection nodesCopy = new NodeCollection(base.NodesToMove, false);
                bool boAddGroup = false;
                NodeCollection pairNodes = new NodeCollection();
                // Non-shapes, bus lines and non-AS-i field networks are skipped; the others bring
                // their pair, or, for a label whose paired unit lies in a module area, the whole
                // unit group.
                foreach (Node node in nodesCopy)
                {
                    if (!(node is IBaseShapeIF) || null == ((IBaseShapeIF)node).BizService || node is BaseBusLine)
                    {
                        continue;
                    }
                    if (node is BaseFieldNetwork)
                    {
                        ObjectType type = (((BaseFieldNetwork)node).BizService.ShapeNode as IBaseShapeIF).
                            BizService.PartsAttributes.GetObject().ObjectType;
                        if (ObjectType.OBT_AS_I_LINK_U != type)
                        {
                            continue;
                        }
                    }

                    // A parts shape's pair that is not already moving is copied with it.
                    if (node is IBasePartsShapeIF &&
                        null != ((IBasePartsShapeIF)node).Pair &&
                        !base.NodesToMove.Contains(((IBasePartsShapeIF)node).Pair))
                    {
                        pairNodes.Add(((IBasePartsShapeIF)node).Pair);
                    }
                    else if (node is BaseText &&
                        null != ((BaseText)node).Pair &&
                        !base.NodesToMove.Contains(((BaseText)node).Pair))
                    {
                        Node pairNode = ((BaseText)node).Pair;
                        UnitResult pParam = new UnitResult();
                        // The label's pair is tested alone for a module area; a hit switches to
                        // copying the whole unit group.
                        pParam.m_eMode = KindMode.MOVEUNIT_DRAGOVER;
                        NodeCollection nodesPair = new NodeCollection();
                        nodesPair.Add(pairNode);
                        pParam.m_nSelectNodes = nodesPair;
                        pParam.m_bFlag = true;
                        this.m_UtilitiesManager.TrinityCommon(ref pParam);
                        if (null != pParam.m_nInNodes)
                        {
                            // モジュール範囲内のユニットも合わせてコピーする
                            boAddGroup = true;
                            this.m_bKeyDownEXE = true;
                            // The pair joins NodesToMove before the group is worked out, so
                            // TrinityCommon starts from the label and its unit together.
                            base.NodesToMove.Add(pairNode);
                            pParam.m_eMode = KindMode.TRUNED;
                            pParam.m_nSelectNodes = base.NodesToMove;
                            pParam.m_bDragFlag = true;
                            pParam.m_bKeyDownTrinity = this.m_bKeyDownEXE;
                            pParam.m_bKeyDownTrinityNodes = this.m_KeyDownNodeCollection;
                            this.m_UtilitiesManager.TrinityCommon(ref pParam);
                            if (pParam.m_bViewUpadateFlg)
                            {
                                if (pParam.m_bDragFlag)
                                {
                                    if (!this.m_bKeyDownEXE)
                                    {
                                        this.m_KeyDownNodeCollection = pParam.m_bKeyDownTrinityNodes;
                                    }
                                    this.m_bKeyDownEXE = pParam.m_bKeyDownTrinity;
                                }
                                else
                                {
                                    this.m_KeyDownNodeCollection = pParam.m_bKeyDownTrinityNodes;
                                }
                                base.NodesToMove.Clear();
                                base.NodesToMove.AddRange(pParam.m_nInNodes);
                                GetAllowedNodes(base.NodesToMove);
                            }
                        }
                        else
                        {
                            pairNodes.Add(pairNode);
                        }
                    }
                }
                // With a group, the copy list becomes the group plus the pairs found for other
                // nodes; otherwise it is the original list plus those pairs.
                if (boAddGroup)
                {
                    nodesCopy.Clear();
                    nodesCopy.AddRange(base.NodesToMove);
                    nodesCopy.AddRange(pairNodes);
                }
                else
                {
                    nodesCopy.AddRange(pairNodes);
                }

                // CopyMode is set only for the duration of the clone call.
                this.QnXModel.CopyMode = true;
                CloneMoveNodes(nodesCopy);
                this.QnXModel.CopyMode = false;

                // Error 4107 raised during cloning is copied into ErrorCode, so the copy is
                // reported as failed.
                if (4107 == this.QnXModel.ModelErrorCode)
                {
                    LogicalCheckErrorData data = new LogicalCheckErrorData();
                    // The other fields take default values; only the error code carries meaning.
                    data.CheckType = default(LogicalCheckErrorData.LogicalCheckType);
                    data.ErrorCode = 4107u;
                    data.SourceObjectType = default(ObjectType);
                    data.UpperBoundValue = 0;
                    this.QnXModel.ErrorCode = data;
                    return;
                }
                #endregion
            }
            else
            {
                #region 移動
                NodeCollection disconnectNodes = new NodeCollection();
                // DisconnectNode fills the list with the connectors this move would detach.
                DisconnectNode(disconnectNodes);
                // A cable moved off its ports asks first when the move would reset Ethernet or
                // CC-Link IE Field Basic settings; answering No cancels the move with nothing
                // changed.
                if (0 < disconnectNodes.Count)
                {
                    // 切断によりネットワーク設定が初期化される場合は確認する
                    BaseModel model = (BaseModel)this.Controller.Model;
                    List<ObjectID> ethernetIds = new List<ObjectID>();
                    // Each status call gathers, into its own list, the object IDs affected for its
                    // kind of network.
                    model.UserControlDiagram.CompositionEthernetStatus(disconnectNodes, true, false, ref ethernetIds);
                    List<ObjectID> basicIds = new List<ObjectID>();
                    model.UserControlDiagram.CompositionCCIEFBasicStatus(disconnectNodes, true, false, ref basicIds);
                    // At most one question is asked, chosen by which of the two lists are
                    // non-empty; when both are empty the move goes ahead without asking.
                    if (0 < ethernetIds.Count && 0 == basicIds.Count)
                    {
                        // The default button is the second one, No.
                        DialogResult result = this.m_UtilitiesManager.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_ETHERNET,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        if (DialogResult.No == result)
                        {
                            return;
                        }
                        ConfigInfoEventArgs args = new ConfigInfoEventArgs();
                        args.ObjectListInfo = ethernetIds;
                        // After Yes, OnMateClose receives the affected IDs before anything is
                        // moved.
                        model.UserControlDiagram.OnMateClose(args);
                    }
                    else if (0 < basicIds.Count && 0 == ethernetIds.Count)
                    {
                        DialogResult result = this.m_UtilitiesManager.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_CCIEFBASIC,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        if (DialogResult.No == result)
                        {
                            return;
                        }
                        ConfigInfoEventArgs args = new ConfigInfoEventArgs();
                        args.ObjectListInfo = basicIds;
                        model.UserControlDiagram.OnMateClose(args);
                    }
                    else if (0 < ethernetIds.Count && 0 < basicIds.Count)
                    {
                        DialogResult result = this.m_UtilitiesManager.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_ETHER_CCIEFBASIC,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        if (DialogResult.No == result)
                        {
                            return;
                        }
                        ConfigInfoEventArgs args = new ConfigInfoEventArgs();
                        args.ObjectListInfo = ethernetIds;
                        model.UserControlDiagram.OnMateClose(args);
                        // The same event arguments object is reused, first with the Ethernet IDs
                        // and then with the basic IDs.
                        args.ObjectListInfo = basicIds;
                        model.UserControlDiagram.OnMateClose(args);
                    }
                }

                // The model update opens only after every question, so an answer of No leaves
                // nothing open.
                this.QnXModel.BeginUpdate();
                // Ends leaving ports of non-moving nodes are disconnected before any node is
                // translated.
                Disconnect();
                SizeF szCurrentOffset = this.Controller.ConvertToModelCoordinates(GetCurrentOffset());

                // ベースユニットに配置済みのユニットはベースユニットと一緒に動くので移動対象から外す
                NodeCollection nodesTarget = new NodeCollection();
                nodesTarget.AddRange(base.NodesToMove);
                // Example: a base unit with units in slots 0 and 2, all three in the move set,
                // leaves only the base unit to translate, since its units move with it.
                foreach (Node node in base.NodesToMove)
                {
                    if (node is QnXBaseUnitBitmap)
                    {
                        QnXPartsBaseUnit goBaseUnit = (QnXPartsBaseUnit)((QnXBaseUnitBitmap)node).BizService;
                        for (int i = 0, iMax = goBaseUnit.GetSlotCount(); i < iMax; i++)
                        {
                            if (goBaseUnit.IsSlotAllocated(i, null))
                            {
                                QnXBitmap goUnit = goBaseUnit.GetAllocatedUnit(i);
                                if (base.NodesToMove.Contains(goUnit))
                                {
                                    nodesTarget.Remove(goUnit);
                                }
                            }
                        }
                    }
                }
                // NodesToMove is replaced only when at least one allocated unit was removed.
                if (base.NodesToMove.Count != nodesTarget.Count)
                {
                    base.NodesToMove.Clear();
                    base.NodesToMove.AddRange(nodesTarget);
                }

                foreach (Node node in base.NodesToMove)
                {
                    // The offset is moved into each node's parent space through the inverted
                    // parent transform.
                    Matrix mtxParent = HandlesHitTesting.GetParentsTransformations(node);
                    mtxParent.Invert();
                    SizeF szMove = CalcMoveOffset(mtxParent, node, szCurrentOffset);
                    node.Translate(szMove.Width, szMove.Height);
                }
                // Connect runs after translation, using the candidates from the last connection
                // check.
                Connect();
                this.QnXModel.QnXControlDiagram.UpdateSlotConnection(base.NodesToMove, false);
                this.QnXModel.EndUpdate();
                #endregion
            }
        }

        /// <summary>
        /// ノードが図面の範囲内に収まっているかを判定します。
        /// </summary>
        /// <param name="node">対象ノード。</param>
        /// <param name="mtxParentTransformations">親の変換行列。</param>
        /// <returns>範囲内の場合true。</returns>
        protected override bool CheckBoundaryConstraints(Node node, Matrix mtxParentTransformations)
        {
            // With no model, or with boundary constraints switched off, every position is
            // accepted.
            bool ret = true;
            if (null != this.QnXModel && this.QnXModel.BoundaryConstraintsEnabled)
            {
                PointF ptPin = ((IUnitIndependent)node).GetPinPoint(MeasureUnits.Model);
                SizeF szNode = ((IUnitIndependent)node).GetSize(MeasureUnits.Model);
                // The node's rectangle starts at the origin with its model-unit size, and the
                // node's own transform, flips included, places the four corners.
                RectangleF rectNode = new RectangleF(PointF.Empty, szNode);
                Matrix mtxNode = node.GetTransformations();
                node.AppendFlipTransforms(mtxNode);
                PointF[] ptCorners = new PointF[]
                {
                    rectNode.Location,
                    new PointF(rectNode.Right, rectNode.Top),
                    new PointF(rectNode.Left, rectNode.Bottom),
                    new PointF(rectNode.Right, rectNode.Bottom)
                };
                PointF[] ptPins = new PointF[] { ptPin };
                mtxNode.TransformPoints(ptCorners);
                if (mtxParentTransformations != null)
                {
                    // The pin and corners get the parent transform only when one is given.
                    mtxParentTransformations.TransformPoints(ptPins);
                    mtxParentTransformations.TransformPoints(ptCorners);
                }
                rectNode = Geometry.CreateRect(ptCorners);
                // The pin point is joined into the box, so a pin outside the shape must also stay
                // inside the model.
                rectNode = RectangleF.Union(rectNode, new RectangleF(ptPins[0], SizeF.Empty));

                // 小数点以下の誤差は範囲内とする
                PointF ptTopLeft = new PointF((float)Math.Ceiling(rectNode.X), (float)Math.Ceiling(rectNode.Y));
                // Example: a box from -0.4 to 200.7 becomes 0 to 200, which fits a model 200 wide.
                PointF ptBottomRight = new PointF((float)Math.Floor(rectNode.Right), (float)Math.Floor(rectNode.Bottom));
                rectNode = Geometry.CreateRect(ptTopLeft, ptBottomRight);

                RectangleF rectModel = RectangleF.Empty;
                rectModel.Size = MeasureUnitsConverter.Convert(this.QnXModel.LogicalSize, this.QnXModel.MeasurementUnits, MeasureUnits.Model);
                // The model rectangle starts at (0, 0) with the logical size converted to model
                // units; RectangleF.Contains also accepts a box whose edges touch it.
                ret = rectModel.Contains(rectNode);
            }
            return ret;
        }

        /// <summary>
        /// Picks at most one slot from HighlightSlots as the emphasis slot for the current
        /// position; any path that finds nothing leaves it null from the reset at the start.
        /// </summary>
        private void UpdateEmphasisSlot()
        {
            this.QnXModel.EmphasisSlot = null;
            bool bTargetFlag = false;
            bool boMoveDisp = false;
            // A group that is not a linked pair must be one unit block (the TRUEDGECAR check);
            // otherwise no emphasis slot is set.
            if (this.NodesToMove.Count != 1)
            {
                boMoveDisp = CheckRedundantMove();
                if (false == boMoveDisp)
                {
                    // 念のため別のユニットもドラッグしていないかをチェック
                    Node node = this.NodesToMove.First;
                    UnitResult pParam = new UnitResult();
                    pParam.m_eMode = KindMode.TRUEDGECAR;

                    NodeCollection nodesWork = new NodeCollection();
                    nodesWork.Add(node);
                    pParam.m_nSelectNodes = nodesWork;

                    this.m_UtilitiesManager.TrinityCommon(ref pParam);

                    if (!pParam.m_bFlag)
                    {
                        return;
                    }
                    // bTargetFlag marks a group of several nodes that passed the unit-block check.
                    bTargetFlag = true;
                }
            }
            bool bMouseTarget = false;
            PointF ptBottomright = PointF.Empty;
            // The test point is the top-left of the moving bounds shifted by the offset; when a
            // single unit is targeted outside a drag, only the first node is measured.
            if (this.m_bDragging && !bTargetFlag)
            {
                SizeF szCurrentOffset = Controller.ConvertToModelCoordinates(this.GetCurrentOffset());
                RectangleF rect = UtilitiesManager.GetBoundingRectGroupItems(NodesToMove);
                ptBottomright = new PointF(rect.X + szCurrentOffset.Width, rect.Y + szCurrentOffset.Height);
            }
            else if(!m_bDragging && true == bTargetFlag && this.NodesToMove.Count > 1 )
            {
                SizeF szCurrentOffset = Controller.ConvertToModelCoordinates(this.GetCurrentOffset());
                NodeCollection work = new NodeCollection();
                work.Add(this.NodesToMove.First);
                RectangleF rect = UtilitiesManager.GetBoundingRectGroupItems(work);
                ptBottomright = new PointF(rect.X + szCurrentOffset.Width, rect.Y + szCurrentOffset.Height);
                bMouseTarget = true;
            }
            else if (!m_bDragging && !bTargetFlag)
            {
                SizeF szCurrentOffset = Controller.ConvertToModelCoordinates(this.GetCurrentOffset());
                RectangleF rect = UtilitiesManager.GetBoundingRectGroupItems(NodesToMove);
                ptBottomright = new PointF(rect.X + szCurrentOffset.Width, rect.Y + szCurrentOffset.Height);
            }
            
            else
            {
                // During a drag of such a group, the plain mouse location is the test point.
                ptBottomright = this.Controller.MouseLocation;
            }
            //左上の座標を検出する
            PointF ptTopLeft = Controller.MouseLocation;
            //左上座標を更新
            if (m_bDragging)
            {
                // During a drag both points are rounded up. Example: 12.2 becomes 13 and -0.8
                // becomes -0.
                ptBottomright.X = (float)Math.Ceiling(ptBottomright.X);
                ptBottomright.Y = (float)Math.Ceiling(ptBottomright.Y);
                ptTopLeft.X = (float)Math.Ceiling(ptTopLeft.X);
                ptTopLeft.Y = (float)Math.Ceiling(ptTopLeft.Y);
            }

            //左上の座標を検出する
            PointF ptClient = Controller.ConvertFromModelToClientCoordinates(ptTopLeft);
            // Nodes under the mouse are the default; in the cases below, nodes under the shifted
            // bounds corner are taken instead.
            NodeCollection tempCollection = this.Controller.GetNodesAtPoint(Geometry.ConvertPoint(ptClient));
            
            if (bMouseTarget || (!m_bDragging && !bTargetFlag))
            {
                ptClient = Controller.ConvertFromModelToClientCoordinates(ptBottomright);
                tempCollection = this.Controller.GetNodesAtPoint(Geometry.ConvertPoint(ptClient));
            }
            SizeF szCurrent = this.Controller.ConvertToModelCoordinates(this.GetCurrentOffset());

            // The first node's bounds shifted by the offset give the point for the ±1 tolerance
            // test below.
            float fLeftTopRightMoveX = this.NodesToMove.First.BoundingRectangle.X + szCurrent.Width;
            float fLeftTopRightMoveY = this.NodesToMove.First.BoundingRectangle.Y + szCurrent.Height;
            // Slots are tried in the sorted Z order; the first one that yields an emphasis ends
            // the method.
            foreach (BaseSlot goslot in this.QnXModel.HighlightSlots)
            {
                bool bRet = (
                            UtilitiesManager.IsInsideSlot(goslot, ptBottomright,bMouseTarget,false)
                            );
                if (!bRet)
                {
                    Node goNode = goslot.Container as QnXBaseUnitBitmap;
                    // A slot also matches when the moving node's top-left is within ±1 unit of the
                    // slot's offset, which takes in snapping error.
                    float fLeftTopRightLeftX = goNode.BoundingRectangle.X + goslot.OffsetX + 1;
                    float fLeftTopRightLeftY = goNode.BoundingRectangle.Y + goslot.OffsetY + 1;
                    float fLeftTopRightRightX = goNode.BoundingRectangle.X + goslot.OffsetX - 1;
                    float fLeftTopRightRightY = goNode.BoundingRectangle.Y + goslot.OffsetY - 1;
                    // Example: base X 100 and slot OffsetX 20 give the range 119 to 121, so a
                    // moved X of 120.6 matches.
                    bool targetFlg = (fLeftTopRightMoveX <= fLeftTopRightLeftX &&  fLeftTopRightMoveX >= fLeftTopRightRightX &&
                       (fLeftTopRightMoveY) <= fLeftTopRightLeftY &&  (fLeftTopRightMoveY) >= fLeftTopRightRightY);
                    if (targetFlg)
                    {
                        bRet = true;
                    }
                }
                if (bRet)
                {
                    Node goTarget = null;
                    // The target is the first base unit under the point that is not itself moving.
                    foreach (Node node in tempCollection)
                    {
                        if (node is QnXBaseUnitBitmap && !NodesToMove.Contains(node))
                        {
                            goTarget = node as QnXBaseUnitBitmap;
                            break;
                        }
                    }
                    //配線の上でのマウスが行われた場合
                    if (goTarget != null)
                    {
                        QnXBaseUnitBitmap goHighBit = goTarget as QnXBaseUnitBitmap;
                        //マウスカーソルの上にあるスロットが影響を受けるスロットの中に存在する。
                        bool boHighlight = false;
                        // The slot counts only when it belongs to that base unit.
                        foreach (BaseSlot highslot in goHighBit.Slots)
                        {
                            if (highslot == goslot)
                            {
                                boHighlight = true;
                                break;
                            }
                        }
                        if (boHighlight)
                        {
                            QnXBitmap goMove = this.NodesToMove.First as QnXBitmap;
                            SCUnit goUnitConfig = goMove.BizService.PartsAttributes.GetObject() as SCUnit;
                            QnXPartsUnit goMoveUnit = goMove.BizService as QnXPartsUnit;
                            // 複数スロットを占有するユニット、または二重配線の移動の場合
                            if ((null != goMoveUnit && !goMoveUnit.IsPowerUnit() && goUnitConfig.SlotOccupation > 1) ||
                                boMoveDisp)
                            {
                                QnXBaseUnitBitmap goBase = goslot.Container as QnXBaseUnitBitmap;

                                int iIndex = goBase.Slots.IndexOf(goslot);


                                if (boMoveDisp == true)
                                {
                                    #region 移動が二連ボタンの場合
                                    //マウスカーソルスロットの次までありかつ強調スロットが3つ選択されている場合は
                                    if (iIndex < goBase.Slots.Count - 1)
                                    {
                                        //次の候補スロットがハイライトされる場合
                                        BaseSlot goNext = goBase.Slots[iIndex + 1];
                                        // Example: slots 4 and 5 both highlighted with the cursor
                                        // on slot 4 make slot 4 the emphasis.
                                        if (this.QnXModel.HighlightSlots.Contains(goNext))
                                        {
                                            //今回選択されているスロットを強調する
                                            this.QnXModel.EmphasisSlot = goslot;
                                            return;
                                        }
                                    }

                                    //マウスカーソルのスロットの後ろ方向にスロットを選択可能な場合
                                    if (0 < iIndex)
                                    {
                                        BaseSlot goPrev = goBase.Slots[iIndex - 1];
                                        // Example: cursor on slot 5, slot 6 not highlighted but
                                        // slot 4 highlighted, makes slot 4 the emphasis.
                                        if (this.QnXModel.HighlightSlots.Contains(goPrev))
                                        {
                                            this.QnXModel.EmphasisSlot = goPrev;
                                            return;
                                        }
                                    }
                                    #endregion

                                }

                                #region 従来の処理
                                //有効範囲のスロット番号を取得（本体が2スロある場合はそれを考慮し、マウスカーソルの示すスロットは入っているかを考慮）
                                bool boDown = false;
                                // Example: a unit taking 3 slots at index 5 needs slots 6 and 7
                                // highlighted; otherwise starts 4 and then 3 are tried.
                                if (iIndex < (goBase.Slots.Count - (goUnitConfig.SlotOccupation - 1)))
                                {
                                    //自分よりUPの分をハイライトしていいかチェック
                                    for (int i = 1; i < goUnitConfig.SlotOccupation; i++)
                                    {
                                        BaseSlot goChk = goBase.Slots[iIndex + i];
                                        if (!this.QnXModel.HighlightSlots.Contains(goChk))
                                        {
                                            boDown = true;
                                            break;
                                        }
                                    }
                                    if (!boDown)
                                    {
                                        this.QnXModel.EmphasisSlot = goslot;
                                        return;
                                    }
                                }
                                //自分よりDOWNの分をハイライトしていいかチェック
                                //マウスカーソルが乗っているスロットを基点とした後ろ優先検索
                                BaseSlot goVal = null;
                                for (int i = 1; i < goUnitConfig.SlotOccupation; i++)
                                {                                        
                                    int iOut = iIndex - i;
                                                
                                    // A start slot must be at 0 or above and leave room for the
                                    // whole unit. Example: 8 slots, a unit taking 3 and the cursor
                                    // on slot 1 try start 0 only, since start -1 is out of range.
                                    if(0 <= iOut && goBase.Slots.Count >= iOut + goUnitConfig.SlotOccupation)
                                    {
                                        boDown = false;
                                        for (int j = 0; j < goUnitConfig.SlotOccupation; j++)
                                        {
                                            BaseSlot goChk = goBase.Slots[iOut + j];
                                            if (!this.QnXModel.HighlightSlots.Contains(goChk))
                                            {
                                                boDown = true;//ハイライト済みスロット下の対象ビットでない場合
                                                break;
                                            }                                    
                                        }
                                        if (!boDown)
                                        {
                                            //自分置く可能
                                            goVal = goBase.Slots[iOut];
                                            break;
                                        }
                                    }
                                }
                                if (null == goVal)
                                {
                                    // With no fitting start for this slot, the next highlighted
                                    // slot is tried.
                                    continue;
                                }
                                this.QnXModel.EmphasisSlot = goVal;
                                return;
                                #endregion
                            }
                            // A unit taking a single slot, or a power unit, is emphasized on the
                            // slot under it.
                            this.QnXModel.EmphasisSlot = goslot;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カーソルの位置を再調整します。
        /// </summary>
        /// <param name="ptCur">カーソルの位置</param>
        /// <returns>調整後位置。</returns>
        private PointF SetCurrentPoint(PointF ptCur)
        {
            PointF pt = ptCur;
            bool bManetState = false;
            // The frame comes from the selection list, not the move set, and is rounded by
            // GetRectAllNodes.
            RectangleF rFrame = GetRectAllNodes(this.Controller.SelectionList);
            rFrame = this.Controller.ConvertFromModelToClientCoordinates(rFrame);

            foreach (Node node in this.m_RenderingHelpers)
            {
                // Only the first snapping node decides the snap; the whole cursor point moves by
                // that node's snap correction.
                if (!(node is BaseText) && ((IBaseShapeIF)node).IsSnapToGridForMove)
                {
                    SizeF szOffset = Controller.ConvertFromModelToClientCoordinates(node.PinPointOffset);
                    PointF ptOri = Controller.ConvertFromModelToClientCoordinates(node.PinPoint);
                    // Example: cursor (200, 100), pin at (60, 40) and frame at (50, 30) in client
                    // units give (210, 110) before the pin offset is subtracted.
                    PointF ptFrom = new PointF(ptCur.X + (ptOri.X - rFrame.X), ptCur.Y + (ptOri.Y - rFrame.Y));
                    if(node is BaseBusLine)
                    {
                        // A rotated bus line has its pin offset applied with width and height
                        // swapped.
                        if (node.RotationAngle != 0)
                        {
                            ptFrom.X -= szOffset.Height;
                            ptFrom.Y -= szOffset.Width;
                        }
                        else
                        {
                            ptFrom -= szOffset;
                        }
                    }
                    else
                    {
                        ptFrom -= szOffset;
                    }
                    PointF ptTo = SmartSnap(ptFrom, this.m_szMouseOffset);
                    // Example: a ptFrom of (213, 110) that snaps to (210, 110) moves the cursor
                    // point 3 to the left.
                    pt.X += ptTo.X - ptFrom.X;
                    pt.Y += ptTo.Y - ptFrom.Y;
                    bManetState = true;
                    // 最初のスナップ対象ノードのみ有効
                    break;
                }
            }
            if (!bManetState)
            {
                // When no node snaps, the raw cursor is snapped instead.
                pt = SmartSnap(ptCur, this.m_szMouseOffset);
            }
            return pt;
        }
        /// <summary>
        /// Returns the joined bounds of the nodes, with position and size each rounded to one
        /// decimal place.
        /// </summary>
        private RectangleF GetRectAllNodes(NodeCollection nodes)
        {
            RectangleF temp = Geometry.GetAggregateBounds(nodes);
            // Rounding to one decimal place stops float noise of about 0.1 from moving cable ends.
            float fX = (float)Math.Round(temp.X, 1, MidpointRounding.AwayFromZero);
            // Example: 12.34 becomes 12.3 and 12.36 becomes 12.4.
            float fY = (float)Math.Round(temp.Y, 1, MidpointRounding.AwayFromZero);
            float fWidth = (float)Math.Round(temp.Width, 1, MidpointRounding.AwayFromZero);
            float fHeigth = (float)Math.Round(temp.Height, 1, MidpointRounding.AwayFromZero);

            //配線端末は0.1のゆれを容認しない
            temp = new RectangleF(fX, fY, fWidth, fHeigth);

            return temp;
        }
        /// <summary>
        /// 操作中対象ノードを他のノードへのコピーします。
        /// </summary>
        /// <param name="nodesMoving">コピー対象ノードのコレクション。</param>
        protected override void CloneMoveNodes(NodeCollection nodesMoving)
        {
            // ドラッグ操作によるオフセットを取得します。
            SizeF current = GetCurrentOffset();

            // 移動量が一定値以下の場合
            if (Math.Abs(current.Width) < DragCopyOffset && Math.Abs(current.Height) < DragCopyOffset)
            {
                //更新領域の取得処理
                this.Controller.UpdateInfo.UpdateRefreshRect(this.WorkRect);
                // With too short a drag only the work area is refreshed and no copy is made.
                return;
            }

            // ズーム対象範囲
            PointF pt = this.Controller.View.Origin;

            // 現在位置のスナップ判定
            PointF ptCurrent = SetCurrentPoint(CurrentPoint);

            // 座標取得
            ptCurrent = Controller.ConvertToModelCoordinates(ptCurrent);
            // StartPoint is converted to model units like the snapped current point, so their
            // difference is a model distance.
            PointF ptStart = Controller.ConvertToModelCoordinates(StartPoint);
            SizeF originOffset = GetOriginOffset();

            // サイズを設定
            originOffset.Width = ptCurrent.X - ptStart.X - originOffset.Width;
            // The copy offset is the snapped cursor travel since the start minus the origin
            // offset.
            originOffset.Height = ptCurrent.Y - ptStart.Y - originOffset.Height;
            // The offset is floored to whole model units. Example: 12.7 becomes 12, and -0.2
            // becomes -1.
            originOffset.Width = (float)Math.Floor(originOffset.Width);
            originOffset.Height = (float)Math.Floor(originOffset.Height);

            // 名称情報を初期化
            SizeF nameOffset = SizeF.Empty;

            // ノード
            Node nodeOrg = null;

            // 添付データが一つである場合
            if (nodesMoving.Count == 1 && nodesMoving.First is PseudoGroup)
            {
                // 擬似グループ
                nodesMoving = this.GetGroupChildren((PseudoGroup)nodesMoving.First);
            }
            IComparer myComparer = new ParentZOrderComparer();
            // Nodes are sorted by parent Z order, so that renderNode[i] made in
            // CreateMoveUnitNodes matches nodesMoving[i].
            nodesMoving.Sort(myComparer);
            #region 二重配線戻し
             NodeCollection renderNode = null;
            bool boCopyControl = false;
            Dictionary<Node, Node> dictMovedOrg = new Dictionary<Node, Node>();
            //クローンの対象かを判定
            ArrayList movIxta = CreateMoveUnitNodes(nodesMoving, true, out renderNode, out boCopyControl, out dictMovedOrg);

            PointF ptMouse = new PointF();
            // goEmphasisNode stays null unless an emphasis slot exists and a base unit is copied
            // together with IO units.
            Node goEmphasisNode = null;
            if (null != this.QnXModel.EmphasisSlot)
            {
                QnXBitmap goSource = null;
                Node goBaseNode = null;
                bool boUnitNode = false;

                // The scan stops at the first bitmap that is neither a base unit nor an IO unit;
                // nodes that are not bitmaps are passed over.
                foreach (Node nodeWork in nodesMoving)
                {
                    goSource = nodeWork as QnXBitmap;
                    if (null != goSource)
                    {
                        if (goSource.UserObjectType == ObjectType.OBT_BASE_UNIT)
                        {
                            goBaseNode = nodeWork;
                        }
                        else
                        {
                            if (goSource.UserObjectType != ObjectType.OBT_IO_UNIT)
                            {
                                break;
                            }
                            boUnitNode = true;
                        }
                    }
                }
                // ベースユニットとユニットを合わせてコピーする場合は、ベースユニットを配置の基点とする
                if (boUnitNode && null != goBaseNode)
                {
                    goEmphasisNode = goBaseNode;
                    // The base unit's pin point is the reference point for aligning the group.
                    ptMouse = goEmphasisNode.PinPoint;
                }
            }
            #endregion
            #region 共通処理 COPPY&PASTEで使用する
            //重複配線をするために位置保証をクローン時に行っている。
            for (int i = 0, iMax = renderNode.Count; i < iMax; i++)
            {
                // The group alignment stops the loop once it succeeds; the clones placed up to
                // that point keep their offset positions.
                if (null != this.DownSelectNode && null != this.QnXModel.HighlightSlots && null != goEmphasisNode)
                {
                    UnitResult pParam = new UnitResult();
                    pParam.m_eMode = KindMode.TRUNDEDGECAR;
                    pParam.m_nSelectNodes = renderNode;
                    NodeCollection col = new NodeCollection();
                    col.Add(goEmphasisNode);
                    pParam.m_nInNodes = col;
                    pParam.m_pPointMouse = ptMouse;
                    pParam.m_bDragFlag = true;
                    this.UtilitiesManager.TrinityCommon(ref pParam);
                    if (pParam.m_bViewUpadateFlg)
                    {
                        //ハイライトする領域の更新処理
                        this.Controller.UpdateInfo.UpdateRefreshRect(this.WorkRect);
                    }
                    if (pParam.m_bFlag)
                    {
                        break;
                    }
                }

                // 移動されるノード
                nodeOrg = nodesMoving[i];

                // クローン
                Node newNode = renderNode[i];

                // 端点場所情報を取得
                nameOffset = ((IUnitIndependent)nodeOrg).GetPinPointOffset(MeasureUnits.Model);

                // 配線のコネクト位置を取得
                PointF connectPoint = nodeOrg.ConvertToModelCoordinates(new PointF(nameOffset.Width, nameOffset.Height));

                // 画面の移動先位置を取得（カーソル移動先に端点が移動するように、ここで設定する。
                connectPoint += originOffset;

                // 変形（拡大など）している対象が設置されている場合は、角度を加算する
                newNode.RotationAngle = newNode.RotationAngle + HandlesHitTesting.GetParentsRotation(nodeOrg);
                // The clone takes its original's parent flip state, and its rotation gains the
                // parents' rotation.
                newNode.FlipX = HandlesHitTesting.GetParentsFlipX(nodeOrg);
                newNode.FlipY = HandlesHitTesting.GetParentsFlipY(nodeOrg);
                ((IUnitIndependent)newNode).SetPinPoint(connectPoint, MeasureUnits.Model);
            }
            // The model's move-unit list now names the clones rather than the originals.
            this.QnXModel.MoveUnitNodes = movIxta;
            // 追加する
            this.QnXModel.BeginUpdate();
            // While a key-down group is active, the selection is set to the move set quietly
            // before connections are copied.
            if (this.m_bKeyDownEXE)
            {
                this.Controller.SelectionList.QuietMode = true;
                this.Controller.SelectionList.Clear();
                this.Controller.SelectionList.AddRange(NodesToMove);
                this.Controller.SelectionList.QuietMode = false;
            }

            NodeCollection ndsClone = new NodeCollection();
            // A copy of the selection is kept so it can be put back after the connection copy.
            ndsClone.AddRange(this.Controller.SelectionList);
            foreach (Node node in nodesMoving)
            {
                // When a secondary node is among the copied nodes, the selection is swapped for
                // the originals while connections are copied, and restored after.
                if (node is QnXBitmap && !((QnXBitmap)node).bIsMainNode)
                {
                    this.Controller.SelectionList.QuietMode = true;
                    this.Controller.SelectionList.Clear();
                    this.Controller.SelectionList.AddRange(nodesMoving);
                    break;
                }
            }

            // Connections are copied for each original against the clone set.
            foreach (Node n in nodesMoving)
            {
                // コンポジション情報の更新
                this.Controller.PreserveNodeConnections(n, renderNode);
            }
            // QuietMode still being on means the selection was swapped above, so it is restored
            // and QuietMode switched off.
            if (this.Controller.SelectionList.QuietMode)
            {
           
                this.Controller.SelectionList.Clear();
                this.Controller.SelectionList.AddRange(ndsClone);
                this.Controller.SelectionList.QuietMode = false;
            }
            
            GroupNodeCollection(renderNode);
            #region Node配置後の処理
            foreach (Node node in renderNode)
            {
                if (node is IBaseConnectorIF)
                {
                    IBaseConnectorIF line = (IBaseConnectorIF)node;
                    // A connector whose pair is hidden gets an infinite offset, and the pair's pin
                    // point is set again.
                    if (null != line && null != line.Pair && !line.Pair.Visible)
                    {
                        if (line is BaseOrthogonalConnector)
                        {

                            line.Offset = new SizeF(float.NegativeInfinity, float.NegativeInfinity);
                            ((IUnitIndependent)line.Pair).SetPinPoint(line.Pair.PinPointOffset.ToPointF(),
                                        MeasureUnits.Model);

                        }
                    }
                }
                #region 基本ユニット配線貼り付け対策
                if (node is QnXBitmap)
                {
                    SCUnit val = ((QnXBitmap)node).BizService.PartsAttributes.GetObject() as SCUnit;
                    if (null != val)
                    {
                        // A cloned unit that sat on a slot is moved to the cloned base unit when
                        // that base was copied too; otherwise its base and slot are reset to 0.
                        if (val.ObjectIDOfBaseUnit != 0)
                        {
                            QnXBitmap saveConnect = null;
                            // When several originals share the ID, the last one found is used.
                            foreach (Node nodeWork in dictMovedOrg.Keys)
                            {
                                if (nodeWork is QnXBitmap
                                    && ((QnXBitmap)nodeWork).BizService.PartsAttributes.GetObject().ObjectID == val.ObjectID)
                                {
                                    saveConnect = nodeWork as QnXBitmap;
                                }
                            }
                            if (null != saveConnect)
                            {
                                if (null != saveConnect.Slot &&
                                    null != saveConnect.Slot.Container)
                                {
                                    QnXBaseUnitBitmap goBase = (saveConnect.Slot.Container as QnXBaseUnitBitmap);
                                    // The slot index is taken on the original base unit, and the
                                    // same index is used on the pasted base unit.
                                    int iIndex = goBase.Slots.IndexOf(saveConnect.Slot);
                                    //スロット情報を変更するように仕様変更
                                    if (dictMovedOrg.ContainsKey(goBase))
                                    {
                                        //基本ユニットが貼り付けられている場合
                                        QnXBaseUnitBitmap goPasteBase = dictMovedOrg[goBase] as QnXBaseUnitBitmap;
                                        val.ObjectIDOfBaseUnit = goPasteBase.BizService.PartsAttributes.GetObject().ObjectID;
                                        // The pasted base unit's slot takes the cloned unit as its
                                        // first connection.
                                        goPasteBase.Slots[iIndex].Connections[0] = node;                                        
                                    }
                                    else
                                    {
                                        val.ObjectIDOfBaseUnit = 0;
                                        val.SlotNumber = 0;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            CollectionEx ndsAdjust = new NodeCollection(Controller.Model.Nodes, false);
            int iStart = 0;
            // AppendChildren reports how many clones were added, and their start index through
            // iStart.
            int iCount = QnXModel.AppendChildren(renderNode,out iStart);
            foreach(Node node in nodesMoving)
            {
                // Each original's connections are synchronized after the clones are added.
                QnXModel.LinkManager.SynchronizeNodeConnections(node);
            }
            if (iCount > 0)
            {
                BaseNodeCollection collection = new BaseNodeCollection();
                foreach (Node node in renderNode)
                {
                    // Two nodes, one of them a label, leave the label unselected.
                    if (2 != renderNode.Count || !(node is BaseText))
                    {
                        collection.Add(node);
                    }
                }
                this.Controller.SelectionList.Clear();
                this.Controller.SelectionList.AddRange(collection);
                QnXModel.QnXControlDiagram.UpdateSlotConnection(renderNode, false);
            }
            this.QnXModel.EndUpdate();
            #endregion
            #endregion

            #region MoveTool.CloneMoveNodesしたときの処理の一部

            ((BaseModel)this.Controller.Model).UserControlDiagram.AfterDragDropUnitPaste(dictMovedOrg);
            #endregion
        }

        /// <summary>
        /// 操作中ノードをグループ化し、Diagramに登録します。
        /// </summary>
        /// <param name="nodes">操作中ノードのコレクション。</param>
        protected override void GroupNodeCollection(NodeCollection nodes)
        {
            // ユーティルクラスで処理
            this.UtilitiesManager.GroupNodeCollection(nodes);

			// ControlDiagram.ProcessConnection...が利用する。
            ((QnXModel)Controller.Model).ConnectNodes.AddRange(nodes);
   
        } 

        /// <summary>
        /// Returns true and lists the moving connectors whose new position would break an existing
        /// connection; a single node and several nodes follow different rules.
        /// </summary>
        protected bool DisconnectNode(NodeCollection disconnectNodes)
        {
            bool retBool = false;
            // A single cable asks for a disconnect prompt unless both ends stay on the same
            // objects, whether the same way round or swapped.
            if(1 == base.NodesToMove.Count)
            {
                if (base.NodesToMove[0] is BaseText)
                {
                    return retBool;
                }
                if ((base.NodesToMove[0] as IBaseShapeIF).BizService == null)
                {
                    return retBool;
                }
                // Only a network cable can need the question when it moves alone.
                SCNetworkCable goCab = (base.NodesToMove[0] as IBaseShapeIF).BizService.PartsAttributes.GetObject() as SCNetworkCable;
                if (null == goCab)
                {
                    return retBool;
                }
                Node nodeTargetHead;
                Node nodeTargetTail;
                uint iObjTargetHead = 0;
                uint iObjSourceTail = 0;
                uint iObjTargetTail = 0;
                uint iObjSourceHead = 0;
                ObjectType goTargetHeadType = 0;
                ObjectType goSourceTailType = 0;
                ObjectType goTargetTailType = 0;
                ObjectType goSourceHeadType = 0;
                ConnectorBase conect = base.NodesToMove[0] as ConnectorBase;
                if (null == conect)
                {
                    return retBool;
                }
                // ToNode is taken as the head side and FromNode as the tail side, both for the old
                // ends here and the new ends below.
                nodeTargetHead = conect.ToNode as Node;
                nodeTargetTail = conect.FromNode as Node;
                // A cable that is not attached at both ends never asks.
                if (null == nodeTargetHead || null == nodeTargetTail)
                {
                    return retBool;
                }
                iObjTargetHead = ((IBaseShapeIF)nodeTargetHead).BizService.PartsAttributes.ObjectID;
                iObjSourceTail = ((IBaseShapeIF)nodeTargetTail).BizService.PartsAttributes.ObjectID;

                goTargetHeadType = ((IBaseShapeIF)nodeTargetHead).BizService.PartsAttributes.GetObject().ObjectType;
                goSourceTailType = ((IBaseShapeIF)nodeTargetTail).BizService.PartsAttributes.GetObject().ObjectType;
                // A missing candidate at either end means the cable leaves at least one port, so
                // it is listed.
                if (null == m_portHeadEndPointPossibleConnection || null == m_portTailEndPointPossibleConnection)
                {
                    disconnectNodes.Add(base.NodesToMove[0]);
                    retBool = true;
                    return retBool;
                }
				nodeTargetHead = m_portHeadEndPointPossibleConnection.Container;
                nodeTargetTail = m_portTailEndPointPossibleConnection.Container;
                if (null == nodeTargetHead || null == nodeTargetTail)
                {
                    disconnectNodes.Add(base.NodesToMove[0]);
                    retBool = true;
                    return retBool;
                }
                // iObjTargetTail holds the new head container's ID and iObjSourceHead the new tail
                // container's ID.
                iObjTargetTail = ((IBaseShapeIF)nodeTargetHead).BizService.PartsAttributes.ObjectID;
                iObjSourceHead = ((IBaseShapeIF)nodeTargetTail).BizService.PartsAttributes.ObjectID;

                goTargetTailType = ((IBaseShapeIF)nodeTargetHead).BizService.PartsAttributes.GetObject().ObjectType;
                goSourceHeadType = ((IBaseShapeIF)nodeTargetTail).BizService.PartsAttributes.GetObject().ObjectType;

                // An ID of 0 on any of the four ends lists the cable.
                if (0 == iObjTargetHead || 0 == iObjSourceTail || 0 == iObjTargetTail || 0 == iObjSourceHead)
                {
                    disconnectNodes.Add(base.NodesToMove[0]);
                    retBool = true;
                    return retBool;
                }

                BaseOrthogonalConnector goNowCable = base.NodesToMove[0] as BaseOrthogonalConnector;
                // A change of port tag on the head or tail end counts as a disconnect, except for
                // extension units.
                if (goTargetHeadType != ObjectType.OBT_UNIT_EX &&
                    goTargetTailType != ObjectType.OBT_UNIT_EX &&
                    goNowCable.PrevHeadConnectionPoint != null &&
                    goNowCable.NextHeadConnectionPoint != null &&
                    goNowCable.PrevHeadConnectionPoint.Tag != goNowCable.NextHeadConnectionPoint.Tag)
                {
                    disconnectNodes.Add(base.NodesToMove[0]);
                    retBool = true;
                    return retBool;
                }
                if (goSourceTailType != ObjectType.OBT_UNIT_EX &&
                    goSourceHeadType != ObjectType.OBT_UNIT_EX &&
                    goNowCable.PrevTailConnectionPoint != null &&
                    goNowCable.NextTailConnectionPoint != null &&
                    goNowCable.PrevTailConnectionPoint.Tag != goNowCable.NextTailConnectionPoint.Tag)
                {
                    disconnectNodes.Add(base.NodesToMove[0]);
                    retBool = true;
                    return retBool;
                }
                if (iObjTargetHead == iObjTargetTail && iObjSourceTail == iObjSourceHead)
                {
                    return retBool;
                }
                // Example: old head A and tail B, new head B and tail A, are the same two objects
                // swapped, so no question.
                if (iObjSourceTail == iObjTargetTail && iObjTargetHead == iObjSourceHead)
                {
                    return retBool;
                }

                // Any other change of objects lists the cable.
                disconnectNodes.Add(base.NodesToMove[0]);
                retBool = true;
                return retBool;
            }
            // For several nodes, a connector is listed when its tail, or else its head, leaves a
            // port owned by a node that is not moving.
            foreach (Node node in this.NodesToMove)
            {
                if (!(node is BaseText))
                {
                    IEndPointContainer val = node as IEndPointContainer;
                    if (null != val)
                    {
                        EndPoint tail = val.TailEndPoint;
                        if (!this.m_bCurrentPortTail && null != tail.Port
                            && !NodesToMove.Contains(tail.Port.Container)
                            && !NodesToMove.Contains(tail.Port.Container.Parent as Node)
                            )
                        {
                            if (node is IBaseConnectorIF)
                            {
                                disconnectNodes.Add(node);
                                retBool = true;
                                
                            }
                        }
                        else
                        {
                            EndPoint head = val.HeadEndPoint;
                            if (!this.m_bCurrentPortHead && null != head.Port
                                    && !NodesToMove.Contains(head.Port.Container)
                                    && !NodesToMove.Contains(head.Port.Container.Parent as Node)
                                )
                            {
                                if (node is IBaseConnectorIF)
                                {
                                    disconnectNodes.Add(node);
                                    retBool = true;
                                }
                            }
                        }
                    }
                }
            }
            return retBool;

        }

        /// <summary>
        /// Each node's link is added once, after the nodes given, unless it is already in the set.
        /// </summary>
        private NodeCollection AddLinkedNode(NodeCollection nodes)
        {
             NodeCollection retNodes = new NodeCollection();
             NodeCollection linkNodes = new NodeCollection();

             // Example: with [A, B], A linked to C and B linked to A, only C is added, giving [A,
             // B, C].
             foreach (Node node in nodes)
             {
                 QnXBitmap goBit = node as QnXBitmap;
                 if(null != goBit)
                 {
                     Node link = goBit.nodeLinkNode;
                     if (null != link)
                     {
                         bool boClone = CheckNodeAlreadyExist(nodes, link);
                         bool boAdd = CheckNodeAlreadyExist(linkNodes, link);

                         if (!boClone && !boAdd)
                         {
                             linkNodes.Add(link);
                         }
                     }
                 }
             }

             retNodes.AddRange(nodes);
             retNodes.AddRange(linkNodes);

             return retNodes;
        }

        /// <summary>
        /// Compares by reference and stops at the first match; an empty collection gives false.
        /// </summary>
        private bool CheckNodeAlreadyExist(NodeCollection nodes, Node addNode)
        {
            bool retBool = false;
            foreach (Node node in nodes)
            {
                if (node == addNode)
                {
                    retBool = true;
                    break;
                }
            }

            return retBool;
        }



        /// <summary>
        /// 二重配線を削除機能
        /// 枠選択等で配線ハイドロ可能性があるので追加している。
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        protected NodeCollection DeleteSubNode(NodeCollection nodes)
        {
            // Keeps nodes that are not bitmaps and bitmaps marked as main nodes, in their order;
            // secondary bitmaps are dropped.
            NodeCollection getNodes = new NodeCollection();
            foreach (Node node in nodes)
            {
                QnXBitmap goBit = node as QnXBitmap;
                if(null == goBit)
                {
                    getNodes.Add(node);
                    continue;
                }
                if(goBit.bIsMainNode)
                {
                    getNodes.Add(node);
                    continue;
                }
            }
            return getNodes;
        }


        /// <summary>
        /// チェットリーフ重複配線範囲確認
        /// </summary>
        protected void ProcessRedundantEnter(NodeCollection nodes)
        {
            // Acts only when the first node is a bitmap with a link; otherwise the move set from
            // earlier steps stands.
            QnXBitmap goBit = nodes.First as QnXBitmap;
            if(null == goBit)
            {
                return;
            }
            if(null == goBit.nodeLinkNode)
            {
                return;
            }
            //自分含めて扱いますので・・・・
            base.NodesToMove = GetAllowedNodes(this.QnXModel.TempNodeCollection);

            // The TryEnhanceRendering override in this class has an empty body, so nothing extra
            // is set up here.
            TryEnhanceRendering();

            RectangleF rect = RenderingHelper.GetBoundingRectangle(base.NodesToMove, MeasureUnits.Model, false);
            rect = this.Controller.ConvertFromModelToClientCoordinates(rect);
            base.WorkRect = Geometry.ConvertRectangle(rect);
        }

        /// <summary>
        /// 二重配線の強制的にZオーダーで上に来るようにする
        /// </summary>
        protected void ProcessRedundantMoveOrder()
        {
            // A secondary node is raised over its main node, and the main node ends one step below
            // it.
            NodeCollection col = this.Controller.SelectionList;
            // AddLinkedNode returns a new collection, so the selection itself is not changed.
            col = AddLinkedNode(col);
            foreach(Node node in col)
            {
                QnXBitmap goMove = node as QnXBitmap;
                QnXBitmap goPut = null;
                if (null != goMove && !goMove.bIsMainNode)
                {
                    goPut = goMove.nodeLinkNode as QnXBitmap;
                    // Example: a main node at Z 5 and its secondary at Z 3 become secondary 5 and
                    // main 4; nothing changes when the secondary is already higher.
                    if (goPut.ZOrder > goMove.ZOrder)
                    {
                        goMove.ZOrder = goPut.ZOrder;
                        goPut.ZOrder = goMove.ZOrder - 1;
                    }
                }

            }

        }




        /// <summary>
        /// 操作中ノードのビットマップを通常色で描画するよう設定します。
        /// </summary>
        private void SetBitmapColorOption()
        {
            // Colours are set only once for each rendering helper set, which is marked with this
            // tool's name as owner.
            if (null != this.m_RenderingHelpers &&
                this.m_RenderingHelpers.Count > 0 &&
                m_RenderingHelpers.Owner == null)
            {
                foreach (Node node in this.m_RenderingHelpers)
                {
                    if (node is QnXBitmap)
                    {
                        ((QnXBitmap)node).NormalColor = true;
                    }
                }
                // The tool's name as owner marks this helper set as done until a new set replaces
                // it.
                m_RenderingHelpers.Owner = Name;
            }

        }

        /// <summary>
        /// 描画の強化処理は行いません。
        /// </summary>
        protected override void TryEnhanceRendering()
        {
        }
    /// <summary>
    /// 2ポイントの最も近いポートを取得する
    /// </summary>
    /// <param name="endPointLocation">自身の座標</param>
    /// <param name="branch"></param>
    /// <param name="connectionPoint"></param>
    /// <param name="distance"></param>
    /// <returns></returns>
        private BaseConnectionPoint GetNearConnectedPoint(PointF endPointLocation, BaseOrthogonalConnector branch,
            ConnectionPoint connectionPoint, out float distance)
        {
            // 配線の移動後配線端末が接続していたポイント
            BaseConnectionPoint connectionPointNow = null;
            // A branch port wins only when it lies inside the container and is nearer than the
            // given port; when the head and tail distances are equal, null is returned.
            distance = float.MaxValue;

            // 自分のポートと並行しているポートを取得
            BaseConnectionPoint cp = branch.HeadEndPoint.Port as BaseConnectionPoint;
            // Both ends of the branch connector are tried as alternatives; a port that is not a
            // BaseConnectionPoint counts as missing.
            BaseConnectionPoint cp2 = branch.TailEndPoint.Port as BaseConnectionPoint;
            
            //取得ポート自体がなければゴミが入る
            PointF selectPos = connectionPoint == null ? new PointF(float.MaxValue, float.MaxValue) : UtilitiesManager.GetModelPosition(connectionPoint);

            //支線の片方のポート
            float fHeadDistance = float.MaxValue;
            //接続分岐線のケース
            if (null != cp)
            {
                // A branch port is considered only when the end point lies inside that port's
                // container.
                if (this.UtilitiesManager.IsInsideCurrentPointContainer(endPointLocation, cp))
                {
                    // 配線端末と、分岐線の位置を丸め込んだ数値でチェック
                    PointF cpPos = UtilitiesManager.GetModelPosition(cp);
                    // Both distances are rounded to whole units, ties away from zero, before they
                    // are compared; with no given port the comparison distance is huge, so any
                    // qualifying branch port wins.
                    float dSrcHead2CpHead = (float)Math.Round(Geometry.PointDistance(endPointLocation, selectPos),
                                    MidpointRounding.AwayFromZero);
                    float dSrcHead2CpHead2 = (float)Math.Round(Geometry.PointDistance(endPointLocation, cpPos),
                                    MidpointRounding.AwayFromZero);
                   
                    //今見てるポートが近ければ、ポートを設定
                    if (dSrcHead2CpHead > dSrcHead2CpHead2)
                    {
                        fHeadDistance = dSrcHead2CpHead2;    
                    }
                 }
            }

            //支線の片方のポート
            float fTailDistance = float.MaxValue;
            //接続分岐線のケース
            if (null != cp2)
            {
                if (this.UtilitiesManager.IsInsideCurrentPointContainer(endPointLocation, cp2))
                {
                    // 配線端末と、分岐線の位置を丸め込んだ数値でチェック
                    PointF cpPos = UtilitiesManager.GetModelPosition(cp2);
                    float dSrcHead2CpHead = (float)Math.Round(Geometry.PointDistance(endPointLocation, selectPos),
                                    MidpointRounding.AwayFromZero);
                    float dSrcHead2CpHead2 = (float)Math.Round(Geometry.PointDistance(endPointLocation, cpPos),
                                    MidpointRounding.AwayFromZero);

                    //今見てるポートが近ければ、ポートを設定
                    if (dSrcHead2CpHead > dSrcHead2CpHead2)
                    {
                        fTailDistance = dSrcHead2CpHead2;
                    }
                 }
            }

            #region 結果の調査処理

            // Example: head port at 4 and tail port at 6 return the head port with distance 4;
            // equal distances return null with the distance left at float.MaxValue.
            if (fHeadDistance < fTailDistance)
            {
                distance = fHeadDistance;
                connectionPointNow = cp;
            }
            else if (fHeadDistance > fTailDistance)
            {
                distance = fTailDistance;
                connectionPointNow = cp2;
            }
            #endregion

            return connectionPointNow;
        }

        /// <summary>
        /// 分岐の乗り換え元を定義する
        /// また、どちらが近いかによってコネクト端末の乗り換えかスタンダード端末の乗り換えが可能性によって
        /// OBJECTに情報が反映されてくる仕組み
        /// </summary>
        private void SetConnectionPointHighlight(IEndPointContainer endPointContainer, SizeF szCurrentOffset,
                                                 out ConnectionPoint comHeadTemp,out ConnectionPoint comTailTemp)
        {
            //移動端末の初期化ポイントを更新
            EndPoint headNet = null;
            headNet = (EndPoint)((PropertyContainer)endPointContainer.HeadEndPoint).Clone();
            // 配置場所によって情報が変わるので、クローンの位置を移動させる。
            headNet.Location += szCurrentOffset;
            // 端末ポートを端末移動可能性の場所から検索し、端末と接続出来る端末点を取得
            comHeadTemp = UtilitiesManager.GetConnectionPointAtPoint
                                            (headNet.Location, null);
            // The first moving node serves as the branch connector for both the current ports and
            // the alternatives.
            BaseOrthogonalConnector goBasic = NodesToMove.First as BaseOrthogonalConnector;

            //近い方のポートに配線する
            BaseConnectionPoint connectionPointNow = null;
            //最小の取得距離
            float fConnectMin = float.MaxValue;
            // With Ctrl held, rerouting to branch ports is skipped and only the ports directly at
            // each end are used.
            if (!IsPushingControlKey())
            {
                // GetPortPosCon sets m_bCurrentPortHead when the end stays on its present port,
                // and may change the head candidate.
                UtilitiesManager.GetPortPosCon(headNet.Location,
                    goBasic.HeadEndPoint.Port, ref m_bCurrentPortHead, ref comHeadTemp);

                if(!m_bCurrentPortHead)
                {
                    // The alternative branch port is looked for only when the head is not staying.
                    connectionPointNow = GetNearConnectedPoint(headNet.Location, goBasic, comHeadTemp,out fConnectMin);
                }
            }
            //移動端末の初期化ポイントを更新
            EndPoint tailNet = null;
            tailNet = (EndPoint)((PropertyContainer)endPointContainer.TailEndPoint).Clone();
            // 配置場所によって情報が変わるので、クローンの位置を移動させる。
            tailNet.Location += szCurrentOffset;
            comTailTemp = UtilitiesManager.GetConnectionPointAtPoint
                                            (tailNet.Location, null);
            //近い方のポートに配線する
            BaseConnectionPoint bcfTail = null;
            //最小の取得距離
            float fTailMin = float.MaxValue;
            if (!IsPushingControlKey())
            {
                UtilitiesManager.GetPortPosCon(tailNet.Location,
                    goBasic.TailEndPoint.Port, ref m_bCurrentPortTail, ref comTailTemp);

                if (!m_bCurrentPortTail)
                {
                    bcfTail = GetNearConnectedPoint(tailNet.Location, goBasic, comTailTemp,out fTailMin);
                }

            }
            //二つが違うポートならば接続シテいるポートが近いので、現時点のポイントを
            //近い方に合わせる
            if (UtilitiesManager.IsDifferPort(bcfTail, connectionPointNow))
            {
                // Example: head alternative at 3 and tail alternative at 5 make the head take its
                // alternative while the tail keeps its direct port; equal distances change
                // neither.
                if (fTailMin > fConnectMin)
                {
                    comHeadTemp = connectionPointNow;
                }
                else if (fTailMin < fConnectMin)
                {
                    comTailTemp = bcfTail;
                }
            }
            //同じポートならば変更点はないが双方のポートルートの取得がされていれば配線の乗り換えを行い接続する。
            else if (null != bcfTail && null != connectionPointNow)
            {
                // When both ends found the same alternative, both take it, and the same-port rule
                // below then separates them.
                comHeadTemp = connectionPointNow;
                comTailTemp = bcfTail;
            }
            else if (null != bcfTail)
            {
                comTailTemp = bcfTail;
            }
            else if(null != connectionPointNow)
            {
                comHeadTemp = connectionPointNow;
            }
            //反対側対策
            if (null != comHeadTemp && null != comTailTemp && comHeadTemp.Equals(comTailTemp))
            {
                // Both positions are transformed with the head port's container transforms, since
                // the two candidates compare equal.
                Matrix mtxHead = HandlesHitTesting.GetParentsTransformations((comHeadTemp as AnchoringPrimitive).Container, true);
                PointF[] npointHead = new PointF[] { ((AnchoringPrimitive)comHeadTemp).GetPosition() };
                mtxHead.TransformPoints(npointHead);

                PointF[] npointTail = new PointF[] { ((AnchoringPrimitive)comTailTemp).GetPosition() };
                mtxHead.TransformPoints(npointTail);

                // Both distances are rounded to one decimal place, ties away from zero. Example:
                // 2.46 gives 2.5 and 2.44 gives 2.4.
                double dHead2Tail = Geometry.PointDistance(headNet.Location,npointHead[0]);
                //丸め込む距離
                dHead2Tail = Math.Round(dHead2Tail, 1, MidpointRounding.AwayFromZero);
                double dTail2Head = Geometry.PointDistance(tailNet.Location, npointTail[0]);
                //丸め込む距離
                dTail2Head = Math.Round(dTail2Head, 1, MidpointRounding.AwayFromZero);
                // The nearer end keeps the shared port, and the other end searches again with that
                // port left out.
                if (dHead2Tail < dTail2Head)
                {
                    comTailTemp = ReSearchNearPoint(tailNet.Location, goBasic, comHeadTemp);
                }
                else if (dHead2Tail == dTail2Head)
                {
                    #region 距離が完全に同一の場合は左位置にある方を採用する。
                    PointF ptHead = UtilitiesManager.GetModelPosition(comHeadTemp);
                    PointF ptTail = UtilitiesManager.GetModelPosition(comTailTemp);
                    //Y位置が小さい方
                    if (ptHead.Y < ptTail.Y)
                    {
                        // When the head port's position is higher on the page, the tail keeps the
                        // port and the head searches again.
                        comHeadTemp = ReSearchNearPoint(headNet.Location, goBasic, comTailTemp);
                    }
                    else if (ptHead.Y == ptTail.Y)
                    {
                        //X位置が同じ場合（Portatlの配置になおかつ、Y位置が重複）
                        if (ptTail.X < ptHead.X || ptTail.X == ptHead.X)
                        {
                            // At the same height, a tail position left of or level with the head's
                            // makes the head search again.
                            comHeadTemp = ReSearchNearPoint(headNet.Location, goBasic, comTailTemp);
                        }
                        else
                        {
                            comTailTemp = ReSearchNearPoint(tailNet.Location, goBasic, comHeadTemp);
                        }
                    }
                    else
                    {
                        comTailTemp = ReSearchNearPoint(tailNet.Location, goBasic, comHeadTemp);
                    }
                    #endregion
                }
                else
                {
                    comHeadTemp = ReSearchNearPoint(headNet.Location, goBasic, comTailTemp);
                }
            }
        }
        /// <summary>
        /// 移動が終了した場合の後始末
        /// </summary>
        private void ProcessDragEnd()
        {
            // レンダリングを開始しない
            this.CanRender = false;

            // ドラッグを解除
            this.m_bDragging = false;

            if (this.InAction)
            {
                this.InAction = false;
                // The refresh area covers the work area and both port frames after a real move; a
                // click with no move updates the selection instead.
                if (this.Moved && CanMove() || (m_currentOffset.Width != 0) || (m_currentOffset.Height != 0))
                {

                    //ハイライトする領域の更新処理
                    this.Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
                    this.Controller.UpdateInfo.UpdateRefreshRect(m_rectHeadPC);
                    this.Controller.UpdateInfo.UpdateRefreshRect(m_rectTailPC);
                 }
                else if (!this.Moved && this.m_nodeAdded == null)
                {
                    // UpdateSelection with true handles a click without movement; a node added
                    // during the action skips it.
                    UpdateSelection(true);
                }

                if (m_bmpHelper != null)
                {
                    // The preview bitmap is disposed and its reference released.
                    m_bmpHelper.Dispose();
                    m_bmpHelper = null;
                }
                // Moved is reset only when an action was running.
                this.Moved = false;
            }
            // Snap is turned back on because drags of labels or linked units may have turned it
            // off.
            this.Controller.View.Grid.SnapToGrid = true; // ファンクッキー効果により、ドロップ完了後にスナップグリッドが無効となっているので、元に戻す

            // 周期WDTチェック情報をクリアする
            this.UtilitiesManager.ClearHightLigthPortsAndRectDisplayPC();

            // コネクトリーフの渡りを更新する
            this.UtilitiesManager.InitializeConnectionPoint();

        }

        /// <summary>
        /// 矢印ボタン（移動中可能？）
        /// </summary>
        /// <param name="bCanDo"></param>
        protected override void UpdateCursor(bool bCanDo)
        {
            // ドラッグ中は、無条件で矢印ボタンに変更するため、有効データのエリアに入ると矢印ボタンに切り替っていた
            if (!m_bDragging)
            {
                //CTRLキーを押された状態で移動不可の場合は移動ノードによってパレット追加がキャンセルされる。
                if(!bCanDo || !this.IsPushingControlKey() || 
                    (1 == this.NodesToMove.Count && this.NodesToMove.First is  BaseText))
                {
                    // During a drag this override never changes the cursor. Example: Ctrl held on
                    // a movable unit keeps the copy cursor, while Ctrl on a lone label still gets
                    // the base cursor.
                    base.UpdateCursor(bCanDo);
                }
            }
        }

        /// <summary>
        /// ポートの表示位置をUpdateWorkRectで更新したWorkRectに反映した場合と同様にして更新する
        /// </summary>
        /// <param name="port"></param>
        protected void UpdatePortRefreshRect(ConnectionPoint port, ref System.Drawing.Rectangle rectPortFrame)
        {
            // The base updates the frame rectangle; the port's refresh area from the utilities
            // class is then joined into WorkRect in client coordinates.
            base.UpdatePortRefreshRect(port, ref rectPortFrame);

            // 更新領域を更新
            if (null != port)
            {
                WorkRect = Geometry.UpdateRectWith(WorkRect,
                       Controller.ConvertFromModelToClientCoordinates(UtilitiesManager.GetPortRefreshRect(port)));
            }
        }

        /// <summary>
        /// モデルのエリアへシステムが移動するノードへの変更とプレビュー描画のレンダリングを要求された時のイベントを処理します。
        /// </summary>
        /// <param name="gfx">Graphics。</param>
        public override void Draw(Graphics gfx)
        {
            // 引数null
            if (gfx == null)
            {
                throw new ArgumentNullException();
            }

            // Colours are set before the base draws the helpers.
            SetBitmapColorOption();

            #region ベースの処理　変更無し
            base.Draw(gfx);
            if (this.Moved)
            {
                // 該当ユニットのハイライト
                HighlightUnit(gfx);
            }
            #endregion
        }
        /// <summary>
        /// スタイル調整
        /// </summary>
        /// <param name="node"></param>
        protected override void AlterStyle(Node node)
        {
            // The base style is applied first; then ports are drawn for every node except
            // secondary bitmaps.
            base.AlterStyle(node);
            QnXBitmap goBitmap = node as QnXBitmap;
            if (null == goBitmap)
            {
                node.DrawPorts = true;
            }
            else if (!goBitmap.bIsMainNode)
            {
                node.DrawPorts = false;
            }
            else
            {
                node.DrawPorts = true;
            }
            if (node is BaseBusLine)
            {
                // Only field networks, which are also bus lines, get their port line styles
                // changed.
                if (node is BaseFieldNetwork)
                {
                    foreach (ConnectionPoint com in node.Ports)
                    {
                        AlterLineStyle(com.LineStyle);
                    }
                }

            }

        }
        /// <summary>
        /// 強調対象によるハイライト処理行います。
        /// </summary>
        private void UpdateHighlightUnit()
        {
            if (!IsNeededUnitHighlight())
            {
                return;
            }


            Node moveUnitNode = null;

            // ドラッグ中か否かを判定
            bool bBundlePowerUnit = false;
            if (this.m_bDragging)
            {
                // Bundled power units are checked for only during an external drag.
                bBundlePowerUnit = UtilitiesManager.IsChecUnit(NodesToMove);
            }

            int iNodes = -1;
            ArrayList alNodes = new ArrayList();
            alNodes.Add(NodesToMove);
            UnitResult retResult = new UnitResult();
            retResult.m_eMode = KindMode.GETHAZARDUNIT;
            retResult.m_listNode = alNodes;
            m_UtilitiesManager.TrinityCommon(ref retResult);
            // m_iIndex is -1 when GETHAZARDUNIT finds nothing, which decides whether the bounds
            // are joined below.
            iNodes = retResult.m_iIndex;

            RectangleF rectBoundsWork = RectangleF.Empty;
            foreach (Node topNode in NodesToMove)
            {
                NodeCollection selectNode = null;
                retResult.m_eMode = KindMode.MOVEUNIT_DRAGOVER;
                retResult.m_nSelectNodes = NodesToMove;
                retResult.m_bFlag = false;
                m_UtilitiesManager.TrinityCommon(ref retResult);
                selectNode = retResult.m_nInNodes;
                // When power units are bundled, only bitmaps that are outside a module area, or
                // whose sub-info is 3, count toward the bounds.
                if (bBundlePowerUnit)
                {
                    QnXBitmap goBit = topNode as QnXBitmap;
                    if (null == goBit ||
                        (null != selectNode && 3 != (topNode as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo.ObjectSubInfo))
                    {
                        continue;
                    }
                }

                // Each node's rectangle uses its own size at its top-left corner transformed
                // through its parents.
                SizeF sizeWork = topNode.Size;
                Matrix mtxComponent = HandlesHitTesting.GetParentsTransformations(topNode, false);
                PointF[] npoints = new PointF[] { topNode.BoundingRectangle.Location };
                mtxComponent.TransformPoints(npoints);

                RectangleF rectWork = new RectangleF(npoints[0],sizeWork);
                // Example: with iNodes -1, nodes at (0, 0, 10, 10) and (20, 0, 10, 10) give (0, 0,
                // 30, 10); with any other index only the first counted rectangle is kept.
                if (rectBoundsWork == RectangleF.Empty)
                {
                    rectBoundsWork = rectWork;
                }
                else if (-1 == iNodes)
                {
                    rectBoundsWork = RectangleF.Union(rectBoundsWork, rectWork);
                }
            }
            // The bounds are shifted by the drag offset converted to model units.
            rectBoundsWork.Location += Controller.ConvertToModelCoordinates(
                this.GetCurrentOffset());

            // 移動用ノードを設定
            this.QnXModel.HighlightNode = moveUnitNode;

            this.QnXModel.MoveUnitNodeRect = rectBoundsWork;
        }

        /// <summary>
        /// Base units are never allocatable, other bitmaps follow their CanAllocate flag, and every
        /// other node is not allocatable.
        /// </summary>
        private bool NodeCanAllocate(Node node)
        { 
            bool ret = false;
            if (node is QnXBaseUnitBitmap)
            {
                ret = false;
            }
            else if (node is QnXBitmap)
            {
                ret = ((QnXBitmap)node).CanAllocate;
            }
            return ret;
        }

        /// <summary>
        /// 操作中ノード作成
        /// </summary>
        /// <param name="moveorcopyNodes">このノードコレクションからnodeMovementの派生を行ってその中から操作中ノードを生成します。</param>
        /// <returns>操作中ノードのうち、アドレス割り振り対象のノード。</returns>
        private ArrayList CreateMoveUnitNodes(NodeCollection moveorcopyNodes, bool bClone ,
            out NodeCollection allCloneNodes, out bool bCanAllocateOnly, out Dictionary<Node, Node> dictCloneNodes)
        {
            ArrayList retNode = new ArrayList();
            allCloneNodes = new NodeCollection();
            bCanAllocateOnly = true;
            dictCloneNodes = new Dictionary<Node, Node>();

            foreach(Node nOrganize in moveorcopyNodes)
            {
                // Each original is cloned once; the dictionary maps original to clone for slot
                // relinking after a paste.
                if(!dictCloneNodes.ContainsKey(nOrganize))
                {
                    Node nClone = nOrganize.Clone() as Node;
                    dictCloneNodes.Add(nOrganize,nClone);
                    // Extra parameters and label information are saved into each clone through the
                    // diagram.
                    this.QnXModel.QnXControlDiagram.SaveOtherPara(ref nClone);
                    this.QnXModel.QnXControlDiagram.SaveECADLabelInfo(ref nClone);
                    allCloneNodes.Add(nClone);
                }
            }
            CollectionEx colExWork = new NodeCollection(moveorcopyNodes, false);//コピー、移動先ノード
            IComparer myComparer = new ComparerParentNodeXCoordinateAsc();
            // Allocatable nodes are listed in ascending X order of their parents, using
            // ComparerParentNodeXCoordinateAsc.
            colExWork.Sort(myComparer);

            NodeCollection NodesCanAllocate = new NodeCollection();//アドレス振り対象が格納される（クローン前の配線端末とか除く）
            NodeCollection CloneNodesCanAllocate = new NodeCollection();//アドレス振り対象のクローンが格納される（クローン前の配線端末とか除く）

            foreach (Node node in colExWork)
            {
                if (NodeCanAllocate(node))
                {
                    NodesCanAllocate.Add(node);
                    // The clone list follows the sorted originals, so both lists line up index by
                    // index.
                    CloneNodesCanAllocate.Add(dictCloneNodes[node]);
                }
                else
                {
                    // One non-allocatable node makes bCanAllocateOnly false; an empty input leaves
                    // it true.
                    bCanAllocateOnly = false;
                }
            }
            if (bClone)
            {
                retNode.AddRange(CloneNodesCanAllocate);
            }
            else
            {
                retNode.AddRange(NodesCanAllocate);
            }

            return retNode;
        }

        private void HighlightUnit(Graphics gfx)
        {
        }

        /// <summary>
        /// ユニットのハイライトが必要かを判定します。
        /// </summary>
        /// <returns>ハイライトが必要な場合true。</returns>
        private bool IsNeededUnitHighlight()
        {
            bool ret = false;
            bool bCtrlKey = IsPushingControlKey();
            // With no move units there is nothing to highlight.
            if (this.QnXModel.MoveUnitNodes == null || this.QnXModel.MoveUnitNodes.Count == 0)
            {
                return ret;
            }

            int iIndex = -1;
            UnitResult pParam = new UnitResult();
            pParam.m_eMode = KindMode.GETHAZARDUNIT;
            pParam.m_listNode = this.QnXModel.MoveUnitNodes;
            m_UtilitiesManager.TrinityCommon(ref pParam);
            iIndex = pParam.m_iIndex;

            // No highlight for several units unless one of them is special; a special unit must
            // move alone or with siblings that share a parent.
            if (-1 == iIndex)
            {
                // Several ordinary units get no highlight.
                if (this.QnXModel.MoveUnitNodes.Count > 1)
                {
                    return ret;
                }
            }
            else
            {
                if (this.QnXModel.MoveUnitNodes.Count != 1)
                {
                    return ret;
                }
                // A special unit moved with other nodes needs them all to share its parent unless
                // a connector is among them. Example: a unit and its label under one parent pass;
                // nodes under two parents fail.
                if (base.NodesToMove.Count != 1)
                {
                    // 配線を含まない場合は、同じ親を持つノードのみで構成されているかを確認する
                    bool boConnector = false;
                    foreach (Node node in base.NodesToMove)
                    {
                        if (node is IBaseConnectorIF)
                        {
                            boConnector = true;
                            break;
                        }
                    }
                    if (!boConnector)
                    {
                        Node first = base.NodesToMove.First;
                        bool boSameParent = false;
                        foreach (Node node in base.NodesToMove)
                        {
                            if (node != first)
                            {
                                if (node.Parent != first.Parent)
                                {
                                    return ret;
                                }
                                boSameParent = true;
                            }
                        }
                        if (!boSameParent)
                        {
                            return ret;
                        }
                    }
                }
            }

            // With Ctrl held a highlight is always drawn; otherwise there must be at least one
            // allocatable unit in the model.
            if (bCtrlKey)
            {
                ret = true;
            }
            else
            {
                // The scan stops at the first allocatable node in the model.
                foreach (Node node in this.QnXModel.Nodes)
                {
                    if (NodeCanAllocate(node))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 移動分岐線の移動前後の接続先情報を設定します。
        /// </summary>
        private void SetMoveBranchInfo()
        {
            BaseConnectionPoint prevTail = null;
            BaseConnectionPoint prevHead = null;
            for (int i = 0; i < base.NodesToMove.Count; i++)
            {
                // Only orthogonal connectors in the move set get branch info, and the same next
                // ports are recorded on each of them.
                if (base.NodesToMove[i] is IEndPointContainer && base.NodesToMove[i] is BaseOrthogonalConnector)
                {
                    bool boSameTail = false;
                    bool boSameHead = false;
                    BaseOrthogonalConnector branch = base.NodesToMove[i] as BaseOrthogonalConnector;
                    prevTail = branch.TailEndPoint.Port as BaseConnectionPoint;
                    prevHead = branch.HeadEndPoint.Port as BaseConnectionPoint;
                    BaseConnectionPoint nextTail = this.m_portTailEndPointPossibleConnection as BaseConnectionPoint;
                    BaseConnectionPoint nextHead = this.m_portHeadEndPointPossibleConnection as BaseConnectionPoint;
                    // Ports that failed custom validation count as no next port.
                    if (null != nextTail && !nextTail.IsValidatedByCustom)
                    {
                        nextTail = null;
                    }
                    if (null != nextHead && !nextHead.IsValidatedByCustom)
                    {
                        nextHead = null;
                    }
                    // Each end is compared by container through IsEqualConnectPointContainer.
                    if (UtilitiesManager.IsEqualConnectPointContainer(prevTail, nextTail))
                    {
                        boSameTail = true;
                    }
                    if (UtilitiesManager.IsEqualConnectPointContainer(prevHead, nextHead))
                    {
                        boSameHead = true;
                    }
                    // IsEqualConnectObject is true only when both ends compare equal.
                    branch.IsEqualConnectObject = boSameTail && boSameHead;
                    branch.PrevTailConnectionPoint = prevTail;
                    branch.PrevHeadConnectionPoint = prevHead;
                    branch.NextTailConnectionPoint = nextTail;
                    branch.NextHeadConnectionPoint = nextHead;
                }
            }
        }

        /// <summary>
        /// Ctrlキーが押されているかを判定します。
        /// </summary>
        private bool IsPushingControlKey()
        {
            // Reads the keyboard state at the time of the call, not the modifiers carried by the
            // event being handled.
            return (Control.ModifierKeys & Keys.Control) == Keys.Control;
        }

        /// <summary>
        /// 接続可能なポートかを判定します。
        /// </summary>
        private bool CanConnect(ConnectionPoint cp)
        {
            // null and ports of any other type give false.
            return cp is BaseConnectionPoint;
        }

        /// <summary>
        /// 操作中に描画するノードを作成します。
        /// </summary>
        /// <param name="nodeOrg">元のノード。</param>
        /// <returns>描画用ノード。</returns>
        protected override Node CreateRenderNode(Node nodeOrg)
        {
            // Preview nodes are light-mode clones made by the utilities class.
            return UtilitiesManager.CloneWithLightMode(nodeOrg);
        }

        /// <summary>
        /// 編集領域の対象となるノード配下からユニットノードだけを抽出する
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private ArrayList CreateMoveUnitNodes(
            NodeCollection moveorcopyNodes, out bool bCanAllocateOnly)
        {
            // Works like the cloning overload but returns the original allocatable nodes and makes
            // no clones.
            ArrayList retNode = new ArrayList();
            bCanAllocateOnly = true;
            CollectionEx colExWork = new NodeCollection(moveorcopyNodes, false);//コピー、移動先ノード
            IComparer myComparer = new ComparerParentNodeXCoordinateAsc();
            colExWork.Sort(myComparer);
            foreach (Node node in colExWork)
            {
                if (NodeCanAllocate(node))
                {
                    retNode.Add(node);
                }
                else
                {
                    bCanAllocateOnly = false;
                }
            }

            return retNode;
        }
        #region 各モジュールエリア処理

        /// <summary>
        /// EXEモジュールの特殊配線チェックを行います。
        /// </summary>
        /// <param name="nodesEXE"> 操作中ユニット。</param>
        protected virtual void ProcessDragEnterToEXE(NodeCollection nodesEXE)
        {
            // Acts only when IsChecUnit accepts the set; otherwise NodesToMove stays as it was.
            if (UtilitiesManager.IsChecUnit(nodesEXE))
            {
                NodeCollection clone = new NodeCollection();
                clone.AddRange(nodesEXE);
                NodeCollection pairNodesTemp = new NodeCollection();
                foreach (Node node in nodesEXE)
                {
                    IBasePartsShapeIF partsShape = node as IBasePartsShapeIF;
                    if (null != partsShape && partsShape.Pair != null)
                    {
                        pairNodesTemp.Add(partsShape.Pair);
                    }
                }
                foreach (Node node in pairNodesTemp)
                {
                    // Pair nodes that are also in the set are removed from the copy.
                    if(clone.Contains(node))
                    {
                        clone.Remove(node);
                    }
                }
                // Pair nodes of EXE units are taken out of the drag set, so each pair is rendered
                // only once.
                base.NodesToMove = GetAllowedNodes(clone);

                TryEnhanceRendering();

                RectangleF rect = RenderingHelper.GetBoundingRectangle(base.NodesToMove, MeasureUnits.Model, false);
                rect = this.Controller.ConvertFromModelToClientCoordinates(rect);
                base.WorkRect = Geometry.ConvertRectangle(rect);
            }
        }
        #endregion
        /// <summary>
        /// ポイント周辺にある別のポートを検索する
        /// </summary>
        private ConnectionPoint ReSearchNearPoint(PointF endPointLocation, BaseOrthogonalConnector branch,
    ConnectionPoint excludePoint)
        {
            // The direct port at the point is looked for with the excluded port left out.
            ConnectionPoint connectionPointTemp = UtilitiesManager.GetConnectionPointAtPoint(endPointLocation, excludePoint);
            
            float fWorkDummy = float.MaxValue;
            BaseConnectionPoint selectPort = GetNearConnectedPoint(endPointLocation, branch, connectionPointTemp,out fWorkDummy);

            //分岐端末よりポートが近い
            float fMinPort = float.MaxValue;
            if (null != connectionPointTemp)
            {
                PointF selectPos = UtilitiesManager.GetModelPosition(connectionPointTemp);
                // Rounded to whole units, so the comparison with the rounded branch distance
                // matches.
                fMinPort = (float)Math.Round(Geometry.PointDistance(endPointLocation, selectPos));
            }

            // A branch port replaces the direct port when it is nearer, or when there is no direct
            // port, and it is never the port that is left out.
            if ((UtilitiesManager.IsDifferPort(selectPort, excludePoint) && 
                fMinPort > fWorkDummy) ||
                null != selectPort && null== connectionPointTemp && 
                UtilitiesManager.IsDifferPort(selectPort, excludePoint))
            {
                // Example: a direct port at 5 and a different branch port at 3 pick the branch
                // port; with no direct port, any branch port other than the excluded one is taken.
                connectionPointTemp = selectPort;
            }
            return connectionPointTemp;

        }
        #region 押した場合の対象が違う方にした方が。。。。。。。

        /// <summary>
        /// MouseDown時の擬似結線に影響を受ける何のための負荷なのかがわからない
        /// </summary>
        private void ProcessMouseDownInifinity(bool IsCtrlKeyDown)
        {
            // Widens the move set with every node found in the module area of the moving nodes and
            // records the result as the key-down set.
            BaseNodeCollection colVal = new BaseNodeCollection();

            bool boHit = false;
            bool boText = false;
            // With Ctrl and no key-down group yet, the saved set starts as a copy of the current
            // move set.
            if (IsCtrlKeyDown && !m_bKeyDownEXE)
            {
                m_KeyDownNodeCollection.Clear();
                m_KeyDownNodeCollection.AddRange(NodesToMove);
            }
            foreach (Node node in NodesToMove)
            {
                NodeCollection selectNode = null;
                ObjectType goType = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectType;
                // オレンジボタンが一つ押されている状態の時
                if (!IsCtrlKeyDown)
                {
                    // Without Ctrl, a node is considered only when its type is OBT_EXT_MODULE_EXE
                    // or CheckGroupUnit accepts it.
                    if (ObjectType.OBT_EXT_MODULE_EXE != goType && 
                        !UtilitiesManager.CheckGroupUnit(node, NodesToMove))
                    { 
                        continue;
                    }
                }
                // オレンジボタンが２つ以上押されている時
                else
                {
                    if (node is BaseText)
                    {
                        // With Ctrl, a label brings its pair; a lone label sets boText, which
                        // turns snapping back on when a module area is hit.
                        colVal.Add(((BaseText)node).Pair);
                        if (1 == NodesToMove.Count)
                        {
                            boText = true;
                        }
                    }
                }

                // 該当モジュールエリア取得                
                UnitResult retResult = new UnitResult();
                retResult.m_eMode = KindMode.MOVEUNIT_DRAGOVER;
                retResult.m_nSelectNodes = this.NodesToMove;
                retResult.m_bFlag = false;
                // The module-area call is made with the whole move set on every pass.
                UtilitiesManager.TrinityCommon(ref retResult);
                selectNode = retResult.m_nInNodes;

                // モジュールの範囲内のオブジェクトがあった場合はそれもすべて加えるがユニットが選ばれているときはそのままユニット状態
                if (null != selectNode)
                {
                    boHit = true;

                    if (boText)
                    {
                        this.Controller.View.Grid.SnapToGrid = true;
                    }

                    foreach (Node nodeSub in selectNode)
                    {
                        //移動ノードとダブっていないかを調査
                        if (!NodesToMove.Contains(nodeSub))
                        {
                            if (!colVal.Contains(nodeSub))
                            {
                                colVal.Add(nodeSub);
                            }
                        }
                    }
                }

            }

            // ヒットしていない場合、はじく
            if (!boHit)
            {
                return;
            }
            //問答無用でZ軸の前後を考慮するようにする
            if (null != colVal)
            {
                // Found nodes already in the move set are filtered out, and the rest are appended
                // after it.
                NodeCollection t = new NodeCollection();
                foreach (Node node in colVal)
                {
                    NodeCollection nsSub = new NodeCollection();
                    bool boAdd = false;
                    foreach (Node node2 in NodesToMove)
                    {
                        nsSub.Add(node2);
                        if (nsSub.Contains(node))
                        {
                            boAdd = true;
                            break;
                        }
                    }
                    if (boAdd)
                    {
                        continue;
                    }
                    t.Add(node);
                }
                colVal.Clear();
                colVal.AddRange(NodesToMove);
                colVal.AddRange(t.ToArray());
            }
            else
            {
                colVal.AddRange(NodesToMove);
            }
            IComparer myComparer = new SCObjectCompareUnit();
            // The combined set is sorted with SCObjectCompareUnit before it replaces the move set.
            colVal.Sort(myComparer);

            UtilitiesManager.ToOneDimenNoCollection(colVal);
            if (IsCtrlKeyDown)
            {
                m_bKeyDownEXE = true; 
            }
            else
            {
                // Without Ctrl, the flattened saved set is merged with the new nodes, adding only
                // those not yet in it.
                NodeCollection ndsTemp = UtilitiesManager.ToOneDimenNoCollection(m_KeyDownNodeCollection);
                BaseNodeCollection ndTarget = UtilitiesManager.ToOneDimenNoCollection(colVal);
                m_KeyDownNodeCollection.Clear();
                foreach (Node node in ndTarget)
                {
                    if (!ndsTemp.Contains(node))
                    {
                        ndsTemp.Add(node);
                    }
                }
                m_KeyDownNodeCollection.AddRange(ndsTemp);
            }
                this.NodesToMove.Clear();
                this.NodesToMove.AddRange(colVal);
                GetAllowedNodes(this.NodesToMove);
        }

        /// <summary>
        /// ユニットのハイライトの事前登録モードで,複数登録要求の対策
        /// </summary>
        private void ProcessMouseDownAllocatedUnit()
        {
            // Keeps each node in order; after a base unit with no selected slot come the first
            // connected node of each of its occupied slots.
            BaseNodeCollection trainsFor = new BaseNodeCollection();
            foreach (Node node in base.NodesToMove)
            {
                trainsFor.Add(node);
                if (node is QnXBaseUnitBitmap)
                {
                    QnXBaseUnitBitmap goBase = node as QnXBaseUnitBitmap;
                    //スロット印が未選択の状態の時
                    if(goBase.SelectedSlotIndex == -1)
                    {
                        foreach (BaseSlot goslot in goBase.Slots)
                        {
                            if (goslot.Connections.Count > 0)
                            {
                                Node goConnect = goslot.Connections[0] as Node;
                                trainsFor.Add(goConnect);
                            }
                        }
                    }
                }
            }
            this.NodesToMove.Clear();
            this.NodesToMove.AddRange(trainsFor);
            GetAllowedNodes(this.NodesToMove);
        }

        /// <summary>
        /// 現在のユニットをMouse位置に移動する。
        /// </summary>
        /// <remarks>
        /// 主に、DiagramDragDrop処理に使用する。
        /// </remarks>
        private bool MoveNodesCombo(NodeCollection nodesToMove,Node nodeBase, PointF ptTargetUnit,bool bCopy)
        {
            // Returns false when there are no moving nodes, an error is stored or there is no
            // emphasis slot, and also when no moving connector is an EXTEND_MELSEC_I network
            // cable.
            bool boRet = false;
            if (0 >= this.NodesToMove.Count ||
                (null != this.QnXModel.ErrorCode && 0 != this.QnXModel.ErrorCode.ErrorCode)
                || null == this.QnXModel.EmphasisSlot) //強調スロットがない
            {
                return boRet;
            }

            // 移動可否フラグ
            bool moveFlg = false;

            // 該当データが存在するかチェック
            foreach (Node node in nodesToMove)
            {
                // 分岐線である場合
                if (node is IBaseConnectorIF)
                {
                    SCNetworkCable netCable = ((IBaseConnectorIF)node).BizService.PartsAttributes.GetObject()
                                                as SCNetworkCable;
                    // 例外処理
                    if (netCable != null)
                    {
                        NetworkType type = netCable.NetworkType;
                        // CPU追加込ネットの場合
                        if (NetworkType.EXTEND_MELSEC_I == type)
                        {
                            moveFlg = true;
                        }
                    }
                }
            }
            if(!moveFlg)
            {
                return boRet;
            }
            this.QnXModel.BeginUpdate();
            // The selection is cleared here and refilled with all the given nodes at the end.
            this.Controller.SelectionList.Clear();
            SizeF szNode = new SizeF();
            PointF ptAnkor = new PointF();
            if (!bCopy)
            {
                // Without copy, the first node's object size is centred on the given point; with
                // copy, the base node's size is centred on its pin point.
                szNode = (nodesToMove.First as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectSize;
                ptAnkor = ptTargetUnit;
            }
            else
            {
                szNode = (nodeBase as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectSize;
                ptAnkor = nodeBase.PinPoint;
            }
            // Example: a node 40×20 anchored at (100, 50) has its top-left at (80, 40); every node
            // except the anchor is then moved by the slot offset.
            float fLeft = ptAnkor.X - szNode.Width / 2;
            float fTop = ptAnkor.Y - szNode.Height / 2;
            SizeF szworkTarget = new SizeF();
            // The given target point is replaced by the emphasis slot's position.
            ptTargetUnit = this.QnXModel.EmphasisSlot.GetPosition();

            PointF ptCurrent = this.Controller.ConvertFromModelToClientCoordinates(this.Controller.MouseLocation);
            NodeCollection nodesAtMouse = this.Controller.GetNodesAtPoint(Geometry.ConvertPoint(ptCurrent));
            QnXBaseUnitBitmap goBase = null;
            goBase = (this.QnXModel.EmphasisSlot.Container as QnXBaseUnitBitmap);
            if(null != goBase)
            {
                // The anchor becomes the top-left of the base unit that owns the emphasis slot,
                // taken from its pin point and object size.
                ptAnkor.X = goBase.PinPoint.X - goBase.BizService.PartsAttributes.SCObject.ObjectSize.Width / 2;
                ptAnkor.Y = goBase.PinPoint.Y - goBase.BizService.PartsAttributes.SCObject.ObjectSize.Height / 2;
            }

            // 移動後の相対位置を取得
            szworkTarget.Height = ptTargetUnit.Y + ptAnkor.Y - fTop;
            // Example: slot at (10, 5), base top-left (200, 100) and node top-left (150, 80) give
            // an offset of (60, 25).
            szworkTarget.Width = ptTargetUnit.X + ptAnkor.X - fLeft;

            // The anchor node, the first node or the base node when copying, is not translated.
            foreach(Node nodeMove in nodesToMove)
            {
                if (bCopy)
                {
                    if (nodeMove == nodeBase)
                    {
                        continue;
                    }
                }
                else
                {
                    if (nodeMove == nodesToMove.First)
                    {
                        continue;
                    }                
                }
                nodeMove.Translate(szworkTarget.Width, szworkTarget.Height);
            }
            
            this.Controller.SelectionList.AddRange(nodesToMove);
            this.QnXModel.EndUpdate();
            //更新領域の取得処理
            this.Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
            return true;
        }
        
        /// <summary>
        /// 現在のユニットをMouse位置に移動できるかを判定する。
        /// </summary>
        /// <remarks>
        /// 主に、DiagramDragDrop処理に使用する。
        /// </remarks>
        private bool MoveNodesComboCheck(NodeCollection nodesToMove, PointF ptTarget)
        {
            // Returns true, meaning no objection, when there is nothing to check: no moving nodes,
            // a stored error, no emphasis slot, or no EXTEND_MELSEC_I cable.
            bool boRet = true;
            if (0 >= this.NodesToMove.Count ||
                (null != this.QnXModel.ErrorCode && 0 != this.QnXModel.ErrorCode.ErrorCode)
                || null == this.QnXModel.EmphasisSlot) //強調スロットがない
            {
                return boRet;
            }

            // 移動可否フラグ
            bool moveFlg = false;

            // 該当データが存在するかチェック
            foreach (Node node in nodesToMove)
            {
                // 分岐線である場合
                if (node is IBaseConnectorIF)
                {
                    SCNetworkCable netCable = ((IBaseConnectorIF)node).BizService.PartsAttributes.GetObject()
                                                as SCNetworkCable;
                    // 例外処理
                    if (netCable != null)
                    {
                        NetworkType type = netCable.NetworkType;
                        // CPU追加込ネットの場合
                        if (NetworkType.EXTEND_MELSEC_I == type)
                        {
                            moveFlg = true;
                        }
                    }
                }
            }
            if (!moveFlg)
            {
                return boRet;
            }
            SizeF szNode = new SizeF();
            PointF ptAnkor = new PointF();
            szNode = (nodesToMove.First as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectSize;
            // Here the size is always the first node's, centred on the given point.
            ptAnkor = ptTarget;
            float fLeft = ptAnkor.X - szNode.Width / 2;
            float fTop = ptAnkor.Y - szNode.Height / 2;
            SizeF szworkTarget = new SizeF();
            ptTarget = this.QnXModel.EmphasisSlot.GetPosition();

            PointF ptCurrent = this.Controller.ConvertFromModelToClientCoordinates(this.Controller.MouseLocation);
            NodeCollection nodesAtMouse = this.Controller.GetNodesAtPoint(Geometry.ConvertPoint(ptCurrent));
            QnXBaseUnitBitmap goBase = null;
            goBase = (this.QnXModel.EmphasisSlot.Container as QnXBaseUnitBitmap);
            if (null != goBase)
            {
                ptAnkor.X = goBase.PinPoint.X - goBase.BizService.PartsAttributes.SCObject.ObjectSize.Width / 2;
                ptAnkor.Y = goBase.PinPoint.Y - goBase.BizService.PartsAttributes.SCObject.ObjectSize.Height / 2;
            }

            // 移動後の相対位置を取得
            szworkTarget.Height = ptTarget.Y + ptAnkor.Y - fTop;
            szworkTarget.Width = ptTarget.X + ptAnkor.X - fLeft;

            // Every node except the first must stay inside the model's logical size after the slot
            // offset; any node that would leave it gives false.
            SizeF szWork = QnXModel.LogicalSize;
            foreach (Node nodeMove in nodesToMove)
            {
                if (nodeMove != nodesToMove.First)
                {
                    // Example: a node whose left edge is 30, shifted by -40, would sit at -10 and
                    // gives false.
                    if (nodeMove.BoundingRectangle.Left + szworkTarget.Width < 0)
                    {
                        return false;
                    }
                    if (nodeMove.BoundingRectangle.Right + szworkTarget.Width > szWork.Width)
                    {
                        return false;
                    }
                    if (nodeMove.BoundingRectangle.Top + szworkTarget.Height < 0)
                    {
                        return false;
                    }
                    if (nodeMove.BoundingRectangle.Bottom + szworkTarget.Height > szWork.Height)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion
    }
}
