/*
 * Shows a list of ST_SHAREDGROUP_DATA entries as numbered grid cells and lets the user pick,
 * create and edit groups of them. The combo box holds two fixed items, a placeholder and "new",
 * followed by the sorted distinct nonzero group numbers. GetSelectGroupNo maps the placeholder to
 * UInt32.MaxValue, "new" to 0xFFFFFFFE, and a number item to its parsed value. Creating or editing
 * a group opens SharedGrooupNewDataDialog and/or SharedGroupRegistDialog, and a confirmed edit
 * replaces the held list with a copy. After any change, UpdateGroupCombobox rebuilds the choices
 * and UpdateStationList recolours every cell against the selected group. Callers set InOutData
 * before showing the dialog and read it back afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    ///
    /// <para>一致点確認ダイアログ</para>
    ///
    /// </summary>
    public class SharedGroupDialog : Form
    {
        #region メンバ変数

        /// <summary>一致点データ格納用変数(ダイアログ表示用)</summary>
        private List<ST_SHAREDGROUP_DATA> m_SharedGroupData;

        #endregion

        #region プロパティ

        /// <summary>一致点データ入出力プロパティ</summary>
        public List<ST_SHAREDGROUP_DATA> InOutData
        {
            // The setter copies the list, so the caller's list object is never changed by this
            // dialog. The getter hands out the dialog's current list, which is a fresh copy after
            // each confirmed registration edit.
            set { m_SharedGroupData = new List<ST_SHAREDGROUP_DATA>(value); }
            get { return m_SharedGroupData; }
        }

        #endregion

        /// <summary>
        ///
        /// <para>一致点グループ確認ダイアログ作成</para>
        ///
        /// </summary>
        public SharedGroupDialog()
        {
            // Controls must exist before their texts are set below.
            InitializeComponent();

            // ダイアログ上の文字を設定
            this.Text = StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG);
            LabelGroupSelect.Text = StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG_GROPSELECT_LABEL);
            ButtonGroupEdit.Text = StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG_GROPEDIT_BUTTON);
            ButtonOK.Text = StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG_BUTTON_OK);
            ButtonCancel.Text = StringResource.Instance.GetString(GXW3StringID.STR_COMMON_BUTTON_NO);
            LabelStaListTitle.Text = StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG_STATIONLIST_LABEL);
            LabelExsampleEdit.Text = StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG_SAMPLE_EDIT_LABEL);
            LabelExsampleNone.Text = StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG_SAMPLE_NONE_LABEL);
            LlabelExsampleReg.Text = StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG_SAMPLE_REGIST_LABEL);
            // Starting with an empty list lets Load and UpdateStationList run even if InOutData is
            // never set.
            m_SharedGroupData = new List<ST_SHAREDGROUP_DATA>();

            //スタイル設定
            CellStyle editStyle = FlexGrid.Styles.Add("Editting");
            // Four named, centred string styles are defined that differ only in back colour.
            // UpdateStationList applies them by these exact names, so renaming one here means
            // renaming it there too.
            editStyle.DataType = typeof(System.String);
            editStyle.TextAlign = TextAlignEnum.CenterCenter;
            editStyle.BackColor = SharedGroupColor.Editting;

            CellStyle noneStyle = FlexGrid.Styles.Add("NoneSet");
            noneStyle.DataType = typeof(System.String);
            noneStyle.TextAlign = TextAlignEnum.CenterCenter;
            noneStyle.BackColor = SharedGroupColor.NoneSet;

            CellStyle regStyle = FlexGrid.Styles.Add("Regist");
            regStyle.DataType = typeof(System.String);
            regStyle.TextAlign = TextAlignEnum.CenterCenter;
            regStyle.BackColor = SharedGroupColor.Regist;

            // Cells with no entry behind them keep this style.
            CellStyle invalidStyle = FlexGrid.Styles.Add("Invalid");
            invalidStyle.DataType = typeof(System.String);
            invalidStyle.TextAlign = TextAlignEnum.CenterCenter;
            invalidStyle.BackColor = SharedGroupColor.Invalid;

            // Called after all texts are set, so it applies to the final captions.
            StringResource.Instance.ChangeFontInControl(this);
        }

        /// <summary>
        ///
        /// <para>ダイアログ初期化</para>
        ///
        /// </summary>
        private void SharedGroupDialog_Load(object sender, EventArgs e)
        {
            // MaxValue selects the placeholder at index 0. Setting the index raises
            // SelectedIndexChanged, which already paints the grid once.
            this.UpdateGroupCombobox(UInt32.MaxValue);

            //グリッドの列幅を調整
            int iColWidth = FlexGrid.Width / FlexGrid.Cols.Count;

            foreach (Column col in FlexGrid.Cols)
            {
                col.Width = iColWidth;
            }

            //グリッドの操作を許可しない
            FlexGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            // The grid is painted again after the column widths change.
            this.UpdateStationList();
        }

        /// <summary>
        ///
        /// <para>グループ編集ボタン押し時イベント</para>
        ///
        /// </summary>
        private void ButtonGroupEdit_Click(object sender, System.EventArgs e)
        {
            // The returned value is either a sentinel (MaxValue for the placeholder, 0xFFFFFFFE
            // for "new") or a group number.
            UInt32 dwGroupNo = GetSelectGroupNo();
            // Any choice other than "new" lands here; the placeholder is rejected and a real
            // number falls through to editing.
            if (0xFFFFFFFEu != dwGroupNo)
            {
                if (UInt32.MaxValue == dwGroupNo)
                {
                    //グループ無しなら編集できないことを通知
                    String strCaption = StringResource.Instance.GetString(GXW3StringID.STR_COMMON_CAPTION_FACTORY_DEFAULT);
                    // With nothing chosen there is no group to edit, so the user is told and
                    // nothing else happens.
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG_SELECT_GROUP_INVALID), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                //グループ新規作成
                UInt32 dwNewGroupNo = 0;
                // The combo is rebuilt onto the new number only when the number dialog was
                // confirmed. On cancel it stays on the "new" item.
                if (CreateNewGroup(out dwNewGroupNo))
                {
                    this.UpdateGroupCombobox(dwNewGroupNo);
                }
                // The grid is repainted in both cases, because the registration dialog may have
                // changed the list.
                this.UpdateStationList();
                return;
            }

            //グループ情報編集
            ModifyGroupInfo(dwGroupNo);

            // The combo is rebuilt because the edit may have added or removed group numbers, and
            // the same number is reselected.
            this.UpdateGroupCombobox(dwGroupNo);
            this.UpdateStationList();
        }

        /// <summary>
        ///
        /// <para>コンボボックスの値が変わった時のイベント</para>
        ///
        /// </summary>
        private void ComboGroupSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (1 == ComboGroupSelect.SelectedIndex)
            {
                //グループ新規作成
                UInt32 dwGroupNo = 0;
                if (CreateNewGroup(out dwGroupNo))
                {
                    this.UpdateGroupCombobox(dwGroupNo);
                }
            }
            this.UpdateStationList();
        }

        /// <summary>
        ///
        /// <para>グループ新規作成</para>
        ///
        /// </summary>
        private Boolean CreateNewGroup(out UInt32 dwNewGroupNo)
        {
            // The using block disposes the number dialog after its value has been read.
            using (SharedGrooupNewDataDialog dlg = new SharedGrooupNewDataDialog())
            {
                //空き番号から1つ選択
                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    //選択なしはNG
                    dwNewGroupNo = 0;
                    // Cancel, which includes closing with the title-bar box, reports failure with
                    // 0 as the number.
                    return false;
                }
                // The chosen number goes straight into the registration dialog. true is returned
                // whether or not that dialog was confirmed.
                ModifyGroupInfo(dlg.SharedGroupNo);
                dwNewGroupNo = dlg.SharedGroupNo;
            }
            return true;
        }

        /// <summary>
        ///
        /// <para>グループ情報編集</para>
        ///
        /// </summary>
        private void ModifyGroupInfo(UInt32 dwGroupNo)
        {
            //グループ登録ダイアログ呼び出し
            using (SharedGroupRegistDialog dlg = new SharedGroupRegistDialog())
            {
                // The registration dialog receives the group number and the list currently held
                // here.
                dlg.SharedGroupNo = dwGroupNo;
                dlg.InOutData = m_SharedGroupData;
                // Only an OK result replaces the held list, and it is replaced with a copy of what
                // the registration dialog returns.
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    m_SharedGroupData
                        = new List<ST_SHAREDGROUP_DATA>(dlg.InOutData);
                }
            }
        }

        /// <summary>
        ///
        /// <para>グループ選択コンボ用更新</para>
        ///
        /// </summary>
        private void UpdateGroupCombobox(UInt32 dwSelectStaNo)
        {
            //コンボ表示クリア
            ComboGroupSelect.Items.Clear();
            // These two items always sit at indexes 0 and 1, which GetSelectGroupNo maps to the
            // two sentinels. Group numbers start at index 2.
            ComboGroupSelect.Items.Add(StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG_GROPSELECT_SELECT));
            ComboGroupSelect.Items.Add(StringResource.Instance.GetString(GXW3StringID.STR_SHAREDGROUPDIALOG_GROPSELECT_NEW));

            //グループNoを収集
            List<UInt32> GroupNoList = new List<UInt32>();
            // The numbers come back already free of duplicates and sorted.
            this.CollectSharedGroupNo(ref GroupNoList);

            //選択肢表示
            foreach (UInt32 dwGroupNo in GroupNoList)
            {
                // The items are stored as strings, and GetSelectGroupNo parses the selected one
                // back with UInt32.TryParse.
                ComboGroupSelect.Items.Add(dwGroupNo.ToString());
            }

            //選択反映
            if (UInt32.MaxValue == dwSelectStaNo)
            {
                // Each assignment in this chain raises SelectedIndexChanged and so repaints the
                // grid.
                ComboGroupSelect.SelectedIndex = 0;
            }
            else if (0xFFFFFFFEu == dwSelectStaNo)
            {
                // Selecting "new" raises SelectedIndexChanged, which opens the new-group dialog.
                ComboGroupSelect.SelectedIndex = 1;
            }
            else
            {
                // The placeholder is selected first, then the item whose text equals the number is
                // selected by value.
                ComboGroupSelect.SelectedIndex = 0;
                ComboGroupSelect.SelectedItem = dwSelectStaNo.ToString();
            }

        }

        /// <summary>
        ///
        /// <para>登録済みShareGroupNoを集める</para>
        ///
        /// </summary>
        private void CollectSharedGroupNo(ref List<UInt32> GroupNoList)
        {
            // The list is scanned in order, skipping group 0 and numbers already collected. For
            // example, groups 3, 0, 1, 3 give 1, 3.
            foreach (ST_SHAREDGROUP_DATA stData in m_SharedGroupData)
            {
                if ((0 != stData.dwGroupNo) &&
                    (-1 == GroupNoList.FindIndex(g => (stData.dwGroupNo == g))))
                {
                    GroupNoList.Add(stData.dwGroupNo);
                }
            }
            // Sorting is numeric, because the list holds UInt32 values and not strings.
            GroupNoList.Sort();
        }

        /// <summary>
        ///
        /// <para>グリッドの一致点番号の欄に表示を出力する</para>
        ///
        /// </summary>
        private void UpdateStationList()
        {
            //コントロール再描画を止める
            FlexGrid.Redraw = false;

            // Every cell is first set to Invalid, so cells past the end of the list keep that
            // style after the second pass.
            for (int iRow = 0; iRow < FlexGrid.Rows.Count; iRow++)
            {
                for (int iCol = 0; iCol < FlexGrid.Cols.Count; iCol++)
                {
                    //スタイルを範囲外用にする
                    FlexGrid.SetCellStyle(iRow, iCol, "Invalid");
                }
            }

            // Entries fill the grid row by row: entry i goes to row i / Cols.Count and column i %
            // Cols.Count, and its cell shows i + 1. Entries beyond Rows.Count × Cols.Count are not
            // shown.
            int iCounter = 0;
            for (int iRow = 0; iRow < FlexGrid.Rows.Count; iRow++)
            {
                for (int iCol = 0; iCol < FlexGrid.Cols.Count; iCol++)
                {
                    // The break leaves only the inner loop; on every later row the inner loop
                    // breaks again at once.
                    if (iCounter >= m_SharedGroupData.Count)
                    {
                        break;
                    }

                    // Group 0 means the entry has no group.
                    if (0 == m_SharedGroupData[iCounter].dwGroupNo)
                    {
                        //グループ無し用のスタイル
                        FlexGrid.SetCellStyle(iRow, iCol, "NoneSet");
                        FlexGrid[iRow, iCol] = (iCounter + 1).ToString();
                    }
                    else
                    {
                        // With the placeholder or "new" selected, the sentinel is outside the 1 to
                        // 120 range the new-group dialog produces, so those grouped entries get
                        // Regist.
                        if (this.GetSelectGroupNo() == m_SharedGroupData[iCounter].dwGroupNo)
                        {
                            //グループ編集対象
                            FlexGrid.SetCellStyle(iRow, iCol, "Editting");
                        }
                        else
                        {
                            //グループ登録可能用のスタイル
                            FlexGrid.SetCellStyle(iRow, iCol, "Regist");
                        }
                        FlexGrid[iRow, iCol] = (iCounter + 1).ToString();
                    }

                    iCounter++;
                }
            }

            //コントロール再描画を動かす
            FlexGrid.Redraw = true;
        }

        /// <summary>
        ///
        /// <para>コンボで選択しているグループ番号を返却</para>
        ///
        /// </summary>
        private UInt32 GetSelectGroupNo()
        {
            // MaxValue is also what the placeholder maps to.
            UInt32 dwGroupNo = UInt32.MaxValue;
            switch (ComboGroupSelect.SelectedIndex)
            {
                case 0:
                    dwGroupNo = UInt32.MaxValue;
                    break;
                case 1:
                    dwGroupNo = 0xFFFFFFFEu;
                    break;
                default:
                    // Index -1 also lands here. If the selected item is missing or not numeric,
                    // TryParse fails and the result is 0.
                    UInt32.TryParse((String)ComboGroupSelect.SelectedItem, out dwGroupNo);
                    break;
            }
            return dwGroupNo;
        }

        #region コントロール

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Rows.Fixed equals Rows.Count (12), so every grid row is a fixed row, and TabStop is
        /// false.
        /// </summary>
        private C1FlexGridEx FlexGrid;
        private System.Windows.Forms.Label LabelGroupSelect;
        private System.Windows.Forms.ComboBox ComboGroupSelect;
        private System.Windows.Forms.Button ButtonGroupEdit;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Label LabelStaListTitle;
        /// <summary>
        /// The three legend swatches get Aqua, White and InactiveCaption in InitializeComponent,
        /// matching SharedGroupColor's Editting, NoneSet and Regist. Changing a colour in one place
        /// needs the same change in the other; Invalid has no swatch.
        /// </summary>
        private System.Windows.Forms.PictureBox PictureExsampleEdit;
        private System.Windows.Forms.PictureBox PictureExsampleNone;
        private System.Windows.Forms.PictureBox PictureExsampleReg;
        private System.Windows.Forms.Label LabelExsampleEdit;
        private System.Windows.Forms.Label LabelExsampleNone;
        private System.Windows.Forms.Label LlabelExsampleReg;

        /// <summary>使用中のリソースを解放</summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only base.Dispose releases
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>コントロール初期化</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharedGroupDialog));
            this.FlexGrid = new C1FlexGridEx();
            this.LabelGroupSelect = new System.Windows.Forms.Label();
            this.ComboGroupSelect = new System.Windows.Forms.ComboBox();
            this.ButtonGroupEdit = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.LabelStaListTitle = new System.Windows.Forms.Label();
            this.PictureExsampleEdit = new System.Windows.Forms.PictureBox();
            this.PictureExsampleNone = new System.Windows.Forms.PictureBox();
            this.PictureExsampleReg = new System.Windows.Forms.PictureBox();
            this.LabelExsampleEdit = new System.Windows.Forms.Label();
            this.LabelExsampleNone = new System.Windows.Forms.Label();
            this.LlabelExsampleReg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureExsampleEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureExsampleNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureExsampleReg)).BeginInit();
            this.SuspendLayout();
            //
            // FlexGrid
            //
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.FlexGrid.ColumnInfo = "10,10,0,0,0,90,Columns:";
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(94));
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.FlexGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.FlexGrid.Location = new System.Drawing.Point(18, 134);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 12;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 12;
            this.FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.FlexGrid.ShowButtons = ((C1.Win.C1FlexGrid.ShowButtonsEnum)(0));
            this.FlexGrid.ShowSortPosition = ((C1.Win.C1FlexGrid.ShowSortPositionEnum)(0));
            this.FlexGrid.ShowThemedHeaders = ((C1.Win.C1FlexGrid.ShowThemedHeadersEnum)(1));
            this.FlexGrid.Size = new System.Drawing.Size(431, 217);
            this.FlexGrid.StyleInfo = resources.GetString("FlexGrid.StyleInfo");
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.TabStop = false;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.None;
            //
            // LabelGroupSelect
            //
            this.LabelGroupSelect.AutoSize = true;
            this.LabelGroupSelect.Location = new System.Drawing.Point(16, 18);
            this.LabelGroupSelect.Name = "LabelGroupSelect";
            this.LabelGroupSelect.Size = new System.Drawing.Size(0, 12);
            this.LabelGroupSelect.TabIndex = 1;
            //
            // ComboGroupSelect
            //
            this.ComboGroupSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboGroupSelect.FormattingEnabled = true;
            this.ComboGroupSelect.Location = new System.Drawing.Point(18, 37);
            this.ComboGroupSelect.Name = "ComboGroupSelect";
            this.ComboGroupSelect.Size = new System.Drawing.Size(225, 20);
            this.ComboGroupSelect.TabIndex = 2;
            this.ComboGroupSelect.SelectedIndexChanged += new System.EventHandler(this.ComboGroupSelect_SelectedIndexChanged);
            //
            // ButtonGroupEdit
            //
            this.ButtonGroupEdit.Location = new System.Drawing.Point(247, 34);
            this.ButtonGroupEdit.Name = "ButtonGroupEdit";
            this.ButtonGroupEdit.Size = new System.Drawing.Size(60, 25);
            this.ButtonGroupEdit.TabIndex = 3;
            this.ButtonGroupEdit.UseVisualStyleBackColor = true;
            this.ButtonGroupEdit.Click += new System.EventHandler(this.ButtonGroupEdit_Click);
            //
            // ButtonOK
            //
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(359, 18);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(90, 25);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.UseVisualStyleBackColor = true;
            //
            // ButtonCancel
            //
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(359, 49);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(90, 25);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            //
            // LabelStaListTitle
            //
            this.LabelStaListTitle.AutoSize = true;
            this.LabelStaListTitle.Location = new System.Drawing.Point(16, 89);
            this.LabelStaListTitle.Name = "LabelStaListTitle";
            this.LabelStaListTitle.Size = new System.Drawing.Size(0, 12);
            this.LabelStaListTitle.TabIndex = 6;
            //
            // PictureExsampleEdit
            //
            this.PictureExsampleEdit.BackColor = System.Drawing.Color.Aqua;
            this.PictureExsampleEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureExsampleEdit.Location = new System.Drawing.Point(23, 107);
            this.PictureExsampleEdit.Name = "PictureExsampleEdit";
            this.PictureExsampleEdit.Size = new System.Drawing.Size(18, 18);
            this.PictureExsampleEdit.TabIndex = 7;
            this.PictureExsampleEdit.TabStop = false;
            //
            // PictureExsampleNone
            //
            this.PictureExsampleNone.BackColor = System.Drawing.Color.White;
            this.PictureExsampleNone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureExsampleNone.Location = new System.Drawing.Point(169, 107);
            this.PictureExsampleNone.Name = "PictureExsampleNone";
            this.PictureExsampleNone.Size = new System.Drawing.Size(18, 18);
            this.PictureExsampleNone.TabIndex = 8;
            this.PictureExsampleNone.TabStop = false;
            //
            // PictureExsampleReg
            //
            this.PictureExsampleReg.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.PictureExsampleReg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureExsampleReg.Location = new System.Drawing.Point(314, 107);
            this.PictureExsampleReg.Name = "PictureExsampleReg";
            this.PictureExsampleReg.Size = new System.Drawing.Size(18, 18);
            this.PictureExsampleReg.TabIndex = 9;
            this.PictureExsampleReg.TabStop = false;
            //
            // LabelExsampleEdit
            //
            this.LabelExsampleEdit.AutoSize = true;
            this.LabelExsampleEdit.Location = new System.Drawing.Point(47, 110);
            this.LabelExsampleEdit.Name = "LabelExsampleEdit";
            this.LabelExsampleEdit.Size = new System.Drawing.Size(0, 12);
            this.LabelExsampleEdit.TabIndex = 10;
            //
            // LabelExsampleNone
            //
            this.LabelExsampleNone.AutoSize = true;
            this.LabelExsampleNone.Location = new System.Drawing.Point(193, 110);
            this.LabelExsampleNone.Name = "LabelExsampleNone";
            this.LabelExsampleNone.Size = new System.Drawing.Size(0, 12);
            this.LabelExsampleNone.TabIndex = 11;
            //
            // LlabelExsampleReg
            //
            this.LlabelExsampleReg.AutoSize = true;
            this.LlabelExsampleReg.Location = new System.Drawing.Point(338, 110);
            this.LlabelExsampleReg.Name = "LlabelExsampleReg";
            this.LlabelExsampleReg.Size = new System.Drawing.Size(0, 12);
            this.LlabelExsampleReg.TabIndex = 12;
            //
            // SharedGroupDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(467, 365);
            this.Controls.Add(this.LlabelExsampleReg);
            this.Controls.Add(this.LabelExsampleNone);
            this.Controls.Add(this.LabelExsampleEdit);
            this.Controls.Add(this.PictureExsampleReg);
            this.Controls.Add(this.PictureExsampleNone);
            this.Controls.Add(this.PictureExsampleEdit);
            this.Controls.Add(this.LabelStaListTitle);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonGroupEdit);
            this.Controls.Add(this.ComboGroupSelect);
            this.Controls.Add(this.LabelGroupSelect);
            this.Controls.Add(this.FlexGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SharedGroupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SharedGroupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureExsampleEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureExsampleNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureExsampleReg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    ///
    /// <para>一致点編集色クラス</para>
    ///
    /// </summary>
    internal static class SharedGroupColor
    {
        /// <summary>編集対象の色定義</summary>
        public static readonly Color Editting = Color.Aqua;

        /// <summary>グループ無し駅の色定義</summary>
        public static readonly Color NoneSet = Color.White;

        /// <summary>他グループ登録済み駅の色定義</summary>
        public static readonly Color Regist = SystemColors.InactiveCaption;

        /// <summary>範囲外駅色</summary>
        public static readonly Color Invalid = SystemColors.ControlDarkDark;
    }
}
