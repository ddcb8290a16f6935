/*
 * Draws one data row as a five-column table: name, begin value, end value, use rate, and a graph
 * image that takes the rest of the width. InitializeView only stores the row data and the graph
 * delegate; all drawing happens in UpdateView, which RootView calls right after initialization.
 * UpdateView reapplies the column widths and fills the labels. It then applies the hide, summary
 * and disabled flags in a fixed order, so later flags override text set earlier. The graph comes
 * from calling the delegate with the node id and the picture box size, unless the graph flag is
 * set.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    using System.Windows.Forms;
    /// <summary>
    /// ノードを表示するユーザーコントロールクラス
    /// </summary>
    public class NodeView : UserControl
    {
        /// <summary>
        /// 使用率グラフ作成処理
        /// </summary>
        private CreateGraph GraphApi;

        /// <summary>
        /// ノードを表示するユーザーコントロールクラス
        /// </summary>
        public NodeView()
        {
            this.InitializeComponent();
            // NodeData stays null until InitializeView, so calling UpdateView before it throws
            // when the name label is filled.
            this.NodeData = null;
        }

        /// <summary>
        /// ノードデータ
        /// </summary>
        public NodeViewData NodeData { get; private set; }

        /// <summary>
        /// 表示名表示領域の幅
        /// </summary>
        public int NameColumnWidth { get; set; }
        /// <summary>
        /// 開始値表示領域の幅
        /// </summary>
        public int BeginValueColumnWidth { get; set; }
        /// <summary>
        /// 終了値表示領域の幅
        /// </summary>
        public int EndValueColumnWidth { get; set; }
        /// <summary>
        /// 使用率表示領域の幅
        /// </summary>
        public int UseRateColumnWidth { get; set; }

        /// <summary>
        /// ビュー初期化
        /// </summary>
        /// <param name="api">使用率グラフ作成処理登録処理</param>
        /// <param name="data">データ</param>
        public void InitializeView(CreateGraph api, ref NodeViewData data)
        {
            // Nothing is drawn here; UpdateView reads the stored data and delegate.
            this.NodeData = data;
            this.GraphApi = api;
        }

        /// <summary>
        /// 画面表示の更新
        /// </summary>
        public void UpdateView()
        {
            // The five column styles from InitializeComponent are replaced by index, so the table
            // must keep exactly that column count and order.
            this.tableLayoutPanel_Node.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, this.NameColumnWidth);
            this.tableLayoutPanel_Node.ColumnStyles[1] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, this.BeginValueColumnWidth);
            this.tableLayoutPanel_Node.ColumnStyles[2] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, this.EndValueColumnWidth);
            this.tableLayoutPanel_Node.ColumnStyles[3] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, this.UseRateColumnWidth);
            // The graph column gets whatever width is left. With a 459-pixel row and widths 100,
            // 60, 60 and 50, it gets 459 - 270 = 189.
            int graphSize = this.Size.Width - (this.NameColumnWidth + this.BeginValueColumnWidth + this.EndValueColumnWidth + this.UseRateColumnWidth);
            this.tableLayoutPanel_Node.ColumnStyles[4] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, graphSize);

            this.label_Name.Text = this.NodeData.Name;
            this.label_Name.ForeColor = this.NodeData.NameColor;

            this.label_BeginValue.Text = this.NodeData.BeginValue;
            this.label_BeginValue.ForeColor = this.NodeData.ValueColor;

            this.label_EndValue.Text = this.NodeData.EndValue;
            this.label_EndValue.ForeColor = this.NodeData.ValueColor;

            // Hiding only sets Visible to false, and nothing in this method sets it back, so a
            // later call with the flag cleared does not show these controls again. The graph box
            // is hidden here, but the image is still created at the end unless InvisibleGraphView
            // is also set.
            if (this.NodeData.InvisibleUseRateView)
            {
                //非表示フラグがONの場合は非表示にする
                this.label_UseRate.Enabled = false;
                this.label_UseRate.Visible = false;

                this.pictureBox_graph.Enabled = false;
                this.pictureBox_graph.Visible = false;
            }
            else
            {
                this.label_UseRate.Text = this.NodeData.UseRate;
                this.label_UseRate.ForeColor = this.NodeData.UseRateColor;
            }
            if (this.NodeData.InvisibleBeginValue) 
            {
                //非表示フラグ
                this.label_BeginValue.Enabled = false;
                this.label_BeginValue.Visible = false;
            }
            // InvisibleGraphView is set on the data object before the graph check below, so this
            // call skips the graph and later calls keep it off.
            if (this.NodeData.SummaryRow)
            {
                //SummaryRowフラグ
                this.NodeData.InvisibleGraphView = true;
                this.label_BeginValue.Enabled = false;
                this.label_BeginValue.Visible = false;
            }
            // This block runs after the texts are filled, so the None text replaces the end value
            // and use rate set above.
            if (this.NodeData.DisableView)
            {
                //診断非対象フラグ
                this.label_Name.Enabled = false;
                this.label_BeginValue.Enabled = false;
                this.label_BeginValue.Visible = false;
                this.label_EndValue.Enabled = false;
                this.label_EndValue.Text = ConfirmDialogDefine.None;
                this.label_UseRate.Enabled = false;
                this.label_UseRate.Text = ConfirmDialogDefine.None;
            }

            // The delegate receives the picture box's current size, so the image fits the cell
            // sized by the column widths set above.
            if (this.NodeData.InvisibleGraphView)
            {
                //使用率グラフの非表示フラグがONの場合はグラフを非表示にする
                this.pictureBox_graph.Visible = false;
            }
            else
            {
                //使用率グラフを作成する
                this.pictureBox_graph.Image = this.GraphApi(this.NodeData.NodeId, this.pictureBox_graph.Size);
            }
        }

        #region Contractor
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Contractor

        #region Variable
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Node;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_BeginValue;
        private System.Windows.Forms.Label label_EndValue;
        private System.Windows.Forms.Label label_UseRate;
        private System.Windows.Forms.PictureBox pictureBox_graph;
        #endregion

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_Node = new System.Windows.Forms.TableLayoutPanel();
            this.label_BeginValue = new System.Windows.Forms.Label();
            this.label_EndValue = new System.Windows.Forms.Label();
            this.label_UseRate = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.pictureBox_graph = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_Node.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_graph)).BeginInit();
            this.SuspendLayout();

            this.tableLayoutPanel_Node.ColumnCount = 5;
            this.tableLayoutPanel_Node.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.19231F));
            this.tableLayoutPanel_Node.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.80769F));
            this.tableLayoutPanel_Node.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_Node.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel_Node.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 267F));
            this.tableLayoutPanel_Node.Controls.Add(this.label_BeginValue, 1, 0);
            this.tableLayoutPanel_Node.Controls.Add(this.label_EndValue, 2, 0);
            this.tableLayoutPanel_Node.Controls.Add(this.label_UseRate, 3, 0);
            this.tableLayoutPanel_Node.Controls.Add(this.label_Name, 0, 0);
            this.tableLayoutPanel_Node.Controls.Add(this.pictureBox_graph, 4, 0);
            this.tableLayoutPanel_Node.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Node.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Node.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel_Node.Name = "tableLayoutPanel_Node";
            this.tableLayoutPanel_Node.RowCount = 1;
            this.tableLayoutPanel_Node.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Node.Size = new System.Drawing.Size(459, 17);
            this.tableLayoutPanel_Node.TabIndex = 0;

            this.label_BeginValue.AutoSize = true;
            this.label_BeginValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_BeginValue.Location = new System.Drawing.Point(105, 0);
            this.label_BeginValue.Margin = new System.Windows.Forms.Padding(0);
            this.label_BeginValue.Name = "label_BeginValue";
            this.label_BeginValue.Size = new System.Drawing.Size(0, 17);
            this.label_BeginValue.TabIndex = 1;
            this.label_BeginValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.label_EndValue.AutoSize = true;
            this.label_EndValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_EndValue.Location = new System.Drawing.Point(145, 0);
            this.label_EndValue.Margin = new System.Windows.Forms.Padding(0);
            this.label_EndValue.Name = "label_EndValue";
            this.label_EndValue.Size = new System.Drawing.Size(0, 17);
            this.label_EndValue.TabIndex = 2;
            this.label_EndValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.label_UseRate.AutoSize = true;
            this.label_UseRate.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_UseRate.Location = new System.Drawing.Point(188, 0);
            this.label_UseRate.Name = "label_UseRate";
            this.label_UseRate.Size = new System.Drawing.Size(0, 17);
            this.label_UseRate.TabIndex = 3;
            this.label_UseRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.label_Name.AutoSize = true;
            this.label_Name.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Name.Location = new System.Drawing.Point(3, 0);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(0, 17);
            this.label_Name.TabIndex = 0;
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.pictureBox_graph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_graph.Location = new System.Drawing.Point(192, 0);
            this.pictureBox_graph.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pictureBox_graph.Name = "pictureBox_graph";
            this.pictureBox_graph.Size = new System.Drawing.Size(266, 17);
            this.pictureBox_graph.TabIndex = 4;
            this.pictureBox_graph.TabStop = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Node);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "NodeView";
            this.Size = new System.Drawing.Size(459, 17);
            this.tableLayoutPanel_Node.ResumeLayout(false);
            this.tableLayoutPanel_Node.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_graph)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
