/*
 * Hosts a caller-supplied editor control in a top-most window and titles it from the control's
 * element ID plus a resource string chosen by the function ID. Closing is intercepted, so the
 * window is hidden rather than disposed and can be shown again. On close, the editor's input or
 * output open flag is cleared for function IDs 0 and 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ParamHighSpeedSettingSubDialog : Form
    {
        private ParamHighSpeedIOSubDialogEditorControl m_SubHighSpeedEditControl;

        /// <summary>
        /// Kept after construction because the closing handler uses it to decide which flag on the
        /// editor to clear.
        /// </summary>
        private UInt16 m_wFunctionID;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 高速入出力設定サブダイアログのコンストラクタ
        /// </summary>
        /// <param name="SubHighSpeedEditControl">表示する編集コントロール</param>
        /// <param name="wFunctionID">機能ID</param>
        public ParamHighSpeedSettingSubDialog(ParamHighSpeedIOSubDialogEditorControl SubHighSpeedEditControl, UInt16 wFunctionID)
        {
            InitializeComponent();
            this.m_wFunctionID = wFunctionID;
            // The control joins this form's Controls collection, so disposing the form would also
            // dispose it.
            Controls.Add(SubHighSpeedEditControl);
            m_SubHighSpeedEditControl = SubHighSpeedEditControl;
            SubHighSpeedEditControl.Dock = DockStyle.Fill;
            SubHighSpeedEditControl.Visible = true;
            // Must run after the field is assigned, because the title is built from
            // m_SubHighSpeedEditControl.ElementID and would throw on a null field.
            DialogTitleSet(wFunctionID);
        }

        private void ParamHighSpeedSettingSubDialog_Load(object sender, EventArgs e)
        {

        }
        private void DialogTitleSet(UInt16 wFunctionID)
        {
            String formName = HighSpeedIOAddition.GetSubDialogTitleName(m_SubHighSpeedEditControl.ElementID);
            // IDs 2 and 3 share one resource string, and any other value leaves the title
            // unchanged.
            switch (wFunctionID)
            {
                case 0:
                    Text = formName + StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID._70498);
                    break;
                case 1:
                    Text = formName + StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID._70499);
                    break;
                case 2:
                    Text = formName + StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID._70500);
                    break;
                case 3:
                    Text = formName + StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID._70500);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// ダイアログのクローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParamHighSpeedSettingSubDialog_Closing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its hosted editor alive for reuse, and only
            // hides the window.
            e.Cancel = true;
            Hide();
            // IDs other than 0 and 1 clear no flag on the editor.
            if (m_wFunctionID == 0)
            {
                m_SubHighSpeedEditControl.InputConfirmOpen = false;
            }
            else if (1 == m_wFunctionID)
            {
                m_SubHighSpeedEditControl.OutputConfirmOpen = false;
            }
        }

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
            this.SuspendLayout();
            // 
            // ParamHighSpeedSettingSubDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 410);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParamHighSpeedSettingSubDialog";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParamHighSpeedSettingSubDialog_Closing);
            this.Load += new System.EventHandler(this.ParamHighSpeedSettingSubDialog_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
