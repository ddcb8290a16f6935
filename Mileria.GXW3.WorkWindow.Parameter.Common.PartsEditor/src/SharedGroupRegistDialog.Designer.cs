namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class SharedGroupRegistDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelNoneReg = new System.Windows.Forms.Label();
            this.LabelRegist = new System.Windows.Forms.Label();
            this.ListBoxNoneReg = new System.Windows.Forms.ListBox();
            this.ListBoxRegist = new System.Windows.Forms.ListBox();
            this.ButtonAdd = new System.Windows.Forms.Button();
            this.ButtonDel = new System.Windows.Forms.Button();
            this.ButtonAllDel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LabelDescription = new System.Windows.Forms.Label();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelNoneReg
            // 
            this.LabelNoneReg.Location = new System.Drawing.Point(19, 18);
            this.LabelNoneReg.Name = "LabelNoneReg";
            this.LabelNoneReg.Size = new System.Drawing.Size(82, 26);
            this.LabelNoneReg.TabIndex = 0;
            this.LabelNoneReg.Text = "未登録";
            this.LabelNoneReg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // フォント設定
            //
            this.LabelNoneReg.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // LabelRegist
            // 
            this.LabelRegist.Location = new System.Drawing.Point(202, 18);
            this.LabelRegist.Name = "LabelRegist";
            this.LabelRegist.Size = new System.Drawing.Size(82, 26);
            this.LabelRegist.TabIndex = 1;
            this.LabelRegist.Text = "登録済";
            this.LabelRegist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // フォント設定
            //
            this.LabelRegist.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // ListBoxNoneReg
            // 
            this.ListBoxNoneReg.FormattingEnabled = true;
            this.ListBoxNoneReg.ItemHeight = 12;
            this.ListBoxNoneReg.Location = new System.Drawing.Point(22, 50);
            this.ListBoxNoneReg.Name = "ListBoxNoneReg";
            this.ListBoxNoneReg.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ListBoxNoneReg.Size = new System.Drawing.Size(55, 256);
            this.ListBoxNoneReg.TabIndex = 2;
            this.ListBoxNoneReg.UseTabStops = false;
            //
            // フォント設定
            //
            this.ListBoxNoneReg.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // ListBoxRegist
            // 
            this.ListBoxRegist.FormattingEnabled = true;
            this.ListBoxRegist.ItemHeight = 12;
            this.ListBoxRegist.Location = new System.Drawing.Point(207, 50);
            this.ListBoxRegist.Name = "ListBoxRegist";
            this.ListBoxRegist.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ListBoxRegist.Size = new System.Drawing.Size(55, 256);
            this.ListBoxRegist.TabIndex = 3;
            this.ListBoxRegist.UseTabStops = false;
            //
            // フォント設定
            //
            this.ListBoxRegist.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // ButtonAdd
            // 
            this.ButtonAdd.Location = new System.Drawing.Point(101, 66);
            this.ButtonAdd.Name = "ButtonAdd";
            this.ButtonAdd.Size = new System.Drawing.Size(80, 25);
            this.ButtonAdd.TabIndex = 4;
            this.ButtonAdd.UseVisualStyleBackColor = true;
            this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            //
            // フォント設定
            //
            this.ButtonAdd.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // ButtonDel
            // 
            this.ButtonDel.Location = new System.Drawing.Point(101, 114);
            this.ButtonDel.Name = "ButtonDel";
            this.ButtonDel.Size = new System.Drawing.Size(80, 25);
            this.ButtonDel.TabIndex = 5;
            this.ButtonDel.UseVisualStyleBackColor = true;
            this.ButtonDel.Click += new System.EventHandler(this.ButtonDel_Click);
            //
            // フォント設定
            //
            this.ButtonDel.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // ButtonAllDel
            // 
            this.ButtonAllDel.Location = new System.Drawing.Point(101, 165);
            this.ButtonAllDel.Name = "ButtonAllDel";
            this.ButtonAllDel.Size = new System.Drawing.Size(80, 25);
            this.ButtonAllDel.TabIndex = 6;
            this.ButtonAllDel.UseVisualStyleBackColor = true;
            this.ButtonAllDel.Click += new System.EventHandler(this.ButtonAllDel_Click);
            //
            // フォント設定
            //
            this.ButtonAllDel.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LabelDescription);
            this.groupBox1.Location = new System.Drawing.Point(22, 310);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(242, 75);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            //
            // フォント設定
            //
            this.groupBox1.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // LabelDescription
            // 
            this.LabelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelDescription.Location = new System.Drawing.Point(3, 15);
            this.LabelDescription.Name = "LabelDescription";
            this.LabelDescription.Size = new System.Drawing.Size(236, 57);
            this.LabelDescription.TabIndex = 0;
            //
            // フォント設定
            //
            this.LabelDescription.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(21, 400);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(110, 25);
            this.ButtonOK.TabIndex = 8;
            this.ButtonOK.UseVisualStyleBackColor = true;
            //
            // フォント設定
            //
            this.ButtonOK.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(152, 400);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(110, 25);
            this.ButtonCancel.TabIndex = 9;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            //
            // フォント設定
            //
            this.ButtonCancel.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // SharedGroupRegistDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(289, 438);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ButtonAllDel);
            this.Controls.Add(this.ButtonDel);
            this.Controls.Add(this.ButtonAdd);
            this.Controls.Add(this.ListBoxRegist);
            this.Controls.Add(this.ListBoxNoneReg);
            this.Controls.Add(this.LabelRegist);
            this.Controls.Add(this.LabelNoneReg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SharedGroupRegistDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SharedGroupRegistDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            //
            // フォント設定
            //
            this.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
        }

        #endregion

        private System.Windows.Forms.Label LabelNoneReg;
        private System.Windows.Forms.Label LabelRegist;
        private System.Windows.Forms.ListBox ListBoxNoneReg;
        private System.Windows.Forms.ListBox ListBoxRegist;
        private System.Windows.Forms.Button ButtonAdd;
        private System.Windows.Forms.Button ButtonDel;
        private System.Windows.Forms.Button ButtonAllDel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label LabelDescription;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
