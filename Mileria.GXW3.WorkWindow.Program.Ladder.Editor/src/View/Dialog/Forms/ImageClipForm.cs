/*
 * Shows a small tool window with a marquee progress bar while an embedded ladder editor control
 * captures the selected region as a bitmap and copies it to the clipboard. The constructor builds
 * that capture control from an element id and selection info. InitializeComponent wires the form's
 * Shown event to Show, which refreshes, captures, copies and then closes the form. Dispose
 * finalizes the capture control before the base disposal.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    public class ImageClipForm : Form
    {
        private const GXW3StringID FormTitleStringId = (GXW3StringID)2030000;
        private const GXW3StringID WaitMessageStringId = (GXW3StringID)2030001;
        private const GXW3StringID ClipboardErrorStringId = (GXW3StringID)1000061;
        private const GXW3StringID ProgramNameStringId = (GXW3StringID)1000001;

        /// <summary>
        /// Owned by this form; created in the constructor and finalized, disposed and cleared in
        /// Dispose.
        /// </summary>
        private LDEditorControlImageClip m_ViewCtrl = null;
        private System.Windows.Forms.Label m_WaitMsgLabel;
        private System.Windows.Forms.Panel m_ProgPanel;
        private System.Windows.Forms.ProgressBar m_ProgBar;

        public ImageClipForm(ulong ulElemId, SelectionInfoForImageClip selectionInfo)
        {
            InitializeComponent();

            // Defers layout while the capture control is added and the localized texts are set,
            // until ResumeLayout.
            this.SuspendLayout();

            m_ViewCtrl = new LDEditorControlImageClip();
            m_ViewCtrl.Location = new Point(0, 0);

            m_ViewCtrl.InitializeEditor(ulElemId, selectionInfo);
            Controls.Add(m_ViewCtrl);

            // The localized title replaces the designer's fixed text.
            this.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(FormTitleStringId);

            m_WaitMsgLabel.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(WaitMessageStringId);

            this.ResumeLayout();
        }

        /// <summary>
        /// 表示フォームが表示された時に呼ばれるイベントハンドラです。
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void Show(object sender, EventArgs e)
        {
            try
            {
                // 消えるまでの待ち時間を強制的に潰すために明示的に更新処理を呼び出す
                this.Refresh();

                // The bitmap is disposed once the clipboard copy is done; a null capture skips the
                // copy, and the finally block still closes the form.
                using (Bitmap image = m_ViewCtrl.CaptureEditor())
                {
                    if (image == null)
                    {
                        return;
                    }

                    try
                    {
                        Clipboard.Clear();
                        Clipboard.SetImage(image);
                    }
                    catch (System.Runtime.InteropServices.ExternalException)
                    {
                        MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString(ClipboardErrorStringId), 
                            Singleton<ResourceControllerFactory>.Instance.Create().GetString(ProgramNameStringId), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            finally
            {
                // Runs on every path, including the null return and any exception, so the wait
                // window never stays open.
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the field after disposal makes a second Dispose call skip the control.
            if (m_ViewCtrl != null)
            {
                m_ViewCtrl.FinalizeEditor(false);
                m_ViewCtrl.Dispose();
                m_ViewCtrl = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_WaitMsgLabel = new System.Windows.Forms.Label();
            this.m_ProgPanel = new System.Windows.Forms.Panel();
            this.m_ProgBar = new System.Windows.Forms.ProgressBar();
            this.m_ProgPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_WaitMsgLabel
            // 
            this.m_WaitMsgLabel.Location = new System.Drawing.Point(10, 10);
            this.m_WaitMsgLabel.Name = "m_WaitMsgLabel";
            this.m_WaitMsgLabel.Size = new System.Drawing.Size(300, 20);
            this.m_WaitMsgLabel.TabIndex = 0;
            this.m_WaitMsgLabel.Text = "選択領域のキャプチャ中...";
            // 
            // m_ProgPanel
            // 
            this.m_ProgPanel.Controls.Add(this.m_WaitMsgLabel);
            this.m_ProgPanel.Controls.Add(this.m_ProgBar);
            this.m_ProgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ProgPanel.Location = new System.Drawing.Point(0, 0);
            this.m_ProgPanel.Name = "m_ProgPanel";
            this.m_ProgPanel.Size = new System.Drawing.Size(317, 104);
            this.m_ProgPanel.TabIndex = 1;
            // 
            // m_ProgBar
            // 
            this.m_ProgBar.Location = new System.Drawing.Point(13, 43);
            this.m_ProgBar.MarqueeAnimationSpeed = 30;
            this.m_ProgBar.Name = "m_ProgBar";
            this.m_ProgBar.Size = new System.Drawing.Size(292, 23);
            this.m_ProgBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.m_ProgBar.TabIndex = 1;
            // 
            // ImageClipForm
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(317, 104);
            this.ControlBox = false;
            this.Controls.Add(this.m_ProgPanel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageClipForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "イメージクリップ";
            this.Shown += new System.EventHandler(this.Show);
            this.m_ProgPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
