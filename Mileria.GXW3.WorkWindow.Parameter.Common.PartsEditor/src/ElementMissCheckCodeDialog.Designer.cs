namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class ElementMissCheckCodeDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_ElementName = new System.Windows.Forms.Label();
            this.textBox_ElementName = new System.Windows.Forms.TextBox();
            this.label_MethodType = new System.Windows.Forms.Label();
            this.comboBox_MethodType = new System.Windows.Forms.ComboBox();
            this.label_CodeType = new System.Windows.Forms.Label();
            this.comboBox_CodeType = new System.Windows.Forms.ComboBox();
            this.textBox_CodeType = new System.Windows.Forms.TextBox();
            this.label_DataLength = new System.Windows.Forms.Label();
            this.comboBox_DataLength = new System.Windows.Forms.ComboBox();
            this.textBox_DataLength = new System.Windows.Forms.TextBox();
            this.label_DataOrder = new System.Windows.Forms.Label();
            this.comboBox_DataOrder = new System.Windows.Forms.ComboBox();
            this.textBox_DataOrder = new System.Windows.Forms.TextBox();
            this.label_Complement = new System.Windows.Forms.Label();
            this.comboBox_Complement = new System.Windows.Forms.ComboBox();
            this.textBox_Complement = new System.Windows.Forms.TextBox();
            this.label_CalculationRangeStart = new System.Windows.Forms.Label();
            this.comboBox_CalculationRangeStart = new System.Windows.Forms.ComboBox();
            this.label_CalculationRangeEnd = new System.Windows.Forms.Label();
            this.comboBox_CalculationRangeEnd = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ElementName
            // 
            this.label_ElementName.AutoSize = true;
            this.label_ElementName.Location = new System.Drawing.Point(20, 30);
            this.label_ElementName.Name = "label_ElementName";
            this.label_ElementName.Size = new System.Drawing.Size(82, 13);
            this.label_ElementName.TabIndex = 0;
            this.label_ElementName.Text = "構成要素名(&N)";
            // 
            // textBox_ElementName
            // 
            this.textBox_ElementName.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_ElementName.Location = new System.Drawing.Point(160, 30);
            this.textBox_ElementName.MaxLength = 48;
            this.textBox_ElementName.Name = "textBox_ElementName";
            this.textBox_ElementName.Size = new System.Drawing.Size(300, 20);
            this.textBox_ElementName.TabIndex = 1;
            this.textBox_ElementName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // label_MethodType
            // 
            this.label_MethodType.AutoSize = true;
            this.label_MethodType.Location = new System.Drawing.Point(20, 57);
            this.label_MethodType.Name = "label_MethodType";
            this.label_MethodType.Size = new System.Drawing.Size(71, 13);
            this.label_MethodType.TabIndex = 2;
            this.label_MethodType.Text = "処理方式(&M)";
            // 
            // comboBox_MethodType
            // 
            this.comboBox_MethodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MethodType.FormattingEnabled = true;
            this.comboBox_MethodType.Location = new System.Drawing.Point(160, 57);
            this.comboBox_MethodType.Name = "comboBox_MethodType";
            this.comboBox_MethodType.Size = new System.Drawing.Size(250, 21);
            this.comboBox_MethodType.TabIndex = 3;
            this.comboBox_MethodType.SelectedIndexChanged += new System.EventHandler(this.comboBox_MethodType_SelectedIndexChanged);
            // 
            // label_CodeType
            // 
            this.label_CodeType.AutoSize = true;
            this.label_CodeType.Location = new System.Drawing.Point(20, 84);
            this.label_CodeType.Name = "label_CodeType";
            this.label_CodeType.Size = new System.Drawing.Size(72, 13);
            this.label_CodeType.TabIndex = 4;
            this.label_CodeType.Text = "コード種別(&T)";
            // 
            // comboBox_CodeType
            // 
            this.comboBox_CodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CodeType.FormattingEnabled = true;
            this.comboBox_CodeType.Location = new System.Drawing.Point(160, 84);
            this.comboBox_CodeType.Name = "comboBox_CodeType";
            this.comboBox_CodeType.Size = new System.Drawing.Size(250, 21);
            this.comboBox_CodeType.TabIndex = 5;
            // 
            // textBox_CodeType
            // 
            this.textBox_CodeType.Location = new System.Drawing.Point(160, 84);
            this.textBox_CodeType.Name = "textBox_CodeType";
            this.textBox_CodeType.ReadOnly = true;
            this.textBox_CodeType.Size = new System.Drawing.Size(250, 20);
            this.textBox_CodeType.TabIndex = 6;
            this.textBox_CodeType.Text = "-";
            // 
            // label_DataLength
            // 
            this.label_DataLength.AutoSize = true;
            this.label_DataLength.Location = new System.Drawing.Point(20, 111);
            this.label_DataLength.Name = "label_DataLength";
            this.label_DataLength.Size = new System.Drawing.Size(60, 13);
            this.label_DataLength.TabIndex = 7;
            this.label_DataLength.Text = "データ長(&L)";
            // 
            // comboBox_DataLength
            // 
            this.comboBox_DataLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataLength.FormattingEnabled = true;
            this.comboBox_DataLength.Location = new System.Drawing.Point(160, 111);
            this.comboBox_DataLength.Name = "comboBox_DataLength";
            this.comboBox_DataLength.Size = new System.Drawing.Size(250, 21);
            this.comboBox_DataLength.TabIndex = 8;
            this.comboBox_DataLength.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataLength_SelectedIndexChanged);
            // 
            // textBox_DataLength
            // 
            this.textBox_DataLength.Location = new System.Drawing.Point(160, 111);
            this.textBox_DataLength.Name = "textBox_DataLength";
            this.textBox_DataLength.ReadOnly = true;
            this.textBox_DataLength.Size = new System.Drawing.Size(250, 20);
            this.textBox_DataLength.TabIndex = 9;
            this.textBox_DataLength.Text = "-";
            // 
            // label_DataOrder
            // 
            this.label_DataOrder.AutoSize = true;
            this.label_DataOrder.Location = new System.Drawing.Point(20, 138);
            this.label_DataOrder.Name = "label_DataOrder";
            this.label_DataOrder.Size = new System.Drawing.Size(63, 13);
            this.label_DataOrder.TabIndex = 10;
            this.label_DataOrder.Text = "データ順(&O)";
            // 
            // comboBox_DataOrder
            // 
            this.comboBox_DataOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataOrder.FormattingEnabled = true;
            this.comboBox_DataOrder.Location = new System.Drawing.Point(160, 138);
            this.comboBox_DataOrder.Name = "comboBox_DataOrder";
            this.comboBox_DataOrder.Size = new System.Drawing.Size(250, 21);
            this.comboBox_DataOrder.TabIndex = 11;
            // 
            // textBox_DataOrder
            // 
            this.textBox_DataOrder.Location = new System.Drawing.Point(160, 138);
            this.textBox_DataOrder.Name = "textBox_DataOrder";
            this.textBox_DataOrder.ReadOnly = true;
            this.textBox_DataOrder.Size = new System.Drawing.Size(250, 20);
            this.textBox_DataOrder.TabIndex = 12;
            this.textBox_DataOrder.Text = "-";
            // 
            // label_Complement
            // 
            this.label_Complement.AutoSize = true;
            this.label_Complement.Location = new System.Drawing.Point(20, 165);
            this.label_Complement.Name = "label_Complement";
            this.label_Complement.Size = new System.Drawing.Size(70, 13);
            this.label_Complement.TabIndex = 13;
            this.label_Complement.Text = "補数計算(&C)";
            // 
            // comboBox_Complement
            // 
            this.comboBox_Complement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Complement.FormattingEnabled = true;
            this.comboBox_Complement.Location = new System.Drawing.Point(160, 165);
            this.comboBox_Complement.Name = "comboBox_Complement";
            this.comboBox_Complement.Size = new System.Drawing.Size(250, 21);
            this.comboBox_Complement.TabIndex = 14;
            // 
            // textBox_Complement
            // 
            this.textBox_Complement.Location = new System.Drawing.Point(160, 165);
            this.textBox_Complement.Name = "textBox_Complement";
            this.textBox_Complement.ReadOnly = true;
            this.textBox_Complement.Size = new System.Drawing.Size(250, 20);
            this.textBox_Complement.TabIndex = 15;
            this.textBox_Complement.Text = "-";
            // 
            // label_CalculationRangeStart
            // 
            this.label_CalculationRangeStart.AutoSize = true;
            this.label_CalculationRangeStart.Location = new System.Drawing.Point(20, 192);
            this.label_CalculationRangeStart.Name = "label_CalculationRangeStart";
            this.label_CalculationRangeStart.Size = new System.Drawing.Size(101, 13);
            this.label_CalculationRangeStart.TabIndex = 16;
            this.label_CalculationRangeStart.Text = "算出範囲(開始)(&S)";
            // 
            // comboBox_CalculationRangeStart
            // 
            this.comboBox_CalculationRangeStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CalculationRangeStart.FormattingEnabled = true;
            this.comboBox_CalculationRangeStart.Location = new System.Drawing.Point(160, 192);
            this.comboBox_CalculationRangeStart.Name = "comboBox_CalculationRangeStart";
            this.comboBox_CalculationRangeStart.Size = new System.Drawing.Size(250, 21);
            this.comboBox_CalculationRangeStart.TabIndex = 17;
            // 
            // label_CalculationRangeEnd
            // 
            this.label_CalculationRangeEnd.AutoSize = true;
            this.label_CalculationRangeEnd.Location = new System.Drawing.Point(20, 219);
            this.label_CalculationRangeEnd.Name = "label_CalculationRangeEnd";
            this.label_CalculationRangeEnd.Size = new System.Drawing.Size(101, 13);
            this.label_CalculationRangeEnd.TabIndex = 18;
            this.label_CalculationRangeEnd.Text = "算出範囲(終了)(&E)";
            // 
            // comboBox_CalculationRangeEnd
            // 
            this.comboBox_CalculationRangeEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CalculationRangeEnd.FormattingEnabled = true;
            this.comboBox_CalculationRangeEnd.Location = new System.Drawing.Point(160, 219);
            this.comboBox_CalculationRangeEnd.Name = "comboBox_CalculationRangeEnd";
            this.comboBox_CalculationRangeEnd.Size = new System.Drawing.Size(250, 21);
            this.comboBox_CalculationRangeEnd.TabIndex = 19;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(300, 259);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 25);
            this.button_OK.TabIndex = 20;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(395, 259);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 25);
            this.button_Cancel.TabIndex = 21;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // ElementMissCheckCodeDialog
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(509, 299);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.comboBox_CalculationRangeEnd);
            this.Controls.Add(this.label_CalculationRangeEnd);
            this.Controls.Add(this.comboBox_CalculationRangeStart);
            this.Controls.Add(this.label_CalculationRangeStart);
            this.Controls.Add(this.textBox_Complement);
            this.Controls.Add(this.comboBox_Complement);
            this.Controls.Add(this.label_Complement);
            this.Controls.Add(this.textBox_DataOrder);
            this.Controls.Add(this.comboBox_DataOrder);
            this.Controls.Add(this.label_DataOrder);
            this.Controls.Add(this.textBox_DataLength);
            this.Controls.Add(this.comboBox_DataLength);
            this.Controls.Add(this.label_DataLength);
            this.Controls.Add(this.textBox_CodeType);
            this.Controls.Add(this.comboBox_CodeType);
            this.Controls.Add(this.label_CodeType);
            this.Controls.Add(this.comboBox_MethodType);
            this.Controls.Add(this.label_MethodType);
            this.Controls.Add(this.textBox_ElementName);
            this.Controls.Add(this.label_ElementName);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElementMissCheckCodeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "構成要素設定-誤りチェックコード";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_ElementName;
        private System.Windows.Forms.TextBox textBox_ElementName;
        private System.Windows.Forms.Label label_MethodType;
        private System.Windows.Forms.ComboBox comboBox_MethodType;
        private System.Windows.Forms.Label label_CodeType;
        private System.Windows.Forms.ComboBox comboBox_CodeType;
        private System.Windows.Forms.TextBox textBox_CodeType;
        private System.Windows.Forms.Label label_DataLength;
        private System.Windows.Forms.ComboBox comboBox_DataLength;
        private System.Windows.Forms.TextBox textBox_DataLength;
        private System.Windows.Forms.Label label_DataOrder;
        private System.Windows.Forms.ComboBox comboBox_DataOrder;
        private System.Windows.Forms.TextBox textBox_DataOrder;
        private System.Windows.Forms.Label label_Complement;
        private System.Windows.Forms.ComboBox comboBox_Complement;
        private System.Windows.Forms.TextBox textBox_Complement;
        private System.Windows.Forms.Label label_CalculationRangeStart;
        private System.Windows.Forms.ComboBox comboBox_CalculationRangeStart;
        private System.Windows.Forms.Label label_CalculationRangeEnd;
        private System.Windows.Forms.ComboBox comboBox_CalculationRangeEnd;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
