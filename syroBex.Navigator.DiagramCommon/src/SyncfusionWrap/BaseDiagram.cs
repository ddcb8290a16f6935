using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using syroBex.Navigator;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>override base diagram model.</summary>
    public class BaseDiagram : Diagram
    {
        #region Field Values & Instances

        /// <summary>Magnification at the last large change adjustment.</summary>
        private float m_MagnificationLocal;

        /// <summary>if Dragging, true.</summary>
        private bool m_bIsDragging;

        /// <summary>model.</summary>
        private BaseModel m_ModelBase;

        /// <summary>double click flag.</summary>
        private bool m_IsDoubleClickWithControlKey;

        /// <summary>nodes count in mouseup.</summary>
        private int m_NodesCountAtMouseUp;

        #endregion Field Values & Instances

        #region Public Properties

        /// <summary>Gets ModelBase.</summary>
        protected BaseModel ModelBase
        {
            get
            {
                // The model is resolved lazily and cached once it is non-null; it stays null if
                // Model is not a BaseModel.
                if (m_ModelBase == null)
                {
                    m_ModelBase = this.Model as BaseModel;
                }

                return m_ModelBase;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDragging
        {
            get { return m_bIsDragging; }
            set { m_bIsDragging = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected bool IsDoubleClickWithControlKey
        {
            get { return m_IsDoubleClickWithControlKey; }
            set { m_IsDoubleClickWithControlKey = value; }
        }

        /// <summary>the nodes count in MouseUP.</summary>
        protected int NodesCountAtMouseUp
        {
            get { return this.m_NodesCountAtMouseUp; }
            set { this.m_NodesCountAtMouseUp = value; }
        }

        #endregion Public Properties

        /// <summary>
        /// Constructor.
        /// </summary>
        public BaseDiagram()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BaseDiagram class.
        /// </summary>
        /// <param name="comp">The comp.</param>
        public BaseDiagram(System.ComponentModel.IContainer comp)
            : base(comp)
        {
            // These scroll timing values are set only by the container constructor; the
            // parameterless constructor keeps the base defaults.
            this.DelayScrollTime = 4;
            this.StartInterval = 100;
        }

        /// <summary>
        /// Creates the view.
        /// </summary>
        /// <returns>View.</returns>
        public override Syncfusion.Windows.Forms.Diagram.View CreateView()
        {
            BaseView view = new BaseView();
            view.Initialize(this);
            return view;
        }

        /// <summary>
        /// Creates the controller.
        /// </summary>
        /// <returns>DiagramController.</returns>
        public override DiagramController CreateController()
        {
            return new BaseDiagramController();
        }

        /// <summary>
        /// Called when [paint].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs" /> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Paint exceptions are only logged, never shown to the user.
                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                // do not show error messages because are many too many canceled messages during continuous drawing during high-speed dragging.
                syroBex.Navigator.Config.Utility.TraceLog.LogPrint(ex);
            }
        }

        /// <summary>
        /// OnMouseUp (override).
        /// </summary>
        /// <param name="e">[I] e</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                // skip event from side wheel.
                if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                {
                    return;
                }

                // skip event from side wheel.
                if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                {
                    return;
                }

                // Mouse up except Double-Click with Ctrl key.
                if (!this.IsDoubleClickWithControlKey)
                {
                    // This is necessary.
                    this.NodesCountAtMouseUp = this.ModelBase.GetAllNodesCount();
                    base.OnMouseUp(e);
                }

                // Error code, count and per-gesture connect/update collections are cleared after
                // every left or right mouse up, even when base handling was skipped for a Ctrl
                // double-click.
                this.ModelBase.ErrorCode = null;
                this.NodesCountAtMouseUp = 0;

                BaseModel model = this.Model as BaseModel;

                if (model != null)
                {
                    model.ErrorCode = null;

                    model.ConnectNodes.Clear();
                    model.UpdateNodeCollection.Clear();
                    model.MouseDownConnectNodes.Clear();
                    model.MouseUpConnectNodes.Clear();
                }
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23921, ShowMessage.On);
            }
            finally
            {
                // Always cleared here, so a Ctrl double-click only suppresses base handling up to
                // the next left or right mouse up.
                this.IsDoubleClickWithControlKey = false;
            }
        }

        /// <summary>
        /// OnMouseLeave (override).
        /// </summary>
        /// <param name="e">[I] EventArgs e</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                // The connector tool's preview point is moved off-canvas to (-1, -1) and the
                // control repainted, so the rubber-band line is not drawn at the last in-canvas
                // position.
                if (this.Controller.ActiveTool is BaseOrthogonalConnectorTool)
                {
                    this.Controller.ActiveTool.CurrentPoint = new Point(-1, -1);
                    this.Invalidate(true);
                }

                base.OnMouseLeave(e);
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23923, ShowMessage.Off);
            }
        }

        /// <summary>
        /// OnMouseDown (override).
        /// </summary>
        /// <param name="e">EventArgs e.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // skip event from side wheel.
                if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                {
                    return;
                }

                this.ModelBase.MouseDownButton = e.Button;

                this.ModelBase.ErrorCode = null;
                this.ModelBase.ClearUpdateNodes();

                // Mouse down except Double-Click with Ctrl key.
                if (!this.IsDoubleClickWithControlKey)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // before MouseDown, cancel the tool in progress.
                        this.AbortProcessingTool();
                    }

                    base.OnMouseDown(e);
                }
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23922, ShowMessage.On);
            }
        }

        /// <summary>
        /// OnMouseMove (override).
        /// </summary>
        /// <param name="e">MouseEventArgs e.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                // before MouseMove, cancel the tool in progress.
                if ((MouseButtons & MouseButtons.Left) != MouseButtons.Left ||
                    (MouseButtons & MouseButtons.Right) == MouseButtons.Right)
                {
                    this.AbortProcessingTool();
                }

                base.OnMouseMove(e);
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23923, ShowMessage.Off);
            }
        }

        /// <summary>
        /// OnKeyUp (override).
        /// </summary>
        /// <param name="e">[I] changed key.</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            try
            {
                base.OnKeyUp(e);

                this.ModelBase.ErrorCode = null;
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23924, ShowMessage.On);
            }
        }

        /// <summary>
        /// OnKeyDown (override).
        /// </summary>
        /// <param name="e">[I] changed key.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                this.ModelBase.ErrorCode = null;

                base.OnKeyDown(e);
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23925, ShowMessage.On);
            }
        }

        /// <summary>
        /// Called when [drag enter].
        /// </summary>
        /// <param name="e">[I] e.</param>
        protected override void OnDragEnter(DragEventArgs e)
        {
            try
            {
                this.ModelBase.ErrorCode = null;

                // An active tool is aborted, deactivated and cleared before a drag starts, so a
                // drop is not combined with a half-finished shape.
                if (this.Controller.ActiveTool != null)
                {
                    this.Controller.ActiveTool.Abort();
                    this.Controller.ActiveTool.DeactivateTool();
                    this.Controller.ActiveTool = null;
                }

                this.ModelBase.ClearUpdateNodes();

                this.m_bIsDragging = true;
                base.OnDragEnter(e);
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23926, ShowMessage.Off);
            }
        }

        /// <summary>
        /// Called when [drag leave].
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            this.m_bIsDragging = false;
        }

        /// <summary>
        /// Called when [drag drop].
        /// </summary>
        /// <param name="e">[I] e.</param>
        protected override void OnDragDrop(DragEventArgs e)
        {
            try
            {
                base.OnDragDrop(e);
                // The flag is reset only after a successful base drop; if it throws, IsDragging
                // stays true until a drag leave or Escape.
                this.m_bIsDragging = false;
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23928, ShowMessage.On);
            }
        }

        /// <summary>
        /// ActivateTool (override).
        /// </summary>
        /// <param name="toolName">[I] Tool name.</param>
        /// <returns>bool.</returns>
        public override bool ActivateTool(string toolName)
        {
            // A null tool name throws before reaching base; a repaint follows only when activation
            // succeeded.
            if (toolName == null)
            {
                // Argument ArgumentNullException
                throw new System.ArgumentNullException();
            }

            bool bResult = base.ActivateTool(toolName);
            if (bResult == true)
            {
                this.Invalidate(true);
            }

            return bResult;
        }

        /// <summary>
        /// EscKey process.
        /// </summary>
        public virtual void EscKey()
        {
            base.ProcessEscapeKey();

            // The explicit Escape command also restores snap-to-grid if it was turned off.
            if (this.View.Grid.SnapToGrid == false)
            {
                this.View.Grid.SnapToGrid = true;
            }

            this.m_bIsDragging = false;

            this.Invalidate(true);
        }

        /// <summary>
        /// Processes the escape key.
        /// </summary>
        /// <returns>bool.</returns>
        protected override bool ProcessEscapeKey()
        {
            bool bResult = false;

            try
            {
                // Escape goes to the base handling only during text editing, so outside the editor
                // Escape does not cancel tools or selection; it only clears the drag flag.
                if (this.Controller.TextEditor.IsEditing)
                {
                    bResult = base.ProcessEscapeKey();
                }

                this.m_bIsDragging = false;
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23929, ShowMessage.On);
            }

            return bResult;
        }

        /// <summary>
        /// Processes the up key.
        /// </summary>
        /// <param name="bShiftKeyPressed">if set to <c>true</c> [b shift key pressed].</param>
        /// <returns>bool.</returns>
        protected override bool ProcessUpKey(bool bShiftKeyPressed)
        {
            // Returning true marks arrow and Tab keys as handled, so they do not move or cycle the
            // selection in this canvas.
            return true;
        }

        /// <summary>
        /// Processes the down key.
        /// </summary>
        /// <param name="bShiftKeyPressed">if set to <c>true</c> [b shift key pressed].</param>
        /// <returns>bool.</returns>
        protected override bool ProcessDownKey(bool bShiftKeyPressed)
        {
            return true;
        }

        /// <summary>
        /// Processes the left key.
        /// </summary>
        /// <param name="bShiftKeyPressed">if set to <c>true</c> [b shift key pressed].</param>
        /// <returns>bool.</returns>
        protected override bool ProcessLeftKey(bool bShiftKeyPressed)
        {
            return true;
        }

        /// <summary>
        /// Processes the right key.
        /// </summary>
        /// <param name="bShiftKeyPressed">if set to <c>true</c> [b shift key pressed].</param>
        /// <returns>bool.</returns>
        protected override bool ProcessRightKey(bool bShiftKeyPressed)
        {
            return true;
        }

        /// <summary>
        /// Processes the tab key.
        /// </summary>
        /// <param name="bShiftKeyPressed">if set to <c>true</c> [b shift key pressed].</param>
        /// <returns>bool.</returns>
        protected override bool ProcessTabKey(bool bShiftKeyPressed)
        {
            return true;
        }

        /// <summary>Processes the delete key.</summary>
        /// <param name="e">[I] e</param>
        protected override void ProcessDeleteKey(KeyEventArgs e)
        {
        }

        /// <summary>Called when [h scroll].</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="se">The <see cref="System.Windows.Forms.ScrollEventArgs" /> instance containing the event data.</param>
        protected override void OnHScroll(object sender, ScrollEventArgs se)
        {
            try
            {
                if (this.IsResizingOrMoving())
                {
                    return;
                }

                base.OnHScroll(sender, se);
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23973, ShowMessage.Off);
            }
        }

        /// <summary>Called when [v scroll].</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="se">The <see cref="System.Windows.Forms.ScrollEventArgs" /> instance containing the event data.</param>
        protected override void OnVScroll(object sender, ScrollEventArgs se)
        {
            try
            {
                if (this.IsResizingOrMoving())
                {
                    return;
                }

                base.OnVScroll(sender, se);
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23974, ShowMessage.Off);
            }
        }

        /// <summary>
        /// WndProc (override)
        /// ex. Double-Click event process.
        /// </summary>
        /// <param name="m">[I] fundamental mouse information.</param>
        protected override void WndProc(ref Message m)
        {
            // WM_LBUTTONDBLCLICK
            if (m.Msg == 0x0203)
            {
                // if TextEditing, send this event to text tool
                if (this.ProcessDoubleClick(ref m) == true)
                {
                    // skip the message
                    return;
                }
            }
            else if (m.Msg == 0x0201)
            {
                // Any left-button-down message whose wParam lacks MK_LBUTTON (bit 0) is dropped,
                // so only presses that report the left button as held reach the base control.
                if (((int)m.WParam & 1) != ((int)Keys.LButton & 1))
                {
                    // skip the message
                    return;
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// OnDoubleClick (override).
        /// </summary>
        /// <param name="e">[I] e.</param>
        protected override void OnDoubleClick(EventArgs e)
        {
            // if set Ctrl Key.
            if (ModifierKeys != Keys.Control)
            {
                base.OnDoubleClick(e);
            }
        }

        /// <summary>
        /// OnSizeChanged (override).
        /// </summary>
        /// <param name="e">[I] EventArgs.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                if (this.Model != null && this.View != null)
                {
                    // Adjust scroll bar position
                    this.AdjustLargeChange();
                }

                base.OnSizeChanged(e);
            }
            catch (Exception ex)
            {
                // Trace Log
                TraceLog.LogPrint(ex);
            }
        }

        /// <summary>updates the scroll range.
        /// ARGUMENT: None.
        /// RESULT: None.</summary>
        public override void UpdateScrollRange()
        {
            if (this.Model == null)
            {
                return;
            }

            try
            {
                // The base control's scroll-update lock is held while Minimum and Maximum are
                // rewritten, and released before UpdateScrollBars runs.
                this.m_bLockScrollUpdate = true;

                // Magnification is a percentage, so 150 gives a rate of 1.5; client-size values
                // are divided by it to get logical units.
                float magRate = this.Magnification / 100;

                SizeF logicalSize = this.Model.LogicalSize;
                logicalSize.Width -= this.AutoScrollBounds.Width / magRate;
                logicalSize.Height -= this.AutoScrollBounds.Height / magRate;

                float width = logicalSize.Width + this.ScrollVirtualBounds.Right;
                float height = logicalSize.Height + this.ScrollVirtualBounds.Bottom;

                int xLarge = this.HScrollBar.LargeChange - 1;
                int yLarge = this.VScrollBar.LargeChange - 1;

                this.HScrollBar.Minimum = 0;
                // LargeChange - 1 is added because a scroll bar can only reach Maximum -
                // LargeChange + 1; this lets the value reach the full logical width. Math.Max
                // keeps Maximum from going negative.
                this.HScrollBar.Maximum = (int)Math.Ceiling(Math.Max(0, width * this.ScrollGranularity + xLarge));

                this.VScrollBar.Minimum = 0;
                this.VScrollBar.Maximum = (int)Math.Ceiling(Math.Max(0, height * this.ScrollGranularity + yLarge));

                // LargeChange is only recomputed when magnification has changed since the last
                // adjustment.
                if (this.m_MagnificationLocal != this.Magnification)
                {
                    this.AdjustLargeChange();
                }

                this.m_bLockScrollUpdate = false;

                this.UpdateScrollBars();
            }
            catch (System.Exception ex)
            {
                this.ShowExceptionMessage(ex, 23933, ShowMessage.On);
            }
        }

        /// <summary>
        /// ProcessCmdKey (override).
        /// win32 keydown message convert to keydown message of diagram.
        /// </summary>
        /// <param name="msg">[I] keydown message of win32</param>
        /// <param name="keyData">[I] keydown</param>
        /// <returns>If process in diagram is complete, TRUE. However, process by DefWindowProc, False.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool bResult = false;
            try
            {
                if (this.Controller.TextEditor.IsEditing == false)
                {
                    // 0x100 is WM_KEYDOWN. Paging keys are only converted to scrolling while no
                    // text is being edited, so in the editor they keep their normal meaning.
                    if (msg.Msg == 0x100 && !IsResizingOrMoving())
                    {
                        switch (keyData)
                        {
                            case Keys.Next:
                            case Keys.Prior:
                                // process keydown VScroll
                                this.VScrollProc(ref msg, keyData);
                                // Returning true marks the key as handled, so base.ProcessCmdKey
                                // never sees Page Up or Page Down.
                                return true;
                            // These combined Keys values are the only key data mapped to
                            // horizontal paging: the RButton form pages right and the LButton form
                            // pages left.
                            case Keys.Space | Keys.Shift | Keys.RButton:
                            case Keys.Space | Keys.Shift | Keys.LButton:
                                // process keydown HScroll
                                this.HScrollProc(ref msg, keyData);
                                return true;
                            default:
                                break;
                        }
                    }
                }

                bResult = base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }

            return bResult;
        }

        /// <summary>
        /// OnLostFocus (override).
        /// When MessageBox appear, the detecting algorithm of double-Click isn't completed.
        /// So this function cancels edit text control.
        /// </summary>
        /// <param name="e">[I] EventArgs.</param>
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                if (this.Controller.TextEditor.IsEditing == true)
                {
                    // Text editing ends when focus is lost (for example when a message box
                    // appears), so a double-click that was interrupted does not leave the editor
                    // open.
                    this.Controller.TextEditor.EndEdit(true);
                }

                base.OnLostFocus(e);
            }
            catch (Exception ex)
            {
                // Trace Log
                TraceLog.LogPrint(ex);
            }
        }

        /// <summary>
        /// OnMouseWheelZoom (override).
        /// mouse wheel zoom event.
        /// </summary>
        /// <param name="e">[I] MouseWheelZoomEventArgs.</param>
        protected override void OnMouseWheelZoom(MouseWheelZoomEventArgs e)
        {
            if (this.IsResizingOrMoving())
            {
                return;
            }

            base.OnMouseWheelZoom(e);
        }

        /// <summary>
        /// Hooks the view events.
        /// </summary>
        protected override void HookViewEvents()
        {
            // The magnification handler is attached before the base hooks its own view events.
            base.EventSink.MagnificationChanged += new ViewMagnificationEventHandler(this.EventSink_MagnificationChanged);

            base.HookViewEvents();
        }

        /// <summary>
        /// Homes this instance.
        /// </summary>
        public virtual void Home()
        {
            // Home clears virtual bounds and origin before recomputing the range, so the scroll
            // bars match the new origin.
            this.ScrollVirtualBounds = RectangleF.Empty;
            this.View.Origin = PointF.Empty;
            this.UpdateScrollRange();
        }

        /// <summary>
        /// Render all node when model size is too small.
        /// </summary>
        public virtual void End()
        {
            // The origin is set so that the bottom-right corner of the model fills the view:
            // logical size minus the client size in logical units at the current magnification.
            PointF ptEndPoints = new PointF(
                    (this.Model.LogicalSize.Width - this.AutoScrollBounds.Width * 100.0F / this.Magnification),
                    (this.Model.LogicalSize.Height - this.AutoScrollBounds.Height * 100.0F / this.Magnification));

            this.View.Origin = ptEndPoints;
            this.ScrollVirtualBounds = RectangleF.Empty;
            this.UpdateScrollRange();

            // After the range update, Maximum is clamped so that the current value is the last
            // page. Example: Value 300, LargeChange 100 gives Maximum 399.
            if ((this.HScrollBar.Maximum - this.HScrollBar.Value) != (this.HScrollBar.LargeChange - 1))
            {
                this.HScrollBar.Maximum = this.HScrollBar.LargeChange + this.HScrollBar.Value - 1;
            }

            if ((this.VScrollBar.Maximum - this.VScrollBar.Value) != (this.VScrollBar.LargeChange - 1))
            {
                this.VScrollBar.Maximum = this.VScrollBar.LargeChange + this.VScrollBar.Value - 1;
            }
        }

        /// <summary>
        /// Sets the position.
        /// </summary>
        /// <param name="ptOrigin">The pt origin.</param>
        public virtual void SetPosion(PointF ptOrigin)
        {
            this.View.Origin = ptOrigin;
            this.ScrollVirtualBounds = RectangleF.Empty;
            this.UpdateScrollRange();
        }

        /// <summary>
        /// Gets the operation type.
        /// </summary>
        /// <returns>FunctionType.</returns>
        public FunctionType GetOperationType()
        {
            FunctionType eOperationType = FunctionType.None;

            int iNodesCount = this.ModelBase.GetAllNodesCount();
            // NodesCountAtMouseUp is taken just before base.OnMouseUp and reset to 0 afterwards,
            // so a count compared after reset reads any nodes as added. Example: 5 nodes at mouse
            // up, 6 now gives ADD_DRAW; 5 and 5 with pending updates gives UPDATE.
            if (NodesCountAtMouseUp < iNodesCount)
            {
                eOperationType = FunctionType.ADD_DRAW;
            }
            else if (NodesCountAtMouseUp == iNodesCount && this.ModelBase.UpdateNodeCollection.Count > 0)
            {
                eOperationType = FunctionType.UPDATE;
            }

            return eOperationType;
        }

        /// <summary>
        /// Adjusts the large change.
        /// </summary>
        protected virtual void AdjustLargeChange()
        {
            // adjust scroll bar
            float magRate = this.Magnification / 100;
            RectangleF autoScrollBounds = new RectangleF(
                                                    this.AutoScrollBounds.X,
                                                    this.AutoScrollBounds.Y,
                                                    this.AutoScrollBounds.Width / magRate,
                                                    this.AutoScrollBounds.Height / magRate);

            // skip when AutoScrollBounds is empty (initial)
            if (autoScrollBounds.Width > 0 && autoScrollBounds.Height > 0)
            {
                // A page is 80% of the visible logical extent. Example: 500 client px at 100% with
                // granularity 1 gives LargeChange 400.
                double width = autoScrollBounds.Width * 0.8F;
                this.HScrollBar.LargeChange = (int)(width * this.ScrollGranularity);

                // Arg error
                int largeChange = (int)((double)(autoScrollBounds.Height * 0.8F) * this.ScrollGranularity);
                // Vertical LargeChange is kept at least 1, because a scroll bar rejects a
                // LargeChange of 0.
                if (largeChange == 0)
                {
                    largeChange = 1;
                }

                this.VScrollBar.LargeChange = largeChange;
            }

            // Hold val
            this.m_MagnificationLocal = this.Magnification;
        }

        /// <summary>
        /// Vs the scroll proc.
        /// </summary>
        /// <param name="msg">[IO] msg.</param>
        /// <param name="keyData">[I] keydata.</param>
        protected virtual void VScrollProc(ref Message msg, Keys keyData)
        {
            msg.Msg = 0x0115; // WM_VSCROLL
            msg.LParam = (IntPtr)0;
            if (keyData == Keys.Next)
            {
                msg.WParam = (IntPtr)0x03; // SB_PAGEDOWN
            }
            else
            {
                msg.WParam = (IntPtr)0x02; // SB_PAGEUP
            }

            // The key press is turned into a scroll-bar page message and passed to the scroll bar,
            // so paging follows the bar's LargeChange.
            this.VScrollBar.ReflectScrollMessage(ref msg);
            msg.Result = (IntPtr)1;
        }

        /// <summary>
        /// H scroll proc.
        /// </summary>
        /// <param name="msg">[IO] msg.</param>
        /// <param name="keyData">[I] keydata.</param>
        protected virtual void HScrollProc(ref Message msg, Keys keyData)
        {
            msg.Msg = 0x0114; // WM_HSCROLL
            msg.LParam = (IntPtr)0;
            if (keyData == (Keys.Space | Keys.Shift | Keys.RButton))
            {
                msg.WParam = (IntPtr)0x03; // SB_PAGERIGHT
            }
            else
            {
                msg.WParam = (IntPtr)0x02; // SB_PAGELEFT
            }

            this.HScrollBar.ReflectScrollMessage(ref msg);
            msg.Result = (IntPtr)1;
        }

        /// <summary>Shows the exception message.</summary>
        /// <param name="ex">The ex.</param>
        /// <param name="iErrorNo">[I] iErrorNo</param>
        /// <param name="eShowMsgFlg">[I] eShowMsgFlg</param>
        protected virtual void ShowExceptionMessage(Exception ex, int iErrorNo, ShowMessage eShowMsgFlg)
        {
            Config.Interface.Tool.IBaseErrorMessageManager errMsgManager = null;
            // Without a model or error manager the exception is silently dropped.
            if (this.ModelBase != null)
            {
                errMsgManager = this.ModelBase.ErrorManager;
            }

            if (errMsgManager != null)
            {
                errMsgManager.ShowExceptionMessage(ex, iErrorNo, (int)eShowMsgFlg);
            }
        }

        /// <summary>Determines whether [is resizing or moving].</summary>
        /// <returns><c>true</c> if [is resizing or moving]; otherwise, <c>false</c>.</returns>
        protected virtual bool IsResizingOrMoving()
        {
            bool bResult = false;
            // Counts as resizing or moving whenever a non-select tool is active and only the left
            // button is held; scrolling, wheel zoom and paging keys are suppressed in that state.
            if (this.Controller.ActiveTool is SelectTool == false && MouseButtons == MouseButtons.Left)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Processes the double click.
        /// </summary>
        /// <param name="m">The message.</param>
        /// <returns>bool.</returns>
        protected virtual bool ProcessDoubleClick(ref Message m)
        {
            bool bResult = false;

            if (this.ModelBase == null ||
                this.ModelBase.UtilitiesManager == null)
            {
                return bResult;
            }

            // Control key was used to reference-read the default icon text, so no changes were made.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                // A Ctrl double-click is not rewritten; the flag makes the next OnMouseDown and
                // OnMouseUp skip base handling, and OnMouseUp resets the flag in its finally
                // block.
                this.IsDoubleClickWithControlKey = true;
                return bResult;
            }

            BaseUtilities util = this.ModelBase.UtilitiesManager;
            NodeCollection selectedNodes = (NodeCollection)this.View.SelectionList;

            Node nodeByDoubleClick = null;

            PointF mouseLocation = this.Controller.MouseLocation;
            NodeCollection nodes = null;

            if (selectedNodes.Count > 0)
            {
                nodeByDoubleClick = this.GetNodeUnderMouseInNodes(selectedNodes, mouseLocation);

                // With several nodes selected, the selection is reduced to the node under the
                // mouse so that the double-click acts on one node; the node added can be null when
                // none lies under the mouse.
                if (selectedNodes.Count != 1)
                {
                    // Double-Click deselect state, and event to select again.
                    // Tool not change state.
                    this.View.SelectionList.Clear();
                    this.View.SelectionList.Add(nodeByDoubleClick);
                }
            }
            else
            {
                nodes = this.Controller.GetAllNodesAtPoint(this.Controller.Model, mouseLocation, true);
                nodeByDoubleClick = this.GetNodeUnderMouseInNodes(nodes, mouseLocation);

                if (nodeByDoubleClick != null)
                {
                    // A node inside a BaseGroup selects the whole group only when the mouse is on
                    // the group's label rect; otherwise only the child node is selected.
                    BaseGroup nodeGroup = nodeByDoubleClick.Parent as BaseGroup;

                    if (nodeGroup == null)
                    {
                        // single Bitmap event.
                        this.View.SelectionList.Add(nodeByDoubleClick);
                    }
                    else if (util.IsMouseOnLabelRect((BaseGroup)nodeByDoubleClick.Parent, mouseLocation) == false)
                    {
                        // single Bitmap is selected
                        this.View.SelectionList.Add(nodeByDoubleClick);
                    }
                    else
                    {
                        // all group is selected.
                        this.View.SelectionList.Add(nodeGroup);
                    }
                }
            }

            if (this.View.SelectionList.Count == 1 && nodeByDoubleClick is BaseBitmap && (nodeByDoubleClick.Parent is BaseGroup) == false && util.IsMouseOnLabelRect(nodeByDoubleClick as BaseBitmap, mouseLocation) == true)
            {
                // A lone, ungrouped BaseBitmap double-clicked on its label rect is consumed here:
                // returning true makes WndProc drop the message entirely.
                return true;
            }

            TextNode node = nodeByDoubleClick as TextNode;

            // Message conversion to keydown message
            // Is a Bitmap with Text
            if (node == null || (node != null && node.ReadOnly == true))
            {
                // When no editable TextNode was double-clicked (none found, or it is ReadOnly),
                // the double-click is rewritten in place into a WM_KEYDOWN for Enter, and
                // base.WndProc then handles it as an Enter key press on the selection.
                m.Msg = 0x100; // win32 WM_KEYDOWN
                //// LParam 1835009 : win32 KeyDown message of the Enter key.
                m.LParam = (IntPtr)1835009;
                m.WParam = (IntPtr)13; // win32 VK_RETURN
            }
            else
            {
                // For an editable TextNode the selection is cleared and the message goes on as a
                // double-click, so the base control handles it as a double-click rather than as
                // Enter.
                this.View.SelectionList.Clear();
            }

            return bResult;
        }

        /// <summary>
        /// Gets the node under mouse in nodes.
        /// </summary>
        /// <param name="nodes"> contains possibilities to double-Click.</param>
        /// <param name="mouseLocation"> mouse position.</param>
        /// <returns> Returns the topmost node under the mouse.</returns>
        protected virtual Node GetNodeUnderMouseInNodes(NodeCollection nodes, PointF mouseLocation)
        {
            Node nodeByDoubleClick = null;

            if (nodes == null || nodes.Count <= 0)
            {
                return null;
            }

            //  get Top Group Node in getting mouse location.
            BaseGroup nodeByGroup = nodes.First as BaseGroup;
            // The first node is taken as topmost; for a group, a child under the mouse replaces it
            // if one is found.
            nodeByDoubleClick = nodes.First;

            if (nodeByGroup != null)
            {
                // gets the topmost node under the mouse in the group.
                NodeCollection resultNodes = new NodeCollection();

                // gets the clicked node from the subordinate nodes of a group.
                if (nodeByGroup.GetChildrenAtPoint(resultNodes, mouseLocation) >= 0)
                {
                    // returns the node at the top of the clicked nodes.
                    if (resultNodes.Count > 0)
                    {
                        nodeByDoubleClick = resultNodes.First;
                    }
                }
            }

            return nodeByDoubleClick;
        }

        /// <summary>
        /// EventSink Magnification Changed.
        /// </summary>
        /// <param name="evtArgs">EventArgs.</param>
        [EventHandlerPriority(true)]
        protected virtual void EventSink_MagnificationChanged(ViewMagnificationEventArgs evtArgs)
        {
            SizeF szDiagramClientSize = (SizeF)this.Controller.ConvertFromModelToClientCoordinates(this.View.Size);
            // When the client area is at least as wide as the whole view at the new zoom,
            // horizontal scrolling is reset to x = 0 and the vertical origin is kept.
            if (this.AutoScrollBounds.Width >= szDiagramClientSize.Width)
            {
                // Move Diagram Horizontal direction to Model HomePosition.
                PointF currentOrigPoint = this.View.Origin;
                this.View.Origin = new PointF(0.0f, currentOrigPoint.Y);
            }
        }

        /// <summary>
        /// Aborts the processing tool.
        /// </summary>
        protected virtual void AbortProcessingTool()
        {
            Tool activeTool = this.Controller.ActiveTool;
            // The select tool is never aborted. The drawing tools report progress through
            // AfterMouseDown; any other tool uses InAction.
            if (activeTool != null && activeTool is SelectTool == false)
            {
                bool isInAction = false;
                if (activeTool is BaseEllipseTool)
                {
                    isInAction = ((BaseEllipseTool)activeTool).AfterMouseDown;
                }
                else if (activeTool is BaseRectangleTool)
                {
                    isInAction = ((BaseRectangleTool)activeTool).AfterMouseDown;
                }
                else if (activeTool is BaseLineTool)
                {
                    isInAction = ((BaseLineTool)activeTool).AfterMouseDown;
                }
                else if (activeTool is BaseOrthogonalConnectorTool)
                {
                    isInAction = ((BaseOrthogonalConnectorTool)activeTool).AfterMouseDown;
                }
                else if (activeTool is BaseTextTool)
                {
                    isInAction = ((BaseTextTool)activeTool).AfterMouseDown;
                }
                else
                {
                    isInAction = activeTool.InAction;
                }

                if (isInAction)
                {
                    // Abort, deactivate and then clear ActiveTool, in this order, so the tool
                    // finishes its own cleanup before the controller drops it.
                    this.Controller.ActiveTool.Abort();
                    this.Controller.ActiveTool.DeactivateTool();
                    this.Controller.ActiveTool = null;
                    this.Invalidate(true);
                }
            }
        }
    }
}
