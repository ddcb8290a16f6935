/*
 * Shows one area as a group box titled with the area name, holding a vertical, scrolling list of
 * RootView controls, one per entry in the area's root list. The caller sets the four column
 * widths, then calls InitializeView with the area data and the graph delegate. Each RootView is
 * sized, spaced, given those widths and initialized before it is added. UpdateView later asks each
 * RootView to refresh, and each RootView refreshes its NodeView rows.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    using System.Windows.Forms;

    /// <summary>
    /// 領域表示クラス
    /// </summary>
    public class AreaView : UserControl
    {
        /// <summary>
        /// 領域表示クラス
        /// </summary>
        public AreaView()
        {
            this.InitializeComponent();
            // AreaData stays null until InitializeView runs; UpdateView does not read it.
            this.AreaData = null;
        }

        /// <summary>
        /// 領域データ
        /// </summary>
        public AreaViewData AreaData { get; private set; }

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
        /// <param name="areaData">領域データ</param>
        public void InitializeView(CreateGraph api, ref AreaViewData areaData)
        {
            // Column widths must already be set, because they are copied into each RootView below
            // and RootView lays out its title labels from them during its own InitializeView.
            // Calling this again adds more RootViews after the existing ones, since the panel is
            // not cleared.
            this.AreaData = areaData;
            this.groupBox_Area.Text = this.AreaData.AreaName;
            foreach (var root in this.AreaData.RootList)
            {
                // Width is set before InitializeView because RootView sizes its node rows from its
                // own width. With a 706-pixel panel and a 17-pixel scroll bar, the width is 706 -
                // 17 - 2 = 687.
                RootView rootView = new RootView();
                //rootViewの幅を親コントロールの幅に合わせる。
                //また、スクロールバーが表示されたときに横スクロールバーが表示されてしまうのを抑止するために、
                //スクロールバーの幅分サイズを小さくする
                //高さは自動で増えていくので設定したまま変更しない。
                rootView.Size = new System.Drawing.Size(this.flowLayoutPanel_rootView.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth - 2, rootView.Size.Height);
                //2つ目以降はRootView間の距離を指定する
                if (this.flowLayoutPanel_rootView.Controls.Count == 0)
                {
                    //最上位の場合は領域の設定値を適用する
                    rootView.Margin = new System.Windows.Forms.Padding(0, areaData.AreaViewTopPadding, 0, 0);
                }
                else
                {
                    //最上位以外の場合はRootView間の距離に設定された値を指定する
                    rootView.Margin = new System.Windows.Forms.Padding(0, areaData.RootViewListInterval, 0, 0);
                }
                rootView.NameColumnWidth = this.NameColumnWidth;
                rootView.BeginValueColumnWidth = this.BeginValueColumnWidth;
                rootView.EndValueColumnWidth = this.EndValueColumnWidth;
                rootView.UseRateColumnWidth = this.UseRateColumnWidth;
                // The flag is only ever set to true here, on the root data object itself; a false
                // area flag leaves each root's own setting as it is.
                if (this.AreaData.InvisibleUseRateView)
                {
                    //非表示フラグがONの場合は上位Viewの設定に準拠する
                    root.InvisibleUseRateView = this.AreaData.InvisibleUseRateView;
                }
                // A foreach variable cannot be passed by ref, so the root is copied into a local
                // first.
                RootViewData rootData = root;
                rootView.InitializeView(api, ref rootData);
                this.flowLayoutPanel_rootView.Controls.Add(rootView);
            }
        }

        /// <summary>
        /// 画面表示の更新
        /// </summary>
        public void UpdateView()
        {
            // Only RootView children are refreshed; any other control in the panel is skipped.
            foreach (var obj in this.flowLayoutPanel_rootView.Controls)
            {
                if (obj is RootView)
                {
                    (obj as RootView).UpdateView();
                }
            }
        }

        #region Contractor
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch is skipped and
            // base.Dispose releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Contractor

        #region Variable
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_Area;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_rootView;
        #endregion

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Area = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_rootView = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox_Area.SuspendLayout();
            this.SuspendLayout();

            this.groupBox_Area.Controls.Add(this.flowLayoutPanel_rootView);
            this.groupBox_Area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Area.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Area.Name = "groupBox1";
            this.groupBox_Area.Size = new System.Drawing.Size(718, 421);
            this.groupBox_Area.TabIndex = 0;
            this.groupBox_Area.TabStop = false;
            this.groupBox_Area.Text = "groupBox1";

            this.flowLayoutPanel_rootView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel_rootView.AutoScroll = true;
            this.flowLayoutPanel_rootView.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_rootView.Location = new System.Drawing.Point(6, 20);
            this.flowLayoutPanel_rootView.Name = "flowLayoutPanel1";
            this.flowLayoutPanel_rootView.Size = new System.Drawing.Size(706, 385);
            this.flowLayoutPanel_rootView.TabIndex = 1;
            this.flowLayoutPanel_rootView.WrapContents = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Area);
            this.Name = "AreaView";
            this.Size = new System.Drawing.Size(718, 421);
            this.groupBox_Area.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
