// Stand-in for Syncfusion.Windows.Forms.Diagram (Essential Diagram for Windows Forms): the members
// the guidance, data flow and program structure diagrams use beyond the navigator's: tools built
// on UITool, the view's handle drawing hook, the designer and converter types named in attributes,
// the tool names table and the model's child and sink wiring.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>A tool that works on the view with the mouse and keyboard.</summary>
    public partial class UITool : Tool
    {
        public UITool(DiagramController controller, string toolName)
            : base(controller, toolName)
        {
        }
    }

    /// <summary>Drags the view's origin with the mouse.</summary>
    public partial class PanTool : Tool
    {
        private Point m_ptStart;
        private PointF m_originStart;

        public PanTool(DiagramController controller)
            : base(controller, "PanTool")
        {
        }

        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            if (Controller.View != null)
            {
                InAction = true;
                m_ptStart = evtArgs.Location;
                m_originStart = Controller.View.Origin;
            }
            return this;
        }

        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            if (InAction)
            {
                float scale = Controller.View.Magnification / 100f;
                Controller.View.Origin = new PointF(
                    m_originStart.X - (evtArgs.X - m_ptStart.X) / scale,
                    m_originStart.Y - (evtArgs.Y - m_ptStart.Y) / scale);
            }
            return this;
        }

        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            InAction = false;
            return this;
        }
    }

    public partial class Tool
    {
        public virtual Tool ProcessDoubleClick(MouseEventArgs evtArgs)
        {
            return this;
        }
    }

    public partial class View
    {
        /// <summary>Draws the selection handles of the selected nodes.</summary>
        protected virtual void DrawHandles(Graphics grfx, NodeCollection nodesSelected)
        {
            if (CustomHandleRenderer == null)
            {
                return;
            }
            foreach (Node node in nodesSelected)
            {
                CustomHandleRenderer.Render(grfx, HandleEditMode.Resize, node);
            }
        }
    }

    /// <summary>Type converter named on view classes for the property grid.</summary>
    public class ViewConverter : ExpandableObjectConverter
    {
    }

    public partial class Model
    {
        /// <summary>The model's children (same collection as Children).</summary>
        private NodeCollection m_nodesChildren;

        /// <summary>Hooks the children's change events once.</summary>
        private void SubscribeForChildrenEvents()
        {
            Children.Changing -= Children_Changing;
            Children.ChangesComplete -= Children_ChangesComplete;
            Children.Changing += Children_Changing;
            Children.ChangesComplete += Children_ChangesComplete;
            m_nodesChildren = Children;
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    /// <summary>Designer named on diagram controls.</summary>
    public class DiagramDesigner : System.Windows.Forms.Design.ControlDesigner
    {
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Resources
{
    /// <summary>The library's string tables.</summary>
    public static class Strings
    {
        /// <summary>Tool names: a tool is registered under its own name.</summary>
        public static class Toolnames
        {
            public static string Get(string name)
            {
                return name;
            }
        }
    }
}
