namespace Mileria.GXW3.Standard.Managed
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    // The suite's own Windows Forms controls. Its screens use them as the Windows Forms control
    // each one extends.

    public class ButtonEx : Button
    {
    }

    public class ComboBoxEx : ComboBox
    {
    }

    public class NumericUpDownEx : NumericUpDown
    {
    }

    public class ContextMenuStripEx : ContextMenuStrip
    {
        public ContextMenuStripEx()
        {
        }

        public ContextMenuStripEx(IContainer container)
            : base(container)
        {
        }
    }

    /// <summary>The base of the suite's dialogs.</summary>
    public class BaseDlg : Form
    {
    }

    /// <summary>A title-bar label: its background runs from blue to sky blue, left to right.</summary>
    public class GradientLabel : Label
    {
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, Color.Blue, Color.SkyBlue, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }
    }
}
