/*
 * Builds the check-box tree grids from which the user picks items to read from, write to or delete
 * on the controller. It runs the transfer when the main button is pressed and turns the numeric
 * result into a single message. Each tree builder queries hardware support values (SD memory,
 * memory card, file-register location) on every call. These values decide which folders appear and
 * which drive column (0, 1 or 2) each branch uses. doButtonMain checks the selection and asks for
 * confirmations, then builds a PcReadWriteItemDataList from the grid or from stored bulk
 * device-memory settings and calls Do. Afterwards it saves selection and collapse state, maps the
 * result code to a message and closes the progress dialog. ResourceDefinition writes to controls
 * that only exist after InitializeComponent has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using AdvancedDataGridView;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.HardwareInfo.Managed;

using FunctionsTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types;
using OnlineOperationDlgTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types;
using PLCDataOperationTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Tab page that builds the selectable item trees for reading from or writing to the
    /// controller, runs the transfer on the main button and turns the numeric result into a user
    /// message.
    /// </summary>
    public class TabPageOnline : RWTabPage
    {
        #region Private.Members.

        /// <summary>
        /// Designer container created in InitializeComponent. It is null until then, which is why
        /// Dispose(bool) checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer componentsTabPageOnline = null;

        /// <summary>サポート情報のグループ(ライブラリ)</summary>
        private const ulong SupportGroupLibrary = 1;

        /// <summary>サポート情報ID(CPU/SDメモリ)</summary>
        private const ulong SupportIdSdMemory = 26300;

        /// <summary>サポート情報ID(メモリカード)</summary>
        private const ulong SupportIdMemoryCard = 26301;

        /// <summary>サポート情報ID(ファイルレジスタの格納先)</summary>
        private const ulong SupportIdFileRegisterLocation = 26305;

        #endregion

        #region Protected.Members.

        /// <summary>ItemImage</summary>
        protected DataGridViewImageColumn column_ItemImage;

        /// <summary>ItemName</summary>
        protected AdvancedDataGridView.TreeGridColumn column_ItemName;

        /// <summary>DriveCPU</summary>
        protected DataGridViewTextBoxColumn column_DriveCPU;

        /// <summary>DriveSD</summary>
        protected DataGridViewTextBoxColumn column_DriveSD;

        /// <summary>DriveIntelli</summary>
        protected DataGridViewTextBoxColumn column_DriveIntelli;

        /// <summary>Detail</summary>
        protected DataGridViewTextBoxColumn column_Detail;

        /// <summary>Title</summary>
        protected DataGridViewTextBoxColumn column_Title;

        /// <summary>Date</summary>
        protected DataGridViewTextBoxColumn column_Date;

        /// <summary>Size</summary>
        protected DataGridViewTextBoxColumn column_Size;

        /// <summary>ElementID</summary>
        protected DataGridViewTextBoxColumn column_ElementID;

        /// <summary>LocalDeviceFlg</summary>
        protected DataGridViewTextBoxColumn column_LocalDeviceFlg;

        /// <summary>GroupBox_Example</summary>
        protected GroupBox groupBox_Example;

        /// <summary>Label_Intelli</summary>
        protected Label label_Intelli;

        /// <summary>Label_SD</summary>
        protected Label label_SD;

        /// <summary>Label_CPU</summary>
        protected Label label_CPU;

        /// <summary>PictureBox_Intelli</summary>
        protected PictureBox pictureBox_Intelli;

        /// <summary>PictureBox_SD</summary>
        protected PictureBox pictureBox_SD;

        /// <summary>PictureBox_CPU</summary>
        protected PictureBox pictureBox_CPU;
        
        #endregion

        #region Public.Methods.

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TabPageOnline()
        {
            // Builds the layout only. This constructor passes no dialog to the base and assigns no
            // ParentDialog, while doButtonMain and CreateDevMemRangeRWDataList read ParentDialog
            // flags.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        ///
        /// pd:(親のフォーム)
        /// </summary>
        public TabPageOnline(PLCDataOperationDlg pd)
            : base(pd)
        {
            // ParentDialog is set before InitializeComponent so that anything the layout step
            // touches already sees the owning dialog.
            ParentDialog = pd;
            // pd goes to the base constructor as well as into ParentDialog, and the same controls
            // are then built as in the parameterless constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Fills header texts and the icon legend from the string table through m_pcReadWriteCtrl.
        /// It writes to columns, labels and picture boxes created in InitializeComponent, so it
        /// needs them to exist.
        /// </summary>
        protected override void ResourceDefinition()
        {
            // The base definitions run first, so every assignment below comes after them.
            base.ResourceDefinition();

            // Only five grid columns get a header text here: item, detail, title, date and size.
            // The image, drive, element-id and local-device-flag columns are not touched by this
            // method.
            this.column_ItemName.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_COLUMN_TITLE_ITEM);
            this.column_Detail.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_COLUMN_TITLE_DETAIL);
            this.column_Title.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_COLUMN_TITLE_TITLE);
            this.column_Date.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_COLUMN_TITLE_DATE);
            this.column_Size.HeaderText = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_COLUMN_TITLE_SIZE);
            // The legend group box and its three labels take their texts from the string table as
            // well.
            this.groupBox_Example.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_TABPAGEONLINE_GROUPTITLE_EXAMPLE);
			this.label_Intelli.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_TABPAGEONLINE_LABEL_INTELLI);
            this.label_SD.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_TABPAGEONLINE_LABEL_SD);
            this.label_CPU.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_TABPAGEONLINE_LABEL_CPU);

            // 将来対応① do-Start
            int supportSd = m_pcReadWriteCtrl.GetSupportInfo(
                SupportGroupLibrary,
                SupportIdMemoryCard
                );
            // A memory-card support value of 1 greys out the SD label in the icon legend; every
            // other value leaves it enabled.
            if (1 == supportSd)
            {
                // Only the label is disabled; the SD picture box below still receives its icon.
                this.label_SD.Enabled = false;
            }
            // 将来対応① do-End

            // GroupBox used for explanation of icons
            // Create Bitmap Object from Byte array

            Bitmap bmpEmulation = new Bitmap(GetImageIconForColumnIndex(2));
            // Columns 2, 3 and 4 are the CPU, SD and intelligent-unit drive columns, so each
            // legend picture uses the same icon as its column in the grid.
            Bitmap bmpSD = new Bitmap(GetImageIconForColumnIndex(3));
            // Each legend bitmap is a new Bitmap built from whatever GetImageIconForColumnIndex
            // returns for that column index.
            Bitmap bmpIntelli = new Bitmap(GetImageIconForColumnIndex(4));

            // GroupBox使用时、加入这俩句，例示用的图标动态显示在相应画面

            this.pictureBox_Intelli.Image = (System.Drawing.Image)bmpIntelli;
            // The picture boxes keep these bitmaps. bmpEmulation holds the column-2 icon and goes
            // to the CPU picture, matching the CPU drive column.
            this.pictureBox_SD.Image = (System.Drawing.Image)bmpSD;
            this.pictureBox_CPU.Image = (System.Drawing.Image)bmpEmulation;
        }

        /// <summary>
        /// Dispose(true) disposes the designer container and calls base.Dispose(true).
        /// base.Dispose() is then called as well, and finalization is suppressed only after both.
        /// </summary>
        public override void Dispose()
        {
            // Releases the designer container first, then lets the base class clean up, and
            // suppresses the finalizer because the work is already done.
            Dispose(true);
            base.Dispose();
            GC.SuppressFinalize(this);
        }

        ~TabPageOnline()
        {
            // The finalizer passes false, so the managed container is not touched from the
            // finalizer thread.
            Dispose(false);
        }

        /// <summary>
        /// Runs the main read/write action. It checks the selection, asks the user to confirm where
        /// needed, builds the item list, runs the transfer, saves the selection state and shows one
        /// message for the result. EscapeOperation means the user backed out.
        /// </summary>
        public override uint doButtonMain()
        {
            // Normal also stays the result when the built item list turns out null, because Do is
            // never called in that case.
            uint ulResult = (uint)NaviAppResult.Normal;
            // Cleared here so a failure message only shows an error code from this run.
            m_ulLastFailedAppError = 0;

            // 選択アイテムが、CPUとSDメモリの両方にチェックされていた場合
            IHWInfoProvider HWInfo;
            // The hardware info service is fetched through a new ServiceProvider on every press of
            // the main button.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out HWInfo);
            // Read once and used twice: for the both-checked rejection just below, and to choose
            // the direct Do call that applies when the value is 1 in mode 0.
            int supportSd = HWInfo.GetSupportInfo(SupportGroupLibrary, SupportIdSdMemory);
            // When the SD-memory support value is 1, an item checked for both CPU and SD is
            // rejected in every tab mode, before any dialog or transfer.
            if (1 == supportSd && CheckCPUAndSDMemoryBothChecked(this.FileTreeList, this.GridData))
            {
                // The code goes back to the caller with no message shown here. The
                // SDMemoryCPUBothSelected branch further down is only reached when Do itself
                // returns that code.
                return (uint)NaviAppResult.SDMemoryCPUBothSelected;
            }
            // Read mode, and mode 0, reject CPU plus SD even when the support value is not 1. Mode
            // 0 is compared as a raw number throughout this method.
            if (tabMode.Read == this.TabMode || this.TabMode == 0)
            {
                // This second test does not depend on supportSd, so read mode and mode 0 reject
                // CPU plus SD even on hardware where the first test did not apply.
                if (CheckCPUAndSDMemoryBothChecked(this.FileTreeList, this.GridData))
                {
                    return (uint)NaviAppResult.SDMemoryCPUBothSelected;
                }
            }

            // The convert-all check and the CPU-node rewrite below run only in tab mode 0.
            if (this.TabMode == 0)
            {
                // 全て変換ファイナリティが確認します
                if (this.CheckAllConvert())
                {
                    // Both flags start false and are overwritten by CheckAllProgramWrite through
                    // its out parameters.
                    bool bIncludeProgram = false;
                    bool bHasInvBlockProgram = false;
                    // Filled by CheckAllProgramWrite through ref with the CPU nodes whose check
                    // state is to be rewritten. An empty list means no confirmation is asked and
                    // nothing is rewritten.
                    List<TreeGridNode> listCheckCPUNode = new List<TreeGridNode>();

                    // 全PB 伝達先数ゼロ チェック
                    bool CheckAllProgWr = this.CheckAllProgramWrite(this.GridData, out bIncludeProgram, out bHasInvBlockProgram, ref listCheckCPUNode);
                    // Asks only when the program check failed and produced CPU nodes to change.
                    // The wording depends on whether the project has labels.
                    if (!CheckAllProgWr && 0 < listCheckCPUNode.Count)
                    {
                        // Starts empty and always receives one of the two string-table texts below
                        // before the dialog is shown.
                        string strHint = "";
                        if (this.m_pcReadWriteCtrl.m_bIsExistLabel == true)
                        {
                            strHint = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PROGRAMDESIGN_HANDOVERDEVICE_CHECKCPU_TITLE_CONFIRM);
                        }
                        else
                        {
                            strHint = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PROGRAMDESIGN_HANDOVERDEVICE_EXCHTMP_TITLE_CONFIRM);
                        }
                        // Yes is the default button. Choosing No returns EscapeOperation before
                        // any CPU node is changed, so the grid keeps the user's own selection.
                        if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(strHint, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                        {
                            return (uint)NaviAppResult.EscapeOperation;
                        }

                        // Starts at 2 and becomes 3 if any invalid program block was found. The
                        // invalid-block state wins when both flags are set.
                        int NodeKind = 2;
                        if (bIncludeProgram)
                        {
                            // 含有程序块
                            NodeKind = 2;
                        }
                        if (bHasInvBlockProgram)
                        {
                            // 含有无效的程序块
                            NodeKind = 3;
                        }
                        // ChangeCheckStateCPU is called once per collected node, in list order,
                        // and every call uses the same NodeKind.
                        for (int i = 0; i < listCheckCPUNode.Count; i++)
                        {
                            // Each node gets a fresh, empty queue map, so nothing is carried over
                            // from one node to the next.
                            this.ChangeCheckStateCPU(NodeKind, listCheckCPUNode[i], new Dictionary<TreeItemKind, Queue<FolderFilePair>>());
                        }
                    }
                }
            }

            //---非表示アイテム確認するかどうか---
            List<string> listHiddenItem = new List<string>();
            // Hidden items are listed one per line, each preceded by "\n", and put into the
            // confirmation text. Answering No cancels before anything is sent.
            if (this.CheckHiddenItem(this.GridData, out listHiddenItem))
            {
                // Example: hidden items "A" and "B" give "\nA\nB", so each name starts on its own
                // line inside the message.
                string strItem = "";
                for (int i = 0; i < listHiddenItem.Count; i++)
                {
                    strItem += "\n";
                    strItem += listHiddenItem[i];
                }
                string strHint = this.m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PLCDATAOPERATION_CHECK_HIDDENITEM_MESSAGE);
                // The joined list is passed as format argument 0 of the string-table text.
                strHint = string.Format(strHint, strItem);

                // Yes is the default. No ends the press with EscapeOperation before the item list
                // is built or the entity dirty flag is cleared.
                if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(strHint, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                {
                    return (uint)NaviAppResult.EscapeOperation;
                }
            }

            // Create PcReadWirteItemDataList object.
            PcReadWriteItemDataList plcReadWriteDataList;

            // A bulk device-memory read or write takes its item list from stored user settings,
            // not from the file tree shown here.
            if (ParentDialog.RangeReadFlag || ParentDialog.RangeWriteFlag)
            {
                // デバイスメモリの一括読み出し、書き込みの場合、
                // ファイルツリーからPCReadWrite用データを作成しない。

                plcReadWriteDataList = CreateDevMemRangeRWDataList();
            }
            else
            {
                // Builds the transfer list from the checked rows of FileTreeList and GridData,
                // passing false as the third argument.
                plcReadWriteDataList = CreateFileTreeInformation(FileTreeList, GridData, false);

            }

            // エンティティのダーティーフラグクリア
            SetEntityDirtyFlag(false);
            // A null item list skips the transfer, the result messages and the progress close, and
            // Normal is returned.
            if (plcReadWriteDataList.ItemDataList != null)
            {
                // 選択アイテムサイズ計算を行う場合(HWの場合のみ)
                if (1 == supportSd && this.TabMode == 0)
                {
                    // Mode 0 with SD support value 1 calls Do directly. In that case the user-auth
                    // destination is left as it is and no try/finally wraps the call.
                    ulResult = Do(plcReadWriteDataList, ParentDialog.Handle);

                }
                else
                {
                    // ページUP/DOWN属性対応
                    // 予約デバイスの書込みでは属性を無視する
                    bool backup_NewReadFlg = false;
                    // For a new-style read, the user-auth destination is set to false for the
                    // duration of the transfer. The previous value comes back through
                    // backup_NewReadFlg.
                    if ((tabMode.Read == this.TabMode) && ParentDialog.NewReadFlag)
                    {
                        // ファイナリティ正常終了なら属性を元に戻す
                        m_pcReadWriteCtrl.SetUserAuthDestination(false, ref backup_NewReadFlg);
                    }
                    // The finally block puts the saved auth value back even if Do throws.
                    try
                    {
                        // The list and the dialog's window handle go to Do, whose numeric result
                        // drives everything that follows.
                        ulResult = Do(plcReadWriteDataList, ParentDialog.Handle);
                    }
                    finally
                    {
                        // The restore repeats the condition checked before the call, so the saved
                        // value is put back only on the path that changed it.
                        if ((tabMode.Read == this.TabMode) && ParentDialog.NewReadFlag)
                        {
                            // ページのUP許可のみへの一時的な変更を退避している場合は戻す
                            bool tmp_Flg = false;
                            // tmp_Flg only receives the value being replaced and is not used
                            // afterwards.
                            m_pcReadWriteCtrl.SetUserAuthDestination(backup_NewReadFlg, ref tmp_Flg);
                        }
                    }
                }

                // シンボリックインフォメーション書込みモードに設定されていない場合
                if ((false == this.IsSymbolicInfoWriteMode()))
                {
                    // The selection is saved only when not in symbolic-info write mode, but the
                    // online tree list below is saved whenever it is non-null.
                    SetSelectedList();
                }

                // This save runs after the selection save above, whatever the symbolic-info write
                // mode is.
                if (this.m_OnlineSelectTreeList != null)
                {
                    SetSelectedList(this.m_OnlineSelectTreeList);
                }

                //---折畳み状態を保存する---
                SetPLCWriteCollapseList();

                //---シンボリックインフォメーション書込みモードを保存する---
                SetSymbolicInfoWriteModeToEntity();

                // After a Normal result, a new-style read, a safety parameter message in mode 0,
                // or a disabled progress auto-close each return early. Those paths skip the
                // error-code hand-off and the progress close at the end of the method.
                if (ulResult == (uint)NaviAppResult.Normal)
                {
                    // 設定
                    if (tabMode.Read == this.TabMode && ParentDialog.NewReadFlag)
                    {
                        // A Normal new-style read returns here, before the safety message check
                        // and without any success box.
                        return ulResult;
                    }
                    // ShowSafetyParamMessage is only called in mode 0. When it returns true, the
                    // method ends with Normal and no success box is shown.
                    if (this.TabMode == 0 && this.m_pcReadWriteCtrl.ShowSafetyParamMessage())
                    {
                        return ulResult;
                    }
                    
                    // 進捗の自動クローズの判断
                    if (this.m_pcReadWriteCtrl.CheckProgressAutoClose() == false)
                    {
                        // CheckProgressAutoClose is only consulted after the two checks above. A
                        // false result ends the method with Normal and no success box.
                        return ulResult;
                    }
                    
                    // メッセージ表示
                    if (!AutoWriteFlag)
                    {
                        // The success message is skipped during an automatic write.
                        ShowMessageOnTopMost(GXW3StringID.IDS_PROGRAMDESIGN_SUCCESSFUL);
                    }
                }
                else if ((uint)NaviAppResult.NETCBP == ulResult)
                {
                    // ネットワークカード未接続エラーメッセージ'
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_NETWORK_CARD_IS_NOT_CONNECTED);
                }
                else if ((uint)NaviAppResult.NetworkSecurityError == ulResult)
                {
                    // ネットワークセキュリティ認証エラー('
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_NETWORK_SECURITY_AUTHENTICATIONERR);
                }
                else if ((uint)NaviAppResult.NetworkIpAddressError == ulResult)
                {
                    // ネットワークIPアドレスエラー('
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_NETWORK_IP_ADDRESS_ERR);
                }
                else if ((uint)NaviAppResult.Failed == ulResult)
                {
                    // Uses the application error code captured during this run, which was reset to
                    // 0 at the start of the method.
                    m_pcReadWriteCtrl.ShowAppMessage(m_ulLastFailedAppError, GXW3StringID.IDS_PROGRAMDESIGN_APPLICATION_ERROR_MESSAGE, null);
                }
                else if ((uint)NaviAppResult.ImportCantDuplicateWrite == ulResult)
                {
                    // ここへ来る条件は正常では存在しない。
                    // 内部エラー'
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_ERROR_APPLICATION_MESSAGE);
                }
                else if ((uint)NaviAppResult.ImportCommentIsAutoGeneration == ulResult)
                {
                    // コメント自動生成が有効であるため書込めない
                    ShowMessage(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_COMMENT_WRITE_ERROR);
                }
                else if ((uint)NaviAppResult.SDMemoryCPUBothSelected == ulResult)
                {
                    // CPUとSDメモリの両方を選択はできません'
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_SD_CPU_BOTH_SELECTED_ERROR);
                }
                else if ((uint)NaviAppResult.ProcessingCancelled == ulResult)
                {
                    // 処理がキャンセルされた
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_PROCESSING_CANCELLED);
                }
                else if ((uint)NaviAppResult.TargetNotSupported == ulResult)
                {
                    // 本体未対応'
                    ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROJECT_UNSUPPORTED_ERR);
                }
                else if ((uint)NaviAppResult.SpecifiedTargetnotRegistered == ulResult)
                {
                    // 指定ターゲット非登録'
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_SPECIFIEDTARGETNOT_REGISTERED);
                }
                else if ((uint)NaviAppResult.NotExistFW == ulResult)
                {
                    // FWが非搭載エラー'
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_NOTEXISTFWERR);
                }
                else if ((uint)NaviAppResult.TapeStreamerNotConnected == ulResult)
                {
                    // テープストリーマー非接続'
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_TAPESTREAMERNOTCONNECTED);
                }
                else if ((uint)NaviAppResult.FileNotSelected == ulResult)
                {
                    // 保存するファイルを選択して下さい'
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_FILENOTSELECTED);
                }
                else if ((uint)NaviAppResult.SafetyPasswordUnmatch == ulResult)
                {
                    // The new-read flag chooses between the "all safety devices" wording and the
                    // "single unit" wording for a password mismatch.
                    if (ParentDialog.NewReadFlag)
                    {
                        // 'セーフティリモートパスワードと全セーフティ機器のパスワードが一致していません。
                        ShowMessage(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_SAFETY_WRITE_ERROR_ALL_PASS);
                    }
                    else
                    {
                        // 'セーフティリモートパスワードと本体のパスワードが一致していません。
                        ShowMessage(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_SAFETY_WRITE_ERROR_PASS);
                    }
                }
                else if ((uint)NaviAppResult.AccessRecordsRejectedSafetyUnsigned == ulResult)
                {
                    // アクセス履歴セーフティパスワードが不正です。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_PASSWORD_REJECTED_SAFETY_UNSIGNED);
                }
                else if ((uint)NaviAppResult.AccessRecordsRejectedSafetyMismatch == ulResult)
                {
                    // アクセス履歴安全パスワードが不一致です。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_PASSWORD_REJECTED_SAFETY_MISMATCH);
                }
                else if ((uint)NaviAppResult.AccessRecordsRejectedSafetyAuth == ulResult)
                {
                    // アクセス履歴安全パスワードがロックされました。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_PASSWORD_REJECTED_SAFETY_AUTH);
                }
                else if ((uint)NaviAppResult.AccessRecordsRejected == ulResult)
                {
                    // リモートパスワードが不正です。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_PASSWORD_REJECTED);
                }
                else if ((uint)NaviAppResult.AccessRecordsRejectedMismatch == ulResult)
                {
                    // リモートパスワードが一致していません。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_PASSWORD_REJECTED_MISMATCH);
                }
                else if ((uint)NaviAppResult.AccessRecordsRejectedAuth == ulResult)
                {
                    // リモートパスワードはロックされている為、今回の通信ではパスワードによる認証を行う事が出来ませんでした。ロックを解除する為に切断が必要です。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_PASSWORD_REJECTED_AUTH);
                }
                else if ((uint)NaviAppResult.AccessRecordsRejectedMissing == ulResult)
                {
                    // 今回の通信ではパスワードの指定が無かった為、パスワードによる認証を行う事が出来ませんでした。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_PASSWORD_REJECTED_MISSING);
                }
                else if ((uint)NaviAppResult.AccessRecordsNotSupportCommand == ulResult)
                {
                    // 接続している機器がパスワードによる認証に対応していません。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_PASSWORD_NOT_SUPPORT_COMMAND);
                }
                else if ((uint)NaviAppResult.RcpFileItemInsufficient == ulResult)
                {
                    // (レシピファイル)パラメータ設定データが存在しない保存形式のファイルを選択しています。パラメータ設定データが存在する保存形式のファイルを使用してください。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RCPFILEITEMINSUFFICIENT);
                }
                else if ((uint)NaviAppResult.RcpFileOutofDevice == ulResult)
                {
                    // レシピファイル内に履歴ファイルが存在しません。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RCPERLFEHISTORYNOTEXIST);
                }
                else if ((uint)NaviAppResult.AccessRecordsSvSdCustomizeKeyCodeWrongUid == ulResult)
                {
                    // CPUユニットとキーコードのUIDが一致しません。アクセス履歴ファイルはカスタマイズ不可
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_SVSD_CUSTOMIZE_KEYCODE_WRONG_UID);
                }
                else if ((uint)NaviAppResult.AccessRecordsSvSdCustomizeNotKeyCode == ulResult)
                {
                    // カスタマイズキーコードが見つかりません。アクセス履歴ファイルはカスタマイズ不可
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_SVSD_CUSTOMIZE_NOT_KEYCODE);
                }
                else if ((uint)NaviAppResult.ModifiedFeatureIdIsIncluded == ulResult)
                {
                    // Modified機能が使用されているファイルが存在します。
                    ShowMessage(GXW3StringID.IDS_ONLINEOPERATION_READREADER_MR_F5_COMPATIBILITY_ERROR);
                }
                else if ((uint)NaviAppResult.InstructionFileError == ulResult)
                {
                    // 入力アイテムエラー(インストラクションの書込み先のファイルがない場合)
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_INSTRUCTION_FILE_ERROR);
                }
                else if ((uint)NaviAppResult.OffsetValueError == ulResult)
                {
                    // インストラクションの書込み先のファイルのノード内オフセットが相違します。
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_OFFSET_VALUE_ERROR);
                }
                else if ((uint)NaviAppResult.FileOverWriteErr == ulResult)
                {
                    // FMRは追記はできません。ファイル上書き不可
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_FILEOVERWRITEERR);
                }
                else if ((uint)NaviAppResult.FileSizeIsZero == ulResult)
                {
                    // FMRが0バイトの為、ファイルの書込みは行われていません。
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_FILESIZEISZERO);
                }
                else if ((uint)NaviAppResult.SelectUnitNotMatch == ulResult)
                {
                    // 接続したCPUにプロジェクトの対象ユニットが接続されていません。
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_SELECTUNITNOTMATCH);
                }
                else if ((uint)NaviAppResult.NotSupportRemote == ulResult)
                {
                    // 本機種はリモート接続に対応していません'
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_NOT_SUPPORT_REMOTE);
                }
                else if ((uint)NaviAppResult.Operationlog0Error == ulResult)
                {
                    // operationlog.0エラー
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_OPERATIONLOGERR);
                }
                else if ((uint)NaviAppResult.DownloadWarning == ulResult)
                {
                    // ダウンロード警告
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_DOWNLOAD_WARNING);
                }
                else if ((uint)NaviAppResult.NotMainBase == ulResult)
                {
                    // CPUがメインベースに装着されていないと、この操作はできません。
                    ShowMessage(GXW3StringID.IDS_PROGRAMDESIGN_NOTMAINBASE);
                }
                else if ((uint)NaviAppResult.ForcedWriteATHDisabled == ulResult)
                {
                    // 当機能は無効となっています。
                    ShowMessage(GXW3StringID.IDS_ONLINEOPERATION_PROTOCOL_ASCIIHEX_UNDER_ERROR);
                }
                else if ((uint)NaviAppResult.UnmatchTimeStamp == ulResult)
                {
                    // 書き込んだファイルのタイムスタンプが、シーケンサ内の同名ファイルのタイムスタンプと一致しないため、一部のファイルを書き込めませんでした。
                    ShowMessage(GXW3StringID.IDS_ONLINEOPERATION_UNMATCH_TIMESTAMP);
                }
                else if ((uint)NaviAppResult.LabelDlltParse == ulResult)
                {
                    // The three label-related results each map to one fixed string-table message
                    // with no further details added.
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_LABELDLLTPARSE);
                }
                else if ((uint)NaviAppResult.LabelDlltType == ulResult)
                {
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_LABELDLLTYPE);
                }
                else if ((uint)NaviAppResult.LabelAddr == ulResult)
                {
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_LABELADDR);
                }
                else if (ulResult == (uint)NaviAppResult.COMMAND_7AH_REJECTCODE_1H_ERROR)
                {
                    // For a write refusal, the format text takes the error string as argument 0.
                    string strFormat = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PLCDATAOPERATION_CAUTION_WRITE_ERR);
                    string strHint;
                    // GetErrorString supplies the text placed into the message. For example, a
                    // returned "1a2f" is shown as "1A2F" in the write message.
                    string strErrCode = GetErrorString();
                    // The error code is upper-cased for the write message only. The read message
                    // below shows it as returned.
                    strHint = string.Format(strFormat, strErrCode.ToUpper(GXW3CultureInfo.CurrentCulture));
                    // The finished text goes through the string overload of ShowMessage rather
                    // than a string ID.
                    m_pcReadWriteCtrl.ShowMessage(strHint);
                }
                else if (ulResult == (uint)NaviAppResult.COMMAND_7AH_REJECTCODE_2H_ERROR)
                {
                    // Same shape as the write case above, but it uses the read-refusal format
                    // text.
                    string strFormat = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PLCDATAOPERATION_CAUTION_READ_ERR);
                    string strHint;
                    string strErrCode = GetErrorString();
                    // The error string is inserted exactly as returned, so "1a2f" stays "1a2f"
                    // here.
                    strHint = string.Format(strFormat, strErrCode);
                    m_pcReadWriteCtrl.ShowMessage(strHint);
                }
                else if (ulResult == (uint)NaviAppResult.Not_Modified_FeatureId_error)
                {
                    // Modfied機能が使用されています。
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_NOTMODIFYFEATUREID);
                }
                else if (ulResult == (uint)NaviAppResult.TargetPlcUnsupportFile_Error)
                {
                    // 指定したPLCユニットではサポートされていないファイルです。
                    ShowMessage(GXW3StringID.IDS_ONLINEOPERATION_PLCWRITE_UNSUPPORT_BOOT_FILE_FOR_2RM_CPU);
                }
                else if (ulResult == (uint)NaviAppResult.NotSupportTrackingTool)
                {
                    // 接続されている機器がトラッキングツールに対応していない可能性があります。
                    ShowMessage(GXW3StringID.IDS_ONLINEOPERATION_PLCWRITE_NOT_SUPPORT_TRACKING_TOOL);
                }
                else if (ulResult == (uint)NaviAppResult.AddressNoError)
                {
                    // 異機種でのトラッキング要求
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_ADDRESSNO_ERROR);
                }
                else if (ulResult == (uint)NaviAppResult.RCPFILE_USE_ADVANCED_SECURITY)
                {
                    // Each of the three recipe-file results below maps to one fixed string-table
                    // message.
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_RCP_FILE_IN_USE_ADVANCED_SECURITY);
                }
                else if (ulResult == (uint)NaviAppResult.RCPFILE_HAS_UNDEFINED_INFORMATION)
                {
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_RCPFILE_HAS_UNDEFINED_INFORMATION);
                }
                else if (ulResult == (uint)NaviAppResult.RCPFILE_HAS_TSN_INFORMATION)
                {
                    ShowMessage(GXW3StringID.IDS_PLCDATAOPERATION_RESULT_RCPHFE_HAS_TSN_INFORMATION);
                }
                else
                {
                    // Any result not handled above falls through to the generic navigation error
                    // handler.
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(ulResult, this.Handle);
                }

                // OpenIF エラーの時、先に入れたエラーコードを結果表示機能に入れる
                m_pcReadWriteCtrl.SetErrorCodeOpenIF(ulResult);

                // 一括読出中なら、一括読み出し画面を閉じる
                if (ParentDialog.RangeReadFlag || ParentDialog.RangeWriteFlag)
                {
                    // デバイスメモリ一括の場合はFromMainframeをハンドルとする
                    CloseProgressDialog(this.ParentDialog.MainframeHandle);
                }
                else
                {
                    // A bulk device-memory operation closes the progress dialog owned by the main
                    // frame. All other operations close the one owned by this dialog.
                    CloseProgressDialog(this.ParentDialog.Handle);
                }
            }
            // Every path that reaches this point returns Do's result, or Normal when no transfer
            // ran because the item list was null.
            return ulResult;
        }

        /// <summary>
        /// Reads the first OnlineOperationDevMemRangeRW element under the User root. Its read or
        /// write information is used depending on the range-read flag. This assumes at least one
        /// such element exists.
        /// </summary>
        private PcReadWriteItemDataList CreateDevMemRangeRWDataList()
        {
            // Both locals start null. plcReadWriteDataList is filled only through the out
            // parameter of the chosen Get call.
            Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationDevMemRangeRW rwData = null;
            PcReadWriteItemDataList plcReadWriteDataList = null;

    		// The provider is disposed when the using block ends, after the information has been
    		// copied out through the out parameter.
    		using(Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
    		{
                // Only the first OnlineOperationDevMemRangeRW element under the User root is used.
                // The as-cast makes rwData null if that element is of a different type.
                rwData = provider.FindRoot("User").FindDescendants(Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationDevMemRangeRW)[0] as Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationDevMemRangeRW;
                // When RangeReadFlag is set, the read information is taken even if RangeWriteFlag
                // is also set. Otherwise the write information is used.
                if (ParentDialog.RangeReadFlag)
                {
                    rwData.GetPlcReadInformation(out plcReadWriteDataList);
                }
                else
                {
                    rwData.GetPlcWriteInformation(out plcReadWriteDataList);
                }
		    }
            // In doButtonMain, this list replaces the grid-built list for bulk device-memory
            // operations.
            return plcReadWriteDataList;
        }
        #endregion

        #region Private.Methods.

        /// <summary>
        /// メッセージ表示
        /// </summary>
        private void ShowMessageOnTopMost(GXW3StringID stringId)
        {
            // メッセージボックス表示
            using (Form msgOwner = new Form())
            {
                // The temporary owner is made top-most so the success box shows above other
                // windows. The owner is disposed when the using block ends.
                msgOwner.TopMost = true;

                // The message is shown with the temporary top-most form as its owner, rather than
                // with this tab page.
                this.m_pcReadWriteCtrl.ShowMessage(stringId, msgOwner);

                // TopMost is switched off again before the form is disposed at the end of the
                // using block.
                msgOwner.TopMost = false;
            }
        }

        /// <summary>
        /// 読出ツリー作成
        /// </summary>
        /// <param name="ProjectNode"></param>
        protected void CreateReadTree(TreeGridNode ProjectNode, List<FileTreeItemData> list, Mode eMode)
        {
            //
            // 表示モードで変更する
            //
            IHWInfoProvider HWInfo;
            // The SD-memory support value from the hardware provider selects which nodes appear
            // and which drive column a branch uses. The values 0, 1, 3, 4 and 5 are handled below.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out HWInfo);

            // Read once per tree build. This value decides program, FB/FUN, motion-setting,
            // remote-password and file-register placement in this method.
            int supportSD = HWInfo.GetSupportInfo(SupportGroupLibrary, SupportIdSdMemory);

            // When m_pcConnect is non-zero, no nodes are added at all.
            if (this.m_pcConnect != 0)
            {
                // This check comes before the all-check row is added, so ProjectNode gets no child
                // at all in that case.
                return;
            }

            // The header row has nine cells, one per grid column. Cells 2 and 3 are then replaced
            // with check boxes.
            TreeGridNode ParameterNode = ProjectNode.Nodes.Add(new object[] {
				null,									            // ImageColumn
				m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_ALLCHECK),  // ItemName
				null,									            // ＣＰＵチェック時サイズ
				null,												// SDメモリチェック時サイズ
				null,
				null,
				null,
				null,
				null});		                                    // ファイルツリー

            // The CPU cell of the all-check row always gets an unchecked check box.
            ParameterNode.Cells[2] = CreateItemCheckBox(false);
            // The SD check box is added only when both m_bArea and m_bReady are set.
            if (this.m_bArea && this.m_bReady)
            {
                // Without both flags, the SD cell keeps its null value and shows no check box.
                ParameterNode.Cells[3] = CreateItemCheckBox(false);
            }
            // A fixed background colour, a fixed text colour and a bold font set the all-check row
            // apart from ordinary item rows.
            ParameterNode.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(
                214, 232, 255);
            ParameterNode.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(
                21, 66, 139);
            // A new bold Font is built from the default control font each time a tree is built.
            ParameterNode.Cells[1].Style.Font = new System.Drawing.Font(
                System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
            // Every all-check row built in this class uses row image index 6.
            ParameterNode.ImageIndex = 6;

            // bSafty decides whether safety parameter kinds replace the system and unit parameter
            // nodes built next.
            bool bSafty = m_pcReadWriteCtrl.IsSafetyTree(eMode);
            // パラメータの作成
            CreateReadSystemParameterTree(bSafty, ParameterNode, list, false);
            // Nodes are added under ParameterNode in call order, so this sequence is the order in
            // which the user sees the parameter rows.
            CreateReadUnitParameterTree(bSafty, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.UnitData, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.MotionUnit, ParameterNode, list, false);
            // The fourth argument is the detail-button flag. SimpleMotion, LPositioningUnitData
            // and LSrialCommuUnitData pass true; every other parameter kind here passes false.
            CreateReadParameterTree(TreeItemKind.SimpleMotion, ParameterNode, list, true);
            CreateReadParameterTree(TreeItemKind.LPositioningUnitData, ParameterNode, list, true);
            CreateReadParameterTree(TreeItemKind.LSrialCommuUnitData, ParameterNode, list, true);
            CreateReadParameterTree(TreeItemKind.MemoryCardParameter, ParameterNode, list, false);
            // Remote password is left out when the support value is 4 or 5.
            if (4 != supportSD && 5 != supportSD)
            {
                CreateReadParameterTree(TreeItemKind.RemotePassword, ParameterNode, list, false);
            }

            CreateReadParameterTree(TreeItemKind.ProfiNet, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.ProfiBus, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.FXOPCUA, ParameterNode, list, false);

            // CPU子ユニットパラメータ
            CreateReadChildSlaveUnitTree(ProjectNode, list, 2, bSafty);

            // モーション設定
            if (5 == supportSD)
            {
                // Motion settings appear only for support value 5, with calculation profiles as
                // their items, in drive column 0.
                CreateReadChildTree(TreeItemKind.MotionSettingFolder, TreeItemKind.CalculationProfile, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_MOTION_SETTING), ProjectNode, list, 0);
            }

            // レコーディング設定
            CreateReadChildRecordingSettingTree(ProjectNode, list, 0);

            //
            // その他の全てが書き込み先になる条件が同じなので
            // 処理を組み込んだメソッドを作る
            CreateReadGlobalTree(bSafty, ProjectNode, list, 0);

            //------------------------------
            // 読出し以外の条件
            //------------------------------
            if (eMode != Mode.Read)
            {
                // Label initial values are added only outside read mode, the global and then the
                // local folder, both in drive column 0.
                CreateReadChildTree(TreeItemKind.GlobalLabelInitFolder, TreeItemKind.GlobalLabelInit, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_GLOBALLABELINIT), ProjectNode, list, 0);
                CreateReadChildTree(TreeItemKind.LocalLabelInitFolder, TreeItemKind.LocalLabelInit, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_LOCALLABELINIT), ProjectNode, list, 0);
            }


            // The last argument is the drive column (0 = CPU, 1 = SD, 2 = intelligent unit,
            // following the legend icon indexes). Support values 0 and 3 place programs in column
            // 1; values 1, 4 and 5 place them in column 0. Any other value adds no program node.
            if (0 == supportSD || 3 == supportSD)
            {
                CreateReadProgramTree(bSafty, ProjectNode, list, 1);
            }
            else if (1 == supportSD || 4 == supportSD || 5 == supportSD)
            {
                CreateReadProgramTree(bSafty, ProjectNode, list, 0);
            }

            // fix No.396 start
            if (eMode == Mode.Delete)
            {
                // In delete mode, the FB/FUN folder uses column 0 for support values 4 and 5 and
                // column 1 otherwise. Outside delete mode, values 1, 4 and 5 use column 0.
                if (4 == supportSD || 5 == supportSD)
                {
                    // Delete mode builds the folder with CreateDeleteChildTreeFbFun instead of the
                    // read variant used in every other mode.
                    CreateDeleteChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FBFUN), ProjectNode, list, 0);
                }
                else
                {
                    CreateDeleteChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FBFUN), ProjectNode, list, 1);
                }
            }
            else if (1 == supportSD || 4 == supportSD || 5 == supportSD)
            {
                CreateReadChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FBFUN), ProjectNode, list, 0);
            }
            else
            {
                // Outside delete mode, support values 0 and 3, and any value not listed, put
                // FB/FUN in column 1.
                CreateReadChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FBFUN), ProjectNode, list, 1);
            }

            // Device memory is added in every mode and for every support value, always in column
            // 2.
            CreateReadChildTreeDeviceMemory(TreeItemKind.DeviceMemoryFolder, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_DEVMEMORY), ProjectNode, list, 2);

            // fix No.396 end
            if (Mode.Delete == eMode)
            {
                // Delete mode lists the file register under column 0. Read mode uses column 2, and
                // the extended file register when the support value is 1. Any other mode adds no
                // file register node.
                CreateReadChildTree(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FILEREGSTOR), ProjectNode, list, 0);
            }
            else if (Mode.Read == eMode)
            {
                if (1 == supportSD)
                {
                    // Support value 1 replaces the normal file register folder with the extended
                    // one, still in column 2.
                    CreateReadChildTreeFileRegstor(TreeItemKind.ExFileRegisterFolder, TreeItemKind.ExFileRegister, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_EX_FILEREGISTER), ProjectNode, list, 2);
                }
                else
                {
                    CreateReadChildTreeFileRegstor(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FILEREGSTOR), ProjectNode, list, 2);
                }
            }

            // Device initial values go to column 0, while the global and local comment folders
            // that follow use column 2.
            CreateReadChildTree(TreeItemKind.DeviceInitFolder, TreeItemKind.DeviceInit, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_DEVINIT), ProjectNode, list, 0);
            // For global comments, the same kind is passed as both the folder kind and the item
            // kind.
            CreateReadChildTree(TreeItemKind.GlobalDeviceComment, TreeItemKind.GlobalDeviceComment, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_GLOBALDEVCOMMENT), ProjectNode, list, 2);
            CreateReadChildTree(TreeItemKind.DeviceComment, TreeItemKind.LocalDeviceComment, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_LOCALDEVCOMMENT), ProjectNode, list, 2);

        }

        /// <summary>
        /// 読出ツリー作成（新）
        /// </summary>
        /// <param name="ProjectNode"></param>
        protected void CreateNewReadTree(TreeGridNode ProjectNode, List<FileTreeItemData> list, Mode eMode)
        {
            //------------------------------
            // 表示モードチェック
            //------------------------------
            if(Mode.Read != eMode) 
            {
                // The new-style read tree is built only in read mode. Any other mode leaves
                // ProjectNode unchanged.
                return;
            }

            //
            // 表示モードで変更する
            //
            IHWInfoProvider HWInfo;
            // Unlike CreateReadTree, this builder does not check m_pcConnect before adding nodes.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out HWInfo);

            int supportSD = HWInfo.GetSupportInfo(SupportGroupLibrary, SupportIdSdMemory);

            // The all-check row is built and styled exactly as in CreateReadTree: check boxes in
            // cells 2 and 3 under the same conditions, the same colours, the same font and the
            // same image index.
            TreeGridNode ParameterNode = ProjectNode.Nodes.Add(new object[] {
                null,                                                                                           // ImageColumn
                m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_ALLCHECK),    // ItemName
                null,                                                                                           // ＣＰＵチェック時サイズ
                null,                                                                                           // SDメモリチェック時サイズ
                null,
				null,
				null,
				null,
                null});                                                                                   // ファイルツリー
            ParameterNode.Cells[2] = CreateItemCheckBox(false);
            if (this.m_bArea && this.m_bReady)
            {
                ParameterNode.Cells[3] = CreateItemCheckBox(false);
            }
            ParameterNode.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            ParameterNode.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            ParameterNode.Cells[1].Style.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
            ParameterNode.ImageIndex = 6;

            // IsSafetyTree is always asked about read mode here, because every other mode has
            // already returned above.
            bool bSafty = m_pcReadWriteCtrl.IsSafetyTree(eMode);
            // パラメータの作成
            CreateReadSystemParameterTree(bSafty, ParameterNode, list, false);
            CreateReadUnitParameterTree(bSafty, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.UnitData, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.MotionUnit, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.SimpleMotion, ParameterNode, list, true);
            CreateReadParameterTree(TreeItemKind.LPositioningUnitData, ParameterNode, list, true);
            CreateReadParameterTree(TreeItemKind.LSrialCommuUnitData, ParameterNode, list, true);
            CreateReadParameterTree(TreeItemKind.MemoryCardParameter, ParameterNode, list, false);
            // Remote password is dropped for support values 4 and 5, as in CreateReadTree.
            if (4 != supportSD && 5 != supportSD)
            {
                CreateReadParameterTree(TreeItemKind.RemotePassword, ParameterNode, list, false);
            }
            CreateReadParameterTree(TreeItemKind.ProfiNet, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.ProfiBus, ParameterNode, list, false);
            CreateReadParameterTree(TreeItemKind.FXOPCUA, ParameterNode, list, false);
            // CPU子ユニットパラメータ
            CreateReadChildSlaveUnitTree(ProjectNode, list, 2, bSafty);
            // モーション設定
            if (5 == supportSD)
            {
                // Motion settings appear only for support value 5, in drive column 0.
                CreateReadChildTree(TreeItemKind.MotionSettingFolder, TreeItemKind.CalculationProfile, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_MOTION_SETTING), ProjectNode, list, 0);
            }
            // レコーディング設定
            CreateReadChildRecordingSettingTree(ProjectNode, list, 0);

            //
            // その他の全てが書き込み先になる条件が同じなので
            // 処理を組み込んだメソッドを作る
            CreateReadGlobalTree(bSafty, ProjectNode, list ,0);

            // Program placement follows the same support-value rule as CreateReadTree. No
            // label-initial-value folders are added because this method only runs in read mode.
            if (0 == supportSD || 3 == supportSD)
            {
                CreateReadProgramTree(bSafty, ProjectNode, list, 1);
            }
            else if (1 == supportSD || 4 == supportSD
                || 5 == supportSD)
            {
                CreateReadProgramTree(bSafty, ProjectNode, list, 0);
            }
            // fix No.396 start
            if (4 == supportSD || 5 == supportSD)
            {
                // Here support value 1 puts FB/FUN in column 1, whereas CreateReadTree puts it in
                // column 0 for that value outside delete mode.
                CreateReadChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FBFUN), ProjectNode, list, 0);
            }
            else
            {
                CreateReadChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FBFUN), ProjectNode, list, 1);
            }

            // Device memory and then the normal file register both go to column 2. Unlike
            // CreateReadTree, support value 1 does not switch to the extended file register here.
            CreateReadChildTreeDeviceMemory( TreeItemKind.DeviceMemoryFolder, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_DEVMEMORY), ProjectNode, list, 2);

            // fix No.396 end
            CreateReadChildTreeFileRegstor(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FILEREGSTOR), ProjectNode, list, 2);


            // The last three folders match CreateReadTree in kind, caption and column.
            CreateReadChildTree(TreeItemKind.DeviceInitFolder, TreeItemKind.DeviceInit, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_DEVINIT), ProjectNode, list, 0);
            CreateReadChildTree(TreeItemKind.GlobalDeviceComment, TreeItemKind.GlobalDeviceComment, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_GLOBALDEVCOMMENT), ProjectNode, list, 2);
            CreateReadChildTree(TreeItemKind.DeviceComment, TreeItemKind.LocalDeviceComment, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_LOCALDEVCOMMENT), ProjectNode, list, 2);

        }

        /// <summary>
        /// 書込ツリー作成
        /// </summary>
        /// <param name="ProjectNode"></param>
        public void CreateWriteTree(TreeGridNode ProjectNode, List<FileTreeItemData> list, Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
        {
            // The trace scope covers the whole build, so the trace marks both when tree
            // construction starts and when it ends.
            using (GXTrace<TracePLCDialong>.TraceIO(()=> string.Format("TabPageOnline.CreateWriteTree(...)")))
            {
            // The whole build runs inside the trace scope's using block, so the scope closes only
            // after the last folder has been added.
            IHWInfoProvider HWInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out HWInfo);
            // supportSD sets program and FB/FUN placement and the ProfiBus detail button. The
            // memory-card and file-register choices use separate support values read further down.
            int supportSD = HWInfo.GetSupportInfo(SupportGroupLibrary, SupportIdSdMemory);

            // The CPU cell starts as false instead of null, but it is replaced by a check box
            // right away.
            TreeGridNode ParameterNode = ProjectNode.Nodes.Add(new object[] {
				null,									            // ImageColumn
				m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_ALLCHECK),  // ItemName
				false,									            // ＣＰＵチェック時サイズ
				null,												// SDメモリチェック時サイズ
				null,
				null,
				null,
				null,
				null});													// ファイルツリー
            ParameterNode.Cells[2] = CreateItemCheckBox(false);
            if (this.m_bArea && this.m_bReady)
            {
                ParameterNode.Cells[3] = CreateItemCheckBox(false);
            }
            ParameterNode.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            ParameterNode.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            ParameterNode.Cells[1].Style.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
            ParameterNode.ImageIndex = 6;

            // パラメータの作成
            bool bSafty = m_pcReadWriteCtrl.IsSafetyTree(Mode.Write);

            // System and unit parameters go through wrappers that may swap in safety kinds and
            // hide the detail column.
            CreateWriteSystemParameterTree(bSafty, ParameterNode, list, false);
            CreateWriteUnitParameterTree(bSafty, ParameterNode, list, false);
            // Every parameter kind added directly here passes true as the last argument, so its
            // details are shown; the fourth argument varies per kind.
            CreateWriteParameterTree(TreeItemKind.UnitData, ParameterNode, list, false, true);
            CreateWriteParameterTree(TreeItemKind.UnitDataQ, ParameterNode, list, false, true);
            CreateWriteParameterTree(TreeItemKind.CameRecoUnitData, ParameterNode, list, false, true);
            CreateWriteParameterTree(TreeItemKind.TSNPlusUnitData, ParameterNode, list, false, true);
            // SimpleMotionEx, MotionUnit's neighbours SimpleMotion and LPositioningUnitData get
            // the detail button. LSrialCommuUnitData gets it in the read trees but not here.
            CreateWriteParameterTree(TreeItemKind.SimpleMotionEx, ParameterNode, list, true, true);
            CreateWriteParameterTree(TreeItemKind.MotionUnit, ParameterNode, list, false, true);
            CreateWriteParameterTree(TreeItemKind.SimpleMotion, ParameterNode, list, true, true);
            CreateWriteParameterTree(TreeItemKind.ProfiNet, ParameterNode, list, false, true);
            bool IsSdSupport = (1 == supportSD);
            // ProfiBus gets the detail button only when the SD support value is not 1.
            CreateWriteParameterTree(TreeItemKind.ProfiBus, ParameterNode, list, !IsSdSupport, true);
            CreateWriteParameterTree(TreeItemKind.FXOPCUA, ParameterNode, list, false, true);
            CreateWriteParameterTree(TreeItemKind.LPositioningUnitData, ParameterNode, list, true, true);
            CreateWriteParameterTree(TreeItemKind.LSrialCommuUnitData, ParameterNode, list, false, true);
            // This support value comes through m_pcReadWriteCtrl, not through the IHWInfoProvider
            // used for supportSD. The remote password added next has no support-value condition in
            // the write tree.
            int ChkSuppp = m_pcReadWriteCtrl.GetSupportInfo(SupportGroupLibrary, SupportIdMemoryCard);
            // Memory card parameters appear only when the memory-card support value is 0, 4 or 5.
            if (0 == ChkSuppp || 4 == ChkSuppp || 5 == ChkSuppp)
            {
                // メモリカードパラメータ
                CreateWriteParameterTree(TreeItemKind.MemoryCardParameter, ParameterNode, list, false, true);
            }
            // リモートパスワード
            CreateWriteParameterTree(TreeItemKind.RemotePassword, ParameterNode, list, false, true);

            // セーフティの場合、上書きはしないのであたかもあるように表示する
            bool ex = bSafty == false;

            // CPU子ユニットパラメータ
            CreateWriteChildSlaveUnitTree(m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_CPUINIT), ProjectNode, list, 2, ex, false);

            // モーション設定
            CreateWriteChildTree(TreeItemKind.MotionSettingFolder, TreeItemKind.CalculationProfile, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_MOTION_SETTING), ProjectNode, list, 0, ex);

            // レコーディング設定
            CreateWriteChildRecordingSettingTree(m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_PROJECT_TREEITEM_RECORD), ProjectNode, list, 0, true, false);

            // グローバルラベル
            CreateWriteGlobalLabelTree(m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_GLOBALLABEL), ProjectNode, list, 0, ex, false);

            // Label initial values are always present in the write tree, and ex carries the safety
            // choice into both folders.
            CreateWriteChildTree(TreeItemKind.GlobalLabelInitFolder, TreeItemKind.GlobalLabelInit, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_GLOBALLABELINIT), ProjectNode, list, 0, ex);
            CreateWriteChildTree(TreeItemKind.LocalLabelInitFolder, TreeItemKind.LocalLabelInit, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_LOCALLABELINIT), ProjectNode, list, 0, ex);

            // Program placement: 0 or 3 gives column 1; 1, 4 or 5 gives column 0; any other value
            // adds no program node.
            if (0 == supportSD || 3 == supportSD)
            {
                CreateWriteProgramTree(bSafty, ProjectNode, list, 1);
            }
            else if (1 == supportSD || 4 == supportSD
                || 5 == supportSD)
            {
                CreateWriteProgramTree(bSafty, ProjectNode, list, 0);
            }
            // FB/FUN uses column 0 for 1, 4 or 5 and column 1 for every other value, so it is
            // added even when no program node was added.
            if (1 == supportSD || 4 == supportSD
                || 5 == supportSD)
            {
                CreateWriteChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FBFUN), ProjectNode, list, 0, ex);
            }
            else
            {
                CreateWriteChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FBFUN), ProjectNode, list, 1, ex);
            }

            // デバイスメモリ指定時は該当するファイルのみ表示する
            if ( m_pcReadWriteCtrl.IsSpecifyDeviceMemory())
            {
                // The specified name is used as a prefix when the list is filtered below.
                string szDeviceMemoryName = m_pcReadWriteCtrl.GetSpecifiedDeviceMemoryName();

                // When a device memory is specified, only DeviceMemory items whose file name
                // starts with that name are listed. The comparison ignores case under the current
                // culture. For example, a specified name "mem" matches "MEM1" and "Mem_A".
                var devices = list.Where(elem => elem.FileName.ToUpper(GXW3CultureInfo.CurrentCulture).StartsWith(szDeviceMemoryName.ToUpper(GXW3CultureInfo.CurrentCulture)) && (TreeItemKind.DeviceMemory == elem.Kind));
                // The folder caption has the partial-caption string appended, and only the
                // filtered items are passed, materialised with ToList.
                CreateWriteChildDeviceMemoryTree(TreeItemKind.DeviceMemoryFolder, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_DEVMEMORY) + m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_CAPTION_PART), ProjectNode, devices.ToList(), 2);
            }
            else
            {
                // Without a specified device memory, the full list is passed with the plain
                // caption.
                CreateWriteChildDeviceMemoryTree(TreeItemKind.DeviceMemoryFolder, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_DEVMEMORY), ProjectNode, list, 2);
            }

            // The file-register location value 0, 4 or 5 gives the normal file register in column
            // 2; the value 2 gives the extended file register in column 0. Any other value adds no
            // file register node.
            int IntSD = m_pcReadWriteCtrl.GetSupportInfo(SupportGroupLibrary, SupportIdFileRegisterLocation);
            // ファイルレジスタ指定時は該当するファイルのみ表示する
            if (m_pcReadWriteCtrl.IsSpecifyFileRegister())
            {
                string szFileRegisterName = m_pcReadWriteCtrl.GetSpecifiedFileRegisterName();
                // This prefix filter keeps only items of the kind the folder below shows:
                // ExFileRegister for the value 2, FileRegstor otherwise.
                var fileRegisterDevices = list.Where(elem => elem.FileName.ToUpper(GXW3CultureInfo.CurrentCulture).StartsWith(szFileRegisterName.ToUpper(GXW3CultureInfo.CurrentCulture)) && ((2 == IntSD ? TreeItemKind.ExFileRegister : TreeItemKind.FileRegstor) == elem.Kind));

                // With a specified name, values 0, 4 and 5 build the normal folder in column 2
                // from the filtered items. plcFileList is passed on in every branch.
                if (0 == IntSD || 4 == IntSD || 5 == IntSD)
                {
                    CreateWriteChildFileRegstorTree(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FILEREGSTOR) + m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_CAPTION_PART), ProjectNode, fileRegisterDevices.ToList(), 2,plcFileList);
                }
                else if (2 == IntSD)
                {
                    // Value 2 builds the extended folder in column 0, also with the partial
                    // caption appended.
                    CreateWriteChildFileRegstorTree(TreeItemKind.ExFileRegisterFolder, TreeItemKind.ExFileRegister, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_EX_FILEREGISTER) + m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_CAPTION_PART), ProjectNode, fileRegisterDevices.ToList(), 0, plcFileList);
                }
            }
            else
            {
                // Without a specified name, the same split by value applies, but the full list and
                // the plain caption are used.
                if (0 == IntSD || 4 == IntSD || 5 == IntSD)
                {
                    CreateWriteChildFileRegstorTree(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_FILEREGSTOR), ProjectNode, list, 2, plcFileList);
                }
                else if (2 == IntSD)
                {
                    CreateWriteChildFileRegstorTree(TreeItemKind.ExFileRegisterFolder, TreeItemKind.ExFileRegister, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_EX_FILEREGISTER), ProjectNode, list, 0, plcFileList);
                }
            }

            // Device initial values pass ex, whereas both comment folders pass true regardless of
            // the safety mode.
            CreateWriteChildTree(TreeItemKind.DeviceInitFolder, TreeItemKind.DeviceInit, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_DEVINIT), ProjectNode, list, 0, ex);
            CreateWriteChildTree(TreeItemKind.GlobalDeviceComment, TreeItemKind.GlobalDeviceComment, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_GLOBALDEVCOMMENT), ProjectNode, list, 2, true);
            CreateWriteChildTree(TreeItemKind.DeviceComment, TreeItemKind.LocalDeviceComment, m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINEOPERATION_PLCDATAOPERATION_NODENAME_LOCALDEVCOMMENT), ProjectNode, list, 2, true);
            }

        }

        /// <summary>
        /// シンボリックインフォメーション書込みモードをエンティティに保存する
        /// </summary>
        protected virtual void SetSymbolicInfoWriteModeToEntity()
        {
        }

        /// <summary>
        /// システムパラメータの作成(書込み用)
        /// </summary>
        /// <param name="ParameterNode"></param>
        private void CreateWriteSystemParameterTree(bool bSafety, TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree, bool bDetailButton)
        {
            // These defaults stay in place outside safety mode, and also when no safety kind is
            // found in the list.
            TreeItemKind nodeKind = TreeItemKind.SystemParameter;
            bool bShowDetail = true;
            // In safety mode, the first safety system or safety CPU parameter found replaces the
            // node kind and hides the detail column. If none is found, the system parameter stays
            // and details are shown.
            if (bSafety)
            {
                // The scan runs in list order, so whichever of the two safety kinds comes first
                // decides the node kind.
                foreach (FileTreeItemData sParam in listFileTree)
                {
                    if ((sParam.Kind == TreeItemKind.SafetySystemParameter) ||
                        (sParam.Kind == TreeItemKind.SafetyCpuParameter))
                    {
                        nodeKind = sParam.Kind;
                        bShowDetail = false;
                        break;
                    }
                }
            }
            // The chosen kind and detail flag go to the shared builder together with the caller's
            // button flag.
            CreateWriteParameterTree(nodeKind, ParameterNode, listFileTree, bDetailButton, bShowDetail);
        }

        /// <summary>
        /// システムパラメータの作成(読出し用)
        /// </summary>
        /// <param name="ParameterNode"></param>
        private void CreateReadSystemParameterTree(bool bSafety,TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree, bool bDetailButton)
        {
            TreeItemKind nodeKind = TreeItemKind.SystemParameter;
            // Same safety substitution as in the write variant, but the read tree has no detail
            // flag to change.
            if (bSafety)
            {
                // The first match in list order wins, as in the write variant.
                foreach (FileTreeItemData sParam in listFileTree)
                {
                    if ((sParam.Kind == TreeItemKind.SafetySystemParameter) ||
                        (sParam.Kind == TreeItemKind.SafetyCpuParameter))
                    {
                        nodeKind = sParam.Kind;
                        break;
                    }
                }
            }
            CreateReadParameterTree(nodeKind, ParameterNode, listFileTree, bDetailButton);
        }
        /// <summary>
        /// ユニットパラメータの作成(書込み用)
        /// </summary>
        /// <param name="ParameterNode"></param>
        private void CreateWriteUnitParameterTree(bool bSafety, TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree, bool bDetailButton)
        {
            TreeItemKind nodeKind = TreeItemKind.UnitParameter;
            bool bShowDetail = true;
            if (bSafety)
            {
                foreach (FileTreeItemData sParam in listFileTree)
                {
                    // Details are hidden in safety mode as soon as the list has any entry, even if
                    // no safety unit parameter is found.
                    bShowDetail = false;
                    // Examples in safety mode: [SafetyUnitParameter] gives SafetyUnitParameter
                    // with details hidden; [SystemParameter] gives UnitParameter with details
                    // hidden; an empty list gives UnitParameter with details shown.
                    if (sParam.Kind == TreeItemKind.SafetyUnitParameter)
                    {
                        nodeKind = sParam.Kind;
                        break;
                    }
                }
            }
            CreateWriteParameterTree(nodeKind, ParameterNode, listFileTree, bDetailButton, bShowDetail);
        }

        /// <summary>
        /// ユニットパラメータの作成(読出し用)
        /// </summary>
        /// <param name="ParameterNode"></param>
        private void CreateReadUnitParameterTree(bool bSafety, TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree, bool bDetailButton)
        {
            TreeItemKind nodeKind = TreeItemKind.UnitParameter;
            if (bSafety)
            {
                foreach (FileTreeItemData sParam in listFileTree)
                {
                    // Same first-match rule as the write variant, with no detail flag involved.
                    if (sParam.Kind == TreeItemKind.SafetyUnitParameter)
                    {
                        nodeKind = sParam.Kind;
                        break;
                    }
                }
            }
            CreateReadParameterTree(nodeKind, ParameterNode, listFileTree, bDetailButton);
        }

        /// <summary>
        /// エンティティのダーティーフラグを取得する。
        /// </summary>
        /// <returns>trueならダーティー</returns>
        protected bool GetEntityDirtyFlag()
        {
            // Both the dialog folder and the info element are created if they are missing, so
            // reading the flag also adds them to the project.
            Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider();
            // 【Projectルート】
            IRoot rootProject = (IRoot)entityProvider.FindRoot("Project");
            // 【Projectツリー】
            IElement projectComponent = rootProject.FindFirstDescendant(FunctionsTypes.FunctionsFolder);
            // 【Projectツリー\通信用PLC書込み・読出し画面用ツリーをのせるフォルダ】
            IElement treeFolder = projectComponent.FindFirstChild(OnlineOperationDlgTypes.OnlineOperationDlgFolder);
            // A missing dialog folder is created under the first Functions folder found below the
            // project root.
            if (treeFolder == null)
            {
                treeFolder = entityProvider.CreateElement(OnlineOperationDlgTypes.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", projectComponent);
            }

            // 【ProjectルートにあるPLC書込み読出し画面情報】
            IElement OnlineOperationDlgInfo = rootProject.FindFirstDescendant(PLCDataOperationTypes.OnlineOperationDlgInfo);
            // The info element is searched for anywhere under the project root, so an existing one
            // outside treeFolder is still used. Only when none exists is a new one created inside
            // treeFolder.
            if (OnlineOperationDlgInfo == null)
            {
                OnlineOperationDlgInfo = entityProvider.CreateElement(PLCDataOperationTypes.OnlineOperationDlgInfo, "OnlineOperationDlgInfo", treeFolder);
            }

            return ((IOnlineOperationDlgInfo)OnlineOperationDlgInfo).GetDirtyFlag();
        }

        /// <summary>
        /// エンティティのダーティーフラグを設定する。
        /// </summary>
        protected void SetEntityDirtyFlag(bool bDirtyFlag)
        {
            // Creates the folder and info element when they are missing, in the same way as
            // GetEntityDirtyFlag, so that setting the flag always has a target.
            Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider();
            // 【Projectルート】
            IRoot rootProject = (IRoot)entityProvider.FindRoot("Project");
            // 【Projectツリー】
            IElement projectComponent = rootProject.FindFirstDescendant(FunctionsTypes.FunctionsFolder);
            // 【Projectツリー\通信用PLC書込み・読出し画面用ツリーをのせるフォルダ】
            IElement treeFolder = projectComponent.FindFirstChild(OnlineOperationDlgTypes.OnlineOperationDlgFolder);
            // Same lookup and creation steps as in GetEntityDirtyFlag, so both methods work on the
            // same info element.
            if (treeFolder == null)
            {
                treeFolder = entityProvider.CreateElement(OnlineOperationDlgTypes.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", projectComponent);
            }

            // 【ProjectルートにあるPLC書込み読出し画面情報】
            IElement OnlineOperationDlgInfo = rootProject.FindFirstDescendant(PLCDataOperationTypes.OnlineOperationDlgInfo);
            if (OnlineOperationDlgInfo == null)
            {
                OnlineOperationDlgInfo = entityProvider.CreateElement(PLCDataOperationTypes.OnlineOperationDlgInfo, "OnlineOperationDlgInfo", treeFolder);
            }

            ((IOnlineOperationDlgInfo)OnlineOperationDlgInfo).SetDirtyFlag(bDirtyFlag);
        }

        /// <summary>
        /// 進捗ダイアログを閉じる
        /// </summary>
        protected void CloseProgressDialog(IntPtr handle)
        {
            // Forwards to m_pcReadWriteCtrl. doButtonMain passes either the main frame handle or
            // the dialog handle, depending on the bulk flags.
            m_pcReadWriteCtrl.CloseProgressDialog(handle);
        }

        /// <summary>
        /// 全てコンバートファイナリティ
        /// </summary>
        protected bool CheckAllConvert()
        {
            // The simulation flags are stored in user settings and the hardware flags in project
            // settings. The method returns false only when neither convert-all nor
            // convert-all-hold is set.
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                // Both flags start false, so a branch that reads false for both leaves the result
                // false.
                bool bIsAllConvert = false;
                bool bIsAllHoldConvert = false;

                // Simulation reads the first OnlineOperationPLCDataOperation element under User.
                // Hardware reads the first OnlineOperationDlgInfo under Project, the same element
                // type the dirty-flag methods create.
                if(this.m_pcReadWriteCtrl.IsSimulation())
                {
                    // エミュレーションの場合
                    Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation userSetting = provider.FindRoot("User").FindDescendants(Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation)[0] as Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation;
                    bIsAllConvert = userSetting.GetSimPLCWriteConvertAllFlag();
                    bIsAllHoldConvert = userSetting.GetSimPLCWriteConvertAllHoldFlag();
                }
                else
                {
                    IOnlineOperationDlgInfo PLCNext_Setting = provider.FindRoot("Project").FindFirstDescendant(PLCDataOperationTypes.OnlineOperationDlgInfo) as IOnlineOperationDlgInfo;
                    bIsAllConvert = PLCNext_Setting.GetPLCWriteConvertAllFlag();
                    bIsAllHoldConvert = PLCNext_Setting.GetPLCWriteConvertAllHoldFlag();
                }

                //どちらもしない場合、事前チェック終わる
                if ((bIsAllConvert == false) && (bIsAllHoldConvert == false))
                    return false;
            }

            // Example: convert-all false and convert-all-hold true still gives true, so
            // doButtonMain goes on to the program-write check.
            return true;
        }


        /// <summary>
        /// Dispose処理
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, never from the
            // finalizer.
            if (disposing && (componentsTabPageOnline != null))
            {
                componentsTabPageOnline.Dispose();
            }
            // The base dispose runs on both the explicit path and the finalizer path; only the
            // container step above depends on disposing.
            base.Dispose(disposing);
        }

        /// <summary>Designer generated code.</summary>
        protected void InitializeComponent()
        {
            this.componentsTabPageOnline = new System.ComponentModel.Container();
            this.SuspendLayout();
            //
            // groupBox_Example
            //
            this.groupBox_Example = new System.Windows.Forms.GroupBox();
            this.pictureBox_Intelli = new System.Windows.Forms.PictureBox();
            this.pictureBox_SD = new System.Windows.Forms.PictureBox();
            this.pictureBox_CPU = new System.Windows.Forms.PictureBox();
            this.label_Intelli = new System.Windows.Forms.Label();
            this.label_SD = new System.Windows.Forms.Label();
            this.label_CPU = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Intelli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CPU)).BeginInit();
            //
            // groupBox_Example
            //
            this.groupBox_Example.Controls.Add(this.pictureBox_Intelli);
            this.groupBox_Example.Controls.Add(this.pictureBox_SD);
            this.groupBox_Example.Controls.Add(this.pictureBox_CPU);
            this.groupBox_Example.Controls.Add(this.label_Intelli);
            this.groupBox_Example.Controls.Add(this.label_SD);
            this.groupBox_Example.Controls.Add(this.label_CPU);
            this.groupBox_Example.Location = new System.Drawing.Point(283, 6);
            this.groupBox_Example.Name = "groupBox_Example";
            this.groupBox_Example.Size = new System.Drawing.Size(489, 54);
            this.groupBox_Example.TabIndex = 4;
            this.groupBox_Example.TabStop = false;
            this.groupBox_Example.Text = "groupBox_Example";
            //
            // pictureBox_Intelli
            //
            this.pictureBox_Intelli.Location = new System.Drawing.Point(320, 24);
            this.pictureBox_Intelli.Name = "pictureBox_Intelli";
            this.pictureBox_Intelli.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_Intelli.TabIndex = 131;
            this.pictureBox_Intelli.TabStop = false;
            //
            // pictureBox_SD
            //
            this.pictureBox_SD.Location = new System.Drawing.Point(180, 24);
            this.pictureBox_SD.Name = "pictureBox_SD";
            this.pictureBox_SD.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_SD.TabIndex = 130;
            this.pictureBox_SD.TabStop = false;
            
            //
            // pictureBox_CPU
            //
            this.pictureBox_CPU.Location = new System.Drawing.Point(10, 24);
            this.pictureBox_CPU.Name = "pictureBox_CPU";
            this.pictureBox_CPU.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_CPU.TabIndex = 129;
            this.pictureBox_CPU.TabStop = false;
            
            //
            // label_Intelli
            //
            this.label_Intelli.AutoSize = true;
            this.label_Intelli.Location = new System.Drawing.Point(342, 26);
            this.label_Intelli.Name = "label_Intelli";
            this.label_Intelli.Size = new System.Drawing.Size(35, 12);
            this.label_Intelli.TabIndex = 2;
            this.label_Intelli.Text = "label_Intelli";
            //
            // label_SD
            //
            this.label_SD.AutoSize = true;
            this.label_SD.Location = new System.Drawing.Point(199, 26);
            this.label_SD.Name = "label_SD";
            this.label_SD.Size = new System.Drawing.Size(35, 12);
            this.label_SD.TabIndex = 1;
            this.label_SD.Text = "label_SD";
            
            //
            // label_CPU
            //
            this.label_CPU.AutoSize = true;
            this.label_CPU.Location = new System.Drawing.Point(29, 26);
            this.label_CPU.Name = "label_CPU";
            this.label_CPU.Size = new System.Drawing.Size(45, 12);
            this.label_CPU.TabIndex = 0;
            this.label_CPU.Text = "label_CPU";
            //
            // TabPageOnline
            //
            this.Controls.Add(this.groupBox_Example);
            this.Name = "TabPageOnline";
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
            this.column_ItemName.Width = 280;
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
            this.column_Title.Width = 130;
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
            this.groupBox_Example.ResumeLayout(false);
            this.groupBox_Example.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Intelli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CPU)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 8F);
        }
        #endregion
    }
}
