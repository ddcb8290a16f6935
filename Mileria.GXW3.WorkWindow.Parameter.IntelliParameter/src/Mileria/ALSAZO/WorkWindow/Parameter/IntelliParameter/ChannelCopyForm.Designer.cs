namespace Mileria.ALSAZO.WorkWindow.Parameter.IntelliParameter
{
    partial class ChannelCopyForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupSrc = new System.Windows.Forms.GroupBox();
            this.checkExtendParameter = new System.Windows.Forms.CheckBox();
            this.checkParameter = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboChannelList = new System.Windows.Forms.ComboBox();
            this.groupDest = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupSrc.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(266, 241);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(67, 26);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupSrc
            // 
            this.groupSrc.Controls.Add(this.checkExtendParameter);
            this.groupSrc.Controls.Add(this.checkParameter);
            this.groupSrc.Controls.Add(this.label2);
            this.groupSrc.Controls.Add(this.label1);
            this.groupSrc.Controls.Add(this.comboChannelList);
            this.groupSrc.Location = new System.Drawing.Point(33, 21);
            this.groupSrc.Name = "groupSrc";
            this.groupSrc.Size = new System.Drawing.Size(371, 121);
            this.groupSrc.TabIndex = 0;
            this.groupSrc.TabStop = false;
            this.groupSrc.Text = "Copy Source";
            // 
            // checkExtendParameter
            // 
            this.checkExtendParameter.AutoSize = true;
            this.checkExtendParameter.Enabled = false;
            this.checkExtendParameter.Location = new System.Drawing.Point(151, 87);
            this.checkExtendParameter.Name = "checkExtendParameter";
            this.checkExtendParameter.Size = new System.Drawing.Size(183, 16);
            this.checkExtendParameter.TabIndex = 4;
            this.checkExtendParameter.Text = "Module Extended Parameter(&O)";
            this.checkExtendParameter.UseVisualStyleBackColor = true;
            // 
            // checkParameter
            // 
            this.checkParameter.AutoSize = true;
            this.checkParameter.Location = new System.Drawing.Point(151, 65);
            this.checkParameter.Name = "checkParameter";
            this.checkParameter.Size = new System.Drawing.Size(131, 16);
            this.checkParameter.TabIndex = 3;
            this.checkParameter.Text = "Module Parameter(&P)";
            this.checkParameter.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Copy Target Data";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Copy Target CH(&S)";
            // 
            // comboChannelList
            // 
            this.comboChannelList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChannelList.FormattingEnabled = true;
            this.comboChannelList.Location = new System.Drawing.Point(151, 28);
            this.comboChannelList.Name = "comboChannelList";
            this.comboChannelList.Size = new System.Drawing.Size(178, 20);
            this.comboChannelList.TabIndex = 1;
            this.comboChannelList.SelectedIndexChanged += new System.EventHandler(this.comboChannelList_SelectedIndexChanged);
            // 
            // groupDest
            // 
            this.groupDest.Location = new System.Drawing.Point(33, 162);
            this.groupDest.Name = "groupDest";
            this.groupDest.Size = new System.Drawing.Size(371, 65);
            this.groupDest.TabIndex = 1;
            this.groupDest.TabStop = false;
            this.groupDest.Text = "Copy Destination";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(339, 241);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(67, 26);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ChannelCopyForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(437, 279);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupDest);
            this.Controls.Add(this.groupSrc);
            this.Controls.Add(this.buttonOk);
            this.Name = "ChannelCopyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ChannelCopyForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChannelCopyForm_FormClosing);
            this.Load += new System.EventHandler(this.ChannelCopyForm_Load);
            this.groupSrc.ResumeLayout(false);
            this.groupSrc.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupSrc;
        private System.Windows.Forms.ComboBox comboChannelList;
        private System.Windows.Forms.GroupBox groupDest;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkExtendParameter;
        private System.Windows.Forms.CheckBox checkParameter;
        private System.Windows.Forms.Label label2;
    }
}
