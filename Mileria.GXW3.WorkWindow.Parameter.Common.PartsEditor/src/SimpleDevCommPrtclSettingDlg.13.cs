/*
 * Builds the protocol settings dialog and declares the nested types its logic shares. The layout
 * is fixed: a top strip holds the totals labels and two buttons, and below it a horizontal split
 * puts the tree and protocol grid above, with the error list and the Check, batch, OK and Cancel
 * buttons beneath. Cancel carries DialogResult.Cancel, so when the form is shown modally it closes
 * without running OnOK. The column enums give positions in each grid row's item array.
 * ST_COPY_DATA carries copied rows and their counts from copy to paste, and ErrInfo pairs an
 * error's protocol, packet and element position with its error code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Controller.Settings.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        /// <summary>
        /// Sizes and positions are fixed pixels because AutoScaleMode is None. All grid, tree,
        /// button and form event handlers are attached here, so renaming a handler must be matched
        /// in this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleDevCommPrtclSettingDlg));
            this.dataGridViewProtocol = new System.Windows.Forms.DataGridView();
            this.button_AddProtocol = new System.Windows.Forms.Button();
            this.button_DeviceBatchSetting = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.LabelTotalDataAreaUseRateValue = new System.Windows.Forms.Label();
            this.LabelTotalDataAreaUseRate = new System.Windows.Forms.Label();
            this.LabelTotalPacketNumValue = new System.Windows.Forms.Label();
            this.LabelTotalPacketNum = new System.Windows.Forms.Label();
            this.LabelTotalProtocolNumValue = new System.Windows.Forms.Label();
            this.LabelTotalProtocolNum = new System.Windows.Forms.Label();
            this.SplitContainer1_Main = new System.Windows.Forms.SplitContainer();
            this.SplitContainer2_Protocol = new System.Windows.Forms.SplitContainer();
            this.SplitContainer3_Tree = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Expand = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Collapse = new System.Windows.Forms.ToolStripButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SplitContainer4_Err = new System.Windows.Forms.SplitContainer();
            this.dataGridViewErrorList = new System.Windows.Forms.DataGridView();
            this.button_Check = new System.Windows.Forms.Button();
            this.button_TreeViewFolding = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProtocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1_Main)).BeginInit();
            this.SplitContainer1_Main.Panel1.SuspendLayout();
            this.SplitContainer1_Main.Panel2.SuspendLayout();
            this.SplitContainer1_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer2_Protocol)).BeginInit();
            this.SplitContainer2_Protocol.Panel1.SuspendLayout();
            this.SplitContainer2_Protocol.Panel2.SuspendLayout();
            this.SplitContainer2_Protocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer3_Tree)).BeginInit();
            this.SplitContainer3_Tree.Panel1.SuspendLayout();
            this.SplitContainer3_Tree.Panel2.SuspendLayout();
            this.SplitContainer3_Tree.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer4_Err)).BeginInit();
            this.SplitContainer4_Err.Panel1.SuspendLayout();
            this.SplitContainer4_Err.Panel2.SuspendLayout();
            this.SplitContainer4_Err.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewErrorList)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewProtocol
            // 
            this.dataGridViewProtocol.AllowUserToAddRows = false;
            this.dataGridViewProtocol.AllowUserToResizeRows = false;
            this.dataGridViewProtocol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewProtocol.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewProtocol.MultiSelect = false;
            this.dataGridViewProtocol.Name = "dataGridViewProtocol";
            this.dataGridViewProtocol.RowHeadersVisible = false;
            this.dataGridViewProtocol.RowTemplate.Height = 21;
            this.dataGridViewProtocol.Size = new System.Drawing.Size(796, 544);
            this.dataGridViewProtocol.TabIndex = 0;
            this.dataGridViewProtocol.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnCellBeginEdit);
            this.dataGridViewProtocol.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnProtocolCellContentClick);
            this.dataGridViewProtocol.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.OnCellContextMenuStripNeeded);
            this.dataGridViewProtocol.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnProtocolCellDoubleClick);
            this.dataGridViewProtocol.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellEndEdit);
            this.dataGridViewProtocol.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnProtocolCellPainting);
            this.dataGridViewProtocol.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellValidated);
            this.dataGridViewProtocol.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.OnCellValidating);
            this.dataGridViewProtocol.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellValueChangedProtocol);
            this.dataGridViewProtocol.CurrentCellDirtyStateChanged += new System.EventHandler(this.OnCurrentCellDirtyStateChanged);
            this.dataGridViewProtocol.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.OnEditingControlShowing);
            this.dataGridViewProtocol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGridView_KeyDown);
            this.dataGridViewProtocol.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // button_AddProtocol
            // 
            this.button_AddProtocol.Location = new System.Drawing.Point(221, 9);
            this.button_AddProtocol.Name = "button_AddProtocol";
            this.button_AddProtocol.Size = new System.Drawing.Size(115, 31);
            this.button_AddProtocol.TabIndex = 7;
            this.button_AddProtocol.Text = "AddProtocol";
            this.button_AddProtocol.UseVisualStyleBackColor = true;
            this.button_AddProtocol.Click += new System.EventHandler(this.AddProtocolButton_Click);
            // 
            // button_DeviceBatchSetting
            // 
            this.button_DeviceBatchSetting.Location = new System.Drawing.Point(19, 36);
            this.button_DeviceBatchSetting.Name = "button_DeviceBatchSetting";
            this.button_DeviceBatchSetting.Size = new System.Drawing.Size(116, 45);
            this.button_DeviceBatchSetting.TabIndex = 2;
            this.button_DeviceBatchSetting.Text = "DeviceBatchSetting";
            this.button_DeviceBatchSetting.UseVisualStyleBackColor = true;
            this.button_DeviceBatchSetting.Click += new System.EventHandler(this.DeviceBatchSettingButton_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(19, 87);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(116, 33);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.OnOK);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(141, 87);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(116, 33);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // LabelTotalDataAreaUseRateValue
            // 
            this.LabelTotalDataAreaUseRateValue.AutoSize = true;
            this.LabelTotalDataAreaUseRateValue.Location = new System.Drawing.Point(958, 13);
            this.LabelTotalDataAreaUseRateValue.Name = "LabelTotalDataAreaUseRateValue";
            this.LabelTotalDataAreaUseRateValue.Size = new System.Drawing.Size(43, 12);
            this.LabelTotalDataAreaUseRateValue.TabIndex = 3;
            this.LabelTotalDataAreaUseRateValue.Text = "100.00%";
            this.LabelTotalDataAreaUseRateValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LabelTotalDataAreaUseRate
            // 
            this.LabelTotalDataAreaUseRate.Location = new System.Drawing.Point(804, 4);
            this.LabelTotalDataAreaUseRate.Name = "LabelTotalDataAreaUseRate";
            this.LabelTotalDataAreaUseRate.Size = new System.Drawing.Size(148, 31);
            this.LabelTotalDataAreaUseRate.TabIndex = 4;
            this.LabelTotalDataAreaUseRate.Text = "TotalDataAreaUseRate";
            this.LabelTotalDataAreaUseRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelTotalPacketNumValue
            // 
            this.LabelTotalPacketNumValue.AutoSize = true;
            this.LabelTotalPacketNumValue.Location = new System.Drawing.Point(742, 13);
            this.LabelTotalPacketNumValue.Name = "LabelTotalPacketNumValue";
            this.LabelTotalPacketNumValue.Size = new System.Drawing.Size(59, 12);
            this.LabelTotalPacketNumValue.TabIndex = 5;
            this.LabelTotalPacketNumValue.Text = "1536/1536";
            this.LabelTotalPacketNumValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LabelTotalPacketNum
            // 
            this.LabelTotalPacketNum.Location = new System.Drawing.Point(619, 4);
            this.LabelTotalPacketNum.Name = "LabelTotalPacketNum";
            this.LabelTotalPacketNum.Size = new System.Drawing.Size(117, 31);
            this.LabelTotalPacketNum.TabIndex = 6;
            this.LabelTotalPacketNum.Text = "TotalPacketNum";
            this.LabelTotalPacketNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelTotalProtocolNumValue
            // 
            this.LabelTotalProtocolNumValue.AutoSize = true;
            this.LabelTotalProtocolNumValue.Location = new System.Drawing.Point(570, 13);
            this.LabelTotalProtocolNumValue.Name = "LabelTotalProtocolNumValue";
            this.LabelTotalProtocolNumValue.Size = new System.Drawing.Size(47, 12);
            this.LabelTotalProtocolNumValue.TabIndex = 7;
            this.LabelTotalProtocolNumValue.Text = "512/512";
            this.LabelTotalProtocolNumValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LabelTotalProtocolNum
            // 
            this.LabelTotalProtocolNum.Location = new System.Drawing.Point(428, 4);
            this.LabelTotalProtocolNum.Name = "LabelTotalProtocolNum";
            this.LabelTotalProtocolNum.Size = new System.Drawing.Size(136, 31);
            this.LabelTotalProtocolNum.TabIndex = 8;
            this.LabelTotalProtocolNum.Text = "TotalProtocolNum";
            this.LabelTotalProtocolNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SplitContainer1_Main
            // 
            this.SplitContainer1_Main.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SplitContainer1_Main.Location = new System.Drawing.Point(0, 46);
            this.SplitContainer1_Main.Name = "SplitContainer1_Main";
            this.SplitContainer1_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SplitContainer1_Main.Panel1.Controls.Add(this.SplitContainer2_Protocol);
            this.SplitContainer1_Main.Panel2.Controls.Add(this.SplitContainer4_Err);
            this.SplitContainer1_Main.Size = new System.Drawing.Size(1011, 683);
            this.SplitContainer1_Main.SplitterDistance = 546;
            this.SplitContainer1_Main.TabIndex = 9;
            this.SplitContainer1_Main.TabStop = false;
            this.SplitContainer1_Main.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.OnSplitterMovedSplitContainer1Main);
            // 
            // SplitContainer2_Protocol
            // 
            this.SplitContainer2_Protocol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SplitContainer2_Protocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer2_Protocol.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainer2_Protocol.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer2_Protocol.Name = "SplitContainer2_Protocol";
            this.SplitContainer2_Protocol.Panel1.Controls.Add(this.SplitContainer3_Tree);
            this.SplitContainer2_Protocol.Panel2.Controls.Add(this.dataGridViewProtocol);
            this.SplitContainer2_Protocol.Size = new System.Drawing.Size(1011, 546);
            this.SplitContainer2_Protocol.SplitterDistance = 209;
            this.SplitContainer2_Protocol.TabIndex = 10;
            this.SplitContainer2_Protocol.TabStop = false;
            // 
            // SplitContainer3_Tree
            // 
            this.SplitContainer3_Tree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SplitContainer3_Tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer3_Tree.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainer3_Tree.IsSplitterFixed = true;
            this.SplitContainer3_Tree.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer3_Tree.Name = "SplitContainer3_Tree";
            this.SplitContainer3_Tree.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SplitContainer3_Tree.Panel1.Controls.Add(this.toolStrip1);
            this.SplitContainer3_Tree.Panel2.Controls.Add(this.treeView1);
            this.SplitContainer3_Tree.Size = new System.Drawing.Size(209, 546);
            this.SplitContainer3_Tree.SplitterDistance = 31;
            this.SplitContainer3_Tree.TabIndex = 11;
            this.SplitContainer3_Tree.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Expand,
            this.toolStripButton_Collapse});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(207, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_Expand
            // 
            this.toolStripButton_Expand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Expand.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Expand.Image")));
            this.toolStripButton_Expand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Expand.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.toolStripButton_Expand.Name = "toolStripButton_Expand";
            this.toolStripButton_Expand.Size = new System.Drawing.Size(23, 24);
            this.toolStripButton_Expand.Text = "toolStripButton1";
            this.toolStripButton_Expand.Click += new System.EventHandler(this.toolStripExpand_Click);
            // 
            // toolStripButton_Collapse
            // 
            this.toolStripButton_Collapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Collapse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Collapse.Image")));
            this.toolStripButton_Collapse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Collapse.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.toolStripButton_Collapse.Name = "toolStripButton_Collapse";
            this.toolStripButton_Collapse.Size = new System.Drawing.Size(23, 24);
            this.toolStripButton_Collapse.Text = "toolStripButton1";
            this.toolStripButton_Collapse.Click += new System.EventHandler(this.toolStripCollapse_Click);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(207, 509);
            this.treeView1.TabIndex = 8;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeNodeAfterSelect);
            // 
            // SplitContainer4_Err
            // 
            this.SplitContainer4_Err.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer4_Err.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SplitContainer4_Err.IsSplitterFixed = true;
            this.SplitContainer4_Err.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer4_Err.Name = "SplitContainer4_Err";
            this.SplitContainer4_Err.Panel1.Controls.Add(this.dataGridViewErrorList);
            this.SplitContainer4_Err.Panel2.Controls.Add(this.button_Check);
            this.SplitContainer4_Err.Panel2.Controls.Add(this.button_DeviceBatchSetting);
            this.SplitContainer4_Err.Panel2.Controls.Add(this.button_Cancel);
            this.SplitContainer4_Err.Panel2.Controls.Add(this.button_OK);
            this.SplitContainer4_Err.Size = new System.Drawing.Size(1011, 133);
            this.SplitContainer4_Err.SplitterDistance = 735;
            this.SplitContainer4_Err.TabIndex = 12;
            this.SplitContainer4_Err.TabStop = false;
            // 
            // dataGridViewErrorList
            // 
            this.dataGridViewErrorList.AllowUserToAddRows = false;
            this.dataGridViewErrorList.AllowUserToDeleteRows = false;
            this.dataGridViewErrorList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewErrorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewErrorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewErrorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewErrorList.MultiSelect = false;
            this.dataGridViewErrorList.Name = "dataGridViewErrorList";
            this.dataGridViewErrorList.ReadOnly = true;
            this.dataGridViewErrorList.RowHeadersVisible = false;
            this.dataGridViewErrorList.RowTemplate.Height = 21;
            this.dataGridViewErrorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewErrorList.Size = new System.Drawing.Size(735, 133);
            this.dataGridViewErrorList.TabIndex = 1;
            this.dataGridViewErrorList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnErrListCellDoubleClick);
            this.dataGridViewErrorList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewErrorList_KeyDown);
            // 
            // button_Check
            // 
            this.button_Check.Location = new System.Drawing.Point(142, 36);
            this.button_Check.Name = "button_Check";
            this.button_Check.Size = new System.Drawing.Size(115, 45);
            this.button_Check.TabIndex = 3;
            this.button_Check.Text = "Check";
            this.button_Check.UseVisualStyleBackColor = true;
            this.button_Check.Click += new System.EventHandler(this.OnCheck);
            // 
            // button_TreeViewFolding
            // 
            this.button_TreeViewFolding.Location = new System.Drawing.Point(12, 9);
            this.button_TreeViewFolding.Name = "button_TreeViewFolding";
            this.button_TreeViewFolding.Size = new System.Drawing.Size(130, 31);
            this.button_TreeViewFolding.TabIndex = 6;
            this.button_TreeViewFolding.Text = "TreeViewFolding";
            this.button_TreeViewFolding.UseVisualStyleBackColor = true;
            this.button_TreeViewFolding.Click += new System.EventHandler(this.TreeViewFoldingButton_Click);
            // 
            // SimpleDevCommPrtclSettingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.button_TreeViewFolding);
            this.Controls.Add(this.button_AddProtocol);
            this.Controls.Add(this.LabelTotalProtocolNum);
            this.Controls.Add(this.LabelTotalProtocolNumValue);
            this.Controls.Add(this.LabelTotalPacketNum);
            this.Controls.Add(this.LabelTotalPacketNumValue);
            this.Controls.Add(this.LabelTotalDataAreaUseRate);
            this.Controls.Add(this.LabelTotalDataAreaUseRateValue);
            this.Controls.Add(this.SplitContainer1_Main);
            this.MinimizeBox = false;
            this.Name = "SimpleDevCommPrtclSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProtocolSetting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProtocol)).EndInit();
            this.SplitContainer1_Main.Panel1.ResumeLayout(false);
            this.SplitContainer1_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1_Main)).EndInit();
            this.SplitContainer1_Main.ResumeLayout(false);
            this.SplitContainer2_Protocol.Panel1.ResumeLayout(false);
            this.SplitContainer2_Protocol.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer2_Protocol)).EndInit();
            this.SplitContainer2_Protocol.ResumeLayout(false);
            this.SplitContainer3_Tree.Panel1.ResumeLayout(false);
            this.SplitContainer3_Tree.Panel1.PerformLayout();
            this.SplitContainer3_Tree.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer3_Tree)).EndInit();
            this.SplitContainer3_Tree.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.SplitContainer4_Err.Panel1.ResumeLayout(false);
            this.SplitContainer4_Err.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer4_Err)).EndInit();
            this.SplitContainer4_Err.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewErrorList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Column order is the index into each row's item array. ST_COPY_DATA.GetPacketType reads
        /// the packet type cell by casting PACKET_TYPE_INSTANCE to int, so reordering these entries
        /// changes which cell every such lookup reads.
        /// </summary>
        private enum DATA_GRID_VIEW_PROTOCOL_COL
        {
            /// <summary>
            /// Numbering starts at 0 and each member is one more than the last: DEVICE is 12, the
            /// three instance columns are 13, 14 and 15, and COL_MAX is 16.
            /// </summary>
            PROTOCOL_NO = 0,
            PROTOCOL_NAME,
            TRIGGER,
            INTERVAL,
            COMMUNICATION_TYPE,
            RECEIVE_COMPARISON_RESULT,
            COMMUNICATION_SET,
            SEND_RECEIVE,
            PACKET_NAME,
            ELEMENT_NO,
            FRAME_TYPE,
            ELEMENT_NAME,
            DEVICE,
            /// <summary>
            /// The last three columns hold object instances rather than display text.
            /// </summary>
            COMMUNICATION_SET_INSTANCE,
            PACKET_ELEMENT_INSTANCE,
            PACKET_TYPE_INSTANCE,
            /// <summary>
            /// COL_MAX names no column; at 16 it equals the number of entries before it.
            /// </summary>
            COL_MAX
        };

        /// <summary>
        /// Each member has an explicit code such as 0x10 or 0x41. Renumbering one changes the code
        /// it stands for, so keep these values as they are.
        /// </summary>
        internal enum FRAME_TYPE
        {
            /// <summary>
            /// NONE_SETTING (0) lies outside every group below, and each group shares a high hex
            /// digit: 0x1_ for header, terminator and fixed data, 0x2_ for length, 0x3_ for miss
            /// check code, 0x4_ and 0x5_ for variable data, and 0x60 for receive mismatch.
            /// </summary>
            NONE_SETTING = 0,           //非設定

            HEADER_0x10 = 0x10,       //ヘッダ(FRAME)
            HEADER_0x11 = 0x11,       //ヘッダ(STX)
            HEADER_0x12 = 0x12,       //ヘッダ(ENQ)
                               
            TERMINATOR_0x13 = 0x13,   //ターミネータ(ETX付加)
            TERMINATOR_0x14 = 0x14,   //ターミネータ(チェックサムなし)
            TERMINATOR_0x15 = 0x15,   //ターミネータ(チェックサムあり)
                               
            FIXED_DATA_0x16 = 0x16,   //固定データ(チェックなし)
            FIXED_DATA_0x17 = 0x17,   //固定データ(STX)
            FIXED_DATA_0x18 = 0x18,   //固定データ(ACK)
                        
            LENGTH_0x20 = 0x20,       //Length
            LENGTH_0x21 = 0x21,       //Length(16進)
                       
            /// <summary>
            /// The miss check codes skip 0x32 and 0x33, so these values cannot be taken as a
            /// consecutive run.
            /// </summary>
            MISS_CHECK_CODE_0x30 = 0x30,	//ミスチェックコード(チェックなし)
            MISS_CHECK_CODE_0x31 = 0x31,	//ミスチェックコード(チェックあり)
            MISS_CHECK_CODE_0x34 = 0x34,	//ミスチェックコード(発報除外)
                             
            NO_CONVERT_VARIABLE_0x41 = 0x41,     //バイナリデータ
            NO_CONVERT_VARIABLE_0x49 = 0x49,     //ASCIIデータ
            CONVERT_VARIABLE_0x51 = 0x51,     //超JIS-いつでも変換
            CONVERT_VARIABLE_0x59 = 0x59,     //超JIS-ACK時に変換

            RECEIVE_NO_MATCH_0x60 = 0x60,	//受信不一致

        };

        /// <summary>
        /// Only the first four columns carry visible text. The _H columns hold sort keys, and
        /// COL_MAX equals the column count, 9.
        /// </summary>
        private enum DATA_GRID_VIEW_ERRORLIST_COL
        {
            /// <summary>
            /// Numbering starts at 0, so the four visible columns take indices 0 to 3.
            /// </summary>
            PROTOCOL_NO,                //プロトコルNO.                     //0
            PACKET_NO,                  //パケットNO.(オブジェクトタイプ)	//1
            ELEMENT_NO,                 //エレメントNO.						//2
            ERROR_TEXT,					//エラー内容						//3
            /// <summary>
            /// The sort key columns follow at indices 4 to 8, after every visible column.
            /// </summary>
            PROTOCOL_NO_H,              //ソート用
            PACKET_TYPE_H,              //ソート用
            PACKET_NO_H,                //ソート用
            ELEMENT_NO_H,               //ソート用
            ERRORCODE_H,                //ソート用
            COL_MAX                     //済分岐用
        };


        //コピー時に保存する情報
        public struct ST_COPY_DATA
        {
            /// <summary>
            /// Decides which counts below apply and whether GetPacketType can return a type; a
            /// default instance holds NONE.
            /// </summary>
            public CopyDataType DataType;                        //! コピーした情報の種別
            /// <summary>
            /// Rows use the protocol grid's layout, so a cell is read by casting a
            /// DATA_GRID_VIEW_PROTOCOL_COL value to int.
            /// </summary>
            public DataRow[] CopyRows;                       //! コピーした行
            public int iProtocolCount;                          //! 挿入時に払い出すプロトコル数。種別が PROTOCOL の場合使用
            public int iPacketCount;                            //! 挿入時に払い出すパケット数。種別が PROTOCOL もしくは PACKET の場合使用
            public int iByteDataCount;                          //! 挿入時に払い出すバイトデータ数

            /// <summary>
            /// コピーしたパケットデータの種別を取得する
            /// </summary>
            public int GetPacketType()
            {
                // -1 is returned when nothing usable was copied. That covers a null or empty row
                // array, a first row whose packet type instance is null or has bFlg false, and any
                // copy whose type is not PACKET.
                int iPacketType = -1;
                // Checking for an empty array before reading CopyRows[0] keeps that index from
                // throwing on a zero-length copy.
                if ((CopyRows != null) && (0 < CopyRows.Count()))
                {
                    // Only the first copied row is examined, so all rows of a packet copy are
                    // taken to share its packet type.
                    ExternalDeviceCommPacketType xdcpType = (ExternalDeviceCommPacketType)CopyRows[0][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE];
                    if ((xdcpType != null) && (xdcpType.bFlg))
                    {
                        // The type is checked last, so a PROTOCOL or ELEMENT copy still gives -1
                        // even when its first row carries a valid packet type.
                        if (CopyDataType.PACKET == DataType)
                        {
                            // The byte widens to an int from 0 to 255, so no packet type can equal
                            // -1.
                            iPacketType = xdcpType.bytePacketType;
                        }
                    }
                }
                return iPacketType;
            }
        }


        /// <summary>
        /// Values follow declaration order from Success = 0, so inserting a member shifts the
        /// number of every member after it.
        /// </summary>
        private enum ProtocolSettingErrCode
        {
            Success = 0,                    // 正常
            /// <summary>
            /// Prefixes sort the codes by operation (Edit_, ProtocolAdd_, All_, Open_, PacketCheck_
            /// and so on). Counting from Success = 0 gives Edit_ProtocolNo = 1 and
            /// All_ProtocolNumOver = 7.
            /// </summary>
            Edit_ProtocolNo,                // プロトコルNO.が範囲外
            Edit_Interval,                  // インターバルが範囲外
            Edit_ReceiveComparisonResult,   // 受信比較結果が範囲外
            ProtocolAdd_ProtocolNumOver,    // プロトコルの追加が設定値以降
            ProtocolAdd_PacketNumOver,      // パケットの追加が設定値以降
            ProtocolAdd_PacketDataSizeOver, // データ領域使用率が100％超え
            All_ProtocolNumOver,            // プロトコル設定値以降
            All_PacketNumOver,              // パケット数が設定値以降
            All_PacketDataSizeOver,         // プロトコル全体のデータ領域使用率が100％超え
            All_No_Element,                 // エレメントが設定されていない
            All_ReceiveComparisonResult,    // 受信比較結果に値が設定されていない
            All_Device,                     // デバイスに値が設定されていない
            All_ProtocolNo_Over,            // 設定の切れ目設定値以降
            All_MonitoringTimeAtError,      // エラー時監視時間が設定値以降
            DeviceBatchSet_No_Protocol,     // ターゲットデバイスが設定値以降
            Open_Warning_MaxOver,           // ダイアログ起動時のその他NGにより確認警告
            Open_Err_MaxOverWithoutOwn,     // ダイアログ起動時、他プロトコルによる超え警告
            /// <summary>
            /// Counting on from 0 puts this member at 18.
            /// </summary>
            All_FoundErrorNumOver,          // エラー件数がリスト表示最大数以上
            Edit_ProtocolOrPacketName,      // プロトコルNOまたは、パケット名の入力値が不正
            Edit_ElementNo,                 // エレメントNO.が範囲外
            ReceivePacketAdd_PacketNum,     // 受信パケットの追加が設定値まで
            ElementAdd_ElementNum,          // エレメントの追加が設定値まで
			ElementAddOrCopy_NotSetElement,	// エレメントが追加されていない
            PasteElement_SizeOverInPacket,      // パケット内データ領域使用率が100％超え            
            PasteElement_NonVerifiedReception_ToSendPacket, // 非照合受信領域以降に送信データを貼り付け
            DeletePacketOrElement_LastItem, //パケットの削除でパケットが1つもない 又は、エレメントがない
            MultipleDelete_No_Protocol,		// 複数削除でプロトコル未選択
            /// <summary>
            /// PacketCheck_ codes run from 28 to 38, except ExistMultiMissCheckCodeElement at 35,
            /// which has no prefix.
            /// </summary>
            PacketCheck_LengthRangeExceedElementNum, // Length情報範囲がエレメント数を超えている
            PacketCheck_LengthLastElement,  // Length情報範囲の最終要素がエレメント数を超えている
            PacketCheck_LengthRangeOverlap,  // Length重複    
            PacketCheck_VLE_NotInCalcRange, // VLE位置の範囲が自分以外に含まれる    
            PacketCheck_VLE_InCalcRange_LengthPos,  // 他のLengthの範囲にVLE位置が含まれる    
            PacketCheck_VLE_InCalcRange_VLEPos,     // どこにも含まれないVLE
            PacketCheck_VariableTotalDataSize,      // 可変長パケットサイズ不一致
            ExistMultiMissCheckCodeElement,         // ミスチェックコードエレメントが複数
            PacketCheck_MissCheckCodeRangeOverValidityRange, // MissCheckCode範囲が有効範囲を超えている
            PacketCheck_MissCheckCodeIsFirstElement, // MissCheckCode計算範囲の最後の要素が先頭に入っている
            /// <summary>
            /// The last member, with the value 38.
            /// </summary>
            PacketCheck_MissCheckCodeRangeExceedElementNum, // Length情報範囲の最終要素がエレメント数を超えている
        };


        //! Protocol No情報格納用
        private struct ST_PROTOCOL_NO_ROW_NO
        {
            /// <summary>
            /// Links a protocol number to a row index in the grid.
            /// </summary>
            public int iProtocolNo;     //! Protocol No
            public int iRow;            //! 行の対応情報
        }

        //! Error情報格納用
        private struct ErrInfo : IEquatable<ErrInfo>
        {
            /// <summary>
            /// Together with the packet type, packet number and element number, this places an
            /// error, and Equals compares all four along with the code.
            /// </summary>
            public int iProtocolNo;     //! プロトコルNo
            public int iPacketType;     //! パケットType
            public int iPacketNo;       //! パケットNo
            public int iElementNo;      //! 要素番号
            public ProtocolSettingErrCode iErrCode;     //! エラーコード

            /// <summary>
            /// All five fields are assigned because a struct constructor must set every field
            /// before it returns.
            /// </summary>
            public ErrInfo(int iPro, int iPacType, int iPacNo, int iEle, ProtocolSettingErrCode iErr)
            {
                iProtocolNo = iPro;
                iPacketType = iPacType;
                iPacketNo = iPacNo;
                iElementNo = iEle;
                iErrCode = iErr;
            }

            /// <summary>
            /// Every field is a value type, so the copy is fully independent of src.
            /// </summary>
            public ErrInfo(ErrInfo src)
            {
                iProtocolNo = src.iProtocolNo;
                iPacketType = src.iPacketType;
                iPacketNo = src.iPacketNo;
                iElementNo = src.iElementNo;
                iErrCode = src.iErrCode;
            }

            //! 比較
            public bool Equals(ErrInfo src)
            {
                // EqualityComparer<ErrInfo>.Default calls this method, so List<ErrInfo>.Contains
                // does as well. A match needs all five fields equal, which means Edit_Interval and
                // Edit_ElementNo at the same element count as two separate errors.
                return ((iProtocolNo == src.iProtocolNo) && (iPacketType == src.iPacketType) && (iPacketNo == src.iPacketNo) && 
                            (iElementNo == src.iElementNo) && (iErrCode == src.iErrCode));
            }
        }

        /// <summary>
        /// Links a code held as a string to the text shown in a combo box.
        /// </summary>
        private struct ST_DATA_TABLE_ITEM
        {
            public string szCode;
            public string szString;     //!コンボボックスに表示する文字列
        }

        /// <summary>
        /// Same as ST_DATA_TABLE_ITEM, except the code is a byte, limited to 0 through 255.
        /// </summary>
        private struct ST_DATA_TABLE_ITEM2
        {
            public byte ucCode;         //!unsigned char型の値
            public string szString;     //!コンボボックスに表示する文字列
        }

        //! コントロールのサイズアジャストテーブル
        private struct ST_CONTROL_SIZE_TABLE
        {
            /// <summary>
            /// Holds a reference to the control itself, while mySize and myPoint are struct values
            /// copied in when set and unaffected by later changes to the control.
            /// </summary>
            public Control myControl;
            public Size mySize;
            public Point myPoint;
            public bool bSizeFlg;
        };

        //! 送信、受信
        internal enum ST_PARAM_SIM_DEV_COMM_PACKET_TYPE
        {
            /// <summary>
            /// Both values are set explicitly: 0 for send and 1 for receive.
            /// </summary>
            PACKET_TYPE_SEND = 0,		/*送信パケット */
            PACKET_TYPE_RECEIVE = 1,		/*受信パケット */
        };

        /// <summary>
        /// NONE is 0, which is also the DataType of a default ST_COPY_DATA.
        /// </summary>
        public enum CopyDataType
        {
            /// <summary>
            /// Counting from 0 gives PROTOCOL = 1, PACKET = 2 and ELEMENT = 3. GetPacketType gives
            /// a type only for PACKET.
            /// </summary>
            NONE = 0,   //! なし
            PROTOCOL,   //! プロトコル
            PACKET,     //! パケット
            ELEMENT     //! エレメント
        };
    }
}
