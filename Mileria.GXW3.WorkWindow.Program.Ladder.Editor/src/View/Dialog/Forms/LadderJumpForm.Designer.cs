namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    partial class LadderJumpForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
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
            this.m_label_StepNo = new System.Windows.Forms.Label();
            this.m_button_Ok = new System.Windows.Forms.Button();
            this.m_button_Cancel = new System.Windows.Forms.Button();
            this.m_comboBox_StepNo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // m_label_StepNo
            // 
            this.m_label_StepNo.AutoSize = true;
            this.m_label_StepNo.Font = new System.Drawing.Font(this.m_label_StepNo.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_label_StepNo.Location = new System.Drawing.Point(8, 9);
            this.m_label_StepNo.Name = "m_label_StepNo";
            this.m_label_StepNo.Size = new System.Drawing.Size(55, 19);
            this.m_label_StepNo.TabIndex = 1;
            this.m_label_StepNo.Text = "ステップNo.";
            this.m_label_StepNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_button_Ok
            // 
            this.m_button_Ok.CausesValidation = false;
            this.m_button_Ok.Font = new System.Drawing.Font(this.m_button_Ok.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_button_Ok.Location = new System.Drawing.Point(199, 6);
            this.m_button_Ok.Name = "m_button_Ok";
            this.m_button_Ok.Size = new System.Drawing.Size(48, 28);
            this.m_button_Ok.TabIndex = 3;
            this.m_button_Ok.Text = "OK";
            this.m_button_Ok.UseVisualStyleBackColor = true;
            this.m_button_Ok.Click += new System.EventHandler(this.m_button_Ok_Click);
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.CausesValidation = false;
            this.m_button_Cancel.Font = new System.Drawing.Font(this.m_button_Cancel.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_button_Cancel.Location = new System.Drawing.Point(248, 6);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(70, 28);
            this.m_button_Cancel.TabIndex = 4;
            this.m_button_Cancel.Text = "取消";
            this.m_button_Cancel.UseVisualStyleBackColor = true;
            this.m_button_Cancel.Click += new System.EventHandler(this.m_button_Cancel_Click);
            // 
            // m_comboBox_StepNo
            // 
            this.m_comboBox_StepNo.FormattingEnabled = true;
            this.m_comboBox_StepNo.Location = new System.Drawing.Point(71, 8);
            this.m_comboBox_StepNo.Name = "m_comboBox_StepNo";
            this.m_comboBox_StepNo.Size = new System.Drawing.Size(116, 27);
            this.m_comboBox_StepNo.TabIndex = 2;
            this.m_comboBox_StepNo.MaxLength = 13;
            // 
            // LadderJumpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 40);
            this.Controls.Add(this.m_comboBox_StepNo);
            this.Controls.Add(this.m_button_Cancel);
            this.Controls.Add(this.m_button_Ok);
            this.Controls.Add(this.m_label_StepNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LadderJumpForm";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.LadderJumpForm_Shown);
            this.Text = "ジャンプ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>ステップ番号入力用ラベル</summary>
        private System.Windows.Forms.Label m_label_StepNo;
        /// <summary>OKボタン</summary>
        private System.Windows.Forms.Button m_button_Ok;
        /// <summary>キャンセルボタン</summary>
        private System.Windows.Forms.Button m_button_Cancel;
        /// <summary>ステップ番号入力用テキスト</summary>
        private System.Windows.Forms.ComboBox m_comboBox_StepNo;
    }
}
