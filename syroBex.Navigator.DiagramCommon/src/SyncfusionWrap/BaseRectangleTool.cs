/*
 * Lets the user drag out a rectangle and inserts a text or ellipse node that the model's parts
 * factory builds for that rectangle and the tool name. ActivateTool records the view origin and
 * arms the tool. The first mouse down sets the drag flag, moves reach the base rubber band only
 * after that, and mouse up appends the node when the rectangle has size and lies inside the model.
 * The drag flag is reset only by ActivateTool or the AfterMouseDown setter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    public class BaseRectangleTool : RectangleToolBase
    {
        /// <summary>
        /// Set by each mouse down and cleared only by ActivateTool or the public setter; mouse up
        /// leaves it set.
        /// </summary>
        private bool m_bAfterMouseDown;

        /// <summary>
        /// Stays null until the model is a BaseModel, then caches that model's utilities.
        /// </summary>
        private BaseUtilities m_UtilitiesManager;

        /// <summary>
        /// マウスを押下されるかどうかを取得、設定する
        /// </summary>
        public bool AfterMouseDown
        {
            get
            {
                return m_bAfterMouseDown;
            }
            set
            {
                m_bAfterMouseDown = value;
            }
        }
        /// <summary>
        /// ユーティリティクラスを取得する
        /// </summary>
        public BaseUtilities UtilitiesManager
        {
            get
            {
                BaseModel model = this.Controller.Model as BaseModel;
                if (model != null && m_UtilitiesManager == null)
                {
                    m_UtilitiesManager = model.UtilitiesManager;
                }
                return m_UtilitiesManager;
            }
        }

        // Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">コントローラクラス</param>
        /// <param name="toolName">ツール名称</param>
        public BaseRectangleTool(DiagramController controller, string toolName)
            : base(controller, toolName)
        {
            if ((controller == null) || (toolName == null))
            {
                throw new ArgumentNullException();
            }
            // The cross cursor is used both while idle and while dragging.
            ToolCursor = ActionCursor = Cursors.Cross;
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

            this.CanRender = false;
            // A node can be created only when the tool is in action after its own press.
            if (this.InAction && m_bAfterMouseDown)
            {
                this.InAction = false;
                // A click with no movement inserts nothing.
                if (CurrentPoint != StartPoint)
                {
                    RectangleF boundingRect = this.CreateNodeBoundingRect();

                    // The whole bounding rectangle, together with the current point, must lie
                    // inside the model and diagram.
                    if (UtilitiesManager.IsInsideOfModelAndDiagram(boundingRect, CurrentPoint, Controller))
                    {
                        Node node = CreateNode(boundingRect);
                        // A single-node collection is appended only when CanInsert accepts the
                        // node; the reported error level is ignored, and ActionComplete follows.
                        if ((node != null) && (CanInsert(node)))
                        {
                            NodeCollection nc = new NodeCollection();
                            nc.Add(node);
                            int nErrorLevel = 0;
                            Controller.Model.AppendChildren(nc, out nErrorLevel);
                            ActionComplete(node);
                        }

                        Controller.UpdateInfo.UpdateRefreshRect(this.WorkRect);
                    }
                }
            }
            // The cursor is reset to the tool cursor, and the method returns null whether or not a
            // node was added.
            this.CurrentCursor = this.ToolCursor;
            return null;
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

            Tool ret = this;
            // Before a press, moves only update the cursor; the base rubber band runs only during
            // a drag.
            if (m_bAfterMouseDown)
            {
                ret = base.ProcessMouseMove(evtArgs);
            }

            // CurrentPoint is set from the raw event after the base call, so the cursor check uses
            // the client position.
            this.CurrentPoint = new Point(evtArgs.X, evtArgs.Y);

            bool bInModel = UtilitiesManager.IsInsideOfModelAndDiagram(CurrentPoint, Controller);
            UpdateCursor(bInModel);

            return ret;
        }
        /// <summary>
        /// アクションを行う前の初期化
        /// <para>ツールをアクティブにする前にワーク変数を初期化し、ツールを選択できるようにする。</para>
        /// </summary>
        public override void ActivateTool()
        {
            base.ActivateTool();

            // The view origin is recorded when the tool is activated.
            m_ptStartOrigin = Controller.View.Origin;
            m_bAfterMouseDown = false;
            InAction = true;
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

            // Only the first press clears InAction before the base handler runs; later presses
            // leave it as it is.
            if (!m_bAfterMouseDown)
            {
                InAction = false;
            }

            Tool ret = base.ProcessMouseDown(evtArgs);

            m_bAfterMouseDown = true;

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
            // The preview is drawn only during a drag that is still in action.
            if (m_bAfterMouseDown && this.InAction)
            {
                base.Draw(gfx);
            }
        }
        /// <summary>
        /// 指定した設定を持つノードを新規で作成する
        /// </summary>
        /// <param name="rectBounding">四角形</param>
        /// <returns>ノード</returns>
        protected override Node CreateNode(RectangleF rectBounding)
        {
            // The cast throws InvalidCastException if the model is not a BaseModel.
            return ((BaseModel)this.Controller.Model).PartsFactory.CreateTextOrEllipseNode(rectBounding, Name);
        }
    }
}
