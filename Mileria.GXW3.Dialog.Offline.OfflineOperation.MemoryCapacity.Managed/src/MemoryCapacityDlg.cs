/*
 * Runs a modal WinForms dialog that shows memory-capacity bars above a write tab page and fills in
 * file sizes for the items in that page's tree. Initialize must run first: it stores the shared
 * MemoryCapacityCommonCtrl, builds the Write page, and copies designer bar controls into three
 * arrays. The layout depends on two things, whether the project is a safety project and the
 * SI_PATTERN support value, and it is finished by one of two layout methods. Later tab, button and
 * menu handlers reach the current page through CurrentMode and, for online actions, check the
 * connection with NeoWhoAreYou before acting. FormClosed saves the selection and then disposes the
 * controller, the pages, every bar and the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using System.Drawing;
using AdvancedDataGridView;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class MemoryCapacityDlg : Form
    {
        //--------------------------------------------------
        // メンバ変数
        //--------------------------------------------------
        /// <summary>
        /// 共通制御
        /// </summary>
        protected MemoryCapacityCommonCtrl m_pcReadWriteCtrl;

        /// <summary>
        /// タブページリスト
        /// </summary>
        protected RWTabPage[] m_RWTabPages = new RWTabPage[(int)Mode.ModeMax];

        /// <summary>
        /// メモリキャパシティ設定値：上段
        /// </summary>
        public MemoryCapacityBar[] selectMemoryCapacityArray = new MemoryCapacityBar[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_max];

        /// <summary>
        /// メモリキャパシティ設定値：下段
        /// </summary>
        public MemoryCapacityBarDtl[] selectMemoryCapacityArrayDtl = new MemoryCapacityBarDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_max];

        /// <summary>
        /// メモリキャパシティ設定値：下段(フル機、SI_PATTERNがSI_PATTERN_1の場合のみ使用）
        /// </summary>
        public MemoryCapacityBar[] selectMemoryCapacityArrayDtlEX = new MemoryCapacityBar[(int)eMemoryCapacityExIndex.eMemoryCapacityIndex_max];

        // ファイルドライブ選択入力ダイアログ
        public ChoiceDrive ChoiceDrive = new ChoiceDrive();

        /// <summary>
        /// Both detail objects are created in Initialize and act as caches in
        /// UpdateMemoryDataAndFileSize, where a null RunWriteItemList means the details have not
        /// been fetched yet. FormClosed clears the lists, disposes the objects and sets these
        /// fields to null.
        /// </summary>
        public ProgramDetailSetting ProgramDetail = null;
        public ProgramDetailSetting FBDetail = null;

        internal bool m_AllChoice;

        public bool m_bCalc_size;

        /// <summary>
        /// The header, step count and footer together make DEF_PROGRAM_ALL: 8 + 4 + 6 = 18.
        /// </summary>
        public const int DEF_PROGRAM_HEADER = 8;
        public const int DEF_PROGRAM_STEP_COUNT = 4;
        public const int DEF_PROGRAM_FOOTER = 6;
        /// <summary>
        /// The total is a literal 18 and is not computed from the three parts above, so changing
        /// any part means changing this value by hand to keep the sum true.
        /// </summary>
        public const int DEF_PROGRAM_ALL = 18;
        /// <summary>
        /// One program step is 2 bytes, so 100 steps take 200 bytes.
        /// </summary>
        public const int DEF_PROGRAM_STEP_TO_BYTE = 2;

        public const int Key_LocalDev = 1;
        public const int Key_LatchSet = 2;
        public const int Key_SafetyLocalDev = 3;

        public const int SIZE_WIDTH_FXV = 90;
        public const int PROGRAM_WIDTH_FXV = 80;
        public const int LABEL_WIDTH_FXV = 60;
        public const int LATCHLABEL_WIDTH_FXV = 90;
        public const int TITLE_WIDTH_FXV = 63;
        public const int HEADER_HEIGHT_FXV = 38;
        public const int ADD_DIALOG_WIDTH_FXV = 10;
        public const int ADD_GROUPBOX_WIDTH_FXV = 20;
        public const int ADD_GRIDVIEW_WIDTH_FXV = 83;

        /// <summary>
        /// 条件表示
        /// </summary>
        public bool m_isShowConditions = true;

        /// <summary>
        /// 読込開始直後かどうか
        /// </summary>
        public bool NewReadFlag { get; set; }

        /// <summary>
        /// This declares the Win32 PostMessage from user32.dll. WndProc uses it to queue a private
        /// message to this same window, so the work runs later from the message queue instead of
        /// inside the current message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, int lParam);

        #region プロパティ

        /// <summary>
        /// TreeView画像リスト
        /// </summary>
        public ImageList GetTreeItemImages
        {
            get
            {
                // This returns the designer's TreeItemList itself, not a copy, so a caller that
                // changes the list changes the images this dialog uses.
                return this.TreeItemList;
            }
        }

        /// <summary>
        /// The field starts at 0, and Initialize overwrites it with the selected tab index before
        /// any page is looked up.
        /// </summary>
        private int currentTabIndex = 0;

        //--------------------------------------------------
        // プロパティ
        //--------------------------------------------------
        /// <summary>
        /// 現在のモードの取得、設定
        /// </summary>
        public int CurrentMode
        {
            get
            {
                // Both branches give the same value when the two are equal, so the getter always
                // yields currentTabIndex. Setting CurrentMode is therefore what decides which page
                // GetCurrentRWTabPage returns.
                if (currentTabIndex != this.MemoryCapacityTab.TabIndex)
                {
                    return currentTabIndex;
                }
                else
                {
                    return this.MemoryCapacityTab.TabIndex;
                }
            }
            set
            {
                // No range check is made. The value must be a valid index into m_RWTabPages, from
                // 0 to ModeMax minus 1, or the next GetCurrentRWTabPage read throws
                // IndexOutOfRangeException.
                currentTabIndex = value;
            }
        }

        /// <summary>
        /// 現在のタブページの取得
        /// </summary>
        public RWTabPage GetCurrentRWTabPage
        {
            get
            {
                // The mode is used as an index into m_RWTabPages. In Initialize only the Write
                // slot is filled, so any other mode gives null here.
                return this.m_RWTabPages[this.CurrentMode];
            }
        }

        /// <summary>
        /// 指定するタブページの取得
        /// </summary>
        public RWTabPage GetRWTabPage(Mode mode)
        {
            // This returns the stored page for the mode, or null when no page was created for it.
            // A mode value outside the array still throws, because the index is checked before the
            // null test.
            if (this.m_RWTabPages[(int)mode] != null)
            {
                return this.m_RWTabPages[(int)mode];
            }
            return null;
        }

        #endregion プロパティ

        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        public MemoryCapacityDlg()
        {
            // NewReadFlag starts false for every dialog; only Initialize in safety write mode sets
            // it to true.
            this.NewReadFlag = false;
            // The designer controls must exist before anything else, since Initialize, the layout
            // methods and every handler reach them through fields.
            InitializeComponent();
            // The close handler is attached once, here, so the cleanup in
            // MemoryCapacityDlg_FormClosed runs on each close of this instance and ends by
            // disposing the form.
            this.FormClosed += new FormClosedEventHandler(MemoryCapacityDlg_FormClosed);
        }

        //--------------------------------------------------
        // UIイベント

        /// <summary>
        /// フォームクローズ時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoryCapacityDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 前回のステータス保存
            // 通信設定
            if (m_RWTabPages[(int)Mode.Write] != null)
            {
                // The selection is saved before the pages are disposed below; after that they are
                // null.
                m_RWTabPages[(int)Mode.Write].SetSelectedList();
            }
            // 通信設定(ラベル初期化のみ)
            if (m_RWTabPages[(int)Mode.LabelAllWrite] != null)
            {
                // The same save runs for the LabelAllWrite slot, but only when a page was stored
                // there.
                m_RWTabPages[(int)Mode.LabelAllWrite].SetSelectedList();
            }

            if (null != ProgramDetail)
            {
                // The detail lists are set to null before Dispose, so no cached list survives into
                // another dialog.
                ProgramDetail.RunWriteItemList = null;
                ProgramDetail.RunReadItemList = null;
                ProgramDetail.Dispose();
                ProgramDetail = null;
            }
            if (null != FBDetail)
            {
                FBDetail.RunWriteItemList = null;
                FBDetail.RunReadItemList = null;
                FBDetail.Dispose();
                FBDetail = null;
            }

            // 共通制御通信解放
            this.m_pcReadWriteCtrl.Close();
            // The controller comes from the caller of Initialize, yet it is closed and disposed
            // here, so the caller must not use that object after the dialog closes. Initialize
            // must also have run, or this line meets a null field.
            this.m_pcReadWriteCtrl.Dispose();
            this.m_pcReadWriteCtrl = null;

            // タブページ
            for (int i = 0; i < (int)Mode.ModeMax; i++)
            {
                // The loop walks every slot up to ModeMax whether or not a page was created for
                // it. The null test skips empty slots, and disposed slots are set to null so that
                // no later reference reaches a disposed page.
                if (m_RWTabPages[i] != null)
                {
                    m_RWTabPages[i].Dispose();
                    m_RWTabPages[i] = null;
                }
            }

            // メモリキャパシティ設定値：上段
            for (uint i = 0; i < (int)eMemoryCapacityIndex.eMemoryCapacityIndex_max; i++)
            {
                // The bars in these arrays are designer controls owned by the form. Each one is
                // disposed and its slot set to null, so the arrays hold no disposed controls when
                // Dispose(true) runs at the end.
                if (selectMemoryCapacityArray[(int)i] != null)
                {
                    selectMemoryCapacityArray[(int)i].Dispose();
                    selectMemoryCapacityArray[(int)i] = null;
                }
            }

            // メモリキャパシティ設定値：下段
            for (uint i = 0; i < (int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_max; i++)
            {
                // Every slot of the detailed array is checked for null, because that array is
                // filled only when the SI_PATTERN value is 1.
                if (selectMemoryCapacityArrayDtl[(int)i] != null)
                {
                    selectMemoryCapacityArrayDtl[(int)i].Dispose();
                    selectMemoryCapacityArrayDtl[(int)i] = null;
                }
            }

            // メモリキャパシティ設定値：下段EX
            for (uint i = 0; i < (int)eMemoryCapacityExIndex.eMemoryCapacityIndex_max; i++)
            {
                // EX slots can be null: ProgramCacheMemory when the pattern is not 4 or 5, the
                // safety slots in a standard project, and Label and Latch when the pattern is 1.
                if (selectMemoryCapacityArrayDtlEX[(int)i] != null)
                {
                    selectMemoryCapacityArrayDtlEX[(int)i].Dispose();
                    selectMemoryCapacityArrayDtlEX[(int)i] = null;
                }
            }
            // Dispose runs from inside FormClosed, after every array slot has been released and
            // set to null.
            Dispose(true);
        }

        #region リソース定義
        /// <summary>
        /// Every caption comes from m_pcReadWriteCtrl.GetString, so the controller field must be
        /// set first; Initialize assigns it before calling this method.
        /// </summary>
        public void ResourceDefinition()
        {
            // タイトル
            this.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacityDialog_Title);
            // The two menu captions use the Option and Favorite2 string IDs; the favorite item
            // opens ShowFavoriteSetting through ToolStripMenuItemFabarite_Click.
            this.m_ToolStripMenuItem_Setting.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_ToolStripMenuItem_Option);
            this.m_ToolStripMenuItem_Fabarite.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_ToolStripMenuItem_Favorite2);
            this.groupBox_Memory.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_BarInfo);
            this.groupBox1.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OpenBarInfo);
            this.ToolStripMenuItem_EasyVerify.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_ToolStripMenu_EasyVerify);

            // These two legend labels name the swatches that Initialize later draws with
            // DispBitmap, lime on black for used space and violet on red for remaining capacity.
            this.label_Use.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_Used);
            this.label_RemainingCapa.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_RemainingCapa);

            // The calculate button runs btn_CalcSize_Click, and the close button text uses the
            // common Close string.
            this.m_btn_CalcSize.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_CalcSizeBTN);
            this.m_button_Close.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_Common_Close);
        }
        #endregion

        /// <summary>
        /// ダイアログ表示に必要な初期化
        /// </summary>
        /// <param name="cReadWriteCtrl"></param>
        /// <param name="iMode"></param>
        public virtual void Initialize(MemoryCapacityCommonCtrl cReadWriteCtrl, int iMode)
        {
            // The hardware provider comes out of a new ServiceProvider through an out parameter.
            // Its support value is read once here and reused for every layout choice in the rest
            // of the method.
            IHWInfoProvider objHardwareProvider = null;
            ServiceProvider objServiceProvider = new ServiceProvider();
            objServiceProvider.ProvideService(out objHardwareProvider);
            // The method tests the value for exactly 1, for 4 or 5, and for everything else. A
            // value of 1 selects the detailed layout; 4 and 5 add the program-cache bar to the EX
            // layout.
            int iSuppotF08_30337 = objHardwareProvider.GetSupportInfo((uint)SUPPORTINFO1.SUPPORTINFO1_SI_PATTERN, (uint)SUPPORTINFO2.SUPPORTINFO2_SI_PATTERN);

            // コントローラ初期化
            m_pcReadWriteCtrl = cReadWriteCtrl;
            // フォルダパス取得
            m_pcReadWriteCtrl.InitializeFileDependInfo();

            // フォント設定
            m_pcReadWriteCtrl.ChangeFontInControl(this);

            // 単位情報取得
            cReadWriteCtrl.GetProfileUnitInfo();

            // Each call to Initialize makes new, empty detail objects. The first file-size run
            // fills them, and they are reused until the dialog closes.
            this.ProgramDetail = new ProgramDetailSetting();
            this.FBDetail = new ProgramDetailSetting();

            // Safety write mode has no tab of its own. It opens on tab 1 and sets NewReadFlag so
            // the first run reads with the RUN items preselected.
            if ((int)Mode.ModeSafetyWrite == iMode)
            {
                // In safety write mode the second tab, index 1, is selected instead of using iMode
                // as the index.
                this.MemoryCapacityTab.SelectedIndex = 1;
                // 起動モードが安全の場合、安全項目をかき込むプロセスの準備、やらせる
                this.NewReadFlag = true;
            }
            else
            {
                // In every other mode the mode number is used directly as the tab index, so iMode
                // must be a valid index into MemoryCapacityTab.
                this.MemoryCapacityTab.SelectedIndex = iMode;
            }

            // CurrentMode must be set before GetCurrentRWTabPage is used below, because that
            // property indexes by it.
            this.CurrentMode = this.MemoryCapacityTab.SelectedIndex;

            // タイトルバー
            ResourceDefinition();

            // Only the Write slot gets a page here. It is given this dialog so that the page can
            // reach the dialog's members.
            this.m_RWTabPages[(int)Mode.Write] = new TabPageOnlineWrite(this);
            // The page is initialised with the same controller the dialog stored, so both share
            // one connection and one string source.
            m_RWTabPages[(int)Mode.Write].Initialize(cReadWriteCtrl);

            // The page is hosted in WritePanel rather than in a tab page's control collection, so
            // what appears does not depend on which tab page is selected.
            this.WritePanel.Controls.Add(m_RWTabPages[(int)Mode.Write]);
            // The Write page must be created and added before this call; GetCurrentRWTabPage only
            // holds a page for the mode that was just stored.
            this.GetCurrentRWTabPage.DispTree(true);

            // NewCPUの場合のみ、初回実行(読込)時にRUN項目を選択状態にする
            if (tabMode.Read == this.GetCurrentRWTabPage.TabMode && NewReadFlag)
            {
                //タブページ変更可能に
                this.MemoryCapacityTab.Selecting += new TabControlCancelEventHandler(PLCNewDataOperationTab_Selecting);
                // The Write tab caption is blanked while PLCNewDataOperationTab_Selecting is
                // attached. That handler cancels every switch except to index 1, until
                // button_Do_Click removes it after the first read.
                this.tabPage_Write.Text = "";

                // ツリーの取得
                TreeGridView treeGridData = (TreeGridView)this.GetCurrentRWTabPage.GridData;
                // ツリーがある場合、フォルダのCheck状態をindexで設定する
                if (treeGridData != null)
                {
                    // This assumes the tree has a root node at Nodes[0]; the folders lie one level
                    // below it.
                    for (int h = 0; h < treeGridData.Nodes[0].Nodes.Count; h++)
                    {
                        // パラメータフォルダ・プログラムフォルダの場合
                        // RUN部分はtreeのチェックがついていない
                        if (treeGridData.Nodes[0].Nodes[h].ImageIndex == 6 ||
                            treeGridData.Nodes[0].Nodes[h].ImageIndex == 4)
                        {
                            // A null RUN cell means the item has no RUN column to tick, so it is
                            // left alone.
                            if (treeGridData.Nodes[0].Nodes[h].Cells[(int)eColumnIndex.Run].Value != null)
                            {
                                // A non-null RUN value must be a bool, or this cast throws
                                // InvalidCastException. Only folders whose RUN value is false are
                                // passed to ChangeCheckStateCPU, and folders already true are left
                                // as they are.
                                if ((bool)treeGridData.Nodes[0].Nodes[h].Cells[(int)eColumnIndex.Run].Value == false)
                                {
                                    //　チェックをつける
                                    this.GetCurrentRWTabPage.ChangeCheckStateCPU((int)eColumnIndex.Run, treeGridData.Nodes[0].Nodes[h]);
                                }
                            }
                        }
                    }
                }
            }

            // 使用バー
            m_pcReadWriteCtrl.DispBitmap(Bmp_Use, (int)eCstControlInitSize.KeepOut_Left,
                                       (int)eCstControlInitSize.KeepOut_Left,
                                       Color.Lime,
                                       Color.Black);
            //残りcapa
            m_pcReadWriteCtrl.DispBitmap(Bmp_RemainingCapa, (int)eCstControlInitSize.KeepOut_Left,
                                        (int)eCstControlInitSize.KeepOut_Left,
                                        Color.Violet,
                                        Color.Red);

            // SD非使用の場合、Searchdataの項目を「非選択状態」にする
            int iSuppotNothing = m_pcReadWriteCtrl.GetSupportInfo((uint)SUPPORTINFO1.SUPPORTINFO1_NothingInformation, (uint)SUPPORTINFO2.SUPPORTINFO2_NothingInformation);
            // When the NothingInformation support flag is on, the search-data bar is disabled
            // rather than hidden.
            if ((int)SUPPORTINFO2.SUPPORTINFO2_NothingInformation_ON == iSuppotNothing)
            {
                // The disabled search-data bar is still put into the array below and initialised
                // like the others, so later loops need not skip it.
                this.memoryCapacityBar_SDMem.Enabled = false;
            }

            // バー表示
            {
                // From here on, the bars are reached through the arrays by index. In the upper
                // array every slot except SafetyDevMemLoc must be assigned here, because the loops
                // below index into it without null checks.
                this.selectMemoryCapacityArray[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_PrgMem]
                    = this.memoryCapacityBar_PrgMem;
                this.selectMemoryCapacityArray[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_SDMem]
                    = this.memoryCapacityBar_SDMem;
                this.selectMemoryCapacityArray[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_DevMem]
                    = this.memoryCapacityBar_DevMem;
                this.selectMemoryCapacityArray[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_DataMem]
                    = this.memoryCapacityBar_DataMem;
                this.selectMemoryCapacityArray[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_DevMemLoc]
                    = this.memoryCapacityBar_DevMemLoc;

                // IsSafetyProject is asked again further down, and the two answers must agree,
                // since this branch fills the safety slots that the later loops read unguarded.
                if (m_pcReadWriteCtrl.IsSafetyProject())
                {
                    // Three safety-only slots are filled, one in the upper array and two in the EX
                    // array, which is why the EX loops below test each slot for null.
                    this.selectMemoryCapacityArray[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_SafetyDevMemLoc]
                        = this.memoryCapacityBar_SafetyDevMemLoc;
                    this.selectMemoryCapacityArrayDtlEX[(int)eMemoryCapacityExIndex.eMemoryCapacityIndex_Safety]
                        = this.memoryCapacityBar_Memory_SafetyLabel;
                    this.selectMemoryCapacityArrayDtlEX[(int)eMemoryCapacityExIndex.eMemoryCapacityIndex_SafetyCommon]
                        = this.memoryCapacityBar_Memory_SafetyCommonLabel;

                    //安全
                    this.memoryCapacityBar_SafetyDevMemLoc.SetHalfBarSize(true);

                    // The two safety label bars take half width so that each can share a row with
                    // another half bar.
                    this.memoryCapacityBar_Memory_SafetyLabel.SetHalfBarSize(true);
                    this.memoryCapacityBar_Memory_SafetyCommonLabel.SetHalfBarSize(true);

                    // Half bars are 405 wide against the 810 of a full bar, so moving by 405 puts
                    // a bar in the right half of the same row. For example, 153 + 405 = 558, which
                    // matches where the designer places LatchEX.
                    this.memoryCapacityBar_Memory_SafetyLabel.Location
                        = new Point(this.memoryCapacityBar_Memory_SafetyLabel.Location.X + (int)eAdd_Size.eAdd_Left,
                                    this.memoryCapacityBar_Memory_SafetyLabel.Location.Y
                                    );
                    // The common safety label bar moves right by the same eAdd_Left as the safety
                    // label bar, so the two stay aligned in one column.
                    this.memoryCapacityBar_Memory_SafetyCommonLabel.Location
                        = new Point(this.memoryCapacityBar_Memory_SafetyCommonLabel.Location.X + (int)eAdd_Size.eAdd_Left,
                                    this.memoryCapacityBar_Memory_SafetyCommonLabel.Location.Y
                                    );

                    //一行下げる
                    this.memoryCapacityBar_DevMem.Location
                        = new Point(this.memoryCapacityBar_DevMem.Location.X,
                                    this.memoryCapacityBar_DevMem.Location.Y + 45
                                    );
                    // The safety device bar moves right by eAdd_Left plus 405, which puts it in
                    // the right-hand column; eAdd_Left is the offset the whole dialog is widened
                    // by in the layout methods.
                    this.memoryCapacityBar_SafetyDevMemLoc.Location
                        = new Point(this.memoryCapacityBar_SafetyDevMemLoc.Location.X + (int)eAdd_Size.eAdd_Left + 405,
                                    this.memoryCapacityBar_SafetyDevMemLoc.Location.Y
                                    );
                    // This moves DevMemLoc back 405 and down 90 (two rows) to make room for the
                    // safety bars on its former row.
                    this.memoryCapacityBar_DevMemLoc.Location
                        = new Point(this.memoryCapacityBar_DevMemLoc.Location.X - 405,
                                    this.memoryCapacityBar_DevMemLoc.Location.Y + 90
                                    );
                    // The search-data bar moves to the right half and down one 45-pixel row, and
                    // then takes half width to fit there.
                    this.memoryCapacityBar_SDMem.Location
                        = new Point(this.memoryCapacityBar_SDMem.Location.X + 405,
                                    this.memoryCapacityBar_SDMem.Location.Y + 45
                                    );
                    this.memoryCapacityBar_SDMem.SetHalfBarSize(true);

                    // ResumeLayout(true) forces a layout pass at once, so the moved and resized
                    // bars are laid out before the pattern-specific layout changes them again.
                    this.ResumeLayout(true);
                }
                else
                {
                    // In a standard project the safety bars are hidden and disabled. Their array
                    // slots stay null, which the loops below rely on when they skip
                    // SafetyDevMemLoc or test for null.
                    this.memoryCapacityBar_SafetyDevMemLoc.Visible = false;
                    this.memoryCapacityBar_SafetyDevMemLoc.Enabled = false;

                    this.memoryCapacityBar_Memory_SafetyLabel.Visible = false;
                    this.memoryCapacityBar_Memory_SafetyLabel.Enabled = false;
                    this.memoryCapacityBar_Memory_SafetyCommonLabel.Visible = false;
                    this.memoryCapacityBar_Memory_SafetyCommonLabel.Enabled = false;

                    // Only this standard branch hides the program-cache bar. In a safety project
                    // it keeps its designer visibility, unless pattern 4 or 5 shows it below.
                    this.memoryCapacityBar_Memory_ProgramCacheMemory.Visible = false;
                    this.memoryCapacityBar_Memory_ProgramCacheMemory.Enabled = false;
                }

                // A pattern value of 1 selects the detailed layout with split data and SD bars;
                // every other value uses the EX label and latch bars.
                if (1 == iSuppotF08_30337)
                {
                    // メモリキャパシティ設定値：下段

                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Prg]
                        = this.memoryCapacityBar_DataMem_Prg;
                    // The detailed array holds two rows of four data segments, Prg, Rst, Prm and
                    // Dvc, for data memory and then for search data. The name loop later picks a
                    // label by index modulo 4.
                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Rst]
                        = this.memoryCapacityBar_DataMem_Rst;
                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Prm]
                        = this.memoryCapacityBar_DataMem_Prm;
                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Dvc]
                        = this.memoryCapacityBar_DataMem_Dvc;

                    // The SD row uses the same four kinds in the same order as the data-memory row
                    // above it.
                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_SDPrg]
                        = this.memoryCapacityBar_SDMem_Prg;
                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_SDRst]
                        = this.memoryCapacityBar_SDMem_Rst;
                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_SDPrm]
                        = this.memoryCapacityBar_SDMem_Prm;
                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_SDDvc]
                        = this.memoryCapacityBar_SDMem_Dvc;

                    // These three slots hold the bars that InitializeForSI_PATTERN_1 places on the
                    // row of the hidden program bar.
                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Program]
                        = this.memoryCapacityBar_Memory_Program;
                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Label]
                        = this.memoryCapacityBar_Memory_Label;
                    this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Latch]
                        = this.memoryCapacityBar_Memory_Latch;
                }
                else
                {
                    // メモリキャパシティ設定値：下段
                    this.selectMemoryCapacityArrayDtlEX[(int)eMemoryCapacityExIndex.eMemoryCapacityIndex_Label]
                        = this.memoryCapacityBar_Memory_LabelEX;
                    // Outside pattern 1 only the EX label and latch bars are assigned; the
                    // detailed array stays all null, and FormClosed and the loops below allow for
                    // that.
                    this.selectMemoryCapacityArrayDtlEX[(int)eMemoryCapacityExIndex.eMemoryCapacityIndex_Latch]
                        = this.memoryCapacityBar_Memory_LatchEX;

                    // @TAG:STEP3-QnPRZCPINTG
                    if (4 == iSuppotF08_30337 || 5 == iSuppotF08_30337)
                    {
                        // ProgramCacheMemory対応
                        this.memoryCapacityBar_Memory_ProgramCacheMemory.Visible = true;
                        // The program-cache bar is enabled and placed into its slot only for
                        // patterns 4 and 5. With any other value the slot stays null and the EX
                        // loops skip it.
                        this.memoryCapacityBar_Memory_ProgramCacheMemory.Enabled = true;
                        this.selectMemoryCapacityArrayDtlEX[(int)eMemoryCapacityExIndex.eMemoryCapacityIndex_ProgramCacheMemory]
                            = this.memoryCapacityBar_Memory_ProgramCacheMemory;
                    }
                }

                // This flag is read by the loops below, which treat the SafetyDevMemLoc slot
                // differently depending on its value.
                bool bIsSafetyProject = m_pcReadWriteCtrl.IsSafetyProject();

                // Each pass sets a bar's Tag to its own index and fills its texts; the capacities
                // are zeroed later, after the layout method has run.
                for (int i = 0; i < (int)eMemoryCapacityIndex.eMemoryCapacityIndex_max; i++)
                {
                    if (false == bIsSafetyProject)
                    {
                        // In a standard project the SafetyDevMemLoc slot is never assigned, so it
                        // must be skipped here and in every later loop over
                        // selectMemoryCapacityArray.
                        if ((int)eMemoryCapacityIndex.eMemoryCapacityIndex_SafetyDevMemLoc == i)
                        {
                            continue;
                        }
                        // Tag holds the bar's index in the upper array. The name ID counts down
                        // from LabelProgram by index, so for example index 2 uses the ID
                        // LabelProgram minus 2, and the string table must keep these names in that
                        // reverse order.
                        this.selectMemoryCapacityArray[(int)i].Tag = i;
                        this.selectMemoryCapacityArray[(int)i].OpenCapacity
                            = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OPenValue);
                        this.selectMemoryCapacityArray[(int)i].MemoryName
                            = m_pcReadWriteCtrl.GetString((GXW3StringID)((int)StringTable.IDS_MemoryCapacity_LabelProgram - i));
                        // After the counted-down name is set, the DevMemLoc bar is given the
                        // device-comment name in its place.
                        if ((int)eMemoryCapacityIndex.eMemoryCapacityIndex_DevMemLoc == i)
                        {
                            // デバイスコメントに変更
                            this.selectMemoryCapacityArray[(int)i].MemoryName
                                = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_LabelDevComment);

                        }
                    }
                    else
                    {
                        // In a safety project the counted-down IDs are not used; the switch picks
                        // each name by its own string ID.
                        this.selectMemoryCapacityArray[(int)i].Tag = i;
                        this.selectMemoryCapacityArray[(int)i].OpenCapacity
                            = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OPenValue);

                        // The switch lists all six upper indexes, so every bar in a safety project
                        // gets a name from it.
                        switch ((eMemoryCapacityIndex)i)
                        {
                            case eMemoryCapacityIndex.eMemoryCapacityIndex_PrgMem:
                                this.selectMemoryCapacityArray[(int)i].MemoryName
                                    = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_LabelProgram);
                                break;

                            case eMemoryCapacityIndex.eMemoryCapacityIndex_SDMem:
                                this.selectMemoryCapacityArray[(int)i].MemoryName
                                    = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_LabelSearch_Data);
                                break;

                            case eMemoryCapacityIndex.eMemoryCapacityIndex_DevMem:
                                this.selectMemoryCapacityArray[(int)i].MemoryName
                                    = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_LabelDevMem);
                                break;

                            case eMemoryCapacityIndex.eMemoryCapacityIndex_DataMem:
                                this.selectMemoryCapacityArray[(int)i].MemoryName
                                    = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_LabelDataMem);
                                break;

                            case eMemoryCapacityIndex.eMemoryCapacityIndex_DevMemLoc:
                                // Here DevMemLoc uses the ID one above LabelDevComment, while the
                                // standard branch uses LabelDevComment itself.
                                this.selectMemoryCapacityArray[(int)i].MemoryName
                                    = m_pcReadWriteCtrl.GetString((GXW3StringID)((int)StringTable.IDS_MemoryCapacity_LabelDevComment + 1));
                                break;

                            case eMemoryCapacityIndex.eMemoryCapacityIndex_SafetyDevMemLoc:
                                // Only a safety project reaches this case, since the standard
                                // branch skips SafetyDevMemLoc before naming.
                                this.selectMemoryCapacityArray[(int)i].MemoryName
                                    = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_LabelSafetyDevComment);
                                break;
                        }
                    }
                }
                // This pre-pass covers the EX indexes from Safety up to, but not including,
                // ProgramCacheMemory. Slots in that range that are not assigned, such as one not
                // filled on this path, are skipped by the null test.
                if (bIsSafetyProject)
                {
                    //安全のメモリキャパシティの初期化
                    for (int i = (int)eMemoryCapacityExIndex.eMemoryCapacityIndex_Safety;
                         i < (int)eMemoryCapacityExIndex.eMemoryCapacityIndex_ProgramCacheMemory;
                         ++i)
                    {
                        // A null EX slot has no bar behind it, so the method moves on without
                        // touching it.
                        if (null == this.selectMemoryCapacityArrayDtlEX[i])
                        {
                            continue;
                        }
                        // The EX name ID counts up from LabelData, so EX index i uses LabelData
                        // plus i; this is the opposite direction from the upper array.
                        this.selectMemoryCapacityArrayDtlEX[i].Tag = i;
                        this.selectMemoryCapacityArrayDtlEX[i].OpenCapacity
                            = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OPenValue);
                        this.selectMemoryCapacityArrayDtlEX[i].MemoryName
                            = m_pcReadWriteCtrl.GetString((GXW3StringID)((int)StringTable.IDS_MemoryCapacity_LabelData + i));

                        // All three capacities start at zero, so UpdateView draws empty bars until
                        // the first calculation fills them.
                        this.selectMemoryCapacityArrayDtlEX[(int)i].MaxCapacity = 0;
                        this.selectMemoryCapacityArrayDtlEX[(int)i].UsedCapacity = 0;
                        this.selectMemoryCapacityArrayDtlEX[(int)i].RequestCapacity = 0;
                        // This loop stops before ProgramCacheMemory, so this branch is never taken
                        // here and every bar in it gets the ByteWithoutProgramCache unit.
                        if ((int)eMemoryCapacityExIndex.eMemoryCapacityIndex_ProgramCacheMemory == i)
                        {
                            this.selectMemoryCapacityArrayDtlEX[(int)i].UseOpenCapacity
                                = "0/0" + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_Byte);
                        }
                        else
                        {
                            // The text starts as "0/0" followed by the unit string; for example, a
                            // unit of " byte" would give "0/0 byte".
                            this.selectMemoryCapacityArrayDtlEX[(int)i].UseOpenCapacity
                                = "0/0" + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_ByteWithoutProgramCache);
                        }

                        // 画像校正
                        this.selectMemoryCapacityArrayDtlEX[i].UpdateView();
                    }
                }

                //フル機、SI_FULLの場合
                if (1 == iSuppotF08_30337)
                {
                    //計算結果によって、画像を常にリフレッシュ
                    for (int i = 0; i < (int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_max; i++)
                    {
                        // In pattern 1 every detailed slot was assigned above, so this loop reads
                        // each one without a null check.
                        this.selectMemoryCapacityArrayDtl[(int)i].Tag = i;
                        // The open-capacity text comes from the same OPenValue string that the
                        // upper and EX bars use.
                        this.selectMemoryCapacityArrayDtl[(int)i].OpenCapacity
                            = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OPenValue);

                        // バー初期化
                        this.selectMemoryCapacityArrayDtl[(int)i].MemoryName
                            = m_pcReadWriteCtrl.GetString((GXW3StringID)((int)StringTable.IDS_MemoryCapacity_LabelDev - i % 4));
                    }
                }
                else
                {
                    //計算結果によって、画像を常にリフレッシュ
                    for (int i = 0; i < (int)eMemoryCapacityExIndex.eMemoryCapacityIndex_max; i++)
                    {
                        // @TAG:STEP3-QnPRZCPINTG
                        // ProgramCacheMemory機能がない対応
                        if (null == this.selectMemoryCapacityArrayDtlEX[i])
                        {
                            // A null slot is skipped. In a safety project the safety slots pass
                            // through both this loop and the one above, and get the same values
                            // both times.
                            continue;
                        }

                        // Tag, open text and name follow the same rules as the safety pre-pass, so
                        // indexes that both loops reach end up with matching values.
                        this.selectMemoryCapacityArrayDtlEX[i].Tag = i;
                        this.selectMemoryCapacityArrayDtlEX[i].OpenCapacity
                            = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OPenValue);

                        // バー初期化
                        this.selectMemoryCapacityArrayDtlEX[(int)i].MemoryName
                            = m_pcReadWriteCtrl.GetString((GXW3StringID)((int)StringTable.IDS_MemoryCapacity_LabelData + i));

                        //0で初期化
                        this.selectMemoryCapacityArrayDtlEX[(int)i].MaxCapacity = 0;
                        // Used and requested capacity start at zero together with the maximum, so
                        // a bar shows nothing until real values arrive.
                        this.selectMemoryCapacityArrayDtlEX[(int)i].UsedCapacity = 0;
                        this.selectMemoryCapacityArrayDtlEX[(int)i].RequestCapacity = 0;

                        if((int)eMemoryCapacityExIndex.eMemoryCapacityIndex_ProgramCacheMemory == i)
                        {
                            // Only the program-cache bar shows plain bytes; the other EX bars use
                            // the unit string without program cache.
                            this.selectMemoryCapacityArrayDtlEX[(int)i].UseOpenCapacity
                                = "0/0" + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_Byte);
                        }
                        else
                        {
                            this.selectMemoryCapacityArrayDtlEX[(int)i].UseOpenCapacity
                                = "0/0" + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_ByteWithoutProgramCache);
                        }

                        // 画像校正
                        this.selectMemoryCapacityArrayDtlEX[i].UpdateView();
                    }
                }
                //初期化画面ではクリアにする

                if (1 == iSuppotF08_30337)
                {
                    // The layout methods run only after the arrays are filled, since both index
                    // into them to hide, resize or relabel bars.
                    InitializeForSI_PATTERN_1();
                }
                else
                {
                    // Both layout methods widen the dialog by eAdd_Left, so every pattern ends up
                    // with the same extra width.
                    InitializeExceptSI_PATTERN_1();
                }

                // バーの初期化
                for (uint i = 0; i < (int)eMemoryCapacityIndex.eMemoryCapacityIndex_max; i++)
                {
                    // In safety projects every slot, including SafetyDevMemLoc, was assigned
                    // above, so no null check is needed.
                    if (bIsSafetyProject)
                    {
                        // In a safety project the SafetyDevMemLoc slot is assigned, so all upper
                        // slots are reset without skipping any.
                        this.selectMemoryCapacityArray[(int)i].MaxCapacity = 0;
                        this.selectMemoryCapacityArray[(int)i].UsedCapacity = 0;
                        this.selectMemoryCapacityArray[(int)i].RequestCapacity = 0;
                        if (1 == iSuppotF08_30337)
                        {
                            // Pattern 1 blanks the open-capacity text of the upper bars,
                            // overwriting the OPenValue text set by the naming loop.
                            this.selectMemoryCapacityArray[(int)i].OpenCapacity = "";
                        }
                        // With pattern 1 the program bar counts in steps; every other bar counts
                        // in bytes.
                        if (1 == iSuppotF08_30337 && i == (int)eMemoryCapacityIndex.eMemoryCapacityIndex_PrgMem)
                        {
                            // For example, with pattern 1 the program bar reads "0/0" followed by
                            // the step unit, while the other bars read "0/0" followed by the byte
                            // unit.
                            this.selectMemoryCapacityArray[(int)i].UseOpenCapacity
                                = "0/0" + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_Step);
                        }
                        else
                        {
                            this.selectMemoryCapacityArray[(int)i].UseOpenCapacity
                                = "0/0" + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_Byte);
                        }

                        // 画像校正
                        this.selectMemoryCapacityArray[(int)i].UpdateView();
                    }
                    else
                    {
                        if ((int)eMemoryCapacityIndex.eMemoryCapacityIndex_SafetyDevMemLoc == i)
                        {
                            // The unassigned safety slot is skipped, or reading it here would
                            // throw NullReferenceException.
                            continue;
                        }
                        this.selectMemoryCapacityArray[(int)i].MaxCapacity = 0;
                        this.selectMemoryCapacityArray[(int)i].UsedCapacity = 0;
                        this.selectMemoryCapacityArray[(int)i].RequestCapacity = 0;
                        if (1 == iSuppotF08_30337)
                        {
                            // This is the same blanking as in the safety branch, so the two
                            // project kinds differ only in whether the safety slot is reached.
                            this.selectMemoryCapacityArray[(int)i].OpenCapacity = "";
                        }

                        if (1 == iSuppotF08_30337 && i == (int)eMemoryCapacityIndex.eMemoryCapacityIndex_PrgMem)
                        {
                            // The unit rules match the safety branch exactly, so a standard
                            // project differs only in skipping the safety slot.
                            this.selectMemoryCapacityArray[(int)i].UseOpenCapacity = "0/0"
                                + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_Step);
                        }
                        else
                        {
                            this.selectMemoryCapacityArray[(int)i].UseOpenCapacity = "0/0"
                                + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_Byte);
                        }

                        // 画像校正
                        this.selectMemoryCapacityArray[(int)i].UpdateView();
                    }
                }
            }
        }

        /// <summary>
        /// SI_PATTERN_1の場合の画面初期化
        /// </summary>
        private void InitializeForSI_PATTERN_1()
        {

            //メインダイアログのサイズ
            this.Width = this.Size.Width + (int)eAdd_Size.eAdd_Left;

            //メインタブページの幅
            this.WritePanel.Width = this.WritePanel.Size.Width + (int)eAdd_Size.eAdd_Left;

            // メニューストリップメニュー
            this.menuStrip1.Width = this.menuStrip1.Size.Width + (int)eAdd_Size.eAdd_Left;

            // 条件表示グループボックス
            this.groupBox1.Width = this.groupBox1.Size.Width + (int)eAdd_Size.eAdd_Left;

            // The data-type label is shown only in this layout, and the conditions group box moves
            // down by the label's height to make room for it.
            this.label_DataType.Text = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_LabelDataType);
            this.label_DataType.Visible = true;
            this.groupBox1.Location
                = new Point(this.groupBox1.Location.X,
                            this.groupBox1.Location.Y + this.label_DataType.Size.Height);

            //メモリキャパシティの最初のバーのy座標をgroupBox1のy座標（label_DataTypeの下）と合わせる
            this.memoryCapacityBar_PrgMem.Location
                = new Point(this.memoryCapacityBar_PrgMem.Location.X + (int)eAdd_Size.eAdd_Left,
                            this.groupBox1.Location.Y);
            // Each upper bar is lined up with the group box's new Y. The X shifts add to positions
            // already set by the safety branch of Initialize.
            this.memoryCapacityBar_SDMem.Location
                = new Point(this.memoryCapacityBar_SDMem.Location.X + (int)eAdd_Size.eAdd_Left,
                            this.groupBox1.Location.Y);
            // DevMem's X is taken from SDMem's already-shifted X plus another eAdd_Left; DevMem is
            // hidden a few lines below.
            this.memoryCapacityBar_DevMem.Location
                = new Point(this.memoryCapacityBar_SDMem.Location.X + (int)eAdd_Size.eAdd_Left,
                            this.groupBox1.Location.Y);

            //ボタン場所の移動
            this.m_btn_CalcSize.Location = new Point(this.m_btn_CalcSize.Location.X + (int)eAdd_Size.eAdd_GridView, this.m_btn_CalcSize.Location.Y);
            // The close button's X is the calculate button's new X plus its width plus the start
            // gap, so this line must follow the calculate button's move.
            this.m_button_Close.Location = new Point(this.m_btn_CalcSize.Location.X + this.m_btn_CalcSize.Size.Width + (int)eCstControl_Start.eCstControl_Start_Left, this.m_button_Close.Location.Y);

            //一部バー非表示
            this.memoryCapacityBar_DevMem.Visible = false;
            // Hidden bars keep their array slots, so loops that zero or refresh the upper array
            // still reach them.
            this.memoryCapacityBar_DevMemLoc.Visible = false;
            this.memoryCapacityBar_Memory_LabelEX.Visible = false;
            this.memoryCapacityBar_Memory_LatchEX.Visible = false;


            //Prg＋Rst＋Prm＋Dvcになるように配置
            this.memoryCapacityBar_DataMem.Location
                    = new Point(this.memoryCapacityBar_PrgMem.Location.X,
                                this.memoryCapacityBar_PrgMem.Location.Y + 45);
            // DataMem becomes a 20-pixel strip as wide as the program bar, 45 pixels below it, and
            // the four data segments are laid just beneath it.
            this.memoryCapacityBar_DataMem.Size = new Size(this.memoryCapacityBar_PrgMem.Size.Width, 20);

            // The search-data bar sits 100 pixels below the program bar, and its four segments are
            // placed 45 pixels below that.
            this.memoryCapacityBar_SDMem.Location
                    = new Point(this.memoryCapacityBar_PrgMem.Location.X,
                                this.memoryCapacityBar_PrgMem.Location.Y + 100);
            this.memoryCapacityBar_SDMem.Size = new Size(this.memoryCapacityBar_PrgMem.Size.Width,
                                        (int)eCstControl_Size.eCstControl_Size_MemCapacityBarHeight);

            //*groupbox内部に追加
            //Prg
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DataMem_Prg);
            // Each segment starts white, with no error state, no selection color and blank
            // capacity texts, until data is shown in it.
            this.memoryCapacityBar_DataMem_Prg.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Prg.Error = false;
            // The Y offset is 65 because DataMem sits at 45 and is 20 pixels high, so 45 + 20 = 65
            // places the segments directly under it.
            this.memoryCapacityBar_DataMem_Prg.Location
                    = new Point(this.memoryCapacityBar_PrgMem.Location.X,
                                this.memoryCapacityBar_PrgMem.Location.Y + 65);
            this.memoryCapacityBar_DataMem_Prg.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_DataMem_Prg.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Prg.SelectColor = false;
            // The bar width cancels out, so this is just the fixed program width, floored by
            // integer division. It stays correct only while the width is nonzero; a zero width
            // throws DivideByZeroException.
            int iPrg_Fixed_Size = this.memoryCapacityBar_PrgMem.Size.Width
                               * (int)eCstControl_Size.eCstControl_Size_SI_PATTERN_1_ProgramWidthFixedValue
                               / this.memoryCapacityBar_PrgMem.Size.Width;
            // Each data segment gets an equal share of what is left after the fixed part. For
            // example, a width of 810, a fixed part of 90 and 4 segments give (810-90)/4 = 180.
            int iScreanWidth = (this.memoryCapacityBar_PrgMem.Size.Width - iPrg_Fixed_Size)
                        / (int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_DataCount;
            // The segment height is the bar font height constant, not the bar height used for the
            // upper bars.
            this.memoryCapacityBar_DataMem_Prg.Size =
                new Size(iScreanWidth, (int)eCstControl_Size.eCstControl_Size_MemCapacityBarFontHeight);
            this.memoryCapacityBar_DataMem_Prg.TabIndex = 10;
            this.memoryCapacityBar_DataMem_Prg.UseOpenCapacity = "";


            //Rst
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DataMem_Rst);
            this.memoryCapacityBar_DataMem_Rst.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Rst.Error = false;
            // Each segment's X is the previous segment's X plus its width, so Prg must be placed
            // and sized before Rst, Rst before Prm, and Prm before Dvc.
            this.memoryCapacityBar_DataMem_Rst.Location
                    = new Point(this.memoryCapacityBar_DataMem_Prg.Location.X + this.memoryCapacityBar_DataMem_Prg.Size.Width,
                                this.memoryCapacityBar_PrgMem.Location.Y + 65);
            this.memoryCapacityBar_DataMem_Rst.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_DataMem_Rst.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Rst.SelectColor = false;
            this.memoryCapacityBar_DataMem_Rst.Size
                = new Size(iScreanWidth, (int)eCstControl_Size.eCstControl_Size_MemCapacityBarFontHeight);
            this.memoryCapacityBar_DataMem_Rst.TabIndex = 10;
            this.memoryCapacityBar_DataMem_Rst.UseOpenCapacity = "";

            //Prm
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DataMem_Prm);
            this.memoryCapacityBar_DataMem_Prm.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Prm.Error = false;
            // Prm follows Rst the same way. With a segment width of 180 the four segments start at
            // offsets 0, 180, 360 and 540 from the program bar's X.
            this.memoryCapacityBar_DataMem_Prm.Location
                    = new Point(this.memoryCapacityBar_DataMem_Rst.Location.X + this.memoryCapacityBar_DataMem_Rst.Size.Width,
                                this.memoryCapacityBar_PrgMem.Location.Y + 65);
            this.memoryCapacityBar_DataMem_Prm.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_DataMem_Prm.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Prm.SelectColor = false;
            this.memoryCapacityBar_DataMem_Prm.Size
                = new Size(iScreanWidth, (int)eCstControl_Size.eCstControl_Size_MemCapacityBarFontHeight);
            this.memoryCapacityBar_DataMem_Prm.TabIndex = 10;
            this.memoryCapacityBar_DataMem_Prm.UseOpenCapacity = "";

            //Dvc
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DataMem_Dvc);
            this.memoryCapacityBar_DataMem_Dvc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Dvc.Error = false;
            // Dvc starts where Prm ends and takes the remaining width, set just below, so the row
            // ends at the program bar's right edge.
            this.memoryCapacityBar_DataMem_Dvc.Location
                    = new Point(this.memoryCapacityBar_DataMem_Prm.Location.X + this.memoryCapacityBar_DataMem_Prm.Size.Width,
                                this.memoryCapacityBar_PrgMem.Location.Y + 65);
            this.memoryCapacityBar_DataMem_Dvc.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_DataMem_Dvc.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Dvc.SelectColor = false;
            // The Dvc segment takes the whole width minus as many segment widths as its index.
            // That puts the rounding remainder of the division above into this last segment, so
            // the row keeps the full bar width.
            this.memoryCapacityBar_DataMem_Dvc.Size =
                new Size(this.memoryCapacityBar_PrgMem.Size.Width - (iScreanWidth * (int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Dvc),
                         (int)eCstControl_Size.eCstControl_Size_MemCapacityBarFontHeight);
            this.memoryCapacityBar_DataMem_Dvc.TabIndex = 10;
            this.memoryCapacityBar_DataMem_Dvc.UseOpenCapacity = "";

            //SD Prg
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SDMem_Prg);
            this.memoryCapacityBar_SDMem_Prg.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Prg.Error = false;
            // The SD segment row starts at the search-data bar's X and lies 45 pixels below it,
            // using the same segment width as the data row.
            this.memoryCapacityBar_SDMem_Prg.Location
                    = new Point(this.memoryCapacityBar_SDMem.Location.X,
                                this.memoryCapacityBar_SDMem.Location.Y + 45);
            this.memoryCapacityBar_SDMem_Prg.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_SDMem_Prg.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Prg.SelectColor = false;
            this.memoryCapacityBar_SDMem_Prg.Size = new Size(iScreanWidth, (int)eCstControl_Size.eCstControl_Size_MemCapacityBarFontHeight);
            this.memoryCapacityBar_SDMem_Prg.TabIndex = 10;
            this.memoryCapacityBar_SDMem_Prg.UseOpenCapacity = "";

            //SD Rst
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SDMem_Rst);
            this.memoryCapacityBar_SDMem_Rst.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Rst.Error = false;
            // The SD segments chain left to right in the same way as the data segments, each
            // starting at the previous one's right edge.
            this.memoryCapacityBar_SDMem_Rst.Location
                    = new Point(this.memoryCapacityBar_SDMem_Prg.Location.X + this.memoryCapacityBar_SDMem_Prg.Size.Width,
                                this.memoryCapacityBar_SDMem.Location.Y + 45);
            this.memoryCapacityBar_SDMem_Rst.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_SDMem_Rst.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Rst.SelectColor = false;
            this.memoryCapacityBar_SDMem_Rst.Size
                = new Size(iScreanWidth, (int)eCstControl_Size.eCstControl_Size_MemCapacityBarFontHeight);
            this.memoryCapacityBar_SDMem_Rst.TabIndex = 10;
            this.memoryCapacityBar_SDMem_Rst.UseOpenCapacity = "";

            //SD Prm
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SDMem_Prm);
            this.memoryCapacityBar_SDMem_Prm.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Prm.Error = false;
            // SD Prm starts at SD Rst's right edge, so changing any segment's width moves every
            // segment to its right.
            this.memoryCapacityBar_SDMem_Prm.Location
                    = new Point(this.memoryCapacityBar_SDMem_Rst.Location.X + this.memoryCapacityBar_SDMem_Rst.Size.Width,
                                this.memoryCapacityBar_SDMem.Location.Y + 45);
            this.memoryCapacityBar_SDMem_Prm.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_SDMem_Prm.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Prm.SelectColor = false;
            this.memoryCapacityBar_SDMem_Prm.Size
                = new Size(iScreanWidth, (int)eCstControl_Size.eCstControl_Size_MemCapacityBarFontHeight);
            this.memoryCapacityBar_SDMem_Prm.TabIndex = 10;
            this.memoryCapacityBar_SDMem_Prm.UseOpenCapacity = "";

            //SD Dvc
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SDMem_Dvc);
            this.memoryCapacityBar_SDMem_Dvc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Dvc.Error = false;
            // SD Dvc is the last link of the chain and starts at SD Prm's right edge.
            this.memoryCapacityBar_SDMem_Dvc.Location
                    = new Point(this.memoryCapacityBar_SDMem_Prm.Location.X + this.memoryCapacityBar_SDMem_Prm.Size.Width,
                                this.memoryCapacityBar_SDMem.Location.Y + 45);
            this.memoryCapacityBar_SDMem_Dvc.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_SDMem_Dvc.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Dvc.SelectColor = false;
            // This uses the same remainder rule as the DataMem Dvc segment, so the SD row is
            // exactly as wide as the bar above it.
            this.memoryCapacityBar_SDMem_Dvc.Size = 
                new Size(this.memoryCapacityBar_PrgMem.Size.Width - (iScreanWidth * (int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Dvc),
                         (int)eCstControl_Size.eCstControl_Size_MemCapacityBarFontHeight);
            this.memoryCapacityBar_SDMem_Dvc.TabIndex = 10;
            this.memoryCapacityBar_SDMem_Dvc.UseOpenCapacity = "";

            //プログラム用 start
            //memoryCapacityBar_PrgMemを非表示にしてプログラム用として表示する
            this.selectMemoryCapacityArray[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_PrgMem].Visible = false;

            // These three detail bars are shown in place of the hidden program bar and share its
            // row, from left to right.
            this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Program].Visible = true;
            this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Label].Visible = true;
            this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Latch].Visible = true;

            //プログラム
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_Memory_Program);
            // The program detail bar takes the hidden program bar's exact position, so the row
            // starts where the upper program bar would have been.
            this.memoryCapacityBar_Memory_Program.Location
                = new Point(this.memoryCapacityBar_PrgMem.Location.X,
                            this.memoryCapacityBar_PrgMem.Location.Y);
            // The program bar is two segments wide, and AddMaxCapacityWidthSize below widens its
            // max-capacity area by one more segment.
            this.memoryCapacityBar_Memory_Program.Size = new Size(iScreanWidth * 2, this.memoryCapacityBar_PrgMem.Size.Height);
            // MoveLabelLocation is called after the size is set, so the label is placed against
            // the new bar width.
            this.memoryCapacityBar_Memory_Program.MoveLabelLocation();
            this.memoryCapacityBar_Memory_Program.AddMaxCapacityWidthSize(iScreanWidth);
            this.memoryCapacityBar_Memory_Program.MemoryName = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_Label);

            //ラベル
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_Memory_Label);
            // The label bar starts at the program detail bar's right edge, which is two segment
            // widths from the row start.
            this.memoryCapacityBar_Memory_Label.Location
                = new Point(this.memoryCapacityBar_Memory_Program.Location.X + this.memoryCapacityBar_Memory_Program.Size.Width,
                            this.memoryCapacityBar_PrgMem.Location.Y);
            this.memoryCapacityBar_Memory_Label.Size = new Size(iScreanWidth, this.memoryCapacityBar_PrgMem.Size.Height);
            this.memoryCapacityBar_Memory_Label.MoveLabelLocation();
            this.memoryCapacityBar_Memory_Label.MemoryName = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_LatchLabel);

            //ラッチ
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_Memory_Latch);
            // The latch bar starts at the label bar's right edge, three segment widths from the
            // row start.
            this.memoryCapacityBar_Memory_Latch.Location
                = new Point(this.memoryCapacityBar_Memory_Label.Location.X + this.memoryCapacityBar_Memory_Label.Size.Width,
                            this.memoryCapacityBar_PrgMem.Location.Y);
            // The latch bar fills the width left over after the program bar (two segments) and the
            // label bar (one segment), using the Dvc index as the count.
            this.memoryCapacityBar_Memory_Latch.Size
                = new Size(this.memoryCapacityBar_PrgMem.Size.Width - (iScreanWidth * (int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Dvc),
                           this.memoryCapacityBar_PrgMem.Size.Height);
            // As with the other two bars, the label is moved only after the final width is known.
            this.memoryCapacityBar_Memory_Latch.MoveLabelLocation();
            this.memoryCapacityBar_Memory_Latch.MemoryName = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_LabelLatchData);

            //プログラム用 END
            //デバイスメモリ
            this.selectMemoryCapacityArray[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_SDMem].MoveLabelLocationFxv();
            // The search-data bar gets the FXV label layout and a new name, and is then hidden
            // just below together with the four SD segments.
            this.selectMemoryCapacityArray[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_SDMem].MemoryName = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_ByteReservation);

            //非表示にする項目を再度Invisibleする
            this.selectMemoryCapacityArray[(int)eMemoryCapacityIndex.eMemoryCapacityIndex_SDMem].Visible = false;
            // The SD segments were added to the group box above but are hidden here, so in this
            // layout only the data-memory segments show.
            this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_SDPrg].Visible = false;
            this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_SDRst].Visible = false;
            this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_SDPrm].Visible = false;
            this.selectMemoryCapacityArrayDtl[(int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_SDDvc].Visible = false;

            // Every detailed slot is assigned in pattern 1, so the loop reaches all of them,
            // including hidden ones, and refreshes each with UpdateView.
            for (uint i = 0; i < (int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_max; i++)
            {
                if (i == (int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Program)
                {
                    // The program detail bar counts in steps, label and latch use the unit without
                    // program cache, and the data bars use plain bytes.
                    this.selectMemoryCapacityArrayDtl[(int)i].UseOpenCapacity = "0/0" + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_Step);
                }
                else if (i == (int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Label || i == (int)eMemoryCapacityDtlIndex.eMemoryCapacityIndex_Latch)
                {
                    // The label and latch detail bars share the unit string that excludes program
                    // cache.
                    this.selectMemoryCapacityArrayDtl[(int)i].UseOpenCapacity = "0/0" + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_ByteWithoutProgramCache);
                }
                else
                {
                    // All remaining detailed bars, the four data segments and the four SD
                    // segments, show plain bytes.
                    this.selectMemoryCapacityArrayDtl[(int)i].UseOpenCapacity = "0/0" + m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_Byte);
                }
                // 画像校正
                this.selectMemoryCapacityArrayDtl[(int)i].UpdateView();
            }
        }

        /// <summary>
        /// 通常機の画面表示
        /// </summary>
        private void InitializeExceptSI_PATTERN_1()
        {
            // GroupBoxの幅調整
            this.Width = this.Size.Width + (int)eAdd_Size.eAdd_Left;
            // The panel, menu strip and conditions box all grow by the same eAdd_Left as the form,
            // so their right edges keep their spacing.
            this.WritePanel.Width = this.WritePanel.Size.Width + (int)eAdd_Size.eAdd_Left;
            // メニューストリップメニュー
            this.menuStrip1.Width = this.menuStrip1.Size.Width + (int)eAdd_Size.eAdd_Left;
            // 条件表示グループボックス
            this.groupBox1.Width = this.groupBox1.Size.Width + (int)eAdd_Size.eAdd_Left;

            // SafetyDevMemLoc is skipped here in both project kinds; in a safety project it was
            // already set to half width in Initialize.
            for (uint i = 0; i < (int)eMemoryCapacityIndex.eMemoryCapacityIndex_max; i++)
            {
                if ((int)eMemoryCapacityIndex.eMemoryCapacityIndex_SafetyDevMemLoc == i)
                {
                    continue;
                }
                // The SD bar keeps its full width here; every other standard bar is halved so that
                // two fit on a row.
                if ((int)eMemoryCapacityIndex.eMemoryCapacityIndex_SDMem == i)
                {
                    // SetHalfBarSize(false) keeps the search-data bar full width; in a safety
                    // project this undoes the half width that Initialize set on it.
                    this.selectMemoryCapacityArray[(int)i].SetHalfBarSize(false);
                }
                else
                {
                    //バーのサイズを半分に
                    this.selectMemoryCapacityArray[(int)i].SetHalfBarSize(true);
                }
            }
            // Every assigned EX bar becomes half width; null slots, such as program cache on
            // patterns other than 4 and 5, are skipped.
            for (uint i = 0; i < (int)eMemoryCapacityExIndex.eMemoryCapacityIndex_max; i++)
            {
                if (null == this.selectMemoryCapacityArrayDtlEX[(int)i])
                {
                    continue;
                }
                //バーのサイズを半分に
                this.selectMemoryCapacityArrayDtlEX[i].SetHalfBarSize(true);
            }

            // Each move below adds to the bar's current Location, so in a safety project it adds
            // to the shifts Initialize already made.
            this.memoryCapacityBar_PrgMem.Location
                        = new Point(this.memoryCapacityBar_PrgMem.Location.X + (int)eAdd_Size.eAdd_Left,
                                    this.memoryCapacityBar_PrgMem.Location.Y
                                   );
            // DataMem moves right by 405 and up one row, so it shares the program bar's row as its
            // right half.
            this.memoryCapacityBar_DataMem.Location
                        = new Point(this.memoryCapacityBar_DataMem.Location.X + (int)eAdd_Size.eAdd_Left + 405,
                                    this.memoryCapacityBar_DataMem.Location.Y - 45
                                   );

            // The EX label and latch bars move right by eAdd_Left only and keep their rows.
            this.memoryCapacityBar_Memory_LabelEX.Location
                        = new Point(this.memoryCapacityBar_Memory_LabelEX.Location.X + (int)eAdd_Size.eAdd_Left,
                                    this.memoryCapacityBar_Memory_LabelEX.Location.Y
                                   );
            this.memoryCapacityBar_Memory_LatchEX.Location
                        = new Point(this.memoryCapacityBar_Memory_LatchEX.Location.X + (int)eAdd_Size.eAdd_Left,
                                    this.memoryCapacityBar_Memory_LatchEX.Location.Y
                                   );
            // DevMem moves right by eAdd_Left and keeps its row; DevMemLoc is then moved up beside
            // it.
            this.memoryCapacityBar_DevMem.Location
                        = new Point(this.memoryCapacityBar_DevMem.Location.X + (int)eAdd_Size.eAdd_Left,
                                    this.memoryCapacityBar_DevMem.Location.Y
                                   );
            // DevMemLoc is likewise lifted one row and moved to the right half next to DevMem.
            this.memoryCapacityBar_DevMemLoc.Location
                        = new Point(this.memoryCapacityBar_DevMemLoc.Location.X + (int)eAdd_Size.eAdd_Left + 405,
                                    this.memoryCapacityBar_DevMemLoc.Location.Y - 45
                                   );
            // The search-data bar moves up one row and stays in the left column, since it gets no
            // 405 offset.
            this.memoryCapacityBar_SDMem.Location
                       = new Point(this.memoryCapacityBar_SDMem.Location.X + (int)eAdd_Size.eAdd_Left,
                                   this.memoryCapacityBar_SDMem.Location.Y - 45
                                  );
            // The program-cache bar moves up one row whether or not it is visible, so it is in
            // place if pattern 4 or 5 shows it.
            this.memoryCapacityBar_Memory_ProgramCacheMemory.Location
                       = new Point(this.memoryCapacityBar_Memory_ProgramCacheMemory.Location.X + (int)eAdd_Size.eAdd_Left,
                                   this.memoryCapacityBar_Memory_ProgramCacheMemory.Location.Y - 45
                                  );
            //ボタン場所の移動
            this.m_btn_CalcSize.Location = new Point(this.m_btn_CalcSize.Location.X + (int)eAdd_Size.eAdd_GridView, this.m_btn_CalcSize.Location.Y);
            // The close button is placed against the calculate button's new position, so the order
            // of these two lines matters.
            this.m_button_Close.Location = new Point(this.m_btn_CalcSize.Location.X + this.m_btn_CalcSize.Size.Width + (int)eCstControl_Start.eCstControl_Start_Left, this.m_button_Close.Location.Y);
        }
        #region イベント

        /// <summary>
        /// タブ切り替え(表示切り替えが入っているから、厳密に言うとタブのイベントではないかもしれない)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void MemoryCapacityTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            //タブを変更する前に選択状態を保持しておく
            this.GetCurrentRWTabPage.SetSelectedList(this.GetCurrentRWTabPage.m_OnlineSelectTreeList);
            // Both saves run on the page of the old mode, so they must come before CurrentMode is
            // set to the newly selected tab below.
            this.GetCurrentRWTabPage.SetSelectedList();

            // モード変更
            this.CurrentMode = MemoryCapacityTab.SelectedIndex;

            // Tab images are changed for the new mode after CurrentMode is set, so the active
            // image follows the tab just selected.
            ChangeTabImage(this.CurrentMode);

            // お気に入りボタンの表示名更新
            this.m_pcReadWriteCtrl.UpdateFavoriteBtnName();

            // ツリー更新
            if (null != this.GetCurrentRWTabPage)
            {
                uint dispTreeRet = 0;
                // DispTree(true) rebuilds the tree of the new current page; its result code
                // decides which message, if any, appears below.
                dispTreeRet = this.GetCurrentRWTabPage.DispTree(true);
                // A return of 9 is handled apart from the other codes and gets its own CPU-section
                // error text. Every other nonzero value goes to the navi error message.
                // GetReadFileTree also starts its result at 9, so a 9 from there leads to the same
                // text.
                if (9u == dispTreeRet)
                {
                    this.m_pcReadWriteCtrl.ShowMessage((GXW3StringID)StringTable.IDS_APLSheet_ReadCPUSectionError, null);
                }
                else if (dispTreeRet != 0)
                {
                    // The dialog's handle is passed so the error message has this window as its
                    // owner.
                    this.m_pcReadWriteCtrl.ShowNaviErrorMessage(dispTreeRet, this.Handle);
                }

            }

            // Entering the Write tab reruns the file size calculation. That path asks for
            // confirmation first when the file size menu is checked.
            if (null != this.GetCurrentRWTabPage && (int)Mode.Write == (int)this.GetCurrentRWTabPage.TabMode)
            {
                // The menu handler is called directly with the same sender and arguments. It does
                // nothing unless the file-size item is checked.
                this.ToolStripMenuItem_FileSize_Click(sender, e);
            }
        }

        // タブイメージ変更
        private void ChangeTabImage(int mode)
        {
            // 機能に合わせて画像変更
            if (mode == (int)Mode.Write)
            {
                // The active tab gets the lit image of its pair, and every other tab gets the
                // unlit one.
                this.MemoryCapacityTab.TabPages[(int)Mode.Write].ImageIndex = 0;
                // Each tab owns a pair of images, with even indexes lit and odd indexes unlit:
                // Write uses 0 and 1, Read 2 and 3, LabelAllWrite 4 and 5, Delete 6 and 7. For
                // example, in Read mode Write gets 1 and Read gets 2.
                this.MemoryCapacityTab.TabPages[(int)Mode.Read].ImageIndex = 3;
                this.MemoryCapacityTab.TabPages[(int)Mode.LabelAllWrite].ImageIndex = 5;
                this.MemoryCapacityTab.TabPages[(int)Mode.Delete].ImageIndex = 7;
            }
            else if ((int)Mode.Read == mode)
            {
                this.MemoryCapacityTab.TabPages[(int)Mode.Write].ImageIndex = 1;
                // Only the Read tab gets its lit image, 2; the other three tabs take their unlit
                // images.
                this.MemoryCapacityTab.TabPages[(int)Mode.Read].ImageIndex = 2;
                this.MemoryCapacityTab.TabPages[(int)Mode.LabelAllWrite].ImageIndex = 5;
                this.MemoryCapacityTab.TabPages[(int)Mode.Delete].ImageIndex = 7;
            }
            else if (mode == (int)Mode.LabelAllWrite)
            {
                this.MemoryCapacityTab.TabPages[(int)Mode.Write].ImageIndex = 1;
                this.MemoryCapacityTab.TabPages[(int)Mode.Read].ImageIndex = 3;
                // LabelAllWrite takes its lit image, 4, and the other tabs keep their unlit ones.
                this.MemoryCapacityTab.TabPages[(int)Mode.LabelAllWrite].ImageIndex = 4;
                this.MemoryCapacityTab.TabPages[(int)Mode.Delete].ImageIndex = 7;
            }
            else if (mode == (int)Mode.Delete)
            {
                this.MemoryCapacityTab.TabPages[(int)Mode.Write].ImageIndex = 1;
                this.MemoryCapacityTab.TabPages[(int)Mode.Read].ImageIndex = 3;
                this.MemoryCapacityTab.TabPages[(int)Mode.LabelAllWrite].ImageIndex = 5;
                // Delete takes its lit image, 6, and the other tabs keep their unlit ones.
                this.MemoryCapacityTab.TabPages[(int)Mode.Delete].ImageIndex = 6;
            }
            else if (mode == (int)Mode.BootedProgram)
            {
                // In BootedProgram mode the Write tab shows as active, since that mode has no tab
                // of its own.
                this.MemoryCapacityTab.TabPages[(int)Mode.Write].ImageIndex = 0;
                // The other three tabs show unlit, just as in Write mode.
                this.MemoryCapacityTab.TabPages[(int)Mode.Read].ImageIndex = 3;
                this.MemoryCapacityTab.TabPages[(int)Mode.LabelAllWrite].ImageIndex = 5;
                this.MemoryCapacityTab.TabPages[(int)Mode.Delete].ImageIndex = 7;
            }

            // SI_PATTERN_1の場合、画像を切り替える
            IHWInfoProvider objHardwareProvider = null;
            ServiceProvider objServiceProvider = new ServiceProvider();
            objServiceProvider.ProvideService(out objHardwareProvider);
            // The support value is read again on every tab change instead of being kept from
            // Initialize.
            int iSuppotF08_30337 = objHardwareProvider.GetSupportInfo((uint)SUPPORTINFO1.SUPPORTINFO1_SI_PATTERN, (uint)SUPPORTINFO2.SUPPORTINFO2_SI_PATTERN);

            if (1 == iSuppotF08_30337)
            {
                // With pattern 1 each tab image moves 8 entries further into the image list, so
                // the list must hold a second set of 8 images at that offset.
                this.MemoryCapacityTab.TabPages[(int)Mode.Write].ImageIndex += 8;
                // The offset of 8 is added after the base indexes are set, so with pattern 1 Write
                // in Write mode ends on image 8 and Read on image 11.
                this.MemoryCapacityTab.TabPages[(int)Mode.Read].ImageIndex += 8;
                this.MemoryCapacityTab.TabPages[(int)Mode.LabelAllWrite].ImageIndex += 8;
                this.MemoryCapacityTab.TabPages[(int)Mode.Delete].ImageIndex += 8;
            }
        }

        #region 条件不備による、タブ切り替え不可
        /// <summary>
        /// タブ切り替え不可判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoryCapacityTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            //RUN同期書き込み予約中はタブを切り替え不可
            if ((int)Mode.BootedProgram == this.CurrentMode)
            {
                // Cancelling the Selecting event keeps the current tab, so while in BootedProgram
                // mode the user cannot leave it.
                e.Cancel = true;
                return;
            }
            //バックアップ書込み中もタブを切り替え不可
            if (m_pcReadWriteCtrl.CheckBackupProgramCacheMemory() != (uint)onlinePLCErrorCode.RESULT_SUCCEEDED)
            {
                // Any result other than RESULT_SUCCEEDED from the backup check also cancels the
                // switch.
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// ロジック確認
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PLCNewDataOperationTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            //初回ロジック確認終了まで、ロジック確認タブに移動できないように(できなくても、問題なし)
            if (e.TabPageIndex != 1)
            {
                // While this handler is attached, every tab index except 1 is refused;
                // button_Do_Click detaches it after the first successful read.
                e.Cancel = true;
            }
        }
        #endregion 条件不備による、タブ切り替え不可

        /// <summary>
        /// メインボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Do_Click(object sender, EventArgs e)
        {
            // オンライン実行可か判定
            uint result = 0u;
            // The ID string and CPU state are passed by reference to NeoWhoAreYou, but this
            // handler does not read them afterwards.
            string majorIdAsString = "";
            // The same disconnect resume mode is used for every connection check in this dialog.
            int RESUME_DISCONNECT = (int)eNEOWHOAREYOUResume.eNEOWHOAREYOUResume_DisConnect;
            // クランプ状態も見なくていいため、戻り値不要
            uint cpuState = 0u;

            // With no page for the current mode there is nothing to run, so the handler returns
            // before checking the connection.
            if (null == this.GetCurrentRWTabPage)
            {
                return;
            }
            // 接続確認
            result = m_pcReadWriteCtrl.NeoWhoAreYou(ref majorIdAsString, RESUME_DISCONNECT, ref cpuState);
            // The main action runs only when the connection check returns MXW3COM_E_NONE; any
            // other code is shown as a navi error below.
            if (result == (uint)OnlineOperationController.NaviApiErrorBase.MXW3COM_E_NONE)
            {
                // doButtonMain carries out the page's own operation, and its result decides what
                // the dialog does next.
                uint ret = this.GetCurrentRWTabPage.doButtonMain();
                if (ret == (uint)OnlineOperationController.NaviApiErrorBase.MXW3COM_E_NONE)
                {
                    // A successful verify closes the dialog straight away, so nothing after this
                    // may rely on the form still being open.
                    if (tabMode.Verify == this.GetCurrentRWTabPage.TabMode)
                    {
                        // Verify時は閉じる
                        this.Close();
                        // After Close the handler returns at once, so nothing below touches the
                        // closing form.
                        return;
                    }

                    // タブページを有効に
                    if (tabMode.Read == this.GetCurrentRWTabPage.TabMode && this.NewReadFlag)
                    {
                        //読み込み終了後は、ロジック確認タブに移動させる
                        this.MemoryCapacityTab.Selecting -= new TabControlCancelEventHandler(PLCNewDataOperationTab_Selecting);
                        // Removal works with a new delegate instance because C# delegates compare
                        // equal when they have the same target and method, so this detaches the
                        // handler added in Initialize.
                        this.NewReadFlag = false;
                        // The tree is rebuilt with false after the first read, and the tab lock
                        // and NewReadFlag are already cleared, so this branch runs only once per
                        // dialog.
                        this.GetCurrentRWTabPage.DispTree(false);

                        // 自動クローズフラグ
                        if (!m_pcReadWriteCtrl.CheckProgressAutoClose())
                        {
                            // When auto-close is not set, the handler ends here, after the tabs
                            // are unlocked but without the safety message.
                            return;
                        }

                        // メッセージ通知
                        m_pcReadWriteCtrl.ShowMessage((GXW3StringID)StringTable.IDS_MemoryCapacity_SafetyMsgTrgt, null);
                    }
                }
            }
            else
            {
                // A failed connection check shows its navi error with this dialog as owner, and
                // the main action is not run.
                m_pcReadWriteCtrl.ShowNaviErrorMessage(result, this.Handle);
            }
        }

        /// <summary>
        /// CALCSIZEボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CalcSize_Click(object sender, EventArgs e)
        {

            // bMsg ends true when the file-size item is unchecked, or when it is checked and the
            // user answers Yes.
            bool bMsg = false;
            if (this.m_ToolStripMenuItem_FileSize.Checked)
            {
                string strCpuName = "";
                // The CPU version is read through CallMethodInvoke with no arguments, and its
                // object result is cast to int.
                int iCpuVer = (int)this.GetCurrentRWTabPage.CallMethodInvoke(
                                            new Func<int>(GetCurrentRWTabPage.GetCpuVer)
                                                        , new object[0]
                                                        );
                // FX5U and FX5UC CPUs get their own confirmation text for the open-capacity
                // calculation.
                if ((int)eCPUVersionConsts.eCPU_VersionConsts_FX5U == iCpuVer
                    || (int)eCPUVersionConsts.eCPU_VersionConsts_FX5UC == iCpuVer)
                {
                    strCpuName = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OpenValue_Open_byFXV);
                }
                else
                {
                    strCpuName = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OpenValue_Open);
                }

                // Only Yes sets bMsg; No or closing the prompt leaves it false, and no calculation
                // runs.
                if (DialogResult.Yes == MemoryCapacityMessage.Instance.ShowSelectDialog(strCpuName, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                {
                    bMsg = true;
                }
            }
            else
            {
                // With the file-size item unchecked the calculation starts without any prompt.
                bMsg = true;
            }

            if (true == bMsg)
            {
                // WaitCalcForm runs the work while showing a wait dialog. It is disposed as soon
                // as the work returns.
                using (WaitCalcForm frm = new WaitCalcForm(m_pcReadWriteCtrl))
                {
                    // The wait form is initialised with this dialog before it is shown.
                    frm.Initialize(this);
                    // Here the work delegate is the page's UpdateMemoryData, so only the bars are
                    // recalculated; the menu path uses UpdateMemoryDataAndFileSize, which also
                    // fills the per-item sizes.
                    frm.ShowDialogAndThreadStart(new WaitCalcForm.WorkProc(this.GetCurrentRWTabPage.UpdateMemoryData));
                }
            }
        }

        /// <summary>
        /// 条件表示ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Btn_DispMemory_Click(object sender, EventArgs e)
        {
            //サイズ変更前にレイアウトを更新

            this.SuspendLayout();
            // The height changes by the group box height in both directions, so repeated toggling
            // returns the form to its first height.
            this.m_isShowConditions = !this.m_isShowConditions;

            if (this.m_isShowConditions)
            {
                this.groupBox_Memory.Visible = true;
                // When the memory box is shown, the form grows by the box's height.
                this.Height = this.Size.Height + this.groupBox_Memory.Size.Height;
            }
            else
            {
                this.groupBox_Memory.Visible = false;
                // Hiding the box shrinks the form by the same height, so a later show restores the
                // earlier size.
                this.Height = this.Size.Height - this.groupBox_Memory.Size.Height;
            }

            // ResumeLayout(true) pairs with the SuspendLayout above and lays out the form once, at
            // its new height.
            this.ResumeLayout(true);
        }
        #endregion

        #region メニュー
        /// <summary>
        /// お気に入り表示項目設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemFabarite_Click(object sender, EventArgs e)
        {
            try
            {
                // The favorite dialog is shown through the controller, and only an OK result
                // changes what is displayed.
                DialogResult ret = m_pcReadWriteCtrl.ShowFavoriteSetting();
                // Cancel or any other result leaves the page as it was.
                if (DialogResult.OK == ret)
                {
                    // 表示項目を変更したら、画面を初期化する
                    ChangeDispItem();
                }
            }
            catch (System.Exception ex)
            {
                // 予期せぬ例外
                MemoryCapacityMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// 表示項目を変更したら、タブの画像イメージ状態を初期化する
        /// </summary>
        private void ChangeDispItem()
        {
            // The current page does the work; this method only forwards the call to it.
            this.GetCurrentRWTabPage.ChangeDispItem();
        }

        /// <summary>
        /// ＰＣメモリのメニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItem_PcMem_Click(object sender, EventArgs e)
        {
            uint result = 0u;
            // As in button_Do_Click, the ID and CPU state outputs are not read here.
            string majorIdAsString = "";
            int RESUME_DISCONNECT = (int)eNEOWHOAREYOUResume.eNEOWHOAREYOUResume_DisConnect;
            // クランプ状態も見なくていいため、戻り値不要
            uint cpuState = 0u;

            // 接続確認
            result = m_pcReadWriteCtrl.NeoWhoAreYou(ref majorIdAsString, RESUME_DISCONNECT, ref cpuState);
            // Any result other than MXW3COM_E_NONE shows the error and returns before the memory
            // operation dialog opens.
            if (result != (uint)OnlineOperationController.NaviApiErrorBase.MXW3COM_E_NONE)
            {
                m_pcReadWriteCtrl.ShowNaviErrorMessage(result, this.Handle);
                return;
            }
            MemoryOperationControl memoryOper = new MemoryOperationControl();
            // The memory operation dialog is modal, so the tree refresh below waits until it is
            // closed.
            memoryOper.DoModal();

            // The mode is read after the modal dialog closes, but the current page does not change
            // while that dialog is open.
            tabMode currentTabMode = this.GetCurrentRWTabPage.TabMode;
            if (tabMode.Read == currentTabMode || tabMode.Delete == currentTabMode)
            {
                uint dispTreeResult = 0u;
                //ツリーを再度取り直さないと存在しないファイルとして扱われる不具合対応
                dispTreeResult = this.GetCurrentRWTabPage.DispTree(true);
                // A failed tree rebuild shows its navi error, and the handler then goes on to the
                // Write check below.
                if (dispTreeResult != (uint)OnlineOperationController.NaviApiErrorBase.MXW3COM_E_NONE)
                {
                    // ツリーが取得出来なかった
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(dispTreeResult, this.Handle);
                }
            }

            // This compares the numeric values of two enums, so it holds only while the tabMode
            // value for the write page equals (int)Mode.Write.
            if ((int)Mode.Write == (int)currentTabMode)
            {
                //ファイルリストの再取得
                ReadPLCFileTreeViewData driveInfo = new ReadPLCFileTreeViewData();
                Dictionary<int, ReadPLCFileTreeViewData> FileTreeDataList = new Dictionary<int, ReadPLCFileTreeViewData>();

                // The native-memory list is always fetched; the IC-card list is fetched into the
                // same driveInfo only when both checks below pass.
                m_pcReadWriteCtrl.GetPLCFileList((int)CommonConsts.DEFINE_DRIVE_NATIVE_MEM, ref driveInfo);
                bool boolNativeMem = true, boolMemCard = true, boolIccard = true, boolInsert = true;
                // The initial true values are overwritten by the out arguments; they only satisfy
                // definite assignment.
                m_pcReadWriteCtrl.CheckMemCardInstall(out boolNativeMem, out boolIccard, out boolMemCard, out boolInsert);

                // 内蔵メモリがインストールされていなければ、後（ICカード、メモリカード）の確認するのは無意味なためスキップする
                if (boolNativeMem)
                {
                    //iccardがメモリカードとしてインストールされている場合のみ取得する。
                    if (boolMemCard)
                    {
                        // The IC-card drive is read only when native memory is present and the
                        // memory-card flag is set.
                        m_pcReadWriteCtrl.GetPLCFileList((int)CommonConsts.DEFINE_DRIVE_IC_CARD, ref driveInfo);
                    }
                }
            }
        }

        /// <summary>
        /// リモートパスワード設定メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItem_Remote_Click(object sender, EventArgs e)
        {
            uint result = 0u;
            string majorIdAsString = "";
            // The connection check here uses the same disconnect resume mode as the other
            // handlers.
            int RESUME_DISCONNECT = (int)eNEOWHOAREYOUResume.eNEOWHOAREYOUResume_DisConnect;
            // クランプ状態も見なくていいため、戻り値不要
            uint cpuState = 0u;

            // 接続確認
            result = m_pcReadWriteCtrl.NeoWhoAreYou(ref majorIdAsString, RESUME_DISCONNECT, ref cpuState);
            // A failed check shows its error and the related remote-password function does not
            // start.
            if (result != (uint)OnlineOperationController.NaviApiErrorBase.MXW3COM_E_NONE)
            {
                m_pcReadWriteCtrl.ShowNaviErrorMessage(result, this.Handle);
                return;
            }

            // The related remote-password function starts only after a successful connection
            // check.
            m_pcReadWriteCtrl.StartRelatedfunction((int)eRelated.eRelatedRemotePass);

        }

        /// <summary>
        /// 時刻設定メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItem_Time_Click(object sender, EventArgs e)
        {
            uint result = 0u;
            string majorIdAsString = "";
            int RESUME_DISCONNECT = (int)eNEOWHOAREYOUResume.eNEOWHOAREYOUResume_DisConnect;
            // クランプ状態も見なくていいため、戻り値不要
            uint cpuState = 0u;

            // 接続確認
            result = m_pcReadWriteCtrl.NeoWhoAreYou(ref majorIdAsString, RESUME_DISCONNECT, ref cpuState);
            // As in the remote-password handler, a failed check shows its error and ends the
            // handler.
            if (result != (uint)OnlineOperationController.NaviApiErrorBase.MXW3COM_E_NONE)
            {
                m_pcReadWriteCtrl.ShowNaviErrorMessage(result, this.Handle);
                return;
            }

            // The related time-setting function starts only after the connection check succeeds.
            m_pcReadWriteCtrl.StartRelatedfunction((int)eRelated.eRelatedTime);
        }
        #endregion

        /// <summary>
        /// ファイルサイズ情報をオンまたはオフにするメニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_FileSize_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the file-size item is checked; when it is unchecked, this
            // handler, and the call to it from a tab change, do nothing.
            if (this.m_ToolStripMenuItem_FileSize.Checked)
            {
                // 通信タブ以外は行わない
                if ((int)Mode.Write == (int)this.GetCurrentRWTabPage.TabMode ||
                    tabMode.MemCardWrite == this.GetCurrentRWTabPage.TabMode)
                {
                    // 無効な組み合わせがないかチェック
                    if (this.GetCurrentRWTabPage.CheckCPUAndSDMemoryBothChecked())
                    {
                        // When CPU and SD-memory items are both checked, the calculation stops
                        // here without a prompt.
                        return;
                    }

                    // 選択された画面に画面に非表示の項目がないかをチェック
                    List<string> hidelist;
                    // CheckHiddenItem returns true when the selection includes items hidden on
                    // screen, and lists their names in hidelist.
                    if (this.GetCurrentRWTabPage.CheckHiddenItem(this.GetCurrentRWTabPage.GridData, out hidelist))
                    {
                        // 非表示の項目の確認表示
                        string all = "";
                        string message;
                        for (int i = 0; i < hidelist.Count; i++)
                        {
                            // Each hidden item goes on its own line, and the list fills the format
                            // slot of the HideCheck string.
                            all += "\n";
                            // Each name is preceded by a newline; for example, hidden items A and
                            // B give "\nA\nB".
                            all += hidelist[i];
                        }
                        message = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_HideCheck);
                        // The list fills the first format slot of the HideCheck string, so that
                        // string must contain a {0} placeholder.
                        message = string.Format(message, all);
                        // Only No aborts; Yes goes on to the open-capacity prompt below.
                        if (DialogResult.No == MemoryCapacityMessage.Instance.ShowSelectDialog(message, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                        {
                            // 中止
                            return;
                        }
                    }

                    // オープン容量を計算します。正確な計算を行うためには時間がかかる場合があります。
                    // 実行しますか？

                    string strMessage = "";
                    // メモリカード書き込み時も問い合わせを行う

                    if (tabMode.MemCardWrite == this.GetCurrentRWTabPage.TabMode)
                    {
                        // Memory-card write pages get their own prompt, and no CPU version check
                        // is needed for them.
                        strMessage = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OpenValue_Open_MemCardWrite);
                    }
                    else
                    {
                        int iCpuVer = (int)this.GetCurrentRWTabPage.CallMethodInvoke(
                                                new Func<int>(GetCurrentRWTabPage.GetCpuVer)
                                                            , new object[0]
                                                            );
                        if (iCpuVer == (int)eCPUVersionConsts.eCPU_VersionConsts_FX5U || iCpuVer == (int)eCPUVersionConsts.eCPU_VersionConsts_FX5UC)
                        {
                            strMessage = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OpenValue_Open_byFXV);
                        }
                        else
                        {
                            strMessage = m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OpenValue_Open);
                        }
                    }

                    // Any answer other than Yes keeps the item checked and returns before any
                    // calculation.
                    if (DialogResult.Yes != MemoryCapacityMessage.Instance.ShowSelectDialog(strMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        //Noの場合はfileSizeを非表示への切り替えはしない。
                        this.m_ToolStripMenuItem_FileSize.Checked = true;
                        return;
                    }

                    // メモリ容量とファイルサイズを更新
                    using (WaitCalcForm frm = new WaitCalcForm(m_pcReadWriteCtrl))
                    {
                        frm.Initialize(this);
                        // This work delegate recalculates both the per-item sizes and the memory
                        // bars.
                        frm.ShowDialogAndThreadStart(new WaitCalcForm.WorkProc(this.UpdateMemoryDataAndFileSize));
                    }
                    IHWInfoProvider objHardwareProvider = null;
                    ServiceProvider objServiceProvider = new ServiceProvider();
                    objServiceProvider.ProvideService(out objHardwareProvider);
                    // The support value is read once more after the wait form has closed, to
                    // decide whether the units need rescaling.
                    int iSuppotF08_30337 = objHardwareProvider.GetSupportInfo((uint)SUPPORTINFO1.SUPPORTINFO1_SI_PATTERN, (uint)SUPPORTINFO2.SUPPORTINFO2_SI_PATTERN);

                    // Only layouts other than pattern 1 rescale the shown numbers; display type 0
                    // is left as computed.
                    if (1 != iSuppotF08_30337)
                    {
                        //表示切り替えに応じて、数値を校正
                        int iDispType = this.GetCurrentRWTabPage.GetDispType();
                        // A display type of 0 leaves the values as computed.
                        if (0 != iDispType)
                        {
                            // ChangeDispUnit runs before UpdateDispUnit, with the same display
                            // type for both.
                            this.GetCurrentRWTabPage.ChangeDispUnit(iDispType);
                            this.GetCurrentRWTabPage.UpdateDispUnit(iDispType);
                        }
                    }
                }
            }
        }

        #region ファイルサイズ取得

        /// <summary>
        /// ファイルサイズ情報とメモリ情報をアップデートします。
        /// </summary>
        public void UpdateMemoryDataAndFileSizeSDkind()
        {
            // This runs the same size calculation as the file-size menu item, but without its
            // checks and prompts, and without the unit rescaling that follows it.
            using (WaitCalcForm frm = new WaitCalcForm(m_pcReadWriteCtrl))
            {
                frm.Initialize(this);
                frm.ShowDialogAndThreadStart(new WaitCalcForm.WorkProc(this.UpdateMemoryDataAndFileSize));
            }

        }

        /// <summary>
        /// フォーカス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MemoryCapacityDlg_Activated(object sender, EventArgs e)
        {
            // Each time the dialog is activated, focus goes back to the current page's default
            // control.
            this.GetCurrentRWTabPage.SetDefaultFocus();
        }

        /// <summary>
        /// ファイルサイズ情報とメモリ情報をアップデートします。
        /// </summary>
        private void UpdateMemoryDataAndFileSize()
        {
            IHWInfoProvider objHardwareProvider = null;
            ServiceProvider objServiceProvider = new ServiceProvider();
            objServiceProvider.ProvideService(out objHardwareProvider);
            // The support value decides which controller method fills in the sizes for each item.
            int iSuppotF08_30337 = objHardwareProvider.GetSupportInfo((uint)SUPPORTINFO1.SUPPORTINFO1_SI_PATTERN, (uint)SUPPORTINFO2.SUPPORTINFO2_SI_PATTERN);

            // ツリー取得
            TreeGridView grid = this.GetCurrentRWTabPage.GridData;
            // フォルダごとに処理を繰り返す
            for (int i = 0; i < grid.Nodes[0].Nodes.Count; i++)
            {
                // The tree has two levels under the root: folders at Nodes[0].Nodes, and the items
                // inside each folder.
                TreeGridNode Node = grid.Nodes[0].Nodes[i];
                for (int j = 0; j < Node.Nodes.Count; j++)
                {
                    // ファイルサイズが出力されるのはRun・書き込みのみ
                    bool flagRun = false;
                    // Both flags start false for each item, and an item gets sizes only if at
                    // least one of them turns true.
                    bool flagWrite = false;
                    // A non-null RUN or Write cell marks an item that can be written, and only
                    // those get sizes.
                    if (Node.Nodes[j].Cells[(int)eColumnIndex.Run].Value != null)
                    {
                        flagRun = true;
                    }
                    if (Node.Nodes[j].Cells[(int)eColumnIndex.Write].Value != null)
                    {
                        flagWrite = true;
                    }
                    // Items with neither a RUN nor a Write cell value are skipped without any
                    // change to their cells.
                    if (flagRun || flagWrite)
                    {
                        ProgramDetailSetting programInfo = null;

                        // FB・FUN（安全FB・安全FUN含む）
                        if (16 == Node.Nodes[j].ImageIndex ||
                            36 == Node.Nodes[j].ImageIndex ||
                            49 == Node.Nodes[j].ImageIndex ||
                            50 == Node.Nodes[j].ImageIndex)
                        {
                            // 再度詳細情報を取得しないよう
                            if (null == this.FBDetail.RunWriteItemList)
                            {
                                // The details are fetched with the folder node Node, not the item
                                // node, together with the controller, the current mode and the
                                // value 16, through CallMethodInvoke.
                                this.GetCurrentRWTabPage.CallMethodInvoke(
                                                            new Func<TreeGridNode, MemoryCapacityCommonCtrl, int, int, bool>(FBDetail.Initialize)
                                                                , new object[]{Node,
                                                                            m_pcReadWriteCtrl,
                                                                            CurrentMode,
                                                                            16 }
                                                                );
                            }
                            // Every item with one of these four image indexes shares the one
                            // FBDetail. Once its RunWriteItemList is set, later items and later
                            // runs reuse it until the dialog closes.
                            programInfo = FBDetail;
                        }
                        // プログラム（安全プログラム含む）
                        else if (5 == Node.Nodes[j].ImageIndex ||
                                48 == Node.Nodes[j].ImageIndex)
                        {
                            // 再度詳細情報を取得しないよう
                            if (null == this.ProgramDetail.RunWriteItemList)
                            {
                                // Program items fetch their details the same way, passing 5
                                // instead of 16.
                                this.GetCurrentRWTabPage.CallMethodInvoke(
                                                            new Func<TreeGridNode, MemoryCapacityCommonCtrl, int, int, bool>(ProgramDetail.Initialize)
                                                                , new object[]
                                                                {Node,
                                                                 m_pcReadWriteCtrl,
                                                                 CurrentMode,
                                                                 5 }
                                                                );
                            }
                            // Items with image index 5 or 48 share ProgramDetail, which is cached
                            // in the same way as FBDetail.
                            programInfo = ProgramDetail;
                        }
                        else
                        {
                            // Items of any other kind pass null details to the size calculation.
                            programInfo = null;
                        }

                        ulong uiDriveSize = 0ul;
                        ulong uiProgramSize = 0ul;
                        ulong uiUserDataSize = 0ul;
                        ulong uiProgramReserveSize = 0ul;
                        ulong uiUserDataReserveSize = 0ul;
                        ulong uiParamSize = 0ul;
                        // The reserve size parsed from the ItemSizeFlg cell goes into this
                        // variable and is passed in to the controller; the other sizes are
                        // outputs.
                        ulong ullUserDataReserveSize = 0ul;

                        // An ItemSizeFlg cell that is not a number leaves bIsParsed false, and no
                        // size is computed for that item.
                        bool bIsParsed = ulong.TryParse((string)Node.Nodes[j].Cells[(int)eColumnIndex.ItemSizeFlg].Value,
                                        out ullUserDataReserveSize);

                        // The CPU version is read again for each item that is sized, through the
                        // same CallMethodInvoke path.
                        int iCpuVer = (int)this.GetCurrentRWTabPage.CallMethodInvoke(
                                                new Func<int>(GetCurrentRWTabPage.GetCpuVer)
                                                            , new object[0]
                                                            );
                        // bIsFxv is true for either of the two CPU version constants, and decides
                        // how items with image index 35 are treated.
                        bool bIsFxv = (iCpuVer == (int)eCPUVersionConsts.eCPU_VersionConsts_FX5U
                                    || iCpuVer == (int)eCPUVersionConsts.eCPU_VersionConsts_FX5UC);

                        // デバイスメモリ・グローバルラベル割付以外（FX5の場合はグローバルラベル割付も）
                        if ((bIsParsed && 18 != Node.Nodes[j].ImageIndex && 35 != Node.Nodes[j].ImageIndex)
                            || (bIsParsed && 35 == Node.Nodes[j].ImageIndex && bIsFxv))
                        {
                            // With pattern 1 the Fxv calculation is used, which returns no
                            // parameter size.
                            if (1 == iSuppotF08_30337)
                            {
                                m_pcReadWriteCtrl.GetFileDataSizeFxv(
                                                        (string)Node.Nodes[j].Cells[(int)eColumnIndex.ItemName].Value,
                                                        Node.Nodes[j].ImageIndex,
                                                        ullUserDataReserveSize,
                                                        programInfo,
                                                        iCpuVer,
                                                        out uiDriveSize,
                                                        out uiProgramSize,
                                                        out uiUserDataSize,
                                                        out uiProgramReserveSize,
                                                        out uiUserDataReserveSize);
                                tabMode EnumTabMode = this.GetCurrentRWTabPage.TabMode;
                                // Reserve sizes are shown only on write pages; other pages get 0
                                // for both reserves and no parameter size.
                                if ((int)Mode.Write == (int)EnumTabMode || tabMode.UserWrite == EnumTabMode)
                                {
                                    // On Write and UserWrite pages the reserve sizes are written
                                    // with the flag true and a parameter size of 0.
                                    RWTabPage.SetCellValue(Node.Nodes[j],
                                                 uiDriveSize,
                                                 uiProgramSize,
                                                 uiUserDataSize,
                                                 true,
                                                 uiProgramReserveSize,
                                                 uiUserDataReserveSize,
                                                 0ul);
                                }
                                else
                                {
                                    // Other pages get only the drive, program and user data sizes,
                                    // with both reserves and the parameter size set to 0.
                                    RWTabPage.SetCellValue(Node.Nodes[j],
                                                 uiDriveSize,
                                                 uiProgramSize,
                                                 uiUserDataSize,
                                                 false,
                                                 0ul,
                                                 0ul,
                                                 0ul);

                                }
                            }
                            else
                            {
                                // Every other pattern also returns a parameter size, and all the
                                // values are written with the flag true, whatever the tab mode.
                                m_pcReadWriteCtrl.GetFileDataSize(
                                                        (string)Node.Nodes[j].Cells[(int)eColumnIndex.ItemName].Value,
                                                        Node.Nodes[j].ImageIndex,
                                                        ullUserDataReserveSize,
                                                        programInfo,
                                                        iCpuVer,
                                                        out uiDriveSize,
                                                        out uiProgramSize,
                                                        out uiUserDataSize,
                                                        out uiParamSize,
                                                        out uiProgramReserveSize,
                                                        out uiUserDataReserveSize);

                                RWTabPage.SetCellValue(Node.Nodes[j],
                                             uiDriveSize,
                                             uiProgramSize,
                                             uiUserDataSize,
                                             true,
                                             uiProgramReserveSize,
                                             uiUserDataReserveSize,
                                             uiParamSize);
                            }

                            // The page's file list is scanned from the start for every item that
                            // gets a size, so the work grows with items times files.
                            List<FileTreeItemData> FileDataList = this.GetCurrentRWTabPage.FileTreeList;

                            // parent refers to the same folder node as Node, so parent.Nodes[j] is
                            // the item just sized.
                            TreeGridNode parent = Node;
                            for (int k = 0; k < FileDataList.Count(); k++)
                            {
                                // A file counts as the same only if both its name and its kind
                                // match the node. Entries named SlibFbFile are never marked as not
                                // compiled.
                                if ((FileDataList[k].FileName == (string)parent.Nodes[j].Cells[(int)eColumnIndex.ItemName].Value) &&
                                    ((int)FileDataList[k].Kind == parent.Nodes[j].ImageIndex) &&
                                    ("SlibFbFile" != (string)parent.Nodes[j].Cells[(int)eColumnIndex.ItemName].Value))
                                {
                                    // ファイルの内容からコンパイルされているかされていないかを判定するフラグ
                                    if (FileDataList[k].CompiledFlag == false)
                                    {
                                        // A not-compiled file has its size texts replaced after
                                        // SetCellValue ran, so these lines must stay after the
                                        // size calculation.
                                        Node.Nodes[j].Cells[(int)eColumnIndex.FileSizeFlg].Value =
                                            m_pcReadWriteCtrl.GetString((GXW3StringID)StringTable.IDS_MemoryCapacity_OpenValue_NotYet);
                                        Node.Nodes[j].Cells[(int)eColumnIndex.ProgramSize].Value = "";
                                        Node.Nodes[j].Cells[(int)eColumnIndex.UserDataSize].Value = "";
                                        // The program, user data and parameter cells are blanked,
                                        // leaving only the not-yet text visible.
                                        Node.Nodes[j].Cells[(int)eColumnIndex.ParamSize].Value = "";
                                    }
                                }
                            }
                        }

                        // グローバルラベル割付の場合（FX5以外）
                        if (bIsParsed && 35 == Node.Nodes[j].ImageIndex && !bIsFxv)
                        {
                            // For image index 35 on the other CPU versions, the file-size cell
                            // shows "-" and its Tag is cleared.
                            Node.Nodes[j].Cells[(int)eColumnIndex.FileSizeFlg].Value = "-";
                            Node.Nodes[j].Cells[(int)eColumnIndex.FileSizeFlg].Tag = null;
                        }
                    }
                }
            }
            // The memory bars are refreshed once, after every node has its size.
            this.GetCurrentRWTabPage.UpdateMemoryData();
        }

        /// <summary>
        /// 読込ファイルツリーを返す
        /// </summary>
        /// <param name="readTree"></param>
        /// <returns></returns>
        public uint GetReadFileTree(ref List<FileTreeItemData> readTree)
        {
            // 引数初期化
            readTree = null;

            // The result stays 9 unless the Reread page runs DispTree. When the Read page already
            // exists, its cached list is returned together with 9.
            uint ret = 9u;

            IHWInfoProvider objHardwareProvider = null;
            ServiceProvider objServiceProvider = new ServiceProvider();
            objServiceProvider.ProvideService(out objHardwareProvider);
            objHardwareProvider.GetSupportInfo(1ul, 26300ul);

            // The Read page wins if it exists; the Reread page is only used when no Read page has
            // been created.
            if (null != m_RWTabPages[(int)Mode.Read])
            {
                // The Read page's list is handed back without rebuilding the tree; this is the
                // case the existing comment pairs with the return value 9.
                readTree = m_RWTabPages[(int)Mode.Read].FileTreeList;
            }
            else if (null != m_RWTabPages[(int)Mode.Reread])
            {
                // The tree is rebuilt before its list is read, so the list matches the current
                // device state.
                ret = this.m_RWTabPages[(int)Mode.Reread].DispTree(false);
                // The list is read only after DispTree(false) has returned, and DispTree's result
                // becomes the return value.
                readTree = this.m_RWTabPages[(int)Mode.Reread].FileTreeList;
            }
            // The caller gets 9 or DispTree's code, and readTree stays null when neither the Read
            // nor the Reread page exists.
            return ret;
        }


        /// <summary>
        /// 内部エラーコードに該当するものが未オープンなのかを判定する
        /// </summary>
        /// <param name="uiErrorCode">戻り値（内部エラーコード）</param>
        /// <returns>true: 未オープン、false: オープン済み</returns>
        private bool IsNoOpendErrorCode(uint uiErrorCode)
        {
            // 判定初期化
            Boolean aret = false;

            // エラーコードが以下の範囲
            if (0x010A4300u <= uiErrorCode && 0x010A4330u > uiErrorCode)
            {
                // 未オープン
                aret = true;
            }
            // The range is half-open, so for example 0x010A432F gives true and 0x010A4330 gives
            // false.
            return aret;
        }

        #endregion ファイルサイズ取得

        #region メモリカードの挿抜

        /// <summary>
        /// ダイアログ表示時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // The dialog is brought to the front and activated before the base OnShown, so it
            // takes focus from its parent.
            this.BringToFront();

            this.Activate();

            // base.OnShown raises the Shown event, so Shown handlers run only after the dialog has
            // been brought forward and activated.
            base.OnShown(e);
        }

        /// <summary>
        /// メモリカードが抜かれたかどうかのイベント
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            int iMessage = m.Msg;

            // カード抜け後のメッセージかを判定
            switch (iMessage)
            {
                case WINDOWMESSAGE.WM_QUERYENDSESSION:   // WM_QUERYENDSESSION
                    // WM_QUERYENDSESSION is answered at once with 0, and the message box is only
                    // posted for later. The box then appears after this query has returned, not
                    // while Windows is waiting on it inside WndProc.
                    PostMessage(this.Handle, MemoryCapacityMessage.USER_MSG_CARD_FORCIBLY_CANCELLED, (IntPtr)0, 0);
                    // A result of 0 tells Windows this window does not agree to end the session
                    // while the dialog is open.
                    m.Result = (IntPtr)0;
                    // The message is handled here and not passed to base.WndProc, so the result
                    // set above is the one Windows receives.
                    break;

                // This is the message posted above, so it arrives through the normal queue after
                // the session query has returned.
                case MemoryCapacityMessage.USER_MSG_CARD_FORCIBLY_CANCELLED:
                    // Both strings come from the controller, so m_pcReadWriteCtrl must still be
                    // set when this posted message arrives.
                    string strErroMessage = m_pcReadWriteCtrl.GetString((GXW3StringID)StringID.IDS_COMMON_WIN_LOGOFF);
                    string strMessageBoxCaption = m_pcReadWriteCtrl.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
                    // The message box is modal and has no owner argument; the break below skips
                    // base processing for this private message.
                    MessageBox.Show(strErroMessage, strMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                default:
                    // Every message other than the two above goes to the base Form, so normal
                    // window behavior is kept.
                    base.WndProc(ref m);
                    break;
            }
        }

        #endregion メモリカードの挿抜

        protected virtual void m_ToolStripMenuItem_FilePassword_Click(object sender, EventArgs e)
        {
            // In this class the handler returns at once; because it is virtual, a subclass can
            // give the menu item behavior.
            return;
        }
    }
}
