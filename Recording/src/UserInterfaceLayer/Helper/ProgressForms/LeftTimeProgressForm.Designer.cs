using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
namespace Recording.UserInterfaceLayer.Helper.ProgressForms
{
    partial class LeftTimeProgressForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label leftTime;
        private Timer LeftTimeUpdateTimer;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.leftTime = new System.Windows.Forms.Label();
            this.LeftTimeUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // leftTime
            //
            this.leftTime.AutoSize = true;
            this.leftTime.Location = new System.Drawing.Point(12, 95);
            this.leftTime.Name = "leftTime";
            this.leftTime.Size = new System.Drawing.Size(35, 12);
            this.leftTime.TabIndex = 3;
            this.leftTime.Text = "label1";
            //
            // LeftTimeUpdateTimer
            //
            this.LeftTimeUpdateTimer.Interval = 5000;
            this.LeftTimeUpdateTimer.Tick += new System.EventHandler(this.LeftTimeUpdateTimer_Tick);
            //
            // LeftTimeProgressForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(367, 196);
            this.Controls.Add(this.leftTime);
            this.Name = "LeftTimeProgressForm";
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.overview, 0);
            this.Controls.SetChildIndex(this.leftTime, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
