/*
 * Shows how much program, data, device and SD card memory a project needs, on an offline tab and
 * an online tab, and keeps the chosen unit and offline SD size between openings. Initialize must
 * run first. It stores the controller, loads the saved settings, builds the size and control maps
 * and sets the visible texts. DoModal then calls RefreshMemoryCapacity before ShowDialog. Each
 * refresh clears m_gridData, m_systemFileSize and the four DriveSizeData entries, refills them
 * from the controller, and redraws the grid, bars, detail and attention text for the tab that
 * m_bIsOnline selects. Unit buttons redraw only the grid. Editing the SD size redraws the bars and
 * details, and the grid too in percent mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>メモリ容量計算ダイアログを表示します</summary>
    public partial class MemCapCalcDlg : Form
    {
        #region メンバ変数
        /// <summary>コントローラ</summary>
        private IPcReadWriteCtrl m_gcController;
        /// <summary>オンラインか</summary>
        private bool m_bIsOnline;
        /// <summary>オフライン時のシステムエリアから除くSDカードの容量</summary>
        private UInt64 m_ulOfflineSDCardSize;
        /// <summary>選択されている単位</summary>
        private Unit m_unit;
        /// <summary>CPU製造番号</summary>
        private String m_szCpuSerialNumber;
        /// <summary>表示用データ</summary>
        private List<PcReadWriteItemData> m_gridData;
        /// <summary>ドライブ容量データ</summary>
        private Dictionary<MemoryIndex, DriveSizeData> m_driveSizeData;
        /// <summary>オフライン容量表示用コントロール</summary>
        private Dictionary<MemoryIndex, DriveSizeDispControl> m_driveSizeDispControlOffline;
        /// <summary>オンライン容量表示用コントロール</summary>
        private Dictionary<MemoryIndex, DriveSizeDispControl> m_driveSizeDispControlOnline;
        /// <summary>システムエリアのドライブリストとサイズのリスト</summary>
        private List<Tuple<MemoryIndex, UInt64>> m_systemFileSize;
        /// <summary>ファイル種別名</summary>
        private Dictionary<TreeItemKind, String> m_fileKindNames;
        /// <summary>ドライブ種別名</summary>
        private Dictionary<MemoryIndex, String> m_driveKindNames;
        /// <summary>sdcardのデフォルト容量</summary> 
        private readonly UInt64 SdcardCapacityDefault = ((UInt64)32 * (UInt64)0x100000);
        /// <summary>sdcardの最大容量</summary>
        private readonly UInt64 SdcardCapacityMax = ((UInt64)999999999);
        /// <summary>1ステップのバイト幅</summary>
        private const UInt64 STEP_PER_BYTE = 4;
        /// <summary>1キロバイトのバイト幅</summary>
        private const UInt64 KILOBYTE_PER_BYTE = 1024;
        #endregion

        #region enum定義
        /// <summary>列種類</summary>
        private enum ColumnIndex
        {
            /// <summary>
            /// The values match the order in which the designer adds the seven columns to both
            /// grids, so casting a member to int gives its column index. MaxSize equals the column
            /// count, 7.
            /// </summary>
            Color = 0,
            Target,
            TargetFile,
            FileSize,
            MemorySize1,
            MemorySize2,
            TargetMemory,
            MaxSize
        };
        /// <summary>表示単位</summary>
        private enum Unit
        {
            /// <summary>キロバイト</summary>
            KiloByte = 0,
            /// <summary>ステップ</summary>
            Step,
            /// <summary>パーセント</summary>
            Percent,
        };
        #endregion

        /// <summary>
        /// 表示データ入れ物
        /// </summary>
        private class DriveSizeData
        {
            /// <summary>使われているサイズ</summary>
            public UInt64 ulUsedSize;
            /// <summary>書き込み予定のサイズ</summary>
            public UInt64 ulWriteSize;
            /// <summary>空いているサイズ</summary>
            public Int64 lFreeSize;
            /// <summary>最大容量</summary>
            public UInt64 ulMaxSize;

            /// <summary>コンストラクタ</summary>
            public DriveSizeData(UInt64 ulUsed, UInt64 ulWrite, Int64 lFree, UInt64 ulMax)
            {
                // lFreeSize is signed because the controller can report a negative free size.
                // UpdateDetailInformationView treats a negative value as a shortage, and
                // UpdateGraphView prints it as a negative kilobyte figure.
                this.ulUsedSize = ulUsed;
                this.ulWriteSize = ulWrite;
                this.lFreeSize = lFree;
                this.ulMaxSize = ulMax;
            }
            /// <summary>リセット処理</summary>
            public void Initialize()
            {
                // Resets the fields in place rather than replacing the object. UpdateGraphData
                // writes straight into these same instances through out arguments.
                this.ulUsedSize = 0;
                this.ulWriteSize = 0;
                this.lFreeSize = 0;
                this.ulMaxSize = 0;
            }
        }

        /// <summary>
        /// 後で見たときにわかりやすくするための表示用クラス
        /// </summary>
        private class DriveSizeDispControl
        {
            #region コンストラクタ
            /// <summary>コンストラクタ</summary>
            /// <param name="labelUsed">現在使用中の容量ラベル</param>
            /// <param name="labelWriteAfter">今の状態で書き込むと予測される容量ラベル</param>
            /// <param name="labelEmpty">空き容量ラベル</param>
            /// <param name="gcGraph">メモリ容量計算結果表示バー</param>
            public DriveSizeDispControl(Label labelUsed, Label labelWriteAfter, Label labelEmpty, MemCapCalcResultBar gcGraph)
            {
                // The used label is null on the offline tab, which has no "in use" column.
                // UpdateGraphView touches it only when online.
                this.m_labelUsed = labelUsed;
                this.m_labelWriteAfter = labelWriteAfter;
                this.m_labelEmpty = labelEmpty;
                this.m_gcGraph = gcGraph;
            }
            #endregion
            #region メソッド
            /// <summary>このクラスが保持しているコントロールのVisibleプロパティを設定する</summary>
            internal void Visible(bool bVisible)
            {
                // The null check is needed because every offline entry is built with a null used
                // label. The other three controls are always supplied.
                if (this.m_labelUsed != null)
                {
                    this.m_labelUsed.Visible = bVisible;
                }
                this.m_labelWriteAfter.Visible = bVisible;
                this.m_labelEmpty.Visible = bVisible;
                this.m_gcGraph.Visible = bVisible;
            }
            #endregion
            #region メンバ変数
            /// <summary>使用中</summary>
            internal Label m_labelUsed;
            /// <summary>書き込み後</summary>
            internal Label m_labelWriteAfter;
            /// <summary>空き</summary>
            internal Label m_labelEmpty;
            /// <summary>容量バー</summary>
            internal MemCapCalcResultBar m_gcGraph;
            #endregion
        }

        #region メソッド(public)
        /// <summary>コンストラクタ</summary>
        public MemCapCalcDlg()
        {
            // Only builds the designer controls. Initialize must still be called before DoModal,
            // because every field it sets is null until then.
            InitializeComponent();
        }

        /// <summary>初期化関数</summary>
        /// <param name="gcControl">コントローラ</param>
        public void Initialize(IPcReadWriteCtrl gcControl)
        {
            // The controller supplies every string, size and setting the dialog shows, so nothing
            // else here works without it.
            this.m_gcController = gcControl;

            m_gcController.ChangeFontInControl(this);

            m_gridData = new List<PcReadWriteItemData>();
            // There are exactly four drive entries. UpdateGraphData, UpdateGraphView and the
            // percent branch of GetSizeString all iterate or index by these keys.
            m_driveSizeData = new Dictionary<MemoryIndex, DriveSizeData>();
            m_driveSizeData.Add(MemoryIndex.ProgramMemory, new DriveSizeData(0, 0, 0, 0));
            m_driveSizeData.Add(MemoryIndex.DataMemory, new DriveSizeData(0, 0, 0, 0));
            m_driveSizeData.Add(MemoryIndex.DeviceMemory, new DriveSizeData(0, 0, 0, 0));
            m_driveSizeData.Add(MemoryIndex.SDMemoryCard, new DriveSizeData(0, 0, 0, 0));

            m_bIsOnline = false;

            // 表示単位
            UInt64 ulOfflineSdcardSize;
            int enumUnit;
            // The out values are the unit and SD size saved by OnFormClosing on an earlier
            // opening. The SD size is in kilobytes.
            if (m_gcController.GetMemoryCapacityCalcResultEntity(out enumUnit, out ulOfflineSdcardSize) == true)
            {
                m_ulOfflineSDCardSize = ulOfflineSdcardSize;
                m_unit = (Unit)enumUnit;
            }
            else
            {
                // 前回の固有設定が取得できない場合はデフォルト値
                m_ulOfflineSDCardSize = this.SdcardCapacityDefault;
                m_unit = Unit.KiloByte;
            }
            // The array order is kilobyte, step, percent, matching the Unit values 0, 1 and 2, so
            // the saved unit number selects its button.
            RadioButton[] aRadioButton = { m_killoByteRadioButton, m_stepRadioButton, m_percentRadioButton };
            // The handlers are detached while Checked is set. Otherwise the change would run
            // UpdateGridView before m_systemFileSize and the name tables are built further down.
            m_killoByteRadioButton.CheckedChanged -= new EventHandler(this.OnUnitCheckedChangedKiloByte);
            m_percentRadioButton.CheckedChanged -= new EventHandler(this.OnUnitCheckedChangedPercent);
            m_stepRadioButton.CheckedChanged -= new EventHandler(this.OnUnitCheckedChangedStep);
            aRadioButton[enumUnit].Checked = true;
            m_killoByteRadioButton.CheckedChanged += new EventHandler(this.OnUnitCheckedChangedKiloByte);
            m_percentRadioButton.CheckedChanged += new EventHandler(this.OnUnitCheckedChangedPercent);
            m_stepRadioButton.CheckedChanged += new EventHandler(this.OnUnitCheckedChangedStep);

            // The text box shows kilobytes. It allows at most nine digits, which fits
            // SdcardCapacityMax (999999999).
            m_sdMemSize.Text = m_ulOfflineSDCardSize.ToString();

            m_szCpuSerialNumber = string.Empty;
            m_driveSizeDispControlOffline = new Dictionary<MemoryIndex, DriveSizeDispControl>();
            // Each drive key maps to its row of controls, the "after write" label, the "free"
            // label and the bar, so drawing code can loop over m_driveSizeData and look up
            // controls by the same key.
            m_driveSizeDispControlOffline.Add(MemoryIndex.ProgramMemory,
                new DriveSizeDispControl(null, this.PgrWriteAfterLabelOffline, this.PgrEmptyLabelOffline, this.MemoryCapacityCalcResultBar_PrgMemOffline));
            m_driveSizeDispControlOffline.Add(MemoryIndex.DataMemory,
                new DriveSizeDispControl(null, this.DataWriteAfterLabelOffline, this.DataEmptyLabelOffline, this.MemoryCapacityCalcResultBar_DataMemOffline));
            m_driveSizeDispControlOffline.Add(MemoryIndex.DeviceMemory,
                new DriveSizeDispControl(null, this.DevWriteAfterLabelOffline, this.DevEmptyLabelOffline, this.MemoryCapacityCalcResultBar_DevMemOffline));
            m_driveSizeDispControlOffline.Add(MemoryIndex.SDMemoryCard,
                new DriveSizeDispControl(null, this.SdWriteAfterLabelOffline, this.SdEmptyLabelOffline, this.MemoryCapacityCalcResultBar_SDMemOffline));
            m_driveSizeDispControlOnline = new Dictionary<MemoryIndex, DriveSizeDispControl>();
            // The online map also carries the "in use" label for each drive.
            m_driveSizeDispControlOnline.Add(MemoryIndex.ProgramMemory,
                new DriveSizeDispControl(this.PgrUsedLabelOnline, this.PgrWriteAfterLabelOnline, this.PgrEmptyLabelOnline, this.MemoryCapacityCalcResultBar_PrgMemOnline));
            m_driveSizeDispControlOnline.Add(MemoryIndex.DataMemory,
                new DriveSizeDispControl(this.DataUsedLabelOnline, this.DataWriteAfterLabelOnline, this.DataEmptyLabelOnline, this.MemoryCapacityCalcResultBar_DataMemOnline));
            m_driveSizeDispControlOnline.Add(MemoryIndex.DeviceMemory,
                new DriveSizeDispControl(this.DevUsedLabelOnline, this.DevWriteAfterLabelOnline, this.DevEmptyLabelOnline, this.MemoryCapacityCalcResultBar_DevMemOnline));
            m_driveSizeDispControlOnline.Add(MemoryIndex.SDMemoryCard,
                new DriveSizeDispControl(this.SdUsedLabelOnline, this.SdWriteAfterLabelOnline, this.SdEmptyLabelOnline, this.MemoryCapacityCalcResultBar_SDMemOnline));

            // システム情報を取得しておく(外部機器なら取れない)
            m_systemFileSize = new List<Tuple<MemoryIndex, UInt64>>();
            var ulSystemProgramDriveSize = m_gcController.GetString(GXW3StringID.String_2000026);   // システムドライブ + プログラムドライブ
            var ulSystemDataDriveSize = m_gcController.GetString(GXW3StringID.String_2000023);      // システムドライブ + データドライブ
            var ulSystemDeviceDriveSize = m_gcController.GetString(GXW3StringID.String_2000025);    // システムドライブ + デバイス記憶ドライブ
            var szLabal = m_gcController.GetString(GXW3StringID.String_2000056);    // ドライブの準備中

            // ファイル種別ごとの名称一覧
            m_fileKindNames = new Dictionary<TreeItemKind, string>();
            // UpdateGridView indexes this table directly with each row's Kind, so any kind that
            // can appear in m_gridData needs an entry or the lookup throws. Folder and container
            // kinds map to empty text.
            m_fileKindNames.Add(TreeItemKind.ProjectFolder, "");
            m_fileKindNames.Add(TreeItemKind.CPUMemory, "");
            m_fileKindNames.Add(TreeItemKind.SDMemory, "");
            m_fileKindNames.Add(TreeItemKind.PrgAllFolder, "");
            m_fileKindNames.Add(TreeItemKind.ProgramFolder, "");
            m_fileKindNames.Add(TreeItemKind.Program, m_gcController.GetString(GXW3StringID.String_2000047)); //プログラム
            m_fileKindNames.Add(TreeItemKind.ParamFolder, "");
            m_fileKindNames.Add(TreeItemKind.SystemParameter, m_gcController.GetString(GXW3StringID.String_2000059)); //System Parameter
            m_fileKindNames.Add(TreeItemKind.CPUParameter, "");
            m_fileKindNames.Add(TreeItemKind.UnitParameter, m_gcController.GetString(GXW3StringID.String_2000060)); //Unit Parameter
            m_fileKindNames.Add(TreeItemKind.UnitData, m_gcController.GetString(GXW3StringID.String_2000061)); //ユニットデータ（I/Oユニット）
            m_fileKindNames.Add(TreeItemKind.MemoryCardParameter, m_gcController.GetString(GXW3StringID.String_2000062)); //SDメモリカードパラメータ
            m_fileKindNames.Add(TreeItemKind.GlobalLabelFolder, "");
            m_fileKindNames.Add(TreeItemKind.GlobalLabel, m_gcController.GetString(GXW3StringID.String_2000046)); //グローバルラベル
            m_fileKindNames.Add(TreeItemKind.ProgramFunctionFolder, "");
            m_fileKindNames.Add(TreeItemKind.FBFUNFolder, "");
            m_fileKindNames.Add(TreeItemKind.Fb, m_gcController.GetString(GXW3StringID.String_2000048)); //ローカルラベル
            m_fileKindNames.Add(TreeItemKind.DeviceMemoryFolder, "");
            m_fileKindNames.Add(TreeItemKind.DeviceMemory, m_gcController.GetString(GXW3StringID.String_2000049)); //デバイスコメント
            m_fileKindNames.Add(TreeItemKind.DeviceInitFolder, "");
            m_fileKindNames.Add(TreeItemKind.DeviceInit, m_gcController.GetString(GXW3StringID.String_2000050)); //デバイス初期値
            m_fileKindNames.Add(TreeItemKind.GlobalDeviceComment, m_gcController.GetString(GXW3StringID.String_2000051)); //グローバルデバイスコメント
            m_fileKindNames.Add(TreeItemKind.DeviceComment, ""); 
            m_fileKindNames.Add(TreeItemKind.LocalDeviceComment, m_gcController.GetString(GXW3StringID.String_2000115)); //ローカルデバイスコメント
            m_fileKindNames.Add(TreeItemKind.RemotePassword, m_gcController.GetString(GXW3StringID.String_2000121)); //リモートパスワード
            m_fileKindNames.Add(TreeItemKind.GlobalLabelInitFolder, "");
            m_fileKindNames.Add(TreeItemKind.GlobalLabelInit, m_gcController.GetString(GXW3StringID.String_2000122)); //グローバルラベル初期値
            m_fileKindNames.Add(TreeItemKind.LocalLabelInitFolder, "");
            m_fileKindNames.Add(TreeItemKind.LocalLabelInit, m_gcController.GetString(GXW3StringID.String_2000123)); //ローカルラベル初期値
            
            //ドライブ種別ごとの名称一覧
            m_driveKindNames = new Dictionary<MemoryIndex, string>();
            // The lookup is keyed like m_fileKindNames and indexed directly by each row's drive
            // number. MemoryIndex.tmp is present with empty text.
            m_driveKindNames.Add(MemoryIndex.ProgramMemory, m_gcController.GetString(GXW3StringID.String_2000271)); //プログラムメモリ
            m_driveKindNames.Add(MemoryIndex.tmp, "");
            m_driveKindNames.Add(MemoryIndex.SDMemoryCard, m_gcController.GetString(GXW3StringID.String_2000274)); //SDメモリカード
            m_driveKindNames.Add(MemoryIndex.DeviceMemory, m_gcController.GetString(GXW3StringID.String_2000273)); //デバイスメモリ
            m_driveKindNames.Add(MemoryIndex.DataMemory, m_gcController.GetString(GXW3StringID.String_2000272)); //データメモリ

            // 各コントロールにメッセージを設定する
            this.Text = m_gcController.GetString(GXW3StringID.String_2000250); //メモリ容量計算
            // The title and column headers are filled here, replacing the placeholder texts the
            // designer set.
            this.labelTitle.Text = m_gcController.GetString(GXW3StringID.String_2000251);//必要メモリ容量 
            this.grpDispOption.Text = m_gcController.GetString(GXW3StringID.String_2000252);//表示単位
            this.lbDispUnit.Text = m_gcController.GetString(GXW3StringID.String_2000253); //表示単位を選択して下さい。
            this.m_killoByteRadioButton.Text = m_gcController.GetString(GXW3StringID.String_2000254);//キロバイト
            this.m_stepRadioButton.Text = m_gcController.GetString(GXW3StringID.String_2000255);//ステップ
            this.m_percentRadioButton.Text = m_gcController.GetString(GXW3StringID.String_2000256);//%
            this.grb_Detail.Text = m_gcController.GetString(GXW3StringID.String_2000257);//詳細情報ウインドウ
            this.m_buttonUpdate.Text = m_gcController.GetString(GXW3StringID.String_2000258);//更新
            this.grbAttention.Text = m_gcController.GetString(GXW3StringID.String_2000259);//注意事項
            this.btn_close.Text = m_gcController.GetString(GXW3StringID.String_2000260);//閉じる
            this.tabOffline.Text = m_gcController.GetString(GXW3StringID.String_2000261);//オフライン
            this.tabOnline.Text = m_gcController.GetString(GXW3StringID.String_2000262);//オンライン
            // The first column has no header because UpdateGridView uses it only as a coloured
            // swatch: lime for file rows and blue for system rows.
            this.colStartOffline.HeaderText = string.Empty;//オフライン
            this.colStartOnline.HeaderText = string.Empty;//オンライン
            this.colTargetOffline.HeaderText = m_gcController.GetString(GXW3StringID.String_2000263);//対象
            this.colTargetOnline.HeaderText = m_gcController.GetString(GXW3StringID.String_2000263);//対象
            this.colTargetFileOffline.HeaderText = m_gcController.GetString(GXW3StringID.String_2000264);//対象ファイル
            this.colTargetFileOnline.HeaderText = m_gcController.GetString(GXW3StringID.String_2000264);//対象ファイル
            this.colFileSizeOnline.HeaderText = m_gcController.GetString(GXW3StringID.String_2000265);//ファイルサイズ
            this.colFileSizeOffline.HeaderText = m_gcController.GetString(GXW3StringID.String_2000265);//ファイルサイズ
            this.colMemSize1Online.HeaderText = m_gcController.GetString(GXW3StringID.String_2000266);//必要メモリ容量（ソース）
            this.colMemSize1Offline.HeaderText = m_gcController.GetString(GXW3StringID.String_2000266);//必要メモリ容量（ソース）
            this.colMemSize2Offline.HeaderText = m_gcController.GetString(GXW3StringID.String_2000269);//必要メモリ容量（オブジェクト）
            this.colMemSize2Online.HeaderText = m_gcController.GetString(GXW3StringID.String_2000269);//必要メモリ容量（オブジェクト）
            this.colTargetMemoryOffline.HeaderText = m_gcController.GetString(GXW3StringID.String_2000267);//書き込み先メモリ
            this.colTargetMemoryOnline.HeaderText = m_gcController.GetString(GXW3StringID.String_2000267);//書き込み先メモリ

            // ラベル上のメモリについての説明
            MemoryCapacityCalcResultBar_PrgMemOnline.MemoryName = m_gcController.GetString(GXW3StringID.String_2000271);//プログラムメモリ
            MemoryCapacityCalcResultBar_DataMemOnline.MemoryName = m_gcController.GetString(GXW3StringID.String_2000272);//データメモリ
            MemoryCapacityCalcResultBar_DevMemOnline.MemoryName = m_gcController.GetString(GXW3StringID.String_2000273);//デバイスメモリ
            MemoryCapacityCalcResultBar_SDMemOnline.MemoryName = m_gcController.GetString(GXW3StringID.String_2000274);//SDメモリカード
            MemoryCapacityCalcResultBar_PrgMemOffline.MemoryName = m_gcController.GetString(GXW3StringID.String_2000271);//プログラムメモリ
            MemoryCapacityCalcResultBar_DataMemOffline.MemoryName = m_gcController.GetString(GXW3StringID.String_2000272);//データメモリ
            MemoryCapacityCalcResultBar_DevMemOffline.MemoryName = m_gcController.GetString(GXW3StringID.String_2000273);//デバイスメモリ
            MemoryCapacityCalcResultBar_SDMemOffline.MemoryName = m_gcController.GetString(GXW3StringID.String_2000274);//SDメモリカード

            // ラベル
            // SDカードに置けるサイズ
            this.lbKbyte.Text = m_gcController.GetString(GXW3StringID.String_2000280);            // KByte
            this.WriteAfterLabelOffline.Text = m_gcController.GetString(GXW3StringID.String_2000276); //書き込み後
            this.EmptyLabelOffline.Text = m_gcController.GetString(GXW3StringID.String_2000277);     // 空き
            this.UsedLabelOnline.Text = m_gcController.GetString(GXW3StringID.String_2000275);        // 使用中
            this.WriteAfterLabelOnline.Text = m_gcController.GetString(GXW3StringID.String_2000276);  // 書き込み後
            this.EmptyLabelOnline.Text = m_gcController.GetString(GXW3StringID.String_2000277);       // 空き
            
            //グラフの背景ラベル
            this.lableInnerMemoryOffline.Text = m_gcController.GetString(GXW3StringID.String_2000278); //内蔵メモリ
            this.lableSdCardOffline.Text = m_gcController.GetString(GXW3StringID.String_2000279); //SDカード

            this.lableInnerMemoryOnline.Text = m_gcController.GetString(GXW3StringID.String_2000278); //内蔵メモリ
            this.lableSdCardOnline.Text = m_gcController.GetString(GXW3StringID.String_2000279); //SDカード

            // メモリ種別説明表示更新
            GradientLabel(this.labelTitle);
            updateExampleGradientLabel();

            // ドライブIDの内部情報を表示させておくためのカラム
            colMemSize2Offline.Visible = false;
            colMemSize2Online.Visible = false;
            
            // 縦方向に縮小させないためにウィンドウの最小サイズを制限
            this.MinimumSize = this.Size;
        }
        #endregion
        /// <summary>表示する前に行う処理</summary>
        /// <returns>ダイアログ結果</returns>
        public DialogResult DoModal()
        {
            // Data is gathered before the form appears. If neither online nor offline data can be
            // read, RefreshMemoryCapacity throws and the dialog is never shown.
            RefreshMemoryCapacity();

            DialogResult gcResult = ShowDialog();

            return gcResult;
        }
        /// <summary>現在の情報を計算しなおして表示する</summary>
        private void RefreshMemoryCapacity()
        {
            // オンラインの場合はCPU上のプログラムファイルを計算に入れる必要があるので前もって取得しておく
            Dictionary<int, ReadPLCFileTreeViewData> plcFileList = new Dictionary<int, ReadPLCFileTreeViewData>();
            // まず表示したい状態で情報を取得してみる
            bool bState = UpdateInformation(plcFileList);
            // This fallback applies only to the online tab. An offline failure goes straight to
            // the exception.
            if (bState == false && m_bIsOnline == true)
            {
                // オンラインで取得できないのならオフライン表示にしてみる
                m_bIsOnline = false;
                // The handler is detached while the tab index is forced to 0. Otherwise
                // OnChangeModeTab would call RefreshMemoryCapacity again from inside this call.
                this.tabMode.SelectedIndexChanged -= OnChangeModeTab;
                this.tabMode.SelectedIndex = 0;
                this.tabMode.SelectedIndexChanged += OnChangeModeTab;
                bState = UpdateInformation(plcFileList);
            }
            if (bState == false)
            {
                // これでもだめなら通信エラー
                throw new Mileria.GXW3.Exception.Managed.Gxw3ApplicationException();
            }
            
            // コントロールに表示する
            UpdateView();
        }
        /// <summary>
        /// 表示用データの作成処理
        /// </summary>
        /// <param name="plcFileList">列挙用プレート</param>
        /// <returns>true:情報取得成功</returns>
        private bool UpdateInformation(Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
        {
            // The TraceIO scope wraps the whole method, so each return inside the using block
            // still closes the trace.
            using (GXTrace<TracePLCDialong>.TraceIO(
                () => String.Format("UpdateInformation({0})", plcFileList != null ? "Count:" + plcFileList.Count.ToString() : "null", "ulUseSize", "ulAfterWriteSize", "lFreeSize"), null))
            {
                // いったん初期化
                InitialViewData();

                // オンラインの場合は通信できるかどうかを問い合わせる
                if (m_bIsOnline)
                {
                    String szEquipmentName = String.Empty;
                    int updateriteOpenFlag = 1; //Default value (check for PLC acknowledge)
                    uint errorCode = 0;
                    // A nonzero result means the PLC did not answer. The online refresh then stops
                    // before any grid data is requested, and RefreshMemoryCapacity falls back to
                    // offline.
                    uint uiResult = m_gcController.NeoWhoAreYou(ref szEquipmentName, updateriteOpenFlag, ref errorCode);
                    if (uiResult != 0)
                    {
                        return false;
                    }
                }

                // グリッドに表示する情報を作成する
                if (m_gcController.GetMemoryCapacityGridData(m_bIsOnline, ref m_gridData, ref m_systemFileSize) == false)
                {
                    return false;
                }
                // グラフィカル表示用情報を作成する
                if (UpdateGraphData(plcFileList) == false)
                {
                    return false;
                }
                // そのほかの情報を作成する
                if (m_bIsOnline)
                {
                    // The serial number is fetched only online. UpdateDetailInformationView shows
                    // it only when m_bIsOnline is true.
                    if (m_gcController.GetCPUSerialNo(out m_szCpuSerialNumber) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    m_szCpuSerialNumber = String.Empty;
                }
                return true;
            }
        }
        /// <summary>前の情報をクリアしておく</summary>
        private void InitialViewData()
        {
            m_gridData.Clear();
            foreach (var v in m_driveSizeData)
            {
                v.Value.Initialize();
            }
            m_szCpuSerialNumber = String.Empty;
            m_systemFileSize.Clear();
        }
        /// <summary>
        /// 「オフラインの場合」と「オンラインの場合」とをそれぞれのデータを把握しておく
        /// </summary>
        /// <param name="plcFileList">PLC上のデータリスト</param>
        /// <returns>該当データがあるか</returns>
        private bool UpdateGraphData(Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
        {
            using (GXTrace<TracePLCDialong>.TraceIO(
                () => String.Format("UpdateGraphData({0})", plcFileList != null ? "Count:" + plcFileList.Count.ToString() : "null", "ulUseSize", "ulAfterWriteSize", "lFreeSize"), null))
            {
                // div対応のためにPCドライブ判定はPcDriveEntityを元に行う
                foreach (var v in m_driveSizeData)
                {
                    // The controller takes the drive as the integer value of the MemoryIndex key.
                    int drive = (int)v.Key;
                    // The offline SD size is stored in kilobytes and converted to bytes here. The
                    // default 33554432 KB becomes 34359738368 bytes. The out arguments can target
                    // v.Value's fields because DriveSizeData is a class, so the dictionary's own
                    // object is updated.
                    if (m_gcController.GetDriveCapacityInformation(m_bIsOnline, drive, m_ulOfflineSDCardSize * KILOBYTE_PER_BYTE, plcFileList,
                        out v.Value.ulUsedSize, out v.Value.ulWriteSize, out v.Value.lFreeSize) == false)
                    {
                        return false;
                    }
                    // The bar's maximum is used + to-be-written + free. A negative free size cast
                    // to UInt64 still nets out under default unchecked arithmetic: 100 + 50 +
                    // (-30) gives 120.
                    v.Value.ulMaxSize = v.Value.ulUsedSize + v.Value.ulWriteSize + (UInt64)v.Value.lFreeSize;
                }
                return true;
            }
        }
        /// <summary>ビューを表示する</summary>
        private void UpdateView()
        {
            // The grid, bars, detail and attention text are independent of each other. All of them
            // read the data that UpdateInformation just filled.
            UpdateGridView();
            UpdateGraphView();
            UpdateDetailInformationView();
            UpdateAttentionView();

            // 更新ボタン
            this.m_buttonUpdate.Enabled = m_bIsOnline;

            updateExampleGradientLabel();
        }
        /// <summary>グリッドに表示情報を表示する</summary>
        private void UpdateGridView()
        {
            // Only the grid on the current tab is rewritten, so the other tab keeps whatever it
            // showed last.
            DataGridView gridConrol;
            if (m_bIsOnline)
            {
                gridConrol = this.gridCalcTargetOnline;
            }
            else
            {
                gridConrol = this.gridCalcTargetOffline;
            }
            //正常に取れたサイズの数を数える
            int iCount = m_systemFileSize.Count(e => e.Item2 != 0);
            // There is one row per project file plus one per system area whose size is nonzero.
            // Setting RowCount adds or removes rows before the loops write into them by index.
            gridConrol.RowCount = m_gridData.Count + iCount;

            int i = 0;
            // プログラムメモリ情報
            foreach (PcReadWriteItemData gcData in m_gridData)
            {
                // Lime marks file rows here and blue marks system rows below, matching the legend
                // swatches drawn by updateExampleGradientLabel.
                gridConrol[(int)ColumnIndex.Color, i].Style.BackColor = Color.Lime;
                gridConrol[(int)ColumnIndex.Target, i].Value = m_fileKindNames[(TreeItemKind)gcData.Kind];
                gridConrol[(int)ColumnIndex.Target, i].Style.BackColor = Color.LightBlue;
                gridConrol[(int)ColumnIndex.TargetFile, i].Value = gcData.FileName;
                // All three size columns come from the same FileSize value and differ only in
                // formatting. In percent mode the FileSize cell comes back empty.
                gridConrol[(int)ColumnIndex.FileSize, i].Value = GetSizeString(ColumnIndex.FileSize, gcData.FileSize, gcData.DriveNo);
                gridConrol[(int)ColumnIndex.MemorySize1, i].Value = GetSizeString(ColumnIndex.MemorySize1, gcData.FileSize, gcData.DriveNo);
                gridConrol[(int)ColumnIndex.MemorySize2, i].Value = GetSizeString(ColumnIndex.MemorySize2, gcData.FileSize, gcData.DriveNo);
                gridConrol[(int)ColumnIndex.TargetMemory, i].Value = m_driveKindNames[(MemoryIndex)gcData.DriveNo];
                ++i;
            }
            // システム情報
            foreach (var gcData in m_systemFileSize)
            {
                MemoryIndex kind = gcData.Item1;
                UInt64 size = gcData.Item2;
                // Zero-size entries are skipped. This is the same filter used to count iCount, so
                // the row index never passes RowCount.
                if (0 != size)
                {
                    gridConrol[(int)ColumnIndex.Color, i].Style.BackColor = System.Drawing.Color.Blue;
                    gridConrol[(int)ColumnIndex.Target, i].Value = m_gcController.GetString(GXW3StringID.String_2000281);               // システム
                    gridConrol[(int)ColumnIndex.Target, i].Style.BackColor = Color.LightBlue;
                    gridConrol[(int)ColumnIndex.TargetFile, i].Value = "-";
                    // System rows leave the file size and hidden object-size columns unset, and
                    // the file column shows a dash.
                    gridConrol[(int)ColumnIndex.MemorySize1, i].Value = GetSizeString(ColumnIndex.MemorySize1, size, (UInt32)kind);    // 必要メモリ容量（ソース）
                    gridConrol[(int)ColumnIndex.TargetMemory, i].Value = m_driveKindNames[kind];
                    ++i;
                }
            }
        }
        /// <summary>グラフィカルに情報を表示する</summary>
        private void UpdateGraphView()
        {
            // The bars and labels are chosen by tab, just as the grid is in UpdateGridView.
            Dictionary<MemoryIndex, DriveSizeDispControl> driveSizeDispControl;
            if (m_bIsOnline)
            {
                driveSizeDispControl = m_driveSizeDispControlOnline;
            }
            else
            {
                driveSizeDispControl = m_driveSizeDispControlOffline;
            }
            foreach (var v in m_driveSizeData)
            {
                var driveDisplay = driveSizeDispControl[v.Key];
                // The SD card row is hidden entirely when its maximum is 0, as happens when the
                // offline SD size is entered as 0.
                if (MemoryIndex.SDMemoryCard == v.Key && 0 == v.Value.ulMaxSize)
                {
                    driveDisplay.Visible(false);
                }
                else
                {
                    driveDisplay.Visible(true);
                    var graph = driveDisplay.m_gcGraph;
                    graph.MaxCapacity = v.Value.ulMaxSize;
                    graph.UsedCapacity = v.Value.ulUsedSize;
                    graph.RequestCapacity = v.Value.ulWriteSize;
                    Double dTempSize = 0.0;
                    if (m_bIsOnline)
                    {
                        // Bytes are divided by 1024.0 and shown with two decimals plus the
                        // kilobyte suffix, so 1536 bytes shows "1.50". This fixed kilobyte
                        // formatting ignores the selected unit, which affects only the grid.
                        dTempSize = ((Double)v.Value.ulUsedSize / 1024.0);
                        driveDisplay.m_labelUsed.Text = String.Format("{0:0.00}", dTempSize) + m_gcController.GetString(GXW3StringID.String_2000280); // 使用中
                    }
                    dTempSize = ((Double)v.Value.ulWriteSize / 1024.0);
                    driveDisplay.m_labelWriteAfter.Text = String.Format("{0:0.00}", dTempSize) + m_gcController.GetString(GXW3StringID.String_2000280); // 書き込み後
                    // A negative free size prints with a minus sign, e.g. -2048 bytes shows
                    // "-2.00".
                    dTempSize = ((Double)v.Value.lFreeSize / 1024.0);
                    driveDisplay.m_labelEmpty.Text = String.Format("{0:0.00}", dTempSize) + m_gcController.GetString(GXW3StringID.String_2000280); // 空き
                    
                    // 更新処理
                    graph.UpdateView();
                }
            }
        }
        /// <summary>詳細情報を表示する</summary>
        private void UpdateDetailInformationView()
        {
            // Both labels are cleared first, so a shortage message from an earlier refresh does
            // not linger once space is sufficient.
            m_lbDetail.Text = String.Empty;
            m_lbDetail2.Text = String.Empty;
            // 空きがない場合
            foreach (var v in m_driveSizeData)
            {
                // One drive with negative free space is enough to show the shortage message. The
                // loop stops at the first one.
                if (0 > v.Value.lFreeSize)
                {
                    m_lbDetail.Text = m_gcController.GetString(GXW3StringID.String_2000283);  //空きが不足しています。
                    break;
                }
            }
            // オンラインの場合はCPUの番号を表示
            if (m_bIsOnline)
            {
                // On the offline tab this label stays empty.
                m_lbDetail2.Text = m_gcController.GetString(GXW3StringID.String_2000282) 
                    + " : " + m_szCpuSerialNumber;                 //製造番号    
            }
        }
        /// <summary>注意事項を表示する</summary>
        private void UpdateAttentionView()
        {
            // The text is reset and rebuilt each time. Online shows three notes and offline four,
            // joined with newlines.
            this.lbAttention1.Text = String.Empty;

            if (m_bIsOnline)
            {
                this.lbAttention1.Text +=
                        m_gcController.GetString(GXW3StringID.String_2000288) + "\n" +     // システムドライブ格納ファイルは含まれません
                        m_gcController.GetString(GXW3StringID.String_2000285) + "\n" +     // 1KByte=アスキーコード1024文字
                        m_gcController.GetString(GXW3StringID.String_2000286);             // 負の値は容量オーバーを表します。
            }
            else
            {
                this.lbAttention1.Text +=
                        m_gcController.GetString(GXW3StringID.String_2000284) + "\n" +
                        m_gcController.GetString(GXW3StringID.String_2000285) + "\n" +
                        m_gcController.GetString(GXW3StringID.String_2000286) + "\n" +
                        m_gcController.GetString(GXW3StringID.String_2000287);
            }
        }
        /// <summary>単位ごとの文字変換を行う</summary>
        private String GetSizeString(ColumnIndex eType, UInt64 ulSize, UInt32 uiMemoryIndex)
        {
            // Formats a byte count for the grid in the current m_unit. uiMemoryIndex matters only
            // in percent mode, where it picks the drive whose maximum is the divisor.
            UInt64 ulBackSize;
            UInt64 ulLastSize;
            int usable = 0; // 切り捨てるまでの使いそうな桁数
            String szResult = String.Empty;

            switch (m_unit)
            {
                case Unit.KiloByte: // キロバイト

                    // The part before the point is whole kilobytes. The digits after it are the
                    // hundredths of a kilobyte in the byte remainder, truncated, e.g. 1536 bytes
                    // gives 1 and remainder 512, shown as "1.5".
                    ulBackSize = ulSize / KILOBYTE_PER_BYTE;
                    // Example: 1100 bytes gives 1 whole kilobyte, and the remainder 76 scales to
                    // 76*100/1024 = 7. That is formatted as "07", and both digits are kept, giving
                    // "1.07".
                    ulLastSize = ulSize % KILOBYTE_PER_BYTE * 100 / KILOBYTE_PER_BYTE;
                    // Two digits are kept when the second is nonzero, one when only the first is
                    // nonzero, and none when both are zero, so 1029 bytes shows "1".
                    if (0 != ulLastSize % 10)
                    {
                        usable = 2;
                    }
                    // 最後が0でない場合は小数点考慮
                    else if (0 != ulLastSize)
                    {
                        usable = 1;
                    }
                    if (0 < usable)
                    {
                        szResult = ulBackSize.ToString() + "." + ulLastSize.ToString("00").Substring(0, usable);
                    }
                    else
                    {
                        szResult = ulBackSize.ToString();
                    }
                    break;

                case Unit.Step: // ステップ

                    // Four bytes make one step, truncated, so 4098 bytes gives 1024 steps.
                    ulBackSize = ulSize / STEP_PER_BYTE;
                    szResult = ulBackSize.ToString();
                    break;

                case Unit.Percent: // パーセント

                    //ファイルサイズの列はdiv処理の為利用しない。
                    if (eType == ColumnIndex.FileSize)
                    {
                        return String.Empty;
                    }

                    // The divisor is the drive's ulMaxSize from the last UpdateGraphData. This is
                    // why changing the SD size re-runs UpdateGridView in percent mode.
                    var maxSize = m_driveSizeData[(MemoryIndex)uiMemoryIndex].ulMaxSize;
                    if (0 != maxSize)
                    {
                        // For example, 256 bytes on a drive whose maximum is 1024 gives "25.00". A
                        // zero maximum shows "0.00" instead of dividing.
                        var dPercent = ulSize * 100.0 / maxSize;
                        szResult = String.Format("{0:0.00}", dPercent);
                    }
                    else
                    {
                        szResult = String.Format("{0:0.00}", 0.0);
                    }
                    break;

                default:
                    // Reached only if m_unit holds a number outside the three Unit members, such
                    // as a bad saved value.
                    throw new Mileria.GXW3.Exception.Managed.Gxw3ApplicationException();
            }
            return szResult;
        }
        /// <summary>ラベルをグラデーション化する</summary>
        /// <param name="label">グラデーション化するラベル</param>
        private void GradientLabel(Label label)
        {
            // The bitmap matches the label's current size, so the gradient spans the full width.
            // OnFormResizing recreates it after the label stretches.
            Bitmap sourceBitmap = new Bitmap(label.Width, label.Height);
            Graphics sourceCanvas = Graphics.FromImage(sourceBitmap);

            //draw the gradient in the source canvas
            System.Drawing.Drawing2D.LinearGradientBrush sourceBrush = new System.Drawing.Drawing2D.LinearGradientBrush(sourceCanvas.VisibleClipBounds,
                Color.Blue, Color.SkyBlue, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            
            sourceCanvas.FillRectangle(sourceBrush, sourceCanvas.VisibleClipBounds);
            // The brush and canvas are released once drawing ends. The bitmap stays alive as the
            // label's Image.
            sourceBrush.Dispose();
            sourceCanvas.Dispose();

            //draw the source canvas in the target canvas
            label.Image = sourceBitmap;
        }
        /// <summary>オンラインかオフラインかの色表示、更新処理</summary>
        private void updateExampleGradientLabel()
        {
            // The offline tab redraws only its lime "after write" swatch. The online tab redraws
            // both its blue "in use" and lime swatches.
            if (!m_bIsOnline)
            {
                m_gcController.DispBitmap(labelExsampleGreenOffline, labelExsampleGreenOffline.Size.Width, labelExsampleGreenOffline.Size.Height, Color.Lime, Color.Black);
            }
            else
            {

                m_gcController.DispBitmap(labelExsampleBlueOnline, labelExsampleBlueOnline.Size.Width, labelExsampleBlueOnline.Size.Height, Color.Blue, Color.Black);
                m_gcController.DispBitmap(labelExsampleGreenOnline, labelExsampleGreenOnline.Size.Width, labelExsampleGreenOnline.Size.Height, Color.Lime, Color.Black);
            }
        }
        /// <summary>sdメモリの入力がおかしくないかを判定するメソッド</summary>
        private void SdCardMemoryInputCheck()
        {
            try
            {
                UInt64 value = 0;
                // TryParse sets value to 0 when the text is not a number, so blank or non-numeric
                // input is taken as an SD size of 0, which hides the SD bar.
                UInt64.TryParse(m_sdMemSize.Text, out value);

                // Values above the nine-digit limit are rejected by restoring the previous size in
                // the text box. The stored size is not changed.
                if (value > SdcardCapacityMax)
                {
                    m_sdMemSize.Text = m_ulOfflineSDCardSize.ToString();
                }
                else
                {
                    // Nothing is recomputed when the value is unchanged, so leaving the box or
                    // pressing Enter without an edit costs nothing.
                    if (m_ulOfflineSDCardSize != value)
                    {
                        m_ulOfflineSDCardSize = value;
                        // Only the drive sizes are recomputed, with no PLC file list. The grid
                        // data is left as is, and the grid is redrawn only in percent mode,
                        // because only percentages depend on ulMaxSize.
                        UpdateGraphData(null);
                        UpdateGraphView();
                        if (MemCapCalcDlg.Unit.Percent == m_unit)
                        {
                            // パーセントの場合
                            UpdateGridView();
                        }
                        UpdateDetailInformationView();
                    }
                }
            }
            catch (FormatException)
            {
                m_sdMemSize.Text = m_ulOfflineSDCardSize.ToString();
            }
            catch (OverflowException)
            {
                m_sdMemSize.Text = m_ulOfflineSDCardSize.ToString();
            }
        }
        #region 各コントロールのイベント
        /// <summary>更新ボタン押下時</summary>
        private void OnUpdateClick(object sender, EventArgs e)
        {
            // Re-reads everything for the current tab. The button is enabled only online, per
            // UpdateView.
            RefreshMemoryCapacity();
        }
        /// <summary>タブ選択が変更された時</summary>
        private void OnChangeModeTab(object sender, EventArgs e)
        {
            // Index 1 is tabOnline, the second page the designer adds to tabMode. Any other index
            // is treated as offline.
            if (1 == this.tabMode.SelectedIndex)
            {
                m_bIsOnline = true;
            }
            else
            {
                m_bIsOnline = false;
            }
            RefreshMemoryCapacity();
        }
        /// <summary>単位設定kByte選択時</summary>
        private void OnUnitCheckedChangedKiloByte(object sender, EventArgs e)
        {
            // CheckedChanged fires on the button losing its check as well as the one gaining it.
            // The early return lets only the newly checked button change the unit and redraw.
            if (!m_killoByteRadioButton.Checked)
            {
                return;
            }
            m_unit = Unit.KiloByte;
            UpdateGridView();
        }
        /// <summary>単位設定ステップ選択時</summary>
        private void OnUnitCheckedChangedStep(object sender, EventArgs e)
        {
            // As with the kilobyte handler, only the button that became checked acts.
            if (!m_stepRadioButton.Checked)
            {
                return;
            }
            m_unit = Unit.Step;
            UpdateGridView();
        }
        /// <summary>単位設定パーセント選択時</summary>
        private void OnUnitCheckedChangedPercent(object sender, EventArgs e)
        {
            // As with the kilobyte handler, only the button that became checked acts.
            if (!m_percentRadioButton.Checked)
            {
                return;
            }
            m_unit = Unit.Percent;
            UpdateGridView();
        }
        /// <summary>SDメモリ容量フォーカスアウト時</summary>
        private void OnLeaveSdCardMemoryFocus(object sender, EventArgs e)
        {
            // Leaving the box commits the typed SD size through the same check that Enter uses.
            SdCardMemoryInputCheck();
        }
        /// <summary>SDメモリが押されたときの処理</summary>
        private void OnSdCardKMemoryKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key commits. Other keys just edit the text until focus leaves.
            if (Keys.Return == e.KeyCode)
            {
                SdCardMemoryInputCheck();
            }
        }
        /// <summary>セルが押されたときの処理</summary>
        private void OnGidCellClick(object sender, DataGridViewCellEventArgs e)
        {
            //コントロールキーが押されたかどうか調べる
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && 0 <= e.RowIndex && 0 <= e.ColumnIndex)
            {
                // With Ctrl held, the selection is reduced to the clicked cell instead of adding
                // to it. Header clicks have negative indices and are ignored by the condition
                // above.
                var dataGridView = sender as DataGridView;
                //選択した行以外を選択解除する
                dataGridView.ClearSelection();
                //選択状態にする
                dataGridView[e.ColumnIndex, e.RowIndex].Selected = true;
            }
        }
        /// <summary>画面終了時に保持しておきたい設定を保存しておく</summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The unit number and kilobyte SD size saved here are what Initialize reads back
            // through GetMemoryCapacityCalcResultEntity on the next opening.
            m_gcController.SetMemoryCapacityCalcResultEntity((int)m_unit, m_ulOfflineSDCardSize);
        }
        /// <summary>ウィンドウリサイズ時の処理</summary>
        private void OnFormResizing(object sender, EventArgs e)
        {
            // labelTitle is anchored left and right, so its width changes with the form, and the
            // gradient bitmap is rebuilt at the new size.
            GradientLabel(this.labelTitle);
        }
        #endregion
    }
}
