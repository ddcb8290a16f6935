/*
 * Lets the user drag out an ellipse-type node on a Syncfusion diagram. It wraps the library's
 * ellipse tool so that drawing and node creation start only after this instance has seen a mouse
 * press. ActivateTool arms the tool with InAction set and the press flag cleared, and
 * ProcessMouseDown sets the flag. ProcessMouseMove and Draw pass work to the base only once the
 * flag is set. ProcessMouseUp builds the node from the model's parts factory, chosen by the tool
 * name. The node is added only if its bounds pass the utilities manager's
 * inside-of-model-and-diagram check.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// 楕円設定のマウスイベント部分（派生：Syncfusion.Windows.Forms.Diagram.EllipseTool）
    /// </summary>
    public class BaseEllipseTool : Syncfusion.Windows.Forms.Diagram.EllipseTool
    {
        #region member 変数

        /// <summary>
        /// Set by ProcessMouseDown and, within this class, cleared only by ActivateTool; the
        /// AfterMouseDown property can also change it. It gates base move handling, drawing and
        /// node creation, so a move or release with no earlier press on this tool creates nothing.
        /// </summary>
        private bool m_bAfterMouseDown = false;    // マウスダウン後を示すフラグ
        /// <summary>
        /// Filled lazily by the UtilitiesManager getter from the controller's model.
        /// </summary>
        private BaseUtilities m_UtilitiesManager = null ;
        #endregion member 変数

        #region プロパティー

        /// <summary>
        /// マウスダウン制御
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

        public BaseUtilities UtilitiesManager
        {
            get
            {
                // The cache is filled the first time the model is a BaseModel, and the stored
                // instance is returned after that. While the model is not a BaseModel and nothing
                // is cached, null is returned.
                BaseModel mModel = this.Controller.Model as BaseModel;
                if (mModel != null && m_UtilitiesManager == null)
                {
                    m_UtilitiesManager = mModel.UtilitiesManager;
                }
                return m_UtilitiesManager;
            }
        }

        #endregion プロパティー

        #region method

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="toolName">ツールの名称</param>
        /// <param name="controller">この DiagramController オブジェクトでこの EllipseTool は動作する</param>
        public BaseEllipseTool(Syncfusion.Windows.Forms.Diagram.DiagramController controller, string toolName)
            : base(controller , toolName)
        {
            // The base constructor has already run with these arguments before this check.
            if(controller == null || toolName == null )
                throw new ArgumentNullException() ;

            this.ToolCursor = this.ActionCursor = Cursors.Cross;
            // The name also selects the node kind, because CreateNode passes it to the parts
            // factory.
            this.Name = toolName;           //親クラス「Tool」のName
        }

        /// <summary>
        /// MouseUpメッセージ処理仮想関数定義
        /// </summary>
        /// <param name="evtArgs">MouseEventArgs</param>
        /// <returns>Tool</returns>
        public override Syncfusion.Windows.Forms.Diagram.Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
                throw new ArgumentNullException();
            CanRender = false; 
	        // Creation needs both an active drag and a press seen by this tool; otherwise only the
	        // cursor is reset. The flag is not cleared here, so it stays set after the release.
	        if (InAction && m_bAfterMouseDown)
            {
                InAction = false;

                // A click without movement, where the end point equals the start point, creates
                // nothing, so no zero-size ellipse is made.
                if ( CurrentPoint != StartPoint)
                {
                    RectangleF rectBounding = CreateNodeBoundingRect() ;
                    // Both the bounding rectangle and the release point must lie inside the model
                    // and diagram, as judged by the utilities manager.
                    if (UtilitiesManager.IsInsideOfModelAndDiagram(rectBounding, (PointF)CurrentPoint, Controller))
                    {
                        Syncfusion.Windows.Forms.Diagram.Node createdNode = CreateNode(rectBounding);
                        if (createdNode != null && CanInsert(createdNode))
                        {
                            // AppendChildren takes a collection, so the single node is wrapped in
                            // a one-element NodeCollection.
                            Syncfusion.Windows.Forms.Diagram.NodeCollection addNodeCol = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
                            addNodeCol.Add(createdNode);
                            int upperIndex = 0;
                            Controller.Model.AppendChildren(addNodeCol, out upperIndex);
                            ActionComplete(createdNode);
                        }
                        // Runs whenever the inside check passed, whether or not CanInsert accepted
                        // the node.
                        Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
                    }
                }
            }
            CurrentCursor = ToolCursor;
	        // Always returns null, whatever the outcome above.
	        return null;
        }

        /// <summary>
        /// ProcessMouseMove メッセージ処理仮想関数定義
        /// </summary>
        /// <param name="evtArgs">MouseEventArgs</param>
        /// <returns>Tool</returns>
        public override Syncfusion.Windows.Forms.Diagram.Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
                throw new ArgumentNullException();
            Syncfusion.Windows.Forms.Diagram.Tool ret = this;
            // Before a press, base move handling is skipped and this tool is returned. The current
            // point and the cursor are still updated, so the cursor shows whether the pointer is
            // over a valid area.
            if (m_bAfterMouseDown) ret = base.ProcessMouseMove(evtArgs);
            CurrentPoint = new Point(evtArgs.X, evtArgs.Y);
            bool isInside = UtilitiesManager.IsInsideOfModelAndDiagram(CurrentPoint, Controller);
            UpdateCursor(isInside);

            return ret;
        }

        /// <summary>
        /// ツールで定義された動作を開始する
        /// </summary>
        public override void ActivateTool()
        {
	        base.ActivateTool ();
	        // Stores the view origin at activation in the inherited m_ptStartOrigin field.
	        m_ptStartOrigin = this.Controller.View.Origin;
            m_bAfterMouseDown = false;
	        // InAction is already true before any press. ProcessMouseDown clears it first when no
	        // press has been seen, so the base handles that press as a fresh start.
	        InAction = true;
        }

        /// <summary>
        /// ProcessMouseDown メッセージ処理仮想関数定義
        /// </summary>
        /// <param name="evtArgs">MouseEventArgs</param>
        /// <returns>Tool</returns>
        public override Syncfusion.Windows.Forms.Diagram.Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
                throw new ArgumentNullException();
            //follwing line does make ProcessMouseDown work when inaction was not reset
            //when clicked in a empty space for the second time
	        if (!m_bAfterMouseDown) InAction = false;
            Syncfusion.Windows.Forms.Diagram.Tool ret = base.ProcessMouseDown (evtArgs);
            m_bAfterMouseDown = true;
	        return ret ;
        }

        /// <summary>
        /// EllipseTool を作るためのカーソルを描画する
        /// </summary>
        /// <param name="gfx">描画に使用する Graphics オブジェクト</param>
        public override void Draw(Graphics gfx)
        {
            if (gfx == null)
                throw new ArgumentNullException();
            // The outline is drawn only during a drag that began with a press on this tool.
            if ( m_bAfterMouseDown && InAction) base.Draw(gfx);
        }

        /// <summary>
        ///  名称（楕円）による楕円ノードの作成
        /// </summary>
        /// <param name="rectBounding">境界矩形長方形</param>
        /// <returns>楕円ノード</returns>
        protected override Syncfusion.Windows.Forms.Diagram.Node CreateNode(RectangleF rectBounding)
        {
            // The direct cast throws InvalidCastException if the model is not a BaseModel.
            BaseModel baseModel = (BaseModel)this.Controller.Model;
            return baseModel.PartsFactory.CreateTextOrEllipseNode(rectBounding, this.Name);
        }

        #endregion method
    }
}
