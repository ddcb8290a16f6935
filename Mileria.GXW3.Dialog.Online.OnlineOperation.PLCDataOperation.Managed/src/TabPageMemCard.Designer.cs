using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
#region Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Resource.StringTable.Managed;
    public partial class TabPageMemCard : RWTabPage
    {
        protected const int _MemCardTabYOfsEx = 55;

        protected const string _DescMelPrj = "$MELPRJ$";
        protected const int FOLDER_LENGTH_MAX = 252;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer componentsTabPageMemCard;

        protected System.Windows.Forms.GroupBox groupBox_Example;
        protected System.Windows.Forms.Label label_SD;
        protected System.Windows.Forms.PictureBox pictureBox_SD;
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
        protected Label label_Path;
        protected TextBox text_Reference;
        protected Button btn_Reference;

        /// <summary>
        /// TabPageMemCard
        /// </summary>
        public TabPageMemCard()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// TabPageMemCard
        /// </summary>
        /// <param name="pd"></param>
        public TabPageMemCard(PLCDataOperationDlg pd)
            : base(pd)
        {
            this.ParentDialog = pd;
            this.InitializeComponent();
        }

         ~TabPageMemCard()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 本タブの初期化処理を行います。
        /// </summary>
        /// <param name="cReadWriteCtrl">親ダイアログの参照</param>
        /// <returns>なし</returns>
        public override void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl)
        {
            base.Initialize(cReadWriteCtrl);
            this.InitDlgCtrl();
        }

        /// <summary>
        /// ダイアログの初期化処理を行います。
        /// </summary>
        /// <param></param>
        /// <returns>なし</returns>
        private void InitDlgCtrl()
        {
            m_btn_Favorite.Location = new System.Drawing.Point(
                m_btn_Favorite.Location.X,
                m_btn_Favorite.Location.Y + _MemCardTabYOfsEx);
            m_btn_TreeOpen.Location = new System.Drawing.Point(
                m_btn_TreeOpen.Location.X,
                m_btn_TreeOpen.Location.Y + _MemCardTabYOfsEx);
            m_btn_AllChoice.Location = new System.Drawing.Point(
                m_btn_AllChoice.Location.X,
                m_btn_AllChoice.Location.Y + _MemCardTabYOfsEx);
            m_btn_AllDelete.Location = new System.Drawing.Point(
                m_btn_AllDelete.Location.X, 
                m_btn_AllDelete.Location.Y + _MemCardTabYOfsEx);
            m_Update_Button.Location = new System.Drawing.Point(
                m_Update_Button.Location.X,
                m_Update_Button.Location.Y + _MemCardTabYOfsEx);
            groupBox_Example.Location = new System.Drawing.Point(
                groupBox_Example.Location.X,
                groupBox_Example.Location.Y + _MemCardTabYOfsEx);

            // コンポーネント表示文字列取得
            this.column_ItemName.HeaderText  = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_SDCARD_ITEM_COLUMN_NAME_HEADER_TEXT);
            this.column_Detail.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_SDCARD_ITEM_COLUMN_NAME_DETAIL_HEADER_TEXT);
            this.column_Title.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_SDCARD_ITEM_COLUMN_NAME_TITLE_HEADER_TEXT);
            this.column_Date.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_SDCARD_ITEM_COLUMN_NAME_DATE_HEADER_TEXT);
            this.column_Size.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_SDCARD_ITEM_COLUMN_NAME_SIZE_HEADER_TEXT);
            this.groupBox_Example.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_PCRW_TXT_EXAMPLE);
            this.label_SD.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_MEMCARD_TXT_MEMCARD);

            Bitmap bmpIconSd = new Bitmap(GetImageIconForColumnIndex(3));
            this.pictureBox_SD.Image = bmpIconSd;

            // 参照ボタン横のラベルにパスを表示する
            MemCardOperationDlg dlg = (MemCardOperationDlg)m_pcReadWriteCtrl.m_PcReadWriteDlg;
            string strReference = "";
            if (m_pcReadWriteCtrl.GetLastMemCardPath(ref strReference))
            {
                dlg.szMemCardDataFolderPass = strReference;
                this.text_Reference.Text = strReference;
            }
            else
            {
                dlg.szMemCardDataFolderPass = "";
                this.text_Reference.Text = "";
            }
        }

        /// <summary>
        /// アンマネージド リソースを解放し、Dispose メソッドを呼び出します。
        /// </summary>
        public override void Dispose()
        {
            this.Dispose(true);

            base.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// ボタン選択時の処理を行います。
        /// </summary>
        /// <param></param>
        /// <returns>なし</returns>
        public override uint doButtonMain()
        {
            uint ulRetResult = CPUerr.NORMAL;
            this.m_ulLastFailedAppError = 0;
            string szMessage="";
            List<string> lstHiddenItem = new List<string>();
            if (this.CheckHiddenItem(GridData, out lstHiddenItem))
            {
                string szItems = "";

                for (int i=0; i<lstHiddenItem.Count; i++)
                {
                    szItems += "\n";
                    szItems += lstHiddenItem[i];
                }

                string szWork=m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_CONFIRM_OVER_WRITE_MESSAGE);
                szWork = string.Format(szWork, szItems);

                if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(
                    szWork,
                    MessageBoxButtons.YesNo,
                    MessageBoxDefaultButton.Button1))
                {
                    return CPUerr.UNSUPPORT;
                }
            }

            // 操作対象ファイルリスト作成
            Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemList = 
                CreateFileTreeInformation(this.FileTreeList, GridData, false);

            if (stPcReadWriteItemList.ItemDataList != null)
            {
                // メモリーカードのパスが設定されているかどうか
                MemCardOperationDlg dlg = (MemCardOperationDlg)m_pcReadWriteCtrl.m_PcReadWriteDlg;
                if ("" == dlg.szMemCardDataFolderPass)
                {
                    ulRetResult = CPUerr.MEMORYCARD_PATH_ERROR;
                }

                if (CPUerr.MEMORYCARD_PATH_ERROR != ulRetResult)
                {
                    ulRetResult = this.Do(stPcReadWriteItemList, this.ParentDialog.Handle);
                }

                this.SetPLCWriteCollapseList();

                if (ulRetResult == CPUerr.NORMAL)
                {
                    // 表示
                    if (tabMode.MemCardRead == TabMode)
                    {
                        this.DispTree(false);
                    }

                    // 進捗ダイアログ自動非表示チェック
                    if (!m_pcReadWriteCtrl.CheckProgressAutoClose())
                    {
                        return ulRetResult;
                    }
                    // 成功メッセージ
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_CONFIRM_COMPLETE_MESSAGE);
                }
                else if(ulRetResult == CPUerr.SDMEMORY_PASSWORD_ERR)
                {
                    // パスワードが設定されているため、メモリーカードパラメタの書き込みができません
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_MEMORYCARD_PASSWORD);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_SYSPRO_TBL_DATA_ERR)
                {
                    // PLC名<文字列１>とは異なるCPUに保存しているシーケンスプログラムの転送はできません。
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_MEMORYCARD_SYSPROTBL);
                }
                else if (ulRetResult == CPUerr.CHANGE_REQ)
                {
                    m_pcReadWriteCtrl.ShowAppMessage(m_ulLastFailedAppError, GXW3StringID.IDS_PCRW_AFTER_WRITE_INFO, null);
                }
                else if (ulRetResult == CPUerr.UNSUPPORT)
                {
                    // 処理をキャンセルしました
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_WRITE_CANCELED);
                }
                else if (ulRetResult == CPUerr.MELPRJ_ERR)
                {
                    // メルプロジェクトが破損しているため処理を中止しました
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_MELPRJ);
                }
                else if (ulRetResult == CPUerr.SAME_NAME_DIFFERENT_PROJECT_ERR)
                {
                    string strErrorMsg = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_ERROR_SAME_NAME_DIFFERENT_PROJECT);
                    string tmpErrorCode = GetErrorString();
                    string ErrorCode = tmpErrorCode.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                    strErrorMsg = string.Format(strErrorMsg, ErrorCode);
                    m_pcReadWriteCtrl.ShowMessage(strErrorMsg);
                }
                else if (ulRetResult == CPUerr.SAME_NAME_AND_PROJECT_DIFFERENT_CPU_TYPE_ERR)
                {
                    string strErrorMsg = string.Format(this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_ERROR_SAME_NAME_AND_PROJECT_DIFFERENT_CPU_TYPE), GetErrorString());
                    m_pcReadWriteCtrl.ShowMessage(strErrorMsg);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_PROJECTTYPE_DIFFERENCE_ERR)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_MEMORYCARD_DIFFERENT_CPU_SYSTEM);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_MCDRACTIVE_ERR)
                {
                }
                else if (ulRetResult == CPUerr.SDMEMORY_ACTIVE_PRG_INFO_ERR)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_ACTIVE_PRG_INFO);
                }
                else if (ulRetResult == CPUerr.MB_OVERFLOW_ERR)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_MB_OVERFLOW);
                }
                else if (ulRetResult == CPUerr.NODETAIL)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_NODETAIL);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_PLC_DIRECTORY_STRUCTURE_ERR)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_PLC_DIRECTORY_STRUCTURE_ERR);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_ALREADY_WRITE_PASSWORD_ERR)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_MEMORYCARD_PASSWORD);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_PROJECTDIR_BROKEN_ERR)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_MEMORYCARD_DIRSTRUCTURE);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_WR_OTHER_PASSWORD_ERR)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_CPU_TYPE_UNSUPPORT);
                }

                else if (ulRetResult == CPUerr.SDMEMORY_DEVGROUP_DEVICE_NUMS_SAVE_MULTIPLE_PROJECT)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_WRITE_MB_DEVPARAM_MULTIPLE_PROJECT);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_MAKE_NEW_DIR_USE_SAMENAME_DIR)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_WRITE_MB_DIR_USE_SAMENAME_CMN_FOLDER);
                }
                else if (ulRetResult == CPUerr.NAVI_AREA_CREATE_ERR ||
                            ulRetResult == CPUerr.TARGET_RCP_IS_NOT_DIRECTOR)
                {
                    // IDS_PCRW_ERROR_CPUFUNCTION
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_CPUFUNCTION);
                }
                else if (ulRetResult == CPUerr.EXTERNFILE_INVALID_MONITOR_INFO)
                {
                    // You cannot import/export to/from folders and files with lengths of characters and types as follows: lengths of folder/file names: Over 40 \nExtensions: Other than .MON/.WTH/.SVD/.SVX/.CSV
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_EXTERNFILE_NAVI_INVALID_MONITOR_INFO);
                }
                else if (ulRetResult == CPUerr.EXTERNFILE_NAVI_ACTIVE_DENY)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_EXTERNFILE_NAVI_ACTIVE_DENY);
                }
                else if (ulRetResult == CPUerr.EXTERNFILE_NAVI_ACTIVE_CPU)
                {
                    // Make sure CPU connection is set correctly.
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_EXTERNFILE_NAVI_ACTIVE_CPU);
                }
                else if (m_pcReadWriteCtrl.DispDNaviMemCardError(ulRetResult, ref szMessage))
                {
                    // メモリーカード操作失敗（D-NAVI）
                    m_pcReadWriteCtrl.ShowMessage(szMessage);
                }
                else if (ulRetResult == CPUerr.ERR_NO_DISPLAY_DOWNWLOAD_COMPLETE)
                {
                    // プロジェクト利用不可
                    m_pcReadWriteCtrl.ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROJECT_UNSUPPORTED_ERR);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_CPU_TYPE_DIFFERENCE_ERR)
                {
                    string strErrorMsg = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_ERROR_MEMORYCARD_DIFFERENT_CPU);
                    m_pcReadWriteCtrl.ShowMessage(strErrorMsg);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_OPERATION_MODE_NOT_READWRITE)
                {
                    // メモリーカードを書き込み禁止に設定してください。
                    this.m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERROR_MEMORYCARD_MODE_PROTECT);
                }
                else if (ulRetResult == CPUerr.MELSECNET_H_DEVICE_PARAMETER_ERR)
                {
                    // CC-LinkIEフィールド 局情報設定（ネットワークスキャン有り）が使用時はデバイスパラメータ書き込みは実行されません。
                    this.m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_COMMON_PROHIBIT_DEVICE_PARAM_ERR);
                }
                else if (ulRetResult == CPUerr.CPU_BOOT_SUCCESS)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERR_COMMAND_PROCEDURE);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_MODULE_FORMAT_DIFFERENT)
                {
                }
                else if (ulRetResult == CPUerr.SDMEMORY_MODULE_CONFIGURATION_DIFFERENT)
                {
                }
                else if (ulRetResult == CPUerr.REDUNDANTCPU_FILESYSTEM_DIFFERENT)
                {
                    // ネットワーク面のファイルシステムが異なるバージョンで稼動時には処理を中止しました。
                    this.m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_COMMON_ERR_REDUNDANTCPU_FILESYSTEM_DIFFERENT);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_MODULE_MELPRG_TOO_BIG)
                {
                    // 選択したプログラムの総容量（XXXXXバイト）がプログラムファイル格納先のSDメモリーカードの空き容量（YYYYYバイト）を超えています。処理を中止しました。
                    this.m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERR_MODULE_MELPRG_TOO_BIG);
                }
                else if (ulRetResult == CPUerr.SDMEMORY_CARD_COMMON_NO_SPACE)
                {
                    // 原因：退避対象CPUと設定対象CPUの間で共通フォルダのファイルサイズとディレクトリ数が異なる。対策：同じ共通フォルダ があるか確認してください。
                    this.m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_ERR_MODULE_MELPRG_CMNERR);
                }
                else if (this.ParentDialog.RecLogProjectReadFlag)
                {
                    // 何らかのエラー発生
                    if(17 != ulRetResult)
                    {
                        // 強制中止以外なら
                        m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_RECLOGDIALOG_WARN_PROJECT_READ_ABORTED);
                    }
                }
                else
                {
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(ulRetResult, this.Handle);
                }
            }

            if (ParentDialog.RecLogProjectReadFlag)
            {
                this.CloseProgressDialog(ParentDialog.MainframeHandle);
            }
            else
            {
            this.CloseProgressDialog(this.ParentDialog.Handle);
            }
            return ulRetResult;
        }

        /// <summary>
        /// ツリー構成情報を作成します。（読出し用）
        /// </summary>
        /// <param name="ProjectNode">ノード</param>
        /// <param name="list">ファイル位置</param>
        /// <returns>なし</returns>
        protected void CreateReadTree(
            AdvancedDataGridView.TreeGridNode ProjectNode,
            List<FileTreeItemData> list, Mode eMode)
        {
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider pHWInfo;
            (new Mileria.GXW3.ServiceBus.Managed.ServiceProvider()).ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out pHWInfo);
            int nCpu = pHWInfo.GetSupportInfo((ulong)ePCIndependentSoftwareInfo.CpuType,
                                              26300ul);

            AdvancedDataGridView.TreeGridNode parentNode = ProjectNode.Nodes.Add(null, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_CPU), null, null, null, null, null, null, null);
            parentNode.Cells[COLUMN_EXECUTE] = CreateItemCheckBox(false);
            if (m_bArea == true && m_bReady == true)
            {
                parentNode.Cells[COLUMN_MULTIPORT] = CreateItemCheckBox(false);
            }
            parentNode.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            parentNode.Cells[COLUMN_ITEM_NAME].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            parentNode.Cells[COLUMN_ITEM_NAME].Style.Font = new System.Drawing.Font(
                System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
            // 画像displipの位置修正
            parentNode.ImageIndex = 6;

            // システムパラメータ（ボードID含）をツリーに登録
            CreateReadSystemParameterTree(parentNode, list, false);
            // ユニットパラメータをツリーに登録
            CreateReadUnitParameterTree(parentNode, list, false);

            //創造シリーズでない場合
            if (ProjectInfo.Project.PcSeries.LHSeries != m_pcReadWriteCtrl.GetCpuSeries())
            {
                // ユニットデータ
                CreateReadParameterTree(TreeItemKind.UnitData, parentNode, list, false);
                //ProfiBus設定
                CreateReadParameterTree(TreeItemKind.ProfiBus, parentNode, list, false);
            }

            //メモリーカードカード対応のCPUか
            int isSupportsdCard =
                m_pcReadWriteCtrl.GetSupportInfo((ulong)ePCIndependentSoftwareInfo.HWInfo,
                                                    31201ul);
            if (isSupportsdCard != 1)
            {
                //メモリーカード
                CreateReadParameterTree(TreeItemKind.MemoryCardParameter, parentNode, list, false);
            }

            //LHCPUではないときのみ.
            if ( (4 != nCpu) &&
                 (5 != nCpu) )
            {
                //リモートパスワード
                CreateReadParameterTree(TreeItemKind.RemotePassword, parentNode, list, false);
            }

            //子局ユニットコード
            CreateReadChildSlaveUnitTree(ProjectNode, list, ITEM_LEVEL, false);

            if (5 == nCpu)
            {
                // 演算プロファイル設定
                CreateReadChildTree(TreeItemKind.MotionSettingFolder, TreeItemKind.CalculationProfile, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_MOTION_SETTINGS), ProjectNode, list, TREE_STATUS_SIZE_ZERO);
            }
            //記録設定
            CreateReadChildRecordingSettingTree(ProjectNode, list, TREE_STATUS_SIZE_ZERO);

            //グローバルラベル
            CreateReadGlobalTree(ParentDialog.RecLogProjectReadFlag, ProjectNode, list, TREE_STATUS_SIZE_ZERO);

            //グローバルラベル初期値作成
            //ローカルラベル初期値作成
            if (eMode != Mode.MemCardRead)
            {
                CreateReadChildTree(TreeItemKind.GlobalLabelInitFolder, TreeItemKind.GlobalLabelInit, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_GLOBALLABELINIT), ProjectNode, list, TREE_STATUS_SIZE_ZERO);
                CreateReadChildTree(TreeItemKind.LocalLabelInitFolder, TreeItemKind.LocalLabelInit, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_LOCALLABELINIT), ProjectNode, list, TREE_STATUS_SIZE_ZERO);
            }

            //左下プログラムファイル
            if (0 == nCpu || 3 == nCpu || 4 == nCpu || 5 == nCpu)
            {
                CreateReadProgramTree(ParentDialog.RecLogProjectReadFlag, ProjectNode, list, TREE_STATUS_SIZE_ONE);
            }
            else if (1 == nCpu) // 他のCPU
            {
                CreateReadProgramTree(ParentDialog.RecLogProjectReadFlag, ProjectNode, list, TREE_STATUS_SIZE_ZERO);
            }

            //FBFUN
            if (eMode == Mode.Delete)
            {
                if (4 == nCpu || 5 == nCpu)
                {
                    this.CreateDeleteChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_FBFUN), ProjectNode, list, TREE_STATUS_SIZE_ZERO);
                }
                else
                {
                    this.CreateDeleteChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_FBFUN), ProjectNode, list, TREE_STATUS_SIZE_ONE);
                }
            }
            else
            {
                CreateReadChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_FBFUN), ProjectNode, list, TREE_STATUS_SIZE_ONE);
            }                                                              

            //拡張ファイルレジスタファイル
            CreateReadChildTreeFileRegstor(TreeItemKind.ExFileRegisterFolder, TreeItemKind.ExFileRegister, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_EXFILEREGISTER), ProjectNode, list, TREE_STATUS_SIZE_TWO);

            //デバイスイニシャル
            CreateReadChildTree(TreeItemKind.DeviceInitFolder, TreeItemKind.DeviceInit, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_DEVICEINIT), ProjectNode, list, TREE_STATUS_SIZE_ZERO);

            //グローバルデバイスコメント
            CreateReadChildTree(TreeItemKind.GlobalDeviceComment, TreeItemKind.GlobalDeviceComment, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_DEVICECOMMENTS), ProjectNode, list, TREE_STATUS_SIZE_TWO);
            CreateReadChildTree(TreeItemKind.DeviceComment, TreeItemKind.LocalDeviceComment, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_LOCALDEVICECOMMENTS), ProjectNode, list, TREE_STATUS_SIZE_TWO);
        }

        /// <summary>
        /// ツリー構成情報を作成します。（書込み用）
        /// </summary>
        /// <param name="ProjectNode">ノード</param>
        /// <param name="list">ファイル位置</param>
        /// <returns>なし</returns>
        public void CreateWriteTree(AdvancedDataGridView.TreeGridNode ProjectNode, List<FileTreeItemData> list)
        {
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider pHWInfo;
            (new Mileria.GXW3.ServiceBus.Managed.ServiceProvider()).ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out pHWInfo);
            int nCpu = pHWInfo.GetSupportInfo((ulong)ePCIndependentSoftwareInfo.CpuType,
                                              26300ul);
            // CPU ノード
            AdvancedDataGridView.TreeGridNode parentNode = ProjectNode.Nodes.Add(
                null,
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_CPU),
                false,
                null,
                null,
                null,
                null,
                null,
                null);
            parentNode.Cells[COLUMN_EXECUTE] = CreateItemCheckBox(false);
            if (m_bArea && m_bReady)
            {
                parentNode.Cells[COLUMN_MULTIPORT] = CreateItemCheckBox(false);
            }
            parentNode.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            parentNode.Cells[COLUMN_ITEM_NAME].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            parentNode.Cells[COLUMN_ITEM_NAME].Style.Font = new System.Drawing.Font(
                System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
            // 画像displipの位置修正
            parentNode.ImageIndex = 6;

            // システムパラメータ(ボードID含）をツリーに登録
            this.CreateWriteParameterTree(TreeItemKind.SystemParameter, parentNode, list, false, true);
            this.CreateWriteParameterTree(TreeItemKind.UnitParameter, parentNode, list, false, true);

            //創造シリーズでない場合
            if (ProjectInfo.Project.PcSeries.LHSeries != m_pcReadWriteCtrl.GetCpuSeries())
            {
                // ユニットデータ
                this.CreateWriteParameterTree(TreeItemKind.UnitData, parentNode, list, false, true);
                // Conventional用ユニットデータQ
                this.CreateWriteParameterTree(TreeItemKind.UnitDataQ, parentNode, list, false, true);
                // カメラ認識ユニットデータ
                this.CreateWriteParameterTree(TreeItemKind.CameRecoUnitData, parentNode, list, false, true);
                // TSNPlus用ユニットデータ
                this.CreateWriteParameterTree(TreeItemKind.TSNPlusUnitData, parentNode, list, false, true);
                // シンプルモーション拡張設定
                this.CreateWriteParameterTree(TreeItemKind.SimpleMotionEx, parentNode, list, false, true);
                //ProfiBus設定
                this.CreateWriteParameterTree(TreeItemKind.ProfiBus, parentNode, list, false, true);
            }

            //メモリーカードカード対応のCPUか
            int isSupportsdCard =
                m_pcReadWriteCtrl.GetSupportInfo((ulong)ePCIndependentSoftwareInfo.HWInfo,
                                                    31201ul);
            if (isSupportsdCard != 1)
            {
                //メモリーカード
                CreateWriteParameterTree(TreeItemKind.MemoryCardParameter, parentNode, list, false, true);
            }

            //リモートパスワード
            this.CreateWriteParameterTree(TreeItemKind.RemotePassword, parentNode, list, false, true);

            //子局ユニットコード
            this.CreateWriteChildSlaveUnitTree(
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_SLAVE_STATION),
                ProjectNode,
                list,
                ITEM_LEVEL,
                true,
                false);

            //演算プロファイル（モーション設定）
            this.CreateWriteChildTree(
                 TreeItemKind.MotionSettingFolder,
                 TreeItemKind.CalculationProfile,
                 m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_MOTION_SETTINGS),
                 ProjectNode,
                 list,
                 TREE_STATUS_SIZE_ZERO,
                 true);

            //記録設定
            this.CreateWriteChildRecordingSettingTree(
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_REC_SETTINGS),
                ProjectNode,
                list,
                TREE_STATUS_SIZE_ZERO,
                true,
                false);

            //グローバルラベル
            this.CreateWriteGlobalLabelTree(
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_GLOBAL_LABEL),
                ProjectNode,
                list,
                TREE_STATUS_SIZE_ZERO,
                true,
                false);

            //グローバルラベル初期値作成
            this.CreateWriteChildTree(
                TreeItemKind.GlobalLabelInitFolder,
                TreeItemKind.GlobalLabelInit,
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_GLOBALLABELINIT),
                ProjectNode,
                list,
                TREE_STATUS_SIZE_ZERO,
                true);

            //ローカルラベル初期値作成
            this.CreateWriteChildTree(
                TreeItemKind.LocalLabelInitFolder,
                TreeItemKind.LocalLabelInit,
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_LOCALLABELINIT),
                ProjectNode,
                list,
                TREE_STATUS_SIZE_ZERO,
                true);

            //左下プログラムファイル
            if (0 == nCpu || 3 == nCpu)
            {
                this.CreateWriteChildTree(
                    TreeItemKind.ProgramFolder,
                    TreeItemKind.Program,
                    m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_PRGRM),
                    ProjectNode,
                    list,
                    TREE_STATUS_SIZE_ONE,
                    true);
            }
            else if (1 == nCpu || 4 == nCpu || 5 == nCpu)
            {
                this.CreateWriteChildTree(
                    TreeItemKind.ProgramFolder,
                    TreeItemKind.Program,
                    m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_PRGRM),
                    ProjectNode,
                    list,
                    TREE_STATUS_SIZE_ZERO,
                    true);
            }

            //FBFUN
            if (4 == nCpu || 5 == nCpu)
            {
                this.CreateWriteChildTreeFbFun(
                    TreeItemKind.FBFUNFolder,
                    m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_FBFUN),
                    ProjectNode,
                    list,
                    TREE_STATUS_SIZE_ZERO,
                    true);
            }
            else
            {
                this.CreateWriteChildTreeFbFun(
                    TreeItemKind.FBFUNFolder,
                    m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_FBFUN),
                    ProjectNode,
                    list,
                    TREE_STATUS_SIZE_ONE,
                    true);
            }

            //拡張ファイルレジスタファイル
            this.CreateWriteChildFileRegstorTree(
                TreeItemKind.ExFileRegisterFolder,
                TreeItemKind.ExFileRegister,
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_EXFILEREGISTER),
                ProjectNode,
                list,
                TREE_STATUS_SIZE_ZERO,
                null);

            //デバイスイニシャル
            this.CreateWriteChildTree(
                TreeItemKind.DeviceInitFolder,
                TreeItemKind.DeviceInit,
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_DEVICEINIT),
                ProjectNode,
                list,
                TREE_STATUS_SIZE_ZERO,
                true);
            //グローバルデバイスコメント
            this.CreateWriteChildTree(
                TreeItemKind.GlobalDeviceComment,
                TreeItemKind.GlobalDeviceComment,
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_DEVICECOMMENTS),
                ProjectNode,
                list,
                TREE_STATUS_SIZE_TWO,
                true);

            this.CreateWriteChildTree(
                TreeItemKind.DeviceComment,
                TreeItemKind.LocalDeviceComment,
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PCRW_TXT_LOCALDEVICECOMMENTS),
                ProjectNode,
                list,
                TREE_STATUS_SIZE_TWO,
                true);
        }

        /// <summary>
        /// Driveindexを返す
        /// 子画面の場合以外の関数
        /// </summary>
        /// <param></param>
        /// <returns>Driveindex</returns>
        protected override int GetTargetDriveIndex(string szDataName, out DialogResult result)
        {
            int index = 3;
            result = DialogResult.OK;
            return index;
        }

        /// <summary>
        /// フォルダブラウザを表示して選択したフォルダをパラメータに反映させます。
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント情報</param>
        /// <returns>なし</returns>
        private void btn_ReferenceSD_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "";

                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // フォルダブラウザで選択したパスを設定
                    MemCardOperationDlg dlg = (MemCardOperationDlg)m_pcReadWriteCtrl.m_PcReadWriteDlg;
                    dlg.szMemCardDataFolderPass = fbd.SelectedPath;

                    this.text_Reference.Text = fbd.SelectedPath;

                    if (tabMode.MemCardRead == TabMode)
                    {
                        uint ulRetResult = CPUerr.NORMAL;
                        String szMsg;
                        // 表示
                        ulRetResult = this.DispTree(true);

                        if (ulRetResult != CPUerr.NORMAL)
                        {
                            szMsg = "";
                            // 失敗メッセージ
                            if (ulRetResult == CPUerr.DISCSPACE_SHORTAGE)
                            {
                                // 空き容量不足
                                m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_READ_DISK_NOT_FREE);
                            }
                            else if(ulRetResult == CPUerr.CPU_UNIT_NO_INFORMATION_FILE)
                            {
                                // プロジェクトが見つかりません
                                m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_CONFIRM_PROJECT_NOT_EXIST);
                            }
                            else if (ulRetResult == CPUerr.BIN_FILE_NOEXIST)
                            {
                                m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PCRW_NO_SELECT_PRG);
                            }
                            else if (m_pcReadWriteCtrl.DispDNaviMemCardError(ulRetResult, ref szMsg))
                            {
                                // メモリーカード操作失敗（D-NAVI）
                                m_pcReadWriteCtrl.ShowMessage(szMsg);
                            }
                            else
                            {
                                m_pcReadWriteCtrl.ShowNaviErrorMessage(ulRetResult, this.Handle);
                            }
                        }
                    }

                    // 最後に指定したメモリーカードのパスを保存する（登録フォルダ以下のファイル）
                    {
                        m_pcReadWriteCtrl.SetLastMemCardPath(dlg.szMemCardDataFolderPass);
                    }
                }
            }
        }

        /// <summary>
        /// ボタン選択禁止中の進捗ダイアログを閉じます
        /// </summary>
        /// <param></param>
        /// <returns>なし</returns>
        protected void CloseProgressDialog(IntPtr handle)
        {
            m_pcReadWriteCtrl.CloseProgressDialog(handle);
        }

        /// <summary>
        /// システムパラメータファイ宇ドのツリーを作成します。
        /// ※システムパラメータ、セーフティープートスキャンパラメータ、セーフティーCPUパラメータ
        /// </summary>
        /// <param name="ParameterNode">ツリーノード</param>
        /// <param name="list">ファイルリストへのポインタ</param>
        /// <returns>なし</returns>
        private void CreateReadSystemParameterTree(AdvancedDataGridView.TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree, bool bDetailButton)
        {
            TreeItemKind eSystemParameterKind = TreeItemKind.SystemParameter;
            if (ParentDialog.RecLogProjectReadFlag)
            {
                foreach(FileTreeItemData fileTree in listFileTree)
                {
                    if(TreeItemKind.SafetySystemParameter == fileTree.Kind ||TreeItemKind.SafetyCpuParameter == fileTree.Kind)
                    {
                        eSystemParameterKind = fileTree.Kind;
                        break;
                    }
                }
            }
            this.CreateReadParameterTree(eSystemParameterKind, ParameterNode, listFileTree, bDetailButton);
        }

        /// <summary>
        /// ユニットパラメータファイルのツリーを作成します。
        /// ※ユニットパラメータ
        /// </summary>
        /// <param name="ParameterNode">ツリーノード</param>
        /// <param name="list">ファイルリストへのポインタ</param>
        /// <returns>なし</returns>
        private void CreateReadUnitParameterTree(AdvancedDataGridView.TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree, bool bDetailButton)
        {
            TreeItemKind eUnitParameterKind = TreeItemKind.UnitParameter;
            if(ParentDialog.RecLogProjectReadFlag)
            {
                foreach(FileTreeItemData fileTree in listFileTree)
                {
                    if(TreeItemKind.SafetyUnitParameter == fileTree.Kind)
                    {
                        eUnitParameterKind = fileTree.Kind;
                        break;
                    }
                }
            }
            this.CreateReadParameterTree(eUnitParameterKind, ParameterNode, listFileTree, bDetailButton);
        }

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (componentsTabPageMemCard != null) )
            {
                componentsTabPageMemCard.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        protected void InitializeComponent()
        {
            // デザイナ
            this.groupBox_Example = new System.Windows.Forms.GroupBox();
            this.pictureBox_SD = new System.Windows.Forms.PictureBox();
            this.label_SD = new System.Windows.Forms.Label();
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
            this.label_Path = new System.Windows.Forms.Label();
            this.text_Reference = new System.Windows.Forms.TextBox();
            this.btn_Reference = new System.Windows.Forms.Button();
            this.groupBox_Example.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SD)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Example
            // 
            this.groupBox_Example.Controls.Add(this.pictureBox_SD);
            this.groupBox_Example.Controls.Add(this.label_SD);
            this.groupBox_Example.Location = new System.Drawing.Point(283, 6);
            this.groupBox_Example.Name = "groupBox_Example";
            this.groupBox_Example.Size = new System.Drawing.Size(144, 52);
            this.groupBox_Example.TabIndex = 4;
            this.groupBox_Example.TabStop = false;
            this.groupBox_Example.Text = "groupBox_Example";
            // 
            // pictureBox_SD
            // 
            this.pictureBox_SD.Location = new System.Drawing.Point(14, 24);
            this.pictureBox_SD.Name = "pictureBox_SD";
            this.pictureBox_SD.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_SD.TabIndex = 130;
            this.pictureBox_SD.TabStop = false;
            // 
            // label_SD
            // 
            this.label_SD.AutoSize = true;
            this.label_SD.Location = new System.Drawing.Point(34, 26);
            this.label_SD.Name = "label_SD";
            this.label_SD.Size = new System.Drawing.Size(48, 12);
            this.label_SD.TabIndex = 1;
            this.label_SD.Text = "label_SD";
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
            // label_Path
            //
            this.label_Path.AutoSize = true;
            this.label_Path.Location = new System.Drawing.Point(10, 13);
            this.label_Path.Name = "label_Path";
            this.label_Path.Size = new System.Drawing.Size(35, 12);
            this.label_Path.TabIndex = 8;
            this.label_Path.TabStop = false;
            this.label_Path.Text = "label1";
            //
            // text_Reference
            //
            this.text_Reference.Location = new System.Drawing.Point(114, 10);
            this.text_Reference.Name = "text_Reference";
            this.text_Reference.ReadOnly = true;
            this.text_Reference.Size = new System.Drawing.Size(726, 19);
            this.text_Reference.TabIndex = 9;
            this.text_Reference.TabStop = false;
            // 
            // btn_Reference
            // 
            this.btn_Reference.Location = new System.Drawing.Point(849, 8);
            this.btn_Reference.Name = "btn_Reference";
            this.btn_Reference.Size = new System.Drawing.Size(109, 25);
            this.btn_Reference.TabIndex = 3;
            this.btn_Reference.Text = "button1";
            this.btn_Reference.UseVisualStyleBackColor = true;
            this.btn_Reference.Click += new System.EventHandler(this.btn_ReferenceSD_Click);
            // 
            // TabPageMemCard
            // 
            this.Controls.Add(this.btn_Reference);
            this.Controls.Add(this.text_Reference);
            this.Controls.Add(this.label_Path);
            this.Controls.Add(this.groupBox_Example);
            this.Name = "TabPageMemCard";
            this.Controls.SetChildIndex(this.groupBox_Example, 0);
            this.Controls.SetChildIndex(this.m_Update_Button, 0);
            this.Controls.SetChildIndex(this.m_btn_AllDelete, 0);
            this.Controls.SetChildIndex(this.m_btn_TreeOpen, 0);
            this.Controls.SetChildIndex(this.m_btn_AllChoice, 0);
            this.Controls.SetChildIndex(this.m_btn_Favorite, 0);
            this.Controls.SetChildIndex(this.label_Path, 0);
            this.Controls.SetChildIndex(this.text_Reference, 0);
            this.Controls.SetChildIndex(this.btn_Reference, 0);
            this.groupBox_Example.ResumeLayout(false);
            this.groupBox_Example.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 8F);
        }
    }
}
#endregion
