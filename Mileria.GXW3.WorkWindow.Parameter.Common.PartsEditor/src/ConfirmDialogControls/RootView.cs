/*
 * Shows one root as a header row of three title labels above a vertical list of NodeView rows, one
 * per item in the root's node list. InitializeView places the titles from the column widths. For
 * each node it then creates a full-width NodeView, passes down the widths and the hide and disable
 * flags, grows its own height to fit, adds the row and draws it at once. UpdateView redraws every
 * row. The width and the four column widths must be set before InitializeView, as AreaView does.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    using System.Windows.Forms;

    /// <summary>
    /// Rootを表示するユーザーコントロールクラス
    /// </summary>
    public class RootView : UserControl
    {
        /// <summary>
        /// Rootを表示するユーザーコントロールクラス
        /// </summary>
        public RootView()
        {
            this.InitializeComponent();
            this.RootData = null;
        }

        /// <summary>
        /// Root配下のビュー要素
        /// </summary>
        public RootViewData RootData { get; private set; }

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
        /// <param name="api">使用率グラフ作成処理</param>
        /// <param name="rootData">Rootデータ</param>
        public void InitializeView(CreateGraph api, ref RootViewData rootData)
        {
            // Titles line up with the row columns. With widths 100, 60, 60 and 50, the value title
            // starts at 101 and is 120 wide, covering both value columns, and the use-rate title
            // starts at 221 and is 50 wide.
            this.RootData = rootData;
            this.label_NameTitle.Text = this.RootData.NameTitle;
            this.label_NameTitle.Location = new System.Drawing.Point(0, 0);
            this.label_NameTitle.Size = new System.Drawing.Size(this.NameColumnWidth, 17);
            this.label_ValueTitle.Text = this.RootData.ValueTitle;
            this.label_ValueTitle.Location = new System.Drawing.Point(this.NameColumnWidth + 1, 0);
            this.label_ValueTitle.Size = new System.Drawing.Size(this.BeginValueColumnWidth + this.EndValueColumnWidth, 17);
            this.label_UseRateTitle.Text = this.RootData.UseRateTitle;
            this.label_UseRateTitle.Location = new System.Drawing.Point(this.NameColumnWidth + this.BeginValueColumnWidth + this.EndValueColumnWidth + 1, 0);
            this.label_UseRateTitle.Size = new System.Drawing.Size(this.UseRateColumnWidth, 17);
            if (this.RootData.InvisibleUseRateView)
            {
                this.label_UseRateTitle.Enabled = false;
                this.label_UseRateTitle.Visible = false;
            }

            //ビューに登録されたノードデータ分ノードビュー要素を作成する
            //最終的なサイズを計算して必要な場合のみスクロールバーを表示するように制御する
            foreach (var node in this.RootData.NodeList)
            {
                // Each row takes this control's current width, which AreaView sets before calling
                // this method.
                NodeView nodeView = new NodeView();
                //nodeViewの幅を親コントロールの幅に合わせる。
                //高さは自動で増えていくので設定したまま変更しない。
                nodeView.Size = new System.Drawing.Size(this.Size.Width, nodeView.Size.Height);
                nodeView.NameColumnWidth = this.NameColumnWidth;
                nodeView.BeginValueColumnWidth = this.BeginValueColumnWidth;
                nodeView.EndValueColumnWidth = this.EndValueColumnWidth;
                nodeView.UseRateColumnWidth = this.UseRateColumnWidth;
                // These flags are only ever set to true on the shared node data, never cleared.
                // One root flag sets both the rate and graph flags, so a hidden rate column also
                // skips graph creation.
                if (this.RootData.InvisibleUseRateView)
                {
                    node.InvisibleUseRateView = this.RootData.InvisibleUseRateView;
                }
                if (this.RootData.InvisibleUseRateView)
                {
                    node.InvisibleGraphView = this.RootData.InvisibleUseRateView;
                }
                if (this.RootData.DisableRoot)
                {
                    node.DisableView = this.RootData.DisableRoot;
                }
                // With the designer sizes, the start height 18 plus 17 + 3 + 3 per row gives 64
                // for two nodes. The anchored panel, starting at y 18, stretches with the new
                // height.
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + nodeView.Size.Height + nodeView.Margin.Top + nodeView.Margin.Bottom);
                this.flowLayoutPanel_NodeView.Controls.Add(nodeView);
                // A foreach variable cannot be passed by ref, so the node is copied to a local
                // first.
                NodeViewData nodeData = node;
                nodeView.InitializeView(api, ref nodeData);
                // Drawing right away means graphs are created during initialization, and
                // UpdateView draws them again.
                nodeView.UpdateView();
            }
        }

        /// <summary>
        /// 画面表示の更新
        /// </summary>
        public void UpdateView()
        {
            foreach (var obj in this.flowLayoutPanel_NodeView.Controls)
            {
                if (obj is NodeView)
                {
                    (obj as NodeView).UpdateView();
                }
            }
        }

        #region Contractor
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Contractor

        #region Variable
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_NodeView;
        private System.Windows.Forms.Label label_NameTitle;
        private System.Windows.Forms.Label label_ValueTitle;
        private System.Windows.Forms.Label label_UseRateTitle;
        #endregion

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel_NodeView = new System.Windows.Forms.FlowLayoutPanel();
            this.label_NameTitle = new System.Windows.Forms.Label();
            this.label_ValueTitle = new System.Windows.Forms.Label();
            this.label_UseRateTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.flowLayoutPanel_NodeView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel_NodeView.AutoScroll = true;
            this.flowLayoutPanel_NodeView.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_NodeView.Location = new System.Drawing.Point(0, 18);
            this.flowLayoutPanel_NodeView.Name = "flowLayoutPanel_NodeView";
            this.flowLayoutPanel_NodeView.Size = new System.Drawing.Size(572, 0);
            this.flowLayoutPanel_NodeView.TabIndex = 0;
            this.flowLayoutPanel_NodeView.WrapContents = false;

            this.label_NameTitle.Location = new System.Drawing.Point(3, 0);
            this.label_NameTitle.Name = "label_NameTitle";
            this.label_NameTitle.Size = new System.Drawing.Size(100, 17);
            this.label_NameTitle.TabIndex = 0;
            this.label_NameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.label_ValueTitle.Location = new System.Drawing.Point(85, 0);
            this.label_ValueTitle.Name = "label_ValueTitle";
            this.label_ValueTitle.Size = new System.Drawing.Size(80, 17);
            this.label_ValueTitle.TabIndex = 1;
            this.label_ValueTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.label_UseRateTitle.Location = new System.Drawing.Point(160, 0);
            this.label_UseRateTitle.Name = "label_UseRateTitle";
            this.label_UseRateTitle.Size = new System.Drawing.Size(55, 17);
            this.label_UseRateTitle.TabIndex = 2;
            this.label_UseRateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_UseRateTitle);
            this.Controls.Add(this.label_ValueTitle);
            this.Controls.Add(this.label_NameTitle);
            this.Controls.Add(this.flowLayoutPanel_NodeView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RootView";
            this.Size = new System.Drawing.Size(572, 18);
            this.ResumeLayout(false);
        }
    }
}
