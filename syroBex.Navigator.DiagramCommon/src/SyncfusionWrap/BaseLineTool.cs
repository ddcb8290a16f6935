/*
 * A line-drawing tool for the diagram: it follows a press, drag and release and, on release,
 * builds a line node between the two end points and appends it to the model. ActivateTool clears
 * the after-press flag and sets InAction. A press sets the flag, moves reach the base tool only
 * after that, and a release clears it. The utilities object is read from the model on first use
 * and kept. Snap-to-grid follows the rendering helper during a press and is switched back on at
 * release.
 */
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// LineTool
    /// </summary>
    public class BaseLineTool : LineTool
    {
        /// <summary>
        /// ユーティリティ管理オブジェクト参照。
        /// </summary>
        private BaseUtilities m_UtilitiesManager;

        #region プロパティ
        /// <summary>
        /// ユーティリティ管理オブジェクトプロパティ。
        /// </summary>
        public BaseUtilities UtilitiesManager
        {
            get
            {
                // Cached once the model is a BaseModel; later reads return the stored reference
                // without looking at the model again.
                BaseModel baseModel = Controller.Model as BaseModel;
                if (baseModel != null && m_UtilitiesManager == null)
                {
                    m_UtilitiesManager = baseModel.UtilitiesManager;
                }
                return m_UtilitiesManager;
            }
        }
        #endregion プロパティ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="controller">コントローラ。</param>
        /// <param name="toolName">ツール名。				</param>
        public BaseLineTool(DiagramController controller, string toolName)
            : base(controller, toolName)
        {
            // The base constructor has already run with these arguments before this check.
            if (controller == null || toolName == null)
            {
                throw new ArgumentNullException();
            }
            ToolCursor = ActionCursor = Cursors.Cross;
            Name = toolName;
        }

        /// <summary>
        /// MouseMove処理。
        /// </summary>
        /// <param name="evtArgs">MouseEventArgsオブジェクト。</param>
        /// <returns></returns>
        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            Tool tool = this;
            // Before a press, base move handling is skipped, so hovering starts no drag; only the
            // cursor updates.
            if (m_bAfterMouseDown)
            {
                tool = base.ProcessMouseMove(evtArgs);
            }

            CurrentPoint = new Point(evtArgs.X, evtArgs.Y);
            // The inside test decides the cursor on every move, before and during a drag.
            bool bResult = UtilitiesManager.IsInsideOfModelAndDiagram(CurrentPoint, Controller);
            UpdateCursor(bResult);

            return tool;
        }

        /// <summary>
        /// MouseDown処理。
        /// </summary>
        /// <param name="evtArgs">MouseEventArgsオブジェクト。</param>
        /// <returns></returns>
        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }
            // On the first press of a gesture, InAction is cleared before the base handles the
            // press, so the value set by ActivateTool does not carry into it.
            if (!m_bAfterMouseDown)
            {
                InAction = false;
            }
            if (RenderringHelper != null)
            {
                // During the drag, snapping follows the helper's move setting; the helper is cast
                // to IBaseShapeIF.
                Controller.View.Grid.SnapToGrid = (RenderringHelper as IBaseShapeIF).IsSnapToGridForMove;
            }
            Tool result;
            result = base.ProcessMouseDown(evtArgs);
            // Set after the base press, so later moves go to the base tool and Draw shows the
            // preview.
            m_bAfterMouseDown = true;
            return result;
        }
        /// <summary>
        /// MouseUpイベント処理。
        /// </summary>
        /// <param name="evtArgs">MouseEventArgsオブジェクト。</param>
        /// <returns></returns>
        public override Syncfusion.Windows.Forms.Diagram.Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }
            CanRender = false;
            if (InAction && m_bAfterMouseDown)
            {
                InAction = false;

                PointF ptStartPoint = this.GetEndPointLocation(TailPossibleConnection, GetStartPoint(false));
                PointF ptEndPoint = this.GetEndPointLocation(HeadPossibleConnection, CurrentPoint);

                // DiagramとModelの内側かどうか判定
                bool bReturn = UtilitiesManager.IsInsideOfModelAndDiagram(CurrentPoint, Controller);

                // A zero-length line is rejected; for example, a press and release both at (10,10)
                // give equal points and no node.
                if (ptStartPoint != ptEndPoint && bReturn)
                {
                    Node node = this.CreateNode(ptStartPoint, ptEndPoint);
                    if (node != null && CanInsert(node))
                    {
                        // The single node is wrapped in a collection so it can go through the
                        // model's collection append.
                        NodeCollection nodeCol = new NodeCollection();
                        nodeCol.Add(node);

                        int nCount = 0;
                        Controller.Model.AppendChildren(nodeCol, out nCount);
                    }
                }
                // The work area is refreshed whether or not a node was added.
                Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
            }

            // This reset runs on every release, so the next press begins a new gesture and
            // snapping is on again.
            m_bAfterMouseDown = false;
            CurrentCursor = ToolCursor;

            Controller.View.Grid.SnapToGrid = true;
            return null;
        }

        /// <summary>
        /// 操作開始処理を行います。
        /// </summary>
        public override void ActivateTool()
        {
            base.ActivateTool();
            m_bAfterMouseDown = false;
            InAction = true;
        }

        public override void Draw(Graphics gfx)
        {
            if (gfx == null)
            {
                throw new ArgumentNullException();
            }
            // The base preview is drawn only between a press and the release that clears InAction.
            if (m_bAfterMouseDown && InAction)
            {
                base.Draw(gfx);
            }
        }

        protected override Node CreateNode(PointF ptStart, PointF ptEnd)
        {
            // The model is cast to BaseModel, and its factory builds the line, which is given this
            // tool's name.
            return (Controller.Model as BaseModel).PartsFactory.CreateLineNode(ptStart, ptEnd, Name);
        }
        protected override ConnectionPoint CheckConnectionPossibility(PointF ptTest)
        {
            // Null is returned for every tested point, so this tool offers no connection point
            // anywhere.
            return null;
        }
    }


}
