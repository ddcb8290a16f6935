// Stand-in for the Syncfusion dynamic splitter (Syncfusion.Windows.Forms.SplitterControl): a control
// that shows its first child as pane (0,0) and, when a split position is set inside it, a second row
// and/or column of panes made as new instances of that child's type (PaneCreated hands each one to the
// owner to set up; PaneClosing before a pane goes). Panes share the splitter's scroll bars when asked.
// Positions are pixels from the top/left; a position of 0 or past the size means "not split".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    [Flags] public enum DynamicSplitBars { None = 0, SplitH1 = 1, SplitV1 = 2 }

    public class SplitterPaneEventArgs : EventArgs
    {
        public SplitterPaneEventArgs(Control control, Control mainControl, int row, int column)
        {
            Control = control; MainControl = mainControl; Row = row; Column = column;
        }
        /// <summary>The pane created or closing.</summary>
        public Control Control { get; }
        /// <summary>The pane (0,0) the new pane was made from.</summary>
        public Control MainControl { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public delegate void SplitterPaneEventHandler(object sender, SplitterPaneEventArgs e);

    public class SplitterControl : Control
    {
        /// <summary>The position that means "no split" (past any size).</summary>
        protected static readonly int MMax = int.MaxValue / 4;

        private readonly Control[,] m_panes = new Control[2, 2];
        private readonly Dictionary<Control, ScrollBar> m_vBars = new Dictionary<Control, ScrollBar>();
        private readonly Dictionary<Control, ScrollBar> m_hBars = new Dictionary<Control, ScrollBar>();
        private int m_hSplitPos = MMax, m_vSplitPos = MMax;
        private bool m_adding;

        public DynamicSplitBars SplitBars { get; set; }
        public bool ThemesEnabled { get; set; }
        public Control ActivePane { get; set; }
        /// <summary>The pane that has (or last had) the focus; same as ActivePane.</summary>
        public Control ActiveControl { get => ActivePane; set => ActivePane = value; }

        public event SplitterPaneEventHandler PaneCreated;
        public event SplitterPaneEventHandler PaneClosing;
        public event EventHandler HSplitPosChanged;
        public event EventHandler VSplitPosChanged;

        /// <summary>Pane rows: 2 while split top/bottom.</summary>
        public int RowCount => IsSplit(m_vSplitPos, Height) ? 2 : 1;
        /// <summary>Pane columns: 2 while split left/right.</summary>
        public int ColumnCount => IsSplit(m_hSplitPos, Width) ? 2 : 1;

        /// <summary>The left/right divider, in pixels from the left.</summary>
        public int HSplitPos
        {
            get => m_hSplitPos;
            set { if (m_hSplitPos == value) return; m_hSplitPos = value; UpdatePanes(); HSplitPosChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>The top/bottom divider, in pixels from the top.</summary>
        public int VSplitPos
        {
            get => m_vSplitPos;
            set { if (m_vSplitPos == value) return; m_vSplitPos = value; UpdatePanes(); VSplitPosChanged?.Invoke(this, EventArgs.Empty); }
        }

        public Control GetPane(int row, int column) => GetPaneInternal(row, column);

        public Control GetPaneInternal(int row, int column) =>
            row >= 0 && row < 2 && column >= 0 && column < 2 ? m_panes[row, column] : null;

        /// <summary>The row and column of a pane; -1 when it is none of them.</summary>
        public bool FindPane(Control pane, out int row, out int column)
        {
            for (row = 0; row < 2; row++)
                for (column = 0; column < 2; column++)
                    if (pane != null && m_panes[row, column] == pane) return true;
            row = column = -1;
            return false;
        }

        /// <summary>Makes the next (or previous) pane the active one and focuses it.</summary>
        public void ActivateNext(bool previous)
        {
            var panes = new List<Control>();
            foreach (Control c in m_panes) if (c != null) panes.Add(c);
            if (panes.Count == 0) return;
            int i = panes.IndexOf(ActivePane);
            i = previous ? (i <= 0 ? panes.Count - 1 : i - 1) : (i + 1) % panes.Count;
            ActivePane = panes[i];
            ActivePane.Focus();
        }

        /// <summary>The vertical scroll bar the pane shares with the panes of its column.</summary>
        public ScrollBar GetVScrollBar(Control pane) => BarFor(m_vBars, pane, true);

        /// <summary>The horizontal scroll bar the pane shares with the panes of its row.</summary>
        public ScrollBar GetHScrollBar(Control pane) => BarFor(m_hBars, pane, false);

        private ScrollBar BarFor(Dictionary<Control, ScrollBar> bars, Control pane, bool vertical)
        {
            if (pane == null || !FindPane(pane, out int row, out int col)) return null;
            Control key = vertical ? (m_panes[0, col] ?? pane) : (m_panes[row, 0] ?? pane);
            if (!bars.TryGetValue(key, out ScrollBar bar))
            {
                bar = vertical ? (ScrollBar)new VScrollBar() : new HScrollBar();
                bars[key] = bar;
            }
            return bar;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            if (!m_adding && m_panes[0, 0] == null)
            {
                m_panes[0, 0] = e.Control;
                ActivePane = e.Control;
                e.Control.Enter += (s, a) => ActivePane = (Control)s;
            }
            base.OnControlAdded(e);
            LayoutPanes();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutPanes();
        }

        private static bool IsSplit(int pos, int size) => pos > 0 && pos < size && pos < MMax;

        /// <summary>Creates the panes a split asks for and closes the ones it no longer has.</summary>
        private void UpdatePanes()
        {
            Control main = m_panes[0, 0];
            if (main == null) return;
            for (int row = 0; row < 2; row++)
            {
                for (int col = 0; col < 2; col++)
                {
                    if (row == 0 && col == 0) continue;
                    bool wanted = row < RowCount && col < ColumnCount;
                    Control pane = m_panes[row, col];
                    if (wanted && pane == null)
                    {
                        pane = (Control)Activator.CreateInstance(main.GetType());
                        m_panes[row, col] = pane;
                        pane.Enter += (s, a) => ActivePane = (Control)s;
                        m_adding = true;
                        try { Controls.Add(pane); } finally { m_adding = false; }
                        PaneCreated?.Invoke(this, new SplitterPaneEventArgs(pane, main, row, col));
                    }
                    else if (!wanted && pane != null)
                    {
                        PaneClosing?.Invoke(this, new SplitterPaneEventArgs(pane, main, row, col));
                        m_panes[row, col] = null;
                        m_vBars.Remove(pane);
                        m_hBars.Remove(pane);
                        if (ActivePane == pane) ActivePane = main;
                        Controls.Remove(pane);
                        pane.Dispose();
                    }
                }
            }
            LayoutPanes();
        }

        private void LayoutPanes()
        {
            int splitX = ColumnCount == 2 ? m_hSplitPos : Width;
            int splitY = RowCount == 2 ? m_vSplitPos : Height;
            for (int row = 0; row < 2; row++)
            {
                for (int col = 0; col < 2; col++)
                {
                    Control pane = m_panes[row, col];
                    if (pane == null) continue;
                    int x = col == 0 ? 0 : splitX + 2, y = row == 0 ? 0 : splitY + 2;
                    int w = col == 0 ? splitX : Width - x, h = row == 0 ? splitY : Height - y;
                    pane.Bounds = new Rectangle(x, y, Math.Max(0, w), Math.Max(0, h));
                }
            }
        }
    }
}
