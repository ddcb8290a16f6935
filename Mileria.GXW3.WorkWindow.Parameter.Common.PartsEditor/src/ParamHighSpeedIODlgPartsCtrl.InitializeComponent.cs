/*
 * Lays out the control: a fixed 54-pixel top strip of caption and combo-box pairs plus a
 * simple-setting button, above a grid that fills the rest and shares an undo, redo, cut, copy and
 * paste menu. Menu icons are attached after layout resumes, from an image list.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class ParamHighSpeedIODlgPartsCtrl : ChannelParameterControl
    {
        /// <summary>一時保存：制御対象（外部）の情報 及び 選択中の項目</summary>
        private struct ST_CONTROL_INFO
        {
            public uint dwItemID_OppConOld;      // 制御対象（外部）の“高速IO-制御対象（外部）”
            public string szSelectBetTimeColOld; // 選択中の“高速IO-出力部ビット位置”
            public string szSelectControlWayOld; // 選択中の“高速IO-出力信号制御方式”

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ST_CONTROL_INFO(uint dwNodeID, string szBetTimeCol, string szControlway)
            {
                this.dwItemID_OppConOld = dwNodeID;
                this.szSelectBetTimeColOld = szBetTimeCol;
                this.szSelectControlWayOld = szControlway;
            }

            /// <summary>
            /// 保持している情報をクリアする。
            /// </summary>
            public void Clear()
            {
                this.dwItemID_OppConOld = 0;
                this.szSelectBetTimeColOld = "";
                this.szSelectControlWayOld = "";
            }
        }

        #region public override void InitializeComponent()
        /// <summary>
        /// Captions, combo boxes and the simple-setting button all start hidden, so other code must
        /// show them before they appear.
        /// </summary>
        public override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelParameterControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            this.ItemBar_PosCtrl = new System.Windows.Forms.TextBox();
            this.Title_TableData = new System.Windows.Forms.Label();
            this.Title_TableDataComment = new System.Windows.Forms.Label();
            this.CmbTableData = new System.Windows.Forms.ComboBox();
            this.Title_CountCH = new System.Windows.Forms.Label();
            this.CmbCountCH = new System.Windows.Forms.ComboBox();
            this.Title_OutputData = new System.Windows.Forms.Label();
            this.CmbOutputData = new System.Windows.Forms.ComboBox();
            this.Title_PointNum = new System.Windows.Forms.Label();
            this.CmbPointNum = new System.Windows.Forms.ComboBox();
            this.Title_DeviceInitialize = new System.Windows.Forms.Label();
            this.CmbDeviceInitialize = new System.Windows.Forms.ComboBox();
            this.Title_DeviceInitializeComment = new System.Windows.Forms.Label();
            this.ItemPanel = new System.Windows.Forms.Panel();
            this.FlexGrid_PosCtrl = new System.Windows.Forms.TextBox();
            this.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.btnCut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnHSCounterSimpleSettiing = new System.Windows.Forms.Button();
            this.Comment_HSCounterSimpleSettiing = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.ItemBar_PosCtrl.SuspendLayout();
            this.ItemPanel.SuspendLayout();
            this.ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(2, 2);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.IsSplitterFixed = true;

            // 項目欄を PartsEditor上部に表示する。
            this.splitContainer.Panel1.Controls.Add(this.ItemBar_PosCtrl);
            // 設定項目を PartsEditor下部に表示する。
            this.splitContainer.Panel2.Controls.Add(this.FlexGrid_PosCtrl);
            this.splitContainer.Size = new System.Drawing.Size(1505, 1002);
            this.splitContainer.SplitterDistance = 54;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.TabStop = false;

            // 
            // FlexGrid
            //
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.ContextMenuStrip = this.ContextMenuStrip;
            this.FlexGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(0, 0);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = CounterBaseSetTotalRowForAdd;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(670, 256);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;
            this.FlexGrid.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_AfterResizeColumn);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.ParameterGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_CellButtonClick);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_SetupEditor);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.ParameterGrid_KeyPressEdit);
            this.FlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ParameterGrid_KeyUp);
            this.FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ParameterGrid_MouseUp);
            this.FlexGrid.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.ParameterGrid_BeforeMouseDown);

            // 
            // ContextMenuStrip
            // 
            this.ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnUndo,
                this.btnRedo,
                this.MenuSeparator,
                this.btnCut,
                this.btnCopy,
                this.btnPaste});
            this.ContextMenuStrip.Name = "contextMenuStrip1";
            this.ContextMenuStrip.Size = new System.Drawing.Size(66, 98);
            this.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.UpdateContextMenuItems);
            // 
            // btnCut
            // 
            this.btnCut.Name = "Cut";
            this.btnCut.Size = new System.Drawing.Size(65, 22);
            this.btnCut.Click += new System.EventHandler(this.Cut_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Name = "Copy";
            this.btnCopy.Size = new System.Drawing.Size(65, 22);
            this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Name = "Paste";
            this.btnPaste.Size = new System.Drawing.Size(65, 22);
            this.btnPaste.Click += new System.EventHandler(this.Paste_Click);
            //
            // MenuSeparator
            //
            this.MenuSeparator.Name = "toolStripSeparator1";
            this.MenuSeparator.Size = new System.Drawing.Size(62, 6);
            //
            // btnUndo
            //
            this.btnUndo.Name = "Undo";
            this.btnUndo.Size = new System.Drawing.Size(65, 22);
            this.btnUndo.Click += new System.EventHandler(this.Undo_Click);
            //
            // btnRedo
            //
            this.btnRedo.Name = "Redo";
            this.btnRedo.Size = new System.Drawing.Size(65, 22);
            this.btnRedo.Click += new System.EventHandler(this.Redo_Click);

            // FlexGridTopBar.
            this.ItemBar_PosCtrl.Controls.Add(this.ItemPanel);
            this.ItemBar_PosCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            this.ItemBar_PosCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemBar_PosCtrl.Location = new System.Drawing.Point(0, 0);
            this.ItemBar_PosCtrl.Multiline = true;
            this.ItemBar_PosCtrl.Name = "ItemBar_PosCtrl";
            this.ItemBar_PosCtrl.ReadOnly = true;
            this.ItemBar_PosCtrl.Size = new System.Drawing.Size(1505, 54);
            this.ItemBar_PosCtrl.TabIndex = 2;
            this.ItemBar_PosCtrl.TabStop = false;

            // 項目表示 Panel
            this.ItemPanel.Controls.Add(this.Title_TableData);
            this.ItemPanel.Controls.Add(this.Title_TableDataComment);
            this.ItemPanel.Controls.Add(this.CmbTableData);
            this.ItemPanel.Controls.Add(this.Title_CountCH);
            this.ItemPanel.Controls.Add(this.CmbCountCH);
            this.ItemPanel.Controls.Add(this.Title_OutputData);
            this.ItemPanel.Controls.Add(this.CmbOutputData);
            this.ItemPanel.Controls.Add(this.Title_PointNum);
            this.ItemPanel.Controls.Add(this.CmbPointNum);
            this.ItemPanel.Controls.Add(this.Title_DeviceInitialize);
            this.ItemPanel.Controls.Add(this.CmbDeviceInitialize);
            this.ItemPanel.Controls.Add(this.Title_DeviceInitializeComment);
            this.ItemPanel.Controls.Add(this.BtnHSCounterSimpleSettiing);
            this.ItemPanel.Controls.Add(this.Comment_HSCounterSimpleSettiing);

            this.ItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemPanel.Location = new System.Drawing.Point(0, 0);
            this.ItemPanel.Name = "ItemPanel";
            this.ItemPanel.TabIndex = 3;
            this.ItemPanel.TabStop = false;

            //テーブル選択
            this.Title_TableData.Location = new System.Drawing.Point(4, 2);
            this.Title_TableData.Margin = new System.Windows.Forms.Padding(3);
            this.Title_TableData.Name = "Title_TableData";
            this.Title_TableData.Size = new System.Drawing.Size(76, 23);
            this.Title_TableData.TabIndex = 6;
            this.Title_TableData.Text = "";
            this.Title_TableData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Title_TableData.Visible = false;
            //テーブル選択設定値表示
            this.Title_TableDataComment.Location = new System.Drawing.Point(320, 2);
            this.Title_TableDataComment.Margin = new System.Windows.Forms.Padding(3);
            this.Title_TableDataComment.Name = "Title_TableDataComment";
            this.Title_TableDataComment.Size = new System.Drawing.Size(190, 23);
            this.Title_TableDataComment.TabIndex = 6;
            this.Title_TableDataComment.Text = "";
            this.Title_TableDataComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Title_TableDataComment.Visible = false;

            this.CmbTableData.Location = new System.Drawing.Point(86, 3);
            this.CmbTableData.Name = "CmbTableData";
            this.CmbTableData.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbTableData.Size = new System.Drawing.Size(230, 20);
            this.CmbTableData.TabIndex = 6;
            this.CmbTableData.Visible = false;
            // イベント登録
            this.CmbTableData.SelectedValueChanged += new EventHandler(OnTableDataSelectedValueChanged);
            this.CmbTableData.Enter += new EventHandler(ComboItem_FocusEnter);

            //信号選択
            this.Title_CountCH.Location = new System.Drawing.Point(392, 2);
            this.Title_CountCH.Margin = new System.Windows.Forms.Padding(3);
            this.Title_CountCH.Name = "Title_CountCH";
            this.Title_CountCH.Size = new System.Drawing.Size(60, 23);
            this.Title_CountCH.TabIndex = 7;
            this.Title_CountCH.Text = "";
            this.Title_CountCH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Title_CountCH.Visible = false;

            this.CmbCountCH.Location = new System.Drawing.Point(459, 3);
            this.CmbCountCH.Name = "CmbCountCH";
            this.CmbCountCH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbCountCH.Size = new System.Drawing.Size(80, 20);
            this.CmbCountCH.TabIndex = 6;
            this.CmbCountCH.Visible = false;
            // イベント登録
            this.CmbCountCH.SelectedValueChanged += new EventHandler(OnCountCHSelectedValueChanged);
            this.CmbCountCH.Enter += new EventHandler(ComboItem_FocusEnter);

            //テーブル出力選択
            this.Title_OutputData.Location = new System.Drawing.Point(3, 26);
            this.Title_OutputData.Margin = new System.Windows.Forms.Padding(3);
            this.Title_OutputData.Name = "Title_OutputData";
            this.Title_OutputData.Size = new System.Drawing.Size(83, 23);
            this.Title_OutputData.TabIndex = 6;
            this.Title_OutputData.Text = "";
            this.Title_OutputData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Title_OutputData.Visible = false;

            this.CmbOutputData.Location = new System.Drawing.Point(86, 27);
            this.CmbOutputData.Name = "CmbOutputData";
            this.CmbOutputData.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbOutputData.Size = new System.Drawing.Size(230, 20);
            this.CmbOutputData.TabIndex = 6;
            this.CmbOutputData.Visible = false;
            // イベント登録
            this.CmbOutputData.SelectedValueChanged += new EventHandler(OnOutputDataSelectedValueChanged);
            this.CmbOutputData.Enter += new EventHandler(ComboItem_FocusEnter);

            //プリセットデータ初回出力モード
            this.Title_DeviceInitialize.Location = new System.Drawing.Point(3, 26);
            this.Title_DeviceInitialize.Margin = new System.Windows.Forms.Padding(3);
            this.Title_DeviceInitialize.Name = "Title_DeviceInitialize";
            this.Title_DeviceInitialize.Size = new System.Drawing.Size(82, 23);
            this.Title_DeviceInitialize.TabIndex = 6;
            this.Title_DeviceInitialize.Text = "";
            this.Title_DeviceInitialize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Title_DeviceInitialize.Visible = false;
            //初回出力モード
            this.CmbDeviceInitialize.Location = new System.Drawing.Point(86, 26);
            this.CmbDeviceInitialize.Name = "CmbDeviceInitialize";
            this.CmbDeviceInitialize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbDeviceInitialize.Size = new System.Drawing.Size(230, 20);
            this.CmbDeviceInitialize.TabIndex = 6;
            this.CmbDeviceInitialize.Visible = false;
            // イベント登録
            this.CmbDeviceInitialize.SelectedValueChanged += new EventHandler(OnDeviceInitSelectedValueChanged);
            this.CmbDeviceInitialize.Enter += new EventHandler(ComboItem_FocusEnter);

            //プリセットデータ初回出力モードの補足説明
            //→切り替えに共用する
            this.Title_DeviceInitializeComment.Location = new System.Drawing.Point(320, 27);
            this.Title_DeviceInitializeComment.Margin = new System.Windows.Forms.Padding(3);
            this.Title_DeviceInitializeComment.Name = "Title_TableDataComment";
            this.Title_DeviceInitializeComment.Size = new System.Drawing.Size(470, 23);
            this.Title_DeviceInitializeComment.TabIndex = 6;
            this.Title_DeviceInitializeComment.Text = "";
            this.Title_DeviceInitializeComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Title_DeviceInitializeComment.Visible = false;
            this.Title_DeviceInitializeComment.AutoSize = true;

            //出力信号数
            this.Title_PointNum.Location = new System.Drawing.Point(392, 26);
            this.Title_PointNum.Margin = new System.Windows.Forms.Padding(3);
            this.Title_PointNum.Name = "Title_PointNum";
            this.Title_PointNum.Size = new System.Drawing.Size(60, 23);
            this.Title_PointNum.TabIndex = 6;
            this.Title_PointNum.Text = "";
            this.Title_PointNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Title_PointNum.Visible = false;

            this.CmbPointNum.Location = new System.Drawing.Point(459, 27);
            this.CmbPointNum.Name = "CmbPointNum";
            this.CmbPointNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbPointNum.Size = new System.Drawing.Size(80, 20);
            this.CmbPointNum.TabIndex = 6;
            this.CmbPointNum.Visible = false;
            // イベント登録
            this.CmbPointNum.SelectedValueChanged += new EventHandler(OnPointNumSelectedValueChanged);
            this.CmbPointNum.Enter += new EventHandler(ComboItem_FocusEnter);

            // 
            // 設定値 編集領域 (FlexGrid を子として追加)
            // 
            this.FlexGrid_PosCtrl.Controls.Add(this.FlexGrid);
            this.FlexGrid_PosCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid_PosCtrl.Location = new System.Drawing.Point(0, 0);
            this.FlexGrid_PosCtrl.Multiline = true;
            this.FlexGrid_PosCtrl.Name = "FlexGrid_PosCtrl";
            this.FlexGrid_PosCtrl.Size = new System.Drawing.Size(1505, 946);
            this.FlexGrid_PosCtrl.TabIndex = 0;

            // 
            // 高速IO簡易設定ボタン
            //
            this.BtnHSCounterSimpleSettiing.Location = new System.Drawing.Point(10, RowNumSwitchingControl);
            this.BtnHSCounterSimpleSettiing.Name = "BtnHSCounterSimpleSettiing";
            this.BtnHSCounterSimpleSettiing.Size = new System.Drawing.Size(160, 30);
            this.BtnHSCounterSimpleSettiing.TabIndex = 6;
            this.BtnHSCounterSimpleSettiing.Visible = false;
            // イベント登録
            this.BtnHSCounterSimpleSettiing.MouseClick += new MouseEventHandler(this.BtnHSCounterSimpleSettiing_MouseClick);

            // SSCNETⅢ/H接続時の簡易設定ボタンの補足説明
            this.Comment_HSCounterSimpleSettiing.Location = new System.Drawing.Point(180, 6);
            this.Comment_HSCounterSimpleSettiing.Margin = new System.Windows.Forms.Padding(2);
            this.Comment_HSCounterSimpleSettiing.Name = "Comment_HSCounterSimpleSettiing";
            this.Comment_HSCounterSimpleSettiing.Size = new System.Drawing.Size(480, 45);
            this.Comment_HSCounterSimpleSettiing.TabIndex = 7;
            this.Comment_HSCounterSimpleSettiing.Text = "";
            this.Comment_HSCounterSimpleSettiing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Comment_HSCounterSimpleSettiing.Visible = false;

            // 
            // ParamHighSpeedIODialogPartsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.splitContainer);
            this.Name = "ParamHighSpeedIODialogPartsControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(1509, 1006);

            // ResumeLayoutはContolの追加等が全部終わったら行うばず。InitlializeComponent内で呼ばれている。
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ItemBar_PosCtrl.ResumeLayout(false);
            this.ItemPanel.ResumeLayout(false);
            this.ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

            // Editメニュー表示のコンテキストメニュー
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "Cut");
            this.imageList1.Images.SetKeyName(1, "Paste");
            this.imageList1.Images.SetKeyName(2, "Copy");
            this.imageList1.Images.SetKeyName(3, "Undo");
            this.imageList1.Images.SetKeyName(4, "Redo");

            this.btnCut.Image = imageList1.Images["Cut"];
            this.btnCopy.Image = imageList1.Images["Copy"];
            this.btnPaste.Image = imageList1.Images["Paste"];
            this.btnUndo.Image = imageList1.Images["Undo"];
            this.btnRedo.Image = imageList1.Images["Redo"];
        }
        #endregion

    }
}
