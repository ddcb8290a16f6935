namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    partial class CalcGearForm
	{
		
		private System.ComponentModel.IContainer components = null;

		
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region

        
		private void InitializeComponent()
		{
            this.labelMove = new System.Windows.Forms.Label();
            this.groupBoxCalcGear = new System.Windows.Forms.GroupBox();
            this.labelMagni = new System.Windows.Forms.Label();
            this.labelMultiplication = new System.Windows.Forms.Label();
            this.labelDivision = new System.Windows.Forms.Label();
            this.labelCalcRearResult = new System.Windows.Forms.Label();
            this.labelEngUnit = new System.Windows.Forms.Label();
            this.labelEqual = new System.Windows.Forms.Label();
            this.labelPulse = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxCalcGear.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMove
            // 
            this.labelMove.AutoSize = true;
            this.labelMove.Location = new System.Drawing.Point(15, 25);
            this.labelMove.Name = "labelMove";
            this.labelMove.Size = new System.Drawing.Size(110, 12);
            this.labelMove.TabIndex = 0;
            this.labelMove.Text = "Movement Amount per Rotation";
            // 
            // groupBoxCalcGear
            // 
            this.groupBoxCalcGear.Controls.Add(this.labelMagni);
            this.groupBoxCalcGear.Controls.Add(this.labelMultiplication);
            this.groupBoxCalcGear.Controls.Add(this.labelDivision);
            this.groupBoxCalcGear.Controls.Add(this.labelCalcRearResult);
            this.groupBoxCalcGear.Controls.Add(this.labelEngUnit);
            this.groupBoxCalcGear.Controls.Add(this.labelEqual);
            this.groupBoxCalcGear.Controls.Add(this.labelPulse);
            this.groupBoxCalcGear.Controls.Add(this.labelMove);
            this.groupBoxCalcGear.Location = new System.Drawing.Point(13, 12);
            this.groupBoxCalcGear.Name = "groupBoxCalcGear";
            this.groupBoxCalcGear.Size = new System.Drawing.Size(476, 87);
            this.groupBoxCalcGear.TabIndex = 1;
            this.groupBoxCalcGear.TabStop = false;
            this.groupBoxCalcGear.Text = "Movement Amount per Pulse";
            // 
            // labelMagni
            // 
            this.labelMagni.AutoSize = true;
            this.labelMagni.Location = new System.Drawing.Point(213, 40);
            this.labelMagni.Name = "labelMagni";
            this.labelMagni.Size = new System.Drawing.Size(53, 12);
            this.labelMagni.TabIndex = 8;
            this.labelMagni.Text = "Unit Magnification";
            // 
            // labelMultiplication
            // 
            this.labelMultiplication.AutoSize = true;
            this.labelMultiplication.Location = new System.Drawing.Point(195, 40);
            this.labelMultiplication.Name = "labelMultiplication";
            this.labelMultiplication.Size = new System.Drawing.Size(12, 12);
            this.labelMultiplication.TabIndex = 7;
            this.labelMultiplication.Text = "X";
            // 
            // labelDivision
            // 
            this.labelDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDivision.Location = new System.Drawing.Point(10, 45);
            this.labelDivision.Name = "labelDivision";
            this.labelDivision.Size = new System.Drawing.Size(170, 1);
            this.labelDivision.TabIndex = 6;
            // 
            // labelCalcRearResult
            // 
            this.labelCalcRearResult.AutoSize = true;
            this.labelCalcRearResult.Location = new System.Drawing.Point(375, 40);
            this.labelCalcRearResult.Name = "labelCalcRearResult";
            this.labelCalcRearResult.Size = new System.Drawing.Size(11, 12);
            this.labelCalcRearResult.TabIndex = 5;
            this.labelCalcRearResult.Text = "0";
            // 
            // labelEngUnit
            // 
            this.labelEngUnit.AutoSize = true;
            this.labelEngUnit.Location = new System.Drawing.Point(420, 65);
            this.labelEngUnit.Name = "labelEngUnit";
            this.labelEngUnit.Size = new System.Drawing.Size(40, 12);
            this.labelEngUnit.TabIndex = 4;
            this.labelEngUnit.Text = "[pulse]";
            // 
            // labelEqual
            // 
            this.labelEqual.AutoSize = true;
            this.labelEqual.Location = new System.Drawing.Point(270, 40);
            this.labelEqual.Name = "labelEqual";
            this.labelEqual.Size = new System.Drawing.Size(11, 12);
            this.labelEqual.TabIndex = 3;
            this.labelEqual.Text = "=";
            // 
            // labelPulse
            // 
            this.labelPulse.AutoSize = true;
            this.labelPulse.Location = new System.Drawing.Point(25, 55);
            this.labelPulse.Name = "labelPulse";
            this.labelPulse.Size = new System.Drawing.Size(115, 12);
            this.labelPulse.TabIndex = 1;
            this.labelPulse.Text = "Pulse Count per Rotation";
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(207, 105);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(87, 26);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // CalcGearForm
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 143);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxCalcGear);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalcGearForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "CalcGearForm";
            this.Load += new System.EventHandler(this.CalcGearForm_Load);
            this.groupBoxCalcGear.ResumeLayout(false);
            this.groupBoxCalcGear.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelMove;

        private System.Windows.Forms.GroupBox groupBoxCalcGear;
        private System.Windows.Forms.Label labelPulse;
        private System.Windows.Forms.Button buttonClose;

        private System.Windows.Forms.Label labelCalcRearResult;
        private System.Windows.Forms.Label labelEngUnit;
        private System.Windows.Forms.Label labelEqual;
        private System.Windows.Forms.Label labelMagni;
        private System.Windows.Forms.Label labelMultiplication;
        private System.Windows.Forms.Label labelDivision;
	}
}
