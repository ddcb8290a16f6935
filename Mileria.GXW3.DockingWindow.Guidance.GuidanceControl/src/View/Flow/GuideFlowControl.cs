/*
 * Shows guide-flow data as a vertical stack of procedure groups in a Syncfusion diagram that fills
 * this user control. Update clears the model and builds one ProcedureGroup per group record, each
 * placed below the previous one. It then calls AdjustControls, which stretches every group to the
 * control width and sets the model's logical size to the stack height. A size change is handled on
 * a worker thread that waits while the left mouse button is held and then runs the relayout on the
 * UI thread. Arrow and page keys move the vertical scroll bar directly, mouse moves drive a
 * tooltip and the cursor over label nodes, and a change of active node scrolls that node into
 * view.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow
{
    /// <summary>
    /// ガイドフロー画面
    /// </summary>
    public partial class GuideFlowControl : UserControl
    {
        /// <summary>
        /// 焦点をセットするのに必要です。
        /// </summary>
        /// <param name="hWnd">ハンドル</param>
        /// <returns>ハンドル</returns>
        [DllImport("USER32.dll")]
        internal static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// One tooltip is shared by every mouse move, and its Active flag is the only state kept
        /// between moves. It is turned off whenever the pointer is not over a visible label node,
        /// and text is set only while it is inactive, so the text is set once for each entry onto a
        /// shortened label.
        /// </summary>
        private ToolTip m_toolTip = new ToolTip();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GuideFlowControl()
        {
            // The designer creates the diagram with Model set to null and creates the model
            // separately, so nothing below may touch diagram.Model before the next assignment.
            InitializeComponent();

            // The model has to be attached before Initialize so that the diagram initializes
            // against it.
            diagram.Model = Model;
            diagram.Initialize();

            // This is a static property, so the setting applies to every Syncfusion scroll control
            // in the process, not just this diagram.
            Syncfusion.Windows.Forms.ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
            Model.BridgeManager.Stop();
            // With history disabled, the repeated clearing and rebuilding in Update records no
            // undo entries.
            Model.HistoryManager.Enabled = false;
            diagram.AllowDrop = false;
            diagram.DefaultContextMenuEnabled = false;
            Model.BoundaryConstraintsEnabled = false;
            Model.EnableSelectionListSubstitute = false;
            diagram.AutoScrolling = System.Windows.Forms.ScrollBars.Both;
            diagram.SmoothMouseWheelScrolling = false;
            diagram.MouseWheelScrollLines = 6; // 6行でスクロール
            diagram.View.BackgroundColor = Model.BackgroundStyle.Color;
            Model.LineStyle.LineWidth = 0f;
            Model.RenderingStyle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Model.RenderingStyle.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // The grid spacing follows the layout constants, but the grid is hidden and snapping
            // is off, so the spacing only matters if the grid is switched back on.
            diagram.View.Grid.HorizontalSpacing = SyncFusion.LayoutConstants.GridWidth;
            diagram.View.Grid.VerticalSpacing = SyncFusion.LayoutConstants.GridHeight;
            diagram.View.Grid.Visible = false;
            diagram.View.Grid.SnapToGrid = false;
            (diagram.Controller.GetTool("SelectTool") as GuideFlowSelectTool).ActiveNodeChanged += selectTool_ActiveNodeChanged;
            // These handlers are attached only after Initialize, so setup work in the constructor
            // does not run them.
            this.diagram.MouseMove += new System.Windows.Forms.MouseEventHandler(this.diagram_MouseMove);
            this.diagram.KeyDown += new System.Windows.Forms.KeyEventHandler(this.diagram_KeyDown);
            this.diagram.SizeChanged += new System.EventHandler(this.diagram_SizeChanged);
        }

        /// <summary>
        /// Holds the single deferred-resize worker, so at most one relayout is pending at a time.
        /// </summary>
        System.Threading.Thread resizeThread;

        /// <summary>
        /// コントローレのリサイズ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        void diagram_SizeChanged(object sender, EventArgs e)
        {
            // While a worker is still alive, further SizeChanged events are dropped. The pending
            // worker then lays out with whatever size the control has when it finishes waiting, so
            // a drag that fires many events causes one relayout.
            if (resizeThread == null || !resizeThread.IsAlive)
            {
                resizeThread = new System.Threading.Thread(() =>
                {

                    // The loop waits in 10 ms steps, up to 500 times (about 5 seconds), while the
                    // left button is down. It stops at once when the button is released, and after
                    // the limit it lays out anyway.
                    for (int i = 0; i < 500; i++)
                    {
                        if ((System.Windows.Forms.Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(10);
                    }
                    // Called from the worker thread, InvokeRequired is normally true, so OnResize
                    // is marshalled to the thread that owns the control.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            OnResize();
                        }));
                    }
                    else
                    {
                        OnResize();
                    }
                });
                resizeThread.Start();
            }
        }

        void OnResize()
        {
            // With no nodes there is nothing to lay out, and the model's logical size is left as
            // it is.
            if (Model.Nodes.IsEmpty)
            {
                return;
            }
            // Begin/EndUpdateDiagram batch all the repositioning into one update, and UpdateView
            // then repaints once.
            diagram.BeginUpdateDiagram();
            AdjustControls();
            diagram.EndUpdateDiagram();
            diagram.UpdateView();
        }

        private void AdjustControls()
        {
            // The control width is clamped to LayoutConstants.ControlMinimumWidth. For example, if
            // that minimum were 300 and the control were 250 wide, groups would be laid out for
            // 300 and a horizontal scroll would be needed.
            float width = this.Size.Width > LayoutConstants.ControlMinimumWidth ? this.Size.Width : LayoutConstants.ControlMinimumWidth;
            float xInit = LayoutConstants.InitialGroupPosition.X;
            float yInit = LayoutConstants.InitialGroupPosition.Y;
            float xCurrent = xInit;
            float yCurrent = yInit;
            Node currentGroup = null;
            // Nodes are visited in model order, and only ProcedureGroup nodes are moved. Each one
            // is cast to ResizeGroupControl, so every ProcedureGroup must be one. Each group's
            // width is the clamped width minus the system vertical scroll bar width, so the groups
            // do not run under the scroll bar.
            foreach (Node node in Model.Nodes)
            {
                if (node is ProcedureGroup)
                {
                    if (currentGroup != null)
                    {
                        // The next top is read from the previous group's RectBottom after that
                        // group was repositioned, so any height change from Reposition moves every
                        // group below it.
                        yCurrent = ((SyncFusion.ResizeGroupControl)currentGroup).RectBottom + LayoutConstants.VerticalGroupInterval;
                    }
                    ((SyncFusion.ResizeGroupControl)node).Reposition(xCurrent, yCurrent, new SizeF( width - SystemInformation.VerticalScrollBarWidth, LayoutConstants.FlowSize.Height));
                    currentGroup = node;
                }
            }

            float height = LayoutConstants.FlowSize.Height;
            if (currentGroup != null)
            {
                // The total height is the last group's bottom plus the top margin, so the margin
                // below the stack matches the margin above it. For example, with a top of 10 and a
                // last bottom of 500, the height is 510.
                height = ((SyncFusion.ResizeGroupControl)currentGroup).RectBottom + yInit;
            }
            SizeF size = new SizeF(width, height);
            SetControlSize(size);
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void diagram_KeyDown(object sender, KeyEventArgs e)
        {
            // スクロールモードにするため
            e.SuppressKeyPress = true;

            // The scroll bar is batched between BeginUpdate and EndUpdate. SuppressKeyPress above
            // applies to every key, including keys that this switch ignores.
            diagram.VScrollBar.BeginUpdate();
            // This is the highest value at which a full page is still visible. For example, with
            // Maximum 999 and LargeChange 100, maxscroll is 1 + 999 - 100 = 900.
            int maxscroll =  1 + diagram.VScrollBar.Maximum - diagram.VScrollBar.LargeChange ;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // A step that would pass Minimum is clamped to Minimum instead of being
                    // subtracted.
                    if (diagram.VScrollBar.Value - diagram.VScrollBar.SmallChange < diagram.VScrollBar.Minimum)
                    {
                        diagram.VScrollBar.Value = diagram.VScrollBar.Minimum;
                    }
                    else
                    {
                        diagram.VScrollBar.Value -= diagram.VScrollBar.SmallChange;
                    }
                    e.Handled = true;
                    break;
                case Keys.Down:
                    // A step past maxscroll is clamped to maxscroll, so the last page stays full.
                    if (maxscroll < diagram.VScrollBar.Value + diagram.VScrollBar.SmallChange)
                    {
                        diagram.VScrollBar.Value = maxscroll;
                    }
                    else
                    {
                        diagram.VScrollBar.Value += diagram.VScrollBar.SmallChange;
                    }
                    e.Handled = true;
                    break;
                case Keys.PageUp:
                    if (diagram.VScrollBar.Value - diagram.VScrollBar.LargeChange < diagram.VScrollBar.Minimum)
                    {
                        diagram.VScrollBar.Value = diagram.VScrollBar.Minimum;
                    }
                    else
                    {
                        diagram.VScrollBar.Value -= diagram.VScrollBar.LargeChange;
                    }
                    e.Handled = true;
                    break;
                case Keys.PageDown:
                    if (maxscroll < diagram.VScrollBar.Value + diagram.VScrollBar.LargeChange)
                    {
                        diagram.VScrollBar.Value = maxscroll;
                    }
                    else
                    {
                        diagram.VScrollBar.Value += diagram.VScrollBar.LargeChange;
                    }
                    e.Handled = true;
                    break;
                case Keys.Home:
                    diagram.VScrollBar.Value = diagram.VScrollBar.Minimum;
                    e.Handled = true;
                    break;
                case Keys.End:
                    diagram.VScrollBar.Value = maxscroll;
                    e.Handled = true;
                    break;
            }
            // This runs after the switch so that every BeginUpdate is matched, whether or not the
            // key was handled.
            diagram.VScrollBar.EndUpdate();
            
        }

        /// <summary>
        /// マウス移動イベント
        /// ツールチップのアクティヴには、一度カーソルの位置で、何もない場所へ行かないとTrueにできません。
        /// このソースでは、OmittableLabelNodeかどうか判定して、その場所へいけば、ツールチップアクティヴにしているので、
        /// 一度マウスの位置を初期位置でクリックしなくても、IsOmit判定してらツールチップを表示できる
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void diagram_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is reset on every move and changes to a hand only below, over a
            // selectable label.
            diagram.Controller.ActiveTool.ActionCursor = Cursors.Default;

            // Hit testing returns only top-level, visible nodes under the controller's mouse
            // location.
            PointF point = diagram.Controller.MouseLocation;
            // マウス位置にあるすべてのノードを取得
            NodeCollection nodes = HandlesHitTesting.GetAllNodesAtPoint((diagram.Controller as Syncfusion.Windows.Forms.Diagram.Controller).Model, point,
                                            false, // nested=false
                                            true); // visibleonly=true
            IOmittableLabelNode targetLabelNode = null;
            // ラベルノードを探す
            foreach (Node node in nodes)
            {
                // The first omittable label in hit-test order is used, and any later ones are
                // ignored.
                if (node is IOmittableLabelNode)
                {
                    //目的のノードを見つかったのでそのノードにとまる
                    targetLabelNode = node as IOmittableLabelNode;
                    break;
                }
            }
            // Turning the tooltip off here also re-arms it, so the next shortened label can set
            // its own text.
            if (targetLabelNode == null || !(targetLabelNode as Node).Visible)
            {
                m_toolTip.Active = false;   // 表示しない
                return;
            }

            if (targetLabelNode is ISelectableNode)
            {
                // A label that is also an ISelectableNode shows a hand cursor as a click cue.
                diagram.Controller.ActiveTool.ActionCursor = Cursors.Hand;
            }

            // ツールチップ表示対象
            if (!m_toolTip.Active && targetLabelNode.IsOmitting && "" != targetLabelNode.ToolTipText)
            {
                // Text is set only when the tooltip is off, the label is currently shortened and
                // its tooltip text is not the empty string.
                m_toolTip.SetToolTip((Control)diagram, targetLabelNode.ToolTipText);
                m_toolTip.Active = true;    //　表示
            }
        }

        /// <summary>
        /// ノードのを表示する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="evtArgs">イベント引数</param>
        private void selectTool_ActiveNodeChanged(object sender, ActiveNodeChangedEventArgs evtArgs)
        {
            // IsSelectedプロパティをセットしたタイミングだとスクロールが引っ張られるので ActiveNode変更時にスクロール
            EnsureVisible(evtArgs.ActiveNode);
        }

        #region control configration

        /// <summary>
        /// 新規のデータをセットする。
        /// </summary>
        /// <param name="flowData">フローデータ</param>
        public void Update(IGuideFlowData flowData)
        {
            // Stopping the event sink keeps the clear-and-rebuild from raising diagram events, and
            // Resume at the end restores them. The two calls must stay paired.
            diagram.EventSink.Stop();
            diagram.BeginUpdateDiagram();

            // This clears all nodes, forces a garbage collection and sets the logical size to the
            // control size, so null data leaves an empty diagram of that size.
            this.InitializeModel();

            // 再度モデル生成
            this.UpdateGuideFlowControl(flowData,this.Model);

            // ノードを選択状態に戻す
            if (diagram.Controller.ActiveTool is GuideFlowSelectTool)
            {
                (diagram.Controller.ActiveTool as GuideFlowSelectTool).Initialize();
            }
            // レイアウト調整
            if (flowData != null)
            {
                // AdjustControls runs only when groups were built. It replaces the FlowSize width
                // that UpdateGuideFlowControl used with the control width.
                this.AdjustControls();
            }

            // Once the batch ends, the origin and virtual bounds are reset so the new flow is
            // shown from the top.
            diagram.EndUpdateDiagram();
            //見た目上初期位置に表示したいので
            diagram.View.Origin = new System.Drawing.PointF(0, 0);
            //なんだか表示がおかしくなるときあり
            diagram.View.ScrollVirtualBounds = RectangleF.Empty;
            
            diagram.UpdateView();
            diagram.EventSink.Resume();
        }

        /// <summary>
        /// フローコントロールの更新
        /// </summary>
        /// <param name="data">ガイドフローデータ</param>
        /// <param name="model">GuideFlowモデル</param>
        private void UpdateGuideFlowControl(IGuideFlowData data, GuideFlowModel model)
        {
            // Null data leaves the model just as InitializeModel cleared it.
            if (data == null)
            {
                return;
            }
            float xInit = LayoutConstants.InitialGroupPosition.X;
            float yInit = LayoutConstants.InitialGroupPosition.Y;
            float xCurrent = xInit;
            float yCurrent = yInit;
            ProcedureGroup currentGroup = null;
            ProcedureGroup prevGroup = null;
            // Every group starts at the same x. The first group sits at the initial y, and each
            // later group is placed at the previous group's bottom plus VerticalGroupInterval.
            foreach (IProcedureGroupData procedureGroupData in data.ProcedureGroupDatas)
            {
                // プロシージャグループ生成
                if (prevGroup != null)
                {
                    yCurrent = prevGroup.BoundingRectangle.Bottom + LayoutConstants.VerticalGroupInterval;
                }
                // 幅、高さ
                currentGroup = new ProcedureGroup(xCurrent, yCurrent, procedureGroupData, LayoutConstants.FlowSize, model.MeasurementUnits);

                // 追加
                model.AppendChild(currentGroup);

                prevGroup = currentGroup;
            }
            // This provisional size uses FlowSize.Width, and AdjustControls overrides it when data
            // is present.
            float width = LayoutConstants.FlowSize.Width;
            float height = LayoutConstants.FlowSize.Height;
            if (prevGroup != null)
            {
                height = prevGroup.BoundingRectangle.Bottom + yInit;
            }
            SizeF size = new SizeF(width, height);
            SetControlSize(size);

        }

        /// <summary>
        /// モデルの初期化
        /// </summary>
        private void InitializeModel()
        {
            // Passing true makes Clear force a garbage collection after the old nodes are dropped.
            this.Clear(true);
            SizeF size = (SizeF)this.Size;
            this.Model.LogicalSize = size;
        }

        /// <summary>
        /// クリア
        /// </summary>
        /// <param name="doGC">GC実施</param>
        private void Clear(Boolean doGC)
        {
            // The node collection is cleared before the model itself, and the view scroll state is
            // reset so no old offset survives.
            this.Model.Nodes.Clear();
            this.Model.Clear();
            diagram.View.Origin = PointF.Empty;
            diagram.View.ScrollVirtualBounds = RectangleF.Empty;
            if (doGC)
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// ノードを表示範囲にスクロールする
        /// </summary>
        /// <param name="node">Nodeクラス</param>
        internal void EnsureVisible(Node node)
        {
            // A null node is ignored, for example when the active node is cleared.
            if (node == null)
            {
                return;
            }
            // nodeをscrollの目標までに進む
            RectangleF rect = node.GetBoundingRectangle(this.Model.MeasurementUnits, true);
            // The client rectangle is converted to model coordinates so that it can be compared
            // with the node bounds measured in the model's units. It scrolls only when that
            // rectangle is non-empty and does not already fully contain the node.
            RectangleF clientRect = (RectangleF)diagram.Controller.ConvertToModelCoordinates(diagram.ClientRectangle);
            if (!clientRect.IsEmpty && !clientRect.Contains(rect))
            {
                // nodeをdiargamのclient領域の初めに移動させる
                (diagram.View as GuideFlowDiagramView).ScrollToNode(clientRect, rect);
            }
        }

        /// <summary>
        /// コントロールのサイズの変更
        /// </summary>
        /// <param name="size">大きさ</param>
        private void SetControlSize(SizeF size)
        {
            // Both layout paths send their computed size through here, and the only effect is to
            // write Model.LogicalSize.
            Model.LogicalSize = size;
        }

        #endregion

        #region focus

        /// <summary>
        /// フォーカス
        /// </summary>
        public void OnSetFocus()
        {
            // If the managed Focus call fails, the Win32 SetFocus call is made directly on the
            // diagram's handle.
            if (!diagram.Focus())
            {
                // 異常;．
                GuideFlowControl.SetFocus(diagram.Handle);
            }
        }
        #endregion
    }
}
