namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    partial class MonRegistDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonRegistDlg));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("BBB", -2, -2);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("CCC");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("AAA", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.m_c1FlexGrid_LeftTree_CH1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_panel_CH1 = new System.Windows.Forms.Panel();
            this.m_c1FlexGrid_RightTree_CH1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_button_Add_CH1 = new System.Windows.Forms.Button();
            this.m_button_Delete_CH1 = new System.Windows.Forms.Button();
            this.m_panel_Common = new System.Windows.Forms.Panel();
            this.m_c1FlexGrid_RightTree_Common = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_c1FlexGrid_LeftTree_Common = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_button_Add_Common = new System.Windows.Forms.Button();
            this.m_button_Delete_Common = new System.Windows.Forms.Button();
            this.m_button_OK = new System.Windows.Forms.Button();
            this.m_button_Cancel = new System.Windows.Forms.Button();
            this.m_Param_treeView = new System.Windows.Forms.TreeView();
            this.m_panel_CH2 = new System.Windows.Forms.Panel();
            this.m_c1FlexGrid_RightTree_CH2 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_c1FlexGrid_LeftTree_CH2 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_button_Add_CH2 = new System.Windows.Forms.Button();
            this.m_button_Delete_CH2 = new System.Windows.Forms.Button();
            this.m_panel_CH3 = new System.Windows.Forms.Panel();
            this.m_c1FlexGrid_RightTree_CH3 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_c1FlexGrid_LeftTree_CH3 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_button_Add_CH3 = new System.Windows.Forms.Button();
            this.m_button_Delete_CH3 = new System.Windows.Forms.Button();
            this.m_panel_CH4 = new System.Windows.Forms.Panel();
            this.m_c1FlexGrid_RightTree_CH4 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_c1FlexGrid_LeftTree_CH4 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_button_Add_CH4 = new System.Windows.Forms.Button();
            this.m_button_Delete_CH4 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_LeftTree_CH1)).BeginInit();
            this.m_panel_CH1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_RightTree_CH1)).BeginInit();
            this.m_panel_Common.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_RightTree_Common)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_LeftTree_Common)).BeginInit();
            this.m_panel_CH2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_RightTree_CH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_LeftTree_CH2)).BeginInit();
            this.m_panel_CH3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_RightTree_CH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_LeftTree_CH3)).BeginInit();
            this.m_panel_CH4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_RightTree_CH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_LeftTree_CH4)).BeginInit();
            this.SuspendLayout();
            // 
            // m_c1FlexGrid_LeftTree_CH1
            // 
            this.m_c1FlexGrid_LeftTree_CH1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_c1FlexGrid_LeftTree_CH1.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.m_c1FlexGrid_LeftTree_CH1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_c1FlexGrid_LeftTree_CH1.ColumnInfo = resources.GetString("m_c1FlexGrid_LeftTree_CH1.ColumnInfo");
            this.m_c1FlexGrid_LeftTree_CH1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_c1FlexGrid_LeftTree_CH1.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit) | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.m_c1FlexGrid_LeftTree_CH1.ExtendLastCol = true;
            this.m_c1FlexGrid_LeftTree_CH1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_c1FlexGrid_LeftTree_CH1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.m_c1FlexGrid_LeftTree_CH1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_c1FlexGrid_LeftTree_CH1.Location = new System.Drawing.Point(2, 3);
            this.m_c1FlexGrid_LeftTree_CH1.Name = "m_c1FlexGrid_LeftTree_CH1";
            this.m_c1FlexGrid_LeftTree_CH1.Rows.Count = 1;
            this.m_c1FlexGrid_LeftTree_CH1.Rows.DefaultSize = 18;
            this.m_c1FlexGrid_LeftTree_CH1.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.m_c1FlexGrid_LeftTree_CH1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.m_c1FlexGrid_LeftTree_CH1.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_c1FlexGrid_LeftTree_CH1.Size = new System.Drawing.Size(390, 306);
            this.m_c1FlexGrid_LeftTree_CH1.StyleInfo = resources.GetString("m_c1FlexGrid_LeftTree_CH1.StyleInfo");
            this.m_c1FlexGrid_LeftTree_CH1.TabIndex = 0;
            this.m_c1FlexGrid_LeftTree_CH1.Tree.Column = 0;
            this.m_c1FlexGrid_LeftTree_CH1.Tree.LineColor = System.Drawing.Color.DarkBlue;
            this.m_c1FlexGrid_LeftTree_CH1.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.m_c1FlexGrid_LeftTree_CH1.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_LeftTree_ForCH_BeforeEdit);
            this.m_c1FlexGrid_LeftTree_CH1.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_LeftTree_CH1_CellChecked);
            this.m_c1FlexGrid_LeftTree_CH1.DoubleClick += new System.EventHandler(this.m_c1FlexGrid_LeftTree_CH1_DoubleClick);
            // 
            // m_panel_CH1
            // 
            this.m_panel_CH1.Controls.Add(this.m_c1FlexGrid_RightTree_CH1);
            this.m_panel_CH1.Controls.Add(this.m_c1FlexGrid_LeftTree_CH1);
            this.m_panel_CH1.Controls.Add(this.m_button_Add_CH1);
            this.m_panel_CH1.Controls.Add(this.m_button_Delete_CH1);
            this.m_panel_CH1.Location = new System.Drawing.Point(176, 12);
            this.m_panel_CH1.Name = "m_panel_CH1";
            this.m_panel_CH1.Size = new System.Drawing.Size(829, 312);
            this.m_panel_CH1.TabIndex = 2;
            // 
            // m_c1FlexGrid_RightTree_CH1
            // 
            this.m_c1FlexGrid_RightTree_CH1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_c1FlexGrid_RightTree_CH1.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.m_c1FlexGrid_RightTree_CH1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_c1FlexGrid_RightTree_CH1.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:300;Caption:\"画面表示\";}\t1{Width:40;Caption:\"チェック\";Style:\"BackColor:Window;\";}\t2{Width:40;Caption:\"R/W\";}\t";
            this.m_c1FlexGrid_RightTree_CH1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_c1FlexGrid_RightTree_CH1.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit) | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.m_c1FlexGrid_RightTree_CH1.ExtendLastCol = true;
            this.m_c1FlexGrid_RightTree_CH1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_c1FlexGrid_RightTree_CH1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.m_c1FlexGrid_RightTree_CH1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_c1FlexGrid_RightTree_CH1.Location = new System.Drawing.Point(435, 3);
            this.m_c1FlexGrid_RightTree_CH1.Name = "m_c1FlexGrid_RightTree_CH1";
            this.m_c1FlexGrid_RightTree_CH1.Rows.Count = 1;
            this.m_c1FlexGrid_RightTree_CH1.Rows.DefaultSize = 18;
            this.m_c1FlexGrid_RightTree_CH1.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.m_c1FlexGrid_RightTree_CH1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.m_c1FlexGrid_RightTree_CH1.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_c1FlexGrid_RightTree_CH1.Size = new System.Drawing.Size(390, 306);
            this.m_c1FlexGrid_RightTree_CH1.StyleInfo = resources.GetString("m_c1FlexGrid_RightTree_CH1.StyleInfo");
            this.m_c1FlexGrid_RightTree_CH1.TabIndex = 2;
            this.m_c1FlexGrid_RightTree_CH1.Tree.Column = 0;
            this.m_c1FlexGrid_RightTree_CH1.Tree.LineColor = System.Drawing.Color.DarkBlue;
            this.m_c1FlexGrid_RightTree_CH1.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.m_c1FlexGrid_RightTree_CH1.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_RightTree_CH1_CellChecked);
            this.m_c1FlexGrid_RightTree_CH1.DoubleClick += new System.EventHandler(this.m_c1FlexGrid_RightTree_CH1_DoubleClick);
            // 
            // m_button_Add_CH1
            // 
            this.m_button_Add_CH1.BackColor = System.Drawing.SystemColors.Window;
            this.m_button_Add_CH1.Image = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.Impl.Properties.Resources.Right;
            this.m_button_Add_CH1.Location = new System.Drawing.Point(398, 87);
            this.m_button_Add_CH1.Name = "m_button_Add_CH1";
            this.m_button_Add_CH1.Size = new System.Drawing.Size(33, 33);
            this.m_button_Add_CH1.TabIndex = 1;
            this.m_button_Add_CH1.UseVisualStyleBackColor = false;
            this.m_button_Add_CH1.Click += new System.EventHandler(this.m_button_Add_CH1_Click);
            // 
            // m_button_Delete_CH1
            // 
            this.m_button_Delete_CH1.BackColor = System.Drawing.SystemColors.Window;
            this.m_button_Delete_CH1.Image = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.Impl.Properties.Resources.Left;
            this.m_button_Delete_CH1.Location = new System.Drawing.Point(398, 196);
            this.m_button_Delete_CH1.Name = "m_button_Delete_CH1";
            this.m_button_Delete_CH1.Size = new System.Drawing.Size(33, 33);
            this.m_button_Delete_CH1.TabIndex = 3;
            this.m_button_Delete_CH1.UseVisualStyleBackColor = false;
            this.m_button_Delete_CH1.Click += new System.EventHandler(this.m_button_Delete_CH1_Click);
            // 
            // m_panel_Common
            // 
            this.m_panel_Common.Controls.Add(this.m_c1FlexGrid_RightTree_Common);
            this.m_panel_Common.Controls.Add(this.m_c1FlexGrid_LeftTree_Common);
            this.m_panel_Common.Controls.Add(this.m_button_Add_Common);
            this.m_panel_Common.Controls.Add(this.m_button_Delete_Common);
            this.m_panel_Common.Location = new System.Drawing.Point(176, 12);
            this.m_panel_Common.Name = "m_panel_Common";
            this.m_panel_Common.Size = new System.Drawing.Size(829, 312);
            this.m_panel_Common.TabIndex = 3;
            // 
            // m_c1FlexGrid_RightTree_Common
            // 
            this.m_c1FlexGrid_RightTree_Common.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_c1FlexGrid_RightTree_Common.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.m_c1FlexGrid_RightTree_Common.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_c1FlexGrid_RightTree_Common.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:300;Caption:\"画面表示\";}\t1{Width:40;Caption:\"チェック\";Style:\"BackColor:Window;\";}\t2{Width:40;Caption:\"R/W\";}\t";
            this.m_c1FlexGrid_RightTree_Common.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_c1FlexGrid_RightTree_Common.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit) | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.m_c1FlexGrid_RightTree_Common.ExtendLastCol = true;
            this.m_c1FlexGrid_RightTree_Common.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_c1FlexGrid_RightTree_Common.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.m_c1FlexGrid_RightTree_Common.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_c1FlexGrid_RightTree_Common.Location = new System.Drawing.Point(435, 3);
            this.m_c1FlexGrid_RightTree_Common.Name = "m_c1FlexGrid_RightTree_Common";
            this.m_c1FlexGrid_RightTree_Common.Rows.Count = 1;
            this.m_c1FlexGrid_RightTree_Common.Rows.DefaultSize = 18;
            this.m_c1FlexGrid_RightTree_Common.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.m_c1FlexGrid_RightTree_Common.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.m_c1FlexGrid_RightTree_Common.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_c1FlexGrid_RightTree_Common.Size = new System.Drawing.Size(390, 306);
            this.m_c1FlexGrid_RightTree_Common.StyleInfo = resources.GetString("m_c1FlexGrid_RightTree_Common.StyleInfo");
            this.m_c1FlexGrid_RightTree_Common.TabIndex = 2;
            this.m_c1FlexGrid_RightTree_Common.Tree.Column = 0;
            this.m_c1FlexGrid_RightTree_Common.Tree.LineColor = System.Drawing.Color.DarkBlue;
            this.m_c1FlexGrid_RightTree_Common.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.m_c1FlexGrid_RightTree_Common.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_RightTree_Common_CellChecked);
            this.m_c1FlexGrid_RightTree_Common.DoubleClick += new System.EventHandler(this.m_c1FlexGrid_RightTree_Common_DoubleClick);
            // 
            // m_c1FlexGrid_LeftTree_Common
            // 
            this.m_c1FlexGrid_LeftTree_Common.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_c1FlexGrid_LeftTree_Common.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.m_c1FlexGrid_LeftTree_Common.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_c1FlexGrid_LeftTree_Common.ColumnInfo = resources.GetString("m_c1FlexGrid_LeftTree_Common.ColumnInfo");
            this.m_c1FlexGrid_LeftTree_Common.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_c1FlexGrid_LeftTree_Common.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit) | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.m_c1FlexGrid_LeftTree_Common.ExtendLastCol = true;
            this.m_c1FlexGrid_LeftTree_Common.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_c1FlexGrid_LeftTree_Common.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.m_c1FlexGrid_LeftTree_Common.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_c1FlexGrid_LeftTree_Common.Location = new System.Drawing.Point(2, 3);
            this.m_c1FlexGrid_LeftTree_Common.Name = "m_c1FlexGrid_LeftTree_Common";
            this.m_c1FlexGrid_LeftTree_Common.Rows.Count = 1;
            this.m_c1FlexGrid_LeftTree_Common.Rows.DefaultSize = 18;
            this.m_c1FlexGrid_LeftTree_Common.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.m_c1FlexGrid_LeftTree_Common.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.m_c1FlexGrid_LeftTree_Common.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_c1FlexGrid_LeftTree_Common.Size = new System.Drawing.Size(390, 306);
            this.m_c1FlexGrid_LeftTree_Common.StyleInfo = resources.GetString("m_c1FlexGrid_LeftTree_Common.StyleInfo");
            this.m_c1FlexGrid_LeftTree_Common.TabIndex = 0;
            this.m_c1FlexGrid_LeftTree_Common.Tree.Column = 0;
            this.m_c1FlexGrid_LeftTree_Common.Tree.LineColor = System.Drawing.Color.DarkBlue;
            this.m_c1FlexGrid_LeftTree_Common.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.m_c1FlexGrid_LeftTree_Common.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_LeftTree_ForCT_BeforeEdit);
            this.m_c1FlexGrid_LeftTree_Common.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_LeftTree_Common_CellChecked);
            this.m_c1FlexGrid_LeftTree_Common.DoubleClick += new System.EventHandler(this.m_c1FlexGrid_LeftTree_Common_DoubleClick);
            // 
            // m_button_Add_Common
            // 
            this.m_button_Add_Common.BackColor = System.Drawing.SystemColors.Window;
            this.m_button_Add_Common.Image = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.Impl.Properties.Resources.Right;
            this.m_button_Add_Common.Location = new System.Drawing.Point(398, 87);
            this.m_button_Add_Common.Name = "m_button_Add_Common";
            this.m_button_Add_Common.Size = new System.Drawing.Size(33, 33);
            this.m_button_Add_Common.TabIndex = 1;
            this.m_button_Add_Common.UseVisualStyleBackColor = false;
            this.m_button_Add_Common.Click += new System.EventHandler(this.m_button_Add_Common_Click);
            // 
            // m_button_Delete_Common
            // 
            this.m_button_Delete_Common.BackColor = System.Drawing.SystemColors.Window;
            this.m_button_Delete_Common.Image = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.Impl.Properties.Resources.Left;
            this.m_button_Delete_Common.Location = new System.Drawing.Point(398, 196);
            this.m_button_Delete_Common.Name = "m_button_Delete_Common";
            this.m_button_Delete_Common.Size = new System.Drawing.Size(33, 33);
            this.m_button_Delete_Common.TabIndex = 3;
            this.m_button_Delete_Common.UseVisualStyleBackColor = false;
            this.m_button_Delete_Common.Click += new System.EventHandler(this.m_button_Delete_Common_Click);
            // 
            // m_button_OK
            // 
            this.m_button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_button_OK.Location = new System.Drawing.Point(821, 330);
            this.m_button_OK.Name = "m_button_OK";
            this.m_button_OK.Size = new System.Drawing.Size(90, 23);
            this.m_button_OK.TabIndex = 4;
            this.m_button_OK.Text = "OK(&O)";
            this.m_button_OK.UseVisualStyleBackColor = true;
            this.m_button_OK.Click += new System.EventHandler(this.m_button_OK_Click);
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_button_Cancel.Location = new System.Drawing.Point(917, 330);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(90, 23);
            this.m_button_Cancel.TabIndex = 0;
            this.m_button_Cancel.Text = "キャンセル(&C)";
            this.m_button_Cancel.UseVisualStyleBackColor = true;
            this.m_button_Cancel.Click += new System.EventHandler(this.m_button_Cancel_Click);
            // 
            // m_Param_treeView
            // 
            this.m_Param_treeView.HideSelection = false;
            this.m_Param_treeView.Location = new System.Drawing.Point(12, 12);
            this.m_Param_treeView.Name = "m_Param_treeView";
            treeNode1.ImageIndex = -2;
            treeNode1.Name = "ノード1";
            treeNode1.SelectedImageIndex = -2;
            treeNode1.Text = "BBB";
            treeNode2.Name = "ノード4";
            treeNode2.Text = "CCC";
            treeNode3.Name = "ノード0";
            treeNode3.Text = "AAA";
            this.m_Param_treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.m_Param_treeView.Size = new System.Drawing.Size(156, 312);
            this.m_Param_treeView.TabIndex = 1;
            this.m_Param_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_Param_treeView_AfterSelect);
            // 
            // m_panel_CH2
            // 
            this.m_panel_CH2.Controls.Add(this.m_c1FlexGrid_RightTree_CH2);
            this.m_panel_CH2.Controls.Add(this.m_c1FlexGrid_LeftTree_CH2);
            this.m_panel_CH2.Controls.Add(this.m_button_Add_CH2);
            this.m_panel_CH2.Controls.Add(this.m_button_Delete_CH2);
            this.m_panel_CH2.Location = new System.Drawing.Point(176, 12);
            this.m_panel_CH2.Name = "m_panel_CH2";
            this.m_panel_CH2.Size = new System.Drawing.Size(829, 312);
            this.m_panel_CH2.TabIndex = 5;
            // 
            // m_c1FlexGrid_RightTree_CH2
            // 
            this.m_c1FlexGrid_RightTree_CH2.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_c1FlexGrid_RightTree_CH2.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.m_c1FlexGrid_RightTree_CH2.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_c1FlexGrid_RightTree_CH2.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:300;Caption:\"画面表示\";}\t1{Width:40;Caption:\"チェック\";Style:\"BackColor:Window;\";}\t2{Width:40;Caption:\"R/W\";}\t";
            this.m_c1FlexGrid_RightTree_CH2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_c1FlexGrid_RightTree_CH2.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit) | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.m_c1FlexGrid_RightTree_CH2.ExtendLastCol = true;
            this.m_c1FlexGrid_RightTree_CH2.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_c1FlexGrid_RightTree_CH2.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.m_c1FlexGrid_RightTree_CH2.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_c1FlexGrid_RightTree_CH2.Location = new System.Drawing.Point(435, 3);
            this.m_c1FlexGrid_RightTree_CH2.Name = "m_c1FlexGrid_RightTree_CH2";
            this.m_c1FlexGrid_RightTree_CH2.Rows.Count = 1;
            this.m_c1FlexGrid_RightTree_CH2.Rows.DefaultSize = 18;
            this.m_c1FlexGrid_RightTree_CH2.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.m_c1FlexGrid_RightTree_CH2.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.m_c1FlexGrid_RightTree_CH2.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_c1FlexGrid_RightTree_CH2.Size = new System.Drawing.Size(390, 306);
            this.m_c1FlexGrid_RightTree_CH2.StyleInfo = resources.GetString("m_c1FlexGrid_RightTree_CH2.StyleInfo");
            this.m_c1FlexGrid_RightTree_CH2.TabIndex = 2;
            this.m_c1FlexGrid_RightTree_CH2.Tree.Column = 0;
            this.m_c1FlexGrid_RightTree_CH2.Tree.LineColor = System.Drawing.Color.DarkBlue;
            this.m_c1FlexGrid_RightTree_CH2.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.m_c1FlexGrid_RightTree_CH2.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_RightTree_CH2_CellChecked);
            this.m_c1FlexGrid_RightTree_CH2.DoubleClick += new System.EventHandler(this.m_c1FlexGrid_RightTree_CH2_DoubleClick);
            // 
            // m_c1FlexGrid_LeftTree_CH2
            // 
            this.m_c1FlexGrid_LeftTree_CH2.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_c1FlexGrid_LeftTree_CH2.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.m_c1FlexGrid_LeftTree_CH2.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_c1FlexGrid_LeftTree_CH2.ColumnInfo = resources.GetString("m_c1FlexGrid_LeftTree_CH2.ColumnInfo");
            this.m_c1FlexGrid_LeftTree_CH2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_c1FlexGrid_LeftTree_CH2.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit) | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.m_c1FlexGrid_LeftTree_CH2.ExtendLastCol = true;
            this.m_c1FlexGrid_LeftTree_CH2.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_c1FlexGrid_LeftTree_CH2.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.m_c1FlexGrid_LeftTree_CH2.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_c1FlexGrid_LeftTree_CH2.Location = new System.Drawing.Point(2, 3);
            this.m_c1FlexGrid_LeftTree_CH2.Name = "m_c1FlexGrid_LeftTree_CH2";
            this.m_c1FlexGrid_LeftTree_CH2.Rows.Count = 1;
            this.m_c1FlexGrid_LeftTree_CH2.Rows.DefaultSize = 18;
            this.m_c1FlexGrid_LeftTree_CH2.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.m_c1FlexGrid_LeftTree_CH2.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.m_c1FlexGrid_LeftTree_CH2.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_c1FlexGrid_LeftTree_CH2.Size = new System.Drawing.Size(390, 306);
            this.m_c1FlexGrid_LeftTree_CH2.StyleInfo = resources.GetString("m_c1FlexGrid_LeftTree_CH2.StyleInfo");
            this.m_c1FlexGrid_LeftTree_CH2.TabIndex = 0;
            this.m_c1FlexGrid_LeftTree_CH2.Tree.Column = 0;
            this.m_c1FlexGrid_LeftTree_CH2.Tree.LineColor = System.Drawing.Color.DarkBlue;
            this.m_c1FlexGrid_LeftTree_CH2.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.m_c1FlexGrid_LeftTree_CH2.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_LeftTree_CH2_CellChecked);
            this.m_c1FlexGrid_LeftTree_CH2.DoubleClick += new System.EventHandler(this.m_c1FlexGrid_LeftTree_CH2_DoubleClick);
            // 
            // m_button_Add_CH2
            // 
            this.m_button_Add_CH2.BackColor = System.Drawing.SystemColors.Window;
            this.m_button_Add_CH2.Image = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.Impl.Properties.Resources.Right;
            this.m_button_Add_CH2.Location = new System.Drawing.Point(398, 87);
            this.m_button_Add_CH2.Name = "m_button_Add_CH2";
            this.m_button_Add_CH2.Size = new System.Drawing.Size(33, 33);
            this.m_button_Add_CH2.TabIndex = 1;
            this.m_button_Add_CH2.UseVisualStyleBackColor = false;
            this.m_button_Add_CH2.Click += new System.EventHandler(this.m_button_Add_CH2_Click);
            // 
            // m_button_Delete_CH2
            // 
            this.m_button_Delete_CH2.BackColor = System.Drawing.SystemColors.Window;
            this.m_button_Delete_CH2.Image = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.Impl.Properties.Resources.Left;
            this.m_button_Delete_CH2.Location = new System.Drawing.Point(398, 196);
            this.m_button_Delete_CH2.Name = "m_button_Delete_CH2";
            this.m_button_Delete_CH2.Size = new System.Drawing.Size(33, 33);
            this.m_button_Delete_CH2.TabIndex = 3;
            this.m_button_Delete_CH2.UseVisualStyleBackColor = false;
            this.m_button_Delete_CH2.Click += new System.EventHandler(this.m_button_Delete_CH2_Click);
            // 
            // m_panel_CH3
            // 
            this.m_panel_CH3.Controls.Add(this.m_c1FlexGrid_RightTree_CH3);
            this.m_panel_CH3.Controls.Add(this.m_c1FlexGrid_LeftTree_CH3);
            this.m_panel_CH3.Controls.Add(this.m_button_Add_CH3);
            this.m_panel_CH3.Controls.Add(this.m_button_Delete_CH3);
            this.m_panel_CH3.Location = new System.Drawing.Point(176, 12);
            this.m_panel_CH3.Name = "m_panel_CH3";
            this.m_panel_CH3.Size = new System.Drawing.Size(829, 312);
            this.m_panel_CH3.TabIndex = 6;
            // 
            // m_c1FlexGrid_RightTree_CH3
            // 
            this.m_c1FlexGrid_RightTree_CH3.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_c1FlexGrid_RightTree_CH3.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.m_c1FlexGrid_RightTree_CH3.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_c1FlexGrid_RightTree_CH3.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:300;Caption:\"画面表示\";}\t1{Width:40;Caption:\"チェック\";Style:\"BackColor:Window;\";}\t2{Width:40;Caption:\"R/W\";}\t";
            this.m_c1FlexGrid_RightTree_CH3.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_c1FlexGrid_RightTree_CH3.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit) | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.m_c1FlexGrid_RightTree_CH3.ExtendLastCol = true;
            this.m_c1FlexGrid_RightTree_CH3.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_c1FlexGrid_RightTree_CH3.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.m_c1FlexGrid_RightTree_CH3.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_c1FlexGrid_RightTree_CH3.Location = new System.Drawing.Point(435, 3);
            this.m_c1FlexGrid_RightTree_CH3.Name = "m_c1FlexGrid_RightTree_CH3";
            this.m_c1FlexGrid_RightTree_CH3.Rows.Count = 1;
            this.m_c1FlexGrid_RightTree_CH3.Rows.DefaultSize = 18;
            this.m_c1FlexGrid_RightTree_CH3.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.m_c1FlexGrid_RightTree_CH3.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.m_c1FlexGrid_RightTree_CH3.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_c1FlexGrid_RightTree_CH3.Size = new System.Drawing.Size(390, 306);
            this.m_c1FlexGrid_RightTree_CH3.StyleInfo = resources.GetString("m_c1FlexGrid_RightTree_CH3.StyleInfo");
            this.m_c1FlexGrid_RightTree_CH3.TabIndex = 2;
            this.m_c1FlexGrid_RightTree_CH3.Tree.Column = 0;
            this.m_c1FlexGrid_RightTree_CH3.Tree.LineColor = System.Drawing.Color.DarkBlue;
            this.m_c1FlexGrid_RightTree_CH3.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.m_c1FlexGrid_RightTree_CH3.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_RightTree_CH3_CellChecked);
            this.m_c1FlexGrid_RightTree_CH3.DoubleClick += new System.EventHandler(this.m_c1FlexGrid_RightTree_CH3_DoubleClick);
            // 
            // m_c1FlexGrid_LeftTree_CH3
            // 
            this.m_c1FlexGrid_LeftTree_CH3.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_c1FlexGrid_LeftTree_CH3.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.m_c1FlexGrid_LeftTree_CH3.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_c1FlexGrid_LeftTree_CH3.ColumnInfo = resources.GetString("m_c1FlexGrid_LeftTree_CH3.ColumnInfo");
            this.m_c1FlexGrid_LeftTree_CH3.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_c1FlexGrid_LeftTree_CH3.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit) | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.m_c1FlexGrid_LeftTree_CH3.ExtendLastCol = true;
            this.m_c1FlexGrid_LeftTree_CH3.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_c1FlexGrid_LeftTree_CH3.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.m_c1FlexGrid_LeftTree_CH3.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_c1FlexGrid_LeftTree_CH3.Location = new System.Drawing.Point(2, 3);
            this.m_c1FlexGrid_LeftTree_CH3.Name = "m_c1FlexGrid_LeftTree_CH3";
            this.m_c1FlexGrid_LeftTree_CH3.Rows.Count = 1;
            this.m_c1FlexGrid_LeftTree_CH3.Rows.DefaultSize = 18;
            this.m_c1FlexGrid_LeftTree_CH3.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.m_c1FlexGrid_LeftTree_CH3.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.m_c1FlexGrid_LeftTree_CH3.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_c1FlexGrid_LeftTree_CH3.Size = new System.Drawing.Size(390, 306);
            this.m_c1FlexGrid_LeftTree_CH3.StyleInfo = resources.GetString("m_c1FlexGrid_LeftTree_CH3.StyleInfo");
            this.m_c1FlexGrid_LeftTree_CH3.TabIndex = 0;
            this.m_c1FlexGrid_LeftTree_CH3.Tree.Column = 0;
            this.m_c1FlexGrid_LeftTree_CH3.Tree.LineColor = System.Drawing.Color.DarkBlue;
            this.m_c1FlexGrid_LeftTree_CH3.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.m_c1FlexGrid_LeftTree_CH3.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_LeftTree_CH3_CellChecked);
            this.m_c1FlexGrid_LeftTree_CH3.DoubleClick += new System.EventHandler(this.m_c1FlexGrid_LeftTree_CH3_DoubleClick);
            // 
            // m_button_Add_CH3
            // 
            this.m_button_Add_CH3.BackColor = System.Drawing.SystemColors.Window;
            this.m_button_Add_CH3.Image = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.Impl.Properties.Resources.Right;
            this.m_button_Add_CH3.Location = new System.Drawing.Point(398, 87);
            this.m_button_Add_CH3.Name = "m_button_Add_CH3";
            this.m_button_Add_CH3.Size = new System.Drawing.Size(33, 33);
            this.m_button_Add_CH3.TabIndex = 1;
            this.m_button_Add_CH3.UseVisualStyleBackColor = false;
            this.m_button_Add_CH3.Click += new System.EventHandler(this.m_button_Add_CH3_Click);
            // 
            // m_button_Delete_CH3
            // 
            this.m_button_Delete_CH3.BackColor = System.Drawing.SystemColors.Window;
            this.m_button_Delete_CH3.Image = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.Impl.Properties.Resources.Left;
            this.m_button_Delete_CH3.Location = new System.Drawing.Point(398, 196);
            this.m_button_Delete_CH3.Name = "m_button_Delete_CH3";
            this.m_button_Delete_CH3.Size = new System.Drawing.Size(33, 33);
            this.m_button_Delete_CH3.TabIndex = 3;
            this.m_button_Delete_CH3.UseVisualStyleBackColor = false;
            this.m_button_Delete_CH3.Click += new System.EventHandler(this.m_button_Delete_CH3_Click);
            // 
            // m_panel_CH4
            // 
            this.m_panel_CH4.Controls.Add(this.m_c1FlexGrid_RightTree_CH4);
            this.m_panel_CH4.Controls.Add(this.m_c1FlexGrid_LeftTree_CH4);
            this.m_panel_CH4.Controls.Add(this.m_button_Add_CH4);
            this.m_panel_CH4.Controls.Add(this.m_button_Delete_CH4);
            this.m_panel_CH4.Location = new System.Drawing.Point(176, 12);
            this.m_panel_CH4.Name = "m_panel_CH4";
            this.m_panel_CH4.Size = new System.Drawing.Size(829, 312);
            this.m_panel_CH4.TabIndex = 6;
            // 
            // m_c1FlexGrid_RightTree_CH4
            // 
            this.m_c1FlexGrid_RightTree_CH4.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_c1FlexGrid_RightTree_CH4.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.m_c1FlexGrid_RightTree_CH4.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_c1FlexGrid_RightTree_CH4.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:300;Caption:\"画面表示\";}\t1{Width:40;Caption:\"チェック\";Style:\"BackColor:Window;\";}\t2{Width:40;Caption:\"R/W\";}\t";
            this.m_c1FlexGrid_RightTree_CH4.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_c1FlexGrid_RightTree_CH4.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit) | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.m_c1FlexGrid_RightTree_CH4.ExtendLastCol = true;
            this.m_c1FlexGrid_RightTree_CH4.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_c1FlexGrid_RightTree_CH4.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.m_c1FlexGrid_RightTree_CH4.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_c1FlexGrid_RightTree_CH4.Location = new System.Drawing.Point(435, 3);
            this.m_c1FlexGrid_RightTree_CH4.Name = "m_c1FlexGrid_RightTree_CH4";
            this.m_c1FlexGrid_RightTree_CH4.Rows.Count = 1;
            this.m_c1FlexGrid_RightTree_CH4.Rows.DefaultSize = 18;
            this.m_c1FlexGrid_RightTree_CH4.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.m_c1FlexGrid_RightTree_CH4.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.m_c1FlexGrid_RightTree_CH4.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_c1FlexGrid_RightTree_CH4.Size = new System.Drawing.Size(390, 306);
            this.m_c1FlexGrid_RightTree_CH4.StyleInfo = resources.GetString("m_c1FlexGrid_RightTree_CH4.StyleInfo");
            this.m_c1FlexGrid_RightTree_CH4.TabIndex = 2;
            this.m_c1FlexGrid_RightTree_CH4.Tree.Column = 0;
            this.m_c1FlexGrid_RightTree_CH4.Tree.LineColor = System.Drawing.Color.DarkBlue;
            this.m_c1FlexGrid_RightTree_CH4.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.m_c1FlexGrid_RightTree_CH4.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_RightTree_CH4_CellChecked);
            this.m_c1FlexGrid_RightTree_CH4.DoubleClick += new System.EventHandler(this.m_c1FlexGrid_RightTree_CH4_DoubleClick);
            // 
            // m_c1FlexGrid_LeftTree_CH4
            // 
            this.m_c1FlexGrid_LeftTree_CH4.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_c1FlexGrid_LeftTree_CH4.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.m_c1FlexGrid_LeftTree_CH4.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_c1FlexGrid_LeftTree_CH4.ColumnInfo = resources.GetString("m_c1FlexGrid_LeftTree_CH4.ColumnInfo");
            this.m_c1FlexGrid_LeftTree_CH4.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_c1FlexGrid_LeftTree_CH4.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit) | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.m_c1FlexGrid_LeftTree_CH4.ExtendLastCol = true;
            this.m_c1FlexGrid_LeftTree_CH4.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_c1FlexGrid_LeftTree_CH4.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.m_c1FlexGrid_LeftTree_CH4.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_c1FlexGrid_LeftTree_CH4.Location = new System.Drawing.Point(2, 3);
            this.m_c1FlexGrid_LeftTree_CH4.Name = "m_c1FlexGrid_LeftTree_CH4";
            this.m_c1FlexGrid_LeftTree_CH4.Rows.Count = 1;
            this.m_c1FlexGrid_LeftTree_CH4.Rows.DefaultSize = 18;
            this.m_c1FlexGrid_LeftTree_CH4.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.m_c1FlexGrid_LeftTree_CH4.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.m_c1FlexGrid_LeftTree_CH4.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_c1FlexGrid_LeftTree_CH4.Size = new System.Drawing.Size(390, 306);
            this.m_c1FlexGrid_LeftTree_CH4.StyleInfo = resources.GetString("m_c1FlexGrid_LeftTree_CH4.StyleInfo");
            this.m_c1FlexGrid_LeftTree_CH4.TabIndex = 0;
            this.m_c1FlexGrid_LeftTree_CH4.Tree.Column = 0;
            this.m_c1FlexGrid_LeftTree_CH4.Tree.LineColor = System.Drawing.Color.DarkBlue;
            this.m_c1FlexGrid_LeftTree_CH4.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.m_c1FlexGrid_LeftTree_CH4.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_c1FlexGrid_LeftTree_CH4_CellChecked);
            this.m_c1FlexGrid_LeftTree_CH4.DoubleClick += new System.EventHandler(this.m_c1FlexGrid_LeftTree_CH4_DoubleClick);
            // 
            // m_button_Add_CH4
            // 
            this.m_button_Add_CH4.BackColor = System.Drawing.SystemColors.Window;
            this.m_button_Add_CH4.Image = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.Impl.Properties.Resources.Right;
            this.m_button_Add_CH4.Location = new System.Drawing.Point(398, 87);
            this.m_button_Add_CH4.Name = "m_button_Add_CH4";
            this.m_button_Add_CH4.Size = new System.Drawing.Size(33, 33);
            this.m_button_Add_CH4.TabIndex = 1;
            this.m_button_Add_CH4.UseVisualStyleBackColor = false;
            this.m_button_Add_CH4.Click += new System.EventHandler(this.m_button_Add_CH4_Click);
            // 
            // m_button_Delete_CH4
            // 
            this.m_button_Delete_CH4.BackColor = System.Drawing.SystemColors.Window;
            this.m_button_Delete_CH4.Image = global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.Impl.Properties.Resources.Left;
            this.m_button_Delete_CH4.Location = new System.Drawing.Point(398, 196);
            this.m_button_Delete_CH4.Name = "m_button_Delete_CH4";
            this.m_button_Delete_CH4.Size = new System.Drawing.Size(33, 33);
            this.m_button_Delete_CH4.TabIndex = 3;
            this.m_button_Delete_CH4.UseVisualStyleBackColor = false;
            this.m_button_Delete_CH4.Click += new System.EventHandler(this.m_button_Delete_CH4_Click);
            // 
            // MonRegistDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_button_Cancel;
            this.ClientSize = new System.Drawing.Size(1028, 361);
            this.Controls.Add(this.m_panel_CH4);
            this.Controls.Add(this.m_panel_CH3);
            this.Controls.Add(this.m_panel_CH2);
            this.Controls.Add(this.m_Param_treeView);
            this.Controls.Add(this.m_button_Cancel);
            this.Controls.Add(this.m_button_OK);
            this.Controls.Add(this.m_panel_CH1);
            this.Controls.Add(this.m_panel_Common);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MonRegistDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "モニタ登録";
            this.Load += new System.EventHandler(this.MonRegistDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_LeftTree_CH1)).EndInit();
            this.m_panel_CH1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_RightTree_CH1)).EndInit();
            this.m_panel_Common.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_RightTree_Common)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_LeftTree_Common)).EndInit();
            this.m_panel_CH2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_RightTree_CH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_LeftTree_CH2)).EndInit();
            this.m_panel_CH3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_RightTree_CH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_LeftTree_CH3)).EndInit();
            this.m_panel_CH4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_RightTree_CH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_c1FlexGrid_LeftTree_CH4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_panel_CH1;
        private System.Windows.Forms.Button m_button_Add_CH1;
        private System.Windows.Forms.Button m_button_OK;
        private System.Windows.Forms.Button m_button_Delete_CH1;
        private System.Windows.Forms.Button m_button_Cancel;
        private System.Windows.Forms.TreeView m_Param_treeView;
        private System.Windows.Forms.Panel m_panel_Common;
        private System.Windows.Forms.Button m_button_Add_Common;
        private System.Windows.Forms.Button m_button_Delete_Common;
        private System.Windows.Forms.Panel m_panel_CH2;
        private System.Windows.Forms.Button m_button_Add_CH2;
        private System.Windows.Forms.Button m_button_Delete_CH2;
        private System.Windows.Forms.Panel m_panel_CH3;
        private System.Windows.Forms.Panel m_panel_CH4;
        private System.Windows.Forms.Button m_button_Add_CH4;
        private System.Windows.Forms.Button m_button_Delete_CH4;
        private System.Windows.Forms.Button m_button_Add_CH3;
        private System.Windows.Forms.Button m_button_Delete_CH3;
        private C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_RightTree_Common;
        private C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_RightTree_CH1;
        private C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_RightTree_CH2;
        private C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_RightTree_CH3;
        private C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_RightTree_CH4;
        private C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_LeftTree_Common;
        private C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_LeftTree_CH1;
        private C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_LeftTree_CH2;
        private C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_LeftTree_CH3;
        private C1.Win.C1FlexGrid.C1FlexGrid m_c1FlexGrid_LeftTree_CH4;
    }
}
