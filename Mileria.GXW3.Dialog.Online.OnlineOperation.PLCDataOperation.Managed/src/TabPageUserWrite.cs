/*
 * Lists user data files from a PC folder in a tree grid and writes the checked ones through the
 * shared read/write controller to the PLC-side folders. The constructor builds the grid.
 * Initialize hides columns and lays out the PC, CPU and SD path rows. DispTree scans the PC
 * folder, filters each file through CheckSupportFile and CheckFileExtension, and passes the
 * remaining FileTreeItemData list to CreateTree. Do checks the size and path length of every
 * checked item, runs the SD card check, and only then calls UserDataWrite. The folder paths,
 * m_iRetPattern and m_pcReadWriteCtrl are inherited state that every step reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using System.IO;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Write側タブページクラス
    /// </summary>
    public class TabPageUserWrite : TabPageUser
    {
        #region Fields
        /// <summary>
        /// Container for managing the resource
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Properties
        /// <summary>
        /// modeの取得
        /// </summary>
        public override tabMode TabMode
        {
            // Fixed value that tells callers this page is the user-data write tab.
            get { return tabMode.UserWrite; }
        }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TabPageUserWrite()
        {
            // Builds the controls without assigning ParentDialog or GridData, unlike the other
            // constructor.
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pd">親Dialog(PcReadWriteControlDlg,over)</param>
        public TabPageUserWrite(PLCDataOperationDlg pd)
            : base(pd)
        {
            // ParentDialog must be assigned before InitializeComponent, because
            // InitializeComponent reads ParentDialog.GetTreeItemImages for the grid's ImageList.
            this.ParentDialog = (PLCDataOperationDlg)pd;
            InitializeComponent();

            // Hands the grid to the base class; DispTree assigns it again after rebuilding the
            // rows.
            this.GridData = this.treeGridView;
        }
        /// <summary>
        /// Releases the unmanaged resources and disposes of the managed resources used.
        /// </summary>
        public override void Dispose()
        {
            // Dispose(true) unhooks the grid handlers and disposes components before base.Dispose
            // runs.
            Dispose(true);

            // Take yourself off the Finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            base.Dispose();
            // Stops the finalizer from calling Dispose(false) again after an explicit dispose.
            System.GC.SuppressFinalize(this);
        }
        ~TabPageUserWrite()
        {
            // Passes false, so the handler removal and components disposal in Dispose(bool) are
            // skipped and only base.Dispose(false) runs.
            Dispose(false);
        }
        #endregion

        #region Methods
        /// <summary>
        /// 初期化。
        /// </summary>
        /// <param name="cReadWriteCtrl">親Dialog(PcReadWriteControlDlg,over)</param>
        public override void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl)
        {
            // Runs first because the lines below read m_iRetPattern and m_pcReadWriteCtrl, and
            // this override does not set either of them.
            base.Initialize(cReadWriteCtrl);

            // 基本ソフトでの登録は削除
            if (1 == m_iRetPattern)
            {
                // Columns are indexed in the AddRange order of InitializeComponent, so index 3 is
                // column_DriveSD, which is hidden only when m_iRetPattern is 1.
                this.treeGridView.Columns[3].Visible = false;
            }
            // Indexes 4 to 6 are column_DriveIntelli, column_Detail and column_Title, which are
            // hidden in every pattern.
            this.treeGridView.Columns[4].Visible = false;
            this.treeGridView.Columns[5].Visible = false;
            this.treeGridView.Columns[6].Visible = false;
            // Lays out three rows 26 px apart (labels at y 12/38/64, text boxes at 9/35/61,
            // buttons at 5/31/57), with columns at x 10, 231 and 849.
            this.label_PassPC.Location = new System.Drawing.Point(10, 12);
            this.label_PassCPU.Location = new System.Drawing.Point(10, 38);
            this.label_PassSD.Location = new System.Drawing.Point(10, 64);
            this.text_ReferencePC.Location = new System.Drawing.Point(231, 9);
            this.text_ReferenceCPU.Location = new System.Drawing.Point(231, 35);
            this.text_ReferenceSD.Location = new System.Drawing.Point(231, 61);
            this.btn_ReferencePC.Location = new System.Drawing.Point(849, 5);
            this.btn_ReferenceCPU.Location = new System.Drawing.Point(849, 31);
            this.btn_ReferenceSD.Location = new System.Drawing.Point(849, 57);
            // The PC row is always shown; the SD row's visibility is not changed here.
            this.label_PassPC.Visible = true;
            this.text_ReferencePC.Visible = true;
            this.btn_ReferencePC.Visible = true;
            this.label_PassPC.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.DLG_GXW3_ONLINE_PLCREADWRITE_CONTROL_DLG_STRING_19);
            this.btn_ReferencePC.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.DLG_GXW3_ONLINE_PLCREADWRITE_CHOOSE_FUNCTION_DLG_STRING_4);
            this.label_PassCPU.Visible = true;
            this.text_ReferenceCPU.Visible = true;
            // In pattern 1 the CPU path is shown but cannot be changed through its reference
            // button.
            if (1 == m_iRetPattern)
            {
                this.btn_ReferenceCPU.Visible = false;
            }
            else
            {
                this.btn_ReferenceCPU.Visible = true;
            }
            this.label_PassCPU.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.DLG_GXW3_ONLINE_PLCREADWRITE_CONTROL_DLG_STRING_15);
            this.btn_ReferenceCPU.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.DLG_GXW3_ONLINE_PLCDATAOPERATION_REFERENCE_BUTTON_STRING_2);
            this.label_PassSD.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.DLG_GXW3_ONLINE_PLCREADWRITE_CONTROL_DLG_STRING_16);
            this.btn_ReferenceSD.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.DLG_GXW3_ONLINE_PLCDATAOPERATION_REFERENCE_BUTTON_STRING_3);
        }
        /// <summary>
        /// 再帰コール配下の処理。
        /// </summary>
        /// <param name="aNode">ノード</param>
        /// <param name="aList">ファイルツリーリスト</param>
        /// <param name="aEMode">モード</param>
        protected override void CreateTreeSub(AdvancedDataGridView.TreeGridNode aNode, List<FileTreeItemData> aList, Mode aEMode, Dictionary<int, Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData> plcFileList, int aVerifyType = 0)
        {
            // Builds a single user-data folder node under aNode and fills it with UserData items
            // from aList; the other parameters are not passed on.
            CreateWriteChildTree(TreeItemKind.UserDataFolder, TreeItemKind.UserData, m_pcReadWriteCtrl.GetString(GXW3StringID.DLG_GXW3_ONLINE_PLCREADWRITE_CHOOSE_FUNCTION_DLG_STRING_15), aNode, aList, 0, true);
        }
        /// <summary>
        /// 最新状態へ更新
        /// </summary>
        /// <param name="bReadCabFiles">CAB読み込みフラグ</param>
        /// <param name="plcFileList">PLCファイルリスト</param>
        /// <returns>処理結果</returns>
        public override uint DispTree(bool bReadCabFiles, Dictionary<int, Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData> plcFileList)
        {
            // The result of the NeoWhoAreYou query is what this method returns, but the tree is
            // rebuilt whatever that result is.
            uint uiResult = 0;

            // タイプ
            string strPlcType = "";
            int iChkFlag = 1;
            uint iUserMemoryCheck = 0;
            uiResult = m_pcReadWriteCtrl.NeoWhoAreYou(ref strPlcType, iChkFlag, ref iUserMemoryCheck);

            // If szUserDataFolderPassPC is null, this list stays empty and the tree is built with
            // no file rows.
            List<FileTreeItemData> lstFileTree = new List<FileTreeItemData>();

            if (szUserDataFolderPassPC != null)
            {
                // Only files directly in the folder are listed; subfolders are not searched.
                DirectoryInfo objDir = new DirectoryInfo(szUserDataFolderPassPC);
                Boolean bDetectedPrgFile = false;
                foreach (FileInfo objFileInfo in objDir.GetFiles("*.*", SearchOption.TopDirectoryOnly))
                {
                    // In pattern 1, a file is listed only if IsFobadUpdateForFWFile accepts its
                    // name.
                    if (1 == m_iRetPattern)
                    {
                        if (!IsFobadUpdateForFWFile(objFileInfo.Name))
                        {
                            continue;
                        }
                    }

                    // サポートファイルののみ対象
                    if (!CheckSupportFile(objFileInfo))
                    {
                        continue;
                    }

                    // 拡張子が3文字の半角英数字以外は無視
                    if (CheckFileExtension(objFileInfo))
                    {
                        bDetectedPrgFile = true;
                        continue;
                    }

                    // Each listed file becomes an unchecked UserData item that carries its name,
                    // byte length and last write time.
                    FileTreeItemData data = new FileTreeItemData(
                        false
                        , TreeItemKind.UserData
                        , objFileInfo.Name
                        , (ulong)0
                        , (ulong)0
                        , (ulong)4
                        , ""
                        , Convert.ToUInt64(objFileInfo.Length)
                        , objFileInfo.LastWriteTime
                        , true
                        , false
                    );
                    lstFileTree.Add(data);
                }
                //一つでもプログラムファイルが含まれていたらメッセージを表示する
                if (bDetectedPrgFile)
                {
                    // Shown once after the scan, however many files were skipped by the extension
                    // check.
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.DLG_GXW3_ONLINE_PLCWRITE_COMMONCTRL_BUTTONTEXT1, null);
                }
            }

            // ツリー作成
            this.treeGridView.Nodes.Clear();

            // Refreshes the memory card state fields before the tree is built.
            m_pcReadWriteCtrl.CheckMemCardInstall(out m_bReady, out m_bProtect, out m_bArea, out m_bUsing);

            CreateTree(this.treeGridView, szUserDataFolderPassPC, lstFileTree, Mode.UserDataWrite, plcFileList, 0);
            ExpandAll(this.treeGridView);
            this.GridData = this.treeGridView;
            // The grid and FileTreeList are left holding the same list that was just built.
            FileTreeList = lstFileTree;

            return uiResult;
        }

        /// <summary>
        /// サポートファイルチェック
        /// </summary>
        /// <param name="File">チェックを行うファイル情報</param>
        /// <returns>サポートファイル。ture：サポートファイル、false：非サポートファイル</returns>
        private Boolean CheckSupportFile(FileInfo File)
        {
            // Returns true only for a non-empty file whose name and extension are not reserved.
            // The name is uppercased first, so the comparisons ignore case. For example,
            // "data.csv" gives ".CSV", which is not listed, so it returns true, while "Main.prg"
            // gives ".PRG" and returns false.
            Boolean bRet = false;

            // ファイルサイズ0は不正ファイル
            if (File.Length == 0)
            {
                // Zero-length files are rejected before any name check.
                return bRet;
            }

            string strName = File.Name;
            strName = strName.ToUpper(GXW3CultureInfo.CurrentCulture);

            // The extension runs from the last dot to the end and includes the dot, so four-letter
            // ones such as ".PCAP" are compared whole. A name with no dot gets an empty extension,
            // which matches no extension entry.
            int iPos = strName.LastIndexOf(".");
            string strExtension = "";
            if (-1 != iPos)
            {
                strExtension = strName.Substring(iPos, strName.Length - iPos);
            }

            // Besides the extension list, whole-name matches such as "EVENT.LOG" and any name
            // starting with "$" are rejected.
            if (strExtension != ".SYS"
                && strExtension != ".PRM"
                && strExtension != ".PRG"
                && strExtension != ".PFB"
                && strExtension != ".DCM"
                && strExtension != ".DID"
                && strExtension != ".QDR"
                && strName != "EVENT.LOG"
                && strName != "EVEN2.LOG"
                && strExtension != ".IFG"
                && strExtension != ".LID"
                && strExtension != ".CAB"
                && strExtension != ".LCS"
                && strExtension != ".LIS"
                && strExtension != ".SYP"
                && strExtension != "_HDB"
                && strExtension != ".DPS"
                && strExtension != ".DPD"
                && strExtension != ".PPR"
                && strExtension != ".SPR"
                && strExtension != ".SPG"
                && strExtension != ".SPB"
                && strExtension != ".SIF"
                && strExtension != ".QBR"
                && strExtension != ".BSI"
                && strExtension != ".BSC"
                && strExtension != ".BKD"
                && strExtension != ".BPR"
                && strExtension != ".SCD"
                && strExtension != ".PAT"
                && strExtension != ".FCD"
                && strExtension != ".PFA"
                && strExtension != ".SOM"
                && strExtension != _SafetySlaveParamFileExtension
                && strName != "EVENC.LOG"
                && strName != "EVENM.LOG"
                && strName != "LOGCOM.LAS"
                && strExtension != ".GLA"
                && strExtension != ".LLA"
                && strExtension != ".PCAP"
                && strExtension != ".PSI"
                && strExtension != ".PEM"
                && strExtension != ".APK"
                && strName != "ADDONINSTALLINFO.JSON"
                && strName != "LDBSYS.TXT"
                && strName != "LATCH_DEVLAB.BIN"
                && strName != "LATCH_DEVLAB.$$$"
                && strName.IndexOf("$") != 0
                && strExtension != ".QPG"
                && strExtension != ".QCD"
                && strExtension != ".QDI"
                && strExtension != ".QDR"
                && strExtension != ".QDL"
                && strExtension != ".QTD"
                && strExtension != ".QTX"
                && strExtension != ".QTR"
                && strExtension != ".QFD"
                && strExtension != ".QAD"
                && strExtension != ".DAT"
                && strExtension != ".DTM"
                && strExtension != ".WTM"
                && strExtension != ".QDF"
                && strExtension != ".QLG"
                && strExtension != ".QDS"
                && strExtension != ".GCD"
                && strExtension != ".QPA"
                && strExtension != ".QTS"
                && strExtension != ".QTL"
                && strExtension != ".QTP"
                && strExtension != ".MMP"
                && strExtension != ".RSI"
                && strName != "QN.QSY"
                && strName != "WORK.QSY"
                && strName != "TRACE.QSY"
                && strName != "PARAM.QPA"
                && strName != "IPARAM.QPA"
                && strName != "AUTOEXEC.QBT"
                && strName != "PROJINFO.CAB"
                && strName != "MEMBKUP0.QBP"
                && strName != "MEMBKUP1.QBP"
                && strName != "MEMBKUP2.QBP"
                && strName != "MEMBKUP3.QBP"
                && strName != "MONITOR.Q0"
        )
            {
                bRet = true;
                return bRet;
            }

            return bRet;
        }

        /// <summary>
        /// サポート拡張子ファイルチェック
        /// </summary>
        /// <param name="File">チェックを行うファイル情報</param>
        /// <returns>サポートの拡張子。ture：サポートファイル、false：非サポートファイル</returns>
        private Boolean CheckFileExtension(FileInfo File)
        {
            Boolean bRet = false;

            // Path.GetExtension includes the leading dot and returns an empty string when there is
            // no extension; the dot is removed below before testing.
            string strName = Path.GetExtension(File.Name);

            // 拡張子がないものは処理対象にしない
            if (strName.Length == 0)
            {
                bRet = true;
                return bRet;
            }

            // 拡張子の部分だけ抜きだし
            strName = strName.Substring(1);

            // 半角英数字かチェック
            var halfCharCheck = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9]+$");
            // For example, "a.t-t" fails here because of the hyphen, and the method returns true,
            // meaning the file is rejected.
            if (!halfCharCheck.IsMatch(strName))
            {
                bRet = true;
                return bRet;
            }
            // 拡張子が3文字以外は出力対象にしない
            if (strName.Length != 3)
            {
                bRet = true;
                return bRet;
            }

            return bRet;
        }

        /// <summary>
        /// データ操作
        /// </summary>
        /// <returns>処理結果</returns>
        public override uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            // Starts at 1 and is replaced by the SD check or the write result, or by 6 or 3 on a
            // validation failure.
            uint iRet = 1;

            // Validation state: 1 means no item is checked, 0 means every checked item passed, 2
            // means too large and 3 means path too long.
            int iErrPath = 1;

            // ファイルサイズとパス長のチェック
            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                // Only checked items are validated, and the loop stops at the first item that
                // fails.
                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked == true)
                {
                    iErrPath = 0;
                    // The limit is 33554432 bytes (32 MiB), so a file of exactly 32 MiB is
                    // rejected.
                    if (33554432UL <= stPcReadWriteItemDataList.ItemDataList[i].FileSize)
                    {
                        iErrPath = 2;
                        break;
                    }

                    string pcString_Pc = szUserDataFolderPassPC + "\\" + stPcReadWriteItemDataList.ItemDataList[i].FileName;
                    // Combined paths over 252 characters are rejected; for example, a
                    // 240-character folder plus "\" plus a 12-character name gives 253.
                    if (252 < pcString_Pc.Length)
                    {
                        iErrPath = 3;
                        break;
                    }

                    // Items with DriveNo 4 are also checked against the CPU folder path, and items
                    // with DriveNo 2 against the SD folder path.
                    if (4 == stPcReadWriteItemDataList.ItemDataList[i].DriveNo)
                    {
                        string pcString_Intelli = szUserDataFolderPassCPU + "\\" + stPcReadWriteItemDataList.ItemDataList[i].FileName;
                        if (252 < pcString_Intelli.Length)
                        {
                            iErrPath = 3;
                            break;
                        }
                    }
                    if (2 == stPcReadWriteItemDataList.ItemDataList[i].DriveNo)
                    {
                        string pcString_SD = szUserDataFolderPassSD + "\\" + stPcReadWriteItemDataList.ItemDataList[i].FileName;
                        if (252 < pcString_SD.Length)
                        {
                            iErrPath = 3;
                            break;
                        }
                    }
                }
            }
            if (iErrPath == 0)
            {
                // SDメモリカードチェック
                iRet = this.CheckSDMemoryCard(stPcReadWriteItemDataList, Mode.UserDataWrite);
                if (iRet == 0)
                {
                    // ライト
                    iRet = m_pcReadWriteCtrl.UserDataWrite(stPcReadWriteItemDataList, Handle,
                        szUserDataFolderPassPC, szUserDataFolderPassCPU, szUserDataFolderPassSD);
                    // When the write reports 1, the controller's last application error code is
                    // kept for later lookup.
                    if (iRet == 1)
                    {
                        m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
                    }
                }
            }
            else
            {
                if (iErrPath == 2)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.DLG_GXW3_ONLINE_PLCWRITE_COMMONCTRL_BUTTONTEXT5, null);
                    // Size and path-length errors show their message and return 6.
                    iRet = 6;
                }
                else if (iErrPath == 3)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.DLG_GXW3_ONLINE_PLCWRITE_COMMONCTRL_BUTTONTEXT6, null);
                    iRet = 6;
                }
                else
                {
                    // Reached when no item was checked.
                    iRet = 3;
                }
            }
            return iRet;
        }

        /// <summary>
        /// 参照ボタンから実行した場合でも、ツリーを変更しない
        /// </summary>
        protected override void UpdateTreeByReferenceButton()
        {
            // ツリーを変更しない
        }
        /// <summary>
        /// Releases the unmanaged resources used by the Control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; 
        /// <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are unhooked only on an explicit dispose with components present. Removing
            // them with new delegate instances works because delegates compare equal by target and
            // method.
            if (disposing && (components != null))
            {
                try
                {
                    // ハンドラを削除
                    this.treeGridView.CellContentClick -= new DataGridViewCellEventHandler(treeGridView_CellContentClick);
                    // The double-click event was wired to the click handler, so it is removed with
                    // that same handler.
                    this.treeGridView.CellContentDoubleClick -= new DataGridViewCellEventHandler(treeGridView_CellContentClick);
                    this.treeGridView.CellPainting -= new DataGridViewCellPaintingEventHandler(treeGridView_CellPainting);
                }
                catch
                {
                }
                // Reached even if unhooking throws, because the empty catch ignores any failure
                // there.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // treeGridView
            // 
            this.treeGridView = new AdvancedDataGridView.TreeGridView();
            this.treeGridView.AllowUserToAddRows = false;
            this.treeGridView.AllowUserToDeleteRows = false;
            this.treeGridView.AllowUserToResizeColumns = false;
            this.treeGridView.AllowUserToResizeRows = false;
            this.treeGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView.Columns.AddRange(new DataGridViewColumn[]{this.column_ItemImage,
        this.column_ItemName,
        this.column_DriveCPU,
        this.column_DriveSD,
        this.column_DriveIntelli,
        this.column_Detail,
        this.column_Title,
        this.column_Date,
        this.column_Size,
        this.column_ElementID,
        this.column_LocalDeviceFlg});
            this.treeGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.treeGridView.ImageList = ParentDialog.GetTreeItemImages;
            this.treeGridView.Location = new System.Drawing.Point(10, 142);
            this.treeGridView.MultiSelect = false;
            this.treeGridView.Name = "treeGridView_Write";
            this.treeGridView.RowHeadersVisible = false;
            this.treeGridView.Size = new System.Drawing.Size(947, 202);
            this.treeGridView.TabIndex = 10;
            this.treeGridView.CellContentClick += new DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
            // 
            // column_ItemImage
            // 
            this.column_ItemImage.Visible = false;
            // 
            // column_ItemName
            // 
            this.column_ItemName.Width = 260;
            // 
            // column_DriveCPU
            // 
            this.column_DriveCPU.Width = 50;
            // 
            // column_DriveSD
            // 
            this.column_DriveSD.Width = 50;
            // 
            // column_DriveIntelli
            // 
            this.column_DriveIntelli.Width = 50;
            // 
            // column_Detail
            // 
            this.column_Detail.Width = 75;
            // 
            // column_Title
            // 
            this.column_Title.Width = 150;
            // 
            // column_Date
            // 
            this.column_Date.Width = 120;
            // 
            // column_Size
            // 
            this.column_Size.Width = 170;
            // 
            // column_ElementID
            // 
            this.column_ElementID.Visible = false;
            // 
            // TabPageUserWrite
            // 
            this.Controls.Add(this.treeGridView);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.Font = new System.Drawing.Font("Tahoma", 8F);
        }
        #endregion

        #region Member variables
        /// <summary>
        /// TreeGridView
        /// </summary>
        protected AdvancedDataGridView.TreeGridView treeGridView;
        #endregion
    }
}
