/*
 * Declares the flow diagram's direction values and two node contracts: one for labels that may be
 * omitted and carry tooltip text, one for indexed nodes that handle clicks and key presses.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    internal enum Direction
    {
        Right,
        Left,
        Up,
        Down,
    }

    internal interface IOmittableLabelNode
    {
        bool IsOmitting { get; }

        string ToolTipText { get; }
    }

    internal interface ISelectableNode
    {
        int Index { get; set; }

        void OnNodeClick();

        void OnActiveNodeKeyDown(KeyEventArgs eventArgs);
    }
}
