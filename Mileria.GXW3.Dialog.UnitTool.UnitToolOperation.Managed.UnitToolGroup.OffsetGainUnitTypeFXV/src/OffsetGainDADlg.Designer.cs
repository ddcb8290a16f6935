namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainUnitTypeFXV
{
	partial class OffsetGainDADlg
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

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_headlineLabel = new System.Windows.Forms.Label();
			this.m_unitNameLabel = new System.Windows.Forms.Label();
			this.m_unitNameTextBox = new System.Windows.Forms.TextBox();
			this.m_errCodeLabel = new System.Windows.Forms.Label();
			this.m_errCodeTextBox = new System.Windows.Forms.TextBox();
			this.m_errDetailsButton = new System.Windows.Forms.Button();
			this.m_errClearButton = new System.Windows.Forms.Button();
			this.m_groupBox = new System.Windows.Forms.GroupBox();
			this.m_gainCh8TextBox = new System.Windows.Forms.TextBox();
			this.m_offsetCh8TextBox = new System.Windows.Forms.TextBox();
			this.m_gainCh7TextBox = new System.Windows.Forms.TextBox();
			this.m_offsetCh7TextBox = new System.Windows.Forms.TextBox();
			this.m_gainCh6TextBox = new System.Windows.Forms.TextBox();
			this.m_offsetCh6TextBox = new System.Windows.Forms.TextBox();
			this.m_gainCh5TextBox = new System.Windows.Forms.TextBox();
			this.m_offsetCh5TextBox = new System.Windows.Forms.TextBox();
			this.m_gainCh4TextBox = new System.Windows.Forms.TextBox();
			this.m_offsetCh4TextBox = new System.Windows.Forms.TextBox();
			this.m_gainCh3TextBox = new System.Windows.Forms.TextBox();
			this.m_offsetCh3TextBox = new System.Windows.Forms.TextBox();
			this.m_gainCh2TextBox = new System.Windows.Forms.TextBox();
			this.m_offsetCh2TextBox = new System.Windows.Forms.TextBox();
			this.m_gainCh1TextBox = new System.Windows.Forms.TextBox();
			this.m_offsetCh1TextBox = new System.Windows.Forms.TextBox();
			this.m_gainStateLabel = new System.Windows.Forms.Label();
			this.m_offsetStateLabel = new System.Windows.Forms.Label();
			this.m_offsetCh8Label = new System.Windows.Forms.Label();
			this.m_offsetCh7Label = new System.Windows.Forms.Label();
			this.m_offsetCh6Label = new System.Windows.Forms.Label();
			this.m_offsetCh5Label = new System.Windows.Forms.Label();
			this.m_offsetCh4Label = new System.Windows.Forms.Label();
			this.m_offsetCh3Label = new System.Windows.Forms.Label();
			this.m_offsetCh2Label = new System.Windows.Forms.Label();
			this.m_offsetCh1Label = new System.Windows.Forms.Label();
			this.m_chNoLabel = new System.Windows.Forms.Label();
			this.m_hintLabel = new System.Windows.Forms.Label();
			this.m_minusButton = new System.Windows.Forms.Button();
			this.m_plusButton = new System.Windows.Forms.Button();
			this.m_gainRadioButton = new System.Windows.Forms.RadioButton();
			this.m_offsetRadioButton = new System.Windows.Forms.RadioButton();
			this.m_adjustComboBox = new System.Windows.Forms.ComboBox();
			this.m_userRangeComboBox = new System.Windows.Forms.ComboBox();
			this.m_chComboBox = new System.Windows.Forms.ComboBox();
			this.m_adjustLabel = new System.Windows.Forms.Label();
			this.m_userRangeLabel = new System.Windows.Forms.Label();
			this.m_chNoSelectLabel = new System.Windows.Forms.Label();
			this.m_closeButton = new System.Windows.Forms.Button();
			this.m_description = new System.Windows.Forms.Label();
			this.m_groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_headlineLabel
			// 
			this.m_headlineLabel.AutoSize = true;
			this.m_headlineLabel.Location = new System.Drawing.Point(13, 6);
			this.m_headlineLabel.Name = "m_headlineLabel";
			this.m_headlineLabel.Size = new System.Drawing.Size(0, 12);
			this.m_headlineLabel.TabIndex = 0;
			// 
			// m_unitNameLabel
			// 
			this.m_unitNameLabel.AutoSize = true;
			this.m_unitNameLabel.Location = new System.Drawing.Point(28, 30);
			this.m_unitNameLabel.Name = "m_unitNameLabel";
			this.m_unitNameLabel.Size = new System.Drawing.Size(0, 12);
			this.m_unitNameLabel.TabIndex = 0;
			// 
			// m_unitNameTextBox
			// 
			this.m_unitNameTextBox.Location = new System.Drawing.Point(117, 27);
			this.m_unitNameTextBox.Name = "m_unitNameTextBox";
			this.m_unitNameTextBox.Size = new System.Drawing.Size(184, 19);
			this.m_unitNameTextBox.TabIndex = 0;
			this.m_unitNameTextBox.TabStop = false;
			this.m_unitNameTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_errCodeLabel
			// 
			this.m_errCodeLabel.AutoSize = true;
			this.m_errCodeLabel.Location = new System.Drawing.Point(307, 27);
			this.m_errCodeLabel.Name = "m_errCodeLabel";
			this.m_errCodeLabel.Size = new System.Drawing.Size(0, 12);
			this.m_errCodeLabel.TabIndex = 0;
			// 
			// m_errCodeTextBox
			// 
			this.m_errCodeTextBox.Location = new System.Drawing.Point(372, 27);
			this.m_errCodeTextBox.Name = "m_errCodeTextBox";
			this.m_errCodeTextBox.Size = new System.Drawing.Size(79, 19);
			this.m_errCodeTextBox.TabIndex = 0;
			this.m_errCodeTextBox.TabStop = false;
			this.m_errCodeTextBox.Text = "---";
			this.m_errCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_errDetailsButton
			// 
			this.m_errDetailsButton.Enabled = false;
			this.m_errDetailsButton.Location = new System.Drawing.Point(457, 25);
			this.m_errDetailsButton.Name = "m_errDetailsButton";
			this.m_errDetailsButton.Size = new System.Drawing.Size(97, 23);
			this.m_errDetailsButton.TabIndex = 2;
			this.m_errDetailsButton.UseVisualStyleBackColor = true;
			this.m_errDetailsButton.Click += new System.EventHandler(this.ErrDetailsButton_Click);
			this.m_errDetailsButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_errDetailsButton_PreviewKeyDown);
			// 
			// m_errClearButton
			// 
			this.m_errClearButton.Enabled = false;
			this.m_errClearButton.Location = new System.Drawing.Point(372, 51);
			this.m_errClearButton.Name = "m_errClearButton";
			this.m_errClearButton.Size = new System.Drawing.Size(182, 23);
			this.m_errClearButton.TabIndex = 3;
			this.m_errClearButton.UseVisualStyleBackColor = true;
			this.m_errClearButton.Click += new System.EventHandler(this.ErrClearButton_Click);
			this.m_errClearButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_errClearButton_PreviewKeyDown);
			// 
			// m_groupBox
			// 
			this.m_groupBox.Controls.Add(this.m_gainCh8TextBox);
			this.m_groupBox.Controls.Add(this.m_offsetCh8TextBox);
			this.m_groupBox.Controls.Add(this.m_gainCh7TextBox);
			this.m_groupBox.Controls.Add(this.m_offsetCh7TextBox);
			this.m_groupBox.Controls.Add(this.m_gainCh6TextBox);
			this.m_groupBox.Controls.Add(this.m_offsetCh6TextBox);
			this.m_groupBox.Controls.Add(this.m_gainCh5TextBox);
			this.m_groupBox.Controls.Add(this.m_offsetCh5TextBox);
			this.m_groupBox.Controls.Add(this.m_gainCh4TextBox);
			this.m_groupBox.Controls.Add(this.m_offsetCh4TextBox);
			this.m_groupBox.Controls.Add(this.m_gainCh3TextBox);
			this.m_groupBox.Controls.Add(this.m_offsetCh3TextBox);
			this.m_groupBox.Controls.Add(this.m_gainCh2TextBox);
			this.m_groupBox.Controls.Add(this.m_offsetCh2TextBox);
			this.m_groupBox.Controls.Add(this.m_gainCh1TextBox);
			this.m_groupBox.Controls.Add(this.m_offsetCh1TextBox);
			this.m_groupBox.Controls.Add(this.m_gainStateLabel);
			this.m_groupBox.Controls.Add(this.m_offsetStateLabel);
			this.m_groupBox.Controls.Add(this.m_offsetCh8Label);
			this.m_groupBox.Controls.Add(this.m_offsetCh7Label);
			this.m_groupBox.Controls.Add(this.m_offsetCh6Label);
			this.m_groupBox.Controls.Add(this.m_offsetCh5Label);
			this.m_groupBox.Controls.Add(this.m_offsetCh4Label);
			this.m_groupBox.Controls.Add(this.m_offsetCh3Label);
			this.m_groupBox.Controls.Add(this.m_offsetCh2Label);
			this.m_groupBox.Controls.Add(this.m_offsetCh1Label);
			this.m_groupBox.Controls.Add(this.m_chNoLabel);
			this.m_groupBox.Controls.Add(this.m_hintLabel);
			this.m_groupBox.Controls.Add(this.m_minusButton);
			this.m_groupBox.Controls.Add(this.m_plusButton);
			this.m_groupBox.Controls.Add(this.m_gainRadioButton);
			this.m_groupBox.Controls.Add(this.m_offsetRadioButton);
			this.m_groupBox.Controls.Add(this.m_adjustComboBox);
			this.m_groupBox.Controls.Add(this.m_userRangeComboBox);
			this.m_groupBox.Controls.Add(this.m_chComboBox);
			this.m_groupBox.Controls.Add(this.m_adjustLabel);
			this.m_groupBox.Controls.Add(this.m_userRangeLabel);
			this.m_groupBox.Controls.Add(this.m_chNoSelectLabel);
			this.m_groupBox.Location = new System.Drawing.Point(15, 73);
			this.m_groupBox.Name = "m_groupBox";
			this.m_groupBox.Size = new System.Drawing.Size(536, 375);
			this.m_groupBox.TabIndex = 1;
			this.m_groupBox.TabStop = false;
			// 
			// m_gainCh8TextBox
			// 
			this.m_gainCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_gainCh8TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_gainCh8TextBox.Location = new System.Drawing.Point(246, 350);
			this.m_gainCh8TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_gainCh8TextBox.Name = "m_gainCh8TextBox";
			this.m_gainCh8TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_gainCh8TextBox.TabIndex = 0;
			this.m_gainCh8TextBox.TabStop = false;
			this.m_gainCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_offsetCh8TextBox
			// 
			this.m_offsetCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_offsetCh8TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_offsetCh8TextBox.Location = new System.Drawing.Point(105, 350);
			this.m_offsetCh8TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_offsetCh8TextBox.Name = "m_offsetCh8TextBox";
			this.m_offsetCh8TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_offsetCh8TextBox.TabIndex = 0;
			this.m_offsetCh8TextBox.TabStop = false;
			this.m_offsetCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_gainCh7TextBox
			// 
			this.m_gainCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_gainCh7TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_gainCh7TextBox.Location = new System.Drawing.Point(246, 330);
			this.m_gainCh7TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_gainCh7TextBox.Name = "m_gainCh7TextBox";
			this.m_gainCh7TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_gainCh7TextBox.TabIndex = 0;
			this.m_gainCh7TextBox.TabStop = false;
			this.m_gainCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_offsetCh7TextBox
			// 
			this.m_offsetCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_offsetCh7TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_offsetCh7TextBox.Location = new System.Drawing.Point(105, 330);
			this.m_offsetCh7TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_offsetCh7TextBox.Name = "m_offsetCh7TextBox";
			this.m_offsetCh7TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_offsetCh7TextBox.TabIndex = 0;
			this.m_offsetCh7TextBox.TabStop = false;
			this.m_offsetCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_gainCh6TextBox
			// 
			this.m_gainCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_gainCh6TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_gainCh6TextBox.Location = new System.Drawing.Point(246, 310);
			this.m_gainCh6TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_gainCh6TextBox.Name = "m_gainCh6TextBox";
			this.m_gainCh6TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_gainCh6TextBox.TabIndex = 0;
			this.m_gainCh6TextBox.TabStop = false;
			this.m_gainCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_offsetCh6TextBox
			// 
			this.m_offsetCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_offsetCh6TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_offsetCh6TextBox.Location = new System.Drawing.Point(105, 310);
			this.m_offsetCh6TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_offsetCh6TextBox.Name = "m_offsetCh6TextBox";
			this.m_offsetCh6TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_offsetCh6TextBox.TabIndex = 0;
			this.m_offsetCh6TextBox.TabStop = false;
			this.m_offsetCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_gainCh5TextBox
			// 
			this.m_gainCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_gainCh5TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_gainCh5TextBox.Location = new System.Drawing.Point(246, 290);
			this.m_gainCh5TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_gainCh5TextBox.Name = "m_gainCh5TextBox";
			this.m_gainCh5TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_gainCh5TextBox.TabIndex = 0;
			this.m_gainCh5TextBox.TabStop = false;
			this.m_gainCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_offsetCh5TextBox
			// 
			this.m_offsetCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_offsetCh5TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_offsetCh5TextBox.Location = new System.Drawing.Point(105, 290);
			this.m_offsetCh5TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_offsetCh5TextBox.Name = "m_offsetCh5TextBox";
			this.m_offsetCh5TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_offsetCh5TextBox.TabIndex = 0;
			this.m_offsetCh5TextBox.TabStop = false;
			this.m_offsetCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_gainCh4TextBox
			// 
			this.m_gainCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_gainCh4TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_gainCh4TextBox.Location = new System.Drawing.Point(246, 270);
			this.m_gainCh4TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_gainCh4TextBox.Name = "m_gainCh4TextBox";
			this.m_gainCh4TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_gainCh4TextBox.TabIndex = 0;
			this.m_gainCh4TextBox.TabStop = false;
			this.m_gainCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_offsetCh4TextBox
			// 
			this.m_offsetCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_offsetCh4TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_offsetCh4TextBox.Location = new System.Drawing.Point(105, 270);
			this.m_offsetCh4TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_offsetCh4TextBox.Name = "m_offsetCh4TextBox";
			this.m_offsetCh4TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_offsetCh4TextBox.TabIndex = 0;
			this.m_offsetCh4TextBox.TabStop = false;
			this.m_offsetCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_gainCh3TextBox
			// 
			this.m_gainCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_gainCh3TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_gainCh3TextBox.Location = new System.Drawing.Point(246, 250);
			this.m_gainCh3TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_gainCh3TextBox.Name = "m_gainCh3TextBox";
			this.m_gainCh3TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_gainCh3TextBox.TabIndex = 0;
			this.m_gainCh3TextBox.TabStop = false;
			this.m_gainCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_offsetCh3TextBox
			// 
			this.m_offsetCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_offsetCh3TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_offsetCh3TextBox.Location = new System.Drawing.Point(105, 250);
			this.m_offsetCh3TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_offsetCh3TextBox.Name = "m_offsetCh3TextBox";
			this.m_offsetCh3TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_offsetCh3TextBox.TabIndex = 0;
			this.m_offsetCh3TextBox.TabStop = false;
			this.m_offsetCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_gainCh2TextBox
			// 
			this.m_gainCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_gainCh2TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_gainCh2TextBox.Location = new System.Drawing.Point(246, 230);
			this.m_gainCh2TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_gainCh2TextBox.Name = "m_gainCh2TextBox";
			this.m_gainCh2TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_gainCh2TextBox.TabIndex = 0;
			this.m_gainCh2TextBox.TabStop = false;
			this.m_gainCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_offsetCh2TextBox
			// 
			this.m_offsetCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_offsetCh2TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_offsetCh2TextBox.Location = new System.Drawing.Point(105, 230);
			this.m_offsetCh2TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_offsetCh2TextBox.Name = "m_offsetCh2TextBox";
			this.m_offsetCh2TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_offsetCh2TextBox.TabIndex = 0;
			this.m_offsetCh2TextBox.TabStop = false;
			this.m_offsetCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_gainCh1TextBox
			// 
			this.m_gainCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_gainCh1TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_gainCh1TextBox.Location = new System.Drawing.Point(246, 210);
			this.m_gainCh1TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_gainCh1TextBox.Name = "m_gainCh1TextBox";
			this.m_gainCh1TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_gainCh1TextBox.TabIndex = 0;
			this.m_gainCh1TextBox.TabStop = false;
			this.m_gainCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_offsetCh1TextBox
			// 
			this.m_offsetCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_offsetCh1TextBox.ForeColor = System.Drawing.Color.Blue;
			this.m_offsetCh1TextBox.Location = new System.Drawing.Point(105, 210);
			this.m_offsetCh1TextBox.MaximumSize = new System.Drawing.Size(120, 19);
			this.m_offsetCh1TextBox.Name = "m_offsetCh1TextBox";
			this.m_offsetCh1TextBox.Size = new System.Drawing.Size(120, 19);
			this.m_offsetCh1TextBox.TabIndex = 0;
			this.m_offsetCh1TextBox.TabStop = false;
			this.m_offsetCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_gainStateLabel
			// 
			this.m_gainStateLabel.AutoSize = true;
			this.m_gainStateLabel.Location = new System.Drawing.Point(265, 191);
			this.m_gainStateLabel.Name = "m_gainStateLabel";
			this.m_gainStateLabel.Size = new System.Drawing.Size(0, 12);
			this.m_gainStateLabel.TabIndex = 0;
			// 
			// m_offsetStateLabel
			// 
			this.m_offsetStateLabel.AutoSize = true;
			this.m_offsetStateLabel.Location = new System.Drawing.Point(115, 191);
			this.m_offsetStateLabel.Name = "m_offsetStateLabel";
			this.m_offsetStateLabel.Size = new System.Drawing.Size(0, 12);
			this.m_offsetStateLabel.TabIndex = 0;
			// 
			// m_offsetCh8Label
			// 
			this.m_offsetCh8Label.AutoSize = true;
			this.m_offsetCh8Label.Location = new System.Drawing.Point(43, 353);
			this.m_offsetCh8Label.Name = "m_offsetCh8Label";
			this.m_offsetCh8Label.Size = new System.Drawing.Size(0, 12);
			this.m_offsetCh8Label.TabIndex = 0;
			// 
			// m_offsetCh7Label
			// 
			this.m_offsetCh7Label.AutoSize = true;
			this.m_offsetCh7Label.Location = new System.Drawing.Point(43, 333);
			this.m_offsetCh7Label.Name = "m_offsetCh7Label";
			this.m_offsetCh7Label.Size = new System.Drawing.Size(0, 12);
			this.m_offsetCh7Label.TabIndex = 0;
			// 
			// m_offsetCh6Label
			// 
			this.m_offsetCh6Label.AutoSize = true;
			this.m_offsetCh6Label.Location = new System.Drawing.Point(43, 313);
			this.m_offsetCh6Label.Name = "m_offsetCh6Label";
			this.m_offsetCh6Label.Size = new System.Drawing.Size(0, 12);
			this.m_offsetCh6Label.TabIndex = 0;
			// 
			// m_offsetCh5Label
			// 
			this.m_offsetCh5Label.AutoSize = true;
			this.m_offsetCh5Label.Location = new System.Drawing.Point(43, 293);
			this.m_offsetCh5Label.Name = "m_offsetCh5Label";
			this.m_offsetCh5Label.Size = new System.Drawing.Size(0, 12);
			this.m_offsetCh5Label.TabIndex = 0;
			// 
			// m_offsetCh4Label
			// 
			this.m_offsetCh4Label.AutoSize = true;
			this.m_offsetCh4Label.Location = new System.Drawing.Point(43, 273);
			this.m_offsetCh4Label.Name = "m_offsetCh4Label";
			this.m_offsetCh4Label.Size = new System.Drawing.Size(0, 12);
			this.m_offsetCh4Label.TabIndex = 0;
			// 
			// m_offsetCh3Label
			// 
			this.m_offsetCh3Label.AutoSize = true;
			this.m_offsetCh3Label.Location = new System.Drawing.Point(43, 253);
			this.m_offsetCh3Label.Name = "m_offsetCh3Label";
			this.m_offsetCh3Label.Size = new System.Drawing.Size(0, 12);
			this.m_offsetCh3Label.TabIndex = 0;
			// 
			// m_offsetCh2Label
			// 
			this.m_offsetCh2Label.AutoSize = true;
			this.m_offsetCh2Label.Location = new System.Drawing.Point(43, 233);
			this.m_offsetCh2Label.Name = "m_offsetCh2Label";
			this.m_offsetCh2Label.Size = new System.Drawing.Size(0, 12);
			this.m_offsetCh2Label.TabIndex = 0;
			// 
			// m_offsetCh1Label
			// 
			this.m_offsetCh1Label.AutoSize = true;
			this.m_offsetCh1Label.Location = new System.Drawing.Point(43, 213);
			this.m_offsetCh1Label.Name = "m_offsetCh1Label";
			this.m_offsetCh1Label.Size = new System.Drawing.Size(0, 12);
			this.m_offsetCh1Label.TabIndex = 0;
			// 
			// m_chNoLabel
			// 
			this.m_chNoLabel.AutoSize = true;
			this.m_chNoLabel.Location = new System.Drawing.Point(24, 191);
			this.m_chNoLabel.Name = "m_chNoLabel";
			this.m_chNoLabel.Size = new System.Drawing.Size(0, 12);
			this.m_chNoLabel.TabIndex = 0;
			// 
			// m_hintLabel
			// 
			this.m_hintLabel.AutoSize = true;
			this.m_hintLabel.Location = new System.Drawing.Point(57, 107);
			this.m_hintLabel.Name = "m_hintLabel";
			this.m_hintLabel.Size = new System.Drawing.Size(0, 12);
			this.m_hintLabel.TabIndex = 0;
			// 
			// m_minusButton
			// 
			this.m_minusButton.Location = new System.Drawing.Point(335, 82);
			this.m_minusButton.Name = "m_minusButton";
			this.m_minusButton.Size = new System.Drawing.Size(58, 23);
			this.m_minusButton.TabIndex = 10;
			this.m_minusButton.UseVisualStyleBackColor = true;
			this.m_minusButton.Click += new System.EventHandler(this.MinusButton_Click);
			this.m_minusButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_minusButton_PreviewKeyDown);
			// 
			// m_plusButton
			// 
			this.m_plusButton.Location = new System.Drawing.Point(271, 82);
			this.m_plusButton.Name = "m_plusButton";
			this.m_plusButton.Size = new System.Drawing.Size(58, 23);
			this.m_plusButton.TabIndex = 9;
			this.m_plusButton.UseVisualStyleBackColor = true;
			this.m_plusButton.Click += new System.EventHandler(this.PlusButton_Click);
			this.m_plusButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_plusButton_PreviewKeyDown);
			// 
			// m_gainRadioButton
			// 
			this.m_gainRadioButton.AutoSize = true;
			this.m_gainRadioButton.Location = new System.Drawing.Point(181, 59);
			this.m_gainRadioButton.Name = "m_gainRadioButton";
			this.m_gainRadioButton.Size = new System.Drawing.Size(14, 13);
			this.m_gainRadioButton.TabIndex = 6;
			this.m_gainRadioButton.TabStop = true;
			this.m_gainRadioButton.UseVisualStyleBackColor = true;
			// 
			// m_offsetRadioButton
			// 
			this.m_offsetRadioButton.AutoSize = true;
			this.m_offsetRadioButton.Location = new System.Drawing.Point(43, 59);
			this.m_offsetRadioButton.Name = "m_offsetRadioButton";
			this.m_offsetRadioButton.Size = new System.Drawing.Size(14, 13);
			this.m_offsetRadioButton.TabIndex = 5;
			this.m_offsetRadioButton.TabStop = true;
			this.m_offsetRadioButton.UseVisualStyleBackColor = true;
			// 
			// m_adjustComboBox
			// 
			this.m_adjustComboBox.FormattingEnabled = true;
			this.m_adjustComboBox.Items.AddRange(new object[] {
			"1",
			"100",
			"500",
			"1000",
			"2000",
			"3000"});
			this.m_adjustComboBox.Location = new System.Drawing.Point(181, 84);
			this.m_adjustComboBox.Name = "m_adjustComboBox";
			this.m_adjustComboBox.Size = new System.Drawing.Size(79, 20);
			this.m_adjustComboBox.TabIndex = 8;
			this.m_adjustComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_adjustComboBox_KeyPress);
			// 
			// m_userRangeComboBox
			// 
			this.m_userRangeComboBox.FormattingEnabled = true;
			this.m_userRangeComboBox.Location = new System.Drawing.Point(181, 32);
			this.m_userRangeComboBox.Name = "m_userRangeComboBox";
			this.m_userRangeComboBox.Size = new System.Drawing.Size(200, 20);
			this.m_userRangeComboBox.TabIndex = 4;
			// 
			// m_chComboBox
			// 
			this.m_chComboBox.FormattingEnabled = true;
			this.m_chComboBox.Items.AddRange(new object[] {
			"CH1",
			"CH2",
			"CH3",
			"CH4",
			"CH5",
			"CH6",
			"CH7",
			"CH8"});
			this.m_chComboBox.Location = new System.Drawing.Point(181, 10);
			this.m_chComboBox.Name = "m_chComboBox";
			this.m_chComboBox.Size = new System.Drawing.Size(79, 20);
			this.m_chComboBox.TabIndex = 2;
			// 
			// m_adjustLabel
			// 
			this.m_adjustLabel.AutoSize = true;
			this.m_adjustLabel.Location = new System.Drawing.Point(57, 88);
			this.m_adjustLabel.Name = "m_adjustLabel";
			this.m_adjustLabel.Size = new System.Drawing.Size(0, 12);
			this.m_adjustLabel.TabIndex = 7;
			// 
			// m_userRangeLabel
			// 
			this.m_userRangeLabel.AutoSize = true;
			this.m_userRangeLabel.Location = new System.Drawing.Point(20, 36);
			this.m_userRangeLabel.Name = "m_userRangeLabel";
			this.m_userRangeLabel.Size = new System.Drawing.Size(0, 12);
			this.m_userRangeLabel.TabIndex = 3;
			// 
			// m_chNoSelectLabel
			// 
			this.m_chNoSelectLabel.AutoSize = true;
			this.m_chNoSelectLabel.Location = new System.Drawing.Point(41, 14);
			this.m_chNoSelectLabel.Name = "m_chNoSelectLabel";
			this.m_chNoSelectLabel.Size = new System.Drawing.Size(0, 12);
			this.m_chNoSelectLabel.TabIndex = 1;
			// 
			// m_closeButton
			// 
			this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_closeButton.Location = new System.Drawing.Point(447, 484);
			this.m_closeButton.Name = "m_closeButton";
			this.m_closeButton.Size = new System.Drawing.Size(106, 23);
			this.m_closeButton.TabIndex = 0;
			this.m_closeButton.UseVisualStyleBackColor = true;
			this.m_closeButton.Click += new System.EventHandler(this.CloseButton_Click);
			this.m_closeButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_closeButton_PreviewKeyDown);
			// 
			// m_description
			// 
			this.m_description.AutoSize = true;
			this.m_description.Location = new System.Drawing.Point(13, 458);
			this.m_description.Name = "m_description";
			this.m_description.Size = new System.Drawing.Size(0, 12);
			this.m_description.TabIndex = 0;
			// 
			// OffsetGainDADlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.m_closeButton;
			this.ClientSize = new System.Drawing.Size(565, 518);
			this.Controls.Add(this.m_closeButton);
			this.Controls.Add(this.m_description);
			this.Controls.Add(this.m_groupBox);
			this.Controls.Add(this.m_errClearButton);
			this.Controls.Add(this.m_errDetailsButton);
			this.Controls.Add(this.m_errCodeTextBox);
			this.Controls.Add(this.m_unitNameTextBox);
			this.Controls.Add(this.m_errCodeLabel);
			this.Controls.Add(this.m_unitNameLabel);
			this.Controls.Add(this.m_headlineLabel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OffsetGainDADlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnCancel);
			this.Load += new System.EventHandler(this.OffsetGainDADlg_Load);
			this.m_groupBox.ResumeLayout(false);
			this.m_groupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label m_headlineLabel;
		private System.Windows.Forms.Label m_unitNameLabel;
		private System.Windows.Forms.TextBox m_unitNameTextBox;
		private System.Windows.Forms.Label m_errCodeLabel;
		private System.Windows.Forms.TextBox m_errCodeTextBox;
		private System.Windows.Forms.Button m_errDetailsButton;
		private System.Windows.Forms.Button m_errClearButton;
		private System.Windows.Forms.GroupBox m_groupBox;
		private System.Windows.Forms.Button m_closeButton;
		private System.Windows.Forms.Label m_description;
		private System.Windows.Forms.TextBox m_gainCh8TextBox;
		private System.Windows.Forms.TextBox m_offsetCh8TextBox;
		private System.Windows.Forms.TextBox m_gainCh7TextBox;
		private System.Windows.Forms.TextBox m_offsetCh7TextBox;
		private System.Windows.Forms.TextBox m_gainCh6TextBox;
		private System.Windows.Forms.TextBox m_offsetCh6TextBox;
		private System.Windows.Forms.TextBox m_gainCh5TextBox;
		private System.Windows.Forms.TextBox m_offsetCh5TextBox;
		private System.Windows.Forms.TextBox m_gainCh4TextBox;
		private System.Windows.Forms.TextBox m_offsetCh4TextBox;
		private System.Windows.Forms.TextBox m_gainCh3TextBox;
		private System.Windows.Forms.TextBox m_offsetCh3TextBox;
		private System.Windows.Forms.TextBox m_gainCh2TextBox;
		private System.Windows.Forms.TextBox m_offsetCh2TextBox;
		private System.Windows.Forms.TextBox m_gainCh1TextBox;
		private System.Windows.Forms.TextBox m_offsetCh1TextBox;
		private System.Windows.Forms.Label m_gainStateLabel;
		private System.Windows.Forms.Label m_offsetStateLabel;
		private System.Windows.Forms.Label m_offsetCh8Label;
		private System.Windows.Forms.Label m_offsetCh7Label;
		private System.Windows.Forms.Label m_offsetCh6Label;
		private System.Windows.Forms.Label m_offsetCh5Label;
		private System.Windows.Forms.Label m_offsetCh4Label;
		private System.Windows.Forms.Label m_offsetCh3Label;
		private System.Windows.Forms.Label m_offsetCh2Label;
		private System.Windows.Forms.Label m_offsetCh1Label;
		private System.Windows.Forms.Label m_chNoLabel;
		private System.Windows.Forms.Label m_hintLabel;
		private System.Windows.Forms.Button m_minusButton;
		private System.Windows.Forms.Button m_plusButton;
		private System.Windows.Forms.RadioButton m_gainRadioButton;
		private System.Windows.Forms.RadioButton m_offsetRadioButton;
		private System.Windows.Forms.ComboBox m_adjustComboBox;
		private System.Windows.Forms.ComboBox m_userRangeComboBox;
		private System.Windows.Forms.ComboBox m_chComboBox;
		private System.Windows.Forms.Label m_adjustLabel;
		private System.Windows.Forms.Label m_userRangeLabel;
		private System.Windows.Forms.Label m_chNoSelectLabel;
	}
}
