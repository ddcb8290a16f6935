/*
 * Resizes a diagram node through a light-mode clone of it and adds per-shape grid snapping,
 * aspect-ratio rules, bounds checks and a minimum size to the library's resize tool. On mouse down
 * the grid snap flag is taken from the shape. On each move the clone is resized from the snapped
 * mouse position. On mouse up the clone is first raised to its minimum size, the base tool then
 * finishes, snapping is switched back on and the clone is disposed. Abort and deactivation also
 * dispose the clone, and cloning and disposal both go through the utilities manager fetched lazily
 * from the model.
 */
using syroBex.Navigator.Config.Utility;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// 縮小拡大の操作用
    /// </summary>
    public class BaseResizeTool : ResizeTool
    {
        #region メンバ変数

        /// <summary>
        /// Cache for the model's utilities manager, filled on first access through
        /// UtilitiesManager.
        /// </summary>
        private BaseUtilities m_UtilitiesManager;

        #endregion
        /// <summary>
        /// フロートペインタの親クラスのマネージャにアクセスする
        /// </summary>
        public BaseUtilities UtilitiesManager
        {
            get
            {
                // Only a BaseModel supplies the manager; with any other model the getter returns
                // the cached value, null if never set, and RenderHelper and SCObjectDispose both
                // call through it.
                if (Controller.Model is BaseModel)
                {
                    if (m_UtilitiesManager == null)
                    {
                        m_UtilitiesManager = (Controller.Model as BaseModel).UtilitiesManager;
                    }
                }
                return m_UtilitiesManager;
            }
        }

        /// <summary>
        /// 図形の描写処理部分
        /// </summary>
        protected override Node RenderHelper
        {
            get
            {
                // The clone is built once per tool from the node being resized and reused for
                // every later move and for the minimum-size correction.
                if (m_nodeRenderingHelper == null)
                {
                    // 軽量モード対応
                    m_nodeRenderingHelper = UtilitiesManager.CloneWithLightMode(m_nodeResizing);
                    AlterStyle(m_nodeRenderingHelper);
                }
                return m_nodeRenderingHelper;
            }
        }

        #region 構築・消滅

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">このツールを管理するコントローラ</param>
        /// <param name="nodeResizing">リサイズ対象のノード</param>
        /// <param name="handleHit">どのポイントがマウスでつかまれたか。</param>
        /// <param name="toolPrevious">前回のツール</param>
        public BaseResizeTool(DiagramController controller, Node nodeResizing, BoxPosition handleHit, Tool toolPrevious) :
            base(controller, nodeResizing, handleHit, toolPrevious)
        {
            // This check runs only after the base constructor has already received the controller.
            if (controller == null)
            {
                throw new ArgumentNullException();
            }
        }
        #endregion


        #region メソッド
        /// <summary>
        /// マウスダウンでスナップする
        /// </summary>
        /// <param name="evtArgs"></param>
        /// <returns></returns>
        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }
            // マウスダウン時のスナップ制御
            // テキストはグリッドにはスナップさせない
            if (!(m_nodeResizing is BaseText))
            {
                // The grid flag follows the shape's move snapping setting; text nodes leave it as
                // it was. Every other node must implement IBaseShapeIF or the cast throws.
                Controller.View.Grid.SnapToGrid = ((IBaseShapeIF)m_nodeResizing).IsSnapToGridForMove;
            }
            return base.ProcessMouseDown(evtArgs);
        }

        /// <summary>
        /// マウスムーブでスナップ
        /// </summary>
        /// <param name="evtArgs"></param>
        /// <returns></returns>
        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }
            return base.ProcessMouseMove(evtArgs);
        }

        /// <summary>
        /// マウスアップ処理
        /// </summary>
        /// <param name="evtArgs"></param>
        /// <returns></returns>
        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // The minimum size and pin are applied to the helper before the base mouse-up handling
            // runs.
            AdjustMinimumSize();

            Tool ret = base.ProcessMouseUp(evtArgs);

            // Snapping is set back on whatever mouse down chose, so the next operation starts with
            // the grid active.
            Controller.View.Grid.SnapToGrid = true;

            // SCObject破棄対応
            SCObjectDispose();

            return ret;
        }

        /// <summary>
        /// アボートの処理を行う
        /// </summary>
        /// <returns></returns>
        public override Tool Abort()
        {
            // SCObject破棄対応
            SCObjectDispose();

            return base.Abort();
        }

        /// <summary>
        /// ツールを無効化する
        /// </summary>
        public override void DeactivateTool()
        {
            // SCObject破棄対応
            SCObjectDispose();
            // The helper is disposed before base deactivation. The field is not cleared, so mouse
            // up followed by deactivation passes the same helper to DisposeNodes twice.
            base.DeactivateTool();
        }

        /// <summary>
        /// アスペクト比を保持するか
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        protected override bool GetNodeAspectRatio(Node node)
        {
            if (node == null)
            {
                throw new ArgumentNullException();
            }
            // Text nodes always report false, so they resize freely.
            bool ret = false;

            if (!(node is BaseText))
            {
                // Keep always preserves the ratio; Corner does so only for corner handles, e.g.
                // BottomRight keeps it while MiddleRight does not; Free and any other value do
                // not.
                switch (((IBaseShapeIF)node).AspectRatio)
                {
                    case AspectRatioType.Keep:
                        ret = true;
                        break;
                    case AspectRatioType.Corner:
                        if (IsFromCorner())
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                        break;
                    case AspectRatioType.Free:
                    default:
                        ret = false;
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// リサイズが可能かどうかを判定する
        /// </summary>
        /// <returns></returns>
        protected override bool CanResize()
        {
            // The extra checks run only when the base tool already allows the resize.
            bool ret = base.CanResize();
            if (ret == true)
            {
                PointF ptCurrent = (PointF)CurrentPoint;
                // The test uses the nearest grid point, not the raw mouse position.
                ptCurrent = Controller.View.Grid.GetNearestGridPoint(ptCurrent);
                Size szParent = Controller.ParentControl.Size;
                RectangleF rcBound = m_nodeResizing.BoundingRectangle;
                // Rejects the resize if the node's right or bottom edge passes the model size, or
                // if the point lies outside 0..Width and 0..Height of the parent control; e.g.
                // with a parent 800 wide, a point at X 810 gives false.
                if (Controller.Model.Size.Width < (rcBound.X + rcBound.Width)
                    || Controller.Model.Size.Height < (rcBound.Y + rcBound.Height)
                    || ptCurrent.X < 0
                    || szParent.Width < ptCurrent.X
                    || ptCurrent.Y < 0
                    || szParent.Height < ptCurrent.Y)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 形の更新を行う
        /// </summary>
        protected override void UpdateHelperNode()
        {
            if (InAction)
            {
                // CanRender stays false unless the snapped point maps to a new model position.
                CanRender = false;
                PointF ptTransMouse = TransformMousePoint((PointF)CurrentPoint);

                PointF pfSmartSnap = SmartSnap(ptTransMouse, m_szMouseOffset);

                PointF ptModelCoordinate = Controller.ConvertToModelCoordinates(pfSmartSnap);

                // 移動を実行する
                if (ptModelCoordinate != m_ptPrevious)
                {
                    // Rounding to one decimal and then casting truncates, so 12.46 becomes 12.5
                    // and then 12, while 12.96 becomes 13.0 and then 13.
                    CurrentPoint = new Point(
                        (int)Math.Round(pfSmartSnap.X, 1, MidpointRounding.AwayFromZero),
                        (int)Math.Round(pfSmartSnap.Y, 1, MidpointRounding.AwayFromZero));
                    CanRender = true;

                    SizeF sizOffset = CalculateSizeOffset(ptTransMouse);
                    // Kept in model coordinates so the next move compares like with like.
                    m_ptPrevious = new PointF(ptModelCoordinate.X, ptModelCoordinate.Y);

                    sizOffset = ClipResize(sizOffset);

                    // A pseudo group that may not be resized gets an empty offset, so its size and
                    // pin stay unchanged while the work rectangle and cursor are still refreshed.
                    if (RenderHelper is PseudoGroup && AllowResize() == false)
                    {
                        sizOffset = SizeF.Empty;
                    }

                    if (sizOffset.IsEmpty == false)
                    {
                        AssignAspectRatio(ref sizOffset);
                        UpdateSizeAndPinPosition(RenderHelper, m_handleHit, sizOffset);
                    }
                    // The previous work rectangle is saved before it is recomputed.
                    WorkRectPrev = WorkRect;
                    UpdateWorkRect();
                    // Pseudo groups choose the cursor from AllowResize; other nodes from the
                    // bounds checks in CanResize.
                    if (RenderHelper is PseudoGroup)
                    {
                        UpdateCursor(AllowResize());
                    }
                    else
                    {
                        UpdateCursor(CanResize());
                    }
                }
            }
        }

        /// <summary>
        /// コーナーからのリサイズかどうか
        /// </summary>
        /// <returns></returns>
        protected bool IsFromCorner()
        {
            // Only the four corner handles count; edge-centre handles return false.
            return (m_handleHit == BoxPosition.TopLeft
                || m_handleHit == BoxPosition.TopRight
                || m_handleHit == BoxPosition.BottomLeft
                || m_handleHit == BoxPosition.BottomRight);
        }

        /// <summary>
        /// SCObjectの破棄処理
        /// </summary>
        protected virtual void SCObjectDispose()
        {
            if (m_nodeRenderingHelper != null)
            {
                // DisposeNodes takes a collection, so the single helper is wrapped in one.
                NodeCollection nodeCol = new NodeCollection();
                nodeCol.Add(m_nodeRenderingHelper);
                UtilitiesManager.DisposeNodes(nodeCol);
            }
        }

        /// <summary>
        /// サイズの調整を行う
        /// </summary>
        protected virtual void AdjustMinimumSize()
        {

            // Reading RenderHelper creates the clone if no move has created it yet.
            if (RenderHelper != null && CanResize() == true)
            {
                SizeF szMinimumSize = ((IBaseShapeIF)RenderHelper).MinimumSize;
                SizeF szPointOffset;
                // 描画サイズを求める
                SizeF szSize = ((IUnitIndependent)RenderHelper).GetSize(MeasureUnits.Pixel);
                // サイズ調整判定
                if (szSize.Width < szMinimumSize.Width || szSize.Height < szMinimumSize.Height)
                {
                    // サイズ調整
                    if (szSize.Width < szMinimumSize.Width)
                    {
                        // Each dimension is raised on its own: a 5x40 size with a 20x20 minimum
                        // becomes 20x40.
                        szSize.Width = szMinimumSize.Width;
                    }
                    if (szSize.Height < szMinimumSize.Height)
                    {
                        szSize.Height = szMinimumSize.Height;
                    }
                    // ピン位置調整
                    szPointOffset = new SizeF(szSize.Width / 2, szSize.Height / 2);
                    // The pin offset is half the corrected size, placing the pin at the centre,
                    // and the pin point is chosen so the edge opposite the grabbed handle stays
                    // put.
                    PointF ptAdjust = AdjustPinPoint(szPointOffset);
                    // パラメータ設定
                    ((IUnitIndependent)RenderHelper).SetSize(szSize, MeasureUnits.Pixel);
                    ((IUnitIndependent)RenderHelper).SetPinPoint(ptAdjust, MeasureUnits.Pixel);
                    ((IUnitIndependent)RenderHelper).SetPinPointOffset(szPointOffset, MeasureUnits.Pixel);
                }
            }
        }

        /// <summary>
        /// ピン位置を調整する
        /// </summary>
        /// <param name="szPointOffset"></param>
        protected virtual PointF AdjustPinPoint(SizeF szPointOffset)
        {
            PointF ptAdjust = PointF.Empty;
            // 移動元図形の確定位置を保持する
            RectangleF rcBound = ((IUnitIndependent)m_nodeResizing).GetBoundingRectangle(MeasureUnits.Pixel, false);

            // Example: with TopLeft grabbed, original bounds Right 200 and Bottom 180, and an
            // offset of 10x20, the pin becomes (190, 160), keeping the bottom-right corner fixed.
            // Edge handles share the branch of a neighbouring corner.
            switch (m_handleHit)
            {
                case BoxPosition.TopCenter:
                case BoxPosition.TopLeft:
                    ptAdjust.X = rcBound.Right - szPointOffset.Width;
                    ptAdjust.Y = rcBound.Bottom - szPointOffset.Height;
                    break;
                case BoxPosition.BottomLeft:
                case BoxPosition.MiddleLeft:
                    ptAdjust.X = rcBound.Right - szPointOffset.Width;
                    ptAdjust.Y = rcBound.Top + szPointOffset.Height;
                    break;
                case BoxPosition.BottomRight:
                case BoxPosition.BottomCenter:
                    ptAdjust.X = rcBound.Left + szPointOffset.Width;
                    ptAdjust.Y = rcBound.Top + szPointOffset.Height;
                    break;
                case BoxPosition.TopRight:
                case BoxPosition.MiddleRight:
                    ptAdjust.X = rcBound.Left + szPointOffset.Width;
                    ptAdjust.Y = rcBound.Bottom - szPointOffset.Height;
                    break;
            }

            // A handle not listed leaves the pin at (0, 0).
            return ptAdjust;
        }

        #endregion
    }
}
