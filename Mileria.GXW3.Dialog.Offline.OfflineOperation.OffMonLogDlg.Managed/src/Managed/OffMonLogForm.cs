/*
 * Shows a modal list of window entries, fetched through OffMonLogDlgOperation, and lets the user
 * pick one as the drawing target. The constructor reads a support value from the hardware-info
 * service. That value selects the column header and the empty-list message, and the constructor
 * then fills the grid through InitializeGridSetting. The Update button repeats that fill.
 * UpdateDataGridView rebuilds the rows, records the row count and whether any row has the
 * duplication color, and keeps the previous sort direction. OK, Enter and a row double-click all
 * go through OkClickSub. It asks for confirmation, checks that the chosen window still exists,
 * then stores its ID and closes with OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.OffMonLogDlg.Managed
{
    /// <summary>
    /// オフラインモニターロギング 描画先ウィンドウ選択ダイアログのビューのクラスです。
    /// MVCのV。表示と入力を担当する。
    /// </summary>
    public class OffMonLogForm : Form
    {
        /// <summary>
        /// 選択された描画先ウィンドウの枠ID
        /// </summary>
        private uint _selectwndid = 0;

        /// <summary>
        /// 次項目検索時の、検索対象となる総データ数
        /// </summary>
        private int _alldatacount = 0;

        /// <summary>
        /// 編集対象プレビューウィンドウが重複しているかどうかのフラグ
        /// </summary>
        private bool _duplicateflag = false;

        /// <summary>
        /// ロギング表示ダイアログ用データ処理オペレーター
        /// </summary>
        private OffMonLogDlgOperation _ope = null;

        /// <summary>
        /// 文字列テーブルへのアクセスを提供するユーティリティークラス
        /// </summary>
        private StringTable _st = null;

        /// <summary>
        /// 試作パターン 読み取り用
        /// </summary>
        private int m_supportPattern = 0;

        /// <summary>
        /// component designer支援機能でのコンテナ宣言。
        /// ユーザーは、この変数に直接アクセスしないでください。
        /// </summary>
        private IContainer components = null;

    	/// <summary>
    	/// コンストラクタ
    	/// </summary>
        public OffMonLogForm()
        {
			// Cancel is the default result, so every close except a confirmed OK reports Cancel to
			// DoModal.
			DialogResult = DialogResult.Cancel;
            _selectwndid = 0;
            _alldatacount = 0;
            _duplicateflag = false;
            // _ope supplies the rows, the duplication color and the open-window check used later.
            _ope = new OffMonLogDlgOperation();

            // _st is kept for the form's lifetime because InitializeFormCtrl,
            // InitializeGridSetting and ShowMessageBox read strings through it after construction.
            // The stringTable below is used only for the font name.
            _st = StringTable.CreateStringTable<OffMonLogForm>( this );
            using ( StringTable stringTable = StringTable.CreateStringTable<OffMonLogForm>( this ) )
            {
                //試作パターン取得
                IHWInfoProvider provider;
                ServiceProvider serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService<IHWInfoProvider>( out provider );

                // m_supportPattern chooses branches later: 1 and 2 each pick their own header and
                // empty-list message, and any other value takes the remaining ones.
                m_supportPattern = provider.GetSupportInfo(1, 27110ul);

				// The controls must exist before InitializeFormCtrl and InitializeGridSetting set
				// their text and contents.
				InitializeComponent();

				InitializeFormCtrl();

				//グリッド表示の初期化
				InitializeGridSetting();

				// Applied after the controls are created, so every control in the form gets the
				// font named by the string table.
				FontSizeAdjustment.ChangeFontInControl( this, stringTable.GetFontName() );
            }
        }

        /// <summary>
        /// 選択された描画先ウィンドウの枠IDを返す
        /// </summary>
        /// <returns>選択された描画先ウィンドウの枠ID</returns>
        public uint GetSeletctGLVWndID()
        {
            // Still 0 unless OkClickSub accepted a window.
            return _selectwndid;
        }

        /// <summary>
        /// Updateボタンクリック
        /// </summary>
        private void btn_update_Click(object sender, EventArgs e)
        {
            // Reruns the whole setup, so the header text, messages and OK button state are
            // recomputed along with the rows.
            InitializeGridSetting();
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            OkClickSub();
        }

        /// <summary>
        /// Cancelボタンクリック
        /// </summary>
        private void btn_cnl_Click(object sender, EventArgs e)
        {
            // DialogResult is still Cancel from the constructor, so the modal call returns Cancel.
            Close();
        }

        /// <summary>
        /// グリッドDoubleClickイベント
        /// </summary>
        private void grid_windInfolist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //空白行をDoubleClickした場合は、何もしない
            if (-1 == e.RowIndex)
            {
                // RowIndex -1 is the column header, so double-clicking the header accepts nothing.
                return;
            }
            OkClickSub();
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        private void grid_windInfolist_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is consumed even when OK is disabled, so the grid does not also act on it, for
            // example by moving to the next row.
            if (Keys.Return == e.KeyCode)
            {
                //OKボタンが押下可能状態
                if (btn_ok.Enabled)
                {
                    // btn_ok is disabled exactly when the list is empty, so Enter cannot accept
                    // when there are no rows.
                    OkClickSub();
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        private void OffMonLogForm_Load(object sender, EventArgs e)
        {
            //先頭行の選択
            grid_windInfolist.SetRowTemplate();
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        private void InitializeFormCtrl()
        {
            // The caption, guidance and button labels come from the string table and replace the
            // designer's placeholder texts.
            this.Text = _st.GetString(GXW3StringID.IDD_OM_LG_DIALOG_CAPTION);
            guidance.Text = _st.GetString(GXW3StringID.IDD_OM_LG_CONNECTION_GUIDELINE);
            gb.Text = _st.GetString(GXW3StringID.IDD_OM_LG_CONNECTION_GROUP_WND);
            btn_update.Text = _st.GetString(GXW3StringID.IDD_OM_LG_UPDATE_BUTTON);
            btn_ok.Text = _st.GetString(GXW3StringID.IDD_OM_LG_OK_BUTTON);
            btn_cnl.Text = _st.GetString(GXW3StringID.IDD_OM_LG_CANCEL);
        }

        /// <summary>
        /// Called at construction and by the Update button. It sets the header, refills the rows,
        /// reports an empty, over-limit or duplicate state, then selects the first row and enables
        /// OK only when rows exist.
        /// </summary>
        private void InitializeGridSetting()
        {
            if (1 == m_supportPattern)
            {
                //試作パターンが1の場合の文字列
                string titletmp = _st.GetString(GXW3StringID.IDD_OM_LG_HEAD_WND);
                grid_windInfolist.Columns[0].HeaderText = titletmp;
            }
            else
            {
                //試作パターンが2の場合は別の文字列にかえる
                string titletmp = _st.GetString(GXW3StringID.IDD_OM_LG_HEAD);
                // For any value other than 1 or 2, the general header loaded above stays.
                if (2 == m_supportPattern)
                {
                    titletmp = _st.GetString(GXW3StringID.IDD_OM_LG_HEAD_18927);
                }
                grid_windInfolist.Columns[0].HeaderText = titletmp;
            }

            //グリッドの見出しを中央ぞろえ
            grid_windInfolist.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            //グリッドのデータ更新
            UpdateDataGridView();
            //データなし
            if (0 == _alldatacount)
            {
                //試作パターンが1の場合
                if (1 == m_supportPattern)
                {
                    ShowMessageBox(GXW3StringID.IDS_OFFMOLOG_NONEWVWINDOW, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                //試作パターンが2の場合
                else if (2 == m_supportPattern)
                {
                    ShowMessageBox(GXW3StringID.IDS_OFFMOLOG_NONEWVWINDOW_18926, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                //それ以外の場合
                else
                {
                    // Any support value other than 1 or 2 shows this message.
                    ShowMessageBox(GXW3StringID.IDS_OFFMOLOG_NONEWVWINDOW_18927, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                //グリッドのデータ更新
                UpdateDataGridView();
            }

            //最大表示数以上か
            bool maxoverflag = false;
            // 100 or more rows counts as over the limit. For example, 100 rows sets the flag and
            // 99 does not.
            if (100 <= _alldatacount)
            {
                maxoverflag = true;
            }
            //メッセージを出力
            if ((maxoverflag) && (_duplicateflag))
            {
                // When both states hold they share one message. The next two branches cover each
                // state alone, and no message appears when neither holds.
                ShowMessageBox(GXW3StringID.IDS_OFFMOLOG_CONFLICTWINDOW, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if ((maxoverflag) && (!_duplicateflag))
            {
                ShowMessageBox(GXW3StringID.IDS_OFFMOLOG_OVERLIMIT, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if ((!maxoverflag) && (_duplicateflag))
            {
                ShowMessageBox(GXW3StringID.IDS_OFFMOLOG_CONFLICTWINDOW2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            
            //先頭行の選択
            if (0 != _alldatacount)
            {
                // After sorting, row 0 is selected so OK has a target, since OkClickSub reads the
                // selection from column 0.
                grid_windInfolist.CurrentCell = grid_windInfolist.Rows[0].Cells[0];
            }
            //データがないならば、OKボタンは押下不可能状態
            btn_ok.Enabled = (0 == _alldatacount ? false : true);
        }

        /// <summary>
        /// グリッドのデータ更新
        /// </summary>
        private void UpdateDataGridView()
        {
            //保持している以前からのソートデータ
            SortOrder oldsortorder = grid_windInfolist.SortOrder;

            //グリッドのデータをクリア
            grid_windInfolist.Rows.Clear();
            // リストを取得
            int data_get_cnt = 0;
            // The operation fills this list, but only the first data_get_cnt entries are added, so
            // the count decides the number of rows.
            System.Collections.Generic.List<OffMonDataGridRow> glvwndlist = new System.Collections.Generic.List<OffMonDataGridRow>();

            // Reset before each fill so a flag from an earlier refresh does not carry over to a
            // list with no duplicates.
            _duplicateflag = false;
            _ope.GetGLVWndInfoList(ref data_get_cnt, ref glvwndlist);
            //1件以上あるか
            if (0 < data_get_cnt)
            {
                for (int i = 0; i < data_get_cnt; i++)
                {
                    // Each entry is itself a grid row. Rows are appended one by one after the
                    // clear, so before sorting row i matches entry i, which the cell writes below
                    // rely on.
                    grid_windInfolist.Rows.AddRange(glvwndlist[i]);
                    //生成した行の色が重複色なら、データの重複があるfalgを表示
                    //(重複行と非重複行が生成された場合にも有効)
                    if (_ope.DuplicationColor == glvwndlist[i].DefaultCellStyle.BackColor)
                    {
                        // One row with the duplication background is enough to flag the whole
                        // list.
                        _duplicateflag = true;
                    }

                    //先頭列にデータ設定
                    //→addrangeでセットした内容が消える為再度セットする
                    grid_windInfolist[0, i].Value = glvwndlist[i].title;
                    //ツールチップの設定
                    grid_windInfolist[0, i].ToolTipText = glvwndlist[i].title;
                }
            }

            //検索対象となる総データ数
            //先頭と最後の項目のredrawに利用
            _alldatacount = data_get_cnt;

            // The previous order is reapplied: no order or ascending sorts ascending, and
            // descending stays descending. A grid that was never sorted still gets sorted
            // ascending.
            ListSortDirection currentorder;
            //直前までソートの情報がない場合
            //→昇順ソートしておく
            if (SortOrder.None == oldsortorder)
            {
                currentorder = ListSortDirection.Ascending;
                grid_windInfolist.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            else
            {
                //ソートしていた場合、そのソート情報を利用してソートする(以前のソート情報を引き継ぐ)
                if (SortOrder.Ascending == oldsortorder)
                {
                    currentorder = ListSortDirection.Ascending;
                }
                else
                {
                    currentorder = ListSortDirection.Descending;
                }
            }
            // Sorting runs after the fill, so from here on row indexes no longer have to match
            // list positions.
            grid_windInfolist.Sort(grid_windInfolist.Columns[0], currentorder);

            //Updateで変更部分を画面へ増映
            grid_windInfolist.Update();
        }

        /// <summary>
        /// OKボタン処理
        /// </summary>
        private void OkClickSub()
        {
            //YESならOK処理へ
            if (DialogResult.No == ShowMessageBox(GXW3StringID.IDS_OFFMOLOG_SAMEWINDOW, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
            {
                // Answering No leaves the dialog open and stores nothing.
                return;
            }
            // Stays 0 if no cell in column 0 is selected, and that 0 is then passed to
            // IsOpenGLVWnd.
            uint wndid = 0;
            //選択したIDを取得
            for (int i = 0; i < grid_windInfolist.RowCount; i++)
            {
                if (grid_windInfolist[0, i].Selected)
                {
                    // The cast relies on UpdateDataGridView adding only OffMonDataGridRow rows.
                    wndid = (grid_windInfolist.Rows[i] as OffMonDataGridRow).windowid;
                    break;
                }
            }
            
            //選択したISOWINDOWIDを持つGLVWND存在しているか
            if (_ope.IsOpenGLVWnd(wndid))
            {
                // The ID is stored and OK is set before Close, so DoModal returns OK and
                // GetSeletctGLVWndID returns this ID.
                _selectwndid = wndid;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // If the window no longer exists, the dialog stays open so the user can refresh or
                // pick another.
                ShowMessageBox((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_CONNECTION_OFFLINE_MONITOR_LG_GLV_ERR, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// メッセージボックスの表示
        /// </summary>
        private DialogResult ShowMessageBox(GXW3StringID stringId, MessageBoxButtons btn, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton )
        {
            string message = _st.GetString( stringId );
            // Every message box uses the common application name as its caption.
            string caption = _st.GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME );
            // The returned button is what OkClickSub checks for the Yes/No confirmation.
            return MessageBox.Show( message, caption, btn, icon, defaultButton );
        }

        /// <summary>
        ///  使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose. The base form then
            // disposes its controls.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		# region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.gb = new System.Windows.Forms.GroupBox();
			this.btn_update = new System.Windows.Forms.Button();
			this.grid_windInfolist = new Mileria.GXW3.Dialog.Offline.OfflineOperation.OffMonLogDlg.Managed.OffMonDataGridView();
			this.dgvcol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cnl = new System.Windows.Forms.Button();
			this.guidance = new System.Windows.Forms.Label();
			this.gb.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_windInfolist)).BeginInit();
			this.SuspendLayout();
			// 
			// gb
			// 
			this.gb.Controls.Add(this.btn_update);
			this.gb.Controls.Add(this.grid_windInfolist);
			this.gb.Location = new System.Drawing.Point(9, 82);
			this.gb.Name = "groupBox1";
			this.gb.Size = new System.Drawing.Size(427, 275);
			this.gb.TabIndex = 1;
			this.gb.TabStop = false;
			this.gb.Text = "WindowList";
			// 
			// btn_update
			// 
			this.btn_update.Location = new System.Drawing.Point(332, 239);
			this.btn_update.Name = "btn_update";
			this.btn_update.Size = new System.Drawing.Size(90, 26);
			this.btn_update.TabIndex = 1;
			this.btn_update.Text = "Update";
			this.btn_update.UseVisualStyleBackColor = true;
			this.btn_update.Click += new System.EventHandler(this.btn_update_Click);
			// 
			// grid_windInfolist
			// 
			this.grid_windInfolist.AllowUserToAddRows = false;
			this.grid_windInfolist.AllowUserToResizeColumns = false;
			this.grid_windInfolist.AllowUserToResizeRows = false;
			this.grid_windInfolist.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grid_windInfolist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid_windInfolist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcol});
			this.grid_windInfolist.Location = new System.Drawing.Point(6, 20);
			this.grid_windInfolist.MultiSelect = false;
			this.grid_windInfolist.Name = "grid_windInfolist";
			this.grid_windInfolist.ReadOnly = true;
			this.grid_windInfolist.RowHeadersVisible = false;
			this.grid_windInfolist.RowTemplate.Height = 21;
			this.grid_windInfolist.Size = new System.Drawing.Size(415, 212);
			this.grid_windInfolist.StandardTab = true;
			this.grid_windInfolist.TabIndex = 0;
			this.grid_windInfolist.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_windInfolist_CellDoubleClick);
			this.grid_windInfolist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_windInfolist_KeyDown);
			// 
			// dgvcol
			// 
			this.dgvcol.Name = "dataGridViewTextBoxColumn1";
			this.dgvcol.ReadOnly = true;
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(274, 372);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 26);
			this.btn_ok.TabIndex = 2;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cnl
			// 
			this.btn_cnl.Location = new System.Drawing.Point(355, 372);
			this.btn_cnl.Name = "btn_cnl";
			this.btn_cnl.Size = new System.Drawing.Size(75, 26);
			this.btn_cnl.TabIndex = 3;
			this.btn_cnl.Text = "Cancel";
			this.btn_cnl.UseVisualStyleBackColor = true;
			this.btn_cnl.Click += new System.EventHandler(this.btn_cnl_Click);
			// 
			// guidance
			// 
			this.guidance.Location = new System.Drawing.Point(7, 9);
			this.guidance.Name = "label1";
			this.guidance.Size = new System.Drawing.Size(423, 70);
			this.guidance.TabIndex = 0;
			this.guidance.Text = "...";
			// 
			// OffMonLogForm
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(442, 408);
			this.Controls.Add(this.guidance);
			this.Controls.Add(this.btn_cnl);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.gb);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OfflineMonitorLoggingForm";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Offline Monitor (Logging) ConectSetting";
			this.Load += new System.EventHandler(this.OffMonLogForm_Load);
			this.gb.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_windInfolist)).EndInit();
			this.ResumeLayout(false);

        }

		private System.Windows.Forms.GroupBox gb;
		private System.Windows.Forms.Button btn_update;
		/// <summary>
		/// The grid's rows are filled by UpdateDataGridView with OffMonDataGridRow entries, and its
		/// first column holds each row's title and tooltip.
		/// </summary>
		private OffMonDataGridView grid_windInfolist;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cnl;
		private System.Windows.Forms.Label guidance;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvcol;

		#endregion
	}
}
