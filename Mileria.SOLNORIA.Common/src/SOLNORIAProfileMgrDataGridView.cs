namespace Mileria.SOLNORIA.Common
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SOLNORIAProfileMgrDataGridView : DataGridView
    {
        private IContainer components;

        public SOLNORIAProfileMgrDataGridView()
        {
            this.InitializeComponent();
            DataGridViewCellStyle style1 = new DataGridViewCellStyle();
            style1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The caller must add columns itself, because they are not generated from the data
            // source.
            base.AutoGenerateColumns = false;
            base.RowHeadersVisible = false;
            base.AllowUserToResizeRows = false;
            base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            base.MultiSelect = false;
            // DoubleBuffered is protected on Control, so it can only be set from inside the
            // subclass; it reduces flicker on redraw.
            base.DoubleBuffered = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.Name = "SOLNORIAProfileManagementDataGridView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
