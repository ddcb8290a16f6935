// Stand-in for Syncfusion.Windows.Forms.Diagram (Essential Diagram for Windows Forms): the tool
// decisions, controller event hooks and connector types the program structure diagram overrides.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    public partial class UITool
    {
        /// <summary>True when a press at the point starts a resize (no handles here: never).</summary>
        protected virtual bool CanActivateResizeTool(PointF ptCurrent)
        {
            return false;
        }

        /// <summary>True when a press at the point lands on a node that can be moved.</summary>
        protected virtual bool CanActivateMoveTool(PointF ptMouseLocation)
        {
            return Controller.GetNodesAtPoint(ptMouseLocation).Count > 0;
        }

        /// <summary>True when a press at the point lands on a connector end (no end handles here: never).</summary>
        protected virtual bool CanActivateEndPointMoveTools(PointF ptCurrent)
        {
            return false;
        }

        protected virtual Tool PerformResize(MouseEventArgs evtArgs)
        {
            return Controller.GetTool("ResizeTool") ?? this;
        }

        protected virtual Tool PerformMove(MouseEventArgs evtArgs)
        {
            return Controller.GetTool("MoveTool") ?? this;
        }

        protected virtual Tool PerformHandleMove(MouseEventArgs evtArgs)
        {
            return Controller.GetTool("HandleMoveTool") ?? this;
        }
    }

    public partial class HistoryManager
    {
        /// <summary>Raised when an undo or redo command starts.</summary>
        public event EventHandler CommandStarted;

        protected virtual void OnCommandStarted(EventArgs e)
        {
            if (CommandStarted != null)
            {
                CommandStarted(this, e);
            }
        }
    }

    public partial class DiagramController
    {
        /// <summary>The view's origin moved.</summary>
        protected virtual void View_OriginChanged(ViewOriginEventArgs evtArgs)
        {
        }

        /// <summary>An undo or redo command started.</summary>
        protected virtual void HistoryManager_CommandStarted(object sender, EventArgs e)
        {
        }

        /// <summary>A node property is about to change: handed to the document-level handler.</summary>
        protected virtual void EventSink_PropertyChanging(PropertyChangingEventArgs evtArgs)
        {
            Document_PropertyChanging(evtArgs);
        }

        protected virtual void Document_PropertyChanging(PropertyChangingEventArgs evtArgs)
        {
        }

        public virtual void OnDoubleClick(EventArgs evtArgs)
        {
        }

        public virtual void OnKeyPress(KeyPressEventArgs evtArgs)
        {
        }

        /// <summary>Hooks the controller's handlers to the model's sink and history.</summary>
        private void HookDocumentEvents(Model model)
        {
            model.EventSink.OriginChanged += View_OriginChanged;
            model.EventSink.PropertyChanging += EventSink_PropertyChanging;
            model.HistoryManager.CommandStarted += HistoryManager_CommandStarted;
        }
    }

    /// <summary>A straight connector between two ports.</summary>
    [Serializable]
    public partial class LineConnector : ConnectorBase
    {
        public LineConnector(PointF ptStart, PointF ptEnd)
            : base(ptStart, ptEnd)
        {
        }

        protected LineConnector(LineConnector src)
            : base(src)
        {
        }

        public override object Clone()
        {
            return new LineConnector(this);
        }
    }

    /// <summary>The view's snap grid, drawn as points or lines over the grid area.</summary>
    public partial class LayoutGrid : Grid
    {
        public LayoutGrid(View containerView)
        {
            ContainerView = containerView;
        }

        public View ContainerView { get; private set; }

        public virtual void Draw(Graphics grfx, RectangleF rectGrid)
        {
            if (!Visible)
            {
                return;
            }
            if (GridStyle == GridStyle.Line)
            {
                DrawLineGrid(grfx, rectGrid);
            }
            else
            {
                DrawPointGrid(grfx, rectGrid);
            }
        }

        protected void DrawPointGrid(Graphics grfx, RectangleF rectGrid)
        {
            using (Brush brush = new SolidBrush(Color))
            {
                for (float x = rectGrid.Left; x < rectGrid.Right; x += HorizontalSpacing)
                {
                    for (float y = rectGrid.Top; y < rectGrid.Bottom; y += VerticalSpacing)
                    {
                        grfx.FillRectangle(brush, x, y, 1f, 1f);
                    }
                }
            }
        }

        protected void DrawLineGrid(Graphics grfx, RectangleF rectGrid)
        {
            using (Pen pen = new Pen(Color))
            {
                for (float x = rectGrid.Left; x < rectGrid.Right; x += HorizontalSpacing)
                {
                    grfx.DrawLine(pen, x, rectGrid.Top, x, rectGrid.Bottom);
                }
                for (float y = rectGrid.Top; y < rectGrid.Bottom; y += VerticalSpacing)
                {
                    grfx.DrawLine(pen, rectGrid.Left, y, rectGrid.Right, y);
                }
            }
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public partial class Diagram
    {
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Controller != null)
            {
                Controller.OnDoubleClick(e);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (Controller != null)
            {
                Controller.OnKeyPress(e);
            }
        }
    }
}
