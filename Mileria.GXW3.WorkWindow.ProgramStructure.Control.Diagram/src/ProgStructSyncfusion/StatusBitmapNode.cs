/*
 * Defines an expand/collapse status and a bitmap node that shows a different image for each
 * status. Setting Status swaps the node's Image using a per-node dictionary that maps Expanded and
 * Collapsed to the two shared bitmaps of StatusBitmapData. The constructor fills that dictionary
 * before it assigns the initial status.
 */
#region ---- using ----
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
#endregion

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    internal enum NodeStatus
    {
        None,

        Expanded,
        Collapsed,

        Unknown
    }

    internal class StatusBitmapNode : BitmapNode
    {
        private NodeStatus m_status;

        public NodeStatus Status
        {
            get
            {
                return m_status;
            }
            set
            {
                m_status = value;
                // Only Expanded and Collapsed have entries, so None or Unknown throw
                // KeyNotFoundException here, after m_status has already changed. The change notice
                // is sent before Image is replaced, and it is skipped when the image is already
                // the same.
                if (Image != m_bitmapDictionary[m_status])
                {
                    this.OnPropertyChanging("", "Image", m_bitmapDictionary[m_status]);
                    Image = m_bitmapDictionary[m_status];
                }
            }
        }

        private Dictionary<NodeStatus, Bitmap> m_bitmapDictionary;

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public StatusBitmapNode(float x, float y, NodeStatus status = NodeStatus.Collapsed)
            : base(StatusBitmapData.CollapseBitmap, new RectangleF(x, y, DataStructureConstants.ExpandButtonSize.Width, DataStructureConstants.ExpandButtonSize.Height))
        {
            EditStyle.AllowSelect = false;
            LineHitTestPadding = DataStructureConstants.SelectedLineWidth;
            m_bitmapDictionary = new Dictionary<NodeStatus, Bitmap>();
            m_bitmapDictionary.Add(NodeStatus.Expanded, StatusBitmapData.ExpandBitmap);
            m_bitmapDictionary.Add(NodeStatus.Collapsed, StatusBitmapData.CollapseBitmap);
            // MakeTransparent acts on the shared static bitmaps, so the change affects every node.
            // It runs again for each new node.
            m_bitmapDictionary[NodeStatus.Expanded].MakeTransparent(Color.Fuchsia);
            m_bitmapDictionary[NodeStatus.Collapsed].MakeTransparent(Color.Fuchsia);

            LineStyle.LineWidth = 0.0f;
            // This must follow the dictionary setup, because the setter indexes the dictionary.
            Status = status;
        }
    }
}
