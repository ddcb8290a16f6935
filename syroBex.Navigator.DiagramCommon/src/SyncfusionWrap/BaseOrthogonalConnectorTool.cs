/*
 * Lets the user draw an orthogonal connector by pressing on one port and releasing on another,
 * then adds the resulting line node to the diagram model and attaches its ends to validated ports.
 * Mouse down records the tail port and runs a unit check against a temporary check node that the
 * model's parts factory builds on first use. Mouse move tracks the head port, grows the repaint
 * rectangle and updates the highlight rectangles. Mouse up either records a logical check error or
 * appends the node through CompleteAction and AddNode. Utilities, CheckManager and the check node
 * are cached on the tool, and Init clears the drag state and highlights after each release, on
 * activation and on abort.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    public class BaseOrthogonalConnectorTool : OrthogonalConnectorTool
    {
        /// <summary>
        /// Temporary connector node built from the tool name; it is the subject of every connection
        /// check and the template for created nodes. Init sets it to null so the next access
        /// rebuilds it.
        /// </summary>
        private Node m_NodeForConnectionCheck;
        private BaseUtilities m_Utilities;
        private IBaseCheckConnection m_CheckManager;
        /// <summary>
        /// Filled by AddMouseDownConnectNodes on mouse down and passed to AddMouseUpConnectNodes
        /// once the new node is appended.
        /// </summary>
        private IBaseConnectorIF m_MouseDownNode;
        /// <summary>
        /// Set on mouse up when the release lands on a BaseConnectionPoint while no tail port was
        /// captured; CompleteAction then adds the line instead of recording a logical check error.
        /// </summary>
        private bool m_bNoMessage;
        /// <summary>
        /// Stays null when the model is not a QnXModel, in which case the getter retries the cast
        /// on each access.
        /// </summary>
        private QnXModel m_qnXModel;

        /// <summary>
        /// 接続チェック用ノードを取得、設定する
        /// </summary>
        public Node NodeForConnectionCheck
        {
            get
            {
                // Built on first access after Init; the cable check runs only when the new node
                // implements IBaseShapeIF.
                if (m_NodeForConnectionCheck == null)
                {
                    // The cast throws InvalidCastException if the controller's model is not a
                    // BaseModel.
                    Node node = ((BaseModel)this.Controller.Model).PartsFactory.CreateTempConnectorNode( this.Name );
                    IBaseShapeIF shape = node as IBaseShapeIF;
                    if ( shape != null )
                    {
                        // 配線チェック
                        CheckManager.CheckCableConnection( node, false, false );
                    }

                    m_NodeForConnectionCheck = node;
                }
                return m_NodeForConnectionCheck;
            }
            set
            {
                m_NodeForConnectionCheck = value;
            }
        }
        /// <summary>
        /// ユーティリティを取得する
        /// </summary>
        public BaseUtilities Utilities
        {
            get
            {
                BaseModel model = this.Controller.Model as BaseModel;
                // Returns null until the model is a BaseModel; after that the first instance found
                // stays cached.
                if (model != null && m_Utilities == null)
                {
                    m_Utilities = model.UtilitiesManager;
                }
                return m_Utilities;
            }
        }
        /// <summary>
        /// チェックマネージャを取得する
        /// </summary>
        public IBaseCheckConnection CheckManager
        {
            get
            {
                BaseModel model = this.Controller.Model as BaseModel;
                // Same caching rule as Utilities: null until the model is a BaseModel, then fixed.
                if (model != null && m_CheckManager == null)
                {
                    m_CheckManager = model.CheckManager;
                }
                return m_CheckManager;
            }
        }

        private QnXModel QnXModel
        {
            get
            {
                if (m_qnXModel == null)
                {
                    m_qnXModel = this.Controller.Model as QnXModel;
                }
                return m_qnXModel;
            }
        }



        // Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">コントローラクラス</param>
        /// <param name="toolName">ツール名称</param>
        public BaseOrthogonalConnectorTool(DiagramController controller, string toolName)
            : base(controller)
        {
            // Both arguments are required, and the exception carries no parameter name.
            if ((controller == null) || (toolName == null))
            {
                throw new ArgumentNullException();
            }
            Name = toolName;
        }
        /// <summary>
        /// マウスアップ
        /// </summary>
        /// <param name="evtArgs">イベント変数</param>
        /// <returns>ツール</returns>
        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            this.CurrentPoint = new Point(evtArgs.X, evtArgs.Y);
            this.CanRender = false;
            // Only a release that follows this tool's own press can add a line; any other release
            // goes straight to Init and the base handler.
            if (this.InAction && m_bAfterMouseDown)
            {
                m_bAfterMouseDown = false;
                this.InAction = false;
                // Opens an update batch around the node append and the refresh rectangles; it is
                // closed by EndUpdate below.
                Controller.Model.BeginUpdate();

                m_bNoMessage = false;
                Point ptEnd = Controller.ConvertToModelCoordinates(CurrentPoint);

                // A release on a BaseConnectionPoint overrides the head tracked during mouse move;
                // any other port type leaves the tracked head unchanged.
                ConnectionPoint connPoint = Utilities.GetCurrentPortAtPoint(ptEnd);
                if (connPoint is BaseConnectionPoint)
                {
                    HeadPossibleConnection = connPoint;
                    if (TailPossibleConnection == null)
                    {
                        m_bNoMessage = true;
                    }
                }

                // Each end is resolved from its possible connection, with the recorded start point
                // or the release point as the fallback.
                PointF startPoint = GetEndPointLocation(TailPossibleConnection, GetStartPoint(false));
                PointF endPoint = GetEndPointLocation(HeadPossibleConnection, CurrentPoint);
                // When both ends resolve to the same point, nothing is added and no error is
                // recorded.
                if (!startPoint.Equals(endPoint))
                {
                    this.CompleteAction(startPoint, endPoint);

                    // The head and tail port rectangles are queued for repaint and reset to Empty,
                    // so the next drag starts without them.
                    if (!m_rectHeadPC.IsEmpty)
                    {
                        Controller.UpdateInfo.UpdateRefreshRect(m_rectHeadPC);
                        m_rectHeadPC = System.Drawing.Rectangle.Empty;
                    }
                    if (!m_rectTailPC.IsEmpty)
                    {
                        Controller.UpdateInfo.UpdateRefreshRect(m_rectTailPC);
                        m_rectTailPC = System.Drawing.Rectangle.Empty;
                    }
                }

                // WorkRect holds the area the preview covered during the drag, so repainting it
                // removes the rubber band.
                Controller.UpdateInfo.UpdateRefreshRect(this.WorkRect);
                Controller.Model.EndUpdate();
            }
            // Init runs on every mouse up, including releases with no preceding press.
            Init();
            return base.ProcessMouseUp(evtArgs);
        }
        /// <summary>
        /// マウスムーブ
        /// </summary>
        /// <param name="evtArgs">イベント変数</param>
        /// <returns>ツール</returns>
        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            this.CurrentPoint = new Point(evtArgs.X, evtArgs.Y);
            // Before a press, a pointer outside the model blanks CurrentPoint, shows the No cursor
            // and skips the port search. Once a drag is in progress, moves are tracked even
            // outside the model.
            if (Utilities.IsInsideOfModelAndDiagram(CurrentPoint, Controller) == false && m_bAfterMouseDown == false)
            {
                this.CurrentPoint = Point.Empty;
                this.CurrentCursor = Cursors.No;
                return this;
            }

            this.CanRender = false;
            // Besides finding the port under the pointer, this call refreshes the model's
            // highlight ports for the check node.
            ConnectionPoint checkedConnectionPoint = CheckConnectionPossibility();

            if (m_bAfterMouseDown)
            {
                // Both ends are converted to client coordinates, so workRect is in the same space
                // as WorkRectPrev when the two are compared.
                PointF startPoint = GetEndPointLocation(TailPossibleConnection, GetStartPoint(false));
                startPoint = Controller.ConvertFromModelToClientCoordinates(startPoint);
                PointF endPoint = GetEndPointLocation(HeadPossibleConnection, CurrentPoint);
                endPoint = Controller.ConvertFromModelToClientCoordinates(endPoint);

                // The candidate becomes the head only when IsAllDifferPort returns true for it
                // against the tail; otherwise the head is cleared, which also removes a head found
                // earlier in the drag.
                if (Utilities.IsAllDifferPort(TailPossibleConnection, checkedConnectionPoint))
                {
                    HeadPossibleConnection = checkedConnectionPoint;
                }
                else
                {
                    HeadPossibleConnection = null;
                }

                System.Drawing.Rectangle workRect = Geometry.ConvertRectangle(Geometry.CreateRect(startPoint, endPoint));
                // Rendering is requested only when the new rubber band rectangle differs from
                // WorkRectPrev; WorkRect is merged with it through Geometry.UpdateRectWith.
                if (workRect != this.WorkRectPrev)
                {
                    this.CanRender = true;
                    this.WorkRectPrev = this.WorkRect;
                    this.WorkRect = Geometry.UpdateRectWith(this.WorkRect, workRect);
                    this.UpdatePortRefreshRect(HeadPossibleConnection, ref m_rectHeadPC);
                    this.UpdatePortRefreshRect(TailPossibleConnection, ref m_rectTailPC);

                    UpdateHighLightPorts();
                }
            }
            else
            {
                // Before a press, every move sets InAction and tracks the hovered port. The
                // previous hover rectangle is merged into WorkRect before it is replaced, so the
                // old outline is repainted too.
                InAction = true;
                this.CanRender = true;
                this.WorkRectPrev = this.WorkRect;
                this.WorkRect = Geometry.UpdateRectWith(this.WorkRect, m_rectMouseOverPC);
                this.MouseOverPossibleConnection = checkedConnectionPoint;
                this.UpdatePortRefreshRect(this.MouseOverPossibleConnection, ref m_rectMouseOverPC);
                UpdateHighLightPorts();
            }
            SetCursor();

            return this;
        }
        /// <summary>
        /// マウスダウン
        /// </summary>
        /// <param name="evtArgs">イベント変数</param>
        /// <returns>ツール</returns>
        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // Snap-to-grid follows the check node's own setting while drawing; Init sets it back
            // to true.
            if (NodeForConnectionCheck != null)
            {
                this.Controller.View.Grid.SnapToGrid = ((IBasePartsShapeIF)NodeForConnectionCheck).IsSnapToGridForMove;
            }
            Tool ret = base.ProcessMouseDown(evtArgs);

            // Only the first press starts a drag. While m_bAfterMouseDown stays set, further
            // presses only reach the base handler.
            if (!m_bAfterMouseDown)
            {
                m_bAfterMouseDown = true;
                this.CanRender = false;
                this.WorkRectPrev = System.Drawing.Rectangle.Empty;
                this.WorkRect = System.Drawing.Rectangle.Empty;
                // StartPoint and CurrentPoint both take the client press position, so the preview
                // starts with zero length.
                Point ptStart = new Point(evtArgs.X, evtArgs.Y);
                StartPoint = ptStart;
                CurrentPoint = ptStart;
                Controller.Cursor = base.ActionCursor;

                // m_bAfterMouseDown is already true here, so CheckConnectionPossibility does not
                // reset the possible connections before the lookup.
                TailPossibleConnection = CheckConnectionPossibility();
                if (TailPossibleConnection is BaseConnectionPoint)
                {
                    // A unit check runs on the tail port alone, with no head.
                    CheckManager.CheckUnitConnection( NodeForConnectionCheck, (BaseConnectionPoint)TailPossibleConnection, null, false, false, null );
                }

                this.UpdatePortRefreshRect(this.TailPossibleConnection, ref m_rectTailPC);
                UpdateHighLightPorts();
                // Records which nodes are connected at press time so AddNode can pair them with
                // the new node.
                Utilities.AddMouseDownConnectNodes(NodeForConnectionCheck, ref m_MouseDownNode);
            }
            return ret;
        }
        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="gfx">グラフィッククラス</param>
        public override void Draw(Graphics gfx)
        {
            if (gfx == null)
            {
                throw new ArgumentNullException();
            }
            // Highlights are drawn first, under the line preview or the hover outline.
            HighlightPorts(gfx);
            // During a drag the base class draws the line preview; otherwise only the hovered port
            // is outlined.
            if (m_bAfterMouseDown && InAction)
            {
                base.Draw(gfx);
            }
            else
            {
                this.OutlineConnectionPoint(gfx, this.MouseOverPossibleConnection);
            }
        }
        /// <summary>
        /// アクションを行う前の初期化
        /// <para>ツールをアクティブにする前にワーク変数を初期化し、ツールを選択できるようにする。</para>
        /// </summary>
        public override void ActivateTool()
        {
            base.ActivateTool();
            Init();

            // Init clears InAction, so it is set again here; this lets hover tracking and
            // highlighting run before the first press.
            InAction = true;
        }
        /// <summary>
        /// ツールが無効になった時にワーク変数をクリアする。
        /// </summary>
        /// <returns>ツール</returns>
        public override Tool Abort()
        {
            Tool ret = base.Abort();
            Init();
            return ret;
        }
        /// <summary>
        /// コネクタのチェックを行う
        /// </summary>
        /// <returns>接続口</returns>
        protected override ConnectionPoint CheckConnectionPossibility()
        {
            // The getter rebuilds the node when it is unset, so this is null only when the factory
            // returned null.
            if (NodeForConnectionCheck == null)
            {
                return null;
            }
            // Before a press, tail, head and hover are reset on every call, so hover state never
            // carries over between moves.
            if (!m_bAfterMouseDown)
            {
                InitializePossibleConnection();
            }

            PointF ptCurrent = Controller.ConvertToModelCoordinates(CurrentPoint);
            // CurrentPoint is in client coordinates and is converted to model coordinates before
            // the port lookup.
            ConnectionPoint connPoint = Utilities.GetConnectionPointAtPoint(ptCurrent, null);

            Utilities.SetHighLightPorts(NodeForConnectionCheck);

            return connPoint;
        }
        /// <summary>
        /// 選択して周りにフレームを描く
        /// </summary>
        /// <param name="gfx">グラフィッククラス</param>
        /// <param name="Port">接続口</param>
        protected override void DrawFrameAroundPort(Graphics gfx, ConnectionPoint Port)
        {
            // The given port gets a frame only when the pointer is inside the model and the port
            // passed custom validation. Otherwise a BaseConnectionPoint tail keeps its frame.
            if ((Utilities.IsInsideOfModelAndDiagram(CurrentPoint, Controller) == true) &&
                (Port.IsValidatedByCustom))
            {
                this.WorkRect = Utilities.DrawFrameAroundPort(gfx, Port, WorkRect, Controller);
            }
            else if (TailPossibleConnection is BaseConnectionPoint)
            {
                this.WorkRect = Utilities.DrawFrameAroundPort(gfx, TailPossibleConnection, WorkRect, Controller);
            }
        }
        /// <summary>
        /// ノードの生成
        /// </summary>
        /// <param name="ptStart">始点</param>
        /// <param name="ptEnd">終点</param>
        /// <returns>ノード</returns>
        protected override Node CreateNode(PointF ptStart, PointF ptEnd)
        {
            // The points list is passed to the factory and not read afterwards.
            List<PointF> points = new List<PointF>();
            NodeCollection nodes = CreateNodes(ptStart, ptEnd, points);
            if (nodes == null)
            {
                // A null collection, including the case with no check node, is turned into an
                // exception here.
                throw new NullReferenceException();
            }

            Node node = nodes.First;

            // The node is styled as an unconnected line, with colour and dash taken from its
            // BizService and a width of 4 display units. The cast throws if the node is not an
            // IBaseShapeIF.
            ColorInfo info = ((IBaseShapeIF)node).BizService.GetNoConnectLineColor();

            node.LineStyle.MeasureUnit = MeasureUnits.Display;
            node.LineStyle.LineWidth = 4.0f;
            node.LineStyle.LineColor = info.Color;
            node.LineStyle.DashStyle = info.LineStyle;

            return node;
        }
        /// <summary>
        /// ライン描画を完了する
        /// </summary>
        /// <param name="ptStart">始点</param>
        /// <param name="ptEnd">終点</param>
        protected override void CompleteAction(PointF ptStart, PointF ptEnd)
        {
            // Coordinates are rounded to one decimal place, away from zero: 10.25 becomes 10.3,
            // -10.25 becomes -10.3, and 10.24 becomes 10.2.
            ptStart.X = (float)Math.Round(ptStart.X, 1, MidpointRounding.AwayFromZero);
            ptStart.Y = (float)Math.Round(ptStart.Y, 1, MidpointRounding.AwayFromZero);
            ptEnd.X = (float)Math.Round(ptEnd.X, 1, MidpointRounding.AwayFromZero);
            ptEnd.Y = (float)Math.Round(ptEnd.Y, 1, MidpointRounding.AwayFromZero);
            List<PointF> pts = new List<PointF>();
            pts.Add(ptStart);
            pts.Add(ptEnd);
            
            // Both rounded ends and the current pointer position are checked against the model and
            // diagram area.
            bool InModel = Utilities.IsInsideOfModelAndDiagram(pts, CurrentPoint, Controller);

            // Nothing is added or recorded unless boundary constraints are enabled and the line
            // lies inside.
            if (Controller.Model.BoundaryConstraintsEnabled && InModel)
            {
                // A BaseConnectionPoint head that failed custom validation produces a logical
                // check error for the check node, tail and head. A null, non-Base or validated
                // head, or a set m_bNoMessage, leads to AddNode instead.
                if (HeadPossibleConnection is BaseConnectionPoint && !HeadPossibleConnection.IsValidatedByCustom && !m_bNoMessage)
                {
                    CheckManager.SetLogicalCheckErrorData(NodeForConnectionCheck, TailPossibleConnection, HeadPossibleConnection);
                }
                else
                {
                    AddNode(ptStart, ptEnd);
                }
            }
        }
        /// <summary>
        /// ノードの生成
        /// </summary>
        /// <param name="ptStart">始点</param>
        /// <param name="ptEnd">終点</param>
        /// <param name="points">ポイントのリスト</param>
        /// <returns>ノードのコレクション</returns>
        protected virtual NodeCollection CreateNodes(PointF ptStart, PointF ptEnd, List<PointF> points)
        {
            // Without a check node the result is null, which CreateNode turns into an exception.
            if (NodeForConnectionCheck == null)
            {
                return null;
            }

            return ((BaseModel)this.Controller.Model).PartsFactory.CreateOrthogonalNode(ptStart, ptEnd, points, NodeForConnectionCheck);
        }
        /// <summary>
        /// モデルに図形を挿入する
        /// </summary>
        /// <param name="ptStart">始点</param>
        /// <param name="ptEnd">終点</param>
        protected virtual void AddNode(PointF ptStart, PointF ptEnd)
        {
            BaseModel model = ((BaseModel)Controller.Model);
            // This batch is nested inside the one opened in ProcessMouseUp; EndUpdate below closes
            // it.
            model.BeginUpdate();

            List<PointF> pts = new List<PointF>();
            // The parts factory is called directly here, so an override of CreateNodes does not
            // change what AddNode inserts.
            NodeCollection nodes = model.PartsFactory.CreateOrthogonalNode(ptStart, ptEnd, pts, NodeForConnectionCheck);

            if (nodes == null)
            {
                throw new NullReferenceException();
            }

            int nErrorLevel = 0;
            // The error level reported by AppendChildren is not inspected.
            Controller.Model.AppendChildren(nodes, out nErrorLevel);
            Node node = nodes.First;
            // Ends are attached only when the first node is an IEndPointContainer; the
            // IBaseConnectorIF casts below throw if it is not one.
            if (node is IEndPointContainer)
            {
                bool update = false;

                IEndPointContainer container = (IEndPointContainer)node;
                // Each end attaches only to a BaseConnectionPoint that passed custom validation:
                // the port is stored on the connector, and TryConnect is called with the matching
                // end point. Example: with a validated tail and a null head, only the tail end is
                // connected.
                if (HeadPossibleConnection is BaseConnectionPoint &&
                    HeadPossibleConnection.IsValidatedByCustom)
                {
                    ((IBaseConnectorIF)node).HeadPossibleConnection = HeadPossibleConnection;
                    HeadPossibleConnection.TryConnect(container.HeadEndPoint);
                    update = true;
                }

                if (TailPossibleConnection is BaseConnectionPoint &&
                    TailPossibleConnection.IsValidatedByCustom)
                {
                    ((IBaseConnectorIF)node).TailPossibleConnection = TailPossibleConnection;
                    TailPossibleConnection.TryConnect(container.TailEndPoint);
                    update = true;
                }

                // Z order is rearranged only when at least one end was attached and the model is a
                // QnXModel.
                if (update == true && QnXModel != null)
                {
                    // フレームノードを先頭に移動
                    QnXModel.QnXControlDiagram.ChangeAllNodeZOrder();
                }
            }
            Controller.Model.EndUpdate();

            // Pairs the nodes recorded at mouse down with the newly appended node.
            Utilities.AddMouseUpConnectNodes(node, m_MouseDownNode);
        }

        /// <summary>
        /// ハイライトするポートの情報を更新する
        /// </summary>
        protected virtual void UpdateHighLightPorts()
        {
            ArrayList connectPoints = ((BaseModel)this.Controller.Model).HighLightPorts;
            System.Drawing.Rectangle[] rectangle = ((BaseModel)this.Controller.Model).RectDisplayPC;
            // Points and rectangles are matched by index, so the update runs only when both hold
            // the same number of entries and that number is above zero.
            if (connectPoints != null && connectPoints.Count > 0 &&
                connectPoints.Count == rectangle.Length)
            {
                for (int i = 0; i < connectPoints.Count; i++)
                {
                    // Passing ref rectangle[i] lets UpdatePortRefreshRect write back into the
                    // model's own array.
                    UpdatePortRefreshRect((ConnectionPoint)connectPoints[i], ref rectangle[i]);
                }
            }
        }

        /// <summary>
        /// コネクタのカーソルを変更する
        /// </summary>
        protected virtual void SetCursor()
        {
            PointF point = CurrentPoint;
            // During a drag the cursor position follows the head port; otherwise it follows the
            // hovered port.
            if (m_bAfterMouseDown)
            {
                point = GetEndPointLocation(HeadPossibleConnection, point);
            }
            else
            {
                point = GetEndPointLocation(MouseOverPossibleConnection, point);
            }

            point = Controller.ConvertFromModelToClientCoordinates(point);
            bool bInModel = Utilities.IsInsideOfModelAndDiagram(point, Controller);
            // The cursor shows the in-diagram state when either the raw pointer or the resolved
            // port point is inside.
            bool bInDiagram = (Utilities.IsInsideOfModelAndDiagram(CurrentPoint, Controller) || bInModel);
            UpdateCursor(bInDiagram);

        }
        /// <summary>
        /// 初期化を行う
        /// </summary>
        protected virtual void Init()
        {
            InAction = false;
            // Clearing the check node makes the next access build a fresh one through the parts
            // factory.
            m_NodeForConnectionCheck = null;
            m_bAfterMouseDown = false;
            Utilities.ClearHightLigthPortsAndRectDisplayPC();
            Utilities.InitializeConnectionPoint();
            InitializePossibleConnection();
            // Restores the snap setting that ProcessMouseDown copied from the check node.
            Controller.View.Grid.SnapToGrid = true;
        }
        /// <summary>
        /// 初期化を行う
        /// </summary>
        protected virtual void InitializePossibleConnection()
        {
            TailPossibleConnection = null;
            HeadPossibleConnection = null;
            MouseOverPossibleConnection = null;
        }
        /// <summary>
        /// 接続口をハイライトする
        /// </summary>
        /// <param name="gfx">グラフィッククラス</param>
        protected virtual void HighlightPorts(Graphics gfx)
        {
            // When the pointer is outside the model, no highlights are drawn.
            if (Utilities.IsInsideOfModelAndDiagram(CurrentPoint, Controller) == false)
            {
                return;
            }

            // HighLightPorts is filled by SetHighLightPorts during CheckConnectionPossibility.
            foreach (ConnectionPoint p in ((BaseModel)this.Controller.Model).HighLightPorts)
            {
                if (p != null)
                {
                    bool mouseOver = Utilities.IsAllDifferPort(p, this.MouseOverPossibleConnection);
                    bool tail = Utilities.IsAllDifferPort(p, TailPossibleConnection);
                    bool head = Utilities.IsAllDifferPort(p, HeadPossibleConnection);

                    // A port is framed here only when IsAllDifferPort returns true against each of
                    // the hovered, tail and head ports.
                    if (mouseOver && tail && head)
                    {
                        Utilities.DrawFrameHighLightAroundPort(gfx, p, ToolDefine.AROUNDPORT_LINE_COLOR);
                    }
                }
            }
        }
    }
}
