/*
 * Hosts the data-flow diagram on the Syncfusion diagram control, substituting its own view and its
 * own select and pan tools for the stock ones. Initialize must run after construction for the
 * substitute tools to take effect. Callers can suppress drawing through LockPaint and bracket
 * batch edits with BeginUpdateDiagram and EndUpdateDiagram. Scroll-bar movement is forwarded to
 * listeners through Scrolled.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    [Description("Interactive 2D graphics and diagramming.")]
    [ToolboxItem(true)]
    [Designer(typeof(DiagramDesigner))]
    [DesignerCategory("")]
    internal class DataFlowDiagram : Syncfusion.Windows.Forms.Diagram.Controls.Diagram, IDataFlowUpdater
    {
        internal class NativeMethods
        {
            /// <summary>
            /// Mirrors the Win32 PAINTSTRUCT layout: the paint rectangle is flattened into four
            /// ints and the 32 reserved bytes into eight ints, so the struct size matches what
            /// BeginPaint writes.
            /// </summary>
            public struct PAINTSTRUCT
            {
                public IntPtr hdc;

                public bool fErase;

                public int rcPaint_left;

                public int rcPaint_top;

                public int rcPaint_right;

                public int rcPaint_bottom;

                public bool fRestore;

                public bool fIncUpdate;

                public int reserved1;

                public int reserved2;

                public int reserved3;

                public int reserved4;

                public int reserved5;

                public int reserved6;

                public int reserved7;

                public int reserved8;
            }

            public const int WM_PAINT = 15;

            [DllImport("user32.dll", EntryPoint = "BeginPaint", ExactSpelling = true, CharSet = CharSet.Auto)]
            public static extern IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT lpPaint);

            [DllImport("user32.dll", EntryPoint = "EndPaint", ExactSpelling = true, CharSet = CharSet.Auto)]
            public static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT lpPaint);
        }

        public bool LockPaint { get; set; }

        public event EventHandler<ScrollEventArgs> Scrolled;

        internal DataFlowDiagram(IContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Each stock tool is unregistered before its replacement is registered. The select tool is
        /// then activated under the name "SelectTool". The pan tool is only registered, not
        /// activated.
        /// </summary>
        internal void Initialize()
        {
            SelectTool selectTool = base.Controller.GetTool("SelectTool") as SelectTool;
            base.Controller.UnRegisterTool(selectTool);
            DataFlowSelectTool tool = new DataFlowSelectTool(base.Controller, this);
            base.Controller.RegisterTool(tool);
            base.Controller.ActivateTool("SelectTool");
            PanTool panTool = base.Controller.GetTool("PanTool") as PanTool;
            base.Controller.UnRegisterTool(panTool);
            DataFlowPanTool tool2 = new DataFlowPanTool(base.Controller);
            base.Controller.RegisterTool(tool2);
        }

        public override Syncfusion.Windows.Forms.Diagram.View CreateView()
        {
            return new DataFlowView(this);
        }

        /// <summary>
        /// While LockPaint is set, WM_PAINT (the WM_PAINT constant above) is answered with an empty
        /// BeginPaint/EndPaint pair. This validates the update region, so Windows stops re-sending
        /// the message even though nothing is drawn. Skipping the pair and simply returning would
        /// leave the region invalid and cause repeated paint messages.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (15 == m.Msg && LockPaint)
            {
                NativeMethods.PAINTSTRUCT lpPaint = default(NativeMethods.PAINTSTRUCT);
                NativeMethods.BeginPaint(base.Handle, ref lpPaint);
                NativeMethods.EndPaint(base.Handle, ref lpPaint);
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Listeners are notified only after the base control has scrolled, and only for scrolls
        /// coming from a ScrollBarWrapper.
        /// </summary>
        protected override void OnVScroll(object sender, ScrollEventArgs evtArgs)
        {
            base.OnVScroll(sender, evtArgs);
            if (sender is ScrollBarWrapper && Scrolled != null)
            {
                Scrolled(sender, evtArgs);
            }
        }

        protected override void OnHScroll(object sender, ScrollEventArgs evtArgs)
        {
            base.OnHScroll(sender, evtArgs);
            if (sender is ScrollBarWrapper && Scrolled != null)
            {
                Scrolled(sender, evtArgs);
            }
        }

        public void BeginUpdateDiagram(BeginUpdateOptions options = BeginUpdateOptions.None)
        {
            BeginUpdate(options);
        }

        /// <summary>
        /// The Updating check makes a call with no matching BeginUpdateDiagram do nothing instead
        /// of reaching EndUpdate.
        /// </summary>
        public void EndUpdateDiagram()
        {
            if (base.Updating)
            {
                EndUpdate();
            }
        }
    }
}
