using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics
{
    partial class QUnitErrorHistory
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn No;
        private DataGridViewTextBoxColumn ErrorNo;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dataGridView1 = new System.Windows.Forms.DataGridView();
            No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ErrorNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { No, ErrorNo });
            dataGridView1.Location = new System.Drawing.Point(33, 30);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowTemplate.Height = 21;
            dataGridView1.Size = new System.Drawing.Size(390, 336);
            dataGridView1.TabIndex = 0;
            // 
            // No
            // 
            No.HeaderText = "No";
            No.Name = "No";
            // 
            // ErrorNo
            // 
            ErrorNo.HeaderText = "エラーコード";
            ErrorNo.Name = "ErrorNo";
            // 
            // QUnitErrorHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 404);
            this.Controls.Add(dataGridView1);
            this.Name = "QUnitErrorHistory";
            this.ShowIcon = false;
            this.Text = "エラー履歴";
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
