/*
 * A Windows Forms base dialog lists profiles in a grid, filters them, checks rows on or off, and
 * deletes them with a progress dialog. Subclasses supply the protocol-specific parts by overriding
 * the virtual *Protocol methods: loading the filtered list, deciding which column is the check
 * column, which rows bulk select or release may touch, which rows count as deleted, and tooltip
 * text. Call Initialize before showing the dialog and Terminate afterwards. Delete runs on a
 * worker task while the progress dialog is shown modally. After the dialog closes, the owner reads
 * IsRefreshUnitCatalog to learn whether anything was deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common.Properties;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Common
{
	/// <summary>
	/// Both constructors are protected, so only a subclass can be created, and it supplies the
	/// protocol behaviour.
	/// </summary>
	public class SOLNORIAProfileMgrDlg : Form
	{
		//-------- field ---------------------------------------------------------
		private class SOLNORIAProgressDataForProfileMrg
		{
			/// <summary>
			/// Bundles the progress dialog and the UI language into the one object that
			/// Task.Factory.StartNew passes to SubThreadDeleteProfile.
			/// </summary>
			private IMNCProgressDlgParam m_cProgressDlgParam = null; //!< Progress ダイアログ用パラメータの参照
			private string m_strLanguage = string.Empty; //!< 言語
			/// <summary>
			/// コンストラクタ
			/// </summary>
			public SOLNORIAProgressDataForProfileMrg()
			{
			}

			// ACCESSOR ========================================================
			/// <summary>
			/// Progress ダイアログ用パラメータの取得/設定
			/// </summary>
			public IMNCProgressDlgParam cProgressDlgParam
			{
				get { return this.m_cProgressDlgParam; }
				set { this.m_cProgressDlgParam = value; }
			}
			/// <summary>
			/// 言語の取得/設定
			/// </summary>
			public string strLanguage
			{
				get { return this.m_strLanguage; }
				set { this.m_strLanguage = value; }
			}
		}
		/// <summary>
		/// Filter history is capped at this many entries; the oldest (last) entry is dropped first.
		/// </summary>
		private static int MAX_FILTER_TEXT_HISTORY = 20;	//!< 検索文字列に保持する履歴数

		SOLNORIACoreCtrl m_cCoreCtrl = null;						//!< SOLNORIAPackageManager.SOLNORIACoreCtrl
		SOLNORIAUnitCatalogDataCtrl m_cUnitCatalogDataCtrl = null; //!< SOLNORIAPackageManager.SOLNORIAUnitCatalogDataCtrl
		/// <summary>
		/// Set only after a delete that returned SUCCESS, and reset on every Load, so it reflects
		/// the latest opening of the dialog.
		/// </summary>
		bool m_bRefreshUnitCatalog = false;					//!< UnitCatalog の更新要求
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Exposed to subclasses through baseProfileList; the grid itself is bound to whatever
		/// GetFilterProfileListProtocol returns.
		/// </summary>
		private SOLNORIABindingList<SOLNORIAProfileMgrBindingData> m_dsProfileList = new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>(); //!< プロファイル一覧
		private System.Windows.Forms.Label m_lbFilterTarget;
		private System.Windows.Forms.Label m_lbFilterString;
		private SOLNORIADropDownListCmb m_cmbFilterTarget;
		private System.Windows.Forms.ComboBox m_cmbFilterString;
		private System.Windows.Forms.Button m_btnFilter;
		private System.Windows.Forms.Button m_btnSelectAll;
		private System.Windows.Forms.Button m_btnReleaseAll;
		private System.Windows.Forms.Button m_btnDelete;
		private System.Windows.Forms.Button m_btnClose;
		private SOLNORIAProfileMgrDataGridView m_dgvProfileGridView = null; //!< 一覧
		// == GET プロパティ ==
		/// <summary>
		/// SOLNORIAPackageManager.SOLNORIACoreCtrl の取得
		/// </summary>
		protected SOLNORIACoreCtrl baseCoreCtrl
		{
			get{ return this.m_cCoreCtrl; }
		}
		/// <summary>
		/// SOLNORIAPackageManager.SOLNORIAUnitCatalogDataCtrl の取得
		/// </summary>
		protected SOLNORIAUnitCatalogDataCtrl baseUnitCatalogDataCtrl
		{
			get{ return this.m_cUnitCatalogDataCtrl; }
		}
		/// <summary>
		/// プロファイル一覧の取得
		/// </summary>
		protected SOLNORIABindingList<SOLNORIAProfileMgrBindingData> baseProfileList
		{
			get{ return this.m_dsProfileList; }
		}
		/// <summary>
		/// 一覧の取得
		/// </summary>
		protected SOLNORIAProfileMgrDataGridView baseDataGridView
		{
			get{ return this.m_dgvProfileGridView; }
		}
		/// <summary>
		/// 検索対象の取得
		/// </summary>
		protected SOLNORIADropDownListCmb baseDropDownListCmb
		{
			get{ return this.m_cmbFilterTarget; }
		}

		//-------- public method -------------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected SOLNORIAProfileMgrDlg()
		{
			// Leaves both controllers null, so anything that calls through baseCoreCtrl has no
			// controller to use.
			this.m_cCoreCtrl = null;
			this.m_cUnitCatalogDataCtrl = null;

			InitializeComponent();
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="cCoreCtrl">the SOLNORIACoreCtrl</param>
		/// <param name="cUnitCatalogDataCtrl">the SOLNORIAUnitCatalogDataCtrl</param>
		protected SOLNORIAProfileMgrDlg(SOLNORIACoreCtrl cCoreCtrl, SOLNORIAUnitCatalogDataCtrl cUnitCatalogDataCtrl)
		{
			this.m_cCoreCtrl = cCoreCtrl;
			this.m_cUnitCatalogDataCtrl = cUnitCatalogDataCtrl;

			InitializeComponent();
		}
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <returns>結果コード</returns>
		public uint Initialize()
		{
			uint iRet = SOLNORIAReturnCode.SUCCESS;

			if( SOLNORIAReturnCode.SUCCESS != iRet ){
				return iRet;
			}

			// The result comes entirely from the subclass hook; the base hook returns
			// NOT_IMPLEMENTED, so Initialize fails unless a subclass overrides it.
			return InitializeForProtocol();
		}
		/// <summary>
		/// 終了処理
		/// </summary>
		public void Terminate()
		{
			// The subclass hook runs first, while the combo boxes and grid still exist, and they
			// are disposed only after it returns.
			TerminateForProtocol();

			if(this.m_cmbFilterString != null){
				this.m_cmbFilterString.Dispose();
				this.m_cmbFilterString = null;
			}

			if(this.m_cmbFilterTarget != null){
				this.m_cmbFilterTarget.Dispose();
				this.m_cmbFilterTarget = null;
			}

			if(this.m_dgvProfileGridView != null){
				this.m_dgvProfileGridView.Dispose();
				this.m_dgvProfileGridView = null;
			}
		}
		/// <summary>
		/// UnitCatalog データの再読み込み要求取得
		/// </summary>
		/// <returns>UnitCatalogデータの再読み込みを行うかどうか</returns>
		public bool IsRefreshUnitCatalog()
		{
			// Becomes true after a delete that fully succeeded, or one that was cancelled partway
			// but still returned SUCCESS.
			return this.m_bRefreshUnitCatalog;
		}

		//-------- protected method ----------------------------------------------
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <returns>結果コード</returns>
		protected virtual uint InitializeForProtocol()
		{
			// Subclasses must override this; this base value makes Initialize report failure.
			return SOLNORIAReturnCode.NOT_IMPLEMENTED;
		}
		/// <summary>
		/// 終了処理
		/// </summary>
		protected virtual void TerminateForProtocol()
		{
		}
		/// <summary>
		/// プロトコル毎の処理
		/// </summary>
		/// <param name="szFilterStr">フィルタ文字列</param>
		/// <returns>一覧に表示するプロファイルデータ一覧</returns>
		protected virtual SOLNORIABindingList<SOLNORIAProfileMgrBindingData> GetFilterProfileListProtocol(string szFilterStr)
		{
			// Returning null leaves the grid with no data source after a search.
			return null;
		}
		/// <summary>
		/// プロトコル毎の処理
		/// </summary>
		/// <param name="cBindingData">バインディングデータへの参照</param>
		/// <returns>全選択可能かどうか</returns>
		protected virtual bool IsSelectAllSupportProtocol(SOLNORIAProfileMgrBindingData cBindingData)
		{
			return true;
		}
		/// <summary>
		/// プロトコル毎の処理
		/// </summary>
		/// <param name="cBindingData">バインディングデータへの参照</param>
		/// <returns>全解除可能かどうか</returns>
		protected virtual bool IsReleaseAllSupportProtocol(SOLNORIAProfileMgrBindingData cBindingData)
		{
			return true;
		}
		/// <summary>
		/// プロトコル毎の処理
		/// </summary>
		/// <param name="iColIndex">列インデックス</param>
		/// <returns>チェック列かどうか</returns>
		protected virtual bool IsCheckColumnProtocol(int iColIndex)
		{
			// With this base value, cell clicks and the Space key never toggle any row.
			return false;
		}
		/// <summary>
		/// プロトコル毎の処理
		/// </summary>
		/// <param name="cBindingData">バインディングデータへの参照</param>
		/// <returns>削除済みかどうか</returns>
		protected virtual bool IsDeletedProtocol(SOLNORIAProfileMgrBindingData cBindingData)
		{
			return false;
		}
		/// <summary>
		/// プロトコル毎の処理
		/// </summary>
		/// <param name="cBindingData">バインディングデータへの参照</param>
		protected virtual void ToggleCheckProtocol(SOLNORIAProfileMgrBindingData cBindingData)
		{
			// A null row, such as the header row (index -1) resolved by GetBindingData, is
			// ignored.
			if(cBindingData != null){
				cBindingData.ColCheck = !cBindingData.ColCheck;
			}
		}
		/// <summary>
		/// プロトコル毎の処理
		/// </summary>
		/// <param name="cBindingData">バインディングデータへの参照</param>
		/// <param name="iColIndex">列インデックス</param>
		/// <returns>ツールチップに表示する文字列</returns>
		protected virtual string GetToolTipTextProtocol(SOLNORIAProfileMgrBindingData cBindingData, int iColIndex)
		{
			return string.Empty;
		}
		//-------- private method ------------------------------------------------
		/// <summary>
		/// プロファイルを別スレッドで削除する
		/// </summary>
		/// <param name="objParam">別スレッドに渡すパラメータ</param>
		/// <returns>結果コード</returns>
		private uint SubThreadDeleteProfile(object objParam)
		{
			uint iRet = SOLNORIAReturnCode.SUCCESS;

			SOLNORIAProgressDataForProfileMrg cProgressData = null;
			try{
				// Takes the whole list bound to the grid, checked and unchecked rows alike; which
				// ones are removed is left to DeleteProfile.
				SOLNORIABindingList<SOLNORIAProfileMgrBindingData> dsSelectedDataList = GetBindingDataList(this.m_dgvProfileGridView);

				cProgressData = objParam as SOLNORIAProgressDataForProfileMrg;
				// When objParam is of another type, cProgressData stays null. The finally block
				// then skips EndProgress.
				if( objParam == null
					|| dsSelectedDataList == null
					){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				// Applies the language captured on the UI thread before this worker thread reads
				// any resource string, such as the title below.
				iRet = SOLNORIALaguageChanger.ChangeLanguage(cProgressData.strLanguage);
				if(SOLNORIAReturnCode.SUCCESS != iRet){
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}

				cProgressData.cProgressDlgParam.strTitle= Resources.PROFILE_MANAGEMENT_DELETE_PROGRESS_TITLE;
				SOLNORIAMessageViewer cMessageViewer = new SOLNORIAMessageViewer(m_cCoreCtrl);
				// If the user cancelled before deletion began, this returns SUCCESS. The caller
				// then sees Cancel with SUCCESS and shows the partial-deletion message.
				if ( cProgressData.cProgressDlgParam.bIsCanceled) // キャンセルならば削除せず終了
					return SOLNORIAReturnCode.SUCCESS;
				// プロファイルデータの削除
				iRet = m_cCoreCtrl.DeleteProfile((List<IMNCProfileMrgData>)dsSelectedDataList, cMessageViewer, cProgressData.cProgressDlgParam);
			}catch{
				// Every exception, including a failed cast of the list, becomes SYSTEM_ERROR,
				// which the caller reports as an invalid error.
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}finally{
				if(cProgressData != null){
					// Runs on every exit once cProgressData is set, including the early returns,
					// so the progress dialog is always told the work has ended.
					cProgressData.cProgressDlgParam.EndProgress();
				}
			}

			return iRet;
		}
		/// <summary>
		/// 指定した行のバインディングデータを取得する
		/// </summary>
		/// <param name="sender">一覧コントロール</param>
		/// <param name="iRowIndex">行インデックス</param>
		/// <returns>バインィングデータ</returns>
		private SOLNORIAProfileMgrBindingData GetBindingData(object sender, int iRowIndex)
		{
			SOLNORIAProfileMgrBindingData cRet = null;

			SOLNORIABindingList<SOLNORIAProfileMgrBindingData> cList = GetBindingDataList(sender);
			// Only negative indexes are rejected, such as -1 for header cells; any index is
			// otherwise taken as a position in the bound list.
			if(cList != null
				&& 0 <= iRowIndex
			){
				cRet = cList[iRowIndex];
			}

			return cRet;
		}
		/// <summary>
		/// バインディングデータを取得
		/// </summary>
		/// <param name="sender">一覧コントロール</param>
		/// <returns>バインディングデータ一覧</returns>
		private SOLNORIABindingList<SOLNORIAProfileMgrBindingData> GetBindingDataList(object sender)
		{
			SOLNORIABindingList<SOLNORIAProfileMgrBindingData> cRet = null;

			// Returns null when the sender is not the profile grid, or when its DataSource is not
			// this list type, for example when the filter hook returned null.
			SOLNORIAProfileMgrDataGridView grid = sender as SOLNORIAProfileMgrDataGridView;
			if(grid != null){
				cRet = grid.DataSource as SOLNORIABindingList<SOLNORIAProfileMgrBindingData>;
			}

			return cRet;
		}
		/// <summary>
		/// ロード
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void SOLNORIAProfileMgrDlg_Load(object sender, EventArgs e)
		{
			this.Text = Resources.PROFILE_MANAGEMENT_TITLE;
			this.m_lbFilterTarget.Text = Resources.PROFILE_MANAGEMENT_SEARCH_ELEMENT;
			this.m_lbFilterString.Text = Resources.PROFILE_MANAGEMENT_SEARCH_WORDS;
			this.m_btnFilter.Text = Resources.PROFILE_MANAGEMENT_SEARCH;
			this.m_btnSelectAll.Text = Resources.PROFILE_MANAGEMENT_ALL_CHECK;
			this.m_btnReleaseAll.Text = Resources.PROFILE_MANAGEMENT_UNALL_CHECK;
			this.m_btnDelete.Text = Resources.PROFILE_MANAGEMENT_DELETE;
			this.m_btnClose.Text = Resources.PROFILE_MANAGEMENT_CLOSE;

			// Clears the refresh request each time the form loads, so a reused dialog does not
			// report an earlier deletion.
			this.m_bRefreshUnitCatalog = false;
		}
		/// <summary>
		/// キー押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void SOLNORIAProfileMgrDlg_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is on, so this form-level handler sees Esc typed in any child control,
			// including the filter combo.
			if( e.KeyChar == (char)Keys.Escape // ESCキーが押されたら閉じる
				){
				Close();
			}
		}
		/// <summary>
		/// 閉じるボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void m_btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// 全選択ボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void m_btnSelectAll_Click(object sender, EventArgs e)
		{
			using(new SOLNORIACurrentCursor(Cursors.WaitCursor)){
				SOLNORIABindingList<SOLNORIAProfileMgrBindingData> cList = GetBindingDataList(this.m_dgvProfileGridView);
				if(cList != null){
					foreach(var cData in cList){
						// The hook lets a subclass keep some rows unchecked; the base hook allows
						// every row.
						if(IsSelectAllSupportProtocol(cData)){
							cData.ColCheck = true;
						}
					}
					// Repaints so the new check states appear at once.
					this.m_dgvProfileGridView.Refresh();
				}
			}
		}
		/// <summary>
		/// 全解除ボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void m_btnReleaseAll_Click(object sender, EventArgs e)
		{
			using(new SOLNORIACurrentCursor(Cursors.WaitCursor)){
				SOLNORIABindingList<SOLNORIAProfileMgrBindingData> cList = GetBindingDataList(this.m_dgvProfileGridView);
				if(cList != null){
					foreach(var cData in cList){
						// The hook lets a subclass keep some rows checked; the base hook allows
						// every row.
						if(IsReleaseAllSupportProtocol(cData)){
							cData.ColCheck = false;
						}
					}
					this.m_dgvProfileGridView.Refresh();
				}
			}
		}
		/// <summary>
		/// 検索ボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void m_btnFilter_Click(object sender, EventArgs e)
		{
			try{
				using(new SOLNORIACurrentCursor(Cursors.WaitCursor)){
					// An empty string skips the history update but is still passed to the filter
					// query below.
					string szText = this.m_cmbFilterString.Text;

					// フィルタ文字列調整
					if(!string.IsNullOrEmpty(szText)){
						// 履歴からそのワードが存在したら一旦削除
						if(this.m_cmbFilterString.Items.Contains(szText)){
							// Removing an existing entry first moves a repeated word to the top
							// instead of listing it twice. Example: "abc" at index 5 of 20 entries
							// is removed, leaving 19. The cap check then removes nothing, and
							// reinserting makes 20 again.
							this.m_cmbFilterString.Items.RemoveAt(this.m_cmbFilterString.Items.IndexOf(szText));
						}
						// 最後尾を削除
						if(MAX_FILTER_TEXT_HISTORY <= this.m_cmbFilterString.Items.Count){
							// Runs after the duplicate removal, so a new word in a full list of 20
							// drops index 19 and the count stays at 20.
							this.m_cmbFilterString.Items.RemoveAt(this.m_cmbFilterString.Items.Count - 1);
						}
						// 最初に追加
						this.m_cmbFilterString.Items.Insert(0, szText);
						
						// 文字列再設定
						this.m_cmbFilterString.Text = szText;
					}

					// 問い合わせ
					this.m_dgvProfileGridView.DataSource = GetFilterProfileListProtocol(szText);
				}
			}catch{
				// Any exception from the history edit or the filter query is shown as a generic
				// invalid-input error.
				SOLNORIAMessageViewer.ShowInvalidError(this.baseCoreCtrl, this);
			}finally{
				// Repaints whether the query succeeded or threw.
				this.m_dgvProfileGridView.Refresh();
			}
		}
		/// <summary>
		/// 検索エリアのキー押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void m_cmbFilterString_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return){
				// Enter in the filter box runs the same search as the button; the forwarded sender
				// and arguments are not used by that handler.
				this.m_btnFilter_Click(sender, e);
			}
		}
		/// <summary>
		/// 検索エリアのキー押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void m_cmbFilterString_KeyPress(object sender, KeyPressEventArgs e)
		{
			try{
				// エンターキー、エスケープキー押下抑止
				if(e.KeyChar == '\x0D'		// エンターキー
					|| e.KeyChar == '\x1B'	// エスケープ
					){
					// Marks the Enter and Esc characters as handled so the combo box does not
					// process them as typed characters.
					e.Handled = true;
				}
			}catch{
				;
			}
		}
		/// <summary>
		/// 削除ボタン押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void m_btnDelete_Click(object sender, EventArgs e)
		{
			SOLNORIAProgressDlg cProgressDlg = null;
			
			try{
				// チェックされているか
				if(GetBindingDataList(this.m_dgvProfileGridView).Count(p => p.ColCheck) <= 0){
					SOLNORIAMessageViewer.Show(baseCoreCtrl, this, SOLNORIAMessageID.MSGID_00140001);
					return;
				}

				// 削除確認メッセージ出力
				if(DialogResult.No == SOLNORIAMessageViewer.Show(baseCoreCtrl, this, SOLNORIAMessageID.MSGID_00030005)){
					return;
				}
				{
					// The dialog is disposed only after the task has finished and the result has
					// been read, because the worker touches it through the parameter object.
					using(cProgressDlg = new SOLNORIAProgressDlg(true)){
						// Progress ダイアログにバインドするパラメータ作成
						SOLNORIAProgressDataForProfileMrg cProgressData = new SOLNORIAProgressDataForProfileMrg();
						// The progress dialog itself serves as the progress parameter, so the
						// worker can set its title, check its cancel flag and end it.
						cProgressData.cProgressDlgParam = cProgressDlg;
						// The language is read here on the UI thread and applied again on the
						// worker thread.
						cProgressData.strLanguage = this.baseCoreCtrl.GetLanguage();
						// Progress ダイアログを非同期で起動する処理開始メソッドを起動
						using(Task<uint> task = Task.Factory.StartNew<uint>(SubThreadDeleteProfile, cProgressData)){
							// プロスレバーを起動
							DialogResult iRetProgress  = cProgressDlg.ShowDialog();
							// 非同期処理の完了を待つ
							task.Wait();

							// 削除できたものは背景色を変更
							var cDataList = GetBindingDataList(this.m_dgvProfileGridView);
							// Grid row iLoop is taken to show list item iLoop, so rows and items
							// must keep the same order.
							for(int iLoop = 0; iLoop < cDataList.Count; ++iLoop){
								if(IsDeletedProtocol(cDataList[iLoop])){
									// Rows deleted by the hook are marked light blue and stay in
									// the list.
									this.m_dgvProfileGridView.Rows[iLoop].DefaultCellStyle.BackColor = Color.LightBlue;
								}
							}
							// Repaints so the new row colours are shown.
							this.m_dgvProfileGridView.Refresh();

							// 削除成功時のメッセージボックス表示
							if(DialogResult.OK == iRetProgress
								&& SOLNORIAReturnCode.SUCCESS == task.Result)
							{
								// The outcome comes from the dialog result and the task result
								// together. OK with SUCCESS means everything was deleted, so a
								// catalog refresh is requested.
								this.m_bRefreshUnitCatalog = true;
								// メッセージボックス 削除成功
								SOLNORIAMessageViewer.Show(baseCoreCtrl, this, SOLNORIAMessageID.MSGID_00140004);
							}else if(DialogResult.OK == iRetProgress
										&& SOLNORIAReturnCode.PROFILE_OPERTION_RUNNING == task.Result)
							{
								// 別プロファイル動作中
								SOLNORIAMessageViewer.Show(baseCoreCtrl, this, SOLNORIAMessageID.MSGID_00030004, 
												baseCoreCtrl.GetApplicationName(), 
												Resources.FUNCTION_NAME_PROFILE_DELETE);
							}else if(DialogResult.Cancel == iRetProgress
										&& SOLNORIAReturnCode.SUCCESS == task.Result)	// プロファイル削除中にユーザ中止
							{
								// Cancel with SUCCESS means the user stopped partway, or before
								// deletion began, so some profiles may have been removed and a
								// refresh is requested anyway.
								this.m_bRefreshUnitCatalog = true;
								// メッセージボックス 一部削除成功
								SOLNORIAMessageViewer.Show(baseCoreCtrl, this, SOLNORIAMessageID.MSGID_00140003);
							}else if(DialogResult.Cancel == iRetProgress
										&& SOLNORIAReturnCode.CANCEL == task.Result )	// プロファイル削除せずユーザ中止
							{
								// メッセージボックス プロファイル削除ユーザキャンセル
								SOLNORIAMessageViewer.Show(baseCoreCtrl, this, SOLNORIAMessageID.MSGID_00140002);
							} else {													// 何らかのエラー
								// Any other pair, such as OK with SYSTEM_ERROR or Cancel with an
								// error code, falls through to the generic error.
								SOLNORIAMessageViewer.ShowInvalidError(baseCoreCtrl, this);
							}
						}
					}
				}
			}catch{
				// Also catches a null bound list at the check-count step, and any failure while
				// showing the progress dialog or waiting for the task.
				SOLNORIAMessageViewer.ShowInvalidError(baseCoreCtrl, this);
			}
		}
		/// <summary>
		/// 一覧のセルクリック
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void m_dgvProfileGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// For the header row, RowIndex is -1, so GetBindingData yields null and the base
			// toggle does nothing.
			if(IsCheckColumnProtocol(e.ColumnIndex)){
				ToggleCheckProtocol(GetBindingData(sender, e.RowIndex));
			}
		}
		/// <summary>
		/// 一覧のキー押下
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void m_dgvProfileGridView_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Space){
				SOLNORIAProfileMgrDataGridView grid = sender as SOLNORIAProfileMgrDataGridView;
				if(grid != null){
					// With no current cell, CurrentCellAddress is (-1, -1), so -1 is passed to the
					// column hook.
					if(IsCheckColumnProtocol(grid.CurrentCellAddress.X) == true ){
						ToggleCheckProtocol(GetBindingData(sender, grid.CurrentCellAddress.Y));
					}
				}
			}else if(e.KeyCode == Keys.C && e.Control){
				// Marks Ctrl+C as handled in the grid's KeyDown.
				e.Handled = true;
			}
		}
		/// <summary>
		/// ツールチップ出力イベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時引数</param>
		private void m_dgvProfileGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
			// Header cells pass a null row to the hook together with the column index; the base
			// hook returns an empty string.
			e.ToolTipText = GetToolTipTextProtocol(GetBindingData(sender, e.RowIndex), e.ColumnIndex);
		}

		//-------- component designer part

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so only base.Dispose does work here,
			// including disposing the controls still in Controls.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_lbFilterTarget = new System.Windows.Forms.Label();
			this.m_lbFilterString = new System.Windows.Forms.Label();
			this.m_cmbFilterString = new System.Windows.Forms.ComboBox();
			this.m_btnFilter = new System.Windows.Forms.Button();
			this.m_btnSelectAll = new System.Windows.Forms.Button();
			this.m_btnReleaseAll = new System.Windows.Forms.Button();
			this.m_btnClose = new System.Windows.Forms.Button();
			this.m_btnDelete = new System.Windows.Forms.Button();
			this.m_dgvProfileGridView = new Mileria.SOLNORIA.Common.SOLNORIAProfileMgrDataGridView();
			this.m_cmbFilterTarget = new Mileria.SOLNORIA.Common.SOLNORIADropDownListCmb();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvProfileGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// m_lbFilterTarget
			// 
			this.m_lbFilterTarget.AutoSize = true;
			this.m_lbFilterTarget.Location = new System.Drawing.Point(12, 65);
			this.m_lbFilterTarget.Name = "m_lbFilterTarget";
			this.m_lbFilterTarget.Size = new System.Drawing.Size(0, 12);
			this.m_lbFilterTarget.TabIndex = 1;
			// 
			// m_cmbFilterTarget
			// 
			this.m_cmbFilterTarget.FormattingEnabled = true;
			this.m_cmbFilterTarget.Location = new System.Drawing.Point(145, 62);
			this.m_cmbFilterTarget.Name = "m_cmbFilterTarget";
			this.m_cmbFilterTarget.Size = new System.Drawing.Size(210, 20);
			this.m_cmbFilterTarget.TabIndex = 2;
			// 
			// m_lbFilterString
			// 
			this.m_lbFilterString.AutoSize = true;
			this.m_lbFilterString.Location = new System.Drawing.Point(12, 92);
			this.m_lbFilterString.Name = "m_lbFilterString";
			this.m_lbFilterString.Size = new System.Drawing.Size(0, 12);
			this.m_lbFilterString.TabIndex = 3;
			// 
			// m_cmbFilterString
			// 
			this.m_cmbFilterString.FormattingEnabled = true;
			this.m_cmbFilterString.Location = new System.Drawing.Point(145, 88);
			this.m_cmbFilterString.MaxLength = 64;
			this.m_cmbFilterString.Name = "m_cmbFilterString";
			this.m_cmbFilterString.Size = new System.Drawing.Size(300, 20);
			this.m_cmbFilterString.TabIndex = 4;
			this.m_cmbFilterString.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cmbFilterString_KeyDown);
			this.m_cmbFilterString.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_cmbFilterString_KeyPress);
			// 
			// m_btnFilter
			// 
			this.m_btnFilter.Location = new System.Drawing.Point(451, 86);
			this.m_btnFilter.Name = "m_btnFilter";
			this.m_btnFilter.Size = new System.Drawing.Size(126, 23);
			this.m_btnFilter.TabIndex = 5;
			this.m_btnFilter.UseVisualStyleBackColor = true;
			this.m_btnFilter.Click += new System.EventHandler(this.m_btnFilter_Click);
			// 
			// m_btnSelectAll
			// 
			this.m_btnSelectAll.Location = new System.Drawing.Point(12, 114);
			this.m_btnSelectAll.Name = "m_btnSelectAll";
			this.m_btnSelectAll.Size = new System.Drawing.Size(126, 23);
			this.m_btnSelectAll.TabIndex = 6;
			this.m_btnSelectAll.UseVisualStyleBackColor = true;
			this.m_btnSelectAll.Click += new System.EventHandler(this.m_btnSelectAll_Click);
			// 
			// m_btnReleaseAll
			// 
			this.m_btnReleaseAll.Location = new System.Drawing.Point(144, 114);
			this.m_btnReleaseAll.Name = "m_btnReleaseAll";
			this.m_btnReleaseAll.Size = new System.Drawing.Size(126, 23);
			this.m_btnReleaseAll.TabIndex = 7;
			this.m_btnReleaseAll.UseVisualStyleBackColor = true;
			this.m_btnReleaseAll.Click += new System.EventHandler(this.m_btnReleaseAll_Click);
			// 
			// m_btnClose
			// 
			this.m_btnClose.Location = new System.Drawing.Point(846, 426);
			this.m_btnClose.Name = "m_btnClose";
			this.m_btnClose.Size = new System.Drawing.Size(126, 23);
			this.m_btnClose.TabIndex = 10;
			this.m_btnClose.UseVisualStyleBackColor = true;
			this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
			// 
			// m_btnDelete
			// 
			this.m_btnDelete.Location = new System.Drawing.Point(714, 426);
			this.m_btnDelete.Name = "m_btnDelete";
			this.m_btnDelete.Size = new System.Drawing.Size(126, 23);
			this.m_btnDelete.TabIndex = 9;
			this.m_btnDelete.UseVisualStyleBackColor = true;
			this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
			// 
			// m_dgvProfileGridView
			// 
			this.m_dgvProfileGridView.Location = new System.Drawing.Point(12, 140);
			this.m_dgvProfileGridView.Name = "m_dgvProfileGridView";
			this.m_dgvProfileGridView.RowTemplate.Height = 21;
			this.m_dgvProfileGridView.Size = new System.Drawing.Size(960, 280);
			this.m_dgvProfileGridView.TabIndex = 8;
			this.m_dgvProfileGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvProfileGridView_CellMouseClick);
			this.m_dgvProfileGridView.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.m_dgvProfileGridView_CellToolTipTextNeeded);
			this.m_dgvProfileGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvProfileGridView_KeyDown);
			// 
			// SOLNORIAProfileMgrDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 461);
			this.Controls.Add(this.m_dgvProfileGridView);
			this.Controls.Add(this.m_btnReleaseAll);
			this.Controls.Add(this.m_btnDelete);
			this.Controls.Add(this.m_btnClose);
			this.Controls.Add(this.m_btnSelectAll);
			this.Controls.Add(this.m_btnFilter);
			this.Controls.Add(this.m_cmbFilterString);
			this.Controls.Add(this.m_cmbFilterTarget);
			this.Controls.Add(this.m_lbFilterString);
			this.Controls.Add(this.m_lbFilterTarget);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SOLNORIAProfileMgrDlg";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.SOLNORIAProfileMgrDlg_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SOLNORIAProfileMgrDlg_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvProfileGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
