/*
 * Asks the user for one group number from 1 to 120 in a modal dialog. The spinner starts at 1.
 * Pressing OK copies its value into a field before the button's OK result closes the form, while
 * Cancel or the close box leaves the field at 0. Callers show the dialog, check that the result is
 * not Cancel, then read SharedGroupNo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    ///
    /// <para>一致点追加ダイアログ</para>
    ///
    /// </summary>
    public class SharedGrooupNewDataDialog : Form
    {
        #region メンバ変数

        /// <summary>結果データ格納用変数</summary>
        private UInt32 m_dwSharedGroupNo;

        #endregion

        #region プロパティ

        /// <summary>一致点グループ番号</summary>
        public UInt32 SharedGroupNo
        {
            // The field is set only by the OK click, so this reads 0 unless OK was pressed; the
            // spinner's 1 to 120 range keeps the decimal-to-UInt32 cast in range.
            get { return m_dwSharedGroupNo; }
        }

        #endregion

        /// <summary>
        ///
        /// <para>一致点追加ダイアログ作成</para>
        ///
        /// </summary>
        public SharedGrooupNewDataDialog()
        {
            // This must run first, because the controls whose texts are set below are only created
            // here.
            InitializeComponent();

            // ダイアログ上の文字を設定
            this.Text = StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPNEWDIALOG);
            LabelSharedGroup.Text = StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPNEWDIALOG_LABEL);
            // OK and Cancel are captioned with the common yes and no strings.
            ButtonOK.Text = StringResource.Instance.GetString(GXW3StringID.STR_COMMON_BUTTON_YES);
            ButtonCancel.Text = StringResource.Instance.GetString(GXW3StringID.STR_COMMON_BUTTON_NO);
            StringResource.Instance.ChangeFontInControl(this);
        }

        /// <summary>
        ///
        /// <para>OKボタン押し時イベント</para>
        ///
        /// </summary>
        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            //入力された値を格納
            m_dwSharedGroupNo = (UInt32)NumUpDownGroup.Value;
        }

        #region コントロール

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelSharedGroup;
        private System.Windows.Forms.NumericUpDown NumUpDownGroup;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;

        /// <summary>使用中のリソースを解放</summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch is skipped and
            // the child controls are released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>コントロール初期化</summary>
        private void InitializeComponent()
        {
            this.LabelSharedGroup = new System.Windows.Forms.Label();
            this.NumUpDownGroup = new Mileria.GXW3.Standard.Managed.NumericUpDownEx();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NumUpDownGroup)).BeginInit();
            this.SuspendLayout();
            //
            // LabelSharedGroup
            //
            this.LabelSharedGroup.AutoSize = true;
            this.LabelSharedGroup.Location = new System.Drawing.Point(15, 14);
            this.LabelSharedGroup.Name = "LabelSharedGroup";
            this.LabelSharedGroup.Size = new System.Drawing.Size(110, 12);
            this.LabelSharedGroup.TabIndex = 0;
            //
            // NumUpDownGroup
            //
            this.NumUpDownGroup.Location = new System.Drawing.Point(17, 33);
            this.NumUpDownGroup.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.NumUpDownGroup.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumUpDownGroup.Name = "NumUpDownGroup";
            this.NumUpDownGroup.Size = new System.Drawing.Size(104, 19);
            this.NumUpDownGroup.TabIndex = 2;
            this.NumUpDownGroup.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // ButtonOK
            //
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(164, 27);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(80, 25);
            this.ButtonOK.TabIndex = 3;
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            //
            // ButtonCancel
            //
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(250, 27);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 25);
            this.ButtonCancel.TabIndex = 4;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            //
            // SharedGrooupNewDataDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(349, 68);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.NumUpDownGroup);
            this.Controls.Add(this.LabelSharedGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SharedGrooupNewDataDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.NumUpDownGroup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
