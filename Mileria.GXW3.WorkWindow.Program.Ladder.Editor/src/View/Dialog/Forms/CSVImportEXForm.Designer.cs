using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    partial class CSVImportEXForm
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
            this.m_lblImportExMessage = new System.Windows.Forms.Label();
            this.m_comboConversionMethod = new System.Windows.Forms.ComboBox();
            this.m_btnYes = new System.Windows.Forms.Button();
            this.m_btnNo = new System.Windows.Forms.Button();
            this.m_groupExSetting = new System.Windows.Forms.GroupBox();
            this.m_groupDescription = new System.Windows.Forms.GroupBox();
            this.m_lblDescription = new System.Windows.Forms.Label();
            this.m_groupConversionMethod = new System.Windows.Forms.GroupBox();
            this.m_panelWarnIcon = new System.Windows.Forms.Panel();
            this.m_labelConversionMethod = new System.Windows.Forms.Label();
            this.m_groupExSetting.SuspendLayout();
            this.m_groupDescription.SuspendLayout();
            this.m_groupConversionMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblImportExMessage
            // 
            this.m_lblImportExMessage.Location = new System.Drawing.Point(60, 12);
            this.m_lblImportExMessage.Name = "m_lblImportExMessage";
            this.m_lblImportExMessage.Size = new System.Drawing.Size(521, 218);
            this.m_lblImportExMessage.Text = "指定されたファイルの内容を読み出します。読み出しますか?\r\n\r\n注意\r\n・現在のプログ" +
                    "ラムエディタの設定内容は破棄されます。\r\n・開いているウィンドウが多い場合、読み出しに" +
                    "時間がかかる場合があります。\r\n・読み出しを行うと元に戻すことができません。\r\n・読み" +
                    "出し後にプログラムチェックを行ってください。\r\n・機種情報を変更すると、読み出せな" +
                    "い場合があります。\r\n・読出し後にFB/FUNの入力/出力回路が全て表示されない場合、[" +
                    "ツール]-[オプション]の\r\n　[プログラムエディタ]-[ラダーエディタ]-[回路図]-[" +
                    "表示形式]-[回路図の表示接点数] を見直してください。\r\n・インラインSTを使用したプロ" +
                    "グラムをインポートする場合、インポートを中断しても\r\n　プログラムが未変換になる場" +
                    "合があります。";
            // 
            // m_comboConversionMethod
            // 
            this.m_comboConversionMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboConversionMethod.FormattingEnabled = true;
            this.m_comboConversionMethod.Items.AddRange(new object[] {
            "「OUT SM4095」に変換",
            "行間ステートメントに変換"});
            this.m_comboConversionMethod.Location = new System.Drawing.Point(20, 20);
            this.m_comboConversionMethod.Name = "m_comboConversionMethod";
            this.m_comboConversionMethod.Size = new System.Drawing.Size(489, 20);
            this.m_comboConversionMethod.TabIndex = 2;
            // 
            // m_btnYes
            // 
            this.m_btnYes.Location = new System.Drawing.Point(375, 450);
            this.m_btnYes.Name = "m_btnYes";
            this.m_btnYes.Size = new System.Drawing.Size(100, 30);
            this.m_btnYes.TabIndex = 3;
            this.m_btnYes.Text = "はい(&Y)";
            this.m_btnYes.UseVisualStyleBackColor = true;
            this.m_btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // m_btnNo
            // 
            this.m_btnNo.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_btnNo.Location = new System.Drawing.Point(481, 450);
            this.m_btnNo.Name = "m_btnNo";
            this.m_btnNo.Size = new System.Drawing.Size(100, 30);
            this.m_btnNo.TabIndex = 0;
            this.m_btnNo.Text = "いいえ(&N)";
            this.m_btnNo.UseVisualStyleBackColor = true;
            this.m_btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // m_groupExSetting
            // 
            this.m_groupExSetting.Controls.Add(this.m_groupDescription);
            this.m_groupExSetting.Controls.Add(this.m_groupConversionMethod);
            this.m_groupExSetting.Location = new System.Drawing.Point(12, 235);
            this.m_groupExSetting.Name = "m_groupExSetting";
            this.m_groupExSetting.Size = new System.Drawing.Size(569, 203);
            this.m_groupExSetting.TabStop = false;
            // 
            // m_groupDescription
            // 
            this.m_groupDescription.Controls.Add(this.m_lblDescription);
            this.m_groupDescription.Location = new System.Drawing.Point(20, 85);
            this.m_groupDescription.Name = "m_groupDescription";
            this.m_groupDescription.Size = new System.Drawing.Size(531, 107);
            this.m_groupDescription.TabStop = false;
            this.m_groupDescription.Text = "説明";
            // 
            // m_lblDescription
            // 
            this.m_lblDescription.AutoSize = true;
            this.m_lblDescription.Location = new System.Drawing.Point(18, 20);
            this.m_lblDescription.Name = "m_lblDescription";
            this.m_lblDescription.Size = new System.Drawing.Size(480, 78);
            this.m_lblDescription.Text = "読み出したリスト命令中に不正命令があった場合の変換方法を選択します。\r\n" +
                    " 「OUT SM4095」に変換:不正命令のラダープログラムを「OUT SM4095」に変換します。\r\n " +
                    "行間ステートメントに変換:不正命令のリスト命令を行間ステートメントに変換し、ラダー" +
                    "\r\n                               プログラムを「OUT SM4095」に変換します。";
            // 
            // m_groupConversionMethod
            // 
            this.m_groupConversionMethod.Controls.Add(this.m_labelConversionMethod);
            this.m_groupConversionMethod.Controls.Add(this.m_comboConversionMethod);
            this.m_groupConversionMethod.Location = new System.Drawing.Point(20, 18);
            this.m_groupConversionMethod.Name = "m_groupConversionMethod";
            this.m_groupConversionMethod.Size = new System.Drawing.Size(531, 55);
            this.m_groupConversionMethod.TabStop = false;
            this.m_groupConversionMethod.Text = "不正命令の変換方法";
            // 
            // m_panelWarnIcon
            // 
            this.m_panelWarnIcon.Location = new System.Drawing.Point(12, 12);
            this.m_panelWarnIcon.Name = "m_panelWarnIcon";
            this.m_panelWarnIcon.Size = new System.Drawing.Size(32, 32);
            // 
            // m_labelConversionMethod
            // 
            this.m_labelConversionMethod.AutoSize = true;
            this.m_labelConversionMethod.Location = new System.Drawing.Point(13, 24);
            this.m_labelConversionMethod.Name = "m_labelConversionMethod";
            this.m_labelConversionMethod.Size = new System.Drawing.Size(0, 12);
            this.m_labelConversionMethod.TabIndex = 1;
            this.m_labelConversionMethod.Visible = false;
            // 
            // CSVImportEXForm
            // 
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AcceptButton = this.m_btnNo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(593, 440);
            this.Controls.Add(this.m_panelWarnIcon);
            this.Controls.Add(this.m_groupExSetting);
            this.Controls.Add(this.m_btnNo);
            this.Controls.Add(this.m_btnYes);
            this.Controls.Add(this.m_lblImportExMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSVImportEXForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ELVIVIA GX Works3";
            this.m_groupExSetting.ResumeLayout(false);
            this.m_groupDescription.ResumeLayout(false);
            this.m_groupDescription.PerformLayout();
            this.m_groupConversionMethod.ResumeLayout(false);
            this.m_groupConversionMethod.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label m_lblImportExMessage;
        private System.Windows.Forms.ComboBox m_comboConversionMethod;
        private System.Windows.Forms.Button m_btnYes;
        private System.Windows.Forms.Button m_btnNo;
        private System.Windows.Forms.GroupBox m_groupExSetting;
        private System.Windows.Forms.GroupBox m_groupDescription;
        private System.Windows.Forms.Label m_lblDescription;
        private System.Windows.Forms.GroupBox m_groupConversionMethod;
        private System.Windows.Forms.Panel m_panelWarnIcon;
        private System.Windows.Forms.Label m_labelConversionMethod;
    }
}
