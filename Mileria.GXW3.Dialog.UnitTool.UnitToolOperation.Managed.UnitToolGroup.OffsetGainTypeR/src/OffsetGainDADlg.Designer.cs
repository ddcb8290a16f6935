namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR
{
    public partial class OffsetGainDADlg
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private System.Windows.Forms.TextBox m_gainCh16TextBox;
        private System.Windows.Forms.TextBox m_offsetCh16TextBox;
        private System.Windows.Forms.TextBox m_gainCh15TextBox;
        private System.Windows.Forms.TextBox m_offsetCh15TextBox;
        private System.Windows.Forms.TextBox m_gainCh14TextBox;
        private System.Windows.Forms.TextBox m_offsetCh14TextBox;
        private System.Windows.Forms.TextBox m_gainCh13TextBox;
        private System.Windows.Forms.TextBox m_offsetCh13TextBox;
        private System.Windows.Forms.TextBox m_gainCh12TextBox;
        private System.Windows.Forms.TextBox m_offsetCh12TextBox;
        private System.Windows.Forms.TextBox m_gainCh11TextBox;
        private System.Windows.Forms.TextBox m_offsetCh11TextBox;
        private System.Windows.Forms.TextBox m_gainCh10TextBox;
        private System.Windows.Forms.TextBox m_offsetCh10TextBox;
        private System.Windows.Forms.TextBox m_gainCh9TextBox;
        private System.Windows.Forms.TextBox m_offsetCh9TextBox;
        private System.Windows.Forms.Label m_offsetCh16Label;
        private System.Windows.Forms.Label m_offsetCh15Label;
        private System.Windows.Forms.Label m_offsetCh14Label;
        private System.Windows.Forms.Label m_offsetCh13Label;
        private System.Windows.Forms.Label m_offsetCh12Label;
        private System.Windows.Forms.Label m_offsetCh11Label;
        private System.Windows.Forms.Label m_offsetCh10Label;
        private System.Windows.Forms.Label m_offsetCh9Label;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            m_headlineLabel = new System.Windows.Forms.Label();
            m_unitNameLabel = new System.Windows.Forms.Label();
            m_unitNameTextBox = new System.Windows.Forms.TextBox();
            m_errCodeLabel = new System.Windows.Forms.Label();
            m_errCodeTextBox = new System.Windows.Forms.TextBox();
            m_errDetailsButton = new System.Windows.Forms.Button();
            m_errClearButton = new System.Windows.Forms.Button();
            m_groupBox = new System.Windows.Forms.GroupBox();
            m_offsetCh16Label = new System.Windows.Forms.Label();
            m_offsetCh15Label = new System.Windows.Forms.Label();
            m_offsetCh14Label = new System.Windows.Forms.Label();
            m_offsetCh13Label = new System.Windows.Forms.Label();
            m_offsetCh12Label = new System.Windows.Forms.Label();
            m_offsetCh11Label = new System.Windows.Forms.Label();
            m_offsetCh10Label = new System.Windows.Forms.Label();
            m_offsetCh9Label = new System.Windows.Forms.Label();
            m_gainCh16TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh16TextBox = new System.Windows.Forms.TextBox();
            m_gainCh15TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh15TextBox = new System.Windows.Forms.TextBox();
            m_gainCh14TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh14TextBox = new System.Windows.Forms.TextBox();
            m_gainCh13TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh13TextBox = new System.Windows.Forms.TextBox();
            m_gainCh12TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh12TextBox = new System.Windows.Forms.TextBox();
            m_gainCh11TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh11TextBox = new System.Windows.Forms.TextBox();
            m_gainCh10TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh10TextBox = new System.Windows.Forms.TextBox();
            m_gainCh9TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh9TextBox = new System.Windows.Forms.TextBox();
            m_gainCh8TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh8TextBox = new System.Windows.Forms.TextBox();
            m_gainCh7TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh7TextBox = new System.Windows.Forms.TextBox();
            m_gainCh6TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh6TextBox = new System.Windows.Forms.TextBox();
            m_gainCh5TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh5TextBox = new System.Windows.Forms.TextBox();
            m_gainCh4TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh4TextBox = new System.Windows.Forms.TextBox();
            m_gainCh3TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh3TextBox = new System.Windows.Forms.TextBox();
            m_gainCh2TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh2TextBox = new System.Windows.Forms.TextBox();
            m_gainCh1TextBox = new System.Windows.Forms.TextBox();
            m_offsetCh1TextBox = new System.Windows.Forms.TextBox();
            m_gainStateLabel = new System.Windows.Forms.Label();
            m_offsetStateLabel = new System.Windows.Forms.Label();
            m_offsetCh8Label = new System.Windows.Forms.Label();
            m_offsetCh7Label = new System.Windows.Forms.Label();
            m_offsetCh6Label = new System.Windows.Forms.Label();
            m_offsetCh5Label = new System.Windows.Forms.Label();
            m_offsetCh4Label = new System.Windows.Forms.Label();
            m_offsetCh3Label = new System.Windows.Forms.Label();
            m_offsetCh2Label = new System.Windows.Forms.Label();
            m_offsetCh1Label = new System.Windows.Forms.Label();
            m_chNoLabel = new System.Windows.Forms.Label();
            m_hintLabel = new System.Windows.Forms.Label();
            m_minusButton = new System.Windows.Forms.Button();
            m_plusButton = new System.Windows.Forms.Button();
            m_gainRadioButton = new System.Windows.Forms.RadioButton();
            m_offsetRadioButton = new System.Windows.Forms.RadioButton();
            m_adjustComboBox = new System.Windows.Forms.ComboBox();
            m_userRangeComboBox = new System.Windows.Forms.ComboBox();
            m_chComboBox = new System.Windows.Forms.ComboBox();
            m_adjustLabel = new System.Windows.Forms.Label();
            m_userRangeLabel = new System.Windows.Forms.Label();
            m_chNoSelectLabel = new System.Windows.Forms.Label();
            m_closeButton = new System.Windows.Forms.Button();
            m_description = new System.Windows.Forms.Label();
            m_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_headlineLabel
            // 
            m_headlineLabel.AutoSize = true;
            m_headlineLabel.Location = new System.Drawing.Point(13, 6);
            m_headlineLabel.Name = "m_headlineLabel";
            m_headlineLabel.Size = new System.Drawing.Size(0, 12);
            m_headlineLabel.TabIndex = 0;
            // 
            // m_unitNameLabel
            // 
            m_unitNameLabel.AutoSize = true;
            m_unitNameLabel.Location = new System.Drawing.Point(28, 30);
            m_unitNameLabel.Name = "m_unitNameLabel";
            m_unitNameLabel.Size = new System.Drawing.Size(0, 12);
            m_unitNameLabel.TabIndex = 0;
            // 
            // m_unitNameTextBox
            // 
            m_unitNameTextBox.Location = new System.Drawing.Point(117, 27);
            m_unitNameTextBox.Name = "m_unitNameTextBox";
            m_unitNameTextBox.Size = new System.Drawing.Size(184, 19);
            m_unitNameTextBox.TabIndex = 0;
            m_unitNameTextBox.TabStop = false;
            m_unitNameTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_errCodeLabel
            // 
            m_errCodeLabel.AutoSize = true;
            m_errCodeLabel.Location = new System.Drawing.Point(307, 30);
            m_errCodeLabel.Name = "m_errCodeLabel";
            m_errCodeLabel.Size = new System.Drawing.Size(0, 12);
            m_errCodeLabel.TabIndex = 0;
            // 
            // m_errCodeTextBox
            // 
            m_errCodeTextBox.Location = new System.Drawing.Point(372, 27);
            m_errCodeTextBox.Name = "m_errCodeTextBox";
            m_errCodeTextBox.Size = new System.Drawing.Size(79, 19);
            m_errCodeTextBox.TabIndex = 0;
            m_errCodeTextBox.TabStop = false;
            m_errCodeTextBox.Text = "---";
            m_errCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_errDetailsButton
            // 
            m_errDetailsButton.Enabled = false;
            m_errDetailsButton.Location = new System.Drawing.Point(457, 25);
            m_errDetailsButton.Name = "m_errDetailsButton";
            m_errDetailsButton.Size = new System.Drawing.Size(97, 23);
            m_errDetailsButton.TabIndex = 2;
            m_errDetailsButton.UseVisualStyleBackColor = true;
            m_errDetailsButton.Click += new System.EventHandler(this.ErrDetailsButton_Click);
            m_errDetailsButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_errDetailsButton_PreviewKeyDown);
            // 
            // m_errClearButton
            // 
            m_errClearButton.Enabled = false;
            m_errClearButton.Location = new System.Drawing.Point(372, 51);
            m_errClearButton.Name = "m_errClearButton";
            m_errClearButton.Size = new System.Drawing.Size(182, 23);
            m_errClearButton.TabIndex = 3;
            m_errClearButton.UseVisualStyleBackColor = true;
            m_errClearButton.Click += new System.EventHandler(this.ErrClearButton_Click);
            m_errClearButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_errClearButton_PreviewKeyDown);
            // 
            // m_groupBox
            // 
            m_groupBox.Controls.Add(m_offsetCh16Label);
            m_groupBox.Controls.Add(m_offsetCh15Label);
            m_groupBox.Controls.Add(m_offsetCh14Label);
            m_groupBox.Controls.Add(m_offsetCh13Label);
            m_groupBox.Controls.Add(m_offsetCh12Label);
            m_groupBox.Controls.Add(m_offsetCh11Label);
            m_groupBox.Controls.Add(m_offsetCh10Label);
            m_groupBox.Controls.Add(m_offsetCh9Label);
            m_groupBox.Controls.Add(m_gainCh16TextBox);
            m_groupBox.Controls.Add(m_offsetCh16TextBox);
            m_groupBox.Controls.Add(m_gainCh15TextBox);
            m_groupBox.Controls.Add(m_offsetCh15TextBox);
            m_groupBox.Controls.Add(m_gainCh14TextBox);
            m_groupBox.Controls.Add(m_offsetCh14TextBox);
            m_groupBox.Controls.Add(m_gainCh13TextBox);
            m_groupBox.Controls.Add(m_offsetCh13TextBox);
            m_groupBox.Controls.Add(m_gainCh12TextBox);
            m_groupBox.Controls.Add(m_offsetCh12TextBox);
            m_groupBox.Controls.Add(m_gainCh11TextBox);
            m_groupBox.Controls.Add(m_offsetCh11TextBox);
            m_groupBox.Controls.Add(m_gainCh10TextBox);
            m_groupBox.Controls.Add(m_offsetCh10TextBox);
            m_groupBox.Controls.Add(m_gainCh9TextBox);
            m_groupBox.Controls.Add(m_offsetCh9TextBox);
            m_groupBox.Controls.Add(m_gainCh8TextBox);
            m_groupBox.Controls.Add(m_offsetCh8TextBox);
            m_groupBox.Controls.Add(m_gainCh7TextBox);
            m_groupBox.Controls.Add(m_offsetCh7TextBox);
            m_groupBox.Controls.Add(m_gainCh6TextBox);
            m_groupBox.Controls.Add(m_offsetCh6TextBox);
            m_groupBox.Controls.Add(m_gainCh5TextBox);
            m_groupBox.Controls.Add(m_offsetCh5TextBox);
            m_groupBox.Controls.Add(m_gainCh4TextBox);
            m_groupBox.Controls.Add(m_offsetCh4TextBox);
            m_groupBox.Controls.Add(m_gainCh3TextBox);
            m_groupBox.Controls.Add(m_offsetCh3TextBox);
            m_groupBox.Controls.Add(m_gainCh2TextBox);
            m_groupBox.Controls.Add(m_offsetCh2TextBox);
            m_groupBox.Controls.Add(m_gainCh1TextBox);
            m_groupBox.Controls.Add(m_offsetCh1TextBox);
            m_groupBox.Controls.Add(m_gainStateLabel);
            m_groupBox.Controls.Add(m_offsetStateLabel);
            m_groupBox.Controls.Add(m_offsetCh8Label);
            m_groupBox.Controls.Add(m_offsetCh7Label);
            m_groupBox.Controls.Add(m_offsetCh6Label);
            m_groupBox.Controls.Add(m_offsetCh5Label);
            m_groupBox.Controls.Add(m_offsetCh4Label);
            m_groupBox.Controls.Add(m_offsetCh3Label);
            m_groupBox.Controls.Add(m_offsetCh2Label);
            m_groupBox.Controls.Add(m_offsetCh1Label);
            m_groupBox.Controls.Add(m_chNoLabel);
            m_groupBox.Controls.Add(m_hintLabel);
            m_groupBox.Controls.Add(m_minusButton);
            m_groupBox.Controls.Add(m_plusButton);
            m_groupBox.Controls.Add(m_gainRadioButton);
            m_groupBox.Controls.Add(m_offsetRadioButton);
            m_groupBox.Controls.Add(m_adjustComboBox);
            m_groupBox.Controls.Add(m_userRangeComboBox);
            m_groupBox.Controls.Add(m_chComboBox);
            m_groupBox.Controls.Add(m_adjustLabel);
            m_groupBox.Controls.Add(m_userRangeLabel);
            m_groupBox.Controls.Add(m_chNoSelectLabel);
            m_groupBox.Location = new System.Drawing.Point(15, 73);
            m_groupBox.Name = "m_groupBox";
            m_groupBox.Size = new System.Drawing.Size(406, 541);
            m_groupBox.TabIndex = 1;
            m_groupBox.TabStop = false;
            // 
            // m_offsetCh16Label
            // 
            m_offsetCh16Label.AutoSize = true;
            m_offsetCh16Label.Location = new System.Drawing.Point(43, 513);
            m_offsetCh16Label.Name = "m_offsetCh16Label";
            m_offsetCh16Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh16Label.TabIndex = 0;
            // 
            // m_offsetCh15Label
            // 
            m_offsetCh15Label.AutoSize = true;
            m_offsetCh15Label.Location = new System.Drawing.Point(43, 493);
            m_offsetCh15Label.Name = "m_offsetCh15Label";
            m_offsetCh15Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh15Label.TabIndex = 0;
            // 
            // m_offsetCh14Label
            // 
            m_offsetCh14Label.AutoSize = true;
            m_offsetCh14Label.Location = new System.Drawing.Point(43, 473);
            m_offsetCh14Label.Name = "m_offsetCh14Label";
            m_offsetCh14Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh14Label.TabIndex = 0;
            // 
            // m_offsetCh13Label
            // 
            m_offsetCh13Label.AutoSize = true;
            m_offsetCh13Label.Location = new System.Drawing.Point(43, 453);
            m_offsetCh13Label.Name = "m_offsetCh13Label";
            m_offsetCh13Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh13Label.TabIndex = 0;
            // 
            // m_offsetCh12Label
            // 
            m_offsetCh12Label.AutoSize = true;
            m_offsetCh12Label.Location = new System.Drawing.Point(43, 433);
            m_offsetCh12Label.Name = "m_offsetCh12Label";
            m_offsetCh12Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh12Label.TabIndex = 0;
            // 
            // m_offsetCh11Label
            // 
            m_offsetCh11Label.AutoSize = true;
            m_offsetCh11Label.Location = new System.Drawing.Point(43, 413);
            m_offsetCh11Label.Name = "m_offsetCh11Label";
            m_offsetCh11Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh11Label.TabIndex = 0;
            // 
            // m_offsetCh10Label
            // 
            m_offsetCh10Label.AutoSize = true;
            m_offsetCh10Label.Location = new System.Drawing.Point(43, 393);
            m_offsetCh10Label.Name = "m_offsetCh10Label";
            m_offsetCh10Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh10Label.TabIndex = 0;
            // 
            // m_offsetCh9Label
            // 
            m_offsetCh9Label.AutoSize = true;
            m_offsetCh9Label.Location = new System.Drawing.Point(43, 373);
            m_offsetCh9Label.Name = "m_offsetCh9Label";
            m_offsetCh9Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh9Label.TabIndex = 0;
            // 
            // m_gainCh16TextBox
            // 
            m_gainCh16TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh16TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh16TextBox.Location = new System.Drawing.Point(201, 510);
            m_gainCh16TextBox.Name = "m_gainCh16TextBox";
            m_gainCh16TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh16TextBox.TabIndex = 0;
            m_gainCh16TextBox.TabStop = false;
            m_gainCh16TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh16TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh16TextBox
            // 
            m_offsetCh16TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh16TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh16TextBox.Location = new System.Drawing.Point(95, 510);
            m_offsetCh16TextBox.Name = "m_offsetCh16TextBox";
            m_offsetCh16TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh16TextBox.TabIndex = 0;
            m_offsetCh16TextBox.TabStop = false;
            m_offsetCh16TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh16TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh15TextBox
            // 
            m_gainCh15TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh15TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh15TextBox.Location = new System.Drawing.Point(201, 490);
            m_gainCh15TextBox.Name = "m_gainCh15TextBox";
            m_gainCh15TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh15TextBox.TabIndex = 0;
            m_gainCh15TextBox.TabStop = false;
            m_gainCh15TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh15TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh15TextBox
            // 
            m_offsetCh15TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh15TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh15TextBox.Location = new System.Drawing.Point(95, 490);
            m_offsetCh15TextBox.Name = "m_offsetCh15TextBox";
            m_offsetCh15TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh15TextBox.TabIndex = 0;
            m_offsetCh15TextBox.TabStop = false;
            m_offsetCh15TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh15TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh14TextBox
            // 
            m_gainCh14TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh14TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh14TextBox.Location = new System.Drawing.Point(201, 470);
            m_gainCh14TextBox.Name = "m_gainCh14TextBox";
            m_gainCh14TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh14TextBox.TabIndex = 0;
            m_gainCh14TextBox.TabStop = false;
            m_gainCh14TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh14TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh14TextBox
            // 
            m_offsetCh14TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh14TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh14TextBox.Location = new System.Drawing.Point(95, 470);
            m_offsetCh14TextBox.Name = "m_offsetCh14TextBox";
            m_offsetCh14TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh14TextBox.TabIndex = 0;
            m_offsetCh14TextBox.TabStop = false;
            m_offsetCh14TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh14TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh13TextBox
            // 
            m_gainCh13TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh13TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh13TextBox.Location = new System.Drawing.Point(201, 450);
            m_gainCh13TextBox.Name = "m_gainCh13TextBox";
            m_gainCh13TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh13TextBox.TabIndex = 0;
            m_gainCh13TextBox.TabStop = false;
            m_gainCh13TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh13TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh13TextBox
            // 
            m_offsetCh13TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh13TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh13TextBox.Location = new System.Drawing.Point(95, 450);
            m_offsetCh13TextBox.Name = "m_offsetCh13TextBox";
            m_offsetCh13TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh13TextBox.TabIndex = 0;
            m_offsetCh13TextBox.TabStop = false;
            m_offsetCh13TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh13TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh12TextBox
            // 
            m_gainCh12TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh12TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh12TextBox.Location = new System.Drawing.Point(201, 430);
            m_gainCh12TextBox.Name = "m_gainCh12TextBox";
            m_gainCh12TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh12TextBox.TabIndex = 0;
            m_gainCh12TextBox.TabStop = false;
            m_gainCh12TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh12TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh12TextBox
            // 
            m_offsetCh12TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh12TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh12TextBox.Location = new System.Drawing.Point(95, 430);
            m_offsetCh12TextBox.Name = "m_offsetCh12TextBox";
            m_offsetCh12TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh12TextBox.TabIndex = 0;
            m_offsetCh12TextBox.TabStop = false;
            m_offsetCh12TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh12TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh11TextBox
            // 
            m_gainCh11TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh11TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh11TextBox.Location = new System.Drawing.Point(201, 410);
            m_gainCh11TextBox.Name = "m_gainCh11TextBox";
            m_gainCh11TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh11TextBox.TabIndex = 0;
            m_gainCh11TextBox.TabStop = false;
            m_gainCh11TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh11TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh11TextBox
            // 
            m_offsetCh11TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh11TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh11TextBox.Location = new System.Drawing.Point(95, 410);
            m_offsetCh11TextBox.Name = "m_offsetCh11TextBox";
            m_offsetCh11TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh11TextBox.TabIndex = 0;
            m_offsetCh11TextBox.TabStop = false;
            m_offsetCh11TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh11TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh10TextBox
            // 
            m_gainCh10TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh10TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh10TextBox.Location = new System.Drawing.Point(201, 390);
            m_gainCh10TextBox.Name = "m_gainCh10TextBox";
            m_gainCh10TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh10TextBox.TabIndex = 0;
            m_gainCh10TextBox.TabStop = false;
            m_gainCh10TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh10TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh10TextBox
            // 
            m_offsetCh10TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh10TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh10TextBox.Location = new System.Drawing.Point(95, 390);
            m_offsetCh10TextBox.Name = "m_offsetCh10TextBox";
            m_offsetCh10TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh10TextBox.TabIndex = 0;
            m_offsetCh10TextBox.TabStop = false;
            m_offsetCh10TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh10TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh9TextBox
            // 
            m_gainCh9TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh9TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh9TextBox.Location = new System.Drawing.Point(201, 370);
            m_gainCh9TextBox.Name = "m_gainCh9TextBox";
            m_gainCh9TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh9TextBox.TabIndex = 0;
            m_gainCh9TextBox.TabStop = false;
            m_gainCh9TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh9TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh9TextBox
            // 
            m_offsetCh9TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh9TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh9TextBox.Location = new System.Drawing.Point(95, 370);
            m_offsetCh9TextBox.Name = "m_offsetCh9TextBox";
            m_offsetCh9TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh9TextBox.TabIndex = 0;
            m_offsetCh9TextBox.TabStop = false;
            m_offsetCh9TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh9TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh8TextBox
            // 
            m_gainCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh8TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh8TextBox.Location = new System.Drawing.Point(201, 350);
            m_gainCh8TextBox.Name = "m_gainCh8TextBox";
            m_gainCh8TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh8TextBox.TabIndex = 0;
            m_gainCh8TextBox.TabStop = false;
            m_gainCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh8TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh8TextBox
            // 
            m_offsetCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh8TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh8TextBox.Location = new System.Drawing.Point(95, 350);
            m_offsetCh8TextBox.Name = "m_offsetCh8TextBox";
            m_offsetCh8TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh8TextBox.TabIndex = 0;
            m_offsetCh8TextBox.TabStop = false;
            m_offsetCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh8TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh7TextBox
            // 
            m_gainCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh7TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh7TextBox.Location = new System.Drawing.Point(201, 330);
            m_gainCh7TextBox.Name = "m_gainCh7TextBox";
            m_gainCh7TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh7TextBox.TabIndex = 0;
            m_gainCh7TextBox.TabStop = false;
            m_gainCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh7TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh7TextBox
            // 
            m_offsetCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh7TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh7TextBox.Location = new System.Drawing.Point(95, 330);
            m_offsetCh7TextBox.Name = "m_offsetCh7TextBox";
            m_offsetCh7TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh7TextBox.TabIndex = 0;
            m_offsetCh7TextBox.TabStop = false;
            m_offsetCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh7TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh6TextBox
            // 
            m_gainCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh6TextBox.Location = new System.Drawing.Point(201, 310);
            m_gainCh6TextBox.Name = "m_gainCh6TextBox";
            m_gainCh6TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh6TextBox.TabIndex = 0;
            m_gainCh6TextBox.TabStop = false;
            m_gainCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh6TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh6TextBox
            // 
            m_offsetCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh6TextBox.Location = new System.Drawing.Point(95, 310);
            m_offsetCh6TextBox.Name = "m_offsetCh6TextBox";
            m_offsetCh6TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh6TextBox.TabIndex = 0;
            m_offsetCh6TextBox.TabStop = false;
            m_offsetCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh6TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh5TextBox
            // 
            m_gainCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh5TextBox.Location = new System.Drawing.Point(201, 290);
            m_gainCh5TextBox.Name = "m_gainCh5TextBox";
            m_gainCh5TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh5TextBox.TabIndex = 0;
            m_gainCh5TextBox.TabStop = false;
            m_gainCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh5TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh5TextBox
            // 
            m_offsetCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh5TextBox.Location = new System.Drawing.Point(95, 290);
            m_offsetCh5TextBox.Name = "m_offsetCh5TextBox";
            m_offsetCh5TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh5TextBox.TabIndex = 0;
            m_offsetCh5TextBox.TabStop = false;
            m_offsetCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh5TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh4TextBox
            // 
            m_gainCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh4TextBox.Location = new System.Drawing.Point(201, 270);
            m_gainCh4TextBox.Name = "m_gainCh4TextBox";
            m_gainCh4TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh4TextBox.TabIndex = 0;
            m_gainCh4TextBox.TabStop = false;
            m_gainCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh4TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh4TextBox
            // 
            m_offsetCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh4TextBox.Location = new System.Drawing.Point(95, 270);
            m_offsetCh4TextBox.Name = "m_offsetCh4TextBox";
            m_offsetCh4TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh4TextBox.TabIndex = 0;
            m_offsetCh4TextBox.TabStop = false;
            m_offsetCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh4TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh3TextBox
            // 
            m_gainCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh3TextBox.Location = new System.Drawing.Point(201, 250);
            m_gainCh3TextBox.Name = "m_gainCh3TextBox";
            m_gainCh3TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh3TextBox.TabIndex = 0;
            m_gainCh3TextBox.TabStop = false;
            m_gainCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh3TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh3TextBox
            // 
            m_offsetCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh3TextBox.Location = new System.Drawing.Point(95, 250);
            m_offsetCh3TextBox.Name = "m_offsetCh3TextBox";
            m_offsetCh3TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh3TextBox.TabIndex = 0;
            m_offsetCh3TextBox.TabStop = false;
            m_offsetCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh3TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh2TextBox
            // 
            m_gainCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh2TextBox.Location = new System.Drawing.Point(201, 230);
            m_gainCh2TextBox.Name = "m_gainCh2TextBox";
            m_gainCh2TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh2TextBox.TabIndex = 0;
            m_gainCh2TextBox.TabStop = false;
            m_gainCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh2TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh2TextBox
            // 
            m_offsetCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh2TextBox.Location = new System.Drawing.Point(95, 230);
            m_offsetCh2TextBox.Name = "m_offsetCh2TextBox";
            m_offsetCh2TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh2TextBox.TabIndex = 0;
            m_offsetCh2TextBox.TabStop = false;
            m_offsetCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh2TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainCh1TextBox
            // 
            m_gainCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_gainCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            m_gainCh1TextBox.Location = new System.Drawing.Point(201, 210);
            m_gainCh1TextBox.Name = "m_gainCh1TextBox";
            m_gainCh1TextBox.Size = new System.Drawing.Size(100, 19);
            m_gainCh1TextBox.TabIndex = 0;
            m_gainCh1TextBox.TabStop = false;
            m_gainCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_gainCh1TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_offsetCh1TextBox
            // 
            m_offsetCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            m_offsetCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            m_offsetCh1TextBox.Location = new System.Drawing.Point(95, 210);
            m_offsetCh1TextBox.Name = "m_offsetCh1TextBox";
            m_offsetCh1TextBox.Size = new System.Drawing.Size(100, 19);
            m_offsetCh1TextBox.TabIndex = 0;
            m_offsetCh1TextBox.TabStop = false;
            m_offsetCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            m_offsetCh1TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            // 
            // m_gainStateLabel
            // 
            m_gainStateLabel.AutoSize = true;
            m_gainStateLabel.Location = new System.Drawing.Point(209, 191);
            m_gainStateLabel.Name = "m_gainStateLabel";
            m_gainStateLabel.Size = new System.Drawing.Size(0, 12);
            m_gainStateLabel.TabIndex = 0;
            // 
            // m_offsetStateLabel
            // 
            m_offsetStateLabel.AutoSize = true;
            m_offsetStateLabel.Location = new System.Drawing.Point(96, 191);
            m_offsetStateLabel.Name = "m_offsetStateLabel";
            m_offsetStateLabel.Size = new System.Drawing.Size(0, 12);
            m_offsetStateLabel.TabIndex = 0;
            // 
            // m_offsetCh8Label
            // 
            m_offsetCh8Label.AutoSize = true;
            m_offsetCh8Label.Location = new System.Drawing.Point(43, 353);
            m_offsetCh8Label.Name = "m_offsetCh8Label";
            m_offsetCh8Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh8Label.TabIndex = 0;
            // 
            // m_offsetCh7Label
            // 
            m_offsetCh7Label.AutoSize = true;
            m_offsetCh7Label.Location = new System.Drawing.Point(43, 333);
            m_offsetCh7Label.Name = "m_offsetCh7Label";
            m_offsetCh7Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh7Label.TabIndex = 0;
            // 
            // m_offsetCh6Label
            // 
            m_offsetCh6Label.AutoSize = true;
            m_offsetCh6Label.Location = new System.Drawing.Point(43, 313);
            m_offsetCh6Label.Name = "m_offsetCh6Label";
            m_offsetCh6Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh6Label.TabIndex = 0;
            // 
            // m_offsetCh5Label
            // 
            m_offsetCh5Label.AutoSize = true;
            m_offsetCh5Label.Location = new System.Drawing.Point(43, 293);
            m_offsetCh5Label.Name = "m_offsetCh5Label";
            m_offsetCh5Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh5Label.TabIndex = 0;
            // 
            // m_offsetCh4Label
            // 
            m_offsetCh4Label.AutoSize = true;
            m_offsetCh4Label.Location = new System.Drawing.Point(43, 273);
            m_offsetCh4Label.Name = "m_offsetCh4Label";
            m_offsetCh4Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh4Label.TabIndex = 0;
            // 
            // m_offsetCh3Label
            // 
            m_offsetCh3Label.AutoSize = true;
            m_offsetCh3Label.Location = new System.Drawing.Point(43, 253);
            m_offsetCh3Label.Name = "m_offsetCh3Label";
            m_offsetCh3Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh3Label.TabIndex = 0;
            // 
            // m_offsetCh2Label
            // 
            m_offsetCh2Label.AutoSize = true;
            m_offsetCh2Label.Location = new System.Drawing.Point(43, 233);
            m_offsetCh2Label.Name = "m_offsetCh2Label";
            m_offsetCh2Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh2Label.TabIndex = 0;
            // 
            // m_offsetCh1Label
            // 
            m_offsetCh1Label.AutoSize = true;
            m_offsetCh1Label.Location = new System.Drawing.Point(43, 213);
            m_offsetCh1Label.Name = "m_offsetCh1Label";
            m_offsetCh1Label.Size = new System.Drawing.Size(0, 12);
            m_offsetCh1Label.TabIndex = 0;
            // 
            // m_chNoLabel
            // 
            m_chNoLabel.AutoSize = true;
            m_chNoLabel.Location = new System.Drawing.Point(24, 191);
            m_chNoLabel.Name = "m_chNoLabel";
            m_chNoLabel.Size = new System.Drawing.Size(0, 12);
            m_chNoLabel.TabIndex = 0;
            // 
            // m_hintLabel
            // 
            m_hintLabel.AutoSize = true;
            m_hintLabel.Location = new System.Drawing.Point(57, 107);
            m_hintLabel.Name = "m_hintLabel";
            m_hintLabel.Size = new System.Drawing.Size(0, 12);
            m_hintLabel.TabIndex = 0;
            // 
            // m_minusButton
            // 
            m_minusButton.Location = new System.Drawing.Point(305, 82);
            m_minusButton.Name = "m_minusButton";
            m_minusButton.Size = new System.Drawing.Size(58, 23);
            m_minusButton.TabIndex = 9;
            m_minusButton.UseVisualStyleBackColor = true;
            m_minusButton.Click += new System.EventHandler(this.MinusButton_Click);
            m_minusButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_minusButton_PreviewKeyDown);
            // 
            // m_plusButton
            // 
            m_plusButton.Location = new System.Drawing.Point(241, 82);
            m_plusButton.Name = "m_plusButton";
            m_plusButton.Size = new System.Drawing.Size(58, 23);
            m_plusButton.TabIndex = 8;
            m_plusButton.UseVisualStyleBackColor = true;
            m_plusButton.Click += new System.EventHandler(this.PlusButton_Click);
            m_plusButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_plusButton_PreviewKeyDown);
            // 
            // m_gainRadioButton
            // 
            m_gainRadioButton.AutoSize = true;
            m_gainRadioButton.Location = new System.Drawing.Point(170, 59);
            m_gainRadioButton.Name = "m_gainRadioButton";
            m_gainRadioButton.Size = new System.Drawing.Size(14, 13);
            m_gainRadioButton.TabIndex = 5;
            m_gainRadioButton.TabStop = true;
            m_gainRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_offsetRadioButton
            // 
            m_offsetRadioButton.AutoSize = true;
            m_offsetRadioButton.Location = new System.Drawing.Point(43, 59);
            m_offsetRadioButton.Name = "m_offsetRadioButton";
            m_offsetRadioButton.Size = new System.Drawing.Size(14, 13);
            m_offsetRadioButton.TabIndex = 4;
            m_offsetRadioButton.TabStop = true;
            m_offsetRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_adjustComboBox
            // 
            m_adjustComboBox.FormattingEnabled = true;
            m_adjustComboBox.Items.AddRange(new object[] {
            "1",
            "100",
            "500",
            "1000",
            "2000",
            "3000"});
            m_adjustComboBox.Location = new System.Drawing.Point(151, 84);
            m_adjustComboBox.Name = "m_adjustComboBox";
            m_adjustComboBox.Size = new System.Drawing.Size(79, 20);
            m_adjustComboBox.TabIndex = 7;
            m_adjustComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_adjustComboBox_KeyPress);
            // 
            // m_userRangeComboBox
            // 
            m_userRangeComboBox.FormattingEnabled = true;
            m_userRangeComboBox.Location = new System.Drawing.Point(133, 32);
            m_userRangeComboBox.Name = "m_userRangeComboBox";
            m_userRangeComboBox.Size = new System.Drawing.Size(200, 20);
            m_userRangeComboBox.TabIndex = 3;
            // 
            // m_chComboBox
            // 
            m_chComboBox.FormattingEnabled = true;
            m_chComboBox.Items.AddRange(new object[] {
            "CH1",
            "CH2",
            "CH3",
            "CH4",
            "CH5",
            "CH6",
            "CH7",
            "CH8",
            "CH9",
            "CH10",
            "CH11",
            "CH12",
            "CH13",
            "CH14",
            "CH15",
            "CH16"});
            m_chComboBox.Location = new System.Drawing.Point(133, 10);
            m_chComboBox.Name = "m_chComboBox";
            m_chComboBox.Size = new System.Drawing.Size(79, 20);
            m_chComboBox.TabIndex = 1;
            // 
            // m_adjustLabel
            // 
            m_adjustLabel.AutoSize = true;
            m_adjustLabel.Location = new System.Drawing.Point(57, 88);
            m_adjustLabel.Name = "m_adjustLabel";
            m_adjustLabel.Size = new System.Drawing.Size(0, 12);
            m_adjustLabel.TabIndex = 6;
            // 
            // m_userRangeLabel
            // 
            m_userRangeLabel.AutoSize = true;
            m_userRangeLabel.Location = new System.Drawing.Point(20, 36);
            m_userRangeLabel.Name = "m_userRangeLabel";
            m_userRangeLabel.Size = new System.Drawing.Size(0, 12);
            m_userRangeLabel.TabIndex = 2;
            // 
            // m_chNoSelectLabel
            // 
            m_chNoSelectLabel.AutoSize = true;
            m_chNoSelectLabel.Location = new System.Drawing.Point(41, 14);
            m_chNoSelectLabel.Name = "m_chNoSelectLabel";
            m_chNoSelectLabel.Size = new System.Drawing.Size(0, 12);
            m_chNoSelectLabel.TabIndex = 0;
            // 
            // m_closeButton
            // 
            m_closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_closeButton.Location = new System.Drawing.Point(447, 642);
            m_closeButton.Name = "m_closeButton";
            m_closeButton.Size = new System.Drawing.Size(106, 23);
            m_closeButton.TabIndex = 0;
            m_closeButton.UseVisualStyleBackColor = true;
            m_closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            m_closeButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_closeButton_PreviewKeyDown);
            // 
            // m_description
            // 
            m_description.AutoSize = true;
            m_description.Location = new System.Drawing.Point(13, 617);
            m_description.Name = "m_description";
            m_description.Size = new System.Drawing.Size(0, 12);
            m_description.TabIndex = 0;
            // 
            // OffsetGainDADlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = m_closeButton;
            ClientSize = new System.Drawing.Size(565, 677);
            this.Controls.Add(m_closeButton);
            this.Controls.Add(m_description);
            this.Controls.Add(m_groupBox);
            this.Controls.Add(m_errClearButton);
            this.Controls.Add(m_errDetailsButton);
            this.Controls.Add(m_errCodeTextBox);
            this.Controls.Add(m_unitNameTextBox);
            this.Controls.Add(m_errCodeLabel);
            this.Controls.Add(m_unitNameLabel);
            this.Controls.Add(m_headlineLabel);
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "OffsetGainDADlg";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnCancel);
            Load += new System.EventHandler(this.OffsetGainDADlg_Load);
            m_groupBox.ResumeLayout(false);
            m_groupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
