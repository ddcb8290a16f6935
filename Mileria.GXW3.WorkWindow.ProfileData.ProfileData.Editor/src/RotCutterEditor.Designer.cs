namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    partial class RotCutterEditor
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label RotCutterWndTBSetMethod;
        private System.Windows.Forms.Label RotCutterWndLBLSetMethod;
        private System.Windows.Forms.GroupBox flexGridGB;
        private System.Windows.Forms.Panel flexGridPanel;
        private ProfileDataGraph m_profileDataGraph;
        private System.Windows.Forms.GroupBox InfromationGB;
        private System.Windows.Forms.Label InfromationLBL_Line1;
        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBase = new System.Windows.Forms.Panel();
            this.RotCutterWndTBSetMethod = new System.Windows.Forms.Label();
            this.RotCutterWndLBLSetMethod = new System.Windows.Forms.Label();
            this.flexGridGB = new System.Windows.Forms.GroupBox();
            this.InfromationGB = new System.Windows.Forms.GroupBox();
            this.InfromationLBL_Line1 = new System.Windows.Forms.Label();
            this.flexGridPanel = new System.Windows.Forms.Panel();
            this.m_profileDataGraph = new ProfileDataGraph(110, -1);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panelBase.SuspendLayout();
            this.flexGridGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.splitContainer1);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(10, 10);
            this.panelBase.Name = "panel1";
            this.panelBase.Size = new System.Drawing.Size(964, 647);
            this.panelBase.AutoScroll = true;
            this.panelBase.TabIndex = 0;
            // 
            // RotCutterWndTBSetMethod
            // 
            this.RotCutterWndTBSetMethod.Location = new System.Drawing.Point(73, 5);
            this.RotCutterWndTBSetMethod.Name = "RotCutterWndTBSetMethod";
            this.RotCutterWndTBSetMethod.Size = new System.Drawing.Size(200, 16);
            this.RotCutterWndTBSetMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RotCutterWndTBSetMethod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // RotCutterWndLBLSetMethod
            // 
            this.RotCutterWndLBLSetMethod.AutoSize = true;
            this.RotCutterWndLBLSetMethod.ForeColor = System.Drawing.Color.Blue;
            this.RotCutterWndLBLSetMethod.Location = new System.Drawing.Point(8, 8);
            this.RotCutterWndLBLSetMethod.Name = "RotCutterWndLBLSetMethod";
            this.RotCutterWndLBLSetMethod.Size = new System.Drawing.Size(59, 12);
            this.RotCutterWndLBLSetMethod.TabIndex = 12;
            this.RotCutterWndLBLSetMethod.Text = "設定方法：";
            // 
            // flexGridGB
            // 
            this.flexGridGB.Controls.Add(this.InfromationGB);
            this.flexGridGB.Controls.Add(this.flexGridPanel);
            this.flexGridGB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexGridGB.ForeColor = System.Drawing.Color.Blue;
            this.flexGridGB.Location = new System.Drawing.Point(0, 0);
            this.flexGridGB.Name = "flexGridGB";
            this.flexGridGB.Size = new System.Drawing.Size(923, 179);
            this.flexGridGB.TabIndex = 13;
            this.flexGridGB.TabStop = false;
            this.flexGridGB.Text = "パラメータ設定";
            this.flexGridGB.Resize += new System.EventHandler(this.flexGridGB_SizeChanged);
            // 
            // InfromationGB
            // 
            this.InfromationGB.Controls.Add(this.InfromationLBL_Line1);
            this.InfromationGB.Dock = System.Windows.Forms.DockStyle.Right;
            this.InfromationGB.ForeColor = System.Drawing.Color.Blue;
            this.InfromationGB.Location = new System.Drawing.Point(561, 15);
            this.InfromationGB.Name = "InfromationGB";
            this.InfromationGB.Size = new System.Drawing.Size(455, 161);
            this.InfromationGB.TabIndex = 1;
            this.InfromationGB.TabStop = false;
            this.InfromationGB.Text = "カムグラフの描画条件";
            // 
            // InfromationLBL_Line1
            // 
            this.InfromationLBL_Line1.AutoSize = false;
            this.InfromationLBL_Line1.ForeColor = System.Drawing.Color.Black;
            this.InfromationLBL_Line1.Location = new System.Drawing.Point(8, 19);
            this.InfromationLBL_Line1.Name = "InfromationLBL_Line1";
            this.InfromationLBL_Line1.Size = new System.Drawing.Size(35, 12);
            this.InfromationLBL_Line1.TabIndex = 0;
            this.InfromationLBL_Line1.Text = "LINE1";
            this.InfromationLBL_Line1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // flexGridPanel
            // 
            this.flexGridPanel.Controls.Add(this.m_flexGrid);
            this.flexGridPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.flexGridPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.flexGridPanel.Location = new System.Drawing.Point(3, 15);
            this.flexGridPanel.Name = "flexGridPanel";
            this.flexGridPanel.Size = new System.Drawing.Size(917, 161);
            this.flexGridPanel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(10, 0);
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1.Resize += new System.EventHandler(this.panelGraph_Resize);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flexGridGB);
            this.splitContainer1.Size = new System.Drawing.Size(961, 500);
            this.splitContainer1.SplitterDistance = 313;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.RotCutterWndTBSetMethod);
            this.splitContainer2.Panel1.Controls.Add(this.RotCutterWndLBLSetMethod);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.m_profileDataGraph);
            this.splitContainer2.Size = new System.Drawing.Size(961, 313);
            this.splitContainer2.SplitterDistance = 30;
            this.splitContainer2.TabStop = false;
            // 
            // m_profileDataGraph
            // 
            this.m_profileDataGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_profileDataGraph.Location = new System.Drawing.Point(0, 0);
            this.m_profileDataGraph.Name = "m_profileDataGraph";
            this.m_profileDataGraph.Size = new System.Drawing.Size(961, 273);
            this.m_profileDataGraph.TabIndex = 14;
            // 
            // RotCutterEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBase);
            this.Name = "RotCutterEditor";
            this.Size = new System.Drawing.Size(961, 629);
            this.Resize += new System.EventHandler(this.RotCutterEditor_Resize);
            this.panelBase.ResumeLayout(false);
            this.flexGridGB.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
