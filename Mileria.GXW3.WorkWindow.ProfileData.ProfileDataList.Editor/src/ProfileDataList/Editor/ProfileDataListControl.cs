/*
 * A WinForms user control that pairs a folder combo box with a profile data grid, both fed by one
 * shared ProfileDataListDataAdapter. Initialize must run first. It loads the adapter for a
 * tree-view element, binds the grid to it, fills the combo with user folders and selects the
 * all-users entry, and only then sets the flag the selection handler checks. Each later folder
 * choice passes the chosen item to the adapter, reloads the adapter and refreshes the grid, while
 * UpdateCombobox rebuilds the folder list and keeps the chosen folder by element ID. The combo is
 * owner-drawn so it can size its drop-down to the item text and show a tooltip for a highlighted
 * item too wide to fit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System.Drawing;
using Mileria.GXW3.Resource.StringTable.Managed;

#region using
#endregion

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Editor
{
    /// <summary>
    /// ユーザーフォルダー選択
    /// </summary>
    public class ProfileDataListControl : UserControl
    {
        #region メンバフィールド

        /// <summary>
        /// Shared with the grid: Initialize hands it to objProfileDataListGrid.Initialize, and
        /// later refreshes re-run Initialize on this same instance and hand it back through
        /// SetAdapter.
        /// </summary>
        protected ProfileDataListDataAdapter m_DataAdapter = new ProfileDataListDataAdapter();

        // ツリービューの要素ID
        private ulong m_ullTreeViewID;

        // マウスホバー用ツールチップ
        private ToolTip ProfileListCBToolTip = new ToolTip();

        // 初期化済みフラグ
        private bool m_initFlg;

        // 文字列テーブル
        private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_StringTable;

        #endregion

        #region 初期化・破棄・更新

        /// <summary>
        /// Only builds the child controls; no data is loaded until Initialize is called with a
        /// tree-view element ID.
        /// </summary>
        public ProfileDataListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="ullTreeViewID">ツリービューの要素ID</param>
        /// <returns>成功/失敗</returns>
        public virtual bool Initialize(ulong ullTreeViewID)
        {
            bool blResult = false;

            try
            {
                // 文字列テーブルの作成
                m_StringTable = StringTable.CreateStringTable<ProfileDataListControl>(this);

                // AllUserフォルダー選択肢設定
                m_DataAdapter.SetAllUserFolderSelected(m_StringTable.GetString(GXW3StringID.USER_FOLDER_ALL));
                
                // ツリービューの要素ID
                m_ullTreeViewID = ullTreeViewID;

                // 要素情報から各種オブジェクトの初期化
                blResult = m_DataAdapter.Initialize(ullTreeViewID);
                // A failed adapter load returns false before the label, grid and combo are set up,
                // and leaves m_initFlg false, so combo events stay ignored.
                if (!blResult)
                {
                    return blResult;
                }

                // フォルダー選択ラベルの文字列を設定
                ProfileListFolderLB.Text = m_StringTable.GetString(GXW3StringID.USER_FOLDER_SELECT);

                // 表示用グリッドの初期化
                blResult = objProfileDataListGrid.Initialize(m_DataAdapter);
                if (!blResult)
                {
                    return blResult;
                }

                // コントロールの表示データを更新
                objProfileDataListGrid.UpdateInfo();

                // Userのフォルダー情報を追加
                List<CComboxItem> aFolderList = m_DataAdapter.GetUserFolderList();
                // Clearing first keeps a repeated Initialize from duplicating folder entries.
                ProfileListCB.Items.Clear();
                // Items are added before Text is set to the all-users string, because a
                // DropDownList combo only accepts a Text that matches an existing item. The
                // selection change this causes is ignored, because m_initFlg is not yet set.
                foreach (CComboxItem item in aFolderList)
                {
                    this.ProfileListCB.Items.Add(item);
                }
                // 初期値にAllUserを設定
                this.ProfileListCB.Text = m_StringTable.GetString(GXW3StringID.USER_FOLDER_ALL);
            }
            catch (System.Exception e)
            {
                // Any exception reaches the caller with m_initFlg still false.
                throw e;
            }

            // 初期化済みフラグを立てる
            m_initFlg = true;

            // Reached only when both the adapter load and the grid initialization succeeded.
            blResult = true;
            return blResult;
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <returns>成功/失敗</returns>
        public virtual int Terminate()
        {
            // Releases the shared adapter; the return value is 0 in every case.
            m_DataAdapter.Dispose();

            return 0;
        }

        /// <summary>
        /// コントロールの情報を最新化する
        /// </summary>
        /// <returns>成功/失敗</returns>
        public virtual bool UpdateInfo()
        {
            bool blResult = false;
            try
            {
                // SelectedItem is null when nothing is selected, and the cast then passes null on
                // to the adapter.
                CComboxItem item = (CComboxItem)ProfileListCB.SelectedItem;
                m_DataAdapter.SetSelectedUserFolder(item);
                // The adapter is reloaded after the folder is set, so the reloaded data reflects
                // the chosen folder.
                blResult = m_DataAdapter.Initialize(m_ullTreeViewID);
                if (!blResult)
                {
                    return blResult;
                }

                // The grid is given the adapter again before it refreshes its display from it.
                this.objProfileDataListGrid.SetAdapter(m_DataAdapter);

                this.objProfileDataListGrid.UpdateInfo();
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return blResult;
        }

        /// <summary>
        /// ComboBoxで選択された項目が変更された時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the selection changes raised while Initialize fills and presets the combo.
            if (!m_initFlg)
            {
                return;
            }

            // 情報を更新
            UpdateInfo();

            // カレントのセルを先頭に移動する
            objProfileDataListGrid.SelectFirstCell();
        }


        /// <summary>
        /// フォルダーComboBoxの項目描画時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProfileListCB_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is drawn before the index check, so an entry with no item (Index -1,
            // as in an empty edit area) is still cleared.
            e.DrawBackground();

            if ((ProfileListCB.Items.Count <= e.Index) || (0 > e.Index))
            {
                return;
            }

            // 描画文字列&カラー情報取得
            string szStr = ProfileListCB.GetItemText(ProfileListCB.Items[e.Index]);

            // 描画
            using (SolidBrush sb = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(szStr, e.Font, sb, e.Bounds);
            }

            // Applies only to the highlighted row of the open list, not to the edit portion of the
            // closed combo.
            if (((e.State & DrawItemState.Selected) == DrawItemState.Selected) &&
                ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit))
            {
                // Labelを作成して描画
                Label temp = new Label();
                temp.Font = this.ProfileListCB.Font;
                temp.Text = szStr;

                // For example, with DropDownWidth 260 and 31 items (more than the 30 visible), the
                // usable width is 239. A string measuring 250, including the +7 padding, then gets
                // a tooltip at the row's bottom-right corner.
                int iWidth = ProfileListCB.DropDownWidth;

                // ドロップダウン内にスクロールバーが表示されている場合
                if (ProfileListCB.MaxDropDownItems < ProfileListCB.Items.Count)
                {
                    // スクロールバーの幅(21)減算した値をドロップダウン幅にする
                    iWidth = ProfileListCB.DropDownWidth - 21;
                }

                if (this.GetComboBoxPreferredWidth(szStr) > iWidth)
                {
                    ProfileListCBToolTip.Show(szStr, this.ProfileListCB, e.Bounds.Right, e.Bounds.Bottom);
                }
                temp.Dispose();
            }
            else
            {
                // Drawing any row that is not highlighted hides the tooltip, so it follows the
                // highlight.
                ProfileListCBToolTip.Hide(this.ProfileListCB);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// ドロップダウンが閉じられた時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProfileListCB_DropDownClosed(object sender, EventArgs e)
        {
            ProfileListCBToolTip.Hide(this.ProfileListCB);
        }

        /// <summary>
        /// Mouseが離れた時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProfileListCB_MouseLeave(object sender, EventArgs e)
        {
            ProfileListCBToolTip.Hide(this.ProfileListCB);
        }

        /// <summary>
        /// ドロップダウンが開く時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProfileListCB_DropDown(object sender, System.EventArgs e)
        {
            // Widens the list to fit the text, capped at 260. For example, a 161-wide combo with
            // 10 items whose widest item is 200 gets 200. Any item measuring 260 or more sets the
            // width to exactly 260, even when the current width is larger. With 40 items the
            // 21-pixel scrollbar is taken off first and added back afterwards: 161 becomes 140,
            // then 200, then 221.
            const int iMinDropDownWidth = 260;

            int iWidth = ProfileListCB.Width;

            // ドロップダウン内を閲覧可能かチェック
            if (ProfileListCB.MaxDropDownItems < ProfileListCB.Items.Count)
            {
                // スクロールバーの幅(21)減算した値をドロップダウン幅にする
                iWidth = iWidth - 21;
            }

            // アイテムが260(最小ドロップダウン幅)以上なら、260
            for (int i = 0; i < ProfileListCB.Items.Count; i++)
            {
                int iItemLength = GetComboBoxPreferredWidth(ProfileListCB.GetItemText(ProfileListCB.Items[i]));

                // 260(最小ドロップダウン幅)以下なら、文字のあるアイテムにあわせる
                if ((iItemLength < iMinDropDownWidth) && (iWidth < iItemLength))
                {
                    iWidth = iItemLength;
                }
                else if (iItemLength >= iMinDropDownWidth)
                {
                    iWidth = iMinDropDownWidth;
                }
            }

            // ドロップダウン内にスクロールバーがある場合
            if (ProfileListCB.MaxDropDownItems < ProfileListCB.Items.Count)
            {
                // スクロールバーの幅(21)加算した値をドロップダウン幅にする
                iWidth = iWidth + 21;
            }

            // Applied on every opening, so the width follows the current items; DrawItem reads
            // this value back for its tooltip test.
            ProfileListCB.DropDownWidth = iWidth;

        }

        /// <summary>
        /// 文字列の推奨幅を取得する。
        /// </summary>
        /// <param name="szStr">調査対象の文字列</param>
        /// <returns>幅</returns>
        private int GetComboBoxPreferredWidth(string szStr)
        {

            // PreferredWidthを取得
            Label temp = new Label()
            {
                Font = this.ProfileListCB.Font,
                Text = szStr
            };

            // 文字列の幅を取得(見切れ防止の為、+7して返す)
            int iWidth = temp.PreferredWidth;
            temp.Dispose();

            // Label.PreferredWidth is the width the text needs in the combo's font; adding 7 keeps
            // the last characters from being cut off.
            return iWidth + 7;
        }

        #endregion

        #region IOperateWorkWindowEditorEx メンバ

        public virtual bool OnCopy()
        {
            bool blResult = false;

            try
            {
                // Copy, paste and cut are handled entirely by the grid; its result is returned
                // unchanged.
                blResult = objProfileDataListGrid.GetCopyInfo();
            }
            catch (System.Exception e)
            {
                throw e;
            }

            return blResult;
        }

        public virtual bool OnPaste()
        {
            bool blResult = false;

            try
            {
                blResult = objProfileDataListGrid.SetCopyInfo();
            }
            catch (System.Exception e)
            {
                throw e;   
            }

            return blResult;
        }

        public virtual bool OnCut()
        {
            bool blResult = false;

            try
            {
                blResult = objProfileDataListGrid.GetCutInfo();
            }
            catch (System.Exception e)
            {
                throw e;
            }

            return blResult;
        }

        #endregion

        #region IWorkWindowInfoCtrl メンバ

        /// <summary>
        /// 以前のコンボボックス情報を破棄した
        /// 新たにコンボボックス情報を作成する
        /// </summary>
        /// <returns>成功/失敗</returns>
        public virtual bool UpdateCombobox()
        {
            bool blResult = false;

            try
            {
                // Userのフォルダー情報を追加
                this.m_DataAdapter.ClearUserFolderList();
                // The old folder list is dropped before the reload, so the adapter rebuilds it
                // from current project data.
                blResult = this.m_DataAdapter.Initialize(this.m_ullTreeViewID);
                if (!blResult)
                {
                    return blResult;
                }

                // The displayed name may be out of date after a rename, so it is used only to look
                // up the element ID of the old selection.
                string strSelectName = this.ProfileListCB.Text;
                // アプリ起動中はfolderElementIDは連番
                ulong folderElementID = ulong.MaxValue;
                // いったんComboBoxをforeachにかけてelementIDをとっておく
                foreach (CComboxItem item in this.ProfileListCB.Items)
                {
                    // folderElementID stays at ulong.MaxValue when no item has this name. If
                    // several items share the name, the last one wins.
                    if (item.stFilter.szFolderName == strSelectName)
                    {
                        folderElementID = item.stFilter.llElementID;
                    }
                }

                // アイテムクリア
                ProfileListCB.Items.Clear();

                // アイテムを再設定
                List<CComboxItem> aFolderList = m_DataAdapter.GetUserFolderList();
                bool bMatch = false;
                foreach (CComboxItem item in aFolderList)
                {
                    this.ProfileListCB.Items.Add(item);
                    // Matching by element ID keeps a renamed folder selected under its new name.
                    if (item.stFilter.llElementID == folderElementID)
                    {
                        // 一致する場合は、名前を再設定する
                        this.ProfileListCB.Text = item.stFilter.szFolderName;
                        bMatch = true;
                    }
                }

                // 名前変更で、一致するフォルダーがなくなった場合
                if (!bMatch)
                {
                    // Falls back to the all-users entry when the previously chosen folder is gone
                    // or was never matched.
                    string strAllUser = m_StringTable.GetString(GXW3StringID.USER_FOLDER_ALL);
                    this.ProfileListCB.Text = strAllUser;
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }

            return blResult;
        }

        public bool UpdateProfileListInfo(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ProfileUpdateEventID eventID, ulong ullElementID)
        { 
            bool blResult = false;

            // Property and name updates refresh only the grid row for ullElementID. Any other
            // event reloads the adapter and the whole grid through UpdateInfo.
            switch (eventID)
            {
                case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ProfileUpdateEventID.PROFILE_PROPERTY_UPDATE:
                    blResult = this.objProfileDataListGrid.UpdatePropertyData(ullElementID);
                    break;
                case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ProfileUpdateEventID.PROFILE_NAME_UPDATE:
                    blResult = this.objProfileDataListGrid.UpdateProfileName(ullElementID);
                    break;
                default:
                    blResult = this.UpdateInfo();
                    break;
            }

            return blResult;
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, if present, before the base control
            // disposes its children.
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
        private void InitializeComponent()
        {
            this.objProfileDataListGrid = new ProfileDataListGrid();
            this.ProfileListGridPL = new System.Windows.Forms.Panel();
            this.ProfileListFolderLB = new System.Windows.Forms.Label();
            this.ProfileListCB = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Size = new System.Drawing.Size(1000, 459);
            this.splitContainer1.SplitterDistance = 36;
            this.splitContainer1.TabIndex = 0;
            // 
            // ProfileListGridPL
            // 
            this.ProfileListGridPL.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ProfileListGridPL.Location = new System.Drawing.Point(12, 41);
            this.ProfileListGridPL.Name = "ProfileListGridPL";
            this.ProfileListGridPL.Size = new System.Drawing.Size(1024, 438);
            this.ProfileListGridPL.TabIndex = 3;
            this.ProfileListGridPL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProfileListGridPL.Controls.Add(this.objProfileDataListGrid);
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ProfileListGridPL);
            // 
            // ProfileListFolderLB
            // 
            this.ProfileListFolderLB.AutoSize = true;
            this.splitContainer1.Panel1.Controls.Add(this.ProfileListCB);
            this.splitContainer1.Panel1.Controls.Add(this.ProfileListFolderLB);
            this.ProfileListFolderLB.Location = new System.Drawing.Point(13, 15);
            this.ProfileListFolderLB.Name = "ProfileListFolderLB";
            this.ProfileListFolderLB.Size = new System.Drawing.Size(89, 12);
            this.ProfileListFolderLB.TabIndex = 0;
            this.ProfileListFolderLB.Text = "フォルダー選択(&F)";
            // 
            // ProfileListCB
            // 
            this.ProfileListCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProfileListCB.FormattingEnabled = true;
            this.ProfileListCB.Location = new System.Drawing.Point(109, 12);
            this.ProfileListCB.Name = "ProfileListCB";
            this.ProfileListCB.Size = new System.Drawing.Size(161, 20);
            this.ProfileListCB.TabIndex = 1;
            this.ProfileListCB.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            this.ProfileListCB.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ProfileListCB_DrawItem);
            this.ProfileListCB.DropDown += new System.EventHandler(this.ProfileListCB_DropDown);
            this.ProfileListCB.DropDownClosed += new System.EventHandler(this.ProfileListCB_DropDownClosed);
            this.ProfileListCB.MouseLeave += new System.EventHandler(this.ProfileListCB_MouseLeave);
            this.ProfileListCB.DrawMode = DrawMode.OwnerDrawFixed;
            this.ProfileListCB.MaxDropDownItems = 30;
            this.ProfileListCB.IntegralHeight = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(1000, 516);
            this.splitContainer2.SplitterDistance = 459;
            this.splitContainer2.TabIndex = 2;
            // 
            // ProfileDataListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 516);
            this.Controls.Add(this.ProfileListFolderLB);
            this.Controls.Add(this.splitContainer2);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Dock = DockStyle.Fill;
        }
        #endregion
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel ProfileListGridPL;
        private System.Windows.Forms.Label ProfileListFolderLB;
        /// <summary>
        /// Owner-drawn DropDownList with MaxDropDownItems 30, the count the drop-down width and
        /// tooltip code compares against to decide whether a scrollbar takes 21 pixels.
        /// </summary>
        private System.Windows.Forms.ComboBox ProfileListCB;

        //
        // objProfileDataListGrid
        //
        protected ProfileDataListGrid objProfileDataListGrid;
        /// <summary>
        /// Horizontal split whose fixed 36-pixel top panel holds the folder label and combo, with
        /// the grid panel filling the bottom.
        /// </summary>
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
    }
}
