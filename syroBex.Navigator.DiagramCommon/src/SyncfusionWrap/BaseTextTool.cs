/*
 * Creates a text node from a rectangle the user drags on the diagram. ActivateTool clears the
 * pressed flag and sets InAction. The first ProcessMouseDown clears InAction before the base
 * handles the press and then sets the flag, which gates base mouse-move handling, drawing during
 * the drag and node creation in ProcessMouseUp. On a release after a real drag inside the model
 * and diagram, the model's parts factory builds the node from the tool name and it is appended to
 * the model.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;
using System.Windows.Forms;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// 図面ツールBaseクラス(テキスト)
    /// 図面および図面Toolで共有する機能を持ちます
    /// 共有機能
    /// ・図面ツール全般に共通する機能
    /// ・イベント処理
    ///   マウスが押下した時ノード追加
    /// </summary>
    public class BaseTextTool : TextTool
    {
        #region プロパティ
        /// <summary>
        /// True from the first mouse press after activation until the tool is activated again;
        /// until then the tool ignores dragging and drawing.
        /// </summary>
        private bool m_bAfterMouseDown;

        /// <summary>
        /// ドラッグアクション
        /// </summary>
        public bool AfterMouseDown
        {
            get { return m_bAfterMouseDown; }
            set { m_bAfterMouseDown = value; }
        }
        #endregion

        #region メンバ変数
        private BaseUtilities m_UtilitiesManager;
        #endregion

        #region プロパティ
        /// <summary>
        /// UtilitiesManager取得
        /// </summary>
        public BaseUtilities UtilitiesManager
        {
            // Taken from the model and cached the first time the model is a BaseModel. Until then
            // null is returned, and once cached the same instance is kept.
            get
            {
                BaseModel objModel = this.Controller.Model as BaseModel;

                if (objModel != null && m_UtilitiesManager == null)
                {
                    m_UtilitiesManager = objModel.UtilitiesManager;
                }
                return m_UtilitiesManager;
            }
        }
        #endregion

        #region パブリック関数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">Controller</param>
        /// <param name="toolName">ツール名</param>
        public BaseTextTool(DiagramController controller, string toolName)
            : base(controller, toolName)
        {
            // Name is then set to the tool name, which CreateNode passes to the parts factory to
            // choose what node to build; the same cross cursor is used while idle and during the
            // drag.
            if (controller == null || toolName == null)
            {
                throw new System.ArgumentNullException();
            }

            //カーソル設定
            this.ToolCursor = this.ActionCursor = Cursors.Cross;

            //ツール名設定
            this.Name = toolName;
        }

        /// <summary>
        /// ProcessMouseUpイベント
        /// </summary>
        /// <param name="evtArgs">MouseEventArgs</param>
        /// <returns>Tool</returns>
        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }

            //初期化
            CanRender = false;
            // A node is made only after a press handled by this tool, and InAction is cleared so
            // that the drag ends whatever happens below.
            if (InAction && m_bAfterMouseDown)
            {
                InAction = false;

                // A click without movement creates nothing and leaves nothing to refresh.
                if (CurrentPoint != StartPoint)
                {
                    RectangleF rectBounding = CreateNodeBoundingRect();

                    //矩形の範囲が図面範囲の中にある場合
                    if (UtilitiesManager.IsInsideOfModelAndDiagram(rectBounding, CurrentPoint, Controller))
                    {
                        //インスタンス作成
                        Node node = CreateNode(rectBounding);
                        // The node goes into a new collection so that AppendChildren adds it to
                        // the model in one call, and ActionComplete follows only after it is
                        // inserted.
                        if (node != null && CanInsert(node))
                        {
                            //ノードコレクションを作成
                            NodeCollection nodes = new NodeCollection();
                            int index = 0;

                            nodes.Add(node);
                            Controller.Model.AppendChildren(nodes, out index);
                            ActionComplete(node);
                        }
                    }
                    // The drag area is refreshed whether or not a node was inserted, so what was
                    // drawn during the drag is repainted.
                    Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
                }
            }
            // The cursor is reset, and null is returned on every release.
            CurrentCursor = ToolCursor;

            return null;
        }

        /// <summary>
        /// ProcessMouseMoveイベント
        /// </summary>
        /// <param name="evtArgs">MouseEventArgs</param>
        /// <returns>Tool</returns>
        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }

            Tool tool = this;

            // The base move handling runs only after a press. CurrentPoint and the cursor are
            // still updated on every move, so the cursor shows whether the pointer is inside the
            // model and diagram.
            if (m_bAfterMouseDown)
            {
                tool = base.ProcessMouseMove(evtArgs);
            }

            CurrentPoint = new Point(evtArgs.X, evtArgs.Y);

            bool blVisible = UtilitiesManager.IsInsideOfModelAndDiagram(CurrentPoint, Controller);

            //カーソル更新
            this.UpdateCursor(blVisible);

            return tool;
        }

        /// <summary>
        /// ActivateToolイベント
        /// </summary>
        public override void ActivateTool()
        {
            base.ActivateTool();
            // The view origin is stored at activation, the pressed flag is cleared and InAction is
            // set before any press.
            m_ptStartOrigin = Controller.View.Origin;
            m_bAfterMouseDown = false;
            InAction = true;

            return;
        }

        /// <summary>
        /// ProcessMouseDownイベント
        /// </summary>
        /// <param name="evtArgs">MouseEventArgs</param>
        /// <returns>Tool</returns>
        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }

            // On the first press after activation, InAction is cleared before the base handles the
            // press; later presses leave it as it is.
            if (m_bAfterMouseDown == false)
            {
                InAction = false;
            }

            Tool retTool = base.ProcessMouseDown(evtArgs);
            m_bAfterMouseDown = true;

            return retTool;
        }

        /// <summary>
        /// Drawイベント
        /// </summary>
        /// <param name="gfx">Graphics</param>
        public override void Draw(Graphics gfx)
        {
            if (gfx == null)
            {
                throw new System.ArgumentNullException();
            }

            //マウスダウンの後の場合かつ処理中の時
            if (m_bAfterMouseDown && InAction)
            {
                base.Draw(gfx);
            }
        }

        /// <summary>
        /// CreateNodeイベント
        /// </summary>
        /// <param name="rectBounding">矩形</param>
        /// <returns>Node</returns>
        protected override Node CreateNode(RectangleF rectBounding)
        {
            //インスタンス作成
            return (this.Controller.Model as BaseModel).PartsFactory.CreateTextOrEllipseNode(rectBounding, Name);
        }
        #endregion
    }
}
