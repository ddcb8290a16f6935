/*
 * Provides a tab page (a user control) for a data read/write dialog. It shows files in a tree grid
 * with per-row check box columns and a detail button column. Initialize must be called with the
 * shared PLCDataOperationCommonCtrl before anything else, because label text, the slave-unit
 * existence flags and most click handling go through that control. Clicks on the grid are routed
 * first by column and then by the node's image index. Check columns spread a change through
 * ChangeCheckStateCPU and its helpers: they follow the call tree by row ID in write modes and by
 * file name in read and delete modes. The detail column opens the settings dialog that matches the
 * node. The tab's own mode comes from the virtual TabMode, while the current mode and the header
 * images come from the parent dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using AdvancedDataGridView;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Project.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>
	/// タブページ
	/// </summary>
	public partial class RWTabPage : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// ランダムプログラムのお気に入り更新ボタン
        /// </summary>
        protected System.Windows.Forms.Button m_btn_Favorite;
        /// <summary>
        /// 全て選択ボタン
        /// </summary>
        protected System.Windows.Forms.Button m_btn_AllChoice;
        /// <summary>
        /// ツリーを開くボタン
        /// </summary>
        protected System.Windows.Forms.Button m_btn_TreeOpen;
        /// <summary>
        /// 全て解除ボタン
        /// </summary>
        protected System.Windows.Forms.Button m_btn_AllDelete;
        /// <summary>
        /// 更新ボタン
        /// </summary>
        protected System.Windows.Forms.Button m_Update_Button;
		/// <summary>
		/// RWResultコントロール
		/// </summary>
        protected PLCDataOperationCommonCtrl m_pcReadWriteCtrl;
        /// <summary>
        /// セルコンテンツクリック処理中かどうか
        /// </summary>
        private bool m_bCellContentClick;
        /// <summary>
        /// 接続結果
        /// </summary>
        public PLCOpeResult m_pcConnect;
        /// <summary>
        /// レディ状態
        /// </summary>
        public bool m_bReady;
        /// <summary>
        /// プロテクト状態
        /// </summary>
        public bool m_bProtect;
        /// <summary>
        /// エリア状態
        /// </summary>
        public bool m_bArea;
        /// <summary>
        /// 使用中状態
        /// </summary>
        public bool m_bUsing;
        /// <summary>
        /// 照合対象：プロジェクト
        /// </summary>
        public const int m_iVerifyProject = 0;
        /// <summary>
        /// 照合対象：シーケンス
        /// </summary>
        public const int m_iVerifySeq = 1;
        /// <summary>
        /// 所有ドライブ２
        /// </summary>
        public const int DZDEF_DRIVE_2 = 2;
        /// <summary>
        /// 所有ドライブ４
        /// </summary>
        public const int DZDEF_DRIVE_4 = 4;
        /// <summary>
        /// CPUパラメータサイズ
        /// </summary>
        public long m_System_CPUParameterSize;
        /// <summary>
        /// 最後に失敗したアプリケーションエラー
        /// </summary>
        protected ulong m_ulLastFailedAppError;
        /// <summary>
        /// 未コンパイル構造体
        /// </summary>
        protected const string UnCompileStructure = "UnCompileStructure";
        /// <summary>
        /// 全て解除実行中かどうか
        /// </summary>
        private bool m_bAllDeleteExecution;
        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer componentsRWTabPage;
        #region Define
        /// <summary>
        /// ソース情報サイズ
        /// </summary>
        private long m_SourceinfoSize;
        /// <summary>
        /// コールツリーサイズ
        /// </summary>
        private long m_CallTreeSize;

        /// <summary>
        /// RWモード
        /// </summary>
        private int m_iRWPattern = 0;

        /// <summary>
        /// 詳細設定ボタンの状態（NON）表示無し
        /// </summary>
        public readonly int DEDATIL_BTN_NON = 0x00;
        /// <summary>
        /// 詳細設定ボタンの状態（Folder）フォルダマーク
        /// </summary>
        public readonly int DEDATIL_BTN_FOLDER = 0x01;
        /// <summary>
        /// 詳細設定ボタンの状態（Item）ドットマーク
        /// </summary>
        public readonly int DEDATIL_BTN_ITEM = 0x02;


        /// <summary>
        /// ProgramSpecPanelの初期背景色（薄青）RED,GREEN,BLUE
        /// </summary>
        public readonly int colBkRed = 214, colBkGreen = 232, colBkBlue = 255;
        /// <summary>
        /// ProgramSpecPanelの初期ラベル文字色（濃い青）RED,GREEN,BLUE
        /// </summary>
        public readonly int colForeRed = 21, colForeGreen = 66, colForeBlue = 139;

        /// <summary>
        /// FXVカテゴリID（アナログ出力）
        /// </summary>
        private readonly uint MSFDEF_PROFILESPEC_FXV_CATEGORYID_ANALOGOUTPUT = 0x00006200u;
        /// <summary>
        /// パラメータ選択チェック（プロファイルデータ）
        /// </summary>
        protected readonly uint CHECK_PARAMETER_SELECT_PROFILE_DATA = 0x00000020u;
        /// <summary>
        /// パラメータ選択チェック（グローバル情報データ）
        /// </summary>
        protected readonly uint CHECK_PARAMETER_SELECT_GLBLINF_DATA = 0x00000034u;


        /// <summary>
        /// 「上位+CC-Link FX5ユニットスローセッティング情報」と「上位+FXVカウントモードパラメータ情報」の存在を確認する配列の要素数
        /// </summary>
        /// <remarks>
        /// ドライブ４
        /// </remarks>
        private const int EXIST_SLAVE_UNIT_PARAM_ARRAYNUM_DRIVE_4 = 0;
        /// <summary>
        /// 「上位+CC-Link FX5ユニットスローセッティング情報」と「上位+FXVカウントモードパラメータ情報」の存在を確認する配列の要素数
        /// </summary>
        /// <remarks>
        /// ドライブ２
        /// </remarks>
        private const int EXIST_SLAVE_UNIT_PARAM_ARRAYNUM_DRIVE_2 = 1;
        /// <summary>
        /// 「上位+CC-Link FX5ユニットスローセッティング情報」と「上位+FXVカウントモードパラメータ情報」の存在を確認する配列の要素数
        /// </summary>
        /// <remarks>
        /// ドライブ４、セーフティ
        /// </remarks>
        private const int EXIST_SLAVE_UNIT_PARAM_ARRAYNUM_DRIVE_4_SAFETY = 2;
        /// <summary>
        /// 「上位+CC-Link FX5ユニットスローセッティング情報」と「上位+FXVカウントモードパラメータ情報」の存在を確認する配列
        /// </summary>
        /// <remarks>
        /// m_bExist_SlaveUnitParam[0] : ドライブ４
        /// m_bExist_SlaveUnitParam[1] : ドライブ２
        /// m_bExist_SlaveUnitParam[2] : ドライブ４、セーフティ
        /// </remarks>
        protected bool[] m_bExist_SlaveUnitParam = { false, false, false };
        /// <summary>
        /// 「上位+CC-Link FX5ユニットスローセッティング情報」の存在を確認する配列の要素数（ノーマル）
        /// </summary>
        private const int CHECK_SLAVE_UNIT_PARAM_ARRAYNUM = 0;
        /// <summary>
        /// 「上位+CC-Link FX5ユニットスローセッティング情報」の存在を確認する配列の要素数（セーフティ）
        /// </summary>
        private const int CHECK_SLAVE_UNIT_PARAM_ARRAYNUM_SAFETY = 1;


        /// <summary>
        /// 自動書き込みモードか
        /// </summary>
        private bool m_bAutoWriteFlag = false;

        private UnitUsedInSystem m_CipSafetyUsedSystem = UnitUsedInSystem.Unacquired;
        #endregion

		#region Property
		/// <summary>
		/// 親ダイアログ
		/// </summary>
		protected PLCDataOperationDlg ParentDialog { get; set; }
		/// <summary>
		/// 現在のモードを返します
		/// </summary>
		protected int GetCurrentMode
		{
			// Reads through ParentDialog, which is set only by the constructor that takes a
			// dialog; after the parameterless constructor this getter has no dialog to read from.
			get { return this.ParentDialog.CurrentMode; }
		}
        /// <summary>
        /// このタブページのモードを返します
        /// </summary>
        public virtual tabMode TabMode
        {
            // The base class answers Undefined, so every TabMode comparison in this class is false
            // unless a subclass overrides this property; in that case only the mode-independent
            // branches run.
            get { return tabMode.Undefined; }
        }
        /// <summary>
        /// 上位+CC-Link FX5ユニットスロー設定情報
        /// 上位+FXVカウントモードパラメータ情報セット
        /// </summary>
        /// <param name="bExist">上位+CC-Link FX5ユニットスロー設定情報or上位+FXVカウントモードパラメータ情報の有無</param>
        /// <param name="bSafety">
        /// セーフティかどうか
        /// true : セーフティ
        /// false : ノーマル
        /// </param>
        /// <param name="usDriveNo">ドライブ番号</param>
        public void SetExistSlaveUnitParam(bool bExist, bool bSafety, ushort usDriveNo = DZDEF_DRIVE_4)
        {
            // The control updates the three-slot array by reference, choosing the slot from the
            // drive number and the safety flag. m_pcReadWriteCtrl must already be set by
            // Initialize.
            this.m_pcReadWriteCtrl.SetExistSlaveUnitParam(bExist, bSafety, usDriveNo, ref this.m_bExist_SlaveUnitParam);
        }

        /// <summary>
        /// 上位+CC-Link FX5ユニットスロー設定情報
        /// 上位+FXVカウントモードパラメータ情報取得
        /// </summary>
        /// <param name="bSafety">
        /// セーフティかどうか
        /// true : セーフティ
        /// false : ノーマル
        /// </param>
        /// <param name="usDriveNo">ドライブ番号</param>
        /// <returns>ノーマル・セーフティのスレーブ局データの選択状態</returns>
        public bool GetExistSlaveUnitParam(bool bSafety, ushort usDriveNo = DZDEF_DRIVE_4)
        {
            // Reads the same three-slot array that SetExistSlaveUnitParam fills, so the answer
            // reflects the last value set for that drive and safety combination.
            return this.m_pcReadWriteCtrl.GetExistSlaveUnitParam(bSafety, usDriveNo, this.m_bExist_SlaveUnitParam);
        }



        /// <summary>
        /// ツリー検索リスト
        /// </summary>
        public virtual List<FileTreeItemData> FileTreeList { get; set; }
        /// <summary>
        /// GridData
        /// </summary>
        public virtual TreeGridView GridData { get; set; }
        /// <summary>
        /// オンライン対象リスト(モニタ開始、モニタ停止用 )
        /// </summary>
        public virtual List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData> m_OnlineSelectTreeList
        {
            // Auto-implemented; it stays null until Initialize creates an empty list.
            get;
            set;
        }
        /// <summary>
        /// 自動書き込みモードかどうか
        /// </summary>
        public bool AutoWriteFlag
        {
            // Plain wrapper over m_bAutoWriteFlag, which starts false.
            get { return this.m_bAutoWriteFlag; }
            set { this.m_bAutoWriteFlag = value; }
        }
        /// <summary>
        /// シンプルモーションユニットに設定されている読出し制御ファイルのファイル名リスト
        /// </summary>
        /// <remarks>
        /// FileTreeListには重複が含まれているのでDistinctして表示する
        /// </remarks>
        private List<string> m_SimpleMotionFileSeqList { get; set; }
        /// <summary>
        /// シンプルモーションユニットに設定されている軸データＢのファイル名リスト
        /// </summary>
        /// <remarks>
        /// FileTreeListには重複が含まれているのでDistinctして表示する
        /// </remarks>
        private List<string> m_SimpleMotionFileProList { get; set; }

		/// <summary>
		/// インタリジェント特殊機能ユニットのユニットパラメータ(CPU内格納ファイル)
		/// </summary>
		private List<string> m_listUnitExParamHeadIoForCpu { get; set; }

		/// <summary>
		/// インタリジェント特殊機能ユニットのユニットパラメータ(インテリジェント内格納ファイル)
		/// </summary>
		private List<string> m_listUnitExParamHeadIoForIntelli { get; set; }

		#endregion

		#region Constractor/Destractor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RWTabPage()
		{
			// Leaves ParentDialog unset, so GetCurrentMode, the header icons and the detail
			// dialogs reached through the parent cannot be used on an instance built this way.
			this.InitializeComponent();
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="pd">親ダイアログ</param>
		public RWTabPage(PLCDataOperationDlg pd)
		{
			// The parent is stored before InitializeComponent so that it is already available to
			// anything the designer code triggers.
			this.ParentDialog = pd;
			this.InitializeComponent();
		}
		/// <summary>
		/// デストラクタ
		/// </summary>
		public virtual void Dispose()
		{
            // Runs the disposing path and then removes this object from the finalization queue, so
            // the finalizer below does not run a second time.
            this.Dispose(true);
            GC.SuppressFinalize(this);
		}
		/// <summary>
		/// デストラクタ
		/// </summary>
		~RWTabPage()
		{
			// Finalizer path: passes false, so only unmanaged cleanup is expected from
			// Dispose(bool).
			this.Dispose(false);
		}
		#endregion

		#region Initialize
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="cReadWriteCtrl">RWResultコントロール</param>
		public virtual void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl)
		{
			// Creates a fresh, empty selection list on each Initialize, dropping any earlier
			// contents.
			this.m_OnlineSelectTreeList = new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData>();

			// Must be stored before ResourceDefinition and the font change, because both read text
			// and fonts through this control.
			this.m_pcReadWriteCtrl = cReadWriteCtrl;
			
			// フォントのチェンジ
			this.m_pcReadWriteCtrl.ChangeFontInControl(this);
			// 文言定義
			this.ResourceDefinition();
			// 任意表示項目の初期化
			this.InitializeOptionalDisplayItem();

			// RWパターンの取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider cHwInfo;
            // Gets the hardware-info service from a new service provider; the out value is used
            // right away without a null check.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out cHwInfo);

            // Caches the support value for this tab. ChangeCheckStateCPU queries the same key
            // again on each call rather than reading this field.
            this.m_iRWPattern = cHwInfo.GetSupportInfo(1ul, 26300ul);
		}
		/// <summary>
		/// 文言定義
		/// </summary>
		protected virtual void ResourceDefinition()
		{
            // Same service lookup and query as in Initialize; the returned value is not kept here.
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider cHwInfo;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out cHwInfo);

            cHwInfo.GetSupportInfo(1ul, 26300ul);
		
            // All five button captions come from the shared control's string table, so the text
            // follows its language resources. The favorite button's caption is built by the
            // control itself with the flag false.
            this.m_Update_Button.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.BID_GX_ONL_RW_TAB_COMM_UPDATE);
            this.m_btn_Favorite.Text = this.m_pcReadWriteCtrl.GetFavoriteBtnName(false);
			this.m_btn_AllChoice.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.BID_COMMON_NAME_SELECTALL);
			this.m_btn_TreeOpen.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.BID_COMMON_NAME_CALLTREE);
			this.m_btn_AllDelete.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.BID_COMMON_NAME_CLEARALL);
			
		}
		/// <summary>
		/// ダイアログコントロールを初期化する
		/// </summary>
		/// <param name="bArea">エリア部分を表示するかどうか</param>
		/// <param name="bReady">レディ部分を表示するかどうか</param>
		public virtual void InitDlgCtrlSD(bool bArea, bool bReady)
		{
		}
		/// <summary>
		/// 任意表示項目の初期化
		/// </summary>
		public virtual void InitializeOptionalDisplayItem()
		{
		}
		#endregion
		#region Public Method

        /// <summary>
        /// 各列のヘッダーにアイコンを表示するイメージを取得。
        /// </summary>
        /// <param name="colIdx">列インデックス</param>
        protected Image GetImageIconForColumnIndex(int colIdx)
        {
            // Returns null for any column index other than 2, 3 or 4.
            Image iconImage = null;
            // Maps column 2 to image 1, column 3 to image 2 and column 4 to image 10 in the parent
            // dialog's tree image list.
            switch (colIdx)
            {
                case 2: iconImage = this.ParentDialog.GetTreeItemImages.Images[1]; break; // row
                case 3: iconImage = this.ParentDialog.GetTreeItemImages.Images[2]; break; // verify
                case 4: iconImage = this.ParentDialog.GetTreeItemImages.Images[10]; break; // program
            }
            return iconImage;
        }

        /// <summary>
        /// PCTypeを受けてクラスタサイズを返却する。
        /// </summary>
        /// <param name="szPCType"></param>
        /// <returns></returns>
        protected long PCTypeToClusterSize(string szPCType)
        {
            // Default for PC types that match none of the substrings below.
            long lRetClusterSize = 1024; // とりあえず最低サイズ。

            // 値の切れ目に注意が必要。後のチェックで一致したものが優先される。
            if (-1 != szPCType.IndexOf("00") || -1 != szPCType.IndexOf("01") || -1 != szPCType.IndexOf("02"))
            {
                // Checks run in sequence and are not exclusive, so a later match overwrites an
                // earlier one. For example, a type containing both "02" and "08" ends at 2048.
                lRetClusterSize = 1024;
            }
            if (-1 != szPCType.IndexOf("04"))
            {
                // Gives the same 1024 as the default; it does not change the result unless this
                // check were reordered.
                lRetClusterSize = 1024;
            }
            if (-1 != szPCType.IndexOf("08"))
            {
                // For example, a type string containing "08" and none of the later substrings
                // returns 2048.
                lRetClusterSize = 2048;
            }
            if (-1 != szPCType.IndexOf("16"))
            {
                // For example, "X16" gives 4096 and "X16NC" gives 1024, because the inner NC check
                // runs after the 4096 assignment.
                lRetClusterSize = 4096;
                // "NC"を含む場合のクラスタサイズは1024Bにする。
                if (-1 != szPCType.IndexOf("NC"))
                {
                    // Only reached when "16" is also present; "NC" alone does not change the size.
                    lRetClusterSize = 1024;
                }
            }
            if (-1 != szPCType.IndexOf("32"))
            {
                // Exact comparison: only the string "L32H" gets 4096. Any other string containing
                // "32", such as "X32" or "X320", gets 8192.
                if ("L32H" == szPCType)
                {
                    lRetClusterSize = 4096; // L32Hは4096B
                }
                else
                {
                    lRetClusterSize = 8192;
                }
            }
            if (-1 != szPCType.IndexOf("120"))
            {
                // 16 * 1024 = 16384. For "X120" this is the final result, because no later check
                // matches it.
                lRetClusterSize = 16 * 1024;
            }
            if (            "RJ72GF15-T2" == szPCType
                || "RJ72GF15-T2(SR)" == szPCType
                || "RJ72GF15-T2(LR)" == szPCType)
            {
                // Exact name match, checked last so that it overrides any earlier substring result
                // for these three names.
                lRetClusterSize = 1024; // RJ72GF15は個別に登録。
            }
            return lRetClusterSize;
        }

        #endregion

        #region Cell Action
        /// <summary>
        /// ツリーヘッダー部分で各ボタンのイメージアイコンのみ表示する処理（これをすると文字が出なくなる。）
        /// </summary>
        protected void treeGridView_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            // ヘッダー画像付きの列のみ
            if (e.ColumnIndex >= (int)TreeItemCheckBoxColIndex.ColRowIdx 
                && e.ColumnIndex <= (int)TreeItemCheckBoxColIndex.ColProgIdx
                && e.RowIndex == -1 
                && (e.PaintParts & System.Windows.Forms.DataGridViewPaintParts.Background )
                != 0)
            {
                // 画像作成
                Bitmap cBmp = new Bitmap(this.GetImageIconForColumnIndex(e.ColumnIndex));

                // 背景を描画する
                DataGridViewPaintParts ePaintPart = e.PaintParts
                    & (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
                // Paints only the background and selection background of the header cell first, so
                // the icon drawn next sits on top of them.
                e.Paint(e.ClipBounds, ePaintPart);

                // 画像を配置する
                Rectangle rect = e.CellBounds;
                // Grows the icon box by 4 pixels in each dimension and shifts it 15 pixels right
                // of the cell's left edge. A 16x16 icon is therefore drawn scaled to 20x20 at x +
                // 15.
                Size bmpSize = cBmp.Size;
                bmpSize.Height += 4;
                bmpSize.Width += 4;
                rect.Size = bmpSize;
                rect.X += 15;
                // The enlarged rectangle makes DrawImage stretch the bitmap to fit it.
                e.Graphics.DrawImage(cBmp, rect);

                // ヘッダーボタン自体のBackgroundは描画しない。
                DataGridViewPaintParts eTempPaintPart = e.PaintParts & ~ePaintPart;
                // Paints every remaining part except the background parts already painted, so
                // those parts are not painted over the icon.
                e.Paint(e.ClipBounds, eTempPaintPart);

                // cancel further execution of the 
                // default ColumnHeaderCell painting routines
                e.Handled = true;
            }

			// For cells outside the header range, Handled stays false and the grid paints them
			// normally.
			return;
		}
		/// <summary>
		/// ツリー上のボタンのイベント処理
		/// </summary>
        /// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		protected virtual void treeGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
            // Returns before the click flag is set, so in this mode no column handling runs and
            // m_bCellContentClick is left unchanged.
            if (this.IsSymbolicInfoWriteMode())
            {
                return ; // なにしないでノーリターン。
            }

            // Stays true for the whole handler and is cleared at the end and on each early return
            // inside the detail column.
            this.m_bCellContentClick = true;

			// Uses the grid's current node, not e.RowIndex, so it relies on the grid having made
			// the clicked row current.
			TreeGridNode r_node = ((TreeGridView)sender).CurrentNode;

            // 選択ボタン列
            if ((int)TreeItemCheckBoxColIndex.ColRowIdx <= e.ColumnIndex
                && (int)TreeItemCheckBoxColIndex.ColVerifyIdx >= e.ColumnIndex)
            {
				// An image index of 0 goes to DoAllChoice for the whole column instead of the
				// per-node path.
				if( r_node.ImageIndex == 0 )
				{
					this.DoAllChoice(false, e.ColumnIndex, true);
				}
				else
				{
					// Each call gets a new empty loop dictionary, so the call-tree walk for one
					// click does not carry visited entries over from an earlier click or from
					// FixedConditionCheck.
					this.ChangeCheckStateCPU(e.ColumnIndex, r_node,
							new Dictionary<TreeItemKind, Queue<FolderFilePair>>());	
					// セットで固める必要がある内容であればそれを固める処理。
					this.FixedConditionCheck(e.ColumnIndex, r_node, new Dictionary<TreeItemKind, Queue<FolderFilePair>>());

					// Runs after the CPU and fixed-set changes so that it works from the node's
					// updated check state.
					this.SetSimpleMotionUnitAndUnitParaCheckState(e.ColumnIndex, r_node);
					this.SetPROFIBUSConsistentDownload(e.ColumnIndex, r_node);

					// フォルダーのチェックを制御する
					this.ChangeParentCheckBox((int)TreeItemCheckBoxColIndex.ColRowIdx);
					// Both check columns are refreshed whichever one was clicked, because the
					// call-tree walk above may have changed both.
					this.ChangeParentCheckBox((int)TreeItemCheckBoxColIndex.ColVerifyIdx);
				}
                // Saved after all check changes and before the warning check, for both the image-0
                // path and the per-node path.
                this.UpdateSavedState();

                // 「上位+CC-Link FX5ユニットスローセッティング
                //　の警告チェックをここで行う。
                this.CheckSlaveUnitWarning_FXV(e.ColumnIndex, r_node);

            }
            // プログラム選択ボタン列
            else if (e.ColumnIndex == (int)TreeItemCheckBoxColIndex.ColProgIdx)
            {
				// In the program column, image index 0 also goes to DoAllChoice. The other listed
				// image indexes go to ChangeCheckState, which does not use the call-tree walk, and
				// some of them also update related simple motion units.
				if( r_node.ImageIndex == 0 )
				{
					this.DoAllChoice(false, e.ColumnIndex, true);
				}
				// ローカルラベルまたはCFFコードコメントセットファイルの場合はチェックをCallerTreeに及ぼさない
				else if (r_node.ImageIndex == 10 || r_node.ImageIndex == 38)
				{
					// Per the comment above, these two kinds use ChangeCheckState alone, so the
					// caller tree is left unchanged.
					this.ChangeCheckState(e.ColumnIndex, r_node);
				}
				// シンプルモーションプログラム（読出し制御ファイル含む）モーション制御データファイルの場合は、
				// チェックしたファイルを使用しているシンプルモーションユニットを選択状態にする
				else if (r_node.ImageIndex == 37 || r_node.ImageIndex == 53)
				{
					// Marks the file first, then selects the units that use it, based on the new
					// state.
					this.ChangeCheckState(e.ColumnIndex, r_node);
					this.SetSimpleMotionUnitAndUnitParaCheckState(e.ColumnIndex, r_node);
				}
				else if (r_node.ImageIndex == 55)
				{
					this.ChangeCheckState(e.ColumnIndex, r_node);
				}
				else if (r_node.ImageIndex == 59)
				{
					this.ChangeCheckState(e.ColumnIndex, r_node);
				}
				// シンプルモーション用ユニットパラメータファイルの場合は、
				// 参照しているシンプルモーションユニットを選択状態にする
				else if (r_node.ImageIndex == 56)
				{
					this.ChangeCheckState(e.ColumnIndex, r_node);
					// Same order as above for the unit parameter file kind.
					this.SetSimpleMotionUnitAndUnitParaCheckState(e.ColumnIndex, r_node);
				}
				else if (r_node.ImageIndex == 62)
				{
					this.ChangeCheckState(e.ColumnIndex, r_node);
				}
				else if (r_node.ImageIndex == 63 || r_node.ImageIndex == 64)
				{
					this.ChangeCheckState(e.ColumnIndex, r_node);
				}
				else if (r_node.ImageIndex == 68)
				{
					this.ChangeCheckState(e.ColumnIndex, r_node);
				}
                // Runs for every node in this column, including image indexes that match none of
                // the branches and so change nothing.
                this.UpdateSavedState();
			}
            // プログラム詳細ボタン列
            else if (e.ColumnIndex == (int)TreeItemCheckBoxColIndex.ColDetailIdx)
            {
                // プログラム詳細ダイアログを開く
                if (r_node.ImageIndex == 4 || r_node.ImageIndex == 15)
                {
                    // Program nodes (4) use ProgramDetail with mode 5; FB nodes (15) use FBDetail
                    // with mode 16. Both dialogs are owned by the parent and are not disposed
                    // here.
                    ProgramDetailSetting cDetailDlg;
                    int dwMode;
                    if (r_node.ImageIndex == 4)
                    {
                        cDetailDlg = ParentDialog.ProgramDetail;
                        dwMode = 5;
                    }
                    else
                    {
                        cDetailDlg = ParentDialog.FBDetail;
                        dwMode = 16;
                    }
                    cDetailDlg.Initialize(r_node, this.m_pcReadWriteCtrl
                        , this.GetCurrentMode, dwMode);
                    // The run step is fetched only on the two read tabs, after Initialize has
                    // loaded the node.
                    if (tabMode.Read == this.TabMode || tabMode.MemCardRead == this.TabMode)
                    {
                        cDetailDlg.GetRunStep();
                    }
                    cDetailDlg.ShowDialog();
                }
				else if (r_node.ImageIndex == 37 || r_node.ImageIndex == 53)
				{
					// Receives the detail dialog's result code; it is not read afterwards in this
					// handler.
					ulong result = 0;

					// Column 5 is read as the detail button cell. A disabled button clears the
					// click flag and ends the handler with nothing opened.
					if (!((DataGridViewDisableButtonCell)r_node.Cells[5]).Enabled)
					{
						m_bCellContentClick = false;
						return;
					}

					// キャプチャーしてないとボタンが押されたり離れたりした時にクリックイベントが2回呼ばれてしまうので
					// 開く直前だけキャプチャーをOFFにして明示的に呼ばれた時の動作のみに限定
					((DataGridView)sender).Capture = false;

					// Opens only after capture has been released, per the comment above.
					this.ShowSimpleMotionDetail(r_node, out result);
				}
                // シンプルモーション上位用ユニットパラメータ詳細
                else if (r_node.ImageIndex == 61 || r_node.ImageIndex == 65)
                {
                    // The dialog is created per click and disposed when the using block ends,
                    // after the size update below.
                    using (SlaveUnitDetailSetting slaveUnitDetail = new SlaveUnitDetailSetting())
                    {
                        // Drive 4 is the default, used on Write, Verify, UserRead and every other
                        // tab not handled below.
                        ushort usDriveNo = DZDEF_DRIVE_4;

						// Image 65 selects the safety variant and image 61 the normal one.
						bool slaveUnitParamSafety = (r_node.ImageIndex == 65) ? true : false;

						// 一覧読み込み、データ削除は照合列に値がある場合ドライブ２を対象にする
						if ((tabMode.Read == this.TabMode || tabMode.Delete == this.TabMode))
                    {
						    // On read or delete tabs, drive 2 is used only when the node's verify
						    // column has a value; otherwise drive 4 stays.
						    if (r_node.Cells[(int)TreeItemCheckBoxColIndex.ColVerifyIdx].Value != null)
                        {
								// ドライブ２
								usDriveNo = DZDEF_DRIVE_2;
							}
						}
						// メモリカード書込み、メモリカード読出し時はドライブ２から割り当てを行う
						else if (tabMode.MemCardWrite == this.TabMode || tabMode.MemCardRead == this.TabMode)
						{
							// ドライブ２
							usDriveNo = DZDEF_DRIVE_2;
						}

						// The dialog is shown only if Initialize succeeds. The size update below
						// runs either way.
						if (slaveUnitDetail.Initialize(this.m_pcReadWriteCtrl, (int)this.TabMode, usDriveNo, slaveUnitParamSafety))
						{
							slaveUnitDetail.ShowDialog();
						}

						// スレーブ局データの合計値を設定する変数
						int maxSize = 0;
						// 読出し、削除、メモリカード読出しの場合スレーブ局データの合計値を計算
						if (tabMode.Read == this.TabMode || tabMode.Delete == this.TabMode || tabMode.MemCardRead == this.TabMode)
						{
							// Filled by the control together with the total; it is not read
							// afterwards in this handler.
							bool exist = false;
							// For example, a total of 512 is written as the size of the first
							// FileTreeList entry whose kind equals this node's image index, and
							// then into the node's cells.
							maxSize = this.m_pcReadWriteCtrl.GetSlaveUnitSettingTotalSize(
								usDriveNo, slaveUnitParamSafety, ref exist);

							// プログラムメモリサイズ
							ulong accumulation = 0;
							// プログラムサイズ取得
							for (int index = 0; index < this.FileTreeList.Count; index++)
							{
								// Stops at the first entry of a matching kind, so with duplicate
								// kinds only the first one is updated.
								if (r_node.ImageIndex == (int)this.FileTreeList[index].Kind)
								{
									FileTreeItemData fileTreeBuf = this.FileTreeList[index];
									fileTreeBuf.size = (ulong)maxSize;
									accumulation = (ulong)fileTreeBuf.programMemorySize;
									// The modified entry is stored back at the same index, so the
									// list holds the new size.
									this.FileTreeList[index] = fileTreeBuf;
									// If no entry matches, accumulation stays 0 and SetCellValue
									// still writes the total.
									break;
								}
							}
							// セルの値設定処理呼び出し
							SetCellValue(r_node, (ulong)maxSize, accumulation, 0, false);
						}

						// 「上位+CC-Link FX5ユニットスロー設定情報」
						// の警告チェックをここで行う。
						this.CheckSlaveUnitWarning_FXV(e.ColumnIndex, r_node);
                    }
                }
				else if (r_node.ImageIndex == 63)
				{
					// Same disabled-button guard and capture release as the simple motion branch,
					// here for image 63 (positioning detail).
					if (!((DataGridViewDisableButtonCell)r_node.Cells[5]).Enabled)
					{
						m_bCellContentClick = false;
						return;
					}

					// キャプチャーしてないとボタンが押されたり離れたりした時にクリックイベントが2回呼ばれてしまうので
					// 開く直前だけキャプチャーをOFFにして明示的に呼ばれた時の動作のみに限定
					((DataGridView)sender).Capture = false;

					this.ShowPositioningDetailSettingDlg(r_node);
				}
				else if (r_node.ImageIndex == 64)
				{
					// Same guard and capture release for image 64 (serial detail).
					if (!((DataGridViewDisableButtonCell)r_node.Cells[5]).Enabled)
					{
						m_bCellContentClick = false;
						return;
					}

					// キャプチャーしてないとボタンが押されたり離れたりした時にクリックイベントが2回呼ばれてしまうので
					// 開く直前だけキャプチャーをOFFにして明示的に呼ばれた時の動作のみに限定
					((DataGridView)sender).Capture = false;

					this.ShowSerialDetailSettingDlg(r_node);
				}
				else if(r_node.ImageIndex == 59)
				{
					// Image 59 opens its detail only when the button is enabled and the tab is
					// none of the three read tabs; otherwise the click does nothing.
					if( ((DataGridViewDisableButtonCell)r_node.Cells[5]).Enabled )
					{
						if(	tabMode.Read != this.TabMode &&
							tabMode.MemCardRead != this.TabMode && 
							tabMode.UserRead != this.TabMode)
						{
							this.ShowProfibusDetailSetting(r_node);
						}
					}
				}
                else
                {
                    // 詳細ダイアログを開く
                    this.OpenD3DetailDlgView(r_node);
                }
            }
            // Normal exit path; every branch that does not return early ends here.
            this.m_bCellContentClick = false;
			return;
		}

        /// <summary>
        /// 指定された詳細データから、選択されたセルに関連した詳細ダイヤログを開く（CPU用、共通ルーチン）
        /// </summary>
        /// <param name="CurrentNode">選択されたノード</param>
        public virtual void OpenD3DetailDlgView(TreeGridNode CurrentNode)
        {
            // Uses this tab's own FileTreeList as the source of detail data.
            this.ShowD3DetailDlgView(CurrentNode, this.FileTreeList);
        }

		/// <summary>
		/// 指定された詳細データから、選択されたセルに関連した詳細ダイヤログを開く
		/// </summary>
		/// <param name="CurrentNode">選択されたノード</param>
		/// <param name="DetailDataList">詳細データのリスト</param>
		public void ShowD3DetailDlgView(TreeGridNode CurrentNode
            , List<FileTreeItemData> DetailDataList)
		{
			// Walks the list in order and stops at the first entry that both matches the node's
			// kind and passes the file name check for that kind.
			for (int i = 0; i < DetailDataList.Count; i++)
			{
				if (CurrentNode.ImageIndex == (int)DetailDataList[i].Kind)
				{
					// Global comments match on kind alone, so the first global comment entry is
					// used whatever the node's file name.
					if ((TreeItemKind.GlobalDeviceComment == DetailDataList[i].Kind) ||
						(TreeItemKind.LocalDeviceComment == DetailDataList[i].Kind))
					{
						if (TreeItemKind.LocalDeviceComment == DetailDataList[i].Kind)
						{
							// ローカルデバイスコメントの場合、ファイル名チェックも行う
							if ((string)CurrentNode.Cells[(int)OnlineResultTreeColIndex.ColIdx_FileName].Value !=
								DetailDataList[i].FileName)
								continue;
						}
						using (CommentSettingDlg contSettingDlg = new CommentSettingDlg())
						{
							// The dialog gets the current mode, the entry's file name and its
							// detail data ID.
							contSettingDlg.Initialize((Mode)this.GetCurrentMode, DetailDataList[i].FileName,
								DetailDataList[i].DetailDataID, this.m_pcReadWriteCtrl);
							contSettingDlg.ShowDialog();
						}
						break;
					}
					else if (TreeItemKind.DeviceMemory == DetailDataList[i].Kind)
					{
						// Device memory entries must match the node's displayed file name as well
						// as its kind; otherwise the search moves to the next entry.
						if ((string)CurrentNode.Cells[(int)OnlineResultTreeColIndex.ColIdx_FileName].Value !=
							DetailDataList[i].FileName)
							continue;
						string FilteName = DetailDataList[i].FileName;
						// When the entry holds the user-defined default name, the control's read
						// device memory name is passed instead.
						if (this.m_pcReadWriteCtrl.GetString(GXW3StringID.BID_GX_ONL_RW_DEF_USERDEF) == FilteName)
						{
							FilteName = this.m_pcReadWriteCtrl.GetReadDevMenName();
						}

						using (DevMemDetailSetting devMemSettingDlg = new DevMemDetailSetting())
						{
							// When the parent's NewReadFlag is set, the dialog opens in ReadDevMem
							// mode instead of the current mode.
							if (!this.ParentDialog.NewReadFlag)
							{
								devMemSettingDlg.Initialize(this.m_pcReadWriteCtrl,
									this.GetCurrentMode, FilteName, DetailDataList[i].LocalDeviceMemory);
							}
							else
							{
								devMemSettingDlg.Initialize(this.m_pcReadWriteCtrl,
									(int)Mode.ReadDevMem, FilteName, DetailDataList[i].LocalDeviceMemory);
							}

							// Only on the Write tab, and only if the row box is checked: any
							// result except Cancel clears the row check and applies it to this
							// file alone. The cast assumes the row cell holds a bool.
							if(DialogResult.Cancel != devMemSettingDlg.ShowDialog() &&
								this.TabMode == tabMode.Write && (bool)CurrentNode.Cells[(int)TreeItemCheckBoxColIndex.ColRowIdx].Value)
							{
								// 書込みでOKを押した場合はチェックを外す
								CurrentNode.Cells[(int)TreeItemCheckBoxColIndex.ColRowIdx].Value = false;
								this.ChangeCheckStateForOneFile((int)TreeItemCheckBoxColIndex.ColRowIdx, CurrentNode);
							}
						}
						break;
					}
					else if (TreeItemKind.FileRegstor == DetailDataList[i].Kind)
					{
						// File register entries also need a file name match.
						if ((string)CurrentNode.Cells[(int)OnlineResultTreeColIndex.ColIdx_FileName].Value !=
							 DetailDataList[i].FileName)
							continue;
						// Stays 0 if the file list cannot be read or has no matching entry.
						ulong fileSize = 0;
						if (tabMode.Write == this.TabMode)
						{
							Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData readPLCFileTreeViewData =
								new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData();
							// Asks the control for the file list with request 3; a return of 0 is
							// treated as success.
							uint ret = this.m_pcReadWriteCtrl.GetPLCFileList(3, ref readPLCFileTreeViewData, null);
							// ファイル一覧取得成功時はファイルレジスタのファイルサイズを表示
							if (ret == 0u)
							{
								for (int fileCnt = 0; fileCnt < readPLCFileTreeViewData.FileList.Count; fileCnt++)
								{
									//ファイル種別、ファイル名が一致したかを判定する。
									if (34 == readPLCFileTreeViewData.FileList[fileCnt].usFileType
										&& DetailDataList[i].FileName == readPLCFileTreeViewData.FileList[fileCnt].szFileName)
									{
										fileSize = (ulong)readPLCFileTreeViewData.FileList[fileCnt].lFileSize;
									}
								}
							}
							// ファイル一覧取得失敗時は表示しない
							else
							{
								fileSize = 0;
							}
						}
						else
						{
							// On tabs other than Write, the size already stored in the entry is
							// shown.
							fileSize = DetailDataList[i].size;
						}
						using (FileRegDetailSetting markSettingDlg = new FileRegDetailSetting())
						{
							// Gets the node's displayed file name rather than the entry's name;
							// the two are equal here because of the check above.
							markSettingDlg.Initialize(m_pcReadWriteCtrl, this.GetCurrentMode, (string)CurrentNode.Cells[(int)OnlineResultTreeColIndex.ColIdx_FileName].Value, fileSize);
							markSettingDlg.ShowDialog();
						}
						break;
					}
					// 拡張ファイルレジスタ詳細ダイアログの表示
					else if (TreeItemKind.ExFileRegister == DetailDataList[i].Kind)
					{
						// The extended file register dialog always gets the read device memory
						// name; the entry's file name is not checked.
						string FilteName = "";
						FilteName = this.m_pcReadWriteCtrl.GetReadDevMenName();
						using (ExFileRegDetailSetting exMarkSettingDlg = new ExFileRegDetailSetting())
						{
							exMarkSettingDlg.Initialize(FilteName);
							exMarkSettingDlg.ShowDialog();
						}
						break;
					}
				}
			}
		}

        /// <summary>
        /// ツリーにて選択したデータのチェック状態をツリーの情報に沿って変更する
        /// </summary>
        /// <param name="nColumnIndex">選択したチェックボックスの列</param>
        /// <param name="CurrentNode">選択したノード</param>
        public virtual void ChangeCheckStateCPU(int nColumnIndex, TreeGridNode CurrentNode,
            Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {

			// Stays empty for program and FB nodes, which makes the folder walk apply to every
			// child.
			List<TreeItemKind> ChidrenDataList = new List<TreeItemKind>();
			Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider cHwInfo;
			new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out cHwInfo);

            // Queried on each call; the value 1 enables the extra cross-linking and single-file
            // branches below.
            int nRWPattern = cHwInfo.GetSupportInfo(1ul, 26300ul);

			// Branch order matters: image 7 and image 9 with pattern 1 are caught before the
			// general folder branch, which lists them only for other patterns.
			if( 18 == CurrentNode.ImageIndex )
			{
				this.ChangeCheckStateForOneFile(nColumnIndex, CurrentNode);
			}
			else if( 1 == nRWPattern && 58 == CurrentNode.ImageIndex )
			{
				this.ChangeCheckStateForOneFile(nColumnIndex, CurrentNode);
			}
			else if (7 == CurrentNode.ImageIndex && 1 == nRWPattern)
			{
				// Checking a type-7 node also brings every type-9 child under each type-6 node
				// below the first root node into line, using the full call-tree walk.
				ChangeCheckStateCPU_Child(nColumnIndex, CurrentNode, true, LoopList);

				bool bCheck = (bool)CurrentNode.Cells[nColumnIndex].Value;
				// Assumes GridData has at least one root node; only its direct children and their
				// direct children are searched.
				for (int nNodeIndex = 0; nNodeIndex < this.GridData.Nodes[0].Nodes.Count; nNodeIndex++)
				{
					if( 6 == this.GridData.Nodes[0].Nodes[nNodeIndex].ImageIndex )
					{
						for( int nSubNodeIndex = 0;
							 nSubNodeIndex < this.GridData.Nodes[0].Nodes[nNodeIndex].Nodes.Count;
							 nSubNodeIndex++ )
				        {
							// Nodes with a null value, or a value already equal to the clicked
							// node's new value, are skipped, so only nodes that differ get
							// changed.
							if( 9 == this.GridData.Nodes[0].Nodes[nNodeIndex].Nodes[nSubNodeIndex].ImageIndex &&
								this.GridData.Nodes[0].Nodes[nNodeIndex].Nodes[nSubNodeIndex].Cells[nColumnIndex].Value != null &&
								bCheck != (bool)this.GridData.Nodes[0].Nodes[nNodeIndex].Nodes[nSubNodeIndex].Cells[nColumnIndex].Value )
							{
								this.ChangeCheckStateCPU_Child( nColumnIndex,
									this.GridData.Nodes[0].Nodes[nNodeIndex].Nodes[nSubNodeIndex], true, LoopList);
							}
				        }
					}
				}
			}
			else if (9 == CurrentNode.ImageIndex && 1 == nRWPattern)
			{
				// The reverse link: checking a type-9 node brings the type-7 siblings into line.
				ChangeCheckStateCPU_Child(nColumnIndex, CurrentNode, true, LoopList);

				bool bCheck = (bool) CurrentNode.Cells[nColumnIndex].Value;
				for (int nNodeIndex = 0; nNodeIndex < this.GridData.Nodes[0].Nodes.Count; nNodeIndex++)
				{
					if( 6 == this.GridData.Nodes[0].Nodes[nNodeIndex].ImageIndex )
					{
						for( int nSubNodeIndex = 0;
							 nSubNodeIndex < this.GridData.Nodes[0].Nodes[nNodeIndex].Nodes.Count;
							 nSubNodeIndex++ )
				        {
							if( 7 == this.GridData.Nodes[0].Nodes[nNodeIndex].Nodes[nSubNodeIndex].ImageIndex &&
								this.GridData.Nodes[0].Nodes[nNodeIndex].Nodes[nSubNodeIndex].Cells[nColumnIndex].Value != null &&
								bCheck != (bool)this.GridData.Nodes[0].Nodes[nNodeIndex].Nodes[nSubNodeIndex].Cells[nColumnIndex].Value )
							{
								// Uses the plain ChangeCheckState here, so the type-7 nodes
								// changed this way do not run their own call-tree walk.
								this.ChangeCheckState( nColumnIndex,
									this.GridData.Nodes[0].Nodes[nNodeIndex].Nodes[nSubNodeIndex] );
							}
				        }
					}
				}
			}
			else if( 5 == CurrentNode.ImageIndex || 48 == CurrentNode.ImageIndex )
			{
				// Image 5 and image 48 nodes follow the call tree through their own row ID or file
				// name.
				ChangeCheckStateCPU_Child(nColumnIndex, CurrentNode, true, LoopList);
			}
			// 子を含むフォルダ
			else if( 16 == CurrentNode.ImageIndex
				|| 36 == CurrentNode.ImageIndex
				|| 13 == CurrentNode.ImageIndex
				|| (7 == CurrentNode.ImageIndex && 1 != nRWPattern)
				|| (9 == CurrentNode.ImageIndex && 1 != nRWPattern)
				|| (39 == CurrentNode.ImageIndex && 1 != nRWPattern)
				|| (41 == CurrentNode.ImageIndex && 1 != nRWPattern)
				|| 49 == CurrentNode.ImageIndex
				|| 50 == CurrentNode.ImageIndex
				|| 43 == CurrentNode.ImageIndex
				|| 46 == CurrentNode.ImageIndex
				)
			{
				// Folder kinds whose children follow from the node itself; image 39 and image 41
				// take part only when the pattern is not 1.
				ChangeCheckStateCPU_Child(nColumnIndex, CurrentNode, true, LoopList);
			}
			//　プログラム・FB
			else if( 4 == CurrentNode.ImageIndex
				|| 15 == CurrentNode.ImageIndex)
			{
				// An empty target list lets every child of the program or FB node start its own
				// call-tree walk.
				ChangeCheckStateCPU_ChildinFolder(ChidrenDataList, nColumnIndex, CurrentNode, true, LoopList);
			}
			//　親フォルダ：ラベル
			else if( 12 == CurrentNode.ImageIndex )
			{
				// The label folder passes on only children whose image index equals GlobalLabel.
				ChidrenDataList.Add(TreeItemKind.GlobalLabel);
				ChangeCheckStateCPU_ChildinFolder(ChidrenDataList, nColumnIndex, CurrentNode, true, LoopList);
			}
			//　親フォルダ：パラメータ
			else if( 6 == CurrentNode.ImageIndex )
			{
				// The parameter folder always includes unit and system parameters. The safety
				// kinds are added only on the Write tab and only for a safety project.
				ChidrenDataList.Add(TreeItemKind.UnitParameter);
				ChidrenDataList.Add(TreeItemKind.SystemParameter);
                // 書込みで安全プロジェクトの場合は安全パラメータも対象にする
                if( tabMode.Write == this.TabMode && this.m_pcReadWriteCtrl.IsSafetyProject() )
                {
                    ChidrenDataList.Add(TreeItemKind.SafetyUnitParameter);
                    ChidrenDataList.Add(TreeItemKind.SafetySystemParameter);
                }
				ChangeCheckStateCPU_ChildinFolder(ChidrenDataList, nColumnIndex, CurrentNode, true, LoopList);
			}
			else if( 17 == CurrentNode.ImageIndex )
			{
                // Image 17, and image 57 when the pattern is 1, go through the folder-specific
                // checker.
                ChangeCheckStateForFolder(nColumnIndex, CurrentNode);//フォルダ名をモードごとに切り分けるため
			}
            else if (1 == nRWPattern
                && 57 == CurrentNode.ImageIndex)
            {
                ChangeCheckStateForFolder(nColumnIndex, CurrentNode);//フォルダ名をモードごとに切り分けるため
            }
			else
			{
				// Any other image index only toggles its own node, without following the call
				// tree.
				ChangeCheckState(nColumnIndex, CurrentNode);
			}
		}

		/// <summary>
		/// ツリーにて選択したデータのチェック状態をコールツリーに沿って変更する
		/// </summary>
		/// <param name="nColumnIndex">選択したチェックボックスの列</param>
		/// <param name="CurrentNode">選択したノード</param>
		private void ChangeCheckStateCPU_Child(int nColumnIndex, TreeGridNode CurrentNode, bool bVerify,
            Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
		{
            // The trace scope encloses the whole body; its message is built by a lambda and prints
            // "null" for a node without a file name.
            using (GXTrace<TracePLCDialong>.TraceIO(() => { return string.Format("RWTabPage.ChangeCheckStateCPU_Child({0},{1},{2})", nColumnIndex, CurrentNode.Cells[(int)OnlineResultTreeColIndex.ColIdx_FileName].Value != null ? CurrentNode.Cells[(int)OnlineResultTreeColIndex.ColIdx_FileName].Value.ToString() : "null", bVerify); }
            )) {

                // チェックをつける。
                ChangeCheckState(nColumnIndex, CurrentNode);
                // A cell that is still null after ChangeCheckState has no check box, so nothing is
                // passed on.
                if (CurrentNode.Cells[nColumnIndex].Value == null)
                {
                    return;
                }

                // This is the node's new state, which the call-tree walk copies to the related
                // nodes.
                bool bCheck = (bool)CurrentNode.Cells[nColumnIndex].Value;

                // 書込み系のモードの場合はRowIDからコールツリーをたどる

                if (tabMode.Write == this.TabMode || tabMode.MemCardWrite == this.TabMode || (
                    tabMode.Verify == this.TabMode && bVerify == true && CurrentNode.Cells.Count >= (int)TreeItemCheckBoxColIndex.ColColMax))
                {
                    UInt64 ullRowID = 0;
                    // A row ID that is missing or not numeric makes TryParse fail, so no walk
                    // happens and the node keeps only its own change.
                    if (UInt64.TryParse((string)CurrentNode.Cells[(int)OnlineChecktreeColIndex.ColIdx_RowID].Value, out ullRowID))
                    {
                        // When the walk reports false, ChangeCheckState is applied to this node a
                        // second time.
                        if (!this.CheckCallCallerTree(nColumnIndex, ullRowID, CurrentNode.ImageIndex, bCheck, LoopList))
                        {
                            ChangeCheckState(nColumnIndex, CurrentNode);
                        }
                    }
                    // Write-type tabs return here, so the read-type walk below never runs for
                    // them.
                    return;
                }
                if (tabMode.Read == this.TabMode || tabMode.MemCardRead == this.TabMode || tabMode.Delete == this.TabMode
                    || (tabMode.Verify == this.TabMode && bVerify == true && CurrentNode.Cells.Count < (int)TreeItemCheckBoxColIndex.ColColMax))
                {
                    // Read, memory-card read and delete tabs match related nodes by file name
                    // instead of row ID.
                    this.CheckCallCallerTreeRead(nColumnIndex, (string)CurrentNode.Cells[(int)OnlineResultTreeColIndex.ColIdx_FileName].Value, CurrentNode.ImageIndex, bCheck, LoopList);
                    return;
                }
            }
        }

        /// <summary>
        /// Like ChangeCheckStateCPU_Child, but the walk starts from each child of the node. A
        /// non-empty TargetList keeps only children whose image index equals one of its kinds; an
        /// empty list keeps all of them.
        /// </summary>
        private void ChangeCheckStateCPU_ChildinFolder(List<TreeItemKind> TargetList, int nColumnIndex, TreeGridNode CurrentNode, bool bVerify, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            using (GXTrace<TracePLCDialong>.TraceIO(() => { return string.Format("RWTabPage.ChangeCheckStateCPU_ChildinFolder(TargetList,{0},{1},{2})", nColumnIndex, CurrentNode.Cells[(int)OnlineResultTreeColIndex.ColIdx_FileName].Value != null ? CurrentNode.Cells[(int)OnlineResultTreeColIndex.ColIdx_FileName].Value.ToString() : "null", bVerify); }))
            {
                // The folder node itself is changed first; its new value drives every child's
                // walk.
                ChangeCheckState(nColumnIndex, CurrentNode);

                if (CurrentNode.Cells[nColumnIndex].Value == null)
                {
                    return;
                }
                bool bCheck = (bool)CurrentNode.Cells[nColumnIndex].Value;

                // 書込み系のモードの場合は子のRowIDからコールツリーをたどる
                if (tabMode.Write == this.TabMode || tabMode.MemCardWrite == this.TabMode || (
                    tabMode.Verify == this.TabMode && bVerify == true && CurrentNode.Cells.Count >= (int)TreeItemCheckBoxColIndex.ColColMax))
                {
                    // Each child that passes the kind filter and has a numeric row ID starts its
                    // own row-ID walk with the folder's new state. All children share one loop
                    // dictionary.
                    for (int nIndex = 0; nIndex < CurrentNode.Nodes.Count; nIndex++)
                    {
                        if (TargetList.Count > 0)
                        {
                            bool bFind = false;
                            // Linear search of the kind list. For example, with UnitParameter and
                            // SystemParameter listed, a child of any other kind is skipped.
                            for (int nListIndex = 0; nListIndex < TargetList.Count; nListIndex++)
                            {
                                if ((int)TargetList[nListIndex] == CurrentNode.Nodes[nIndex].ImageIndex)
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                            if (bFind == false)
                            {//リストになければターゲット外
                                continue;
                            }
                        }

                        UInt64 ullRowID = 0;
                        // Children whose row ID does not parse are skipped silently.
                        if (UInt64.TryParse((string)CurrentNode.Nodes[nIndex].Cells[(int)OnlineChecktreeColIndex.ColIdx_RowID].Value, out ullRowID))
                        {
                            this.CheckCallCallerTree(nColumnIndex, ullRowID, CurrentNode.Nodes[nIndex].ImageIndex, bCheck, LoopList);
                        }

                    }
                }
                else if (
                        tabMode.Read == this.TabMode || tabMode.MemCardRead == this.TabMode || tabMode.Delete == this.TabMode
                    || (tabMode.Verify == this.TabMode && bVerify == true && CurrentNode.Cells.Count < (int)TreeItemCheckBoxColIndex.ColColMax)
                    )
                {
                    // On read-type tabs, TargetList is ignored and every child is walked by its
                    // file name.
                    for (int nIndex = 0; nIndex < CurrentNode.Nodes.Count; nIndex++)
                    {
                        this.CheckCallCallerTreeRead(nColumnIndex,
                                (string)CurrentNode.Nodes[nIndex].Cells[(int)OnlineResultTreeColIndex.ColIdx_FileName].Value, CurrentNode.Nodes[nIndex].ImageIndex, bCheck, LoopList);
                    }
                    return;
                }
            }
        }
        #endregion
    }
}
