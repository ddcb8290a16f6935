namespace Mileria.GXW3.Dialog.XmlImport.SameNameDialog
{
    partial class SameNameDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.infoText = new System.Windows.Forms.Label();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonReplace = new System.Windows.Forms.Button();
            this.buttonSkip = new System.Windows.Forms.Button();
            this.applyCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // infoText
            // 
            this.infoText.Location = new System.Drawing.Point(12, 9);
            this.infoText.Name = "infoText";
            this.infoText.Size = new System.Drawing.Size(368, 50);
            this.infoText.TabIndex = 0;
            this.infoText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.infoText.Font = new System.Drawing.Font("Tahoma", 9F);
            // 
            // buttonAdd
            // 
            this.buttonAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAdd.Location = new System.Drawing.Point(12, 85);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(121, 23);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Font = new System.Drawing.Font("Tahoma", 9F); 
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonReplace
            // 
            this.buttonReplace.Font = new System.Drawing.Font("Tahoma", 9F);
            this.buttonReplace.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonReplace.Location = new System.Drawing.Point(135, 85);
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.Size = new System.Drawing.Size(121, 23);
            this.buttonReplace.TabIndex = 3;
            this.buttonReplace.UseVisualStyleBackColor = true;
            this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
            // 
            // buttonSkip
            // 
            this.buttonSkip.Font = new System.Drawing.Font("Tahoma", 9F);
            this.buttonSkip.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSkip.Location = new System.Drawing.Point(258, 85);
            this.buttonSkip.Name = "buttonSkip";
            this.buttonSkip.Size = new System.Drawing.Size(121, 23);
            this.buttonSkip.TabIndex = 4;
            this.buttonSkip.UseVisualStyleBackColor = true;
            this.buttonSkip.Click += new System.EventHandler(this.buttonSkip_Click);
            // 
            // applyCheckBox
            // 
            this.applyCheckBox.Location = new System.Drawing.Point(12, 55);
            this.applyCheckBox.Name = "applyCheckBox";
            this.applyCheckBox.Size = new System.Drawing.Size(368, 24);
            this.applyCheckBox.TabIndex = 1;
            this.applyCheckBox.UseVisualStyleBackColor = true;
            this.applyCheckBox.Font = new System.Drawing.Font("Tahoma", 9F); 
            this.applyCheckBox.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // SameNameDialog
            // 
            this.AcceptButton = this.buttonAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(392, 113);
            this.Controls.Add(this.applyCheckBox);
            this.Controls.Add(this.infoText);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonReplace);
            this.Controls.Add(this.buttonSkip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SameNameDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label infoText;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonReplace;
        private System.Windows.Forms.Button buttonSkip;
        private System.Windows.Forms.CheckBox applyCheckBox;

    }
}
