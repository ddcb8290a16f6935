/*
 * Draws an arrowed org-chart connector that tracks a SelectState but can never be picked by the
 * user. Selection is turned off, ContainsPoint always reports a miss, and every ISelectableNode
 * query returns an empty answer. When the state gains the Route flag, the connector is brought to
 * the front and redrawn in the route color and width. During printing it temporarily shows the
 * plain style, then restores the styled look afterwards.
 */
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    internal class DataFlowOrgLineConnector : OrgLineConnector, ISelectableNode, IPrintNotify
    {
        private SelectState m_selectState;

        public SelectState SelectState
        {
            get
            {
                return m_selectState;
            }
            // Assigning the current value again does nothing, so repeated sets neither reorder the
            // connector nor restyle it. BringToFront happens only on a change that includes the
            // Route flag. Clearing the flag restyles the connector but leaves its z-order
            // unchanged.
            set
            {
                if (value != m_selectState)
                {
                    m_selectState = value;
                    if (m_selectState.HasFlag(SelectState.Route))
                    {
                        base.Root.BringToFront(this);
                    }
                    UpdateViewBySlectState(m_selectState);
                }
            }
        }

        /// <summary>
        /// Together with AllowSelect being false and ContainsPoint always returning false, this
        /// keeps the connector out of both selection and navigation.
        /// </summary>
        public bool IsSelectable
        {
            get
            {
                return false;
            }
        }

        public SourceDestination SourceDestination
        {
            get
            {
                return SourceDestination.Unknown;
            }
        }

        public int ColNumber
        {
            get
            {
                return 0;
            }
        }

        public Node GetInternalNode(Node currentNode, Direction direction)
        {
            return null;
        }

        public Node GetActiveNodeFromPosition(PointF selectPoint)
        {
            return null;
        }

        public void OnActiveNodeKeyDown(KeyEventArgs eventArgs)
        {
        }

        public bool OnMouseClick(MouseEventArgs eventArgs)
        {
            return false;
        }

        public Node GetActiveNode()
        {
            return null;
        }

        public RectangleF GetSelectRectangle()
        {
            return default(RectangleF);
        }

        /// <summary>
        /// Only the drawing style is reset here; m_selectState is left untouched. That lets
        /// OnPrinted redraw the same state once printing ends.
        /// </summary>
        public void OnPrinting()
        {
            if (m_selectState != 0)
            {
                UpdateViewBySlectState(SelectState.NotSelect);
            }
        }

        public void OnPrinted()
        {
            if (m_selectState != 0)
            {
                UpdateViewBySlectState(m_selectState);
            }
        }

        /// <summary>
        /// The head points north and the tail south. VerticalDistance is half the horizontal block
        /// interval, so an interval of 40 gives a 20-unit bend offset.
        /// </summary>
        public DataFlowOrgLineConnector()
            : base(PointF.Empty, PointF.Empty)
        {
            base.EditStyle.AllowSelect = false;
            base.HeadDecorator.DecoratorShape = DecoratorShape.Arrow;
            base.LineStyle.LineColor = BlockConstants.VariableLineColor;
            base.LineStyle.LineWidth = BlockConstants.VariableLineWidth;
            base.HeadDecorator.FillStyle.Color = BlockConstants.VariableLineColor;
            base.HeadDecorator.LineStyle.LineColor = BlockConstants.VariableLineColor;
            base.HeadDecorator.LineStyle.LineWidth = BlockConstants.VariableLineWidth;
            base.HeadDecorator.Size = new SizeF(10f, 10f);
            base.HeadingHead = CompassHeading.North;
            base.HeadingTail = CompassHeading.South;
            base.VerticalDistance = LayoutConstants.HorizonalBlockInterval / 2f;
        }

        public override bool ContainsPoint(PointF ptTest)
        {
            return false;
        }

        /// <summary>
        /// Only the Route flag is tested. Any other flag combination is drawn exactly like the
        /// unselected style.
        /// </summary>
        private void UpdateViewBySlectState(SelectState selectState)
        {
            if (selectState.HasFlag(SelectState.Route))
            {
                base.LineStyle.LineColor = BlockConstants.VariableRouteLineColor;
                base.LineStyle.LineWidth = BlockConstants.VariableRouteLineWidth;
                base.HeadDecorator.FillStyle.Color = BlockConstants.VariableRouteLineColor;
                base.HeadDecorator.LineStyle.LineColor = BlockConstants.VariableRouteLineColor;
                base.HeadDecorator.LineStyle.LineWidth = BlockConstants.VariableRouteLineWidth;
            }
            else
            {
                base.LineStyle.LineColor = BlockConstants.VariableLineColor;
                base.LineStyle.LineWidth = BlockConstants.VariableLineWidth;
                base.HeadDecorator.FillStyle.Color = BlockConstants.VariableLineColor;
                base.HeadDecorator.LineStyle.LineColor = BlockConstants.VariableLineColor;
                base.HeadDecorator.LineStyle.LineWidth = BlockConstants.VariableLineWidth;
            }
        }
    }
}
