/*
 * Provides the user-data tab page of the PLC data operation dialog, where the user picks PC, CPU
 * and SD reference folders and runs the operation chosen by TabMode on files listed in a tree
 * grid. Initialize first stores two hardware support flags in fields, then InitDlgCtrl lays out
 * the controls; InitDlgCtrlSD later reads the same flags and TabMode to decide which SD controls
 * show. The reference buttons keep a chosen folder in both a text box and a path property, then
 * rebuild the tree through DispTree. doButtonMain builds file-tree information from the grid, runs
 * Do, and turns its result code into a message. CreateTreeItem unpacks a file record's packed date
 * and time into a tree item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AdvancedDataGridView;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// ユーザーデータのタブページクラス
    /// </summary>
    public class TabPageUser : RWTabPage
    {
        /// <summary>
        /// Pixel count that InitDlgCtrl adds to the Y position of five inherited buttons, moving
        /// them below this page's reference-folder rows.
        /// </summary>
        protected const int _UsrTabYOfsEx = 78;	// オフセット値

        /// <summary>	
        /// 返り値　 0：対応外、 1：対応					
        /// </summary>
        protected int m_iRetPattern;
        /// <summary>	
        /// 返り値　 0：対応外、 1：対応					
        /// </summary>
        protected int m_iRetPatternFxv;

        /// <summary>
        /// 機能版アップデート用の禁止ファイル名
        /// </summary>
        protected const string _FobadUpdateForFWFile = "FWUPDP.SYU";
        /// <summary>
        /// ファーム＋色データ版アップデート用のファイル名
        /// </summary>
        protected const string _FirmwareUpdateFile = ".SYF";
        /// <summary>
        /// ファーム＋色データ版アップデート用のファイル名
        /// </summary>
        protected const string _WebpageUpdateFile = ".HVF";
        /// <summary>
        /// ファーム＋色データ版アップデート用のファイル名
        /// </summary>
        protected const string _FirmwareUpdateSettingFile = ".SYC";
        /// <summary>
        /// Default reference path token; InitDlgCtrlSD always writes it to the CPU path, and to the
        /// SD path when an SD area is present and ready.
        /// </summary>
        protected const string _DescMelPrj = "$MELPRJ$";
        /// <summary>
        /// セーフティスレーブパラメータファイルの拡張子
        /// </summary>
        protected const string _SafetySlaveParamFileExtension = ".SSP";

        /// <summary>
        /// コンポーネント エディタ用の必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer componentsTabPageUser;
        /// <summary>
        /// Holds the example icons and labels for CPU and SD; texts and images are set in
        /// InitDlgCtrl, not in the designer code.
        /// </summary>
        protected System.Windows.Forms.GroupBox groupBox_Example;
        protected System.Windows.Forms.Label label_SD;
        protected System.Windows.Forms.Label label_CPU;
        protected System.Windows.Forms.PictureBox pictureBox_SD;
        protected System.Windows.Forms.PictureBox pictureBox_CPU;
        /// <summary>
        /// 参照先フォルダ（SDメモリカード）
        /// </summary>
        public System.Windows.Forms.TextBox text_ReferenceSD;
        /// <summary>
        /// 「SDメモリカード」ラベル
        /// </summary>
        protected System.Windows.Forms.Label label_PassSD;
        /// <summary>
        /// 参照ボタン（SDメモリカード）
        /// </summary>
        protected System.Windows.Forms.Button btn_ReferenceSD;
        /// <summary>
        /// 参照先フォルダ（CPU）
        /// </summary>
        public System.Windows.Forms.TextBox text_ReferenceCPU;
        /// <summary>
        /// 「CPU」ラベル
        /// </summary>
        protected System.Windows.Forms.Label label_PassCPU;
        /// <summary>
        /// 参照ボタン（CPU）
        /// </summary>
        protected System.Windows.Forms.Button btn_ReferenceCPU;
        /// <summary>
        /// 参照先フォルダ（PC）
        /// </summary>
        public System.Windows.Forms.TextBox text_ReferencePC;
        /// <summary>
        /// 「ファイル」ラベル
        /// </summary>
        protected System.Windows.Forms.Label label_PassPC;
        /// <summary>
        /// 参照ボタン（PC）
        /// </summary>
        protected System.Windows.Forms.Button btn_ReferencePC;
        /// <summary>
        /// Grid columns built in InitializeComponent with empty headers; InitDlgCtrl fills the
        /// headers of ItemName, Detail, Title, Date and Size, while ItemImage, ElementID and
        /// LocalDeviceFlg stay hidden.
        /// </summary>
        protected System.Windows.Forms.DataGridViewImageColumn column_ItemImage;
        protected AdvancedDataGridView.TreeGridColumn column_ItemName;
        protected System.Windows.Forms.DataGridViewTextBoxColumn column_DriveCPU;
        protected System.Windows.Forms.DataGridViewTextBoxColumn column_DriveSD;
        protected System.Windows.Forms.DataGridViewTextBoxColumn column_DriveIntelli;
        protected System.Windows.Forms.DataGridViewTextBoxColumn column_Detail;
        protected System.Windows.Forms.DataGridViewTextBoxColumn column_Title;
        protected System.Windows.Forms.DataGridViewTextBoxColumn column_Date;
        protected System.Windows.Forms.DataGridViewTextBoxColumn column_Size;
        protected System.Windows.Forms.DataGridViewTextBoxColumn column_ElementID;
        protected System.Windows.Forms.DataGridViewTextBoxColumn column_LocalDeviceFlg;

        /// <summary>
        /// 参照先フォルダのパス（PC）
        /// </summary>
        public string szUserDataFolderPassPC
        {
            // Set only by btn_ReferencePC_Click, and only when the folder dialog returns OK.
            get; set;
        }
        /// <summary>
        /// 参照先フォルダのパス（CPU）
        /// </summary>
        public string szUserDataFolderPassCPU
		{
			// Reset to the path token by InitDlgCtrlSD and replaced by the folder chosen in
			// btn_ReferenceCPU_Click; kept equal to text_ReferenceCPU.Text.
			get; set;
		}
        /// <summary>
        /// 参照先フォルダのパス（SDメモリカード）
        /// </summary>
        public string szUserDataFolderPassSD
		{
			// Cleared by Initialize and InitDlgCtrlSD for some support-flag combinations,
			// otherwise the token or the folder chosen in btn_ReferenceSD_Click.
			get; set;
		}
		#region 関数

        #region 初期化関係

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
		public TabPageUser()
			:base()
		{
          
            // Only builds the controls; header texts, icons and button offsets are applied later
            // by Initialize.
            InitializeComponent();
			
		}
		
		/// <summary>
		///　既定コンストラクタ  
        ///　TabPageUserクラスを初期化します。  
		/// </summary>
		///　
		public TabPageUser( PLCDataOperationDlg pd )
			: base( pd )
		{
			// Stored before the controls are built; doButtonMain later passes ParentDialog.Handle
			// to Do and CloseProgressDialog.
			ParentDialog = pd;

            InitializeComponent();
        }

		/// <summary>
		///　Dispose
		/// </summary>
		public override void Dispose()
		{
			//派生クラスのDisposeを呼んでいるがデストラクタでこのDisposeを呼ばれたくないので抑止する必要がある。
#pragma warning disable CA1816
			Dispose(true);

			// Runs after Dispose(true) has released componentsTabPageUser and the base
			// Dispose(bool).
			base.Dispose();

			System.GC.SuppressFinalize(this);
#pragma warning restore CA1816
		}

		/// <summary>
		///　デストラクタ
		/// </summary>
		~TabPageUser()
		{
			// Passes false so Dispose(bool) skips componentsTabPageUser and only the base
			// Dispose(false) runs.
			Dispose(false);
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="cReadWriteCtrl">ReadWriteCtrl</param>
		public override void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl)
		{
			// Base initialization comes first, since InitDlgCtrl below reads strings and support
			// info through m_pcReadWriteCtrl.
			base.Initialize(cReadWriteCtrl);
			Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out IHWInfoProvider hWInfoProvider);

			//機能拡張対応　一括情報取得を行う
			m_iRetPattern = hWInfoProvider.GetSupportInfo(1ul, 26500ul);
            // Both results are kept in fields, because InitDlgCtrl and InitDlgCtrlSD branch on
            // them again; only the value 1 is tested.
            m_iRetPatternFxv = hWInfoProvider.GetSupportInfo(1ul, 26570ul);

			// With the first flag 1 and the second anything but 1, the SD path starts empty; in
			// every other case it keeps its current value.
			if ( 1 == m_iRetPattern  && 1 != m_iRetPatternFxv)
			{
				szUserDataFolderPassSD = "";
			}

			// Must follow the two support queries, since InitDlgCtrl hides SD controls based on
			// m_iRetPattern and m_iRetPatternFxv.
			InitDlgCtrl();
		}

		/// <summary>
		/// リソース定義を行います。
		/// </summary>
		protected override void ResourceDefinition()
		{
			// Adds nothing to the base resource setup.
			base.ResourceDefinition();
		}

		/// <summary>
		///	ダイアログコントロールの初期化
		/// </summary>
		private void InitDlgCtrl()
		{
			// Each call adds the offset again, so this layout step runs once per page; running
			// Initialize twice would move the buttons 156 pixels.
			m_btn_Favorite.Location = new System.Drawing.Point(m_btn_Favorite.Location.X, m_btn_Favorite.Location.Y + _UsrTabYOfsEx);
			m_btn_Favorite.Visible = false;// V10未対応のため、「ユーザー一覧」ボタンを非表示
			m_btn_TreeOpen.Location = new System.Drawing.Point(m_btn_TreeOpen.Location.X, m_btn_TreeOpen.Location.Y + _UsrTabYOfsEx);
			m_btn_AllChoice.Location = new System.Drawing.Point(m_btn_AllChoice.Location.X, m_btn_AllChoice.Location.Y + _UsrTabYOfsEx);
			m_btn_AllDelete.Location = new System.Drawing.Point(m_btn_AllDelete.Location.X, m_btn_AllDelete.Location.Y + _UsrTabYOfsEx);
			m_Update_Button.Location = new System.Drawing.Point(m_Update_Button.Location.X, m_Update_Button.Location.Y + _UsrTabYOfsEx);

            // Header texts come from the string table, so they follow the current UI language.
            column_ItemName.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_UD_ITEM); // ユーザーライブラリ
			column_Detail.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_UD_FILE_EXPLANATION); //ファイル説明 V10対応
			column_Title.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_UD_TITLE); //タイトル V10対応
			column_Date.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_UD_DATE); //日付
			column_Size.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_LIB_SIZE); //サイズ V10対応

			// 例
			groupBox_Example.Text = m_pcReadWriteCtrl.GetString( GXW3StringID.STR_RW_EXAMPLE );
			// label_SD always gets its text; whether it is enabled or visible is decided by the
			// checks below.
			label_SD.Text = m_pcReadWriteCtrl.GetString( GXW3StringID.STR_RW_SD );

			// V10対応CPU非対応は無効で先頭は表示する
			int iRet = m_pcReadWriteCtrl.GetSupportInfo(1ul, 26521ul);
			// A result of 1 greys out label_SD but leaves it visible; the block below may still
			// hide it.
			if ( 1 == iRet )
			{
				label_SD.Enabled = false;
			}

			label_CPU.Text = m_pcReadWriteCtrl.GetString( GXW3StringID.STR_RW_PLC );

			// V10対応 アイコン
			Bitmap imageFolder = new Bitmap( GetImageIconForColumnIndex(2) );
			Bitmap imageSDFolder = new Bitmap( GetImageIconForColumnIndex(3) );

			// V10対応 CPU非対応 起動する前に非表示
			pictureBox_SD.Image = imageSDFolder;
			// When m_iRetPattern is 1, the SD example stays visible only if m_iRetPatternFxv is 1
			// and the tab is UserDelete; for example, Fxv 1 on a UserRead tab still hides it.
			if ( 1 == m_iRetPattern )
			{
				// FXV対応　Fx3gでは「SDカードメモリ欄」が表示されない
				if (1 != m_iRetPatternFxv || tabMode.UserDelete != this.TabMode)
                {
					label_SD.Visible = false;
					pictureBox_SD.Visible = false;
				}
			}
			pictureBox_CPU.Image = imageFolder;
		}

		/// <summary>
		/// ダイアログコントロールの初期化（SDメモリカードエリアの有無による表示の変更）
		/// </summary>
		/// <param name="bArea">エリアの有無</param>
		/// <param name="bReady">使用可能/ 使用不能</param>
		public override void InitDlgCtrlSD( bool bArea, bool bReady )
		{
			// CPU参照開始位置初期化
			text_ReferenceCPU.Text = _DescMelPrj;
            // The CPU reference resets to the token on every call, discarding any folder chosen
            // earlier.
            szUserDataFolderPassCPU = _DescMelPrj;

			// The SD row shows only when the area exists and is ready; otherwise its label, box
			// and button hide and the SD path becomes empty.
			if ( bArea && bReady != false )
				{
					// 参照先フォルダ（SDメモリカード）
					label_PassSD.Visible = true;
					text_ReferenceSD.Visible = true;
					btn_ReferenceSD.Visible = true;
					// 参照開始位置初期化 空文字と$MELPRJ$は区切り文字のバックスラッシュは不要
					text_ReferenceSD.Text = _DescMelPrj;	// SDメモリカードは常に初期値を保持
                    szUserDataFolderPassSD = _DescMelPrj;
				}
				else
				{
					// 参照先フォルダ（SDメモリカード）
					label_PassSD.Visible = false;
					text_ReferenceSD.Visible = false;
					btn_ReferenceSD.Visible = false;
					// 参照開始位置初期化 空文字と$MELPRJ$は区切り文字のバックスラッシュは不要
					text_ReferenceSD.Text = "";
                    szUserDataFolderPassSD = "";
				}
			// FXV対応　Fx3gでは「SDカードメモリ欄」が表示されない
			if (1 == m_iRetPattern) // 正常の場合
			{
				// With m_iRetPattern 1 the SD browse button is always hidden, even when the block
				// above showed it, so the SD path cannot be changed by the user.
				btn_ReferenceSD.Visible = false;								// 参照ボタン

				// Same rule as in InitDlgCtrl: only a UserDelete tab with m_iRetPatternFxv 1 keeps
				// the SD label and text, and their value from the block above.
				if (1 != m_iRetPatternFxv || tabMode.UserDelete != this.TabMode)
				{
					label_PassSD.Visible = false;
					text_ReferenceSD.Visible = false;
					text_ReferenceSD.Text = "";
					szUserDataFolderPassSD = "";
				}
			}
		}

		#endregion

		/// <summary>
		/// リードorライトボタン押下時の動作
		/// </summary>
		/// <returns>
		/// 実行結果
		/// </returns>
		public override uint doButtonMain()
		{
			// Stays 0 when no item list is built, so the method then reports success without
			// running Do or showing any message.
			uint ulCode = 0;

			// Cleared before the run so the code 1 branch shows only an error set by this run.
			m_ulLastFailedAppError = 0; // ver51 #101 書き込みや読み出しの開始の前に初期化
			
			// FTS情報作成
			PcReadWriteItemDataList fileTree = CreateFileTreeInformation(FileTreeList, this.GridData, false);
			//FTS情報作成
			if (fileTree.ItemDataList != null)
			{
				// サポート情報取得
				Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
				serviceProvider.ProvideService<IHWInfoProvider>(out IHWInfoProvider hWInfoProvider);
				hWInfoProvider.GetSupportInfo(1ul, 26300ul);

				// 通信実施
				ulCode = Do(fileTree, this.ParentDialog.Handle);
				// Codes 1 to 6, 11, 12 and three large values each map to their own message; any
				// other nonzero code goes to the navigation error message at the end.
				if (ulCode == 0)
				{
					//ツリー更新
					if( tabMode.UserRead == this.TabMode )
					{ 
						// Only a read tab rebuilds the tree after success, so the newly read files
						// appear.
						DispTree(false);
					}

					// When the progress dialog is not set to auto-close, the method returns here,
					// skipping the completion message and CloseProgressDialog.
					if (!m_pcReadWriteCtrl.CheckProgressAutoClose()) 
					{
						//正常
						return ulCode;
					}
					((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage((GXW3StringID)3000011, null);
				}
				else if (ulCode == 3)
				{
					//コンペア不一致
					((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage((GXW3StringID)3000015, null);
				}
				else if (ulCode == 4)
				{
					// 「ハードウェアの実装状態一致を確認」-「アップデート」-「メモリ・スマートカードのデバイス一致を確認」導線
					((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage((GXW3StringID)3000022, null);
				}
				else if (ulCode == 5)
				{
					// 「ハードウェアの実装状態一致を確認」-「アップデート」-「メモリ・スマートカードのデバイス一致以外を確認」導線
					((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage((GXW3StringID)3000023, null);
				}
				else if (ulCode == 1)
				{
					// errorstatus6.0b対応 ユーザーライブラリ最終エラー
					m_pcReadWriteCtrl.ShowAppMessage(m_ulLastFailedAppError, (GXW3StringID)3000203, null);
				}
				else if (ulCode == 2)
				{
					//「一階層構造で作られていない」メッセージ　
					((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage((GXW3StringID)3000027, null);
				}
				else if (ulCode == 6)
				{
					// メッセージ表示なし
				}
				else if (ulCode == 285212673)
				{
					// The format string gets GetErrorString upper-cased with the current culture;
					// the next branch inserts it unchanged.
					string bufMes = m_pcReadWriteCtrl.GetString((GXW3StringID)3000058);
					string errorMessage;
					string errorString = GetErrorString();
					errorMessage = string.Format(bufMes, errorString.ToUpper(GXW3CultureInfo.CurrentCulture));
					m_pcReadWriteCtrl.ShowMessage(errorMessage);
				}
				else if (ulCode == 285212674)
				{
					// Same pattern as the previous branch with a different string ID, without
					// upper-casing.
					string errorMessage = string.Format(m_pcReadWriteCtrl.GetString((GXW3StringID)3000059)
						, GetErrorString());

					m_pcReadWriteCtrl.ShowMessage(errorMessage);
				}
				else if (ulCode == 285212675)   // V10テキストリード・ライト機能追加
				{
				    // 「指定されたファイルをyyyyに書き込みました<改行>yyyy（保存場所）にエラーページファイルが<改行>
				    // 入っていません。あらかじめエラーページファイルを作成保存後に再度コンパイルを<改行>
				    // 実行してください。」（アップローダ時のメッセージと同じ）
					((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage((GXW3StringID)3000089, null);
				}
				else if (ulCode == 11)
				{
					// errorstatus6.0b対応 ユーザーライブラリの場所チェック
					((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage((GXW3StringID)3000083, null);
				}
				else if (ulCode == 12)
				{
					// フォルダ内にユーザーライブラリファイルが無い
					((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage((GXW3StringID)3000082, null);
				}
				else
				{
					 // Covers every code not matched above, so a new result code from Do still
					 // produces a message.
					 m_pcReadWriteCtrl.ShowNaviErrorMessage(ulCode, this.Handle);
				}

				// Reached by every nonzero code and by code 0 when auto-close is set.
				CloseProgressDialog(this.ParentDialog.Handle);
			}
			// Returns the raw code from Do, or 0 when no item list was built.
			return ulCode;
		}

		/// <summary>
		/// 参照ボタン（PC）
		/// </summary>
		/// <param name="sender">イベントを送信した対象</param>
		/// <param name="e">イベント データを格納しているイベント引数。</param>
		public virtual void btn_ReferencePC_Click( object sender, System.EventArgs e )
		{
			// Set from DispTree below; 0 means the tree was rebuilt without error.
			uint ulCode = 0;
			using (FolderBrowserDialog fbDlg = new FolderBrowserDialog())
			{
				// An empty description leaves the folder dialog without a prompt text.
				fbDlg.Description = "";
				if (fbDlg.ShowDialog() == DialogResult.OK)
				{
					// Path and text change only on OK; on cancel both keep their old values.
					szUserDataFolderPassPC = fbDlg.SelectedPath;
					text_ReferencePC.Text = fbDlg.SelectedPath;
				}

				// PCツリー再作成
				ulCode = DispTree(false);
				// DispTree runs even when the dialog was cancelled, so the PC tree is rebuilt from
				// the unchanged path.
				if (ulCode != 0)
				{
					m_pcReadWriteCtrl.ShowNaviErrorMessage(ulCode, this.Handle);
				}
			}
		}


		/// <summary>
		/// 参照ボタン（CPU）
		/// </summary>
		/// <param name="sender">イベントを送信した対象</param>
		/// <param name="e">イベント データを格納しているイベント引数。</param>
		public virtual void btn_ReferenceCPU_Click( object sender, System.EventArgs e )
		{
			// The dialog is opened at the current CPU text, so browsing starts from the path token
			// or from the last chosen folder.
			using (CreateCPUDirectory dlgDesPath = new CreateCPUDirectory())
			{
				// A false result from Initialize returns at once, without showing the dialog or
				// changing the path.
				if (!dlgDesPath.Initialize(4, this.text_ReferenceCPU.Text, m_pcReadWriteCtrl))
				{
					return;
				}
				if (DialogResult.OK == dlgDesPath.ShowDialog())
				{
					// Property and text box are updated together, since both are read elsewhere as
					// the CPU reference.
					szUserDataFolderPassCPU = dlgDesPath.SelectedPath;
					text_ReferenceCPU.Text = dlgDesPath.SelectedPath;

					UpdateTreeByReferenceButton();
					//リストの保存はOKボタンで行う
				}
			}
		}

		/// <summary>
		/// 参照ボタン（SDメモリカード）
		/// </summary>
		/// <param name="sender">イベントを送信した対象</param>
		/// <param name="e">イベント データを格納しているイベント引数。</param>
		public virtual void btn_ReferenceSD_Click( object sender, System.EventArgs e )
		{
			using (CreateCPUDirectory dlgDesPath = new CreateCPUDirectory())
			{
				// Same flow as the CPU button, with 2 as the first argument and the SD text as the
				// starting path.
				if (!dlgDesPath.Initialize(2, this.text_ReferenceSD.Text, m_pcReadWriteCtrl))
				{
					return;
				}
				if (DialogResult.OK == dlgDesPath.ShowDialog())
				{
					szUserDataFolderPassSD = dlgDesPath.SelectedPath;
					text_ReferenceSD.Text = dlgDesPath.SelectedPath;
					// The tree is rebuilt only after OK; cancel leaves both the path and the tree
					// unchanged.
					UpdateTreeByReferenceButton();
					//リストの保存はOKボタンで行う
				}
			}
		}

		#region 各タブページの個別処理

		/// <summary>
		/// 参照ボタン（SD,CPU共通）
		/// </summary>
		protected virtual void UpdateTreeByReferenceButton()
		{
			// Rebuilds the tree from the current reference paths; the result code is not shown to
			// the user here.
			uint ulCode = DispTree(false);
		}

		/// <summary>
		/// ユーザーライブラリファイルのツリー情報作成
		/// </summary>
		/// <param name="FileTreeData">ユーザーライブラリ情報</param>
		/// <returns>TreeItemData</returns>
		public FileTreeItemData CreateTreeItem(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadUserDataFileData FileTreeData, List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData> PLCDataOnProgramMemory)
		{

			// The raw numeric file type is cast directly to TreeItemKind, so both must use the
			// same numbering.
			TreeItemKind usFileType = (TreeItemKind)FileTreeData.usFileType;
			int iInitYear;
			// ファイル年月日設定
			iInitYear = ((FileTreeData.usLastDay >> 9) & 0x07f) + 1980;			// 年
			int iInitMon = (FileTreeData.usLastDay >> 5) & 0x0f;				// 月
            int iInitDay = FileTreeData.usLastDay & 0x1f;					// 日

            // ファイル時分秒設定
            int iInitHour = (FileTreeData.usLastTime >> 11) & 0x1f;			// 時
            int iInitMin = (FileTreeData.usLastTime >> 5) & 0x3f;				// 分
            int iInitSec = (FileTreeData.usLastTime & 0x1f) * 2;				// 秒

			// The item is built as not read, with both element values 0 and drive type and file
			// size widened to ulong.
			return new FileTreeItemData(false				// bIsRead
				, usFileType																// アイコン
				, FileTreeData.szFileName													// ファイル名
				, 0ul																		// usElement
				, 0ul
				, (ulong)FileTreeData.lDriveType											//  デバイス
				, FileTreeData.szTitleData													// タイトル
				, (ulong)FileTreeData.lFileSize												// フォルダ容量/ファイルサイズ
				, CreateDateTime(iInitYear, iInitMon, iInitDay, iInitHour, iInitMin, iInitSec) // 日付
				, true							//このフラグ必須
				, false);
        }

        /// <summary>
        /// フォルダの展開状態を設定する
        /// </summary>
        public override void ChangeTreeState()
        {
            // Set when any child of the root node reports IsSited; an empty root keeps it false,
            // so every node is expanded.
            bool bAllExpand = false;

            // ルートノードの中に異なる状態を持つフォルダノードを見つける
            for (int k = 0; k < GridData.Nodes[0].Nodes.Count; k++)
            {
                if (GridData.Nodes[0].Nodes[k].IsSited)
                    bAllExpand = true;
            }

            // 見つけたら、すべてのフォルダノードを収容
            // 見つからなかったら、すべてのフォルダノードを展開
            if (bAllExpand)
            {
                CollapseAll(this.GridData);
            }
            else
            {
                ExpandAll(this.GridData);
            }
        }

        protected override void CreateTreeSub(TreeGridNode aNode, List<FileTreeItemData> aList, Mode aEMode, Dictionary<int, Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData> plcFileList, int aVerifyType = 0)
        {

			// Builds one user-data folder level under aNode from aList, whatever the mode or PLC
			// file list passed in.
			CreateReadChildTree(TreeItemKind.UserDataFolder, TreeItemKind.UserData, m_pcReadWriteCtrl.GetString(GXW3StringID.STR_UD_TREE_ITEM_NAME), aNode, aList, 0); //ユーザーデータ
        }

		/// <summary>
		/// ユーザ起動ファイルの更新を禁止するファイルもあるか確認する
		/// </summary>
		/// <param name="FileName">ファイル名</param>
		/// <returns>書込禁止=true、OK=false</returns>
		protected bool IsFobadUpdateForFWFile(string FileName)
		{
			// The whole name is compared, not a suffix, so only the exact name in any letter case
			// matches; a path ending in that name returns false.
			string FNameUpper;	// Upper変換用

			// 変数を大文字に変換
			FNameUpper = FileName.ToUpper(GXW3CultureInfo.CurrentCulture);

			// CompareTo returns 0 only on an equal string, which marks the file as blocked.
			if ( 0 != _FobadUpdateForFWFile.CompareTo(FNameUpper) )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// プログレスダイアログを閉じる
		/// </summary>
        protected void CloseProgressDialog(IntPtr handle)
        {
			// The handle is passed straight to the read/write control, which closes the dialog
			// tied to it.
			m_pcReadWriteCtrl.CloseProgressDialog(handle);
        }

		/// <summary>
		/// セーフティスレーブパラメータファイルか
		///		セーフティスレーブパラメータファイルの拡張子<.ssp>のチェックする
		///		.ssp　:  true
		///		その他 : false
		/// </summary>
		/// <param name="FileName">ファイル名</param>
		/// <returns>ステータス</returns>
		protected bool IsSafetySlaveParameterFile(string FileName)
		{
			// Upper-casing first makes the match case-insensitive, so "param.ssp" and "PARAM.SSP"
			// both return true.
			return FileName.ToUpper(GXW3CultureInfo.CurrentCulture).EndsWith(_SafetySlaveParamFileExtension);
		}

        /// <summary>
        /// ユーザ起動ファイルFXV対応か
        ///		色データ+FW対応のチェック
        ///		.syf,.hvf,.syc      :  true
        ///		その他 : false
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <returns>ステータス</returns>
        protected bool IsFirmwareUpdateFile_FXV(string FileName)
        {
            bool bRet = false;
            // When the controller does not support this update, the result is false for any name.
            if (m_pcReadWriteCtrl.IsSupportIntelliFWUpdate() == true)
            {
				string fileNameUpper = FileName.ToUpper(GXW3CultureInfo.CurrentCulture);
                // Any one of the three suffixes is enough, again matched after upper-casing.
                bRet = fileNameUpper.EndsWith(_FirmwareUpdateFile) 
                    || fileNameUpper.EndsWith(_WebpageUpdateFile) 
                    || fileNameUpper.EndsWith(_FirmwareUpdateSettingFile);
            }
			return bRet;
		}
		#endregion

		#region デザイナで生成されたコード

		/// <summary> 
		/// 破棄処理が必要なすべてのリソースをクリーンアップしてください。
		/// </summary>
		/// <param name="disposing">マネージドリソースを破棄する場合は true、破棄しない場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			// The component container is released only on an explicit Dispose, not from the
			// finalizer.
			if (disposing && (this.componentsTabPageUser != null)) 
			{
				this.componentsTabPageUser.Dispose();
			}
			// The base class is always released, whether called from Dispose or the finalizer.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		protected void InitializeComponent()
		{
			this.componentsTabPageUser = new System.ComponentModel.Container();
			this.groupBox_Example = new System.Windows.Forms.GroupBox();
			this.pictureBox_SD = new System.Windows.Forms.PictureBox();
			this.pictureBox_CPU = new System.Windows.Forms.PictureBox();
			this.label_SD = new System.Windows.Forms.Label();
			this.label_CPU = new System.Windows.Forms.Label();
			this.text_ReferenceSD = new System.Windows.Forms.TextBox();
			this.label_PassSD = new System.Windows.Forms.Label();
			this.btn_ReferenceSD = new System.Windows.Forms.Button();
			this.text_ReferenceCPU = new System.Windows.Forms.TextBox();
			this.label_PassCPU = new System.Windows.Forms.Label();
			this.btn_ReferenceCPU = new System.Windows.Forms.Button();
			this.text_ReferencePC = new System.Windows.Forms.TextBox();
			this.label_PassPC = new System.Windows.Forms.Label();
			this.btn_ReferencePC = new System.Windows.Forms.Button();
			this.column_ItemImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.column_ItemName = new AdvancedDataGridView.TreeGridColumn();
			this.column_DriveCPU = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.column_DriveSD = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.column_DriveIntelli = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.column_Detail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.column_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.column_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.column_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.column_ElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.column_LocalDeviceFlg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_SD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_CPU)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox_Example
			// 
			this.groupBox_Example.Controls.Add(this.pictureBox_SD);
			this.groupBox_Example.Controls.Add(this.pictureBox_CPU);
			this.groupBox_Example.Controls.Add(this.label_SD);
			this.groupBox_Example.Controls.Add(this.label_CPU);
			this.groupBox_Example.Location = new System.Drawing.Point(278, 84);
			this.groupBox_Example.Name = "groupBox_Example";
			this.groupBox_Example.Size = new System.Drawing.Size(454, 50);
			this.groupBox_Example.TabIndex = 4;
			this.groupBox_Example.TabStop = false;
			this.groupBox_Example.Text = "groupBox_Example";
			// 
			// pictureBox_SD
			// 
			this.pictureBox_SD.Location = new System.Drawing.Point(182, 23);
			this.pictureBox_SD.Name = "pictureBox_SD";
			this.pictureBox_SD.Size = new System.Drawing.Size(16, 16);
			this.pictureBox_SD.TabIndex = 130;
			this.pictureBox_SD.TabStop = false;
			// 
			// pictureBox_CPU
			// 
			this.pictureBox_CPU.Location = new System.Drawing.Point(14, 23);
			this.pictureBox_CPU.Name = "pictureBox_CPU";
			this.pictureBox_CPU.Size = new System.Drawing.Size(16, 16);
			this.pictureBox_CPU.TabIndex = 129;
			this.pictureBox_CPU.TabStop = false;
			// 
			// label_SD
			// 
			this.label_SD.AutoSize = true;
			this.label_SD.Location = new System.Drawing.Point(203, 26);
			this.label_SD.Name = "label_SD";
			this.label_SD.Size = new System.Drawing.Size(35, 12);
			this.label_SD.TabIndex = 1;
			this.label_SD.Text = "label_SD";
			// 
			// label_CPU
			// 
			this.label_CPU.AutoSize = true;
			this.label_CPU.Location = new System.Drawing.Point(34, 26);
			this.label_CPU.Name = "label_CPU";
			this.label_CPU.Size = new System.Drawing.Size(45, 12);
			this.label_CPU.TabIndex = 0;
			this.label_CPU.Text = "label_CPU";
			// 
			// text_ReferenceSD
			// 
			this.text_ReferenceSD.Location = new System.Drawing.Point(231, 58);
			this.text_ReferenceSD.Name = "text_ReferenceSD_Write";
			this.text_ReferenceSD.ReadOnly = true;
			this.text_ReferenceSD.Size = new System.Drawing.Size(609, 19);
			this.text_ReferenceSD.TabIndex = 9;
			this.text_ReferenceSD.TabStop = false;
			this.text_ReferenceSD.Visible = false;
			// 
			// label_PassSD
			// 
			this.label_PassSD.AutoSize = true;
			this.label_PassSD.Location = new System.Drawing.Point(10, 61);
			this.label_PassSD.Name = "label_PassSD_Write";
			this.label_PassSD.Size = new System.Drawing.Size(35, 12);
			this.label_PassSD.TabIndex = 21;
			this.label_PassSD.Text = "label3";
			this.label_PassSD.Visible = false;
			// 
			// btn_ReferenceSD
			// 
			this.btn_ReferenceSD.Location = new System.Drawing.Point(849, 56);
			this.btn_ReferenceSD.Name = "btn_ReferenceSD_Write";
			this.btn_ReferenceSD.Size = new System.Drawing.Size(109, 26);
			this.btn_ReferenceSD.TabIndex = 2;
			this.btn_ReferenceSD.Text = "button2";
			this.btn_ReferenceSD.UseVisualStyleBackColor = true;
			this.btn_ReferenceSD.Visible = false;
			this.btn_ReferenceSD.Click += new System.EventHandler(this.btn_ReferenceSD_Click);
			// 
			// text_ReferenceCPU
			// 
			this.text_ReferenceCPU.Location = new System.Drawing.Point(231, 34);
			this.text_ReferenceCPU.Name = "text_ReferenceCPU_Write";
			this.text_ReferenceCPU.ReadOnly = true;
			this.text_ReferenceCPU.Size = new System.Drawing.Size(609, 19);
			this.text_ReferenceCPU.TabIndex = 8;
			this.text_ReferenceCPU.TabStop = false;
			this.text_ReferenceCPU.Visible = false;
			// 
			// label_PassCPU
			// 
			this.label_PassCPU.AutoSize = true;
			this.label_PassCPU.Location = new System.Drawing.Point(10, 37);
			this.label_PassCPU.Name = "label_PassCPU_Write";
			this.label_PassCPU.Size = new System.Drawing.Size(35, 12);
			this.label_PassCPU.TabIndex = 18;
			this.label_PassCPU.Text = "label1";
			this.label_PassCPU.Visible = false;
			// 
			// btn_ReferenceCPU
			// 
			this.btn_ReferenceCPU.Location = new System.Drawing.Point(849, 32);
			this.btn_ReferenceCPU.Name = "btn_ReferenceCPU_Write";
			this.btn_ReferenceCPU.Size = new System.Drawing.Size(109, 26);
			this.btn_ReferenceCPU.TabIndex = 1;
			this.btn_ReferenceCPU.Text = "button1";
			this.btn_ReferenceCPU.UseVisualStyleBackColor = true;
			this.btn_ReferenceCPU.Visible = false;
			this.btn_ReferenceCPU.Click += new System.EventHandler(this.btn_ReferenceCPU_Click);
			// 
			// text_ReferencePC
			// 
			this.text_ReferencePC.Location = new System.Drawing.Point(231, 10);
			this.text_ReferencePC.Name = "text_ReferencePC_Write";
			this.text_ReferencePC.ReadOnly = true;
			this.text_ReferencePC.Size = new System.Drawing.Size(609, 19);
			this.text_ReferencePC.TabIndex = 7;
			this.text_ReferencePC.TabStop = false;
			this.text_ReferencePC.Visible = false;
			// 
			// label_PassPC
			// 
			this.label_PassPC.AutoSize = true;
			this.label_PassPC.Location = new System.Drawing.Point(10, 13);
			this.label_PassPC.Name = "label_PassPC_Write";
			this.label_PassPC.Size = new System.Drawing.Size(35, 12);
			this.label_PassPC.TabIndex = 1;
			this.label_PassPC.Text = "label1";
			this.label_PassPC.Visible = false;
			// 
			// btn_ReferencePC
			// 
			this.btn_ReferencePC.Location = new System.Drawing.Point(849, 8);
			this.btn_ReferencePC.Name = "btn_ReferencePC_Write";
			this.btn_ReferencePC.Size = new System.Drawing.Size(109, 26);
			this.btn_ReferencePC.TabIndex = 0;
			this.btn_ReferencePC.Text = "button1";
			this.btn_ReferencePC.UseVisualStyleBackColor = true;
			this.btn_ReferencePC.Visible = false;
			this.btn_ReferencePC.Click += new System.EventHandler(this.btn_ReferencePC_Click);
			// 
			// column_ItemImage
			// 
			this.column_ItemImage.HeaderText = "";
			this.column_ItemImage.Name = "column_ItemImage";
			this.column_ItemImage.ReadOnly = true;
			this.column_ItemImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_ItemImage.Visible = false;
			// 
			// column_ItemName
			// 
			this.column_ItemName.DefaultNodeImage = null;
			this.column_ItemName.HeaderText = "";
			this.column_ItemName.Name = "column_ItemName";
			this.column_ItemName.ReadOnly = true;
			this.column_ItemName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_ItemName.Width = 260;
			// 
			// column_DriveCPU
			// 
			this.column_DriveCPU.HeaderText = "";
			this.column_DriveCPU.Name = "column_DriveCPU";
			this.column_DriveCPU.ReadOnly = true;
			this.column_DriveCPU.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_DriveCPU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_DriveCPU.Width = 50;
			// 
			// column_DriveSD
			// 
			this.column_DriveSD.HeaderText = "";
			this.column_DriveSD.Name = "column_DriveSD";
			this.column_DriveSD.ReadOnly = true;
			this.column_DriveSD.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_DriveSD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_DriveSD.Width = 50;
			// 
			// column_DriveIntelli
			// 
			this.column_DriveIntelli.HeaderText = "";
			this.column_DriveIntelli.Name = "column_DriveIntelli";
			this.column_DriveIntelli.ReadOnly = true;
			this.column_DriveIntelli.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_DriveIntelli.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_DriveIntelli.Width = 50;
			// 
			// column_Detail
			// 
			this.column_Detail.HeaderText = "";
			this.column_Detail.Name = "column_Detail";
			this.column_Detail.ReadOnly = true;
			this.column_Detail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_Detail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_Detail.Width = 75;
			// 
			// column_Title
			// 
			this.column_Title.HeaderText = "";
			this.column_Title.Name = "column_Title";
			this.column_Title.ReadOnly = true;
			this.column_Title.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_Title.Width = 150;
			// 
			// column_Date
			// 
			this.column_Date.HeaderText = "";
			this.column_Date.Name = "column_Date";
			this.column_Date.ReadOnly = true;
			this.column_Date.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_Date.Width = 120;
			// 
			// column_Size
			// 
			this.column_Size.HeaderText = "";
			this.column_Size.Name = "column_Size";
			this.column_Size.ReadOnly = true;
			this.column_Size.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_Size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_Size.Width = 170;
			// 
			// column_ElementID
			// 
			this.column_ElementID.HeaderText = "";
			this.column_ElementID.Name = "column_ElementID";
			this.column_ElementID.ReadOnly = true;
			this.column_ElementID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_ElementID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_ElementID.Visible = false;
			// 
			// column_LocalDeviceFlg
			// 
			this.column_LocalDeviceFlg.HeaderText = "";
			this.column_LocalDeviceFlg.Name = "column_LocalDeviceFlg";
			this.column_LocalDeviceFlg.ReadOnly = true;
			this.column_LocalDeviceFlg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_LocalDeviceFlg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_LocalDeviceFlg.Visible = false;
			// 
			// TabPageUser
			// 
			this.Controls.Add(this.groupBox_Example);
			this.Controls.Add(this.text_ReferenceSD);
			this.Controls.Add(this.label_PassSD);
			this.Controls.Add(this.btn_ReferenceSD);
			this.Controls.Add(this.text_ReferenceCPU);
			this.Controls.Add(this.label_PassCPU);
			this.Controls.Add(this.btn_ReferenceCPU);
			this.Controls.Add(this.text_ReferencePC);
			this.Controls.Add(this.label_PassPC);
			this.Controls.Add(this.btn_ReferencePC);
			this.Name = "TabPageUser";
			this.Size = new System.Drawing.Size(959, 302);
			this.groupBox_Example.ResumeLayout(false);
			this.groupBox_Example.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_SD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_CPU)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Font = new System.Drawing.Font("Tahoma", 8f);

		}
		#endregion
		#endregion
	}
}
