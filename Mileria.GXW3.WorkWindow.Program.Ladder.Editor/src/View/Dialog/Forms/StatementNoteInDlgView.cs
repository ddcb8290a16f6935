/*
 * Designer half of the dialog: it creates the checkbox, buttons, radio group, multiline text box
 * and count label, lays them out, and wires their events to the handlers in the other half. OK and
 * Cancel are also the form's accept and cancel buttons, and the radio buttons react on Click.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// StatementNoteInDlgView
    /// </summary>
   partial class StatementNoteInDlgView
    {
	
        #region private:
		
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 初期化/破棄

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">flg Dispose</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
        #endregion
		
        #region InitializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CheckBoxSectionView = new System.Windows.Forms.CheckBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.GroupBoxStatementNoteDataType = new System.Windows.Forms.GroupBox();
            this.RadioButtonSyuuhen = new System.Windows.Forms.RadioButton();
            this.RadioButtonIttai = new System.Windows.Forms.RadioButton();
            this.TextBoxStatementNote = new System.Windows.Forms.TextBox();
            this.LabelStringLength = new System.Windows.Forms.Label();
            this.GroupBoxStatementNoteDataType.SuspendLayout();
            this.SuspendLayout();
            // 
            // CheckBoxSectionView
            // 
            this.CheckBoxSectionView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CheckBoxSectionView.AutoSize = true;
            this.CheckBoxSectionView.Location = new System.Drawing.Point(6, 62);
            this.CheckBoxSectionView.Name = "CheckBoxSectionView";
            this.CheckBoxSectionView.Size = new System.Drawing.Size(198, 23);
            this.CheckBoxSectionView.TabIndex = 1;
            this.CheckBoxSectionView.Text = "ナビゲーションウィンドウに表示する(&V)";
            this.CheckBoxSectionView.UseVisualStyleBackColor = true;
            this.CheckBoxSectionView.CheckedChanged += new System.EventHandler(this.CheckBoxSectionView_CheckedChanged);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Location = new System.Drawing.Point(416, 9);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 25);
            this.ButtonOK.TabIndex = 2;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(416, 38);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 25);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // GroupBoxStatementNoteDataType
            // 
            this.GroupBoxStatementNoteDataType.Controls.Add(this.RadioButtonSyuuhen);
            this.GroupBoxStatementNoteDataType.Controls.Add(this.RadioButtonIttai);
            this.GroupBoxStatementNoteDataType.Location = new System.Drawing.Point(6, 0);
            this.GroupBoxStatementNoteDataType.Name = "GroupBoxStatementNoteDataType";
            this.GroupBoxStatementNoteDataType.Size = new System.Drawing.Size(123, 60);
            this.GroupBoxStatementNoteDataType.TabIndex = 4;
            this.GroupBoxStatementNoteDataType.TabStop = false;
            // 
            // RadioButtonSyuuhen
            // 
            this.RadioButtonSyuuhen.AutoSize = true;
            this.RadioButtonSyuuhen.Location = new System.Drawing.Point(6, 34);
            this.RadioButtonSyuuhen.Name = "RadioButtonSyuuhen";
            this.RadioButtonSyuuhen.Size = new System.Drawing.Size(81, 16);
            this.RadioButtonSyuuhen.TabIndex = 4;
            this.RadioButtonSyuuhen.Text = "周辺(&H)";
            this.RadioButtonSyuuhen.UseVisualStyleBackColor = true;

            this.RadioButtonSyuuhen.Click += new System.EventHandler(this.RadioButton_chnge);
            // 
            // RadioButtonIttai
            // 
            this.RadioButtonIttai.AutoSize = true;
            this.RadioButtonIttai.Checked = true;
            this.RadioButtonIttai.Location = new System.Drawing.Point(6, 12);
            this.RadioButtonIttai.Name = "RadioButtonIttai";
            this.RadioButtonIttai.Size = new System.Drawing.Size(81, 16);
            this.RadioButtonIttai.TabIndex = 4;
            this.RadioButtonIttai.TabStop = true;
            this.RadioButtonIttai.Text = "一体(&P)";
            this.RadioButtonIttai.UseVisualStyleBackColor = true;

            this.RadioButtonIttai.Click += new System.EventHandler(this.RadioButton_chnge);
            // 
            // TextBoxStatementNote
            // 
            this.TextBoxStatementNote.AllowDrop = true;
            this.TextBoxStatementNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxStatementNote.Location = new System.Drawing.Point(133, 6);
            this.TextBoxStatementNote.Multiline = true;
            this.TextBoxStatementNote.Name = "TextBoxStatementNote";
            this.TextBoxStatementNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextBoxStatementNote.Size = new System.Drawing.Size(277, 54);
            this.TextBoxStatementNote.TabIndex = 0;
            this.TextBoxStatementNote.WordWrap = false;
            this.TextBoxStatementNote.TextChanged += new System.EventHandler(this.TextBoxStatementNote_TextChanged);
            this.TextBoxStatementNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxStatementNote_KeyDown);
            this.TextBoxStatementNote.Enter += new System.EventHandler(this.TextBoxStatementNote_Enter);
            this.TextBoxStatementNote.Leave += new System.EventHandler(this.TextBoxStatementNote_Leave);
            // 
            // LabelStringLength
            // 
            this.LabelStringLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelStringLength.Location = new System.Drawing.Point(235, 64);
            this.LabelStringLength.Name = "LabelStringLength";
            this.LabelStringLength.Size = new System.Drawing.Size(175, 33);
            this.LabelStringLength.TabIndex = 0;
            this.LabelStringLength.Text = "5000文字/5000文字[入力/制限]";
            this.LabelStringLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatementNoteInDlgView
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(503, 98);
            this.Controls.Add(this.LabelStringLength);
            this.Controls.Add(this.TextBoxStatementNote);
            this.Controls.Add(this.GroupBoxStatementNoteDataType);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.CheckBoxSectionView);
            this.MinimizeBox = false;
            this.Name = "StatementNoteInDlgView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "StatementNoteInDlgView";
            this.GroupBoxStatementNoteDataType.ResumeLayout(false);
            this.GroupBoxStatementNoteDataType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region オブジェクト定義

        private CheckBox CheckBoxSectionView;
        private Button ButtonOK;
        private Button ButtonCancel;
        /// <summary>
        /// These four are internal, so other code in the assembly can reach them, unlike the
        /// private checkbox, buttons and label.
        /// </summary>
        internal GroupBox GroupBoxStatementNoteDataType;
        internal RadioButton RadioButtonSyuuhen;
        internal RadioButton RadioButtonIttai;
        internal TextBox TextBoxStatementNote;
        private Label LabelStringLength;

        #endregion

        #endregion
    }
}
