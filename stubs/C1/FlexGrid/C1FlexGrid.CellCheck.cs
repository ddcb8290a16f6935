// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid.C1FlexGrid), which NuGet does not
// serve: check-box cells (a click toggles them through ValidateEdit/AfterEdit) and the tip the
// grid shows while it scrolls (ShowScrollTip, with ScrollFlags.ShowScrollTips).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum CheckEnum { None, Checked, Unchecked, TSChecked, TSUnchecked, TSGrayed }

    public delegate void ToolTipEventHandler(object sender, ToolTipEventArgs e);

    public class ToolTipEventArgs : RowColEventArgs
    {
        public ToolTipEventArgs(int row, int col, string toolTipText) : base(row, col) { ToolTipText = toolTipText; }
        public string ToolTipText { get; set; }
    }

    public partial class ValidateEditEventArgs
    {
        /// <summary>The state a check-box cell is about to take; None when a value is typed.</summary>
        public CheckEnum Checkbox { get; internal set; }
    }

    public partial class C1FlexGrid
    {
        private readonly Dictionary<long, CheckEnum> cellChecks = new Dictionary<long, CheckEnum>();
        private ToolTip scrollTip;

        public event ToolTipEventHandler ShowScrollTip;

        private static long CellKey(int r, int c) => ((long)r << 32) | (uint)c;

        public void SetCellCheck(int r, int c, CheckEnum check)
        {
            if (check == CheckEnum.None) cellChecks.Remove(CellKey(r, c)); else cellChecks[CellKey(r, c)] = check;
            Invalidate();
        }

        public CheckEnum GetCellCheck(int r, int c) => cellChecks.TryGetValue(CellKey(r, c), out var check) ? check : CheckEnum.None;

        /// <summary>A click on a check-box cell offers the other state to ValidateEdit and keeps it unless cancelled.</summary>
        private void ToggleCellCheck(int r, int c)
        {
            var check = GetCellCheck(r, c);
            if (check == CheckEnum.None || !AllowEditing) return;
            var next = check == CheckEnum.Checked ? CheckEnum.Unchecked
                : check == CheckEnum.Unchecked ? CheckEnum.Checked
                : check == CheckEnum.TSChecked ? CheckEnum.TSUnchecked
                : CheckEnum.TSChecked;
            var validate = new ValidateEditEventArgs(r, c) { Checkbox = next };
            ValidateEdit?.Invoke(this, validate);
            if (validate.Cancel) return;
            SetCellCheck(r, c, next);
            AfterEdit?.Invoke(this, new RowColEventArgs(r, c));
            CellChecked?.Invoke(this, new RowColEventArgs(r, c));
        }

        private void DrawCellCheck(Graphics g, int r, int c, Rectangle rect)
        {
            var check = GetCellCheck(r, c);
            if (check == CheckEnum.None) return;
            var box = new Rectangle(rect.X + (rect.Width - 13) / 2, rect.Y + (rect.Height - 13) / 2, 13, 13);
            var state = check == CheckEnum.Checked || check == CheckEnum.TSChecked ? ButtonState.Checked
                : check == CheckEnum.TSGrayed ? ButtonState.Inactive : ButtonState.Normal;
            ControlPaint.DrawCheckBox(g, box, state | ButtonState.Flat);
        }

        private void RaiseShowScrollTip()
        {
            if (ShowScrollTip == null || !ScrollOptions.HasFlag(ScrollFlags.ShowScrollTips)) return;
            var args = new ToolTipEventArgs(TopRow, Cols.Fixed, "");
            ShowScrollTip(this, args);
            if (scrollTip == null) scrollTip = new ToolTip();
            scrollTip.Show(args.ToolTipText, this, ClientSize.Width - 80, 4, 1000);
        }
    }
}
