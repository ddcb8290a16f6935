namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
    partial class MovePerPulseDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.GB_Fomula = new System.Windows.Forms.GroupBox();
            this.LB_Separator = new System.Windows.Forms.Label();
            this.LB_Unit = new System.Windows.Forms.Label();
            this.TB_Answer = new System.Windows.Forms.TextBox();
            this.LB_Fomula_Equal_2 = new System.Windows.Forms.Label();
            this.LB_DriverConvNume = new System.Windows.Forms.Label();
            this.LB_DriverConvDeno = new System.Windows.Forms.Label();
            this.LB_Fomula_Equal_1 = new System.Windows.Forms.Label();
            this.LB_Fomula_MovePerPulse = new System.Windows.Forms.Label();
            this.BT_Close = new System.Windows.Forms.Button();
            this.GB_Fomula.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_Fomula
            // 
            this.GB_Fomula.Controls.Add(this.LB_Separator);
            this.GB_Fomula.Controls.Add(this.LB_Unit);
            this.GB_Fomula.Controls.Add(this.TB_Answer);
            this.GB_Fomula.Controls.Add(this.LB_Fomula_Equal_2);
            this.GB_Fomula.Controls.Add(this.LB_DriverConvNume);
            this.GB_Fomula.Controls.Add(this.LB_DriverConvDeno);
            this.GB_Fomula.Controls.Add(this.LB_Fomula_Equal_1);
            this.GB_Fomula.Controls.Add(this.LB_Fomula_MovePerPulse);
            this.GB_Fomula.Location = new System.Drawing.Point(12, 12);
            this.GB_Fomula.Name = "GB_Fomula";
            this.GB_Fomula.Size = new System.Drawing.Size(480, 118);
            this.GB_Fomula.TabIndex = 0;
            this.GB_Fomula.TabStop = false;
            // 
            // LB_Separator
            // 
            this.LB_Separator.BackColor = System.Drawing.Color.Black;
            this.LB_Separator.Location = new System.Drawing.Point(166, 38);
            this.LB_Separator.Name = "LB_Separator";
            this.LB_Separator.Size = new System.Drawing.Size(280, 2);
            this.LB_Separator.TabIndex = 8;
            // 
            // LB_Unit
            // 
            this.LB_Unit.AutoSize = true;
            this.LB_Unit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_Unit.Location = new System.Drawing.Point(370, 82);
            this.LB_Unit.Name = "LB_Unit";
            this.LB_Unit.Size = new System.Drawing.Size(34, 14);
            this.LB_Unit.TabIndex = 7;
            this.LB_Unit.Text = "[um]";
            // 
            // TB_Answer
            // 
            this.TB_Answer.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.TB_Answer.Enabled = false;
            this.TB_Answer.Location = new System.Drawing.Point(175, 80);
            this.TB_Answer.Name = "TB_Answer";
            this.TB_Answer.ReadOnly = true;
            this.TB_Answer.Size = new System.Drawing.Size(189, 19);
            this.TB_Answer.TabIndex = 6;
            this.TB_Answer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LB_Fomula_Equal_2
            // 
            this.LB_Fomula_Equal_2.AutoSize = true;
            this.LB_Fomula_Equal_2.Location = new System.Drawing.Point(145, 83);
            this.LB_Fomula_Equal_2.Name = "LB_Fomula_Equal_2";
            this.LB_Fomula_Equal_2.Size = new System.Drawing.Size(11, 12);
            this.LB_Fomula_Equal_2.TabIndex = 5;
            this.LB_Fomula_Equal_2.Text = "=";
            // 
            // LB_DriverConvNume
            // 
            this.LB_DriverConvNume.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.LB_DriverConvNume.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_DriverConvNume.Location = new System.Drawing.Point(166, 43);
            this.LB_DriverConvNume.Name = "LB_DriverConvNume";
            this.LB_DriverConvNume.Size = new System.Drawing.Size(280, 15);
            this.LB_DriverConvNume.TabIndex = 3;
            this.LB_DriverConvNume.Text = "Driver Unit Conversion Numerator (Driver)";
            this.LB_DriverConvNume.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_DriverConvDeno
            // 
            this.LB_DriverConvDeno.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.LB_DriverConvDeno.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_DriverConvDeno.ForeColor = System.Drawing.Color.Black;
            this.LB_DriverConvDeno.Location = new System.Drawing.Point(166, 20);
            this.LB_DriverConvDeno.Name = "LB_DriverConvDeno";
            this.LB_DriverConvDeno.Size = new System.Drawing.Size(280, 15);
            this.LB_DriverConvDeno.TabIndex = 2;
            this.LB_DriverConvDeno.Text = "Driver Unit Conversion Denominator (Controller)";
            this.LB_DriverConvDeno.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_Fomula_Equal_1
            // 
            this.LB_Fomula_Equal_1.AutoSize = true;
            this.LB_Fomula_Equal_1.Location = new System.Drawing.Point(145, 33);
            this.LB_Fomula_Equal_1.Name = "LB_Fomula_Equal_1";
            this.LB_Fomula_Equal_1.Size = new System.Drawing.Size(11, 12);
            this.LB_Fomula_Equal_1.TabIndex = 1;
            this.LB_Fomula_Equal_1.Text = "=";
            // 
            // LB_Fomula_MovePerPulse
            // 
            this.LB_Fomula_MovePerPulse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LB_Fomula_MovePerPulse.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LB_Fomula_MovePerPulse.Location = new System.Drawing.Point(6, 22);
            this.LB_Fomula_MovePerPulse.Name = "LB_Fomula_MovePerPulse";
            this.LB_Fomula_MovePerPulse.Size = new System.Drawing.Size(133, 32);
            this.LB_Fomula_MovePerPulse.TabIndex = 0;
            this.LB_Fomula_MovePerPulse.Text = "Movement Amount per Driver Unit Command";
            this.LB_Fomula_MovePerPulse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BT_Close
            // 
            this.BT_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Close.Location = new System.Drawing.Point(416, 148);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(76, 20);
            this.BT_Close.TabIndex = 1;
            this.BT_Close.Text = "閉じる";
            this.BT_Close.UseVisualStyleBackColor = true;
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // MovePerPulseDialog
            // 
            this.AcceptButton = this.BT_Close;
            this.CancelButton = this.BT_Close;
            this.ClientSize = new System.Drawing.Size(504, 180);
            this.Controls.Add(this.BT_Close);
            this.Controls.Add(this.GB_Fomula);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MovePerPulseDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ドライバ単位指令あたりの移動量";
            this.GB_Fomula.ResumeLayout(false);
            this.GB_Fomula.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB_Fomula;
        private System.Windows.Forms.Label LB_DriverConvNume;
        private System.Windows.Forms.Label LB_DriverConvDeno;
        private System.Windows.Forms.Label LB_Fomula_Equal_1;
        private System.Windows.Forms.Label LB_Fomula_MovePerPulse;
        private System.Windows.Forms.Label LB_Fomula_Equal_2;
        private System.Windows.Forms.TextBox TB_Answer;
        private System.Windows.Forms.Label LB_Unit;
        private System.Windows.Forms.Button BT_Close;
        private System.Windows.Forms.Label LB_Separator;
    }
}
