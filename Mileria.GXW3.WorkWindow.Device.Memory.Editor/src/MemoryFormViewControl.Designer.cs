using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// メモリビューコントロール
    /// </summary>
    public partial class MemoryFormViewControl
    {
        private enum ForcusPane
        {
            None,
            FrontMemoryPane,
            BackMemoryPane 
        }

        private bool IsSplitterMovedCancel;
        private const bool SPLITTER_MOVED_ACT = false;
        private const bool SPLITTER_MOVED_CANCEL = true;
        private int SplitterCloseMargin = 20;

        /// <summary>
        /// アクティブペインコントロール
        /// </summary>
        private MemoryPaneControl ActiveDeviceMemoryControl
        {
            get
            {
                if (frontMemoryPane.ActiveControl != null)
                {
                    return frontMemoryPane;
                }

                if (backMemoryPane.ActiveControl != null)
                {
                    return backMemoryPane;
                }

                return null;
            }
        }


        /// <summary>
        /// What's this 用文字列標準化
        /// No.F3101004 使用資源、定数標準化対応
        /// </summary>
        private const UInt64 COMMON_COMPONENT_ID = 1;
        private const UInt64 RESOURCE_DEVICE_MEMORY_EDITOR = 23800;

        /// <summary>
        /// 必要な設計者の変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent(int mode)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryFormViewControl));
            this.horizontalSplitter       = new System.Windows.Forms.Splitter();
            this.verticalSplitter         = new System.Windows.Forms.Splitter();
            this.dummyverticalSplitter    = new System.Windows.Forms.Panel();
            this.m_mode = mode;

            this.panelTop       = new System.Windows.Forms.Panel();
            this.panelRight     = new System.Windows.Forms.Panel();
            this.panelFill      = new System.Windows.Forms.Panel();
            this.panelFillRight = new System.Windows.Forms.Panel();

            if (mode == (int)DeviceMemoryEditorMode.DeviceMemoryMonitor)
            {
                this.frontMemoryPane = new MemoryMemoryDumpPaneControl();
                this.backMemoryPane = new MemoryMemoryDumpPaneControl();
            }
            else
            {
                this.frontMemoryPane = new MemoryPaneControl();
                this.backMemoryPane = new MemoryPaneControl();
            }

            // 一時的にレイアウトを停止
            this.panelTop.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelFill.SuspendLayout();

            this.panelFillRight.SuspendLayout();
            this.SuspendLayout();

            // バー型スプリッタコントロールの追加

            if (mode == (int)DeviceMemoryEditorMode.DeviceMemoryEditor)
            {
                // 
                // horizontalSplitter
                // 
                resources.ApplyResources(this.horizontalSplitter, "horizontalSplitter");
                this.horizontalSplitter.Name = "horizontalSplitter";
                this.horizontalSplitter.TabStop = false;
                this.horizontalSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.horizontalSplitter_SplitterMoved);
                this.horizontalSplitter.MouseDoubleClick += new MouseEventHandler(this.horizontalSplitter_MouseDoubleClick);

            }

            this.panelTop.Controls.Add(this.backMemoryPane);
            this.panelTop.Controls.Add(this.dummyverticalSplitter);

            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            this.panelTop.Enabled = false;
            this.panelTop.Visible = false;


            this.panelFillRight.Controls.Add((this.panelFill));
            this.panelFillRight.Controls.Add(this.verticalSplitter);
            this.panelFillRight.Controls.Add(this.panelRight);

            this.panelFillRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFillRight.Location = new System.Drawing.Point(0, 0);
            this.panelFillRight.Name = "panelFillRight";
            this.panelFillRight.Size = new System.Drawing.Size(326, 388);
            this.panelFillRight.TabIndex = 1;

            // ユーザコントロールのサイズが変更された場合に呼出し
            this.panelFillRight.Resize += new System.EventHandler(this.panelFillRight_Resize);

            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.frontMemoryPane);
            resources.ApplyResources(this.panelFill, "panelFill");
            this.panelFill.Name = "panelFill";

            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(326, 0);
            this.panelRight.Size = new System.Drawing.Size(0, 388);
            this.panelRight.TabIndex = 2;
            this.panelRight.Name = "panelRight";
            this.panelRight.Enabled = false;

            if (mode == (int)DeviceMemoryEditorMode.DeviceMemoryEditor)
            {
                // 
                // verticalSplitter
                // 
                this.verticalSplitter.Dock = System.Windows.Forms.DockStyle.Right;
                this.verticalSplitter.Location = new System.Drawing.Point(323, 0);
                this.verticalSplitter.MinExtra = 0;
                this.verticalSplitter.MinSize = 0;
                this.verticalSplitter.Name = "verticalSplitter";
                this.verticalSplitter.Size = new System.Drawing.Size(3, 388);
                this.verticalSplitter.TabIndex = 0;
                this.verticalSplitter.TabStop = false;
                this.verticalSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.verticalSplitter_SplitterMoved);
                this.verticalSplitter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.verticalSplitter_MouseDoubleClick);
            }

            if (mode == (int)DeviceMemoryEditorMode.DeviceMemoryEditor)
            {
                this.dummyverticalSplitter.Dock = System.Windows.Forms.DockStyle.Right;
                this.dummyverticalSplitter.Location = new System.Drawing.Point(323, 0);
                this.dummyverticalSplitter.Name = "dummyverticalSplitter";
                this.dummyverticalSplitter.Size = new System.Drawing.Size(3, 0);

                panelTop.TabIndex = 1;
            }

            // 
            // frontMemoryPane
            // 
            this.frontMemoryPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.frontMemoryPane, "frontMemoryPane");
            this.frontMemoryPane.Name = "frontMemoryPane";
            this.frontMemoryPane.PaneNo = 0;
            // 
            // backMemoryPane
            // 
            this.backMemoryPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.backMemoryPane, "backMemoryPane");
            this.backMemoryPane.Name = "backMemoryPane";
            this.backMemoryPane.PaneNo = 1;
            //
            // メモリビュー
            //
            resources.ApplyResources(this, "$this");

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add((this.panelFillRight));
            if (mode == (int)DeviceMemoryEditorMode.DeviceMemoryEditor)
            {
                this.Controls.Add(this.horizontalSplitter);
            }
            this.Controls.Add(this.panelTop);

            this.Name = "MemoryFormViewControl";

            // レイアウトを再開
            this.panelTop.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.panelFillRight.ResumeLayout(false);
            this.ResumeLayout(false);
            
        }
        #endregion

        /// <summary>
        /// バー型スプリッタコントロール
        /// </summary>
        private Splitter horizontalSplitter;
        private Splitter verticalSplitter;

        /// <summary>
        /// メモリペインコントロール
        /// バックメモリペイン
        /// </summary>
        private MemoryPaneControl
            backMemoryPane;

        /// <summary>
        /// メモリペインコントロール
        /// フロントメモリペイン
        /// </summary>
        private MemoryPaneControl
            frontMemoryPane;

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelFillRight;
        private System.Windows.Forms.Panel dummyverticalSplitter;
        private int m_mode;

    }
}
