using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using AdvancedDataGridView;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
using Mileria.GXW3.Resource.StringTable.Managed;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed {
	public partial class SafetyDataChkDlg : Form {
		#region Enum
		public enum TreeIconImageIndex {
			ProgFolder = 0,		//プログラムフォルダ
			ParaFolder = 1,		//パラメータフォルダ
			FBFUNFolder = 2,	//FUNFBフォルダ
			Para = 3,			//安全パラメータ
			Prog = 4,			//プログラムファイル
			FBFile = 5,			//FB用ファイル
			FUNFile = 6,		//FUN用ファイル
		}
		public enum ColumnType {
			Item = 0,
			Editing,
			CompRslt,
			Cpu,
			Prj,
			Detail,
		}
		#endregion
		#region	定数
		//ヘルプ作成のため、別画面宣言
		private SafetyDataChkCtrl m_cSafetyDataCheckCtl;
		#endregion

		public SafetyDataChkDlg() {
			InitializeComponent();

			m_SortCheckBox.Click += new EventHandler(OnExtractionData);
			m_HistoryCheckBox.Click += new EventHandler(OnProjectHistory);
			m_btnCreateCVS.Click += new EventHandler(OnWriteCVS);
			m_btnClose.Click += new EventHandler(OnClose);
			this.KeyDown += new KeyEventHandler(OnKeyDown);

			this.m_TreeGridView.KeyDown += new KeyEventHandler(TreeGridView_OnKeyDown);
			this.m_TreeGridView.CellContentClick += new DataGridViewCellEventHandler(TreeGridView_CellContentClick);
		}

		/// <summary>
		/// 表示文字列がリソースから取得より初期化を行なう
		/// </summary>
		public bool Initialize(SafetyDataChkCtrl cSafetyDataCheckCtl) {
			m_cSafetyDataCheckCtl = cSafetyDataCheckCtl;

			//各メソッドで使用する文字のリソースを定義
			this.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_Text);

			m_ConnectInfoGroup.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_ConnectInfoGroup_Text);
			m_ConnectLabel.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_ConnectLabel_Text);
			m_CPUNameLabel.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_CpuName_Text);
			m_HeadwordLabel.Text = "";		//一応、初期値ブランク
			m_SafeModeLabel.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_SafeMode_Text);

			m_InfoGetDateGroup.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_InfoGetDate_Text);

			m_CompResltGroup.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_CompResult_Text);
			m_SortCheckBox.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_SortCheckBox_Text);
			m_StringExampleLabel.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_StringExampleLabel_Text);
			m_StringExampleLabelTypeA.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_StringExampleLabelTypeA_Text);
			m_StringExampleLabelTypeB.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_StringExampleLabelTypeB_Text);
			m_StringComLabel.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_StringComLabel_Text);
			m_btnCreateCVS.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_btnCreateCVS_Text);
			m_btnClose.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_btnClose_Text);
			m_HistoryCheckBox.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_HistoryCheckBox_Text);

			//その他定義（文字列を使用しない設定箇所）
			m_StringExampleLabelColorA.BackColor = ColorType.pink;
			m_StringExampleLabelColorB.BackColor = ColorType.yellow;

			m_SortCheckBox.Checked = false;		//初期値" 抽出しない" (一覧表はすべて表示)

			//行選択時の色定義
			m_TreeGridView.DefaultCellStyle.SelectionBackColor = ColorType.aqua;

			//ツリー表示のヘッダー表示（変更なし）ものは、変更なし。
			m_ItemName.HeaderText = "";
			m_EditMode.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlgItem_EditMode_Text);
			m_CompResult.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlgItem_CompResult_Text);
			m_SeqFileID.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlgItem_CpuId_Text);
			m_PrjFileID.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlgItem_PrjId_Text);
			m_DetailBtn.HeaderText = "";

			//各項目にToolTipText付与
			m_EditMode.ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlgItem_EditMode_ToolTip);
			m_CompResult.ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlgItem_CompResult_ToolTip);
			m_SeqFileID.ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlgItem_CpuId_ToolTip);
			m_PrjFileID.ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlgItem_PrjId_ToolTip);

			m_cSafetyDataCheckCtl.SetFont(this);

			return true;
		}

		/// <summary>
		/// 情報取得日時セット
		/// </summary>
		public void SetSystemDate(string szDateTime) {
			this.m_InfoGetDateLabel.Text = szDateTime;
		}

		/// <summary>
		/// 接続先情報セット
		/// </summary>
		public void SetConnectionInfo(ST_SAFETYCHK_CON_INFO stConnectInfo) {
			this.m_ConnectDataLabel.Text = stConnectInfo.szConType;
			this.m_CPUNameDataLabel.Text = stConnectInfo.szCPUName;
			this.m_HeadwordDataLabel.Text = stConnectInfo.szHeadStr;
			this.m_SafeModeDataLabel.Text = stConnectInfo.szSafetyMode;
		}

		/// <summary>
		/// 権限チェック用セット（履歴表示チェックボックス表示非表示）
		/// </summary>
		public void SetUserAuthority(bool bUserAuthority) {
			this.m_HistoryCheckBox.Visible = bUserAuthority;
			this.m_HistoryCheckBox.Checked = false;		//至近表示状態にセット
		}

		/// <summary>
		/// 比較対象の一覧表を作成・セットする。
		/// </summary>
		public void SetDisplayData(List<ST_SAFETYCHK_MAINDATA_INFO> DisplayDataList) {
			int CompResultErrCount = 0;
			TreeGridNode Node = new TreeGridNode();
			TreeGridNode ChildNode = new TreeGridNode();
			m_TreeGridView.Nodes.Clear();

			foreach (ST_SAFETYCHK_MAINDATA_INFO DisplayData in DisplayDataList) {
				if (DisplayData.iFileType == -1) {	//ルート項目
					Node = m_TreeGridView.Nodes.Add(DisplayData.szItemName, "", "", "", "", null);

					Node.Expand();

					//フォルダ用のアイコン設定
					Node.ImageIndex = this.GetFolderIconIndex(DisplayData.iFolderType);
				} else {
					String strEditMode = (DisplayData.bEditing == true) ? "" : "*";   //データが編集中かどうか
					bool bCompResult = false;
					//比較対象の状態文字列.
					String strCompResltMessage = GetCompResultString(DisplayData, out bCompResult);
					if (bCompResult == true) {
						CompResultErrCount++;
					}
					//CPUにあるファイルCRC
					String strCpuCRC = GetFileCRC(DisplayData.stCpuInfo);
					//プロジェクトにあるファイルのCRC.
					String strPrjCRC = GetFileCRC(DisplayData.stNowPrjInfo);

					ChildNode = Node.Nodes.Add(DisplayData.szItemName, strEditMode, strCompResltMessage,
						strCpuCRC, strPrjCRC, null);

					ChildNode.Cells[(int) ColumnType.Detail] = CreateItemButton();

					//ファイルタイプに対応したアイコン表示設定を行う。
					ChildNode.ImageIndex = this.GetFileIconIndex(DisplayData.iFileType);

					//ファイル項目ごとに行色・文字色を変更する。
					this.SetBackColor(ref ChildNode);
				}
			}

			// サマリ表示
			if (CompResultErrCount != 0) {
				m_SummaryTextBox.Text = string.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_SummaryTextBox_Text_Error), CompResultErrCount);
			} else {
				m_SummaryTextBox.Text	= m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_SummaryTextBox_Text_Normal);
			}
		}

		//ツリー一覧表示内容を比較した結果の文字列取得
		private String GetCompResultString(ST_SAFETYCHK_MAINDATA_INFO DisplayData, out bool bCompResult) {
			String strCompResltMessage = String.Empty;
			ST_SAFETYDATA_INFO
				StCpuInfo	= DisplayData.stCpuInfo,			//CPUの安全プログラムファイルCRC返却用
				StNowPrjInfo	= DisplayData.stNowPrjInfo;	//ファイルCRC返却用

			if (StCpuInfo.bExistData == false) {
				strCompResltMessage = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_CompResult_Text_CpuNon);
				bCompResult = true;
			} else if (StNowPrjInfo.bExistData == false) {
				//プロジェクトにないケースも考えられるので処理に加える（作成中も考えられる
				strCompResltMessage = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_CompResult_Text_PrjNon);
				bCompResult = true;
			} else {
				if (StNowPrjInfo.bResultChk == true) {
					strCompResltMessage = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_CompResult_Text_Normal);
					bCompResult = false;
				} else {
					strCompResltMessage = m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_CompResult_Text_Error);
					bCompResult = true;
				}
			}

			return strCompResltMessage;
		}

		//ファイルCRC取得処理
		private String GetFileCRC(ST_SAFETYDATA_INFO stFileInfo) {
			String strCRC = String.Empty;
			if (stFileInfo.bExistData == true) {
				strCRC = stFileInfo.szFileCRC;
			}
			return strCRC;
		}

		/// <summary>
		/// ファイルステータスを参照し、ツリー一覧の行色を変更する
		/// </summary>
		private void SetBackColor(ref TreeGridNode ChildNode) {
			//プロジェクトの設定に相違がある場合は行色を変更する
			if(ChildNode.Cells[(int)ColumnType.CompRslt].Value.Equals(m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_CompResult_Text_Error))) {
				ChildNode.DefaultCellStyle.BackColor = ColorType.pink;
			}

			//対象ファイルがないデータは行色を対象データごとに変更する（依頼は黄色固定）
			if (ChildNode.Cells[(int)ColumnType.CompRslt].Value.Equals(m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_CompResult_Text_PrjNon)) ||
				ChildNode.Cells[(int) ColumnType.CompRslt].Value.Equals(
					m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_CompResult_Text_CpuNon))) {
				ChildNode.DefaultCellStyle.BackColor = ColorType.yellow;
			}
		}

		/// <summary>
		/// 詳細表示ボタン作成
		/// </summary>
		private DataGridViewButtonCell CreateItemButton() {
			DataGridViewButtonCell Buttoncell = new DataGridViewButtonCell();

			Buttoncell.UseColumnTextForButtonValue	= true;
			Buttoncell.Value						= m_cSafetyDataCheckCtl.GetString(GXW3StringID.SafetyDataChkDlg_ItemDetail_Text);
			Buttoncell.ReadOnly						= false;
			Buttoncell.Style.Alignment				= DataGridViewContentAlignment.MiddleCenter;

			return	Buttoncell;
		}

		/// <summary>
		/// 対象ファイルのフォルダーアイコン設定
		/// </summary>
		private int	GetFolderIconIndex(int iFolderType) {
			int	IconIndex = (int)TreeIconImageIndex.ProgFolder;

			switch (iFolderType) {
				case 0:
					IconIndex	= (int)TreeIconImageIndex.ParaFolder;
					break;
				case 1:
					IconIndex	= (int)TreeIconImageIndex.ProgFolder;
					break;
				case 2:
					IconIndex	= (int)TreeIconImageIndex.FBFUNFolder;
					break;
				default:
					IconIndex = (int)TreeIconImageIndex.ProgFolder;
					break;
			}

			return	IconIndex;
		}

		/// <summary>
		/// 対象ファイルのアイコン設定
		/// </summary>
		private int	GetFileIconIndex(int iFileType) {
			int	IconIndex = (int)TreeIconImageIndex.ProgFolder;

			switch (iFileType) {
				case 1:
				case 3:
					IconIndex = (int)TreeIconImageIndex.Para;
					break;
				case 5:
					IconIndex = (int)TreeIconImageIndex.Prog;
					break;
				case 6:
					IconIndex = (int)TreeIconImageIndex.FBFile;
					break;
				case 7:
					IconIndex = (int)TreeIconImageIndex.FUNFile;
					break;
				default:
					IconIndex = (int)TreeIconImageIndex.ProgFolder;
					break;
			}

			return IconIndex;
		}

		/// <summary>
		/// 抽出ロジック設定変更（CheckBoxChanged連動)
		/// </summary>
		private void OnExtractionData(Object sender, EventArgs e) {
			m_cSafetyDataCheckCtl.SetIsExtraction(m_SortCheckBox.Checked);
		}

		/// <summary>
		/// 履歴表示ロジック変更
		/// </summary>
		private void OnProjectHistory(Object sender, EventArgs e) {
			m_cSafetyDataCheckCtl.SetProjectHistoryStatus(m_HistoryCheckBox.Checked);
		}

		/// <summary>
		/// CVS作成ボタン押下時
		/// </summary>
		private void OnWriteCVS(Object sender, EventArgs e) {
			m_cSafetyDataCheckCtl.CreateCsvFile();
		}

		/// <summary>
		/// 閉じる（画面終了時）ボタン押下
		/// </summary>
		private void OnClose(Object sender, EventArgs e) {
			m_cSafetyDataCheckCtl.PushButtonClose(DisplayID.DISPID_SafetyDataCheckDialog);
		}

		/// <summary>
		/// 詳細ボタン押下時
		/// </summary>
		private void TreeGridView_CellContentClick(Object sender, DataGridViewCellEventArgs e) {
			if ((int)ColumnType.Detail == e.ColumnIndex) {
				m_cSafetyDataCheckCtl.CheckDetailDlgView(e.RowIndex);
			}
		}

		/// <summary>
		/// ダイアログ上でのキー入力処理
		/// </summary>
		private void OnKeyDown(Object sender, KeyEventArgs e) {
			if (e.Alt == true) {
				if (Keys.O == e.KeyCode) {	//Alt+O - CSV出力
					//メッセージボックスオープン時はAlt+O+Cでキーが飛んでくるため、
					//以下ロジックの場合、ボタン二回分盛大に押下したようになる。
					e.Handled = true;
					e.SuppressKeyPress = true;

					m_btnCreateCVS.Focus();
					m_btnCreateCVS.PerformClick();
				}

				if (Keys.S == e.KeyCode) {  //Alt+S - 情報抽出条件切替
					e.Handled = true;
					e.SuppressKeyPress = true;

					m_SortCheckBox.Focus();
					m_SortCheckBox.Checked = !m_SortCheckBox.Checked;
					m_cSafetyDataCheckCtl.SetIsExtraction(m_SortCheckBox.Checked);
				}
			} else {
				if (Keys.Escape == e.KeyCode) {	//「ESC」 - ダイアログを閉じる
					e.Handled = true;
					e.SuppressKeyPress = true;

					m_btnClose.Focus();
					m_btnClose.PerformClick();	//タブの移動有無を問わず、ボタンの処理を行う。
				} else if (Keys.F1 == e.KeyCode) {
					string szHelpId = "2C4C";
					this.m_cSafetyDataCheckCtl.OpenHelp(szHelpId);
				}
			}
		}

		/// <summary>
		/// ダイアログ(TreeGridView)上でのキー入力処理
		/// </summary>
		private void TreeGridView_OnKeyDown(Object sender, KeyEventArgs e) {
			if (Keys.Return == e.KeyCode) {	//Enter - 詳細表示を行う
				e.Handled = true;

				//一覧中選択行の入手
				int	iRow	= m_TreeGridView.CurrentCell.RowIndex;

				//「ファイル形式」空白行以外だけ（空白＝フォルダ行
				if (String.Empty != m_TreeGridView[(int)ColumnType.CompRslt, iRow].Value.ToString()) {
					//指定行のファイル情報を表示する比較詳細画面を開く
					m_cSafetyDataCheckCtl.CheckDetailDlgView(iRow);
				}
			} else if(Keys.F1 == e.KeyCode) {
				string szHelpId = "2C4C";
				this.m_cSafetyDataCheckCtl.OpenHelp(szHelpId);
			}
		}
	}
}
