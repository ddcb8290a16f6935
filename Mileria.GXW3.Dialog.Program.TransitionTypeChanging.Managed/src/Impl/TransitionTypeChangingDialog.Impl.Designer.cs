namespace Mileria.GXW3.Dialog.Program.TransitionTypeChanging.Managed.Impl
{
    partial class TransitionTypeChangingDialog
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
            this.components = new System.ComponentModel.Container();
            this.panelIcon = new System.Windows.Forms.Panel();
            this.linkLabelDescription = new System.Windows.Forms.LinkLabel();
            this.groupBoxTransitionTypeChanging = new System.Windows.Forms.GroupBox();
            this.labelTargetBlock = new System.Windows.Forms.Label();
            this.radioButtonAllBlock = new System.Windows.Forms.RadioButton();
            this.radioButtonSelectedBlock = new System.Windows.Forms.RadioButton();
            this.labelBlockName = new System.Windows.Forms.Label();
            this.labelCaution = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxTargetContact = new System.Windows.Forms.GroupBox();
            this.labelTargetContact = new System.Windows.Forms.Label();
            this.comboBoxTargetContact = new System.Windows.Forms.ComboBox();
            this.labelWhenNoContact = new System.Windows.Forms.Label();
            this.comboBoxWhenNoContact = new System.Windows.Forms.ComboBox();
            this.groupBoxTransitionTypeChanging.SuspendLayout();
            this.groupBoxTargetContact.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelIcon
            // 
            this.panelIcon.Location = new System.Drawing.Point(15, 15);
            this.panelIcon.Name = "panelIcon";
            this.panelIcon.Size = new System.Drawing.Size(32, 32);
            this.panelIcon.TabStop = false;
            this.panelIcon.Paint += new System.Windows.Forms.PaintEventHandler((object sender, System.Windows.Forms.PaintEventArgs args) =>
            {
                args.Graphics.DrawIcon(System.Drawing.SystemIcons.Exclamation, panelIcon.ClientRectangle);
            });
            // 
            // linkLabelDescription
            // 
            this.linkLabelDescription.Location = new System.Drawing.Point(50, 15);
            this.linkLabelDescription.Name = "linkLabelDescription";
            this.linkLabelDescription.Size = new System.Drawing.Size(490, 50);
            this.linkLabelDescription.TabIndex = 3;
            this.linkLabelDescription.TabStop = true;
            this.linkLabelDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenHelp_Click);
            // 
            // groupBoxTransitionTypeChanging
            // 
            this.groupBoxTransitionTypeChanging.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTransitionTypeChanging.Controls.Add(this.labelTargetBlock);
            this.groupBoxTransitionTypeChanging.Controls.Add(this.radioButtonAllBlock);
            this.groupBoxTransitionTypeChanging.Controls.Add(this.radioButtonSelectedBlock);
            this.groupBoxTransitionTypeChanging.Controls.Add(this.labelBlockName);
            this.groupBoxTransitionTypeChanging.Location = new System.Drawing.Point(15, 65);
            this.groupBoxTransitionTypeChanging.Name = "groupBoxTransitionTypeChanging";
            this.groupBoxTransitionTypeChanging.Size = new System.Drawing.Size(490, 60);
            this.groupBoxTransitionTypeChanging.TabIndex = 4;
            // 
            // labelTargetBlock
            // 
            this.labelTargetBlock.Location = new System.Drawing.Point(15, 15);
            this.labelTargetBlock.Name = "labelTargetBlock";
            this.labelTargetBlock.Size = new System.Drawing.Size(120, 18);
            this.labelTargetBlock.TabStop = false;
            // 
            // radioButtonAllBlock
            // 
            this.radioButtonAllBlock.AutoSize = true;
            this.radioButtonAllBlock.Location = new System.Drawing.Point(160, 13);
            this.radioButtonAllBlock.Name = "radioButtonAllBlock";
            this.radioButtonAllBlock.Size = new System.Drawing.Size(140, 22);
            this.radioButtonAllBlock.Checked = true;
            // 
            // radioButtonSelectedBlock
            // 
            this.radioButtonSelectedBlock.AutoSize = true;
            this.radioButtonSelectedBlock.Location = new System.Drawing.Point(300, 13);
            this.radioButtonSelectedBlock.Name = "radioButtonSelectedBlock";
            this.radioButtonSelectedBlock.Size = new System.Drawing.Size(140, 22);
            // 
            // labelBlockName
            // 
            this.labelBlockName.Location = new System.Drawing.Point(320, 38);
            this.labelBlockName.Name = "labelBlockName";
            this.labelBlockName.Size = new System.Drawing.Size(120, 12);
            this.labelBlockName.Font = new System.Drawing.Font(this.radioButtonSelectedBlock.Font.FontFamily, this.radioButtonSelectedBlock.Font.Size - 1);
            this.labelBlockName.TabStop = false;
            // 
            // labelCaution
            // 
            this.labelCaution.Location = new System.Drawing.Point(15, 210);
            this.labelCaution.Name = "labelCaution";
            this.labelCaution.Size = new System.Drawing.Size(510, 65);
            this.labelCaution.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(340, 275);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = @"OK";
            this.buttonOK.TabIndex = 1;
            this.buttonOK.TabStop = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(430, 275);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = @"キャンセル";
            this.buttonCancel.TabIndex = 2;
            this.buttonOK.TabStop = true;
            // 
            // groupBoxTargetContact
            // 
            this.groupBoxTargetContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTargetContact.Controls.Add(this.labelTargetContact);
            this.groupBoxTargetContact.Location = new System.Drawing.Point(15, 125);
            this.groupBoxTargetContact.Name = "groupBoxTargetContact";
            this.groupBoxTargetContact.Size = new System.Drawing.Size(490, 80);
            this.groupBoxTargetContact.TabStop = false;
            this.groupBoxTargetContact.Controls.Add(this.comboBoxTargetContact);
            this.groupBoxTargetContact.Controls.Add(this.labelWhenNoContact);
            this.groupBoxTargetContact.Controls.Add(this.comboBoxWhenNoContact);
            // 
            // labelTargetContact
            // 
            this.labelTargetContact.Location = new System.Drawing.Point(15, 20);
            this.labelTargetContact.Name = "labelTargetContact";
            this.labelTargetContact.Size = new System.Drawing.Size(120, 18);
            this.labelTargetContact.TabStop = false;
            // 
            // comboBoxTargetContact
            // 
            this.comboBoxTargetContact.Location = new System.Drawing.Point(160, 15);
            this.comboBoxTargetContact.Name = "comboBoxTargetContact";
            this.comboBoxTargetContact.Size = new System.Drawing.Size(140, 22);
            this.comboBoxTargetContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetContact.TabIndex = 5;
            this.comboBoxTargetContact.FormattingEnabled = true;
            this.comboBoxTargetContact.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // labelWhenNoContact
            // 
            this.labelWhenNoContact.Location = new System.Drawing.Point(15, 52);
            this.labelWhenNoContact.Name = "labelWhenNoContact";
            this.labelWhenNoContact.Size = new System.Drawing.Size(130, 18);
            this.labelWhenNoContact.TabStop = false;
            this.labelWhenNoContact.TabIndex = 6;
            // 
            // comboBoxWhenNoContact
            // 
            this.comboBoxWhenNoContact.Location = new System.Drawing.Point(160, 48);
            this.comboBoxWhenNoContact.Name = "comboBoxWhenNoContact";
            this.comboBoxWhenNoContact.Size = new System.Drawing.Size(140, 22);
            this.comboBoxWhenNoContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWhenNoContact.TabIndex = 7;
            this.comboBoxWhenNoContact.FormattingEnabled = true;
            // 
            // TransitionTypeChangingDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(520, 315);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.panelIcon);
            this.Controls.Add(this.linkLabelDescription);
            this.Controls.Add(this.groupBoxTransitionTypeChanging);
            this.Controls.Add(this.groupBoxTargetContact);
            this.Controls.Add(this.labelCaution);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font(@"Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransitionTypeChangingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelIcon;
        private System.Windows.Forms.LinkLabel linkLabelDescription;
        private System.Windows.Forms.GroupBox groupBoxTransitionTypeChanging;
        private System.Windows.Forms.Label labelTargetBlock;
        private System.Windows.Forms.RadioButton radioButtonAllBlock;
        private System.Windows.Forms.RadioButton radioButtonSelectedBlock;
        private System.Windows.Forms.Label labelBlockName;
        private System.Windows.Forms.Label labelCaution;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxTargetContact;
        private System.Windows.Forms.Label labelTargetContact;
        private System.Windows.Forms.ComboBox comboBoxTargetContact;
        private System.Windows.Forms.Label labelWhenNoContact;
        private System.Windows.Forms.ComboBox comboBoxWhenNoContact;
    }
}
