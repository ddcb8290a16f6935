/*
 * Runs a Windows Forms dialog with four tabs (write, read, verify and delete) that move project
 * data between this tool and a controller and show how much controller memory each operation uses.
 * Initialize must run before the dialog is used. It takes the shared control object, picks the
 * starting tab from the launch mode, builds one page per tab in m_RWTabPages, reads the file tree
 * and fills the capacity bars. CurrentMode then selects the active page for every later handler. A
 * tab change re-reads the tree, and the execute button runs the page's operation with at most one
 * logon retry. The closed handler releases the control object, pages, bars and form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Linq;

using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;
using Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using System.Drawing.Text;

   

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PC読込書込み画面管理クラス
    /// </summary>
    public partial class PLCDataOperationDlg : Form
    {

        #region メンバ変数

        /// <summary>共通処理クラス</summary>
        protected PLCDataOperationCommonCtrl m_pcReadWriteCtrl;

        /// <summary>メインウィンドウハンドル</summary>
        public nint MainframeHandle { get; set; }
        /// <summary>ツリー表示アイテム画像管理変数</summary>
        public System.Windows.Forms.ImageList GetTreeItemImages { get { return TreeItemList; } }

        /// <summary>選択タブ</summary>
        public int CurrentMode { 
        	// Returns the value last assigned through the setter whenever it differs from the tab
        	// control's own TabIndex property. The control's TabIndex is returned only when the
        	// two are equal, so callers get the stored mode in practice.
        	get
        	{
        		if(this.currentTabIndex != PLCDataOperationTab.TabIndex)
        			return this.currentTabIndex;
        		return PLCDataOperationTab.TabIndex;
        	}
        	set
        	{
	            // Stores the mode without touching the tab control, so setting it alone does not
	            // change which tab is shown. Initialize and SelectedIndexChanged both copy
	            // SelectedIndex into it, which keeps the two in step. Code that sets a mode
	            // directly has to keep the selection consistent itself. Otherwise
	            // GetCurrentRWTabPage answers for a page the user cannot see.
	            this.currentTabIndex = value;
	       }
        }
        
        /// <summary>選択タブページ</summary>
        public RWTabPage GetCurrentRWTabPage 
        { 
            // Among the callers in this class, only the tab-change handler and button_Do_ClickSub
            // test the result for null. Every other path dereferences it at once and throws
            // NullReferenceException when the slot for CurrentMode is empty.
            get { 
                // Indexes the 14-slot page array with the current mode. Initialize fills only
                // slots 0 to 3, so any other mode gives null unless something else fills that
                // slot.
                return m_RWTabPages[CurrentMode];
            }
        }
        
        /// <summary>指定タブページ</summary>
        public RWTabPage GetRWTabPage(Mode mode)
        {
            // Returns null for an empty slot. A mode cast outside 0 to 13 throws
            // IndexOutOfRangeException instead.
            if (m_RWTabPages[(int)mode] != null)
            {
                return m_RWTabPages[(int)mode];
            }
            else
                return null;
        }
               
        /// <summary>PLC読込新規作成フラグ</summary>
        public bool NewReadFlag { get; set; }
        
        /// <summary>PC読込の単独表示</summary>
        public bool RangeReadFlag { get; set; }
        
        /// <summary>PC書込の単独表示</summary>
        public bool RangeWriteFlag { get; set; }

        /// <summary>PLC読込からSave_As_Rec実行フラグ</summary>
        public bool RecLogProjectReadFlag { get; set; }

        /// <summary>ファイル依存外の情報を問合せたかどうか</summary>
        internal bool InitializeFileDependInfoRequestFlag { get; set; }

        /// <summary>タブページ配列</summary>
        protected RWTabPage[] m_RWTabPages = new RWTabPage[14];

        /// <summary>メモリ容量表示 配列</summary>
        public MemoryCapacityBar[] selectMemoryCapacityArray = new MemoryCapacityBar[4];
        /// <summary>メモリ容量表示明細 配列</summary>
        public MemoryCapacityBarDtl[] selectMemoryCapacityArrayDtl = new MemoryCapacityBarDtl[8];

        /// <summary>ドライブ管理クラス</summary>
        public ChoiceDrive ChoiceDrive = new ChoiceDrive();

        /// <summary>メモリステータス表示状態</summary>
        public bool m_isShowConditions = true;

        ///　プログラム書き込み情報保持用
        public ProgramDetailSetting ProgramDetail;
        /// <summary>
        /// FBDetail is shared by every FB and FUN file (kinds 16, 36, 49 and 50) during a size
        /// calculation, and ProgramDetail serves program files (kinds 5 and 48). Initialize creates
        /// both with no item lists. UpdateMemoryDataAndFileSize fills each one the first time a
        /// matching file is met. The closed handler disposes them and sets the fields to null.
        /// </summary>
        public ProgramDetailSetting FBDetail;

        /// <summary>サイズ計算呼出フラグ</summary>
        public bool m_bCalc_size;

        /// <summary>選択モード</summary>
        private int currentTabIndex;

        /// <summary>
        /// ユーザー認証　ログオンエラー
        /// </summary>
        private const uint UserAuthenticattionLogoneError = 0x010A4300;

        /// <summary>
        ///  すべて選択状態
        /// </summary>
        internal bool m_AllChoice;

        /// <summary>
        /// プログラムのヘッダサイズ
        /// </summary>
        public const int DEF_PROGRAM_HEADER = 8;

        /// <summary>
        /// プログラムに書かれたSTEP数のサイズ
        /// </summary>
        public const int DEF_PROGRAM_STEP_COUNT = 4;

        /// <summary>
        /// プログラムのフッタのサイズ
        /// </summary>
        public const int DEF_PROGRAM_FOOTER = 6;

        /// <summary>
        /// プログラムのサイズ計算用定数
        /// </summary>
        public const int DEF_PROGRAM_ALL = DEF_PROGRAM_HEADER + DEF_PROGRAM_STEP_COUNT + DEF_PROGRAM_FOOTER;

        /// <summary>
        /// プログラムのステップ数をバイト数に変更する係数
        /// </summary>
        public const int DEF_PROGRAM_STEP_TO_BYTE = 2;
        #endregion
        
        #region コンストラクタ
        /// <summary>
        /// PLCDataOperationDlg クラス コンストラクタ
        /// </summary>
        public PLCDataOperationDlg()
        {
            // All launch flags start false. Depending on the launch mode it receives, Initialize
            // sets at most one of NewReadFlag, RangeReadFlag and RangeWriteFlag.
            // RecLogProjectReadFlag is not written anywhere else in this class.
            this.NewReadFlag = false;

            this.RangeReadFlag = false;

            this.RangeWriteFlag = false;

            this.RecLogProjectReadFlag = false;

            // Becomes true only after a successful read on the read tab in button_Do_ClickSub, for
            // both a new-project read and an ordinary read. Nothing in this class sets it back to
            // false.
            this.InitializeFileDependInfoRequestFlag = false;

            // InitializeComponent creates the tab pages but does not add them to the tab control,
            // and it adds the detail bars to no container. Initialize and
            // InitializeForSI_PATTERN_1 do that later, so a dialog that skips Initialize shows an
            // empty tab strip.
            InitializeComponent();

            // The teardown handler is attached here rather than in InitializeComponent.
            // DoDevMemRangeRW and DoRecProjectRead call it directly without showing the form.
            // Every field it releases must therefore be valid by then, which means Initialize must
            // already have run.
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PLCDataOperationDlg_FormClosed);
        }
        #endregion

        #region メッセージハンドラ

        /// <summary>
        /// OnClosing処理を行う。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">FormClosedEventArgs</param>
        private void PLCDataOperationDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The item lists are detached before Dispose, and the fields are nulled so that later
            // size calculations see no settings.
            if (this.ProgramDetail != null)
            {
                this.ProgramDetail.RunWriteItemList = null;
                this.ProgramDetail.RunReadItemList = null;
                this.ProgramDetail.Dispose();
                this.ProgramDetail = null;
            }

            if (this.FBDetail != null)
            {
                this.FBDetail.RunWriteItemList = null;
                this.FBDetail.RunReadItemList = null;
                this.FBDetail.Dispose();
                this.FBDetail = null;
            }

            // ReadWriteCtrlクラスの廃棄処理
            m_pcReadWriteCtrl.Close();
            // The control object comes from the caller of Initialize, yet the dialog closes and
            // disposes it here and clears the field. Any code that reaches m_pcReadWriteCtrl after
            // this point finds it null, including a second run of this handler.
            m_pcReadWriteCtrl.Dispose();
            m_pcReadWriteCtrl = null;

            // タブページの廃棄処理
            for (int i = 0; i < 14; ++i)
            {
                // The null test skips empty slots. Initialize fills slots 0 to 3, but a page held
                // in any of the 14 slots is disposed too. Each slot is then cleared so the array
                // no longer refers to the page.
                if (m_RWTabPages[i] != null)
                {
                    m_RWTabPages[i].Dispose();
                    m_RWTabPages[i] = null;
                }
            }
            //メモリプログレス廃棄処理
            for (int i = 0; i < 4; ++i)
            {
                // The four main bars are designer controls that also sit in the group box. They
                // are disposed through the array, and each slot is cleared, before the form itself
                // is disposed below.
                if (this.selectMemoryCapacityArray[i] != null)
                {
                    this.selectMemoryCapacityArray[i].Dispose();
                    this.selectMemoryCapacityArray[i] = null;
                }
            }
            for (int i = 0; i < 8; ++i)
            {
                // The detail array is filled only when support value 1 came back for 26300. On
                // other hardware all eight slots are already null, and this loop disposes nothing.
                if (this.selectMemoryCapacityArrayDtl[i] != null)
                {
                    this.selectMemoryCapacityArrayDtl[i].Dispose();
                    this.selectMemoryCapacityArrayDtl[i] = null;
                }
            }
            // Disposes the whole form from inside its own closed handler.
            this.Dispose(true);
        }
        #endregion
        

        #region PLCDataOperationDlg members
            #region メソッド

        /// <summary>
        /// リソース定義処理
        /// </summary>
        public void ResourceDefinition()
        {
            // Every caption comes from the string table through the control object, so
            // m_pcReadWriteCtrl must be set before this runs. Initialize assigns it first and then
            // calls this method before the pages are built. The tabs therefore already have their
            // text when they are added to the tab control.
            this.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEPCSELECTFORM_TITLE);
            /* メニュー */
            this.m_ToolStripMenuItem_Disp.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_VIEWMENU_TEXT);
            this.m_ToolStripMenuItem_FileSize.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_SIZEMENUITEM_TEXT);
            this.m_ToolStripMenuItem_Setting.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_SETUPMENU_TEXT);
            this.m_ToolStripMenuItem_Fabarite.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_FAVORITEMENUITEM_TEXT);
            this.m_ToolStripMenuItem_Func.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_FUNCTIONMENU_TEXT);

            this.m_ToolStripMenuItem_PcMem.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_PCDEVICECPYMENUITEM_TEXT);
            this.m_ToolStripMenuItem_Remote.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_RELATEDFUNCMENUITEM_TEXT);
            this.m_ToolStripMenuItem_Time.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_CLOCKCMPSETTING_TEXT);
            this.m_ToolStripMenuItem_DupOpe.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_DUPOPEMENUITEM_TEXT);

            // Redundancy operation is enabled only for a redundant project.
            if (!m_pcReadWriteCtrl.IsDuplexProject())
            {
                this.m_ToolStripMenuItem_DupOpe.Enabled = false;
            }

            // Support value 1 for 2501 disables the clock menu.
            int ret = m_pcReadWriteCtrl.GetSupportInfo(1, 2501);
            if (1 == ret)
            {
                /* GX Developerに合わせて、おかしなことになるので暫定2013.11.05  */
                this.m_ToolStripMenuItem_Time.Enabled = false;
            }

            this.groupBox_Memory.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_MEMORYSTATUS_TEXT);
            this.groupBox1.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_DIALOGSTATUS_TEXT);
            this.ToolStripMenuItem_EasyVerify.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_EASYVERIFYMENUITEM_TEXT);
            this.m_ToolStripMenuItem_FilePassword.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_FILEPASSWORD_TEXT);
            // The file-password menu item is always hidden in this dialog.
            this.m_ToolStripMenuItem_FilePassword.Visible = false;
            this.m_Btn_DispMemory.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_MEMORYSTATUSOPENBTN_TEXT);
            this.m_checkBoxbPreCheckMemory.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_PRECAPACITYCHECKBOX_TEXT);
            /* ドキュメントステータス用ラベル */
            this.label_Use.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_DOCUMENTSTATUS_USE_TEXT);
            this.label_Req.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_DOCUMENTSTATUS_REQUEST_TEXT);
            this.label_Delete.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_DOCUMENTSTATUS_DELETION_TEXT);
            this.label_RemainingCapa.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_DOCUMENTSTATUS_REMAININGCAPACITY_TEXT);
            /* ボタン */
            this.button_Do.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_RUNBTN_TEXT);
            // Both size buttons get the same caption and share btn_CalcSize_Click. That handler
            // picks its confirmation text from the current tab mode, not from the sender.
            this.m_btn_CalcSizeForMemCard.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_CALCULATEBTN_TEXT);
            this.m_btn_CalcSize.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_CALCULATEBTN_TEXT);
            this.m_button_Close.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_CLOSEBTN_TEXT);
            /* タブページ */
            this.tabPage_Write.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_WRITE_TEXT);
            this.tabPage_Read.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_READ_TEXT);
            this.tabPage_Delete.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_DELETE_TEXT);
            this.tabPage_Verify.Text = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_VERIFY_TEXT);

            // The memory-card size button is hidden in the base dialog, even though it shares the
            // size-calculation handler.
            this.m_btn_CalcSizeForMemCard.Visible = false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="cReadWriteCtrl">PLCDataOperationCommonCtrlクラスのインスタンス</param>
        /// <param name="iMode"></param>
        /// <param name="bOpenErr"></param>
        public virtual void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl, int iMode,ref bool bOpenErr)
        {
            // The hardware-information service is requested here and used without a null check, so
            // it must be registered. The same lookup and the same query for 26300 are repeated in
            // ChangeTabImage, setMemoryCapacityZero, the tab-change handler, button_Do_ClickSub
            // and UpdateMemoryDataAndFileSize. The result is not kept in a field.
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider providerIhwinfo;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out providerIhwinfo);
            // The same support query for 26300 decides the layout, the pre-check checkbox and the
            // calculation button throughout this dialog.
            int simu = providerIhwinfo.GetSupportInfo(1, 26300);
            /* PLCRW制御クラス生成 */
            this.m_pcReadWriteCtrl = cReadWriteCtrl;

            /* 共通部初期化 */
            this.m_pcReadWriteCtrl.InitializeFileDependInfo();

            //フォント名称変更処理
            this.m_pcReadWriteCtrl.ChangeFontInControl(this);

            //プロファイルユニット情報を更新
            cReadWriteCtrl.GetProfileUnitInfo();

            //２つの情報を書込時に書き直す必要があるので、ここでインスタンス生成
            ProgramDetail = new ProgramDetailSetting();
            // Fresh detail objects are created on every Initialize call. Their item lists start
            // null, and UpdateMemoryDataAndFileSize uses exactly that test to decide whether a
            // detail object still has to be built from the tree.
            FBDetail = new ProgramDetailSetting();

            // Modes 8, 12 and 11 are launch variants with no tab of their own. They are folded
            // onto the read tab (1) or the write tab (0) and remembered through flags. Any other
            // value is used directly as the tab index.
            if (8 == iMode) 
            {
                this.PLCDataOperationTab.SelectedIndex = 1;
                this.NewReadFlag = true;
            }
            else if(12 == iMode)
            {
                this.RangeReadFlag = true;
                this.PLCDataOperationTab.SelectedIndex = 1;
            }
            else if (11 == iMode)
            {
                this.RangeWriteFlag = true;
                this.PLCDataOperationTab.SelectedIndex = 0;
            }
            else
            {
                // Any other launch mode is taken as the tab index itself. Through CurrentMode it
                // also becomes the index into m_RWTabPages, so it has to name a slot filled below
                // (0 to 3 in this class). Otherwise the later calls through GetCurrentRWTabPage
                // fail.
                this.PLCDataOperationTab.SelectedIndex = iMode;
            }
            // CurrentMode must be set before the pages are built and before ChangeTabImage runs,
            // because GetCurrentRWTabPage reads it.
            CurrentMode = this.PLCDataOperationTab.SelectedIndex;

            /*リソース定義処理 */
            this.ResourceDefinition();

            /* 表示タブページ初期化処理*/
            this.m_RWTabPages[ 1] = new TabPageOnlineRead( this);
            // Each page receives this dialog as its owner and the same control object, so all four
            // pages share one control instance with the dialog. The pages are created and
            // initialized before the tree is read, because the tree read below goes through
            // GetCurrentRWTabPage.
            this.m_RWTabPages[1].Initialize(cReadWriteCtrl);
            this.m_RWTabPages[ 0] = new TabPageOnlineWrite( this);
            this.m_RWTabPages[0].Initialize(cReadWriteCtrl);
            this.m_RWTabPages[2] = new TabPageOnlineVerify(this);
            this.m_RWTabPages[2].Initialize(cReadWriteCtrl);
            this.m_RWTabPages[3] = new TabPageOnlineDelete(this);
            this.m_RWTabPages[3].Initialize(cReadWriteCtrl);

            // Each page control goes into the designer tab page with the same slot number: slot 0
            // into the write tab, 1 into read, 2 into verify and 3 into delete.
            this.tabPage_Write.Controls.Add(this.m_RWTabPages[0]);
            this.tabPage_Read.Controls.Add(this.m_RWTabPages[1]);
            this.tabPage_Verify.Controls.Add(this.m_RWTabPages[2]);
            this.tabPage_Delete.Controls.Add(this.m_RWTabPages[3]);

            // The tab pages are added in the order write, read, verify, delete, which fixes their
            // indexes at 0 to 3. Those indexes must match the page slots filled above, the icon
            // assignments in ChangeTabImage and the test for tab 1 in
            // PLCNewDataOperationTab_Selecting.
            this.PLCDataOperationTab.Controls.Add(this.tabPage_Write);
            this.PLCDataOperationTab.Controls.Add(this.tabPage_Read);
            this.PLCDataOperationTab.Controls.Add(this.tabPage_Verify);
            this.PLCDataOperationTab.Controls.Add(this.tabPage_Delete);
            // Receives the raw iMode, not the folded tab index. For modes 8, 11 and 12, no branch
            // in ChangeTabImage matches, so the designer icons stay.
            ChangeTabImage(iMode);
            
            // The size button and the pre-check box are set for the starting tab here. After each
            // tab change, the tab-change handler and ChangeTabImage make the same choices again,
            // so any change to this rule has to be repeated there.
            if(tabMode.Read == GetCurrentRWTabPage.TabMode || tabMode.Verify == GetCurrentRWTabPage.TabMode)
            {
                this.m_btn_CalcSize.Enabled = false;
            }
            else if(4 == simu || 5 == simu)
            {
                this.m_btn_CalcSize.Enabled = false;
            }
            else
            {
                this.m_btn_CalcSize.Enabled = true;               
            }
            // For hardware pattern 1, the pre-check box is shown only on the write tab. Other
            // hardware keeps the designer's hidden state, so there the box never appears and its
            // check is never tested.
            if(1 == simu)
            {
                if (tabMode.Write == GetCurrentRWTabPage.TabMode)
                {
                    this.m_checkBoxbPreCheckMemory.Visible = true;
                }
                else
                {
                    this.m_checkBoxbPreCheckMemory.Visible = false;
                }
            }

            // One CommunicationOptimize scope wraps the tree read, the optional logon retry and
            // the memory update, so they run as a single communication session.
            using (new GXW3.Utility.Managed.Online.CommunicationOptimize.CommunicationOptimize())
            {
                uint ret = 0;

                Dictionary<int, ReadPLCFileTreeViewData> plcFileList = new Dictionary<int, ReadPLCFileTreeViewData>();

                // The tree read also fills plcFileList. UpdateMemoryData below reuses that list,
                // and only when the read returned 0.
                ret = GetCurrentRWTabPage.DispTree(true, plcFileList);            

                bool readError = false;
                //エラー判定はツリーで
                if (0 != ret)
                {
                    readError = true;
                    // On failure, bOpenErr is true for codes 0x010A0000 to 0x010AFFFF and for
                    // 0x018020BE. The caller decides from this whether the dialog still opens.
                    bOpenErr = IsNoOpendErrorCode(ret);
                    //表示制御クラスのハンドルが0の場合親ウィンドウハンドルの取得
                    nint handle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                    // Process.MainWindowHandle is zero when the process has no visible main
                    // window. The system-monitor service then supplies the owner for the error
                    // message, and that service is also used without a null check.
                    if (System.IntPtr.Zero == handle)
                    {
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController systemMonitorController;
                        new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController>(out systemMonitorController);
                        handle = systemMonitorController.GetWindowHandle();
                    }

                    // The error is shown before any logon attempt. For an authentication failure,
                    // the user therefore sees the message first and the logon dialog after it.
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(ret, handle);

                    //ユーザー認証の場合はログオン画面を表示して、もう一回だけリトライ
                    if (UserAuthenticattionLogoneError == ret)
                    {
                        // A nonzero result from the logon dialog skips the second read. ret,
                        // readError and bOpenErr then keep the values from the first failure, and
                        // the bars are zeroed below.
                        uint retry = GetCurrentRWTabPage.ShowUserAuthLogonDlgToPLC();
                        if (0 == retry)
                        {
                            // The second read uses the same dictionary, and its result replaces
                            // ret. The choice between filling and zeroing the memory bars below
                            // therefore follows the retry, not the first attempt.
                            ret = GetCurrentRWTabPage.DispTree(true, plcFileList);
                            if (ret != 0)
                            {
                                bOpenErr = IsNoOpendErrorCode(ret);
                                m_pcReadWriteCtrl.ShowNaviErrorMessage(ret, handle);
                            }
                            else
                            {
                                // Clearing readError on success matters because, for range read
                                // and write, bOpenErr is overwritten with readError below.
                                bOpenErr = IsNoOpendErrorCode(ret);
                                readError = false;
                            }
                        }
                    }
                }

                // New-project read locks the dialog to the read tab. The extra Selecting handler
                // cancels any other tab, and the other tabs lose their captions.
                // button_Do_ClickSub undoes both after a successful read.
                if (tabMode.Read == GetCurrentRWTabPage.TabMode && this.NewReadFlag)
                {
                    this.PLCDataOperationTab.Selecting += new TabControlCancelEventHandler(PLCNewDataOperationTab_Selecting);
                    this.tabPage_Write.Text = "";
                    this.tabPage_Verify.Text = "";
                    this.tabPage_Delete.Text = "";
                    // The redundancy menu is disabled while the tabs are locked. After a
                    // successful read, button_Do_ClickSub enables it again only for a redundant
                    // project. The Function drop-down handler also recomputes it each time the
                    // menu opens.
                    this.m_ToolStripMenuItem_DupOpe.Enabled = false;

                    AdvancedDataGridView.TreeGridView gridDate = GetCurrentRWTabPage.GridData;
                    if (gridDate != null && 0 < gridDate.Nodes.Count)
                    {
                        // Only the direct children of the first root node are examined. An empty
                        // grid or a grid with no roots is skipped by the guard above.
                        for (int i = 0; i < gridDate.Nodes[0].Nodes.Count; ++i)
                        {
                            // パラメータ(6)、グローバルラベル(12)、プログラム(4)のフォルダ
                            if (gridDate.Nodes[0].Nodes[i].ImageIndex == 6 ||
                                gridDate.Nodes[0].Nodes[i].ImageIndex == 12 ||
                                gridDate.Nodes[0].Nodes[i].ImageIndex == 4)
                            {
                                // Column 2 must hold a bool when it is not null. A null cell is
                                // skipped, and only an unchecked folder is changed, so the
                                // parameter, global label and program folders that are already
                                // checked are left as they are.
                                if (gridDate.Nodes[0].Nodes[i].Cells[2].Value != null && (bool)gridDate.Nodes[0].Nodes[i].Cells[2].Value == false)
                                {
                                    // State 2 is applied to the folder through the page, along
                                    // with a new, empty queue dictionary. That dictionary is not
                                    // kept, so anything the call gathers in it is dropped
                                    // afterwards.
                                    GetCurrentRWTabPage.ChangeCheckStateCPU(2, gridDate.Nodes[0].Nodes[i], new Dictionary<TreeItemKind, Queue<FolderFilePair>>());
                                }
                            }
                        }
                    }
                    // The control object is told about the new-project read only after the tree
                    // and the folder checks are in place.
                    m_pcReadWriteCtrl.SetPLCReadNewRead(true);
                }

                //共通メモリパーセント分グラフ
                m_pcReadWriteCtrl.DispBitmap(this.Bmp_Use, 20, 20, Color.Lime, Color.Black );
                m_pcReadWriteCtrl.DispBitmap(this.Bmp_Req, 20, 20, Color.Blue, Color.Black);
                m_pcReadWriteCtrl.DispBitmap(this.Bmp_Delete, 20, 20, Color.Yellow, Color.Black);
                m_pcReadWriteCtrl.DispBitmap(this.Bmp_RemainingCapa, 20, 20, Color.Violet, Color.Red );
                
                // Slot order is fixed: 0 program memory, 1 SD memory, 2 device memory, 3 data
                // memory. The capacity check in button_Do_ClickSub tests slots 0 and 2 only, and
                // setMemoryCapacityZero gives slot 0 a byte unit.
                this.selectMemoryCapacityArray[0] = this.memoryCapacityBar_PrgMem;
                this.selectMemoryCapacityArray[1] = this.memoryCapacityBar_SDMem;
                this.selectMemoryCapacityArray[2] = this.memoryCapacityBar_DevMem;
                this.selectMemoryCapacityArray[3] = this.memoryCapacityBar_DataMem;

                // Support value 1 disables the program-memory bar (26302) or the SD bar (26301).
                int supportInfo = m_pcReadWriteCtrl.GetSupportInfo(1, 26302);
                if (1 == supportInfo)
                {
                    memoryCapacityBar_PrgMem.Enabled = false;
                }
                int supportSDCard = m_pcReadWriteCtrl.GetSupportInfo(1, 26301);
                if (1 == supportSDCard)
                {
                    memoryCapacityBar_SDMem.Enabled = false;
                }

                // The eight detail bars exist only when support value 1 is returned for 26300.
                // Slots 0 to 3 are data-memory parts and 4 to 7 are SD-memory parts, in the same
                // sub-order. In other cases the detail array stays null, and every loop over it is
                // guarded by the same check.
                if (1 == simu)
                {
                    selectMemoryCapacityArrayDtl[0] = this.memoryCapacityBar_DataMem_Prg; 
                    selectMemoryCapacityArrayDtl[1] = this.memoryCapacityBar_DataMem_Rst; 
                    selectMemoryCapacityArrayDtl[2] = this.memoryCapacityBar_DataMem_Prm; 
                    selectMemoryCapacityArrayDtl[3] = this.memoryCapacityBar_DataMem_Dvc; 
                    selectMemoryCapacityArrayDtl[4] = this.memoryCapacityBar_SDMem_Prg;   
                    selectMemoryCapacityArrayDtl[5] = this.memoryCapacityBar_SDMem_Rst; 
                    selectMemoryCapacityArrayDtl[6] = this.memoryCapacityBar_SDMem_Prm; 
                    selectMemoryCapacityArrayDtl[7] = this.memoryCapacityBar_SDMem_Dvc; 
                }

                // メモリ容量表示に先に内容を入れておく
                for (int i = 0; i < 4; i++)
                {
                    // Tag holds the slot number, so an event handler on a bar can find its
                    // position.
                    this.selectMemoryCapacityArray[i].Tag = i;
                    // Every main bar gets the same size-option text. Only MemoryName differs from
                    // slot to slot.
                    this.selectMemoryCapacityArray[i].OpenCapacity = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_SIZEOPTION_TEXT);
                    // Relies on the four memory-name string IDs being consecutive and counting
                    // down from the program-memory ID. Slot i takes ID minus i, so slot 3 takes ID
                    // minus 3.
                    this.selectMemoryCapacityArray[i].MemoryName = m_pcReadWriteCtrl.GetString((GXW3StringID)(GXW3StringID.IDS_PCSELECT_PROGRAMMEMORY_TEXT - i));
                }
                if (1 == simu)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Detail-bar tags run from 0 to 7, matching their slots in
                        // selectMemoryCapacityArrayDtl.
                        this.selectMemoryCapacityArrayDtl[i].Tag = i;
                        this.selectMemoryCapacityArrayDtl[i].OpenCapacity = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_SIZEOPTION_TEXT);
                        // i % 4 repeats the same four names for the data-memory group (0 to 3) and
                        // the SD group (4 to 7). For example, slot 5 takes ID minus 1.
                        this.selectMemoryCapacityArrayDtl[i].MemoryName = m_pcReadWriteCtrl.GetString((GXW3StringID)(GXW3StringID.IDS_PCSELECT_PARAMATERMEMORY_TEXT - (i % 4)));
                    }
                }

                if (1 == simu)
                {
                    // The re-layout must run after the bars are registered and labelled above. It
                    // moves bars and adds the eight detail bars to the group box.
                    InitializeForSI_PATTERN_1();
                }

                if (0 == ret)
                {
                    GetCurrentRWTabPage.UpdateMemoryData(plcFileList);
                }
                else
                {
                    // After a failed tree read there is no file list, so every bar is reset to 0
                    // of 0 instead of keeping the designer sample values (30 of 100).
                    this.setMemoryCapacityZero();
                }
                // For range read and write, the result is whether the tree read failed, which
                // replaces the error-code test above.
                if (this.RangeReadFlag || this.RangeWriteFlag)
                {
                    bOpenErr = readError;
                }

                // Set last, after the memory data has been filled, so the size column is checked
                // once the tree exists.
                this.m_ToolStripMenuItem_FileSize.Checked = true;
            }
        }

        /// <summary>
        /// Resets only the four main bars to zero maximum, used and requested capacity, and the
        /// detail bars keep their values. Initialize calls it when the tree read fails, after the
        /// bars have been registered in selectMemoryCapacityArray. This method indexes that array
        /// without a null check.
        /// </summary>
        private void setMemoryCapacityZero()
        {
            // The trace scope covers the whole reset. Its message is passed as a lambda, so the
            // tracing code builds the text instead of it being built up front.
            using (GXW3.Utility.Managed.Online.GXTrace.GXTraceIO log = GXW3.Utility.Managed.Online.GXTrace.GXTrace<GXW3.Utility.Managed.Online.GXTrace.TracePLCDialong>.TraceIO(() =>
            {
                return string.Format("setMemoryCapacityZero()");
            }))
            {
                Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider providerIhwinfo;
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out providerIhwinfo);
                int simu = providerIhwinfo.GetSupportInfo(1, 26300);

                for (int i = 0; i < 4; i++)
                {
                    this.selectMemoryCapacityArray[i].MaxCapacity = 0;
                    this.selectMemoryCapacityArray[i].UsedCapacity = 0;
                    this.selectMemoryCapacityArray[i].RequestCapacity = 0;
                    // Only the program-memory bar in this hardware pattern is shown in bytes. All
                    // other bars are shown in steps.
                    if (1 == simu && i == 0)
                    {
                        // The caption is the literal 0/0 followed by a unit string. For example,
                        // slot 0 on pattern 1 reads 0/0 with the byte unit, and slot 2 reads 0/0
                        // with the step unit.
                        this.selectMemoryCapacityArray[i].UseOpenCapacity = "0" + "/0" + m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_SIZEBYTE_TEXT);
                    }
                    else
                    {
                        this.selectMemoryCapacityArray[i].UseOpenCapacity = "0" + "/0" + m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_SIZESTEP_TEXTD1);
                    }
                    // UpdateView is called after the properties change so that each bar redraws
                    // with the reset values.
                    this.selectMemoryCapacityArray[i].UpdateView();
                }
            }
        }
        /// <summary>
        /// Called from Initialize only when support value 1 comes back for 26300, after the bars
        /// are labelled. Afterwards three main bars are visible (program, data and SD memory), with
        /// a row of four detail bars under data memory and another row under SD memory.
        /// </summary>
        private void InitializeForSI_PATTERN_1()
        {
            // The device bar is hidden but stays in selectMemoryCapacityArray slot 2.
            // setMemoryCapacityZero therefore still resets it, and the pre-check in
            // button_Do_ClickSub still tests its result.
            this.memoryCapacityBar_DevMem.Visible = false;

            // Bars are positioned relative to the program-memory bar. When the device bar is
            // hidden, data memory moves up to +45 and SD memory to +100, and each detail row sits
            // 65 or 45 pixels below its parent bar.
            this.memoryCapacityBar_DataMem.Location = new Point(memoryCapacityBar_PrgMem.Location.X, memoryCapacityBar_PrgMem.Location.Y + 45);
            // The data bar shrinks to a height of 20 so that its detail row fits exactly. With the
            // program bar at the designer's y of 10, data memory spans 55 to 75, its detail row
            // spans 75 to 110, and SD memory starts at 110.
            this.memoryCapacityBar_DataMem.Size = new Size(memoryCapacityBar_PrgMem.Size.Width,20);
            this.memoryCapacityBar_SDMem.Location = new Point(memoryCapacityBar_PrgMem.Location.X, memoryCapacityBar_PrgMem.Location.Y + 100);
            // SD memory keeps its full height of 45. With the same numbers, it spans 110 to 155
            // and its detail row spans 155 to 190, inside the group box's designer height of 194.
            this.memoryCapacityBar_SDMem.Size = new Size(memoryCapacityBar_PrgMem.Size.Width,45);


            // for パラメータメモリ
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DataMem_Prg);
             this.memoryCapacityBar_DataMem_Prg.BackColor = System.Drawing.Color.White;
             this.memoryCapacityBar_DataMem_Prg.Error = false;
             // The first detail bar of each row starts at its parent bar's left edge.
             this.memoryCapacityBar_DataMem_Prg.Location = new System.Drawing.Point( memoryCapacityBar_PrgMem.Location.X, memoryCapacityBar_PrgMem.Location.Y + 65);
             this.memoryCapacityBar_DataMem_Prg.Name = "memoryCapacityBar_DevMem_Prg";
             this.memoryCapacityBar_DataMem_Prg.OpenCapacity = "";
             this.memoryCapacityBar_DataMem_Prg.SelectColor = false;
            // Multiplying by the width and dividing by the same width always gives 130 for any
            // nonzero width. A zero width would divide by zero.
            int textWidth = this.memoryCapacityBar_PrgMem.Size.Width * 130 / this.memoryCapacityBar_PrgMem.Size.Width;
            // The four detail bars in a row share the width left after the 130-pixel text area.
            // For example, 810 - 130 = 680, so each bar is 170 wide.
            int eachWidth = (this.memoryCapacityBar_PrgMem.Size.Width - textWidth) / 4;
            // Every detail bar is 35 high, which is the height that fills the gap between the data
            // bar and the SD bar.
            this.memoryCapacityBar_DataMem_Prg.Size = new System.Drawing.Size(eachWidth, 35);
             this.memoryCapacityBar_DataMem_Prg.TabIndex = 10;
             this.memoryCapacityBar_DataMem_Prg.UseOpenCapacity = "";

            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DataMem_Rst);
            this.memoryCapacityBar_DataMem_Rst.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Rst.Error = false;
            // Each detail bar starts where the previous one ends, so the row has no gaps.
            this.memoryCapacityBar_DataMem_Rst.Location = new System.Drawing.Point( memoryCapacityBar_DataMem_Prg.Location.X + memoryCapacityBar_DataMem_Prg.Size.Width, memoryCapacityBar_PrgMem.Location.Y + 65);
            this.memoryCapacityBar_DataMem_Rst.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_DataMem_Rst.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Rst.SelectColor = false;
            this.memoryCapacityBar_DataMem_Rst.Size = new System.Drawing.Size(eachWidth, 35);
            this.memoryCapacityBar_DataMem_Rst.TabIndex = 10;
            this.memoryCapacityBar_DataMem_Rst.UseOpenCapacity = "";
            //
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DataMem_Prm);
            this.memoryCapacityBar_DataMem_Prm.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Prm.Error = false;
            this.memoryCapacityBar_DataMem_Prm.Location = new System.Drawing.Point( memoryCapacityBar_DataMem_Rst.Location.X + memoryCapacityBar_DataMem_Rst.Size.Width, memoryCapacityBar_PrgMem.Location.Y + 65);
            this.memoryCapacityBar_DataMem_Prm.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_DataMem_Prm.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Prm.SelectColor = false;
            this.memoryCapacityBar_DataMem_Prm.Size = new System.Drawing.Size(eachWidth, 35);
            this.memoryCapacityBar_DataMem_Prm.TabIndex = 10;
            this.memoryCapacityBar_DataMem_Prm.UseOpenCapacity = "";

            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DataMem_Dvc);
            this.memoryCapacityBar_DataMem_Dvc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Dvc.Error = false;
            this.memoryCapacityBar_DataMem_Dvc.Location = new System.Drawing.Point( memoryCapacityBar_DataMem_Prm.Location.X + memoryCapacityBar_DataMem_Prm.Size.Width, memoryCapacityBar_PrgMem.Location.Y + 65);
            this.memoryCapacityBar_DataMem_Dvc.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_DataMem_Dvc.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Dvc.SelectColor = false;
            // The last bar takes the full parent width minus three shares, not one share. For
            // example, 810 - 3 × 170 = 300. This makes the row end at the parent bar's width.
            this.memoryCapacityBar_DataMem_Dvc.Size = new System.Drawing.Size(this.memoryCapacityBar_PrgMem.Size.Width - eachWidth * 3, 35);
            this.memoryCapacityBar_DataMem_Dvc.TabIndex = 10;
            this.memoryCapacityBar_DataMem_Dvc.UseOpenCapacity = "";
            //
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SDMem_Prg);
            this.memoryCapacityBar_SDMem_Prg.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Prg.Error = false;
            // The SD row is built the same way as the data-memory row, but it sits 45 below the SD
            // bar, so it follows that bar instead of the program bar.
            this.memoryCapacityBar_SDMem_Prg.Location = new System.Drawing.Point(memoryCapacityBar_SDMem.Location.X, memoryCapacityBar_SDMem.Location.Y + 45);
            this.memoryCapacityBar_SDMem_Prg.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_SDMem_Prg.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Prg.SelectColor = false;
            this.memoryCapacityBar_SDMem_Prg.Size = new System.Drawing.Size(eachWidth, 35);
            this.memoryCapacityBar_SDMem_Prg.TabIndex = 10;
            this.memoryCapacityBar_SDMem_Prg.UseOpenCapacity = "";

            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SDMem_Rst);
            this.memoryCapacityBar_SDMem_Rst.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Rst.Error = false;
            this.memoryCapacityBar_SDMem_Rst.Location = new System.Drawing.Point( memoryCapacityBar_SDMem_Prg.Location.X + memoryCapacityBar_SDMem_Prg.Size.Width, memoryCapacityBar_SDMem.Location.Y + 45);
            this.memoryCapacityBar_SDMem_Rst.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_SDMem_Rst.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Rst.SelectColor = false;
            this.memoryCapacityBar_SDMem_Rst.Size = new System.Drawing.Size(eachWidth, 35);
            this.memoryCapacityBar_SDMem_Rst.TabIndex = 10;
            this.memoryCapacityBar_SDMem_Rst.UseOpenCapacity = "";
            //
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SDMem_Prm);
            this.memoryCapacityBar_SDMem_Prm.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Prm.Error = false;
            this.memoryCapacityBar_SDMem_Prm.Location = new System.Drawing.Point( memoryCapacityBar_SDMem_Rst.Location.X + memoryCapacityBar_SDMem_Rst.Size.Width, memoryCapacityBar_SDMem.Location.Y + 45);
            this.memoryCapacityBar_SDMem_Prm.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_SDMem_Prm.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Prm.SelectColor = false;
            this.memoryCapacityBar_SDMem_Prm.Size = new System.Drawing.Size(eachWidth, 35);
            this.memoryCapacityBar_SDMem_Prm.TabIndex = 10;
            this.memoryCapacityBar_SDMem_Prm.UseOpenCapacity = "";

            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SDMem_Dvc);
            this.memoryCapacityBar_SDMem_Dvc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Dvc.Error = false;
            this.memoryCapacityBar_SDMem_Dvc.Location = new System.Drawing.Point( memoryCapacityBar_SDMem_Prm.Location.X + memoryCapacityBar_SDMem_Prm.Size.Width, memoryCapacityBar_SDMem.Location.Y + 45);
            this.memoryCapacityBar_SDMem_Dvc.Name = "memoryCapacityBar_DevMem_Prg";
            this.memoryCapacityBar_SDMem_Dvc.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Dvc.SelectColor = false;
            // The last SD detail bar takes the same remainder width as the last data-memory bar,
            // so both rows end at the same x as their parent bars.
            this.memoryCapacityBar_SDMem_Dvc.Size = new System.Drawing.Size(this.memoryCapacityBar_PrgMem.Size.Width - eachWidth * 3, 35);
            this.memoryCapacityBar_SDMem_Dvc.TabIndex = 10;
            this.memoryCapacityBar_SDMem_Dvc.UseOpenCapacity = "";

        }

        /// <summary>
        /// 画面モード(タブページ)切り替わり時の処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public virtual void PLCDataOperationTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs after the tab has changed. PLCDataOperationTab_Selecting, which may cancel the
            // change, has already run.
            this.CurrentMode = this.PLCDataOperationTab.SelectedIndex;

            // ChangeTabImage runs before the tree read, so the icons and the pre-check box follow
            // the new tab even when the read fails.
            this.ChangeTabImage(this.CurrentMode);

            // The favorite-button name is refreshed through the control object for the mode just
            // selected.
            m_pcReadWriteCtrl.UpdateFavoriteBtnName();



            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider ppvi;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out ppvi);
            int simu = ppvi.GetSupportInfo(1, 26300);

            using (new GXW3.Utility.Managed.Online.CommunicationOptimize.CommunicationOptimize())
            {
                // Returns inside the using block, so the communication scope is still disposed.
                if (GetCurrentRWTabPage == null)
                    return;
                Dictionary<int, ReadPLCFileTreeViewData> plcFileList = new Dictionary<int, ReadPLCFileTreeViewData>();

                // Unlike in Initialize, a failed read here does not zero the bars.
                // UpdateMemoryData below always runs, using whatever the dictionary holds after
                // the read.
                uint ret = GetCurrentRWTabPage.DispTree(true,plcFileList);

                // Return code 9 means the controller is not supported. It gets its own message
                // instead of the navigation error text. GetReadFileTree also starts from 9 as its
                // failure code.
                if (UInt32.Parse("9") == ret)
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_NOT_SUPPORTPLC_ERROR, null);
                }
                else if (ret != 0)
                {
                    // Errors here are shown with the dialog's own handle as owner, not with the
                    // process main window used in Initialize.
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(ret, this.Handle);

                    //ユーザー認証の場合はログオン画面を表示して、もう一回だけリトライ
                    if (UserAuthenticattionLogoneError == ret)
                    {
                        uint retry = GetCurrentRWTabPage.ShowUserAuthLogonDlgToPLC();
                        if (0 == retry)
                        {
                            ret = GetCurrentRWTabPage.DispTree(true, plcFileList);

                            if (UInt32.Parse("9") == ret)
                            {
                                ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_NOT_SUPPORTPLC_ERROR, null);
                            }
                            else if (ret != 0)
                            {
                                m_pcReadWriteCtrl.ShowNaviErrorMessage(ret, this.Handle);
                            }
                        }
                    }
                }

                // The file-size menu check is turned off while the memory data is refreshed and
                // then restored. The refresh therefore runs as if the size column were hidden, and
                // the user's setting is kept.
                bool sizeFlag = m_ToolStripMenuItem_FileSize.Checked;
                m_ToolStripMenuItem_FileSize.Checked = false;
                GetCurrentRWTabPage.UpdateMemoryData(plcFileList);
                m_ToolStripMenuItem_FileSize.Checked = sizeFlag;
                // Size calculation is disabled on the read and verify tabs, and also when support
                // value 4 or 5 is returned for 26300.
                if (tabMode.Read == GetCurrentRWTabPage.TabMode || tabMode.Verify == GetCurrentRWTabPage.TabMode)
                {
                    //リードモードのときはサイズ計算できない
                    this.m_btn_CalcSize.Enabled = false;
                }
                else if (4 == simu || 5 == simu)
                {
                    this.m_btn_CalcSize.Enabled = false;
                }
                else
                {
                    this.m_btn_CalcSize.Enabled = true;                    
                }
                
            }
        }

        /// <summary>
        /// 画面モード(タブページ)ごとのイメージを切り替え
        /// </summary>
        /// <param name="mode">int</param>
        private void ChangeTabImage(int mode)
        {
            // Each mode shows the "on" icon for its own tab (even index) and the "off" icons (odd
            // index) for the others. Mode 4 uses the same set as mode 0.
            if (mode == 0)
            {
                this.PLCDataOperationTab.TabPages[0].ImageIndex = 0;
                this.PLCDataOperationTab.TabPages[1].ImageIndex = 3;
                this.PLCDataOperationTab.TabPages[2].ImageIndex = 5;
                this.PLCDataOperationTab.TabPages[3].ImageIndex = 7;
            }
            else if (1 == mode)
            {
                this.PLCDataOperationTab.TabPages[0].ImageIndex = 1;
                this.PLCDataOperationTab.TabPages[1].ImageIndex = 2;
                this.PLCDataOperationTab.TabPages[2].ImageIndex = 5;
                this.PLCDataOperationTab.TabPages[3].ImageIndex = 7;
            }
            else if (2 == mode)
            {
                this.PLCDataOperationTab.TabPages[0].ImageIndex = 1;
                this.PLCDataOperationTab.TabPages[1].ImageIndex = 3;
                this.PLCDataOperationTab.TabPages[2].ImageIndex = 4;
                this.PLCDataOperationTab.TabPages[3].ImageIndex = 7;
            }
            else if (3 == mode)
            {
                this.PLCDataOperationTab.TabPages[0].ImageIndex = 1;
                this.PLCDataOperationTab.TabPages[1].ImageIndex = 3;
                this.PLCDataOperationTab.TabPages[2].ImageIndex = 5;
                this.PLCDataOperationTab.TabPages[3].ImageIndex = 6;
            }
            else if (4 == mode)
            {
                this.PLCDataOperationTab.TabPages[0].ImageIndex = 0;
                this.PLCDataOperationTab.TabPages[1].ImageIndex = 3;
                this.PLCDataOperationTab.TabPages[2].ImageIndex = 5;
                this.PLCDataOperationTab.TabPages[3].ImageIndex = 7;
            }
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider ppvi;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out ppvi);
            int simu = ppvi.GetSupportInfo(1, 26300);
            if (1 == simu)
            {
                // For hardware pattern 1, the icon set 8 positions further on is used, such as
                // Write_Ptn1 in place of Write. This requires TabimageList to keep the two sets
                // exactly 8 apart.
                this.PLCDataOperationTab.TabPages[0].ImageIndex += 8;
                this.PLCDataOperationTab.TabPages[1].ImageIndex += 8;
                this.PLCDataOperationTab.TabPages[2].ImageIndex += 8;
                this.PLCDataOperationTab.TabPages[3].ImageIndex += 8;
                // GetCurrentRWTabPage is read here, so CurrentMode must already name a filled
                // slot. Initialize calls this method only after the pages exist.
                if (tabMode.Write == GetCurrentRWTabPage.TabMode)
                {
                    this.m_checkBoxbPreCheckMemory.Visible = true;
                }
                else
                {
                    this.m_checkBoxbPreCheckMemory.Visible = false;
                }
                // The memory pre-check is cleared on every tab change, so a check made on the
                // write tab never carries over.
                this.m_checkBoxbPreCheckMemory.Checked = false;
            }

        }

        /// <summary>
        /// 画面モード切替(ドキュメントリードから変更)
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">TabControlCancelEventArgs</param>
        private void PLCDataOperationTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            //ドキュメントリードのタブに変更させない
            if (D_MODE.DOCUMENTREAD == (D_MODE)this.CurrentMode)
            {
                // The test uses CurrentMode, which still holds the tab being left, because
                // SelectedIndexChanged updates it only after the change. Cancelling here also
                // prevents the SelectedIndexChanged handler and its tree read from running.
                e.Cancel = true;
                return;
            }
            // Any nonzero result from the backup-program cache check blocks the tab change.
            if(0 != m_pcReadWriteCtrl.CheckBackupProgramCacheMemory())
            {
                e.Cancel = true;
                return;
            }
  
        }

        /// <summary>
        /// 画面モード切替(PLC読込の新規作成時）
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">TabControlCancelEventArgs</param>
        private void PLCNewDataOperationTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Handler added only during a new-project read. It allows tab 1 (read) only.
            if (e.TabPageIndex != 1)
                e.Cancel = true;
        }

        #endregion
            #region event

        /// <summary>
        /// 実行ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void button_Do_Click(object sender, EventArgs e)
        {
            // The result of the run is discarded here. DoRecProjectRead calls the subroutine
            // directly because it needs that result.
            this.button_Do_ClickSub(sender, e);
        }

        /// <summary>
        /// 実行ボタンクリック時の処理サブルーチン
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private uint button_Do_ClickSub(object sender, EventArgs e)
        {
            // The button stays disabled for the whole run and is re-enabled on every return path,
            // so a second click cannot start a run while one is in progress.
            this.button_Do.Enabled = false;
            // ret is returned only on the normal path. Every early exit below returns 0, including
            // a run refused by the capacity pre-check or by a click during the settings wait.
            uint ret = 0;

            // card, open and retVal serve only as arguments for the connection check. Their values
            // after the call are not read here.
            string card = "";
            int open = 1;
            uint retVal = 0;

            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider infoProvider;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out infoProvider);
            int simu = infoProvider.GetSupportInfo(1, 26300);

            if (GetCurrentRWTabPage == null)
            {
                this.button_Do.Enabled = true;
                return 0;
            }

            //設定ボタン押下中に実行ボタンを押された際、処理を抜ける
            if (this.m_pcReadWriteCtrl.IsWaitDoClick())
            {
                this.button_Do.Enabled = true;
                return 0;
            }

            using (new GXW3.Utility.Managed.Online.CommunicationOptimize.CommunicationOptimize())
            {
                // Checks the connection to the controller first. When this check fails, only the
                // navigation error is shown and nothing is written.
                ret = m_pcReadWriteCtrl.NeoWhoAreYou(ref card, open, ref retVal);
                if (ret == 0)
                {
                    bool retry = true;
                    bool logonRetry = false;
                    // The loop repeats only after a logon dialog that succeeds, and logonRetry
                    // limits that to one repeat. Every other result ends the loop.
                    while (retry)
                    {
                        // Memory pre-check: the results are reset, the sizes are recalculated in a
                        // wait dialog, and the run is refused if any result is negative. Only the
                        // program (0) and device (2) bars are tested among the four main bars, but
                        // all eight detail bars are tested.
                        if (1 == simu && m_checkBoxbPreCheckMemory.Checked)
                        {
                            for (int i = 0; i < 4; ++i)
                            {
                                this.selectMemoryCapacityArray[i].CalcResultOpenCapacity = 0;
                            }
                            for (int i = 0; i < 8; ++i)
                            {
                                this.selectMemoryCapacityArrayDtl[i].CalcResultOpenCapacity = 0;
                            }
                            // The bar results were set to 0 just before this, and only values
                            // below zero stop the run. A bar that the calculation leaves untouched
                            // therefore does not count as over capacity.
                            WaitCalcForm form = new WaitCalcForm(this.m_pcReadWriteCtrl);
                            form.Initialize(this);
                            // Returns after the wait dialog has closed, so the results read below
                            // are complete.
                            form.ShowDialogAndThreadStart(this.UpdateMemoryDataAndFileSize);
                            for (int i = 0; i < 4; ++i)
                            {
                                if (i == 0 || 2 == i)
                                {
                                    if (this.selectMemoryCapacityArray[i].CalcResultOpenCapacity < 0)
                                    {
                                        ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_CAPACITYOVER_TEXT, null);
                                        this.button_Do.Enabled = true;
                                        return 0;
                                    }
                                }
                            }
                            for (int i = 0; i < 8; ++i)
                            {
                                if (this.selectMemoryCapacityArrayDtl[i].CalcResultOpenCapacity < 0)
                                {
                                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_CAPACITYOVER_TEXT, null);
                                    this.button_Do.Enabled = true;
                                    return 0;
                                }
                            }
                        }
                        // doButtonMain performs the current page's operation. Its result leads to
                        // success handling, to one logon retry, or to leaving the loop with that
                        // code as the method's result.
                        ret = GetCurrentRWTabPage.doButtonMain();

                        if (ret == 0)
                        {
                            retry = false;

                            if (tabMode.Verify == GetCurrentRWTabPage.TabMode)
                            {
                                // A successful verify closes the dialog. Read and write keep it
                                // open.
                                this.Close();
                            }
                            else
                            {//リードモード
                                if (tabMode.Read == GetCurrentRWTabPage.TabMode && this.NewReadFlag)
                                {
                                    // Unlocks the tabs for a new-project read. -= with a new
                                    // delegate still removes the one added in Initialize, because
                                    // delegates compare by target and method.
                                    this.PLCDataOperationTab.Selecting -= new TabControlCancelEventHandler(PLCNewDataOperationTab_Selecting);
                                    this.tabPage_Write.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_WRITE_TEXT);
                                    this.tabPage_Verify.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_VERIFY_TEXT);
                                    this.tabPage_Delete.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_DELETE_TEXT);
                                    if (m_pcReadWriteCtrl.IsDuplexProject())
                                    {
                                        this.m_ToolStripMenuItem_DupOpe.Enabled = true;
                                    }
                                    // NewReadFlag is cleared before the redraw. From here on, the
                                    // Function menu and later tab changes treat the dialog as an
                                    // ordinary read.
                                    this.NewReadFlag = false;
                                    // The tree is redrawn without a controller query, now that the
                                    // project holds the read data.
                                    GetCurrentRWTabPage.DispTree(false);
                                    this.InitializeFileDependInfoRequestFlag = true;

                                    bool repaired = false;

                                    // When the read set the library-conversion flag, the
                                    // conversion data is cleared and all data is marked
                                    // uncompiled. The repair check is then skipped because
                                    // repaired is set.
                                    if (m_pcReadWriteCtrl.m_bSetSlibConvert)
                                    {
                                        ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_SETSLIBCONVERT_TEXT, null);
                                        // 実行前に現プロジェクトのデータを削除していましたので、ここも合わせて現プロジェクトのデータ削除するよう変更しました。
                                        m_pcReadWriteCtrl.ClearConverDataFolder();
                                        this.UncompiledAllData();
                                        repaired = true;
                                        // The conversion flag is cleared only after the data has
                                        // been cleared and marked uncompiled, so the next read
                                        // starts without it.
                                        m_pcReadWriteCtrl.m_bSetSlibConvert = false;                                        
                                    }

                                    // When the progress window does not close itself, the
                                    // completion message is not shown here. The repair check still
                                    // runs once on both paths.
                                    if (!this.m_pcReadWriteCtrl.CheckProgressAutoClose())
                                    {
                                        if (!repaired)
                                        {
                                            LocalCheckRepairSLibFbFile();
                                        }
                                        this.button_Do.Enabled = true;
                                        return 0;
                                    }
                                    else
                                    {
                                        ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_READCOMPLETED_TEXT, null);
                                    }

                                    // Reached only when the progress window closes itself, after
                                    // the completion message above.
                                    if (!repaired)
                                    {
                                        LocalCheckRepairSLibFbFile();
                                    }
                                    this.button_Do.Enabled = true;
                                    return 0;
                                }
                                else
                                {
                                    // An ordinary read also sets the request flag and runs the
                                    // repair check, but it shows no completion message of its own.
                                    if (tabMode.Read == GetCurrentRWTabPage.TabMode)
                                    {
                                        this.InitializeFileDependInfoRequestFlag = true;

                                        LocalCheckRepairSLibFbFile();
                                    }
                                    else if (tabMode.Write == GetCurrentRWTabPage.TabMode)
                                    {
                                        //書込モードのときは、RUN中書込が実行中であれば、シーケンスプログラム
                                        //のバックアップを行う
                                        IPLCDataOperationWriteController writeController = null;
                                        // A write saves the project after the controller
                                        // operation. This is done only on success and only for the
                                        // write tab.
                                        new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IPLCDataOperationWriteController>(out writeController);

                                        // SaveProjectAfterPLCDataOperation is called without a
                                        // null check on the service.
                                        writeController.SaveProjectAfterPLCDataOperation();
                                    }
                                }
                            }
                        }
                        else if (UserAuthenticattionLogoneError == ret && !logonRetry)
                        {
                            // Marked before the dialog is shown, so a second authentication error
                            // ends the loop even after a successful logon.
                            logonRetry = true;
                            // Brings this form to the front first, so the logon dialog opens over
                            // it.
                            this.Activate();
                            uint retry2 = GetCurrentRWTabPage.ShowUserAuthLogonDlgToPLC();
                            if (0 != retry2)
                            {
                                // A failed or cancelled logon ends the loop with ret still holding
                                // the authentication error, and that error becomes the method's
                                // result.
                                retry = false;
                            }
                        }
                        else
                        {
                            retry = false;
                        }

                    }
                }
                else
                {
                    // When the connection check fails, its code is shown and returned, and the
                    // page operation does not run.
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(ret, this.Handle);
                }
            }

            this.button_Do.Enabled = true;

            return ret;
        }
        #endregion membar
        
        #region event
        
        /// <summary>
        /// サイズ計算ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btn_CalcSize_Click(object sender, EventArgs e)
        {
            //メモリカードの計算
            string confirmDialogText = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_CALCULATIONOFMEMORYCAPACITY);
            // The memory-card write tab uses its own confirmation text. Both size buttons share
            // this handler.
            if (tabMode.MemCardWrite == GetCurrentRWTabPage.TabMode)
            {
                confirmDialogText = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCSELECT_SIZECALCULATIONWRITING);
            }
            // Only an explicit No cancels. Closing the prompt in any other way that does not
            // return No continues with the calculation.
            if (System.Windows.Forms.DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(confirmDialogText, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxDefaultButton.Button1))
            {
                return;
            }

            // The communication scope opens before the wait form, so the whole calculation runs
            // inside one scope.
            using (new GXW3.Utility.Managed.Online.CommunicationOptimize.CommunicationOptimize())
            {
                // The wait form is disposed when the using block ends, after
                // ShowDialogAndThreadStart has returned.
                using (WaitCalcForm form = new WaitCalcForm(this.m_pcReadWriteCtrl))
                {
                    form.Initialize(this);
                    // The write tabs recalculate per-file sizes and memory together. The other
                    // tabs only refresh the memory totals.
                    if (tabMode.Write == this.GetCurrentRWTabPage.TabMode || tabMode.MemCardWrite == this.GetCurrentRWTabPage.TabMode
                        || tabMode.UserWrite == GetCurrentRWTabPage.TabMode)
                    {
                        form.ShowDialogAndThreadStart(this.UpdateMemoryDataAndFileSize);
                        
                    }
                    else
                    {
                        form.ShowDialogAndThreadStart(this.GetCurrentRWTabPage.UpdateMemoryData);
                    }
                }
            }
        }

        
        /// <summary>
        /// ステータス制御ボタンイベントメッセージハンドラ
        /// <li>操作状態を切り替えて表示</li>
        /// </summary>
        /// <param name="sender">イベント発信オブジェクト。<see cref="M:System.EventArgs"/>。</param>
        /// <param name="e">イベント引数。<see cref="M:System.EventArgs"/>。</param>
        private void m_Btn_DispMemory_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // The form height grows and shrinks by the group box height, so the window size
            // follows the panel's visibility. SuspendLayout keeps this to a single relayout.
            m_isShowConditions = !m_isShowConditions;
            if (m_isShowConditions)
            {
                this.groupBox_Memory.Visible = true;
                // By their resource key names, image 0 of the filter list is the open-panel icon
                // and image 1 is the close-panel icon.
                this.m_Btn_DispMemory.ImageIndex = 0;
                // Showing the panel adds its height. Hiding it subtracts the same height.
                this.Height += this.groupBox_Memory.Size.Height;
            }
            else
            {
                this.groupBox_Memory.Visible = false;
                this.m_Btn_DispMemory.ImageIndex = 1;
                this.Height -= this.groupBox_Memory.Size.Height;
            }
            this.ResumeLayout(true);
        }

        /// <summary>
        /// 変換SLibFbファイルのチェック・修復を行う。
        /// </summary>
        private void LocalCheckRepairSLibFbFile()
        {
            ICodeConvertController codeConvertController;
            // The repair is skipped without any message when the code-convert service is not
            // available.
            if (new GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<ICodeConvertController>(out codeConvertController))
            {
                // Only a true result shows the repair message. A false result passes without any
                // message.
                if (codeConvertController.RepairSLibFbFile())
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_CONVERTSLIBFBFILEREPAIR_TEXT, null);
                }
            }
        }

        /// <summary>
        /// Forwards to the control object without checks of its own. The read path calls it after
        /// clearing the conversion data.
        /// </summary>
        private void UncompiledAllData()
        {
            m_pcReadWriteCtrl.UncompiledAllData();
        }

        #endregion member

        /// <summary>
        /// Only a warning. The check itself runs in button_Do_ClickSub.
        /// </summary>
        private void checkbox_PreCheckMem_Click(object sender, EventArgs e)
        {
            // A CheckBox raises Click after its check state has toggled. Checked already holds the
            // new value, so the warning appears only when the box is turned on.
            if (this.m_checkBoxbPreCheckMemory.Checked)
            {
                ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_PRECAPACITYCHECK_TEXT, null);
            }
        }

        private void ToolStripMenuItemFabarite_Click(object sender, EventArgs e)
        {
            // Exceptions from the favorites dialog are shown in a message instead of reaching the
            // event loop.
            try
            {
                // Only OK applies the display change to the current page. Any other result leaves
                // the view as it was.
                DialogResult ret = this.m_pcReadWriteCtrl.ShowFavoriteSetting();
                if (System.Windows.Forms.DialogResult.OK == ret)
                {
                    this.ChangeDispItem();
                }
            }
            catch (System.Exception exc)
            {
                PLCDataOperationMessage.Instance.ShowMessage(exc);
            }
        }

        private void ChangeDispItem()
        {
            // Only the current page is told to change its items. Pages on the other tabs are not
            // called here.
            this.GetCurrentRWTabPage.ChangeDispItem();
        }

        private void m_ToolStripMenuItem_PcMem_Click(object sender, EventArgs e)
        {
            uint ret = 0;
            string card = "";
            int open = 1;
            uint retVal = 0;

            // The connection is checked before the memory-copy dialog opens. On failure, the error
            // is shown and nothing else happens.
            ret = this.m_pcReadWriteCtrl.NeoWhoAreYou(ref card, open, ref retVal);
            if (ret != 0)
            {
                m_pcReadWriteCtrl.ShowNaviErrorMessage(ret, this.Handle);
                return;
            }

            // The dialog runs modally, outside any communication scope. Its result decides whether
            // the view below is refreshed.
            MemoryOperationControl moc = new MemoryOperationControl();
            DialogResult result = moc.DoModal();

            // Abort is the only result that skips the refresh. Any other result reloads the view.
            if (result == DialogResult.Abort)
                return;

            // The mode is read once, so every branch below acts on the page that was current when
            // the memory dialog closed.
            tabMode mode = this.GetCurrentRWTabPage.TabMode;

            // ツリーの状態を復元する
            if (tabMode.Read == mode || tabMode.Delete == mode || tabMode.Verify == mode)
            {
                // 見えていた項目を取得して復元する
                uint ret2 = 0;
                // Read, delete and verify re-read the tree from the controller. Verify also takes
                // the file reload below, so it gets both refreshes.
                ret2 = this.GetCurrentRWTabPage.DispTree(true);

                if (ret2 != 0)
                {
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(ret2, this.Handle);
                }
            }

            if (tabMode.Write == mode || tabMode.Verify == mode)
            {
                uint ret3 = 0;
                // Write uses source 0 and verify uses source 2 for the file reload.
                ret3 = m_pcReadWriteCtrl.ReadCabFiles(tabMode.Write == mode ? 0 : 2);
                if (ret3 != 0)
                {
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(ret3, this.Handle);
                }

                // 編集中のプロジェクトを閉じる、メモリ領域のファイルをPCメモリにコピーした時 
                // SLibFbファイル、FUNファイルレベルのチェックが外れないので ここで確実に外す。
                if (this.GetCurrentRWTabPage.GridData != null)
                {
                    // Columns 3 and 2 are cleared from the root node down, column 3 first. The
                    // grid must have a root node, because Nodes[0] is taken without a count check.
                    this.GetCurrentRWTabPage.DoChangeCheckState(3, false, this.GetCurrentRWTabPage.GridData.Nodes[0]);
                    this.GetCurrentRWTabPage.DoChangeCheckState(2, false, this.GetCurrentRWTabPage.GridData.Nodes[0]);
                }
            }
            if (tabMode.Write == mode)
            {
                ReadPLCFileTreeViewData readTreeHost = new ReadPLCFileTreeViewData();
                Dictionary<int, ReadPLCFileTreeViewData> plcFileList = new Dictionary<int, ReadPLCFileTreeViewData>();
                // The memory-card list is read first. The SD list is added to the same dictionary
                // only when a card is present and holds parameters. The dictionary is discarded
                // afterwards.
                m_pcReadWriteCtrl.GetPLCFileList((int)D_PLCDRANGE.MEM_CARD, ref readTreeHost, plcFileList);
                bool mem, plcInsert, prmExist, drvExist;
                m_pcReadWriteCtrl.CheckMemCardInstall(out mem, out plcInsert, out prmExist, out drvExist );  
                if (mem)
                {
                    if (prmExist)
                    {
                        m_pcReadWriteCtrl.GetPLCFileList((int)D_PLCDRANGE.SD_MEM_CARD, ref readTreeHost, plcFileList);
                    }
                }
            }
        }

        private void m_ToolStripMenuItem_Remote_Click(object sender, EventArgs e)
        {
            uint ret = 0;
            string card = "";
            int open = 1;
            UInt32 retVal = 0;

            ret = this.m_pcReadWriteCtrl.NeoWhoAreYou(ref card, open, ref retVal);
            if (ret != 0)
            {
                m_pcReadWriteCtrl.ShowNaviErrorMessage(ret, this.Handle);
                return;
            }

            // The remote function is argument 1 and the clock function is argument 0.
            m_pcReadWriteCtrl.StartRelatedfunction(1);
        }

        private void m_ToolStripMenuItem_Time_Click(object sender, EventArgs e)
        {
            uint ret = 0;
            string card = "";
            int open = 1;
            UInt32 retVal = 0;

            ret = this.m_pcReadWriteCtrl.NeoWhoAreYou(ref card, open, ref retVal);
            if (ret != 0)
            {
                m_pcReadWriteCtrl.ShowNaviErrorMessage(ret, this.Handle);
                return;
            }

            m_pcReadWriteCtrl.StartRelatedfunction(0);
        }

        private void m_ToolStripMenuItem_DupOpe_Click(object sender, EventArgs e)
        {
            // The redundancy dialog opens without a connection check. The menu item's enabled
            // state is the only gate, and it is recomputed each time the Function menu opens.
            this.m_pcReadWriteCtrl.ShowDuplexDialog();
        }

        /// <summary>
        /// Func ドロップダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItem_Func_DropDownOpening(object sender, EventArgs e)
        {

            // The item starts from whether the project is redundant. It is then turned off for a
            // new-project read, for a running simulation, or when the write controller reports
            // backup-program cache memory.
            bool enableFlag = m_pcReadWriteCtrl.IsDuplexProject();

            // プログラム読出モード(新規作成)のとき、
            // 切替出来ないようになっている
            if (enableFlag)
            {
                if (tabMode.Read == this.GetCurrentRWTabPage.TabMode && this.NewReadFlag)
                {
                    enableFlag = false;
                }
                else if (IsSimulation())
                {
                    enableFlag = false;
                }
                else //	ドキュメントシミュレーションモード（以降、ドキュメントSimuという）中、二重化切替ツリー選択業務が出来ないようにする
                {
                    IPLCDataOperationWriteController plcDataOperationWriteController = null;
                    new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IPLCDataOperationWriteController>(out plcDataOperationWriteController);

                    // When the write-controller service is missing, the check is skipped and the
                    // item stays enabled.
                    if (plcDataOperationWriteController != null)
                    {
                        if (plcDataOperationWriteController.IsBackupProgramCacheMemory())
                        {
                            enableFlag = false;
                        }
                    }
                }
            }
            // The computed value is applied every time the menu opens. It therefore overrides the
            // states set in ResourceDefinition, Initialize and button_Do_ClickSub, and it can
            // re-enable an item that was disabled earlier.
            this.m_ToolStripMenuItem_DupOpe.Enabled = enableFlag;
        }

        /// <summary>
        /// ドキュメントSimu中の判定
        /// </summary>
        /// <returns></returns>
        private bool IsSimulation()
        {
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider sp = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ISimulationController simulationController = null;
            sp.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ISimulationController>(out simulationController);

            // With no simulation service, simulation is treated as not running.
            if (simulationController == null)
            {
                return false;
            }

            bool isExec = false;
            int processingId = 0;
            // Only isExec decides the result. processingId is filled by the call but not used
            // further.
            simulationController.IsSimulation(out isExec, out processingId);
            return isExec;
        }

        /// <summary>
        /// ドキュメントリードの情報をファイルの情報を更新する。
        /// </summary>
        private void UpdateMemoryDataAndFileSize()
        {
            // The user-data tabs have no per-file sizes. They refresh only the memory totals.
            if (tabMode.UserWrite == this.GetCurrentRWTabPage.TabMode || tabMode.UserDelete == this.GetCurrentRWTabPage.TabMode)
            {
                this.GetCurrentRWTabPage.UpdateMemoryData();
                return;
            }

            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider ppvi;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out ppvi);
            int simu = ppvi.GetSupportInfo(1, 26300);

            // GridData is used without a null check and must have at least one root node. The
            // loops visit only the root's folders and each folder's direct files, so deeper nodes
            // are not recalculated.
            AdvancedDataGridView.TreeGridView treeGridView = this.GetCurrentRWTabPage.GridData;
            /* 全ノードチェック処理 */
            for (int i = 0; i < treeGridView.Nodes[0].Nodes.Count; i++)
            {
                AdvancedDataGridView.TreeGridNode node = treeGridView.Nodes[0].Nodes[i];
                for (int j = 0; j < node.Nodes.Count; ++j )
                {
                    bool stepCell = false;
                    bool capacityCell = false;
                    // A file is recalculated when either column 2 or column 3 is checked. A null
                    // cell counts as unchecked.
                    if (node.Nodes[j].Cells[2].Value != null)
                    {
                        // A cell that is not null must hold a bool. Any other type makes the cast
                        // throw InvalidCastException.
                        stepCell = (bool)node.Nodes[j].Cells[2].Value;
                    }
                    if (node.Nodes[j].Cells[3].Value != null)
                    {
                        capacityCell = (bool)node.Nodes[j].Cells[3].Value;
                    }
                    if (stepCell || capacityCell)
                    {
                        ProgramDetailSetting detail;
                        // FB(16)、FUN(36)、安全FB(49)、安全FUN(50)
                        if (16 == node.Nodes[j].ImageIndex ||
                            36 == node.Nodes[j].ImageIndex ||
                            49 == node.Nodes[j].ImageIndex ||
                            50 == node.Nodes[j].ImageIndex)
                        {
                            // The detail settings are built once, on the first matching file,
                            // through CallMethodInvoke. Later files reuse them until the dialog
                            // closes and sets them to null. FB/FUN files share FBDetail, and
                            // programs share ProgramDetail. Any other kind is passed with null
                            // detail.
                            if (null == this.FBDetail.RunWriteItemList)
                            {
                                this.GetCurrentRWTabPage.CallMethodInvoke(new Func<AdvancedDataGridView.TreeGridNode, PLCDataOperationCommonCtrl, int, int, bool>(this.FBDetail.Initialize), node, m_pcReadWriteCtrl, CurrentMode, 16);
                            }
                            detail = this.FBDetail;
                        }
                        // プログラム(5)、安全プログラム(48)
                        else if (5 == node.Nodes[j].ImageIndex ||
                                 48 == node.Nodes[j].ImageIndex)
                        {
                            if (null == this.ProgramDetail.RunWriteItemList)
                            {
                                // The kind passed to Initialize is fixed at 5 here and at 16 in
                                // the FB branch, whatever the file's own image index. A safety
                                // program (48) therefore builds the same detail as a program (5).
                                // The folder node is passed, not the file.
                                this.GetCurrentRWTabPage.CallMethodInvoke(new Func<AdvancedDataGridView.TreeGridNode, PLCDataOperationCommonCtrl, int, int, bool>(this.ProgramDetail.Initialize), node, m_pcReadWriteCtrl, CurrentMode, 5);
                            }
                            detail = this.ProgramDetail;
                        }
                        else
                        {
                            detail = null;
                        }

                        ulong existStep = 0;
                        ulong stepSize = 0;

                        ulong capacitySize = 0;
                        ulong fileSize = 0;

                        // Column 9 must hold an unsigned number. Otherwise no size is computed and
                        // the row keeps its old values.
                        if (UInt64.TryParse((string)node.Nodes[j].Cells[9].Value, out capacitySize) &&
                            DEF_PROGRAM_ALL != node.Nodes[j].ImageIndex && 35 != node.Nodes[j].ImageIndex)
                        {
                            // Column 1 holds the file name, and the image index serves as the file
                            // kind. DEF_PROGRAM_ALL is 8 + 4 + 6 = 18, so rows with image index
                            // 18, like those with 35, skip the calculation.
                            this.m_pcReadWriteCtrl.GetFileDataSize((string)node.Nodes[j].Cells[1].Value, node.Nodes[j].ImageIndex, capacitySize, detail,
                                out stepSize, out existStep, out fileSize);
                            //ここから更新
                            if (1 == simu)
                            {
                                tabMode mode = this.GetCurrentRWTabPage.TabMode;
                                // The last argument is true only for hardware pattern 1 on a write
                                // tab.
                                if (tabMode.Write == mode || tabMode.UserWrite == mode)
                                {
                                    RWTabPage.SetCellValue(node.Nodes[j], stepSize, existStep, fileSize, true);
                                }
                                else
                                {
                                    RWTabPage.SetCellValue(node.Nodes[j], stepSize, existStep, fileSize, false);
                                }
                            }
                            else
                            {
                                RWTabPage.SetCellValue(node.Nodes[j], stepSize, existStep, fileSize, false);
                            }

                            // 読出完了ファイルリストを更新してみる。
                            List<FileTreeItemData> fileTreeLists = this.GetCurrentRWTabPage.FileTreeList;
                            // nodeCapture refers to the same folder node as node, so both names
                            // reach the same rows.
                            AdvancedDataGridView.TreeGridNode nodeCapture = node;
                            // Every entry in the page's file list is compared with the current
                            // row, so a row is checked against each entry that shares its name and
                            // kind.
                            for (int k = 0; k < fileTreeLists.Count(); k++)
                            {
                                // A file that has not been compiled gets the "not yet" text in
                                // column 8. Matching needs the same name and the same kind, and
                                // the SlibFbFile entry is never marked.
                                if (fileTreeLists[k].FileName == (string)nodeCapture.Nodes[j].Cells[1].Value &&
                                    (int)fileTreeLists[k].Kind == nodeCapture.Nodes[j].ImageIndex && "SlibFbFile" != (string)nodeCapture.Nodes[j].Cells[1].Value)
                                {
                                    // Compiled files keep whatever column 8 already holds. Only
                                    // uncompiled ones get the not-yet text.
                                    if (fileTreeLists[k].CompiledFlag == false)
                                    {
                                        node.Nodes[j].Cells[8].Value = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PC_YET_TEXT);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // メモリのサイズ更新
            GetCurrentRWTabPage.UpdateMemoryData();
        }

        /// <summary>
        /// 共通部に表示するファイルの情報を問合せる。
        /// </summary>
        /// <param name="readTree">受け取るツリー情報</param>
        public uint GetReadFileTree(ref List<FileTreeItemData> readTree, Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
        {
            // The trace message shows the dictionary's size, or null when no dictionary is passed.
            using (GXW3.Utility.Managed.Online.GXTrace.GXTraceIO log = GXW3.Utility.Managed.Online.GXTrace.GXTrace<GXW3.Utility.Managed.Online.GXTrace.TracePLCDialong>.TraceIO(() =>
            {
                return string.Format("GetReadFileTree(...,{0})", plcFileList != null ? plcFileList.Count.ToString() : "null");
            }))
            {
                // readTree is reset first, so the caller never keeps a list from an earlier call.
                readTree = null;
                // 9 is returned when neither the read page nor page 6 exists, in which case
                // readTree stays null. When the read page exists, 9 is returned with its file list
                // and no tree query is made.
                uint ret = 9;
                // The result lambda captures ret itself, so the traced result is its final value,
                // including the replacement from page 6.
                log.SetResult(() =>
                {
                    return ret;
                });

                Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider ppvi;
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out ppvi);
                ppvi.GetSupportInfo(1, 26300);

                if (this.m_RWTabPages[1] != null)
                {
                    readTree = this.m_RWTabPages[1].FileTreeList;
                }
                else if (this.m_RWTabPages[6] != null)
                {
                    // Only this branch queries the controller. Its result replaces the 9.
                    ret = this.m_RWTabPages[6].DispTree(false, plcFileList);

                    readTree = this.m_RWTabPages[6].FileTreeList;
                }
                return ret;
            }
        }

        /// <summary>
        /// デバイスメモリ範囲読み書きから起動時の処理
        /// </summary>
        public void DoDevMemRangeRW(nint lpHandle = default(nint))
        {
            // The caller's handle is stored in MainframeHandle. When no handle is passed, the
            // default is a zero handle.
            this.MainframeHandle = lpHandle;
            // Runs the operation and tears the dialog down without it being shown. The teardown
            // also disposes the form.
            this.button_Do_Click(null, new EventArgs());
            this.PLCDataOperationDlg_FormClosed(null, new FormClosedEventArgs(CloseReason.UserClosing));
        }

        /// <summary>
        /// ツリー読込でもらったエラーコードからエラー表示可否を判断する。
        /// </summary>
        /// <param name="uiErrorCode">ツリー情報読み込みをした時に貰ったエラーコード</param>
        /// <returns></returns>
        protected bool IsNoOpendErrorCode(UInt32 uiErrorCode)
        {
            // For example, 0x010A4300 lies inside the block and gives true, and 0x018020BE gives
            // true through the second test. 0x01800000 gives false.
            bool bRet = false;
            // Every code in the 0x010A block counts, including the logon error 0x010A4300.
            if (0x010A0000 <= uiErrorCode && 0x010AFFFF >= uiErrorCode)
            {
                bRet = true;
            }
            // ドキュメント未オープンエラー
            if (0x018020BE == uiErrorCode)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Shown is raised once, the first time the form is displayed, so the form is raised and
        /// activated only then.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            //最前面に表示する
            this.BringToFront();
            // The form is raised and activated before the base class raises the Shown event.
            this.Activate();
            base.OnShown(e);
        }

        /// <summary>
        /// Handles two window messages here and passes every other message to the base form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // 0x0011 is the Windows query-end-session message. Setting the result to zero
                // answers it without agreeing to end the session. The logoff notice is posted
                // rather than shown here, so no dialog opens while Windows waits for the answer.
                case 0x0011:
                    // The lParam of zero and the empty wParam carry nothing. The receiving case
                    // reads only the message number.
                    PostMessage(this.Handle, 0x1788, IntPtr.Zero, 0);
                    m.Result = IntPtr.Zero;
                    break;
                // Private message posted by the case above. It is handled after the query has
                // already been answered, so the modal message box can block here.
                case 0x1788:
                    // The common string IDs are cast to the dialog's string-ID type so that the
                    // same GetString call can read them.
                    string logoffMessage = m_pcReadWriteCtrl.GetString((GXW3StringID)GXW3.Resource.Common.StringID.IDS_COMMON_WIN_LOGOFF);
                    string logoffTitle = m_pcReadWriteCtrl.GetString((GXW3StringID)GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
                    // The message box is shown without an owner argument and offers OK only.
                    MessageBox.Show(logoffMessage, logoffTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

       
        /// <summary>
        /// レコーダプロジェクトリード最小化時の実行処理
        /// </summary>
        /// <param name="szFolderPath"></param>
        public virtual bool DoRecProjectRead(string szFolderPath, nint lpHandle = default(nint))
        {
            // Base version does nothing and reports failure. Derived dialogs provide the real
            // behaviour.
            return false;
        }
        /// <summary>
        /// Returns true only when the tree read and the run both give 0. Any other outcome returns
        /// false after its message.
        /// </summary>
        public bool DoRecProjectRead()
        {
            bool noerr = true;
            // The tree is built without a controller query. Everything is then selected, and the
            // selection is executed.
            uint ret = this.GetCurrentRWTabPage.DispTree(false);
            if (ret == 0)
            {
                this.GetCurrentRWTabPage.DoAllChoice(true, 2, true);
                // Any nonzero result from the run counts as failure.
                if (0 != this.button_Do_ClickSub(null, new EventArgs()))
                {
                    noerr = false;
                }
            }
            else
            {
                // szMsg is filled only when DispDNaviMemCardError recognizes the code.
                string szMsg = "";
                // The codes are tested in order and the first match wins. The memory-card test
                // comes before the read-only and 0x1a tests, so a code that it recognizes never
                // reaches them.
                if ((UInt32)Def_NaviErr.ERR_PLCCONTROL_DRV_NONE == ret)
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_NOT_INSTALLED_SRAMMEMORY_TEXT, null);
                }
                else if ((UInt32)Def_NaviErr.ERR_RECOVERYPLC_TODOCUMENT_READ_CONVERTERROR == ret)
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_CONVERTERROR_TEXT, null);
                }
                else if ((UInt32)Def_NaviErr.ERR_RECOVERYPLC_TODOCUMENT_READ_CONVERTRUNNING == ret )
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_ERR_0x08000001_TEXT, null);
                }
                else if ((UInt32)Def_NaviErr.ERR_PLCCONTROL_NOT_SUPPORTPLC == ret)
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_NOT_SUPPORTPLC_ERROR, null);
                }
                else if ((UInt32)Def_NaviErr.ERR_DIRECT_DRV_NONE == ret)
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_NOT_INSTALLSD_TEXT, null);
                }
                else if ((UInt32)Def_NaviErr.ERR_DIRECT_NO_DEVICE == ret)
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_NOT_PLUGGEDSD_TEXT, null);
                }
                else if ((UInt32)Def_NaviErr.ERR_DIRECT_VOLUME_FULL == ret)
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDS_PCSELECT_NOT_ENOUGH_CAPACITY_TEXT, null);
                }
                else if (this.m_pcReadWriteCtrl.DispDNaviMemCardError(ret, ref szMsg))
                {
                    // The memory-card text comes back in szMsg and is shown directly, not through
                    // a string ID.
                    m_pcReadWriteCtrl.ShowMessage(szMsg);
                }
                else if ((UInt32)Def_NaviErr.ERR_RECOVERYSYSTEM_READONLY == ret)
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage((GXW3StringID)GXW3.Resource.Common.StringID.IDS_COMMON_PROJECT_UNSUPPORTED_ERR, null);
                }
                else if (0x1a == ret)
                {
                    ((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(GXW3StringID.IDC_PCSELECT_MSG_DOCUMENTOPEN_ERROR, null);

                }
                else
                {
                    // A code without its own message falls back to the navigation error text,
                    // shown with this form as owner.
                    this.m_pcReadWriteCtrl.ShowNaviErrorMessage(ret, this.Handle);
                }
                noerr = false;
            }

            // The teardown runs whether the run succeeded or failed, so the dialog cannot be
            // reused after this call.
            this.PLCDataOperationDlg_FormClosed(null, new FormClosedEventArgs(CloseReason.UserClosing));

            return noerr;
        }

        /// <summary>
        /// Empty in this class, and its menu item is hidden by ResourceDefinition. Because it is
        /// protected and virtual, derived dialogs can override it.
        /// </summary>
        protected virtual void m_ToolStripMenuItem_FilePassword_Click(object sender, EventArgs e)
        {

        }

        public void AutoWrite()
        {
            // Runs only when the write tab is current. The flag is set only for the duration of
            // the run.
            if ((int)tabMode.Write == CurrentMode)
            {
                // The page array is indexed directly with CurrentMode, which gives the same page
                // that GetCurrentRWTabPage returns.
                m_RWTabPages[CurrentMode].AutoWriteFlag = true;
                // AutoWrite_Favorite runs with AutoWriteFlag already true, before the execute
                // step.
                m_RWTabPages[CurrentMode].AutoWrite_Favorite();
                // The result of the run is not checked. The flag is reset afterwards whether the
                // run succeeded or was refused.
                this.button_Do_ClickSub(null, new EventArgs());
                m_RWTabPages[CurrentMode].AutoWriteFlag = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // ChoiceDrive is set to null after disposal, so a second Dispose call does not dispose
            // it again.
            if (disposing && (ChoiceDrive != null))
            {
                this.ChoiceDrive.Dispose();
                ChoiceDrive = null;
            }

            if (disposing && (components != null))
            {
                // components holds the image lists and the context menu created in
                // InitializeComponent, so disposing it releases them.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLCDataOperationDlg));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.m_ToolStripMenuItem_Disp = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_FileSize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_Fabarite = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_FilePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_Func = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_PcMem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_Remote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_Time = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItem_DupOpe = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_Memory = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_RemainingCapa = new System.Windows.Forms.Label();
            this.label_Delete = new System.Windows.Forms.Label();
            this.label_Req = new System.Windows.Forms.Label();
            this.label_Use = new System.Windows.Forms.Label();
            this.Bmp_RemainingCapa = new System.Windows.Forms.Label();
            this.Bmp_Delete = new System.Windows.Forms.Label();
            this.Bmp_Req = new System.Windows.Forms.Label();
            this.Bmp_Use = new System.Windows.Forms.Label();
            this.m_btn_CalcSize = new System.Windows.Forms.Button();
            this.m_btn_CalcSizeForMemCard = new System.Windows.Forms.Button();
            this.m_button_Close = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_EasyVerify = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeItemList = new System.Windows.Forms.ImageList(this.components);
            this.PLCDataOperationTab = new System.Windows.Forms.TabControl();
            this.TabimageList = new System.Windows.Forms.ImageList(this.components);
            this.tabPage_Write = new System.Windows.Forms.TabPage();
            this.tabPage_Read = new System.Windows.Forms.TabPage();
            this.tabPage_Verify = new System.Windows.Forms.TabPage();
            this.tabPage_Delete = new System.Windows.Forms.TabPage();
            this.m_Btn_DispMemory = new System.Windows.Forms.Button();
            this.m_checkBoxbPreCheckMemory = new System.Windows.Forms.CheckBox();
            this.viewFilterImageList = new System.Windows.Forms.ImageList(this.components);
            this.button_Do = new System.Windows.Forms.Button();
            this.memoryCapacityBar_SDMem = new MemoryCapacityBar();
            this.memoryCapacityBar_DevMem = new MemoryCapacityBar();
            this.memoryCapacityBar_DataMem = new MemoryCapacityBar();
            this.memoryCapacityBar_PrgMem = new MemoryCapacityBar();
            this.memoryCapacityBar_DataMem_Prg = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_DataMem_Rst = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_DataMem_Prm = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_DataMem_Dvc = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_SDMem_Prg = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_SDMem_Rst = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_SDMem_Prm = new MemoryCapacityBarDtl();
            this.memoryCapacityBar_SDMem_Dvc = new MemoryCapacityBarDtl();
            this.menuStrip1.SuspendLayout();
            this.groupBox_Memory.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItem_Disp,
            this.m_ToolStripMenuItem_Setting,
            this.m_ToolStripMenuItem_Func});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(999, 26);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 8f);
            // 
            // m_ToolStripMenuItem_Disp
            // 
            this.m_ToolStripMenuItem_Disp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItem_FileSize});
            this.m_ToolStripMenuItem_Disp.Name = "m_ToolStripMenuItem_Disp";
            this.m_ToolStripMenuItem_Disp.Size = new System.Drawing.Size(183, 22);
            this.m_ToolStripMenuItem_Disp.Text = "m_ToolStripMenuItem_Disp";
            // 
            // m_ToolStripMenuItem_FileSize
            // 
            this.m_ToolStripMenuItem_FileSize.CheckOnClick = true;
            this.m_ToolStripMenuItem_FileSize.Name = "m_ToolStripMenuItem_FileSize";
            this.m_ToolStripMenuItem_FileSize.Size = new System.Drawing.Size(258, 22);
            this.m_ToolStripMenuItem_FileSize.Text = "m_ToolStripMenuItem_FileSize";
            // 
            // m_ToolStripMenuItem_Setting
            // 
            this.m_ToolStripMenuItem_Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItem_Fabarite,this.m_ToolStripMenuItem_FilePassword});
            this.m_ToolStripMenuItem_Setting.Name = "m_ToolStripMenuItem_Setting";
            this.m_ToolStripMenuItem_Setting.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItem_Setting.Text = "m_ToolStripMenuItem_Setting";
            // 
            // m_ToolStripMenuItem_Fabarite
            // 
            this.m_ToolStripMenuItem_Fabarite.Name = "m_ToolStripMenuItem_Fabarite";
            this.m_ToolStripMenuItem_Fabarite.Size = new System.Drawing.Size(289, 22);
            this.m_ToolStripMenuItem_Fabarite.Text = "m_ToolStripMenuItem_Fabarite";
            this.m_ToolStripMenuItem_Fabarite.Click += new System.EventHandler(this.ToolStripMenuItemFabarite_Click);
            // 
            // m_ToolStripMenuItem_FilePassword
            // 
            this.m_ToolStripMenuItem_FilePassword.Name = "m_ToolStripMenuItem_FilePassword";
            this.m_ToolStripMenuItem_FilePassword.Size = new System.Drawing.Size(289, 22);
            this.m_ToolStripMenuItem_FilePassword.Text = "m_ToolStripMenuItem_FilePassword";
            this.m_ToolStripMenuItem_FilePassword.Click +=new EventHandler(this.m_ToolStripMenuItem_FilePassword_Click);
            // 
            // m_ToolStripMenuItem_Func
            // 
            this.m_ToolStripMenuItem_Func.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItem_PcMem,
            this.m_ToolStripMenuItem_Remote,
            this.m_ToolStripMenuItem_DupOpe,
            this.m_ToolStripMenuItem_Time});
            this.m_ToolStripMenuItem_Func.Name = "m_ToolStripMenuItem_Func";
            this.m_ToolStripMenuItem_Func.Size = new System.Drawing.Size(185, 22);
            this.m_ToolStripMenuItem_Func.Text = "m_ToolStripMenuItem_Func";
            this.m_ToolStripMenuItem_Func.DropDownOpening += new System.EventHandler(this.m_ToolStripMenuItem_Func_DropDownOpening);
            // 
            // m_ToolStripMenuItem_PcMem
            // 
            this.m_ToolStripMenuItem_PcMem.Name = "m_ToolStripMenuItem_PcMem";
            this.m_ToolStripMenuItem_PcMem.Size = new System.Drawing.Size(260, 22);
            this.m_ToolStripMenuItem_PcMem.Text = "m_ToolStripMenuItem_PcMem";
            this.m_ToolStripMenuItem_PcMem.Click +=new EventHandler(this.m_ToolStripMenuItem_PcMem_Click);
            // 
            // m_ToolStripMenuItem_Remote
            // 
            this.m_ToolStripMenuItem_Remote.Name = "m_ToolStripMenuItem_Remote";
            this.m_ToolStripMenuItem_Remote.Size = new System.Drawing.Size(260, 22);
            this.m_ToolStripMenuItem_Remote.Text = "m_ToolStripMenuItem_Remote";
            this.m_ToolStripMenuItem_Remote.Click += new EventHandler(this.m_ToolStripMenuItem_Remote_Click);
            // 
            // m_ToolStripMenuItem_Time
            // 
            this.m_ToolStripMenuItem_Time.Name = "m_ToolStripMenuItem_Time";
            this.m_ToolStripMenuItem_Time.Size = new System.Drawing.Size(260, 22);
            this.m_ToolStripMenuItem_Time.Text = "m_ToolStripMenuItem_Time";
            this.m_ToolStripMenuItem_Time.Click += new EventHandler(this.m_ToolStripMenuItem_Time_Click);
            // 
            // m_ToolStripMenuItem_DupOpe
            // 
            this.m_ToolStripMenuItem_DupOpe.Name = "m_ToolStripMenuItem_DupOpe";
            this.m_ToolStripMenuItem_DupOpe.Size = new System.Drawing.Size(260, 22);
            this.m_ToolStripMenuItem_DupOpe.Text = "m_ToolStripMenuItem_DupOpe";
            this.m_ToolStripMenuItem_DupOpe.Click += new EventHandler(this.m_ToolStripMenuItem_DupOpe_Click);
            // 
            // groupBox_Memory
            // 
            this.groupBox_Memory.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox_Memory.Controls.Add(this.groupBox1);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_SDMem);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DevMem);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_DataMem);
            this.groupBox_Memory.Controls.Add(this.memoryCapacityBar_PrgMem);
            this.groupBox_Memory.Controls.Add(this.m_btn_CalcSize);
            this.groupBox_Memory.Location = new System.Drawing.Point(12, 461);
            this.groupBox_Memory.Name = "groupBox_Memory";
            this.groupBox_Memory.Size = new System.Drawing.Size(975, 194);
            this.groupBox_Memory.TabIndex = 4;
            this.groupBox_Memory.TabStop = false;
            this.groupBox_Memory.Text = "groupBox_Memory";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_RemainingCapa);
            this.groupBox1.Controls.Add(this.label_Delete);
            this.groupBox1.Controls.Add(this.label_Req);
            this.groupBox1.Controls.Add(this.label_Use);
            this.groupBox1.Controls.Add(this.Bmp_RemainingCapa);
            this.groupBox1.Controls.Add(this.Bmp_Delete);
            this.groupBox1.Controls.Add(this.Bmp_Req);
            this.groupBox1.Controls.Add(this.Bmp_Use);
            this.groupBox1.Location = new System.Drawing.Point(6, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(141, 131);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // label_RemainingCapa
            // 
            this.label_RemainingCapa.AutoSize = true;
            this.label_RemainingCapa.Location = new System.Drawing.Point(29, 98);
            this.label_RemainingCapa.Name = "label_RemainingCapa";
            this.label_RemainingCapa.Size = new System.Drawing.Size(112, 12);
            this.label_RemainingCapa.TabIndex = 7;
            this.label_RemainingCapa.Text = "label_RemainingCapa";
            // 
            // label_Delete
            // 
            this.label_Delete.AutoSize = true;
            this.label_Delete.Location = new System.Drawing.Point(29, 74);
            this.label_Delete.Name = "label_Delete";
            this.label_Delete.Size = new System.Drawing.Size(66, 12);
            this.label_Delete.TabIndex = 6;
            this.label_Delete.Text = "label_Delete";
            // 
            // label_Req
            // 
            this.label_Req.AutoSize = true;
            this.label_Req.Location = new System.Drawing.Point(29, 50);
            this.label_Req.Name = "label_Req";
            this.label_Req.Size = new System.Drawing.Size(53, 12);
            this.label_Req.TabIndex = 5;
            this.label_Req.Text = "label_Req";
            // 
            // label_Use
            // 
            this.label_Use.AutoSize = true;
            this.label_Use.Location = new System.Drawing.Point(29, 26);
            this.label_Use.Name = "label_Use";
            this.label_Use.Size = new System.Drawing.Size(53, 12);
            this.label_Use.TabIndex = 4;
            this.label_Use.Text = "label_Use";
            // 
            // Bmp_RemainingCapa
            // 
            this.Bmp_RemainingCapa.AutoSize = true;
            this.Bmp_RemainingCapa.Location = new System.Drawing.Point(7, 96);
            this.Bmp_RemainingCapa.Name = "Bmp_RemainingCapa";
            this.Bmp_RemainingCapa.Size = new System.Drawing.Size(17, 12);
            this.Bmp_RemainingCapa.TabIndex = 3;
            this.Bmp_RemainingCapa.Text = "   ";
            // 
            // Bmp_Delete
            // 
            this.Bmp_Delete.AutoSize = true;
            this.Bmp_Delete.Location = new System.Drawing.Point(7, 72);
            this.Bmp_Delete.Name = "Bmp_Delete";
            this.Bmp_Delete.Size = new System.Drawing.Size(17, 12);
            this.Bmp_Delete.TabIndex = 2;
            this.Bmp_Delete.Text = "   ";
            // 
            // Bmp_Req
            // 
            this.Bmp_Req.AutoSize = true;
            this.Bmp_Req.Location = new System.Drawing.Point(7, 48);
            this.Bmp_Req.Name = "Bmp_Req";
            this.Bmp_Req.Size = new System.Drawing.Size(17, 12);
            this.Bmp_Req.TabIndex = 1;
            this.Bmp_Req.Text = "   ";
            // 
            // Bmp_Use
            // 
            this.Bmp_Use.AutoSize = true;
            this.Bmp_Use.Location = new System.Drawing.Point(7, 24);
            this.Bmp_Use.Name = "Bmp_Use";
            this.Bmp_Use.Size = new System.Drawing.Size(17, 12);
            this.Bmp_Use.TabIndex = 0;
            this.Bmp_Use.Text = "   ";
            // 
            // m_btn_CalcSize
            // 
            this.m_btn_CalcSize.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.m_btn_CalcSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_CalcSize.Location = new System.Drawing.Point(6, 18);
            this.m_btn_CalcSize.Name = "m_btn_CalcSize";
            this.m_btn_CalcSize.Size = new System.Drawing.Size(141, 26);
            this.m_btn_CalcSize.TabIndex = 0;
            this.m_btn_CalcSize.Text = "m_btn_CalcSize";
            this.m_btn_CalcSize.UseVisualStyleBackColor = true;
            this.m_btn_CalcSize.Click += new System.EventHandler(this.btn_CalcSize_Click);
            // 
            // m_btn_CalcSizeForMemCard
            // 
            this.m_btn_CalcSizeForMemCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_CalcSizeForMemCard.Location = new System.Drawing.Point(18, 431);
            this.m_btn_CalcSizeForMemCard.Name = "m_btn_CalcSizeForMemCard";
            this.m_btn_CalcSizeForMemCard.Size = new System.Drawing.Size(141, 26);
            this.m_btn_CalcSizeForMemCard.TabIndex = 3;
            this.m_btn_CalcSizeForMemCard.Text = "m_btn_CalcSizeForMemCard";
            this.m_btn_CalcSizeForMemCard.UseVisualStyleBackColor = true;
            this.m_btn_CalcSizeForMemCard.Click += new EventHandler(this.btn_CalcSize_Click);
            // 
            // m_button_Close
            // 
            this.m_button_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_button_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_button_Close.Location = new System.Drawing.Point(897, 661);
            this.m_button_Close.Name = "m_button_Close";
            this.m_button_Close.Size = new System.Drawing.Size(90, 30);
            this.m_button_Close.TabIndex = 0;
            this.m_button_Close.Text = "m_button_Close";
            this.m_button_Close.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_EasyVerify});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(256, 26);
            // 
            // ToolStripMenuItem_EasyVerify
            // 
            this.ToolStripMenuItem_EasyVerify.Name = "ToolStripMenuItem_EasyVerify";
            this.ToolStripMenuItem_EasyVerify.Size = new System.Drawing.Size(255, 22);
            this.ToolStripMenuItem_EasyVerify.Text = "ToolStripMenuItem_EasyVerify";
            // 
            // TreeItemList
            // 
            this.TreeItemList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeItemList.ImageStream")));
            this.TreeItemList.TransparentColor = System.Drawing.Color.Transparent;
            this.TreeItemList.Images.SetKeyName(0, "00_ProjectFolder.ico");
            this.TreeItemList.Images.SetKeyName(1, "01_CPUmemory.ico");
            this.TreeItemList.Images.SetKeyName(2, "02_SDMemory.ico");
            this.TreeItemList.Images.SetKeyName(3, "03_ProgramAllFolder.ico");
            this.TreeItemList.Images.SetKeyName(4, "04_ProgramFolder.ico");
            this.TreeItemList.Images.SetKeyName(5, "05_Program.ico");
            this.TreeItemList.Images.SetKeyName(6, "06_ParameterAllFolder.ico");
            this.TreeItemList.Images.SetKeyName(7, "07_SystemParameter.ico");
            this.TreeItemList.Images.SetKeyName(8, "08_CPUParameter.ico");
            this.TreeItemList.Images.SetKeyName(9, "09_UnitParameter.ico");
            this.TreeItemList.Images.SetKeyName(10, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(11, "11_MemoryCardParameter.bmp");
            this.TreeItemList.Images.SetKeyName(12, "12_GlobalLabelFolder.ico");
            this.TreeItemList.Images.SetKeyName(13, "13_GlobalLabel.ico");
            this.TreeItemList.Images.SetKeyName(14, "14_ProgramFunctionFolder.ico");
            this.TreeItemList.Images.SetKeyName(15, "15_FBFUNFolder.ico");
            this.TreeItemList.Images.SetKeyName(16, "16_FBFile.ico");
            this.TreeItemList.Images.SetKeyName(17, "17_DeviceMemoryFolder.ico");
            this.TreeItemList.Images.SetKeyName(18, "18_DeviceMemory.ico");
            this.TreeItemList.Images.SetKeyName(19, "19_DeviceInitFolder.ico");
            this.TreeItemList.Images.SetKeyName(20, "20_DeviceInit.ico");
            this.TreeItemList.Images.SetKeyName(21, "21_GlobalDeviceComment.ico");
            this.TreeItemList.Images.SetKeyName(22, "22_LocalDeviceCommentFolder.ico");
            this.TreeItemList.Images.SetKeyName(23, "23_LocalDeviceComment.ico");
            this.TreeItemList.Images.SetKeyName(24, "24_RemotePass.ico");
            this.TreeItemList.Images.SetKeyName(25, "25_GlobalLabelInitFolder.ico");
            this.TreeItemList.Images.SetKeyName(26, "26_GlobalLabelInit.ico");
            this.TreeItemList.Images.SetKeyName(27, "27_LocalLabelInitFolder.ico");
            this.TreeItemList.Images.SetKeyName(28, "28_LocalLabelInit.ico");
            this.TreeItemList.Images.SetKeyName(29, "29_SourceInfo.ico");
            this.TreeItemList.Images.SetKeyName(30, "30_CallTreeInfo.ico");
            this.TreeItemList.Images.SetKeyName(31, "31_UserDateFolder.ico");
            this.TreeItemList.Images.SetKeyName(32, "32_UserData.ico");
            this.TreeItemList.Images.SetKeyName(33, "33_FileRegistorFolder.ico");
            this.TreeItemList.Images.SetKeyName(34, "34_FileRegistor.ico");
            this.TreeItemList.Images.SetKeyName(35, "35_GlobalLabelAlocation.ico");
            this.TreeItemList.Images.SetKeyName(36, "36_FUNFile.ico");
            this.TreeItemList.Images.SetKeyName(37, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(38, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(39, "39_SafetySystemParameter.bmp");
            this.TreeItemList.Images.SetKeyName(40, "40_SafetyCPUParameter.bmp");
            this.TreeItemList.Images.SetKeyName(41, "41_SafetyUnitParameter.bmp");
            this.TreeItemList.Images.SetKeyName(42, "42_SafetyGlobalLabelFolder.ico");
            this.TreeItemList.Images.SetKeyName(43, "43_SafetyGlobalLabel.bmp");
            this.TreeItemList.Images.SetKeyName(44, "44_SafetyGlobalLabelAlocation.ico");
            this.TreeItemList.Images.SetKeyName(45, "45_SafetyCommonGlobalLabelFolder.ico");
            this.TreeItemList.Images.SetKeyName(46, "46_SafetyCommonGlobalLabel.bmp");
            this.TreeItemList.Images.SetKeyName(47, "47_SafetyCommonGlobalLabelAlocation.ico");
            this.TreeItemList.Images.SetKeyName(48, "48_SafetyProgram.bmp");
            this.TreeItemList.Images.SetKeyName(49, "49_SafetyFBFile.bmp");
            this.TreeItemList.Images.SetKeyName(50, "50_SafetyFUNFile.bmp");
            this.TreeItemList.Images.SetKeyName(51, "51_EventHistory.bmp");
            this.TreeItemList.Images.SetKeyName(52, "52_iccard.ico");
            this.TreeItemList.Images.SetKeyName(53, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(55, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(56, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(57, "33_FileRegistorFolder.ico");
            this.TreeItemList.Images.SetKeyName(58, "34_FileRegistor.ico");
            this.TreeItemList.Images.SetKeyName(59, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(60, "06_ParameterAllFolder.ico");
            this.TreeItemList.Images.SetKeyName(61, "09_UnitParameter.ico");
            this.TreeItemList.Images.SetKeyName(62, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(63, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(64, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(65, "41_SafetyUnitParameter.bmp");
            this.TreeItemList.Images.SetKeyName(66, "52_RecordingFolder.ico");
            this.TreeItemList.Images.SetKeyName(67, "53_RecordingSetting.ico");
            this.TreeItemList.Images.SetKeyName(68, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(69, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(70, "10_UnitData.ico");
            this.TreeItemList.Images.SetKeyName(71, "54_MotionSetting.bmp");
            this.TreeItemList.Images.SetKeyName(72, "55_CalculationProfile.bmp");
            // 
            // PLCDataOperationTab
            // 
            this.PLCDataOperationTab.ImageList = this.TabimageList;
            this.PLCDataOperationTab.Location = new System.Drawing.Point(12, 31);
            this.PLCDataOperationTab.Name = "PLCDataOperationTab";
            this.PLCDataOperationTab.SelectedIndex = 0;
            this.PLCDataOperationTab.Size = new System.Drawing.Size(975, 395);
            this.PLCDataOperationTab.TabIndex = 2;
            this.PLCDataOperationTab.SelectedIndexChanged += new System.EventHandler(this.PLCDataOperationTab_SelectedIndexChanged);
            this.PLCDataOperationTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.PLCDataOperationTab_Selecting);
            // 
            // TabimageList
            // 
            this.TabimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TabimageList.ImageStream")));
            this.TabimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.TabimageList.Images.SetKeyName(0, "Write.bmp");
            this.TabimageList.Images.SetKeyName(1, "Write_off.bmp");
            this.TabimageList.Images.SetKeyName(2, "Read.bmp");
            this.TabimageList.Images.SetKeyName(3, "Read_off.bmp");
            this.TabimageList.Images.SetKeyName(4, "Verify.bmp");
            this.TabimageList.Images.SetKeyName(5, "Verify_off.bmp");
            this.TabimageList.Images.SetKeyName(6, "delete.bmp");
            this.TabimageList.Images.SetKeyName(7, "delete_off.bmp");
            this.TabimageList.Images.SetKeyName(8, "Write_Ptn1.bmp");
            this.TabimageList.Images.SetKeyName(9, "Write_off_Ptn1.bmp");
            this.TabimageList.Images.SetKeyName(10, "Read_Ptn1.bmp");
            this.TabimageList.Images.SetKeyName(11, "Read_off_Ptn1.bmp");
            this.TabimageList.Images.SetKeyName(12, "Verify_Ptn1.bmp");
            this.TabimageList.Images.SetKeyName(13, "Verify_off_Ptn1.bmp");
            this.TabimageList.Images.SetKeyName(14, "delete_Ptn1.bmp");
            this.TabimageList.Images.SetKeyName(15, "delete_off_Ptn1.bmp");
            this.TabimageList.Images.SetKeyName(16, "MemCardWrite.bmp");
            this.TabimageList.Images.SetKeyName(17, "MemCardWrite_off.bmp");
            this.TabimageList.Images.SetKeyName(18, "MemCardRead.bmp");
            this.TabimageList.Images.SetKeyName(19, "MemCardRead_off.bmp");
            //
            // tabPage_Write
            //
            this.tabPage_Write.ImageIndex = 0;
            this.tabPage_Write.Location = new System.Drawing.Point(4, 37);
            this.tabPage_Write.Name = "tabPage_Write";
            this.tabPage_Write.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Write.Size = new System.Drawing.Size(967, 375);
            this.tabPage_Write.TabIndex = 0;
            this.tabPage_Write.UseVisualStyleBackColor = true;
            // 
            // tabPage_Read
            // 
            this.tabPage_Read.ImageIndex = 2;
            this.tabPage_Read.Location = new System.Drawing.Point(4, 37);
            this.tabPage_Read.Name = "tabPage_Read";
            this.tabPage_Read.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Read.Size = new System.Drawing.Size(967, 375);
            this.tabPage_Read.TabIndex = 1;
            this.tabPage_Read.UseVisualStyleBackColor = true;
            // 
            // tabPage_Verify
            // 
            this.tabPage_Verify.ImageIndex = 4;
            this.tabPage_Verify.Location = new System.Drawing.Point(4, 37);
            this.tabPage_Verify.Name = "tabPage_Verify";
            this.tabPage_Verify.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Verify.Size = new System.Drawing.Size(967, 375);
            this.tabPage_Verify.TabIndex = 2;
            this.tabPage_Verify.UseVisualStyleBackColor = true;
            // 
            // tabPage_Delete
            // 
            this.tabPage_Delete.ImageIndex = 6;
            this.tabPage_Delete.Location = new System.Drawing.Point(4, 37);
            this.tabPage_Delete.Name = "tabPage_Delete";
            this.tabPage_Delete.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Delete.Size = new System.Drawing.Size(967, 375);
            this.tabPage_Delete.TabIndex = 3;
            this.tabPage_Delete.UseVisualStyleBackColor = true;
            // 
            // m_Btn_DispMemory
            // 
            this.m_Btn_DispMemory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_Btn_DispMemory.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_Btn_DispMemory.ImageIndex = 0;
            this.m_Btn_DispMemory.ImageList = this.viewFilterImageList;
            this.m_Btn_DispMemory.Location = new System.Drawing.Point(18, 431);
            this.m_Btn_DispMemory.Name = "m_Btn_DispMemory";
            this.m_Btn_DispMemory.Size = new System.Drawing.Size(209, 26);
            this.m_Btn_DispMemory.TabIndex = 3;
            this.m_Btn_DispMemory.Text = "m_Btn_DispMemory";
            this.m_Btn_DispMemory.UseVisualStyleBackColor = true;
            this.m_Btn_DispMemory.Click += new System.EventHandler(this.m_Btn_DispMemory_Click);
            // 
            // m_checkBoxbPreCheckMemory
            // 
            m_checkBoxbPreCheckMemory.AutoSize = true;
            m_checkBoxbPreCheckMemory.Location = new System.Drawing.Point(this.m_Btn_DispMemory.Location.X + (this.m_Btn_DispMemory.Size.Width + 20), 435);
            m_checkBoxbPreCheckMemory.Name = "m_checkBoxbPreCheckMemory";
            m_checkBoxbPreCheckMemory.Size = new System.Drawing.Size(170, 18);
            m_checkBoxbPreCheckMemory.TabIndex = 3;
            m_checkBoxbPreCheckMemory.TabStop = true;
            m_checkBoxbPreCheckMemory.Text = "dummy";
            m_checkBoxbPreCheckMemory.UseVisualStyleBackColor = true;
            m_checkBoxbPreCheckMemory.Checked = false;
            m_checkBoxbPreCheckMemory.Visible = false;
            m_checkBoxbPreCheckMemory.Click += new System.EventHandler(this.checkbox_PreCheckMem_Click);


            // 
            // viewFilterImageList
            // 
            this.viewFilterImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("viewFilterImageList.ImageStream")));
            this.viewFilterImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.viewFilterImageList.Images.SetKeyName(0, "DetailInfoOpenBtn.ico");
            this.viewFilterImageList.Images.SetKeyName(1, "DetailInfoCloseBtn.ico");
            // 
            // button_Do
            // 
            this.button_Do.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_Do.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Do.Location = new System.Drawing.Point(767, 661);
            this.button_Do.Name = "button_Do";
            this.button_Do.Size = new System.Drawing.Size(103, 30);
            this.button_Do.TabIndex = 5;
            this.button_Do.Text = "button_Do";
            this.button_Do.UseVisualStyleBackColor = true;
            this.button_Do.Click += new System.EventHandler(this.button_Do_Click);
            // 
            // memoryCapacityBar_SDMem
            // 
            this.memoryCapacityBar_SDMem.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem.Error = false;
            this.memoryCapacityBar_SDMem.Location = new System.Drawing.Point(153, 145);
            this.memoryCapacityBar_SDMem.MaxCapacity = 100;
            this.memoryCapacityBar_SDMem.MemoryName = "";
            this.memoryCapacityBar_SDMem.Name = "memoryCapacityBar_SDMem";
            this.memoryCapacityBar_SDMem.OpenCapacity = "";
            this.memoryCapacityBar_SDMem.RequestCapacity = 0;
            this.memoryCapacityBar_SDMem.SelectColor = false;
            this.memoryCapacityBar_SDMem.Size = new System.Drawing.Size(810, 45);
            this.memoryCapacityBar_SDMem.TabIndex = 5;
            this.memoryCapacityBar_SDMem.TabStop = false;
            this.memoryCapacityBar_SDMem.UsedCapacity = 30;
            this.memoryCapacityBar_SDMem.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DevMem
            // 
            this.memoryCapacityBar_DevMem.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DevMem.Error = false;
            this.memoryCapacityBar_DevMem.Location = new System.Drawing.Point(153, 100);
            this.memoryCapacityBar_DevMem.MaxCapacity = 100;
            this.memoryCapacityBar_DevMem.MemoryName = "";
            this.memoryCapacityBar_DevMem.Name = "memoryCapacityBar_DevMem";
            this.memoryCapacityBar_DevMem.OpenCapacity = "";
            this.memoryCapacityBar_DevMem.RequestCapacity = 0;
            this.memoryCapacityBar_DevMem.SelectColor = false;
            this.memoryCapacityBar_DevMem.Size = new System.Drawing.Size(810, 45);
            this.memoryCapacityBar_DevMem.TabIndex = 4;
            this.memoryCapacityBar_DevMem.TabStop = false;
            this.memoryCapacityBar_DevMem.UsedCapacity = 30;
            this.memoryCapacityBar_DevMem.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DataMem
            // 
            this.memoryCapacityBar_DataMem.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem.Error = false;
            this.memoryCapacityBar_DataMem.Location = new System.Drawing.Point(153, 55);
            this.memoryCapacityBar_DataMem.MaxCapacity = 100;
            this.memoryCapacityBar_DataMem.MemoryName = "";
            this.memoryCapacityBar_DataMem.Name = "memoryCapacityBar_DataMem";
            this.memoryCapacityBar_DataMem.OpenCapacity = "";
            this.memoryCapacityBar_DataMem.RequestCapacity = 0;
            this.memoryCapacityBar_DataMem.SelectColor = false;
            this.memoryCapacityBar_DataMem.Size = new System.Drawing.Size(810, 45);
            this.memoryCapacityBar_DataMem.TabIndex = 3;
            this.memoryCapacityBar_DataMem.TabStop = false;
            this.memoryCapacityBar_DataMem.UsedCapacity = 30;
            this.memoryCapacityBar_DataMem.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_PrgMem
            // 
            this.memoryCapacityBar_PrgMem.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_PrgMem.Error = false;
            this.memoryCapacityBar_PrgMem.Location = new System.Drawing.Point(153, 10);
            this.memoryCapacityBar_PrgMem.MaxCapacity = 100;
            this.memoryCapacityBar_PrgMem.MemoryName = "";
            this.memoryCapacityBar_PrgMem.Name = "memoryCapacityBar_PrgMem";
            this.memoryCapacityBar_PrgMem.OpenCapacity = "";
            this.memoryCapacityBar_PrgMem.RequestCapacity = 0;
            this.memoryCapacityBar_PrgMem.SelectColor = false;
            this.memoryCapacityBar_PrgMem.Size = new System.Drawing.Size(810, 45);
            this.memoryCapacityBar_PrgMem.TabIndex = 2;
            this.memoryCapacityBar_PrgMem.TabStop = false;
            this.memoryCapacityBar_PrgMem.UsedCapacity = 30;
            this.memoryCapacityBar_PrgMem.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DataMem_Prg
            // 
            this.memoryCapacityBar_DataMem_Prg.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Prg.Error = false;
            this.memoryCapacityBar_DataMem_Prg.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_DataMem_Prg.MaxCapacity = 0;
            this.memoryCapacityBar_DataMem_Prg.Name = "memoryCapacityBar_DataMem_Prg";
            this.memoryCapacityBar_DataMem_Prg.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Prg.RequestCapacity = 0;
            this.memoryCapacityBar_DataMem_Prg.RequestCapacityByte = 0;
            this.memoryCapacityBar_DataMem_Prg.SelectColor = false;
            this.memoryCapacityBar_DataMem_Prg.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_DataMem_Prg.TabIndex = 0;
            this.memoryCapacityBar_DataMem_Prg.TabStop = false;
            this.memoryCapacityBar_DataMem_Prg.UsedCapacity = 0;
            this.memoryCapacityBar_DataMem_Prg.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DataMem_Rst
            // 
            this.memoryCapacityBar_DataMem_Rst.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Rst.Error = false;
            this.memoryCapacityBar_DataMem_Rst.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_DataMem_Rst.MaxCapacity = 0;
            this.memoryCapacityBar_DataMem_Rst.Name = "memoryCapacityBar_DataMem_Rst";
            this.memoryCapacityBar_DataMem_Rst.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Rst.RequestCapacity = 0;
            this.memoryCapacityBar_DataMem_Rst.RequestCapacityByte = 0;
            this.memoryCapacityBar_DataMem_Rst.SelectColor = false;
            this.memoryCapacityBar_DataMem_Rst.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_DataMem_Rst.TabIndex = 0;
            this.memoryCapacityBar_DataMem_Rst.TabStop = false;
            this.memoryCapacityBar_DataMem_Rst.UsedCapacity = 0;
            this.memoryCapacityBar_DataMem_Rst.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DataMem_Prm
            // 
            this.memoryCapacityBar_DataMem_Prm.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Prm.Error = false;
            this.memoryCapacityBar_DataMem_Prm.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_DataMem_Prm.MaxCapacity = 0;
            this.memoryCapacityBar_DataMem_Prm.Name = "memoryCapacityBar_DataMem_Prm";
            this.memoryCapacityBar_DataMem_Prm.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Prm.RequestCapacity = 0;
            this.memoryCapacityBar_DataMem_Prm.RequestCapacityByte = 0;
            this.memoryCapacityBar_DataMem_Prm.SelectColor = false;
            this.memoryCapacityBar_DataMem_Prm.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_DataMem_Prm.TabIndex = 0;
            this.memoryCapacityBar_DataMem_Prm.TabStop = false;
            this.memoryCapacityBar_DataMem_Prm.UsedCapacity = 0;
            this.memoryCapacityBar_DataMem_Prm.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_DataMem_Dvc
            // 
            this.memoryCapacityBar_DataMem_Dvc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_DataMem_Dvc.Error = false;
            this.memoryCapacityBar_DataMem_Dvc.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_DataMem_Dvc.MaxCapacity = 0;
            this.memoryCapacityBar_DataMem_Dvc.Name = "memoryCapacityBar_DataMem_Dvc";
            this.memoryCapacityBar_DataMem_Dvc.OpenCapacity = "";
            this.memoryCapacityBar_DataMem_Dvc.RequestCapacity = 0;
            this.memoryCapacityBar_DataMem_Dvc.RequestCapacityByte = 0;
            this.memoryCapacityBar_DataMem_Dvc.SelectColor = false;
            this.memoryCapacityBar_DataMem_Dvc.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_DataMem_Dvc.TabIndex = 0;
            this.memoryCapacityBar_DataMem_Dvc.TabStop = false;
            this.memoryCapacityBar_DataMem_Dvc.UsedCapacity = 0;
            this.memoryCapacityBar_DataMem_Dvc.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_SDMem_Prg
            // 
            this.memoryCapacityBar_SDMem_Prg.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Prg.Error = false;
            this.memoryCapacityBar_SDMem_Prg.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_SDMem_Prg.MaxCapacity = 0;
            this.memoryCapacityBar_SDMem_Prg.Name = "memoryCapacityBar_SDMem_Prg";
            this.memoryCapacityBar_SDMem_Prg.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Prg.RequestCapacity = 0;
            this.memoryCapacityBar_SDMem_Prg.RequestCapacityByte = 0;
            this.memoryCapacityBar_SDMem_Prg.SelectColor = false;
            this.memoryCapacityBar_SDMem_Prg.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_SDMem_Prg.TabIndex = 0;
            this.memoryCapacityBar_SDMem_Prg.TabStop = false;
            this.memoryCapacityBar_SDMem_Prg.UsedCapacity = 0;
            this.memoryCapacityBar_SDMem_Prg.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_SDMem_Rst
            // 
            this.memoryCapacityBar_SDMem_Rst.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Rst.Error = false;
            this.memoryCapacityBar_SDMem_Rst.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_SDMem_Rst.MaxCapacity = 0;
            this.memoryCapacityBar_SDMem_Rst.Name = "memoryCapacityBar_SDMem_Rst";
            this.memoryCapacityBar_SDMem_Rst.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Rst.RequestCapacity = 0;
            this.memoryCapacityBar_SDMem_Rst.RequestCapacityByte = 0;
            this.memoryCapacityBar_SDMem_Rst.SelectColor = false;
            this.memoryCapacityBar_SDMem_Rst.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_SDMem_Rst.TabIndex = 0;
            this.memoryCapacityBar_SDMem_Rst.TabStop = false;
            this.memoryCapacityBar_SDMem_Rst.UsedCapacity = 0;
            this.memoryCapacityBar_SDMem_Rst.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_SDMem_Prm
            // 
            this.memoryCapacityBar_SDMem_Prm.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Prm.Error = false;
            this.memoryCapacityBar_SDMem_Prm.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_SDMem_Prm.MaxCapacity = 0;
            this.memoryCapacityBar_SDMem_Prm.Name = "memoryCapacityBar_SDMem_Prm";
            this.memoryCapacityBar_SDMem_Prm.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Prm.RequestCapacity = 0;
            this.memoryCapacityBar_SDMem_Prm.RequestCapacityByte = 0;
            this.memoryCapacityBar_SDMem_Prm.SelectColor = false;
            this.memoryCapacityBar_SDMem_Prm.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_SDMem_Prm.TabIndex = 0;
            this.memoryCapacityBar_SDMem_Prm.TabStop = false;
            this.memoryCapacityBar_SDMem_Prm.UsedCapacity = 0;
            this.memoryCapacityBar_SDMem_Prm.UseOpenCapacity = "";
            // 
            // memoryCapacityBar_SDMem_Dvc
            // 
            this.memoryCapacityBar_SDMem_Dvc.BackColor = System.Drawing.Color.White;
            this.memoryCapacityBar_SDMem_Dvc.Error = false;
            this.memoryCapacityBar_SDMem_Dvc.Location = new System.Drawing.Point(0, 0);
            this.memoryCapacityBar_SDMem_Dvc.MaxCapacity = 0;
            this.memoryCapacityBar_SDMem_Dvc.Name = "memoryCapacityBar_SDMem_Dvc";
            this.memoryCapacityBar_SDMem_Dvc.OpenCapacity = "";
            this.memoryCapacityBar_SDMem_Dvc.RequestCapacity = 0;
            this.memoryCapacityBar_SDMem_Dvc.RequestCapacityByte = 0;
            this.memoryCapacityBar_SDMem_Dvc.SelectColor = false;
            this.memoryCapacityBar_SDMem_Dvc.Size = new System.Drawing.Size(170, 35);
            this.memoryCapacityBar_SDMem_Dvc.TabIndex = 0;
            this.memoryCapacityBar_SDMem_Dvc.TabStop = false;
            this.memoryCapacityBar_SDMem_Dvc.UsedCapacity = 0;
            this.memoryCapacityBar_SDMem_Dvc.UseOpenCapacity = "";
            // 
            // PLCDataOperationDlg
            // 
            this.AcceptButton = this.m_button_Close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_button_Close;
            this.ClientSize = new System.Drawing.Size(999, 703);
            this.Controls.Add(button_Do);
            this.Controls.Add(this.m_Btn_DispMemory);
            this.Controls.Add(this.m_checkBoxbPreCheckMemory);
            this.Controls.Add(this.groupBox_Memory);
            this.Controls.Add(this.m_btn_CalcSizeForMemCard);
            this.Controls.Add(this.m_button_Close);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.PLCDataOperationTab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "PLCDataOperationDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCReadWriteDlg";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox_Memory.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// PostMessage queues the message and returns at once. WndProc relies on this so that the
        /// session query is answered before the message box opens. The bool result is not checked
        /// at the call site.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(nint hWnd, uint Msg,
            nint wParam, int lParam);

        /// <summary>
        /// Container for the image lists and the context menu. It is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_Disp;
        /// <summary>
        /// CheckOnClick lets the user toggle it. Initialize checks it at the end, and the
        /// tab-change handler clears it for a moment around the memory refresh and then restores
        /// it.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_FileSize;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_Setting;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_Fabarite;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_Func;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_PcMem;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_Remote;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_Time;
        /// <summary>
        /// Its enabled state is written in ResourceDefinition, Initialize, button_Do_ClickSub and
        /// the Function drop-down handler. The drop-down handler runs whenever the menu opens.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_DupOpe;
        /// <summary>
        /// Its height is added to or subtracted from the form height when the memory panel is
        /// toggled.
        /// </summary>
        protected System.Windows.Forms.GroupBox groupBox_Memory;
        /// <summary>
        /// Hidden by ResourceDefinition. It is protected, so derived dialogs can reach it.
        /// </summary>
        protected System.Windows.Forms.Button m_btn_CalcSizeForMemCard;
        /// <summary>
        /// Enabled follows the tab mode and the support value for 26300. Initialize and the
        /// tab-change handler set it.
        /// </summary>
        public System.Windows.Forms.Button m_btn_CalcSize;
        private System.Windows.Forms.Button m_button_Close;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_EasyVerify;
        /// <summary>
        /// Exposed through GetTreeItemImages. Its indexes are the kind numbers that the tree code
        /// compares, such as 4, 6 and 12 for folders, 5 for programs and 16 for FB files.
        /// </summary>
        private System.Windows.Forms.ImageList TreeItemList;
        /// <summary>
        /// The four main bars go into selectMemoryCapacityArray as slot 1 (SD), 2 (device), 3
        /// (data) and 0 (program).
        /// </summary>
        protected MemoryCapacityBar memoryCapacityBar_SDMem;
        protected MemoryCapacityBar memoryCapacityBar_DevMem;
        protected MemoryCapacityBar memoryCapacityBar_DataMem;
        protected MemoryCapacityBar memoryCapacityBar_PrgMem;
        /// <summary>
        /// The eight detail bars are placed in the group box only by InitializeForSI_PATTERN_1.
        /// </summary>
        private MemoryCapacityBarDtl memoryCapacityBar_DataMem_Prg;
        private MemoryCapacityBarDtl memoryCapacityBar_DataMem_Rst;
        private MemoryCapacityBarDtl memoryCapacityBar_DataMem_Prm;
        private MemoryCapacityBarDtl memoryCapacityBar_DataMem_Dvc;
        private MemoryCapacityBarDtl memoryCapacityBar_SDMem_Prg;
        private MemoryCapacityBarDtl memoryCapacityBar_SDMem_Rst;
        private MemoryCapacityBarDtl memoryCapacityBar_SDMem_Prm;
        private MemoryCapacityBarDtl memoryCapacityBar_SDMem_Dvc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_RemainingCapa;
        private System.Windows.Forms.Label label_Delete;
        private System.Windows.Forms.Label label_Req;
        private System.Windows.Forms.Label label_Use;
        protected System.Windows.Forms.Label Bmp_RemainingCapa;
        protected System.Windows.Forms.Label Bmp_Delete;
        protected System.Windows.Forms.Label Bmp_Req;
        protected System.Windows.Forms.Label Bmp_Use;
        /// <summary>
        /// InitializeComponent sets its TabIndex to 2, and that is the value the CurrentMode getter
        /// compares with.
        /// </summary>
        protected System.Windows.Forms.TabControl PLCDataOperationTab;
        /// <summary>
        /// The captions of the three non-read tabs are cleared for a new-project read and restored
        /// once it succeeds.
        /// </summary>
        public System.Windows.Forms.TabPage tabPage_Write;
        public System.Windows.Forms.TabPage tabPage_Read;
        public System.Windows.Forms.TabPage tabPage_Verify;
        public System.Windows.Forms.TabPage tabPage_Delete;
        /// <summary>
        /// Indexes 0 to 7 hold the normal on and off icons, 8 to 15 the pattern-1 set, and 16 to 19
        /// memory-card icons.
        /// </summary>
        private System.Windows.Forms.ImageList TabimageList;
        protected System.Windows.Forms.Button m_Btn_DispMemory;
        /// <summary>
        /// Shown only on the write tab for pattern 1, and cleared by ChangeTabImage on every tab
        /// change.
        /// </summary>
        private System.Windows.Forms.CheckBox m_checkBoxbPreCheckMemory;
        private System.Windows.Forms.ImageList viewFilterImageList;
        private System.Windows.Forms.Button button_Do;
        /// <summary>
        /// Its click handler is the virtual m_ToolStripMenuItem_FilePassword_Click.
        /// </summary>
        protected System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItem_FilePassword;
        #endregion


        #endregion
    }
}
