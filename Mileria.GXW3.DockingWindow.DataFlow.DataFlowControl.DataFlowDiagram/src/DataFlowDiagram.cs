/*
 * Hosts a Syncfusion diagram as a Windows Forms control that draws a data flow. Show builds the
 * node tree from an IDataFlowData through VariableBlock.CreateRootVariableBlock, and a
 * DataFlowLayoutManager places the blocks; each finished layout updates the block groups and
 * refits the model size. Blocks call back into this control for clicks, the Enter key,
 * expand/collapse, node creation and errors, and the control turns these and the diagram's own
 * mouse, scroll, context-menu and selection events into its public events. Bulk changes are
 * wrapped in BeginUpdateDiagram with layout suspended, and layout is resumed before the diagram
 * update ends. Printing swaps the display property and DPI in BeginPrint and restores them in
 * EndPrint, with PrintData carrying the saved state between the two.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion;
using Mileria.GXW3.Standard.Managed;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    public partial class DataFlowDiagram : UserControl, IDataFlowNotify, IDiagramAccessor
    {
        /// <summary>
        /// Per-job printing state created by GetPrintDocument and read by OnBeginPrint and
        /// OnEndPrint; it records what BeginPrint changed so that EndPrint undoes exactly that and
        /// nothing more.
        /// </summary>
        private class PrintData
        {
            /// <summary>
            /// Set only when BeginPrint switched the converter DPI; it tells EndPrint to restore
            /// the screen DPI and to re-lay out with updateStrHeight set.
            /// </summary>
            public bool m_changeDpi = false;
            /// <summary>
            /// Copy of the on-screen display property, taken before the print property is copied
            /// over it; null means the display property was not swapped.
            /// </summary>
            public DataFlowDispProperty m_prevDispProperty = null;
            /// <summary>
            /// Display property to apply while printing; null keeps the current one.
            /// </summary>
            public DataFlowDispProperty m_printDispProperty = null;

            /// <summary>
            /// These start at the print DPI and are overwritten with the screen DPI only when the
            /// two differ, so they are read back only while m_changeDpi is true.
            /// </summary>
            public float m_viewDpiX = PrintConstants.DpiX;
            public float m_viewDpiY = PrintConstants.DpiY;
        }

        /// <summary>
        /// Win32 import used by SelectMode to drop the mouse capture of a drag in progress; a
        /// nonzero return means the capture was released.
        /// </summary>
        [DllImport("USER32.dll")]
        internal static extern int ReleaseCapture();

        /// <summary>
        /// Win32 fallback used by SetFocus when Control.Focus returns false.
        /// </summary>
        [DllImport("USER32.dll")]
        internal static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// Current interaction mode; the setter keeps it in step with the controller's active tool.
        /// </summary>
        private SelectMode m_selectMode;

        private bool m_isReadOnly;

        /// <summary>
        /// Zoom in percent, where 100 is actual size; GetMonitorDatas stops reporting monitor
        /// targets below 50.
        /// </summary>
        private int m_zoomScale = 100;

        /// <summary>
        /// Guards Dispose so that handlers are unhooked and components released once.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// Keeps non-root blocks grouped by group number; OnNodesCreated fills it, layout
        /// completion updates it, node-max errors trim it and Clear empties it.
        /// </summary>
        private PouBlockManager m_pouBlockManager = new PouBlockManager();

        /// <summary>
        /// One tooltip shared by all nodes; it stays off until the pointer enters a node
        /// implementing IToolTipBlock and goes off again when it leaves.
        /// </summary>
        private ToolTip m_tooltip;

        /// <summary>
        /// Backing field for both MonitorMode and IsMonitor.
        /// </summary>
        private bool m_isMonitor;

        /// <summary>
        /// Non-null only from GetPrintDocument until the end of the print job that follows.
        /// </summary>
        private PrintData m_printData;

        /// <summary>
        /// The public events are raised through the On... helpers below, and each helper checks for
        /// subscribers first, so raising an event with none attached does nothing.
        /// </summary>
        public event EventHandler<NodesCreatedEventArgs> NodesCreated;

        public event EventHandler<ExpandCollapseEventArgs> Node_ExpandCollapsing;

        public event EventHandler<SelectNodeEventArgs> Node_Selected;

        public event EventHandler<DiagramMouseEventArgs> Diagram_MouseDowned;

        public event EventHandler<DiagramMouseEventArgs> Diagram_MouseUped;

        public event EventHandler<ScrollEventArgs> Diagram_Scrolled;

        public event EventHandler<DoubleClickEventArgs> Node_DoubleClicked;

        public event EventHandler<EnterKeyDownEventArgs> Node_EnterKeyDown;

        /// <summary>
        /// The diagram's context-menu request is cancelled only when this event has a subscriber.
        /// </summary>
        public event EventHandler<ShowContextMenuEventArgs> ShowContextMenu;

        public event EventHandler<ErrorOccuredEventArgs> ErrorOccured;

        public event EventHandler Layout_Completed;

        public event EventHandler VisibleNodesChanged;

        /// <summary>
        /// Raised once per printed page with the footer's page counters; a subscriber setting
        /// Cancel cancels that print page event.
        /// </summary>
        public event EventHandler<DiagramPrintPageEventArgs> PrintPage;

        public SelectMode SelectMode
        {
            get
            {
                return m_selectMode;
            }
            set
            {
                // Setting the current mode again does nothing, so a running tool action is not
                // disturbed.
                if (value != m_selectMode)
                {
                    // A drag or other tool action still running would otherwise carry on under the
                    // new tool; it is aborted only when the mouse capture could actually be
                    // released.
                    if (diagram.Controller.ActiveTool != null && diagram.Controller.ActiveTool.InAction)
                    {
                        // マウスキャプチャ解除
                        if (DataFlowDiagram.ReleaseCapture() != 0)
                        {
                            // actionをキャンセル
                            diagram.Controller.ActiveTool.Abort();
                        }
                    }

                    m_selectMode = value;
                    // Only Select and Pan are mapped to tools; any other value is stored but
                    // leaves the active tool as it was.
                    switch (m_selectMode)
                    {
                        case SelectMode.Select:
                            diagram.Controller.ActivateTool("SelectTool");
                            break;
                        case SelectMode.Pan:
                            diagram.Controller.ActivateTool("PanTool");
                            break;
                    }

                    // カーソル切替
                    if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
                    {
                        // The cursor is refreshed at once only while the pointer is inside the
                        // control's client area.
                        Cursor.Current = diagram.Controller.ActiveTool.ActionCursor;
                    }
                }
            }
        }

        public int ZoomScale
        {
            get
            {
                return m_zoomScale;
            }
            set
            {
                if (value != m_zoomScale)
                {
                    // The direction comes from comparing the old and new values before storing:
                    // 100 to 50 gives ZoomOut, and 100 to 150 gives ZoomIn.
                    ZoomMode mode = m_zoomScale > value ? ZoomMode.ZoomOut : ZoomMode.ZoomIn;
                    m_zoomScale = value;

                    // 拡大縮小する中心の位置(選択モードならアクティブブロック、それ以外は中心)
                    PointF? focus = null;
                    if (SelectMode == SelectMode.Select)
                    {
                        // The nearest VariableBlock above the active node supplies the pin point
                        // to zoom around; with no such block, focus stays null.
                        VariableBlock activeBlock = DataFlowDiagram.GetParentNode<VariableBlock>(((DataFlowSelectTool)diagram.Controller.GetTool("SelectTool")).ActiveNode);
                        if (activeBlock != null)
                        {
                            focus = activeBlock.PinPoint;
                        }
                    }
                    else
                    {
                        // Outside select mode the zoom always centres on the view, whatever
                        // direction was computed above.
                        mode = ZoomMode.Center;
                    }
                    ((DataFlowView)diagram.View).Zoom(m_zoomScale, mode, focus);
                }
            }
        }

        /// <summary>
        /// 図の表示プロパティ
        /// </summary>
        public DataFlowDispProperty DispProperty { get; set; }

        /// <summary>
        /// macro暗黙変数のモニタ有効/無効
        /// </summary>
        public bool MonitorMode
        {
            get
            {
                return m_isMonitor;
            }
            set
            {
                // Setting the same value returns early, so blocks are not restarted or stopped
                // twice.
                if (value == m_isMonitor)
                {
                    return;
                }
                // Layout is suspended inside the diagram update so that the background and monitor
                // changes on every block are laid out and painted once, at the end.
                diagram.BeginUpdateDiagram(BeginUpdateOptions.None);
                DataFlowLayoutManager manager = diagram.LayoutManager as DataFlowLayoutManager;
                manager.SuspendLayout();
                m_isMonitor = value;
                // Light gray marks monitor mode; model and view backgrounds are both set so they
                // match.
                Color back = m_isMonitor ? Color.LightGray : Color.White;
                diagram.Model.BackgroundStyle.Color = back;
                diagram.View.BackgroundColor = back;
                // Each VariableBlock starts or stops its own monitoring; other kinds of node are
                // left untouched.
                foreach (VariableBlock node in Model.Nodes.OfType<VariableBlock>())
                {
                    if (m_isMonitor)
                    {
                        node.StartMonitor();
                    }
                    else
                    {
                        node.StopMonitor();
                    }
                }
                manager.ResumeLayout();
                diagram.EndUpdateDiagram();
                diagram.UpdateView();
            }
        }

        /// <summary>
        /// データフロー図表示を表示
        /// </summary>
        /// <remarks>
        /// ここでのダイアグラムはSyncfusion.Windows.Forms.Diagram.Diagram.Diagram
        /// 以下のライブラリは同じ。
        /// Syncfusion.Windows.Forms.Diagram.Diagram;
        /// Syncfusion.Windows.Forms.Diagram.Model;
        /// Syncfusion.Windows.Forms.Diagram.View;
        /// Syncfusion.Windows.Forms.Diagram.Controller;
        /// </remarks>
        public DataFlowDiagram()
        {
            // InitializeComponent creates both diagram and Model but leaves diagram.Model null;
            // they are connected just below, before diagram.Initialize runs.
            InitializeComponent();

            // Diagramの初期化
            diagram.Model = this.Model;
            diagram.Initialize();
            // A default display property; callers may replace it before Show, which hands it to
            // the blocks it creates.
            DispProperty = new DataFlowDispProperty();

            // Paint messages are dropped between BeginUpdate and EndUpdate, which Show uses to
            // rebuild the whole model without intermediate repaints.
            ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
            Model.BridgeManager.Stop();
            Model.HistoryManager.Enabled = false;
            diagram.AllowDrop = false;
            diagram.DefaultContextMenuEnabled = false;
            Model.BoundaryConstraintsEnabled = false;
            Model.EnableSelectionListSubstitute = false;
            diagram.ImeMode = ImeMode.Disable;
            diagram.AutoScrolling = ScrollBars.Both;
            diagram.SmoothMouseWheelScrolling = false;
            // Each wheel notch scrolls six lines in whole steps, since smooth scrolling is turned
            // off just above.
            diagram.MouseWheelScrollLines = 6;
            diagram.View.BackgroundColor = Model.BackgroundStyle.Color;

            // In GDI+ a pen width of 0 draws a one-pixel line whatever the zoom.
            Model.LineStyle.LineWidth = 0.0f;
            Model.RenderingStyle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Model.RenderingStyle.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            // 背景グリッドの設定
            diagram.View.Grid.HorizontalSpacing = LayoutConstants.GridWidth;
            diagram.View.Grid.VerticalSpacing = LayoutConstants.GridHeight;
            // Grid spacing matches the layout grid, but the grid is neither drawn nor snapped to.
            diagram.View.Grid.Visible = false;
            diagram.View.Grid.SnapToGrid = false;

            // レイアウトアルゴリズムの作成
            DataFlowLayoutManager manager = new DataFlowLayoutManager(this.Model)
            {
                AutoLayout = true,
                HorizontalSpacing = Convert.ToInt32(LayoutConstants.HorizonalBlockInterval),
                VerticalSpacing = Convert.ToInt32(LayoutConstants.VerticalBlockInterval),
            };

            // Layout completion drives the group update, model resizing and visibility
            // notification after every automatic layout.
            manager.LayoutCompleted += new EventHandler<LayoutCompletedEventArgs>(layoutManager_LayoutCompleted);
            diagram.LayoutManager = manager;

            // ツールマネージャ自体の動作に関するイベント
            ((DataFlowSelectTool)diagram.Controller.GetTool("SelectTool")).ActiveNodeChanged += new EventHandler<ActiveNodeChangedEventArgs>(selectTool_ActiveNodeChanged);
            // Each handler subscribed here is removed again in Dispose with a matching delegate,
            // so a new subscription needs a matching removal there.
            diagram.ShowContextMenu += new ShowContextMenuEventHandler(diagram_ShowContextMenu);
            diagram.EventSink.OriginChanged += new ViewOriginEventHandler(eventSink_OriginChanged);
            diagram.SizeChanged += new EventHandler(diagram_SizeChanged);
            diagram.MouseDown += new MouseEventHandler(diagram_MouseDowned);
            diagram.MouseUp += new MouseEventHandler(diagram_MouseUped);
            diagram.Scrolled += new EventHandler<ScrollEventArgs>(diagram_Scrolled);
            // The tooltip waits one second before showing and starts inactive; OnMouseEnter
            // enables it per node.
            m_tooltip = new ToolTip();
            m_tooltip.Active = false;
            m_tooltip.AutomaticDelay = 1000;
        }

        /// <summary>
        /// DataFloaDiagramを解除する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Second and later calls return at once.
            if (m_disposed)
            {
                return;
            }
            if (disposing)
            {
                // Delegates compare equal by target and method, so the new delegate instances
                // below remove the ones that the constructor added.
                DataFlowLayoutManager manager = diagram.LayoutManager as DataFlowLayoutManager;
                manager.LayoutCompleted -= new EventHandler<LayoutCompletedEventArgs>(layoutManager_LayoutCompleted);
                ((DataFlowSelectTool)diagram.Controller.GetTool("SelectTool")).ActiveNodeChanged -= new EventHandler<ActiveNodeChangedEventArgs>(selectTool_ActiveNodeChanged);
                diagram.ShowContextMenu -= new ShowContextMenuEventHandler(diagram_ShowContextMenu);
                diagram.EventSink.OriginChanged -= new ViewOriginEventHandler(eventSink_OriginChanged);
                diagram.SizeChanged -= new EventHandler(diagram_SizeChanged);
                diagram.MouseDown -= new MouseEventHandler(diagram_MouseDowned);
                diagram.MouseUp -= new MouseEventHandler(diagram_MouseUped);
                diagram.Scrolled -= new EventHandler<ScrollEventArgs>(diagram_Scrolled);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base disposal runs whether or not disposing is true; only the managed cleanup above
            // depends on it.
            base.Dispose(disposing);
            m_disposed = true;
        }

        /// <summary>
        /// データフローを表示する
        /// </summary>
        /// <param name="dataFlowData">データフロー全体の情報</param>
        public void Show(IDataFlowData dataFlowData)
        {
            // Null or empty data only resets the model and its logical size; no error event is
            // raised.
            if (dataFlowData == null || dataFlowData.IsEmpty)
            {
                IntializeModel();
                return;
            }

            ErrorCodes errCode = ErrorCodes.None;
            // Model events are paused and painting is suppressed while the tree is rebuilt; both
            // are resumed in reverse order within the same WaitCursor scope.
            using (new WaitCursor())
            {
                Model.EventSink.Pause();
                ((ScrollControl)diagram).BeginUpdate();

                // layoutを一時停止
                diagram.LayoutManager.AutoLayout = false;

                // AutoLayout stays off while the old nodes are cleared, the new tree is added and
                // the model size is fixed; turning it back on lets the layout manager place the
                // whole tree.
                Model.Nodes.Clear();
                // The error code is kept rather than raised here, so OnErrorOccured runs only
                // after updates resume and the wait cursor is gone; for ExceedNodeMax it then
                // prunes the hidden nodes.
                errCode = VariableBlock.CreateRootVariableBlock(dataFlowData, this, this, DispProperty, Model);

                // モデルサイズの修正
                UpdateModelSize();

                // layout有効
                diagram.LayoutManager.AutoLayout = true;

                ((ScrollControl)diagram).EndUpdate();
                Model.EventSink.Resume();
            }
            if (ErrorCodes.None != errCode) OnErrorOccured(errCode);
        }

        /// <summary>
        /// データフロー図の表示をクリアする
        /// </summary>
        /// <param name="doGC">true=GCを実行する, false=GCを実行しない</param>
        public void Clear(bool doGC)
        {
            // Unlike Show with empty data, this also empties the group dictionary and resets the
            // scroll origin and bounds, then tells visible-node listeners that nothing is in view.
            m_pouBlockManager.ClearDictionary();
            Model.Nodes.Clear();
            m_tooltip.Active = false;
            diagram.View.Origin = PointF.Empty;
            diagram.View.ScrollVirtualBounds = RectangleF.Empty;
            if (doGC)
            {
                // Collect, wait for finalizers, then collect again: objects released by finalizers
                // in the first pass are reclaimed in the second.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            OnVisibleNodesChanged();
        }

        /// <summary>
        /// 図の更新
        /// </summary>
        public void UpdateView(bool updateStrHeight = false)
        {
            // Every VariableBlock re-renders under one diagram update with layout suspended;
            // updateStrHeight is passed to each block, and print handling sets it when the DPI was
            // switched.
            using (new WaitCursor())
            {
                diagram.BeginUpdateDiagram(BeginUpdateOptions.None);
                DataFlowLayoutManager manager = diagram.LayoutManager as DataFlowLayoutManager;
                manager.SuspendLayout();
                foreach (VariableBlock node in Model.Nodes.OfType<VariableBlock>())
                {
                    node.UpdateBlockView(updateStrHeight);
                }

                manager.ResumeLayout();
                diagram.EndUpdateDiagram();
                diagram.UpdateView();
            }
        }

        /// <summary>
        /// カスタムレイアウトで図の更新
        /// ※BeginUpdateView-EndUpdateView期間中はOriginChanged
        /// 　（VisibleNodesChanged）イベントを無効にする。
        /// </summary>
        /// <param name="isLayout">false=スクロールなどshowCurrentPageできない動作用</param>
        public void BeginUpdateView(bool isLayout = true)
        {
            // Must be paired with EndUpdateView using the same isLayout value, or the layout
            // manager is left suspended or is resumed without a matching suspend.
            diagram.BeginUpdateDiagram(BeginUpdateOptions.None);
            if (isLayout)
            {
                ((DataFlowLayoutManager)diagram.LayoutManager).SuspendLayout();
            }
        }

        /// <summary>
        /// Runs in the reverse order of BeginUpdateView: layout first, then the diagram update,
        /// then a view refresh.
        /// </summary>
        public void EndUpdateView(bool isLayout = true)
        {
            if (isLayout)
            {
                ((DataFlowLayoutManager)diagram.LayoutManager).ResumeLayout();
            }

            diagram.EndUpdateDiagram();
            diagram.UpdateView();
        }

        /// <summary>
        /// Src/Dstを畳める/展開できるか
        /// </summary>
        /// <returns>true=可能</returns>
        public bool CanExpandCollapse()
        {
            // Read-only mode, no active node, or an active ExtensionBlock each answer false.
            if (IsReadOnly)
            {
                return false;
            }

            DataFlowSelectTool selTool = (DataFlowSelectTool)(diagram.Controller.GetTool("SelectTool"));
            if (selTool.ActiveNode == null || selTool.ActiveNode is ExtensionBlock)
            {
                return false;
            }
            // GetParentNode starts from the node's parent, so the active node must sit inside a
            // VariableBlock; that block then decides.
            VariableBlock parent = DataFlowDiagram.GetParentNode<VariableBlock>(selTool.ActiveNode);
            return parent != null && parent.CanExpandCollapse();
        }

        /// <summary>
        /// Src/Dstを畳む/展開する
        /// </summary>
        public void ExpandCollapse()
        {
            using (new WaitCursor())
            {
                // Does nothing when the active node has no VariableBlock ancestor; unlike
                // CanExpandCollapse, read-only mode is not checked here.
                VariableBlock parent = DataFlowDiagram.GetParentNode<VariableBlock>(((DataFlowSelectTool)diagram.Controller.GetTool("SelectTool")).ActiveNode);
                if (parent != null)
                {
                    parent.ExpandCollapseSrcDstBlock();
                }
            }
        }

        /// <summary>
        /// Diagramで保持しているアクティブノードのデータ取得
        /// </summary>
        /// <returns>データフロー情報</returns>
        public IData GetActiveNodeData()
        {
            // An active ExtensionBlock yields its extension data; any other active node yields the
            // DataFlowData of its nearest VariableBlock ancestor, or null when there is none.
            DataFlowSelectTool selTool = (DataFlowSelectTool)(diagram.Controller.GetTool("SelectTool"));

            if (selTool.ActiveNode == null)
            {
                return null;
            }

            ExtensionBlock extBlock = selTool.ActiveNode as ExtensionBlock;
            if (extBlock != null)
            {
                return extBlock.ExtensionData;
            }

            VariableBlock pBlock = GetParentNode<VariableBlock>(selTool.ActiveNode);
            if (pBlock == null)
            {
                return null;
            }
            return pBlock.DataFlowData;
        }

        /// <summary>
        /// Diagramで現在選択しているの全ノードのデータ取得
        /// </summary>
        /// <returns>データフロー情報</returns>
        public IData[] GetSelectNodeDatas()
        {
            // Only selected nodes of type VariableBlock contribute, and an empty selection gives
            // an empty array.
            IData[] data = ((DataFlowSelectTool)diagram.Controller.GetTool("SelectTool")).SelectNodes.OfType<VariableBlock>().Select(node => node.DataFlowData).ToArray();
            return data;
        }

        /// <summary>
        /// Diagramで保持しているルートノードのデータ取得
        /// </summary>
        /// <returns></returns>
        public IData GetRootNodeData()
        {
            // The root is the first VariableBlock whose data sits at NodePosition.Center; null
            // when the model has none.
            foreach (VariableBlock block in Model.Nodes.OfType<VariableBlock>())
            {
                if (NodePosition.Center == block.DataFlowData.NodePosition)
                {
                    return block.DataFlowData;
                }
            }
            return null;
        }

        /// <summary>
        /// マウスカーソルをルートブロックに移動する
        /// </summary>
        public void MoveCursorToRootNode()
        {
            DataFlowSelectTool selectTool = ((DataFlowSelectTool)diagram.Controller.GetTool("SelectTool"));
            selectTool.SetActiveNodeToRoot();
        }

        /// <summary>
        /// フォーカスをセットする
        /// </summary>
        /// <remarks>
        /// 右クリックメニューを開いた後にこの処理を実行すると例外が発生するので
        /// Winapi ライブラリを借りてきてwin32apiからフォーカスをセットする
        /// </remarks>
        public void SetFocus()
        {
            // Focus returns false when the diagram cannot take focus; only then is the Win32 call
            // made on the diagram's handle.
            if (!diagram.Focus())
            {
                SetFocus(diagram.Handle);
            }
        }

        /// <summary>
        /// モニタ対象データを全取得
        /// </summary>
        /// <returns>モニタ対象データ</returns>
        public IDataFlowMonitorData[] GetMonitorDatas()
        {
            // 全表示範囲(モデル座標)
            RectangleF clientArea = new RectangleF(new PointF(0, 0), diagram.ClientSize);
            // The visible client area is converted into model coordinates so it can be compared
            // with node rectangles.
            clientArea = diagram.Controller.ConvertToModelCoordinates(clientArea);
            List<IDataFlowMonitorData> list = new List<IDataFlowMonitorData>();
            foreach (Node node in diagram.Model.Nodes)
            {
                IDataFlowMonitorData monitorData = node as IDataFlowMonitorData;
                if (monitorData != null)
                {
                    RectangleF nodeRect = node.RefreshRect;
                    // A node counts when it is visible and its refresh rectangle overlaps the
                    // visible area, even partly.
                    if (clientArea.IntersectsWith(nodeRect) && node.Visible == true)
                    {
                        list.Add(monitorData);
                    }
                }
            }
            // Below 50% zoom, for example at 40, the collected blocks with a visible monitor area
            // show "---" and an empty array is returned, so nothing is monitored; at exactly 50
            // the full list is returned.
            if (m_zoomScale < 50)
            {
                foreach (IDataFlowMonitorData mData in list)
                {
                    // モニタ値を非表示にする（連結回数も非表示）
                    VariableBlock vblock = mData as VariableBlock;
                    if (vblock != null && vblock.VisibleMonitorArea)
                    {
                        vblock.MonitorValue = "---";
                    }
                }
                return new List<IDataFlowMonitorData>().ToArray();
            }
            return list.ToArray();
        }

        /// <summary>
        /// ブロック全選択
        /// </summary>
        public void SelectAll()
        {
            // Uses the active tool instead of looking up SelectTool, so in pan mode nothing is
            // selected.
            DataFlowSelectTool selTool = diagram.Controller.ActiveTool as DataFlowSelectTool;
            if (selTool != null)
            {
                selTool.SelectAll();
            }
        }

        /// <summary>
        /// 印刷ドキュメントの取得
        /// </summary>
        /// <param name="pageSettings">ページ設定</param>
        /// <param name="dispProperty">表示プロパティ(null=実際に指定された表示プロパティを使用する)</param>
        /// <param name="zoom">倍率(0以下時は100%とする)</param>
        /// <returns>印刷ドキュメント</returns>
        public PrintDocument GetPrintDocument(PageSettings pageSettings, DataFlowDispProperty dispProperty, int zoom)
        {
            // A zoom of 0 or less turns print zoom off and resets it to 100; a positive value such
            // as 75 prints at 75%.
            diagram.View.PageSettings = pageSettings;
            if (0 < zoom)
            {
                diagram.View.PrintZoom.UsePrintingZoom = true;
                diagram.View.PrintZoom.PrintingZoom = zoom;
            }
            else
            {
                diagram.View.PrintZoom.UsePrintingZoom = false;
                diagram.View.PrintZoom.PrintingZoom = 100;
            }

            // 印刷データ生成
            m_printData = new PrintData() { m_printDispProperty = dispProperty };

            // Each call replaces m_printData, so a document obtained earlier and printed later
            // uses the display property from the latest call.
            PrintDocument document = (PrintDocument)diagram.CreatePrintDocument();
            // OnEndPrint detaches these three handlers when the sender is a DiagramPrintDocument.
            document.BeginPrint += new PrintEventHandler(OnBeginPrint);
            document.PrintPage += new PrintPageEventHandler(OnPrintPage);
            document.EndPrint += new PrintEventHandler(OnEndPrint);

            return document;
        }

        /// <summary>
        /// ノードのMouseClickイベント
        /// </summary>
        /// <param name="node">ノード</param>
        public void OnMouseClick(Node node)
        {
        }

        /// <summary>
        /// ノードのMouseDoubleClickイベント
        /// </summary>
        /// <param name="node">ノード</param>
        public void OnMouseDoubleClick(Node node)
        {
            // For a VariableBlock, an active ExtensionBlock wins and its data is reported,
            // otherwise the block's own data; a group node reports its group number instead, and
            // any other node raises nothing.
            VariableBlock block = node as VariableBlock;
            if (block != null)
            {
                ExtensionBlock exBlock = ((DataFlowSelectTool)diagram.Controller.GetTool("SelectTool")).ActiveNode as ExtensionBlock;
                if (exBlock != null)
                {
                    OnNodeDoubleClicked(new VariableBlockDoubleClickEventArgs(exBlock.ExtensionData, ModifierKeys));
                    return;
                }

                VariableBlock vBlock = node as VariableBlock;
                if (vBlock == null)
                {
                    return;
                }
                OnNodeDoubleClicked(new VariableBlockDoubleClickEventArgs(vBlock.DataFlowData, ModifierKeys));
                return;
            }
            IDataFlowGroup group = node as IDataFlowGroup;
            if (group != null)
            {
                IDataFlowGroup groupNode = node as IDataFlowGroup;
                OnNodeDoubleClicked(new GroupDoubleClickEventArgs(groupNode.GroupNo, ModifierKeys));
            }
        }

        /// <summary>
        /// ノードのMouseEtnerイベント
        /// </summary>
        /// <param name="node">ノード</param>
        public void OnMouseEnter(Node node)
        {
            // Nodes without IToolTipBlock leave the tooltip as it is.
            IToolTipBlock tipBlock = node as IToolTipBlock;
            if (tipBlock == null)
            {
                return;
            }
            this.m_tooltip.SetToolTip(this.diagram, tipBlock.ToolTipText);
            this.m_tooltip.Active = true;
        }

        /// <summary>
        /// ノードのonMouseLeaveイベント
        /// </summary>
        /// <param name="unused"></param>
        public void OnMouseLeave(Node unused)
        {
            // Leaving any node turns the shared tooltip off.
            this.m_tooltip.Active = false;
        }

        /// <summary>
        /// ノードのOnEnterKeyDownイベント
        /// </summary>
        /// <param name="node">ノード</param>
        /// <returns>true=Keyを食う（コードビハインド側で動作しない）</returns>
        public bool OnEnterKeyDown(Node node)
        {
            // The active ExtensionBlock takes precedence over the node that received the key; the
            // result is whatever subscribers set in Handled.
            ExtensionBlock exBlock = ((DataFlowSelectTool)diagram.Controller.GetTool("SelectTool")).ActiveNode as ExtensionBlock;
            if (exBlock != null)
            {
                return OnNodeEnterKeyDown(new EnterKeyDownEventArgs(exBlock.ExtensionData));
            }

            VariableBlock vBlock = node as VariableBlock;
            if (vBlock == null)
            {
                return false;
            }
            return OnNodeEnterKeyDown(new EnterKeyDownEventArgs(vBlock.DataFlowData));
        }

        /// <summary>
        /// エラー発生時に呼ばれるメソッド
        /// </summary>
        /// <param name="errorCode">エラー情報</param>
        public void OnErrorOccured(ErrorCodes errorCode)
        {
            // ダイアグラムのnodes数超過の場合は隠しノードを削除して解放する
            if (ErrorCodes.ExceedNodeMax == errorCode)
            {
                // Hidden nodes are first collected into a list, because removing them while
                // enumerating Model.Nodes would change the collection under the loop.
                diagram.BeginUpdateDiagram(BeginUpdateOptions.None);
                List<Node> removeNodes = Model.Nodes.OfType<Node>().Where(removeNode => !removeNode.Visible).ToList();
                foreach (Node removeNode in removeNodes)
                {
                    if (removeNode is VariableBlock)
                    {
                        // VariableBlocks are also dropped from the group dictionary so it keeps no
                        // removed blocks.
                        m_pouBlockManager.RemoveDictionary(removeNode as VariableBlock);
                    }
                    // Each node's index is looked up afresh, since indices shift after every
                    // removal.
                    int delIndex = Model.Nodes.IndexOf(removeNode);
                    Model.RemoveChild(delIndex);
                }
                diagram.EndUpdateDiagram();

                // One collection reclaims the removed nodes; subscribers are told of the error
                // afterwards, for every error code.
                System.GC.Collect();
            }

            if (ErrorOccured != null)
            {
                ErrorOccured(this, new ErrorOccuredEventArgs(errorCode));
            }
        }

        /// <summary>
        /// ノードが作られたときに呼ばれるメソッド
        /// </summary>
        /// <param name="nodes">ノード</param>
        public void OnNodesCreated(HashSet<Node> nodes)
        {
            // The root at NodePosition.Center is left out; the other blocks are grouped by
            // GroupNo, and each group is registered with the name and icon of its first member.
            var pou = nodes.Select(node => node as VariableBlock).
                Where(node => node.DataFlowData.NodePosition != NodePosition.Center).GroupBy(node => node.DataFlowData.GroupNo);
            foreach (var grp in pou)
            {
                int groupNo = grp.First().DataFlowData.GroupNo;
                string groupNm = grp.First().DataFlowData.GroupName;
                Bitmap groupIcon = grp.First().DataFlowData.GroupIcon;
                HashSet<VariableBlock> group = new HashSet<VariableBlock>(grp);
                m_pouBlockManager.AddPouBlock(groupNo, groupNm, groupIcon, group, this, DispProperty, Model);
            }

            // The data list is built only when someone listens; the visible-node notification
            // follows in either case.
            if (NodesCreated != null)
            {
                List<IDataFlowData> dataList = new List<IDataFlowData>();
                dataList = nodes.OfType<VariableBlock>().Select(var => var.DataFlowData).ToList();
                NodesCreated(this, new NodesCreatedEventArgs(dataList));
            }
            OnVisibleNodesChanged();
        }

        /// <summary>
        /// Nodeが畳まれるまたは、展開されるときに呼ばれるメソッド
        /// </summary>
        /// <param name="node">ブロック</param>
        /// <param name="isSrc">true=Srcを畳む, false=Dstを畳む</param>
        public void OnExpandCollapsing(Node node, bool isSrc)
        {
            // Nodes other than VariableBlock are ignored; isSrc picks which side's status is read,
            // and subscribers learn whether that side is currently Collapsed, so a collapsed Src
            // with isSrc true gives true.
            if (node as VariableBlock != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                VariableBlock vblock = node as VariableBlock;
                NodeStatus state = NodeStatus.None;
                if (isSrc)
                {
                    state = vblock.SrcNodeStatus;
                }
                else
                {
                    state = vblock.DstNodeStatus;
                }
                bool isCollepsed = (state == NodeStatus.Collapsed);
                OnNodeExpandCollapsing(new ExpandCollapseEventArgs(vblock.DataFlowData, isCollepsed));
            }
        }

        /// <summary>
        /// IDiagramAccessorインターフェース実装メソッド
        /// </summary>
        /// <see cref="IDiagramAccessor.ConvertToModelCoordinates"/>
        public PointF ConvertToModelCoordinates(PointF mouseLocation)
        {
            return diagram.Controller.ConvertToModelCoordinates(mouseLocation);
        }

        /// <summary>
        /// 読み取りのみを取得/設定
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return m_isReadOnly;
            }
            set
            {
                // Turning read-only on hides the expand/collapse button on every existing
                // VariableBlock; turning it off changes only the flag.
                if (value != m_isReadOnly)
                {
                    m_isReadOnly = value;
                    if (m_isReadOnly)
                    {
                        // 畳む/展開ボタンを非表示にする
                        diagram.BeginUpdateDiagram(BeginUpdateOptions.None);
                        foreach (VariableBlock node in Model.Nodes.OfType<VariableBlock>())
                        {
                            node.VisibleExpandCollapseButton = false;
                        }
                        diagram.EndUpdateDiagram();
                    }
                }
            }
        }

        /// <summary>
        /// 選択が可能（アクティブ化できる）かどうかを取得する
        /// </summary>
        public bool IsNodeSelect
        {
            get
            {
                return m_selectMode == SelectMode.Select;
            }
        }

        /// <summary>
        /// 現在モニタリング状態かを取得する
        /// </summary>
        public bool IsMonitor
        {
            get
            {
                return m_isMonitor;
            }
        }

        /// <summary>
        /// 背景疑似グリッドにスナップするようになったので
        /// スナップ時に少しずれてノードが配置されたときに
        /// モデルの大きさを修正する
        /// </summary>
        private void layoutManager_LayoutCompleted(object sender, LayoutCompletedEventArgs evtArgs)
        {
            // Within one model update, the changed VariableBlocks refresh their group layout, the
            // model size is refitted, then visibility and Layout_Completed are raised; nodes in
            // ChangedNodes that are not VariableBlocks are filtered out.
            Model.BeginUpdate();
            IEnumerable<VariableBlock> nodes = evtArgs.ChangedNodes.Select(node => node as VariableBlock).Where(node => node != null);
            m_pouBlockManager.UpdateLayout(nodes);
            UpdateModelSize();
            OnVisibleNodesChanged();
            OnLayoutCompleted(evtArgs);
            Model.EndUpdate();
        }

        /// <summary>
        /// アクティブノードが変更されたされたときに呼ばれます。
        /// </summary>
        private void selectTool_ActiveNodeChanged(object sender, ActiveNodeChangedEventArgs evtArgs)
        {
            // Scrolls the new active node into view, then raises Node_Selected with exactly one of
            // the two data arguments set; nothing is raised when the node carries neither.
            EnsureVisible(evtArgs.ActiveNode);
            var extData = GetActiveNodeData() as IExtensionData;
            if (extData != null)
            {
                OnNodeSelected(new SelectNodeEventArgs(null, extData));
            }
            else
            {
                var dataFlow = GetActiveNodeData() as IDataFlowData;
                if (dataFlow == null)
                {
                    return;
                }
                OnNodeSelected(new SelectNodeEventArgs(dataFlow, null));
            }
        }

        /// <summary>
        /// コンテキストメニューを起動しようとしたときに呼ばれます。
        /// </summary>
        private void diagram_ShowContextMenu(object sender, Syncfusion.Windows.Forms.ShowContextMenuEventArgs evtArgs)
        {
            if (ShowContextMenu != null)
            {
                // The point is in screen coordinates; when it falls outside this control, the menu
                // is anchored at the control's top-left corner on screen instead.
                Point screenPoint = evtArgs.Point;
                if (!this.ClientRectangle.Contains(PointToClient(screenPoint)))
                {
                    screenPoint = PointToScreen(new Point(0, 0));
                }
                bool inAction = false;
                // クリック前からなにかのツールアクションをしていたら、クリック前がなにか確認する
                if (diagram.Controller.ActiveTool != null)
                {
                    // Reports to subscribers whether a tool action was already running when the
                    // menu was requested.
                    inAction = diagram.Controller.ActiveTool.InAction;
                }
                ShowContextMenu(this, new ShowContextMenuEventArgs(screenPoint, inAction));

                // デフォルトのコンテキストメニューを表示しない
                evtArgs.Cancel = true;
            }
        }

        /// <summary>
        /// ビューのサイズが変わったときに呼ばれます。
        /// </summary>
        private void diagram_SizeChanged(object sender, System.EventArgs e)
        {
            // A resize changes which nodes fall inside the client area.
            OnVisibleNodesChanged();
        }

        /// <summary>
        /// ダイアグラムにマウスダウンしたときに呼ばれます
        /// </summary>
        private void diagram_MouseDowned(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mouse arguments are forwarded together with the current mode.
            OnDiagramMouseDowned(new DiagramMouseEventArgs(e, m_selectMode));
        }

        /// <summary>
        /// ダイアグラムからマウスアップした時に呼ばれます。
        /// </summary>
        private void diagram_MouseUped(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            OnDiagramMouseUped(new DiagramMouseEventArgs(e, m_selectMode));
        }

        /// <summary>
        /// スクロールされたときに呼ばれます
        /// </summary>
        /// <param name="e"></param>
        private void diagram_Scrolled(object sender, ScrollEventArgs e)
        {
            OnDiagramScrolled(e);
        }

        /// <summary>
        /// ビュー表示の原点が変わったときに呼ばれます。
        /// </summary>
        private void eventSink_OriginChanged(ViewOriginEventArgs evtArgs)
        {
            // A change of origin alters which nodes fall inside the client area.
            OnVisibleNodesChanged();
        }

        /// <summary>
        /// 部品を含む領域に合わせてビューのスクロールサイズを修正する。
        /// </summary>
        internal void UpdateModelSize()
        {
            // With no nodes there is nothing to measure, and the logical size stays as it was.
            if (Model.Nodes.IsEmpty)
            {
                return;
            }

            RectangleF rect = GetBoundingRect();
            Padding padding = new Padding(Convert.ToInt32(LayoutConstants.HorizonalBlockInterval),
                                          Convert.ToInt32(LayoutConstants.VerticalBlockInterval),
                                          Convert.ToInt32(LayoutConstants.HorizonalBlockInterval),
                                          Convert.ToInt32(LayoutConstants.VerticalBlockInterval));
            // top holds the left edge, rect.X. With an interval of 40 and a left edge of 15, left
            // is 25, so every node shifts right by 25 and the margin becomes 40; with a left edge
            // of 60, left is -20, nothing moves and the existing 60 is kept as the margin.
            int top = Convert.ToInt32(rect.X);
            int left = padding.Left - top;
            if (left > 0)
            {
                diagram.MoveNodes(Model.Nodes, left, 0, Model.MeasurementUnits);
            }
            else
            {
                padding.Left = top;
            }
            // Width is left margin plus bounding width plus right padding, so a margin of 40,
            // width 500 and padding 40 give 580; height runs from model 0 to the bottom edge plus
            // padding, since nothing is shifted vertically.
            Model.LogicalSize = new SizeF(padding.Left + rect.Width + padding.Right, rect.Y + rect.Height + padding.Bottom);
        }

        /// <summary>
        /// BoundingRect get
        /// </summary>
        /// <returns>BoundingRect</returns>
        internal RectangleF GetBoundingRect()
        {
            // A union of node rectangles; while the model is inside an update, connectors are left
            // out of it.
            RectangleF rtn = RectangleF.Empty;
            bool inUpdate = Model.InUpdate;
            foreach (Node node in Model.Nodes)
            {
                if (!inUpdate || !(node is ConnectorBase))
                {
                    RectangleF nodeRect = node.BoundingRectangle;
                    // An accumulated rectangle of zero size is replaced rather than unioned, so
                    // the empty starting value never pulls the box toward the origin.
                    rtn = rtn.Size.IsEmpty ? nodeRect : RectangleF.Union(nodeRect, rtn);
                }
            }
            return rtn;
        }

        /// <summary>
        /// 指定されたノードをビューに表示する。
        /// </summary>
        /// <param name="node">ビューに表示するノード。</param>
        internal void EnsureVisible(Node node)
        {
            if (node == null)
            {
                return;
            }

            // Both rectangles are in model coordinates, so containment reflects the current zoom
            // and scroll position.
            RectangleF nodeBoundingRect = node.GetBoundingRectangle(Model.MeasurementUnits, true);

            RectangleF diagramRect = diagram.Controller.ConvertToModelCoordinates(ClientRectangle);

            // Scrolls only when the node is not fully inside the visible area; a node inside a
            // Group is scrolled to together with its group.
            if (!diagramRect.IsEmpty && !diagramRect.Contains(nodeBoundingRect))
            {
                Node parentNode = null;
                Node node2 = null;

                parentNode = GetParentNode<Group>(node);

                if (parentNode != null)
                {
                    node2 = node;
                }

                DataFlowView dataFlowView = diagram.View as DataFlowView;

                if (parentNode != null && node2 != null)
                {
                    dataFlowView.ScrollToNode(parentNode, node2);
                }
                else
                {
                    dataFlowView.ScrollToNode(node, null);
                }
            }
            else if (diagramRect.IsEmpty)
            {
                // An empty visible area means the control has no size yet; a handler that removes
                // itself on its first call retries once the client size changes.
                EventHandler oneShotHandler = null;
                oneShotHandler = (object sender, EventArgs e) =>
                {
                    this.ClientSizeChanged -= oneShotHandler;
                    EnsureVisible(node);
                };
                this.ClientSizeChanged += oneShotHandler;
            }
        }

        /// <summary>
        /// Diagramの初期化メソッド
        /// </summary>
        private void IntializeModel()
        {
            // The logical size is the client size minus the scroll bar thicknesses.
            Model.Clear();
            SizeF modelSize = ClientSize;
            modelSize.Width -= SystemInformation.HorizontalScrollBarHeight;
            modelSize.Height -= SystemInformation.VerticalScrollBarWidth;
            Model.LogicalSize = modelSize;
        }

        /// <summary>
        /// 親ノードの取得
        /// </summary>
        /// <typeparam name="T">親ノードの型</typeparam>
        /// <param name="node">Node</param>
        /// <returns>親ノード</returns>
        protected static T GetParentNode<T>(Node node) where T : class, INode
        {
            T parentNode = null;
            // The increment moves to the parent before testing, so the starting node itself is
            // never returned: the result is the nearest ancestor that is a T, or null once the
            // chain reaches the top or a parent that is not a Node.
            for (Node parent = node; parent != null && parentNode == null; parent = parent.Parent as Node, parentNode = parent as T) {}
            return parentNode;
        }

        protected void OnNodeExpandCollapsing(ExpandCollapseEventArgs evtArgs)
        {
            // The handler is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot leave a null delegate.
            EventHandler<ExpandCollapseEventArgs> expandCollapsing = Node_ExpandCollapsing;
            if (expandCollapsing != null)
            {
                expandCollapsing(this, evtArgs);
            }
        }

        protected void OnNodeSelected(SelectNodeEventArgs evtArgs)
        {
            if (Node_Selected != null)
            {
                Node_Selected(this, evtArgs);
            }
        }

        protected void OnDiagramMouseDowned(DiagramMouseEventArgs evtArgs)
        {
            if (Diagram_MouseDowned != null)
            {
                Diagram_MouseDowned(this, evtArgs);
            }
        }

        protected void OnDiagramMouseUped(DiagramMouseEventArgs evtArgs)
        {
            if (Diagram_MouseUped != null)
            {
                Diagram_MouseUped(this, evtArgs);
            }
        }

        private void OnDiagramScrolled(ScrollEventArgs evtArgs)
        {
            if (Diagram_Scrolled != null)
            {
                Diagram_Scrolled(this, evtArgs);
            }
        }

        protected void OnNodeDoubleClicked(DoubleClickEventArgs evtArgs)
        {
            if (Node_DoubleClicked != null)
            {
                Node_DoubleClicked(this, evtArgs);
            }
        }

        protected bool OnNodeEnterKeyDown(EnterKeyDownEventArgs evtArgs)
        {
            if (Node_EnterKeyDown != null)
            {
                Node_EnterKeyDown(this, evtArgs);
            }
            // Subscribers set Handled to consume the key; with none attached, the args' initial
            // value is returned.
            return evtArgs.Handled;
        }

        private void OnLayoutCompleted(LayoutCompletedEventArgs evtArgs)
        {
            if (Layout_Completed != null)
            {
                // Layout details from evtArgs are not forwarded; subscribers get EventArgs.Empty.
                Layout_Completed(this, EventArgs.Empty);
            }
        }

        private void OnVisibleNodesChanged()
        {
            // Each IVisibleNodesChangeReceiveNode is told whether its refresh rectangle overlaps
            // the client area in model coordinates; unlike GetMonitorDatas, Node.Visible is not
            // checked here.
            RectangleF clientArea = new RectangleF(new PointF(0, 0), diagram.ClientSize);
            clientArea = diagram.Controller.ConvertToModelCoordinates(clientArea);
            foreach (Node node in diagram.Model.Nodes)
            {
                IVisibleNodesChangeReceiveNode visibleNode = node as IVisibleNodesChangeReceiveNode;
                if (visibleNode != null)
                {
                    RectangleF nodeRect = node.RefreshRect;
                    bool isVisible = clientArea.IntersectsWith(nodeRect);
                    visibleNode.OnVisibleNodesChanged(isVisible);
                }
            }

            if (VisibleNodesChanged != null)
            {
                VisibleNodesChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// アクティブなVariableノードの矩形をクライアント座標で取得
        /// </summary>
        public System.Drawing.Rectangle GetActiveVariableNodeClientRect()
        {
            // クライアント座標で矩形を取得
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            DataFlowSelectTool selTool = (DataFlowSelectTool)(diagram.Controller.GetTool("SelectTool"));

            VariableBlock activeVariable = null;
            // Only a DataFlowRoundRect directly under a VariableBlock counts; any other active
            // node yields the all-zero rectangle.
            if (selTool.ActiveNode is DataFlowRoundRect)
            {
                // アクティブノードが図形領域なら、モニタ領域は親の図形にある。
                activeVariable = selTool.ActiveNode.Parent as VariableBlock;
            }


            // The height runs from the top of the bounds with the monitor area down to the smart
            // tag's Y, so the rectangle ends where the smart tag begins.
            if (activeVariable != null)
            {
                // アクティブブロックがある場合だけ矩形を取得可能にする
                RectangleF monitorRect = new RectangleF(activeVariable.VariableBoundWithMonitorArea.Left,
                    activeVariable.VariableBoundWithMonitorArea.Top,
                    activeVariable.VariableBoundWithMonitorArea.Width,
                    activeVariable.GetSmartTagPosition().Y - activeVariable.VariableBoundWithMonitorArea.Top);

                // Diagram座標を図表示の原点に変換
                monitorRect.Offset(-diagram.Origin.X, -diagram.Origin.Y);

                // 表示倍率をかける(diagramオブジェクトも変えないと一致しない)
                double rate = diagram.Magnification / 100.0f;
                // Model position minus origin, times magnification over 100: at 150% with a left
                // of 100 and an origin X of 20, (100 - 20) * 1.5 gives 120 pixels; the casts
                // truncate fractions.
                rect = new System.Drawing.Rectangle((int)(monitorRect.Left * rate),
                    (int)(monitorRect.Top * rate),
                    (int)(monitorRect.Width * rate),
                    (int)(monitorRect.Height * rate));
            }

            return rect;
        }

        /// <summary>
        /// diagramのクライアント座標でのサイズを取得する
        /// </summary>
        public Size GetDiagramClientSize()
        {
            return diagram.ClientSize;
        }

        /// <summary>
        /// macro暗黙変数に対応するノードのモニタデータを返す
        /// </summary>
        public IDataFlowMonitorData GetActiveMonitorData()
        {
            DataFlowSelectTool selTool = (DataFlowSelectTool)(diagram.Controller.GetTool("SelectTool"));

            VariableBlock activeVariable = null;
            // Same rule as GetActiveVariableNodeClientRect: the block is returned only when the
            // active node is its DataFlowRoundRect child.
            if (selTool.ActiveNode is DataFlowRoundRect)
            {
                // アクティブノードが図形領域なら、モニタ領域は親の図形にある。
                activeVariable = selTool.ActiveNode.Parent as VariableBlock;
            }
            if (activeVariable != null)
            {
                return activeVariable;
            }
            return null;
        }

        /// <summary>
        /// DataFlowGroupNoを指定して、関係するDataFlowDataリストを取得する
        /// </summary>
        /// <param name="groupNo">DataFlowGroupNo</param>
        /// <returns>関係するDataFlowDataリスト</returns>
        public List<IDataFlowData> GetDataFlowDataList(int groupNo)
        {
            // Null for a group number the manager does not know; otherwise the data of every block
            // in that group.
            HashSet<VariableBlock> dataList = m_pouBlockManager.GetVariableBlockList(groupNo);
            if (dataList == null)
            {
                return null;
            }

            return dataList.Select(var => var.DataFlowData).ToList();
        }

        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            // Without print state there is no pending GetPrintDocument setup for this job, so
            // printing is cancelled.
            if (m_printData == null)
            {
                e.Cancel = true;
                return;
            }

            // Screen painting and scrollbar updates are frozen for the whole job; OnEndPrint
            // releases them in reverse.
            diagram.LockPaint = true;
            diagram.VScrollBar.BeginUpdate();
            diagram.HScrollBar.BeginUpdate();
            bool anyChange = false;
            if (m_printData.m_printDispProperty != null)
            {
                // 表示プロパティの変更
                m_printData.m_prevDispProperty = new DataFlowDispProperty(DispProperty);
                // The current display property is saved as a copy before the print property is
                // copied into DispProperty itself, so blocks given DispProperty in Show see the
                // print settings.
                DataFlowDispProperty.Copy(m_printData.m_printDispProperty, DispProperty);
                anyChange = true;
            }
            // The converter is switched to the print DPI only when it differs, and the screen
            // values are remembered for OnEndPrint.
            if (PrintConstants.DpiX != MeasureUnitsConverter.DpiX || PrintConstants.DpiY != MeasureUnitsConverter.DpiY)
            {
                // ディスプレイと印刷対象との解像度差を吸収する
                m_printData.m_viewDpiX = MeasureUnitsConverter.DpiX;
                m_printData.m_viewDpiY = MeasureUnitsConverter.DpiY;
                MeasureUnitsConverter.DpiX = PrintConstants.DpiX;
                MeasureUnitsConverter.DpiY = PrintConstants.DpiY;
                DataFlowLabel.ClearCache();
                m_printData.m_changeDpi = true;
                anyChange = true;
            }

            // A re-layout runs only when something was swapped, and updateStrHeight is true only
            // for a DPI switch.
            if (anyChange)
            {
                // カスタムレイアウトで描き直す
                UpdateView(m_printData.m_changeDpi);
            }

            // ファイル名印刷で必須の初期化処理
            diagram.Model.HeaderFooterData.Footer.CurrentPage = 0;
            diagram.Model.HeaderFooterData.Footer.TotalPages = 0;
            diagram.Model.HeaderFooterData.Header.CurrentPage = 0;
            diagram.Model.HeaderFooterData.Header.TotalPages = 0;
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            if (PrintPage != null)
            {
                // Page numbers come from the footer data; a subscriber's Cancel is copied onto the
                // print event.
                DiagramPrintPageEventArgs args = new DiagramPrintPageEventArgs(diagram.Model.HeaderFooterData.Footer.CurrentPage, diagram.Model.HeaderFooterData.Footer.TotalPages);
                PrintPage(this, args);
                e.Cancel = args.Cancel;
            }
        }

        private void OnEndPrint(object sender, PrintEventArgs e)
        {
            // 後処理
            DiagramPrintDocument document = sender as DiagramPrintDocument;
            if (document != null)
            {
                // Handlers are detached only when the sender is a DiagramPrintDocument.
                document.BeginPrint -= new PrintEventHandler(OnBeginPrint);
                document.PrintPage -= new PrintPageEventHandler(OnPrintPage);
                document.EndPrint -= new PrintEventHandler(OnEndPrint);
            }

            if (m_printData == null)
            {
                return;
            }

            bool anyChange = false;
            // Restores in the reverse order of OnBeginPrint: DPI and label cache first, then the
            // saved display property, then one re-layout.
            if (m_printData.m_changeDpi)
            {
                MeasureUnitsConverter.DpiX = m_printData.m_viewDpiX;
                MeasureUnitsConverter.DpiY = m_printData.m_viewDpiY;
                DataFlowLabel.ClearCache();
                anyChange = true;
            }
            if (m_printData.m_prevDispProperty != null)
            {
                DataFlowDispProperty.Copy(m_printData.m_prevDispProperty, DispProperty);
                anyChange = true;
            }

            if (anyChange)
            {
                UpdateView(m_printData.m_changeDpi);
            }

            // 出力終了
            diagram.VScrollBar.EndUpdate();
            // Painting resumes only after the screen layout is restored, and the print state is
            // dropped, so the next job needs a new GetPrintDocument.
            diagram.HScrollBar.EndUpdate();
            diagram.LockPaint = false;
            m_printData = null;
        }
    }
}
