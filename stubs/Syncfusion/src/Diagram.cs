// Stand-in for Syncfusion.Windows.Forms.Diagram.Controls.Diagram: a Windows Forms control that shows
// a model through a view and hands mouse and key input to its controller.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public partial class Diagram : Syncfusion.Windows.Forms.ScrollControl
    {
        private Model m_Model;

        public Diagram()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable, true);
        }

        public Diagram(IContainer comp)
            : this()
        {
            if (comp != null)
            {
                comp.Add(this);
            }
        }

        /// <summary>Milliseconds between auto-scroll steps while dragging at the edge.</summary>
        public int DelayScrollTime { get; set; } = 10;

        /// <summary>Milliseconds before auto-scroll starts.</summary>
        public int StartInterval { get; set; } = 300;

        private Syncfusion.Windows.Forms.Diagram.View m_View;
        private DiagramController m_Controller;
        private bool m_ViewEventsHooked;

        /// <summary>The view, made on first use.</summary>
        public Syncfusion.Windows.Forms.Diagram.View View
        {
            get
            {
                if (m_View == null)
                {
                    m_View = CreateView();
                }
                return m_View;
            }
        }

        /// <summary>The controller, made on first use.</summary>
        public DiagramController Controller
        {
            get { return m_Controller ?? (m_Controller = CreateController()); }
        }

        /// <summary>The model shown; setting it creates the view and controller on first use.</summary>
        public Model Model
        {
            get { return m_Model; }
            set
            {
                m_Model = value;
                if (m_Model != null && !m_ViewEventsHooked)
                {
                    // The view's events go to the model's event sink, so they are hooked once a model is set.
                    m_ViewEventsHooked = true;
                    HookViewEvents();
                }
                if (m_Model != null)
                {
                    Controller.Initialize(this);
                }
                Invalidate();
            }
        }

        public DocumentEventSink EventSink
        {
            get { return m_Model != null ? m_Model.EventSink : null; }
        }

        public virtual Syncfusion.Windows.Forms.Diagram.View CreateView()
        {
            Syncfusion.Windows.Forms.Diagram.View view = new Syncfusion.Windows.Forms.Diagram.View();
            view.Initialize(this);
            return view;
        }

        public virtual DiagramController CreateController()
        {
            return new DiagramController();
        }

        protected virtual void HookViewEvents()
        {
            View.MagnificationChanged += View_MagnificationChanged;
        }

        private void View_MagnificationChanged(ViewMagnificationEventArgs evtArgs)
        {
            if (EventSink != null)
            {
                EventSink.RaiseMagnificationChanged(evtArgs);
            }
            UpdateScrollRange();
            Invalidate();
        }

        public virtual bool ActivateTool(string toolName)
        {
            return Controller != null && Controller.ActivateTool(toolName);
        }

        /// <summary>
        /// The body is empty in this stub, so a change of magnification leaves the scroll bars as
        /// they were, whereas the library's Diagram recomputes its horizontal and vertical scroll
        /// ranges here.
        /// </summary>
        public virtual void UpdateScrollRange()
        {
        }

        protected virtual void OnHScroll(object sender, ScrollEventArgs se)
        {
            Invalidate();
        }

        protected virtual void OnVScroll(object sender, ScrollEventArgs se)
        {
            Invalidate();
        }

        /// <summary>Raised when Ctrl and the mouse wheel ask for another zoom.</summary>
        public event MouseWheelZoomEventHandler MouseWheelZoom;

        protected virtual void OnMouseWheelZoom(MouseWheelZoomEventArgs e)
        {
            MouseWheelZoomEventHandler handler = MouseWheelZoom;
            if (handler != null)
            {
                handler(this, e);
            }
            if (!e.Handled && View != null)
            {
                View.Magnification = Math.Max(10f, View.Magnification + (e.Delta > 0 ? 10f : -10f));
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if ((ModifierKeys & Keys.Control) != 0)
            {
                OnMouseWheelZoom(new MouseWheelZoomEventArgs(e.Delta, e.Location));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (View != null)
            {
                View.Draw(e.Graphics, m_Model);
                if (Controller != null && Controller.ActiveTool != null)
                {
                    Controller.ActiveTool.Draw(e.Graphics);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (Controller != null && m_Model != null)
            {
                Controller.OnMouseDown(e);
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            TrackNodeUnderMouse(e.Location);
            if (Controller != null && m_Model != null)
            {
                Controller.OnMouseMove(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Controller != null && m_Model != null)
            {
                Controller.OnMouseUp(e);
                Invalidate();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (Controller != null && m_Model != null)
            {
                Controller.OnKeyDown(e);
            }
            if (e.KeyCode == Keys.Delete)
            {
                ProcessDeleteKey(e);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (Controller != null && m_Model != null)
            {
                Controller.OnKeyUp(e);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool shift = (keyData & Keys.Shift) != 0;
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Escape: return ProcessEscapeKey() || base.ProcessCmdKey(ref msg, keyData);
                case Keys.Up: return ProcessUpKey(shift);
                case Keys.Down: return ProcessDownKey(shift);
                case Keys.Left: return ProcessLeftKey(shift);
                case Keys.Right: return ProcessRightKey(shift);
                case Keys.Tab: return ProcessTabKey(shift);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Aborts the active tool.</summary>
        protected virtual bool ProcessEscapeKey()
        {
            if (Controller == null || Controller.ActiveTool == null)
            {
                return false;
            }
            Controller.ActiveTool = Controller.ActiveTool.Abort();
            Invalidate();
            return true;
        }

        protected virtual bool ProcessUpKey(bool bShiftKeyPressed)
        {
            return NudgeSelection(0f, -1f);
        }

        protected virtual bool ProcessDownKey(bool bShiftKeyPressed)
        {
            return NudgeSelection(0f, 1f);
        }

        protected virtual bool ProcessLeftKey(bool bShiftKeyPressed)
        {
            return NudgeSelection(-1f, 0f);
        }

        protected virtual bool ProcessRightKey(bool bShiftKeyPressed)
        {
            return NudgeSelection(1f, 0f);
        }

        /// <summary>Selects the next node of the model.</summary>
        protected virtual bool ProcessTabKey(bool bShiftKeyPressed)
        {
            if (Controller == null || m_Model == null || m_Model.Children.Count == 0)
            {
                return false;
            }
            int index = Controller.SelectionList.Count > 0 ? m_Model.Children.IndexOf(Controller.SelectionList.First) : -1;
            int count = m_Model.Children.Count;
            index = ((bShiftKeyPressed ? index - 1 : index + 1) + count) % count;
            Controller.SelectionList.Clear();
            Controller.SelectionList.Add(m_Model.Children[index]);
            Invalidate();
            return true;
        }

        /// <summary>Removes the selected nodes from the model.</summary>
        protected virtual void ProcessDeleteKey(KeyEventArgs e)
        {
            if (Controller == null || m_Model == null)
            {
                return;
            }
            foreach (Node node in new System.Collections.ArrayList(Controller.SelectionList))
            {
                m_Model.RemoveChild(node);
            }
            Invalidate();
        }

        private bool NudgeSelection(float dx, float dy)
        {
            if (Controller == null || Controller.SelectionList.Count == 0)
            {
                return false;
            }
            foreach (Node node in Controller.SelectionList)
            {
                node.PinPoint = new PointF(node.PinPoint.X + dx, node.PinPoint.Y + dy);
            }
            Invalidate();
            return true;
        }
    }
}
