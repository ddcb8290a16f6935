// Stand-in for Syncfusion.Windows.Forms.Diagram (Essential Diagram for Windows Forms): the view,
// model, diagram, label and group members the guidance docking window's flow diagram sets and reads.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Diagram
{
    public partial class View
    {
        private DiagramController m_controller;
        private System.Drawing.Rectangle m_clientRectangle;

        /// <summary>The controller working on this view (the diagram's own unless one is set).</summary>
        public DiagramController Controller
        {
            get
            {
                if (m_controller != null)
                {
                    return m_controller;
                }
                Controls.Diagram diagram = ParentControl as Controls.Diagram;
                return diagram != null ? diagram.Controller : null;
            }
            set { m_controller = value; }
        }

        public Model Model
        {
            get
            {
                Controls.Diagram diagram = ParentControl as Controls.Diagram;
                return diagram != null ? diagram.Model : null;
            }
        }

        /// <summary>The area of the control the view draws on.</summary>
        public System.Drawing.Rectangle ClientRectangle
        {
            get { return ParentControl != null ? ParentControl.ClientRectangle : m_clientRectangle; }
            set { m_clientRectangle = value; }
        }
    }

    public partial class Grid
    {
        /// <summary>Grid points closer together than this on screen are not drawn.</summary>
        public float MinPixelSpacing { get; set; } = 4f;
    }

    public partial class FillStyle
    {
        public int ForeColorAlphaFactor { get; set; } = 255;
    }

    public partial class NodeCollection
    {
        public bool IsEmpty
        {
            get { return Count == 0; }
        }
    }

    /// <summary>Drawing quality settings of a model.</summary>
    public class RenderingStyle
    {
        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.Default;

        public InterpolationMode InterpolationMode { get; set; } = InterpolationMode.Default;
    }

    /// <summary>Keeps connections between nodes up to date while started.</summary>
    public class BridgeManager : Service
    {
        public bool Running { get; private set; } = true;

        public void Start()
        {
            Running = true;
        }

        public override void Stop()
        {
            Running = false;
        }
    }

    public partial class Model
    {
        public BridgeManager BridgeManager { get; } = new BridgeManager();

        public RenderingStyle RenderingStyle { get; } = new RenderingStyle();

        /// <summary>When set, a selected child stands in for its selected group.</summary>
        public bool EnableSelectionListSubstitute { get; set; } = true;

        /// <summary>Removes every node.</summary>
        public void Clear()
        {
            Children.Clear();
        }
    }

    public partial class DiagramController
    {
        public void UnRegisterTool(Tool tool)
        {
            if (tool != null && m_Tools.ContainsKey(tool.Name) && m_Tools[tool.Name] == tool)
            {
                m_Tools.Remove(tool.Name);
            }
        }
    }

    public partial class Tool
    {
        /// <summary>When set, the controller goes back to the default tool after one action.</summary>
        public bool SingleActionTool { get; set; }
    }

    public partial class Label
    {
        public StringAlignment HorizontalAlignment { get; set; } = StringAlignment.Center;

        public StringAlignment VerticalAlignment { get; set; } = StringAlignment.Center;

        public StringFormatFlags FormatFlags { get; set; }

        /// <summary>False clips the text to the label's box.</summary>
        public bool NoClip { get; set; } = true;

        /// <summary>Turns the text with its node.</summary>
        public bool AdjustRotateAngle { get; set; }

        public bool WrapText { get; set; } = true;
    }

    /// <summary>Where a group's pin point stands: in its middle or taken from its children's box.</summary>
    public enum GroupNodePositions
    {
        Middle,
        BaseOnChildNodes,
        Absolute,
    }

    public partial class Group
    {
        public GroupNodePositions GroupNodePosition { get; set; }

        /// <summary>Fits the group's box round its children.</summary>
        public void UpdateCompositeBounds()
        {
            if (Children.Count == 0)
            {
                return;
            }
            RectangleF bounds = Geometry.GetAggregateBounds(Children);
            Size = bounds.Size;
        }
    }

    public partial class Rectangle
    {
        public Rectangle()
        {
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public partial class Diagram
    {
        private int m_optionsUpdateLevel;

        public bool DefaultContextMenuEnabled { get; set; } = true;

        public bool SmoothMouseWheelScrolling { get; set; } = true;

        /// <summary>True between BeginUpdate(options) and its EndUpdate.</summary>
        public bool Updating
        {
            get { return m_optionsUpdateLevel > 0; }
        }

        public void BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions options)
        {
            m_optionsUpdateLevel++;
            BeginUpdate();
        }
    }
}
