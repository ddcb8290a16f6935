/*
 * Drives the memory-operation dialog and the work behind it. It reads drive capacities and the SD
 * card title into m_MemoryOperationModel, and turns controller file listings into the rows of the
 * detail tree. It runs format, clear and title changes while showing progress dialogs. It also
 * backs up label values to a folder and restores them. The backup exports a label CSV, reads label
 * memory and saves the values; the restore matches the current labels to the backed-up ones by
 * name and copies their bits to the new offsets before writing back. Most paths ask the
 * hardware-info provider for the same support flag to choose between the detailed and the summary
 * memory layout. m_MemoryOperationCtrl and m_RedundantCtrl carry the controller calls, and
 * m_Duplex picks which of them clears file registers. A capacity read through GetNewStatus must
 * come before the dialog, and before any capacity getter, can show meaningful values.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using ShareDialog = Mileria.GXW3.Dialog.Share.Managed.ShareDialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
	/// <summary>
	/// 操作コントローラクラス
	/// </summary>
	public partial class MemoryOperationControl : IMemoryOperation, IDialog
	{
        /// <summary>
        /// 親ウィンドウの領域を取得する
        /// </summary>
        public Size ParentWndSize
        {
            get
            {
                // Reads the dialog's Size directly, so m_MemoryOperationDlg must be set.
                // MemoryOperationClose sets it back to null, and after that this getter cannot be
                // used.
                return m_MemoryOperationDlg.Size;
            }
        }

        /// <summary>
        /// 親ウィンドウの左上座標を取得する
        /// </summary>
        public Point ParentWndLocation
        {
            get
            {
                // Same precondition as ParentWndSize: the dialog field must still hold a form,
                // which is true until MemoryOperationClose runs.
                return m_MemoryOperationDlg.Location;
            }
        }
        
        /// <summary>
        /// 操作コントローラ ダイアログクラス
        /// </summary>
        private MemoryOperationDlg m_MemoryOperationDlg;

        /// <summary>
        /// 二重化宣言コントローラー
        /// </summary>
        private IRedundantController m_RedundantCtrl;

        /// <summary>
        /// 二重化かどうか
        /// </summary>
        private bool m_Duplex;

        /// <summary>
        /// OwnerウィンドウのHandle
        /// </summary>
        private IntPtr m_OwnerhWnd;

        /// <summary>
        /// メモリ操作モデル
        /// </summary>
        private MemoryOperationModel m_MemoryOperationModel;

        /// <summary>
        /// メモリ操作コントローラの取得
        /// </summary>
        private IMemoryOperationController m_MemoryOperationCtrl;

        /// <summary>
        /// 選択メモリダイアログ
        /// </summary>
        private readonly Dictionary<MemoryOperationDlg.MemoryIndex, GXW3StringID> m_SelectMemoryStringIDTable = new Dictionary<MemoryOperationDlg.MemoryIndex, GXW3StringID>()
        {
             {MemoryOperationDlg.MemoryIndex.ProgramMemory, GXW3StringID.IDS_OPERATION_DIALOG_PROGRAM_MEMORY}
            ,{MemoryOperationDlg.MemoryIndex.DeviceMemory, GXW3StringID.IDS_OPERATION_DIALOG_STANDARD_RAM}
            ,{MemoryOperationDlg.MemoryIndex.RootDirectory, GXW3StringID.IDS_OPERATION_DIALOG_SDCARD}
            ,{MemoryOperationDlg.MemoryIndex.DataMemory, GXW3StringID.IDS_OPERATION_DIALOG_DATA12}
            ,{MemoryOperationDlg.MemoryIndex.MaxCount, GXW3StringID.IDS_OPERATION_DIALOG_TOTAL}
        };

        /// <summary>
        /// 選択メモリダイアログ 詳細
        /// </summary>
        private readonly Dictionary<MemoryOperationDlg.MemoryIndexDtl, GXW3StringID> m_SelectMemoryStringIDTableDtl = new Dictionary<MemoryOperationDlg.MemoryIndexDtl, GXW3StringID>()
        {
             {MemoryOperationDlg.MemoryIndexDtl.Program_SD, GXW3StringID.IDS_OPERATION_DIALOG_PROGRAM_MEMORY}
            ,{MemoryOperationDlg.MemoryIndexDtl.Source_SD, GXW3StringID.IDS_OPERATION_DIALOG_STANDARD_RAM}
            ,{MemoryOperationDlg.MemoryIndexDtl.Parameter_SD, GXW3StringID.IDS_OPERATION_DIALOG_SDCARD}
            ,{MemoryOperationDlg.MemoryIndexDtl.Program_DATA,GXW3StringID.IDS_OPERATION_DIALOG_DATA1}
            ,{MemoryOperationDlg.MemoryIndexDtl.Source_DATA,GXW3StringID.IDS_OPERATION_DIALOG_DATA2}
            ,{MemoryOperationDlg.MemoryIndexDtl.Parameter_DATA,GXW3StringID.IDS_OPERATION_DIALOG_DATA3}
            ,{MemoryOperationDlg.MemoryIndexDtl.Comment_DATA,GXW3StringID.IDS_OPERATION_DIALOG_DATA4}
        };

        /// <summary>
        /// 詳細ダイアログ フォルダ用文字列ID変換テーブル
        /// </summary>
        private readonly Dictionary<DetailDlg.EnumFolderData, GXW3StringID> m_DetailFolderStringIDTable = new Dictionary<DetailDlg.EnumFolderData, GXW3StringID>()
        {
             { DetailDlg.EnumFolderData.IndexProgram          , GXW3StringID.IDS_OPERATION_DIALOG_PROGRAM }
            ,{ DetailDlg.EnumFolderData.IndexParameter        , GXW3StringID.IDS_OPERATION_DIALOG_PARAMETER }
            ,{ DetailDlg.EnumFolderData.IndexDeviceInit       , GXW3StringID.IDS_OPERATION_DIALOG_DEVICE_INIT }
            ,{ DetailDlg.EnumFolderData.IndexFileRegister     , GXW3StringID.IDS_OPERATION_DIALOG_FILE_REGISTER }
            ,{ DetailDlg.EnumFolderData.IndexEventHistory     , GXW3StringID.IDS_OPERATION_DIALOG_EVENT_HISTORY }
            ,{ DetailDlg.EnumFolderData.IndexRemotePassword   , GXW3StringID.IDS_OPERATION_DIALOG_REMORT_PASSWORD }
            ,{ DetailDlg.EnumFolderData.IndexMemoryDumpSetting, GXW3StringID.IDS_OPERATION_DIALOG_MEMORY_DUMP_SETTING}
            ,{ DetailDlg.EnumFolderData.IndexMemoryDump       , GXW3StringID.IDS_OPERATION_DIALOG_MEMORY_DUMP_FILE}
            ,{ DetailDlg.EnumFolderData.IndexExFileRegister, GXW3StringID.IDS_OPERATION_DIALOG_EXFILE_REGISTER}
            ,{ DetailDlg.EnumFolderData.IndexRecordingSetting, GXW3StringID.IDS_OPERATION_DIALOG_RECORDING_FILE}
            ,{DetailDlg.EnumFolderData.IndexNetworkLabel,GXW3StringID.IDS_OPERTATION_DIALOG_NETWORK_LABEL }
        };

        /// <summary>
        /// 詳細ダイアログ アイテム用文字列ID変換テーブル
        /// </summary>
        private readonly Dictionary<DetailDlg.EnumStoringData, GXW3StringID> m_DetailItemStringIDTable = new Dictionary<DetailDlg.EnumStoringData, GXW3StringID>()
        {
            { DetailDlg.EnumStoringData.IndexSequenceProgram  , GXW3StringID.IDS_OPERATION_DIALOG_SEQUENCE_PROGRAM}
            ,{ DetailDlg.EnumStoringData.IndexFBProgram       , GXW3StringID.IDS_OPERATION_DIALOG_PLC_FB_PROGRAM}
            ,{ DetailDlg.EnumStoringData.IndexCPUParam        , GXW3StringID.IDS_OPERATION_DIALOG_CPU_PARAMETER}
            ,{ DetailDlg.EnumStoringData.IndexSystemParam     , GXW3StringID.IDS_OPERATION_DIALOG_SYSTEM_PARAMETER}
            ,{ DetailDlg.EnumStoringData.IndexUnitBaseParam   , GXW3StringID.IDS_OPERATION_DIALOG_UNIT_BASE_PARAMETER}
            ,{ DetailDlg.EnumStoringData.IndexUnitExtendParam , GXW3StringID.IDS_OPERATION_DIALOG_UNIT_EXTEND_PARAMETER}
            ,{ DetailDlg.EnumStoringData.IndexMemoryCardParam , GXW3StringID.IDS_OPERATION_DIALOG_MEMORY_CARD_PSRAMETER}
            ,{ DetailDlg.EnumStoringData.IndexDeviceComment   , GXW3StringID.IDS_OPERATION_DIALOG_DEVICE_NAME}
            ,{ DetailDlg.EnumStoringData.IndexPCUserData      , GXW3StringID.IDS_OPERATION_DIALOG_PC_USER_DATA}
            ,{ DetailDlg.EnumStoringData.IndexLabelInitFile       , GXW3StringID.IDS_OPERATION_DIALOG_LABEL_INIT}
            ,{ DetailDlg.EnumStoringData.IndexGlobalAssignFile    , GXW3StringID.IDS_OPERATION_DIALOG_GLOBAL_ASSIGN}
            ,{ DetailDlg.EnumStoringData.IndexLoggingFile     , GXW3StringID.IDS_OPERATION_DIALOG_LOGGING_DATA}
            ,{ DetailDlg.EnumStoringData.IndexNetworkLabel    , GXW3StringID.IDS_OPERTATION_DIALOG_NETWORK_LABEL}
        };

        // NAVIBUG#12434ここから
        private readonly string NodeRootPath = "Program";
        /// <summary>
        /// MemoryClear and FileRegisterClear compare this text with ClearSetting.szTagetFileName.
        /// On a CPU that reports detailed support, an exact match sends the clear to the drive for
        /// RootDirectory instead of data memory and switches the progress text to the extended
        /// variant. NodeRootPath above is both the subheading text for user-data rows and the first
        /// part of the relative path passed when user-data subfolders are expanded.
        /// </summary>
        private readonly string stExFiler = "01:$EXRAM$.EXT";
        // NAVIBUG#12434ここまで

        #region IMemoryOperation メンバー

        /// <summary>
        /// Modalダイアログ表示処理を行います
        /// </summary>
        /// <returns>DialogResult メモリ操作ダイアログの応答</returns>
        public DialogResult DoModal()
        {
            // NAVIBUG#12434ここから
            this.MakeEnvSysMonStatus(true);
            // NAVIBUG#12434ここまで

            IHWInfoProvider hwInfoProvider;
            // A new ServiceProvider and provider lookup happen on every call. The same support
            // query with the arguments (1, 26500) is repeated in several methods rather than
            // stored in a field, so each method acts on the answer at the time it runs.
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // Support flag 1 selects the detailed memory layout. In that mode a failed status read
            // still opens the dialog; otherwise a failed read aborts with Abort before the dialog
            // is shown.
            int NewStatus = hwInfoProvider.GetSupportInfo(1ul, 26500ul);
            if (NewStatus == 1)
            {
                // The return value is dropped here. On a detailed-support CPU the dialog therefore
                // opens even when the CPU type check or a capacity read failed, and it shows the
                // zeros that GetNewStatus wrote before querying.
                GetNewStatus();
            }
            else if (!GetNewStatus())
            {
                // Abort is returned without showing the dialog, so the caller can tell that the
                // status read failed on a CPU without detailed support.
                return DialogResult.Abort;
            }

            // ShowDialog blocks until the memory operation dialog closes, and its result is handed
            // back unchanged after the environment status is reset.
            DialogResult result = this.m_MemoryOperationDlg.ShowDialog();

            // NAVIBUG#12434ここから
            this.MakeEnvSysMonStatus(false);
            // NAVIBUG#12434ここまで

            return result;
        }

        /// <summary>
        /// Modelessダイアログ表示処理を行います
        /// </summary>
        /// <param name="Parent">親ダイアログハンドル</param>
        /// <returns>Modelessダイアログ表示結果(成功 : TRUE  失敗 : FALSE)</returns>
        public bool DoModeless(IntPtr Parent)
        {
            // Does nothing with Parent and always reports success; only DoModal actually shows the
            // dialog.
            return true;
        }

        /// <summary>
        /// ダイアログ閉じる処理を行います
        /// </summary>
        /// <returns>ダイアログ閉じる実行結果(成功 : TRUE  失敗 : FALSE)</returns>
        public bool Close()
        {
            // Always reports success without touching the dialog; disposing the form is done by
            // MemoryOperationClose.
            return true;
        }

        /// <summary>
        /// 二重化関連処理
        /// 二重化モードの設定を行います。
        /// </summary>
        /// <param name="duplexMode">二重化モード</param>
        public void SetDuplexMode(bool duplexMode)
        {
            // FileRegisterClear reads this flag. When it is true the clear goes through the
            // redundant controller, and when it is false the connection is first redirected to the
            // chosen CPU and then the direct controller clears.
            this.m_Duplex = duplexMode;
        }

        /// <summary>
        /// 二重化関連処理
        /// 現用系、待機系に一般の二重化宣言を行うための構造体情報を取得します。
        /// </summary>
        /// <param name="sdCardSelect">TRUE: SDカードを示す FALSE: 標準メモリを示す</param>
        /// <param name="duplexModeParam">ユーザー認証二重化宣言情報</param>
        /// <returns>取得の成否(成功 : 0)</returns>
        public ulong GetDuplexModeMsgMemOpeFormat(bool sdCardSelect, ref _stDuplexModePrmMemFormat duplexModeParam)
        {
            // Passes straight through to the redundant controller, which fills duplexModeParam.
            // Its return code is forwarded unchanged, and per the header 0 means success.
            return this.m_RedundantCtrl.GetDuplexModeMsgMemOpeFormat(sdCardSelect, ref duplexModeParam);
        }

        /// <summary>
        /// 二重化関連処理
        /// 現用系、待機系に一般の二重化宣言を行うための構造体情報を取得します。
        /// </summary>
        /// <param name="fileRegisterClear">FALSE: デバイスコメント・ローカルラベルデータ・SDカード TRUE: デバイスコメント・ローカルラベルデータ・SDカード以外</param>
        /// <param name="target">対象 FALSE: 両系 TRUE: 現用系</param>
        /// <param name="duplexModeParam">ユーザー認証二重化宣言情報</param>
        /// <returns>取得の成否(成功 : 0)</returns>
        public ulong GetDuplexModeMsgMemOpeClear(bool fileRegisterClear, bool target, ref _stDuplexModePrmMsg2 duplexModeParam)
        {
            // Same pass-through as the format variant. The two flags are handed on as they are and
            // the redundant controller fills the message structure.
            return this.m_RedundantCtrl.GetDuplexModeMsgMemOpeClear(fileRegisterClear, target, ref duplexModeParam);
        }

        /// <summary>
        /// メモリ情報を取得します。
        /// </summary>
        /// <param name="iMemoryIndex">取得するメモリのインデックス</param>
        /// <returns>取得したメモリ情報構造体</returns>
        public StMemoryCapacity GetLocalMemoryData(int iMemoryIndex)
        {
            // Indexes the model array directly, so an index outside the array throws. Slots 0 to 4
            // are the ones GetMemoryData fills, and they hold meaningful values only after
            // GetNewStatus has run.
            return this.m_MemoryOperationModel.MemoryCapacity[iMemoryIndex];
        }

        /// <summary>
        /// メモリ情報を取得します。
        /// </summary>
        /// <param name="iMemoryIndex">取得するメモリのインデックス</param>
        /// <returns>取得したメモリ情報構造体</returns>
        public StMemoryCapacityDtl GetLocalMemoryDataDtl(int iMemoryIndex)
        {
            // Detailed slots 0 to 7 are written only when the provider reports detailed support.
            // Otherwise GetNewStatus does not zero them, and they keep whatever the model held
            // before.
            return this.m_MemoryOperationModel.MemoryCapacityDtl[iMemoryIndex];
        }

        /// <summary>
        /// 読み取ったローカルデータを返します。
        /// </summary>
        /// <returns>SDカードのタイトル</returns>
        public string GetLocalSDCardTitle()
        {
            // Returns the title stored by GetSDCardTitle during the last GetNewStatus, without
            // asking the controller again.
            return this.m_MemoryOperationModel.SDCardTitle;
        }

        /// <summary>
        /// メモリ情報を取得します。
        /// </summary>
        /// <returns>成功/失敗</returns>
        public bool GetMemoryData()
        {
            int drvNo = 0;
            ulong memorySize = 0;
            ulong usedSize = 0;
            // wErrCode is written only by the four-argument GetDriveCapacity overload used on the
            // summary path. The three-argument overload used in detailed mode reports no error
            // code.
            uint wErrCode = 0;

            // HWサポート情報
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // The support flag is asked for again instead of being passed in, so this method gives
            // the same result whether it is called from GetNewStatus or on its own.
            int NewStatus = hwInfoProvider.GetSupportInfo(1ul, 26500ul);

            // Five summary drives are read in MemoryIndex order; ConvertDriveNo maps index 4 to
            // 0x402, the protected area.
            for (int i = 0; i < 5; ++i)
            {
                // The loop index is also the model slot, so MemoryCapacity[i] always pairs with
                // drive ConvertDriveNo(i). The table maps 0 to 0, 1 to 4, 2 to 3, 3 to 2 and 4 to
                // 0x402.
                drvNo = this.ConvertDriveNo(i);
                memorySize = 0;
                usedSize = 0;

                if (NewStatus == 1)
                {
                    // In detailed mode the protected area (index 4) is queried like the other
                    // drives, and because this overload returns no error code, a failed query
                    // simply leaves whatever sizes it produced.
                    this.m_MemoryOperationCtrl.GetDriveCapacity(drvNo, out memorySize, out usedSize);
                }
                else
                {
                    // Without the detailed layout the protected area is skipped and keeps the zero
                    // set in GetNewStatus.
                    if (drvNo == 0x402)            // 保護領域
                    {
                        continue;
                    }

                    wErrCode = 0;
                    this.m_MemoryOperationCtrl.GetDriveCapacity(drvNo, out memorySize, out usedSize, out wErrCode);

                    // Only the older call reports an error code. The first nonzero code shows a
                    // message and stops, leaving later drives at zero.
                    if (wErrCode != 0)
                    {
                        this.m_MemoryOperationCtrl.ShowNaviErrorMessage(wErrCode);
                        return false;
                    }
                }
                // Reached only for drives that were actually queried without an error code. On the
                // summary path index 4 jumps past this with continue, so its slot keeps the zero
                // from GetNewStatus.
                this.m_MemoryOperationModel.MemoryCapacity[i].MaxCapacity = memorySize;
                this.m_MemoryOperationModel.MemoryCapacity[i].UsedCapacity = usedSize;
            }

            if (NewStatus == 1)   // 詳細
            {
                // The eight detailed drives come from ConvertDriveNoDtl. Their results are not
                // checked for errors.
                for (int i = 0; i < 8; ++i)
                {
                    // Detailed slot i uses ConvertDriveNoDtl: 0x004, 0x104, 0x204 and 0x304 for
                    // slots 0 to 3, then 0x002 to 0x302 for slots 4 to 7.
                    drvNo = this.ConvertDriveNoDtl(i);

                    this.m_MemoryOperationCtrl.GetDriveCapacity(drvNo, out memorySize, out usedSize);

                    this.m_MemoryOperationModel.MemoryCapacityDtl[i].MaxCapacityDtl = memorySize;
                    this.m_MemoryOperationModel.MemoryCapacityDtl[i].UsedCapacityDtl = usedSize;
                }
            }

            // True also in detailed mode when a controller call failed, because no error code is
            // read on that path. False is possible only from the summary path's error check.
            return true;
        }

        /// <summary>
        /// タイトル取得 : SDカードのタイトルを退避します。
        /// </summary>
        /// <returns>SDカードのタイトル</returns>
        public string GetSDCardTitle()
        {
            // Only the initial value; the out parameter of SetTitleInitialize overwrites it.
            string strTitle = "";
            // RootDirectory is turned into its drive number by the same table that GetMemoryData
            // uses, so the title and the capacity refer to the same drive.
            int DrvNo = this.ConvertDriveNo((int)MemoryOperationDlg.MemoryIndex.RootDirectory);

            // タイトル情報取得
            this.m_MemoryOperationCtrl.SetTitleInitialize(IntPtr.Zero, DrvNo, out strTitle);

            // The controller's return code from SetTitleInitialize is not checked, so whatever
            // strTitle holds after the call is cached and returned. GetLocalSDCardTitle later
            // reads this cached copy.
            this.m_MemoryOperationModel.SDCardTitle = strTitle;

            return strTitle;
        }

        /// <summary>
        /// 新情報取得処理を行います。
        /// </summary>
        /// <returns>新情報取得実行結果(成功 : TRUE  失敗 : FALSE)</returns>
        public bool GetNewStatus()
        {
            // HWサポート情報
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // Decides whether the eight detailed slots are zeroed below. GetMemoryData asks again
            // and takes the same decision for filling them.
            int NewStatus = hwInfoProvider.GetSupportInfo(1ul, 26500ul);

            // The window handle is passed on only once the dialog exists, so controller messages
            // get a parent window.
            if (this.m_MemoryOperationDlg != null && IntPtr.Zero != this.m_MemoryOperationDlg.Handle)
            {
                this.m_MemoryOperationCtrl.SetHWND(this.m_MemoryOperationDlg.Handle);
            }

            // Capacities are zeroed before querying, so a failed or skipped drive shows 0 and not
            // a stale value.
            for (int i = 0; i < 5; ++i)
            {
                this.m_MemoryOperationModel.MemoryCapacity[i].MaxCapacity = 0;
                this.m_MemoryOperationModel.MemoryCapacity[i].UsedCapacity = 0;
            }

            if (NewStatus == 1)   // 詳細
            {
                for (int i = 0; i < 8; ++i)
                {
                    // Detailed slots are zeroed only in detailed mode, which matches the only case
                    // in which GetMemoryData fills them.
                    this.m_MemoryOperationModel.MemoryCapacityDtl[i].MaxCapacityDtl = 0;
                    this.m_MemoryOperationModel.MemoryCapacityDtl[i].UsedCapacityDtl = 0;
                }
            }

            // An unsupported or mismatched CPU stops before any drive is queried.
            if (!this.m_MemoryOperationCtrl.CheckCPUType(false))
            {
                return false;
            }

            // The title is read before the capacities. Its result goes into the model, and a title
            // failure does not change the value this method returns.
            this.GetSDCardTitle();

            // The overall result is the capacity read result: false only when the summary path met
            // a controller error code.
            return this.GetMemoryData();
        }

        /// <summary>
        /// 形式初期化変更/消去ダイアログにファイル名リストを表示します
        /// </summary>
        /// <returns>ファイル名リスト</returns>
        public List<string> GetFileNameList()
        {
            List<string> strArrayList = new List<string>();
            int DrvNo = 0;

            // Clearing always works on the data-memory drive, found through the same
            // index-to-drive table as the capacity read.
            DrvNo = this.ConvertDriveNo((int)MemoryOperationDlg.MemoryIndex.DataMemory);

            // Initialization with the dialog's handle and the data-memory drive comes before the
            // list call. The controller then adds the file names to strArrayList.
            this.m_MemoryOperationCtrl.MemoryClearInitialize(this.m_MemoryOperationDlg.Handle, DrvNo);

            this.m_MemoryOperationCtrl.MemoryClearGetFileNameList(strArrayList);

            // No error is reported from here. If the controller adds nothing, the caller gets an
            // empty list.
            return strArrayList;
        }

        /// <summary>
        /// 形式初期化変更/消去ダイアログにファイル名リストを表示します
        /// </summary>
        /// <param name="iSelectMemoryIndex">詳細ダイアログに表示すデータメモリのDriveNo</param>
        /// <returns>ファイル名リスト</returns>
        public List<DetailDlg.MemoryDetailDlgData> GetDetailDataList(int iSelectMemoryIndex)
        {
            List<DetailDlg.MemoryDetailDlgData> drvArrayList = new List<DetailDlg.MemoryDetailDlgData>();
            DZCpuFileList dzCpuFileList = new DZCpuFileList();
            int iReturn = 0;

            //NAVIBUG#13852 リンク切れダイアログが表示されないMERGE
            m_MemoryOperationCtrl.SetHWND(this.m_MemoryOperationDlg.Handle);

            // iSelectMemoryIndex is a MemoryIndex value and is turned into a drive number here. A
            // nonzero return gives null instead of an empty list, so callers must test for null.
            iReturn = this.m_MemoryOperationCtrl.GetDriveData(this.ConvertDriveNo(iSelectMemoryIndex), dzCpuFileList);
            if (iReturn != 0)
            {
                return null;
            }

            foreach (var wk in dzCpuFileList.listCpuFileInfo)
            {
                DetailDlg.MemoryDetailDlgData memoryDetailDlgData = new DetailDlg.MemoryDetailDlgData();

                // SDカードの$TSN$は表示しない
                // NAVIBUG#12434ここから
                if (3 == iSelectMemoryIndex && 4 == wk.wFileTypeForTree)
                {
                    continue;
                }
                // NAVIBUG#12434ここまで

                // データタイプが空のものは表示しない
                int dataType = this.ConvertFileType(wk.wFileTypeForTree);
                // ConvertFileType returns -1 for tree file types not in its table. For example
                // type 6 has no entry, so such files are left out of the list.
                if (dataType == -1)
                {
                    continue;
                }

                // $付きで拡張子無しのファイルは表示しない
                string strFileName = wk.bstrFileName;
                // The "." and ".." directory entries are skipped.
                if ("." == strFileName.Trim() || ".." == strFileName.Trim())
                {
                    continue;
                }
                // Names containing '$' are hidden unless their data type is 0.
                if ((-1 != strFileName.IndexOf('$')) && (dataType != 0))
                {
                    continue;
                }

                // The folder comes from the converted data type, not the raw tree type, so
                // ConvertFolderType receives an EnumStoringData value as an int here. A name with
                // ".PRM" or ".IFG" can still move it to another folder.
                memoryDetailDlgData.folderType = this.ConvertFolderType(dataType, strFileName);
                memoryDetailDlgData.dataType = dataType;
                memoryDetailDlgData.itemName = wk.bstrFileName;
                // Size text is in KB with two decimals, and directory-like names get an empty size
                // (see ConvertFileSize).
                memoryDetailDlgData.dataSize = this.ConvertFileSize(memoryDetailDlgData.itemName, (double)wk.lFileSize);
                // The raw byte count is kept next to the display text so that GetDetailDataSize
                // can add up exact sizes instead of parsing text.
                memoryDetailDlgData.dataSizeInt = wk.lFileSize;
                //SRC-NAVI-033 add START
                memoryDetailDlgData.indentLevel = 1;
                //SRC-NAVI-033 add END
                drvArrayList.Add(memoryDetailDlgData);
            }
            // Rows keep the order of the controller listing; nothing is sorted here, unlike in the
            // tree-view variant.
            return drvArrayList;
        }

        /// <summary>
        /// ファイルサイズ変換
        /// </summary>
        /// <param name="szItemName">項目名</param>
        /// <param name="fileSize">変換前サイズ</param>
        /// <returns>変換後サイズ文字列</returns>
        private string ConvertFileSize(string szItemName, double fileSize)
        {
            double dConv = 0;

            // Names that IsDirName treats as directories get no size text at all, not "0.00".
            if ((true == IsDirName(szItemName)))
            {
                return "";
            }

            // Zero or negative sizes skip the division and print "0.00".
            if (0 < fileSize)
            {
                // KBにする
                double dUnit = fileSize / 1024;

                // 小数点以下3位を切り捨て
                double dFig = Math.Pow(10, 2);
                // Truncation, not rounding: 1536 bytes gives 1.5 KB, then floor(150)/100 = 1.50.
                // 1023 bytes gives 0.999 KB, then floor(99.9)/100 = 0.99.
                dConv = Math.Floor(dUnit * dFig) / dFig;
            }

            // "F2" always prints two decimals. The separator comes from the shared default
            // NumberFormatInfo passed here, not from the current thread culture.
            return dConv.ToString("F2", Standard.Managed.Globalization.NumberFormat.DefaultInfo);
        }
        /// <summary>
        /// Looks only at the text between the first and the second '.'. "A.B.C" checks "B", so a
        /// name counts as a file whenever that part has any character other than a space.
        /// </summary>
        private bool IsDirName(string szItemName)
        {
            // A name counts as a directory when it has no '.' or when its extension is blank, as
            // in padded 8.3 names like "DIR     .   ".
            string[] items = szItemName.Split('.');
            // A name with no dot, such as "Program", counts as a directory.
            if (1 == items.Length)
            {
                return true;
            }
            // Spaces are removed only for this test; the caller's string is not changed.
            items[1] = items[1].Replace(" ", "");
            if (0 != items[1].Length)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイル名「$」判定
        /// </summary>
        /// <param name="szItemName">ファイル名</param>
        /// <returns>「$」があったらTrue/なかったらFalse</returns>
        private bool IsInternalDir(string szItemName)
        {
            // Only directory-like names can be internal. A file such as "$X$.DAT" has a non-blank
            // extension and returns false.
            if (true == IsDirName(szItemName))
            {
                string tmp = szItemName;
                tmp = tmp.Replace(" ", "");
                // After spaces and dots are dropped, a padded name such as "$WORK$  .   " becomes
                // "$WORK$", which is then checked at both ends.
                tmp = tmp.Replace(".", "");

                // NAVIBUG#14877
                if ((tmp.Substring(0, 1) == "$")
                    && (tmp.Substring(tmp.Length-1, 1) == "$")
                    && (tmp != "$CC_IE_TSN$") 
                    )
                {
                    // True for names that both start and end with '$', except the one name
                    // excluded above, which stays visible in the tree.
                    return true;
                }
            }
            // Files and names not wrapped in '$' are not internal and stay in the tree.
            return false;
        }

        /// <summary>
        /// ディレクトリ名の変換
        /// </summary>
        /// <param name="szDirName">ディレクトリ名</param>
        /// <returns>フォルダ名</returns>
        private string ConvDirName(string szDirName)
        {
            // Keeps the text before the first '.', with spaces removed. For example "DIR     .   "
            // becomes "DIR", which callers append to a path with a backslash.
            string[] items = szDirName.Split('.');
            items[0] = items[0].Replace(" ", "");
            // A name without a dot comes back whole, minus its spaces.
            return items[0];
        }

        /// <summary>
        /// Recursively adds the user-data files and subfolders under a path, indented one level
        /// deeper than the parent. Returns false when nothing visible is left, so the caller can
        /// drop the empty folder row.
        /// </summary>
        private bool GetDetaileUserData(int iDriveNo, string szUserDataFolderPassCPU, int indentLevel, ref List<DetailDlg.MemoryDetailDlgData> listMemoryDetailData)
        {
            // 14 is the fixed type that ConvertFolderType maps to the user-data folder, or to the
            // parameter folder for names with ".PRM".
            int iFileTypecommon = 14;
            ReadUserDataFileTreeViewData tDZReadUserDataFileData = new ReadUserDataFileTreeViewData();
            // Two listings of the same path, the first with the last flag false and the second
            // with it true, are merged into one working list and treated alike.
            GetUserDataFileList(iDriveNo, szUserDataFolderPassCPU, ref tDZReadUserDataFileData, false);

            List<DetailDlg.MemoryDetailDlgData> listMemoryDetailDataWK = new List<DetailDlg.MemoryDetailDlgData>();
            for (int i = 0; i < tDZReadUserDataFileData.FileList.Count; i++)
            {
                DetailDlg.MemoryDetailDlgData memoryDetailDlgData = new DetailDlg.MemoryDetailDlgData();

                ReadUserDataFileData fileData = tDZReadUserDataFileData.FileList[i];

                memoryDetailDlgData.folderType = this.ConvertFolderType(iFileTypecommon, fileData.szFileName);
                memoryDetailDlgData.dataType = iFileTypecommon;
                memoryDetailDlgData.itemName = fileData.szFileName;
                memoryDetailDlgData.dataSize = this.ConvertFileSize(memoryDetailDlgData.itemName, fileData.lFileSize);
                memoryDetailDlgData.dataSizeInt = (int)fileData.lFileSize;
                // Children sit one indent level below the row they are expanded under.
                memoryDetailDlgData.indentLevel = indentLevel + 1;
                listMemoryDetailDataWK.Add(memoryDetailDlgData);
            }
            // A new container for the second listing, so entries from the first listing are not
            // counted twice.
            tDZReadUserDataFileData = new ReadUserDataFileTreeViewData();
            GetUserDataFileList(iDriveNo, szUserDataFolderPassCPU, ref tDZReadUserDataFileData, true);
            for (int i = 0; i < tDZReadUserDataFileData.FileList.Count; i++)
            {
                DetailDlg.MemoryDetailDlgData memoryDetailDlgData = new DetailDlg.MemoryDetailDlgData();

                ReadUserDataFileData fileData = tDZReadUserDataFileData.FileList[i];

                memoryDetailDlgData.folderType = this.ConvertFolderType(iFileTypecommon, fileData.szFileName);
                memoryDetailDlgData.dataType = iFileTypecommon;
                memoryDetailDlgData.itemName = fileData.szFileName;
                memoryDetailDlgData.dataSize = this.ConvertFileSize(memoryDetailDlgData.itemName, fileData.lFileSize);
                memoryDetailDlgData.dataSizeInt = (int)fileData.lFileSize;
                memoryDetailDlgData.indentLevel = indentLevel + 1;
                listMemoryDetailDataWK.Add(memoryDetailDlgData);
            }

            // Nothing listed under this path: no rows are added and the caller removes the folder
            // row it added for this path.
            if (listMemoryDetailDataWK.Count == 0)
            {
                return false;
            }

            // Sorted before folders are expanded, so each subfolder's children follow directly
            // after its own row.
            listMemoryDetailDataWK.Sort(new MemoryDetailDlgDataSort());

            int intDelCount = 0;
            for (int i = 0; i < listMemoryDetailDataWK.Count; i++)
            {
                // Each row is appended to the shared output before recursing, so a subfolder's
                // descendants follow it directly. If the recursion returns false it added nothing
                // that remains, so the subfolder row is still last and can be removed by index.
                listMemoryDetailData.Add(listMemoryDetailDataWK[i]);
                if ((true == IsDirName(listMemoryDetailDataWK[i].itemName))
                    && (false == this.GetDetaileUserData(iDriveNo, szUserDataFolderPassCPU + "\\" + ConvDirName(listMemoryDetailDataWK[i].itemName),
                                                            indentLevel + 1, ref listMemoryDetailData))
                   )
                {
                    // A subfolder whose own listing is empty is removed again, along with its row.
                    listMemoryDetailData.RemoveAt(listMemoryDetailData.Count - 1);
                    // Only removed subfolders are counted; files always stay.
                    intDelCount++;
                }
            }

            // The folder is empty when every entry was removed as an empty subfolder.
            if (((listMemoryDetailDataWK.Count)- intDelCount) == 0)
	        {
		        return false;
	        }
            // At least one file, or one non-empty subfolder, remains under this path.
            return true;
        }

        /// <summary>
        /// 形式初期化変更/消去ダイアログにファイル名リストを表示します
        /// </summary>
        /// <param name="iSelectMemoryIndex">詳細ダイアログに表示すデータメモリのDriveNo</param>
        /// <returns>ファイル名リスト</returns>
        public List<DetailDlg.MemoryDetailDlgData> GetDetailDataListForTreeView(int iSelectMemoryIndex, List<DetailDlg.MemoryDetailDlgData> listData)
        {
            // HWサポート情報
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // Here the flag only decides whether the "Program" subheading is added for the empty
            // placeholder row in the merge loop below.
            int NewStatus = hwInfoProvider.GetSupportInfo(1ul, 26500ul);

            ReadUserDataFileTreeViewData tDZReadUserDataFileData = new ReadUserDataFileTreeViewData();
            tDZReadUserDataFileData.FileList = new List<ReadUserDataFileData>();
            // This root listing (flag true) is kept for later. If it has entries, a placeholder
            // row is added, and the entries are expanded where that placeholder ends up after
            // sorting.
            GetUserDataFileList(ConvertDriveNo(iSelectMemoryIndex), "", ref tDZReadUserDataFileData, true);

            // Data memory lists only the user-data root. The other memories also add type-32
            // user-data files, except for program memory on M2G-series CPUs.
            if (iSelectMemoryIndex != (int)MemoryOperationDlg.MemoryIndex.DataMemory)
            {
                // GetCpuSeries is evaluated first; it reads the project and throws if no project
                // element exists.
                if ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries != GetCpuSeries())
                       || (iSelectMemoryIndex != (int)MemoryOperationDlg.MemoryIndex.ProgramMemory))
                {
                    ReadUserDataFileTreeViewData tDZReadUserDataFileDataOther = new ReadUserDataFileTreeViewData();
                    tDZReadUserDataFileDataOther.FileList = new List<ReadUserDataFileData>();
                    GetUserDataFileList(ConvertDriveNo(iSelectMemoryIndex), "", ref tDZReadUserDataFileDataOther, false);
                    for (int tempIndex = 0; tempIndex < tDZReadUserDataFileDataOther.FileList.Count; tempIndex++)
                    {
                        // From the flag-false listing only type-32 entries become rows, filed
                        // under the user-data folder at indent 0; all other entries are dropped.
                        if (32 == tDZReadUserDataFileDataOther.FileList[tempIndex].usFileType)
                        {
                            DetailDlg.MemoryDetailDlgData memDlgData = new DetailDlg.MemoryDetailDlgData();
                            memDlgData.folderType = (int)DetailDlg.EnumFolderData.IndexPCUserData;
                            memDlgData.dataType = (int)DetailDlg.EnumStoringData.IndexPCUserData;
                            memDlgData.itemName = tDZReadUserDataFileDataOther.FileList[tempIndex].szFileName;
                            memDlgData.dataSize = this.ConvertFileSize(tDZReadUserDataFileDataOther.FileList[tempIndex].szFileName, tDZReadUserDataFileDataOther.FileList[tempIndex].lFileSize);
                            memDlgData.dataSizeInt = (int)tDZReadUserDataFileDataOther.FileList[tempIndex].lFileSize;
                            // Indent 0 marks these as top-level files. The merge loop later raises
                            // 0 to 1 and sets every other indent to 2.
                            memDlgData.indentLevel = 0;
                            listData.Add(memDlgData);                        
                        }
                        
                    }
                }

                // Memory-dump files are listed only for RootDirectory, always at indent 1 in their
                // own folder.
                if (iSelectMemoryIndex == (int)MemoryOperationDlg.MemoryIndex.RootDirectory)
                {
                    ReadPLCFileTreeViewData tDZReadPLCFileData = new ReadPLCFileTreeViewData();
                    tDZReadPLCFileData.FileList = new List<ReadPLCFileData>();
                    GetMemoryDumpFileList(ref tDZReadPLCFileData);

                    for (int tempIndex = 0; tempIndex < tDZReadPLCFileData.FileList.Count; tempIndex++)
                    {
                        DetailDlg.MemoryDetailDlgData memDlgData = new DetailDlg.MemoryDetailDlgData();
                        memDlgData.folderType = (int)DetailDlg.EnumFolderData.IndexMemoryDump;
                        memDlgData.dataType = (int)DetailDlg.EnumStoringData.IndexMemoryDumpFile;
                        memDlgData.itemName = tDZReadPLCFileData.FileList[tempIndex].szFileName;
                        memDlgData.dataSize = this.ConvertFileSize(tDZReadPLCFileData.FileList[tempIndex].szFileName, tDZReadPLCFileData.FileList[tempIndex].lFileSize);
                        memDlgData.dataSizeInt = (int)tDZReadPLCFileData.FileList[tempIndex].lFileSize;
                        memDlgData.indentLevel = 1;
                        listData.Add(memDlgData);
                    }
                }
            }

            // An empty-named placeholder row marks where the root user-data listing is expanded
            // later in the loop.
            if (0 < tDZReadUserDataFileData.FileList.Count)
            {

                DetailDlg.MemoryDetailDlgData memDlgData = new DetailDlg.MemoryDetailDlgData();
                memDlgData.folderType = (int)DetailDlg.EnumFolderData.IndexPCUserData;
                memDlgData.dataType = (int)DetailDlg.EnumStoringData.IndexPCUserData;
                memDlgData.itemName = "";
                memDlgData.dataSize = "";
                memDlgData.dataSizeInt = 0;
                memDlgData.indentLevel = 1;
                listData.Add(memDlgData);
            }
            // The order is folder type, then data type, then deeper indent first for type 14, then
            // name. An empty name sorts before any other, so the placeholder comes first among
            // rows with the same keys.
            listData.Sort(new MemoryDetailDlgDataSort());

            // Finds the placeholder and the last user-data row, then moves the placeholder after
            // that row so the root files expand at the end of the group.
            int proot = -1, pfld = 0;
            for (int tempIndex = 0; tempIndex < listData.Count; tempIndex++)
            {
                DetailDlg.MemoryDetailDlgData memdata = listData[tempIndex];

                if ((int)DetailDlg.EnumFolderData.IndexPCUserData == memdata.folderType)
                {
                    if (String.IsNullOrEmpty(memdata.itemName))
                    {
                        proot = tempIndex;
                    }
                    // After the sort pfld ends on the last user-data row, and proot on the
                    // placeholder.
                    pfld = tempIndex;
                }
            }

            if (0 <= proot)
            {
                if (proot != pfld)
                {
                    DetailDlg.MemoryDetailDlgData memdata = listData[proot];
                    // Insert comes before remove and pfld is at least proot, so inserting at
                    // pfld+1 does not shift proot, and RemoveAt(proot) removes the original
                    // placeholder.
                    listData.Insert(pfld + 1, memdata);
                    listData.RemoveAt(proot);
                }
            }

            // The output starts with a header row, so allDataList is never empty. The cleanup
            // steps below read its last element and rely on this.
            List<DetailDlg.MemoryDetailDlgData> allDataList = new List<DetailDlg.MemoryDetailDlgData>();

            //カラムヘッダ
            DetailDlg.MemoryDetailDlgData ColumHeadder = new DetailDlg.MemoryDetailDlgData();
            ColumHeadder.itemName = this.GetString(GXW3StringID.IDS_OPERATION_DIALOG_DLG_ITEM_NAME);
            ColumHeadder.dataSize = this.GetString(GXW3StringID.IDS_OPERATION_DIALOG_DLG_DATA_SIZE);
            ColumHeadder.indentLevel = 0;
            // The header has folder type and data type 0 from the new object, and only its two
            // text fields set.
            allDataList.Add(ColumHeadder);

            // listDataを結合


            int beforFolder = -1;
            int beforData = -1;
            // cnt counts the rows added under the current folder header. Zero when the folder
            // changes means the header has nothing under it.
            int cnt = 0;
            for (int tempIndex = 0; tempIndex < listData.Count; tempIndex++)
            {
                DetailDlg.MemoryDetailDlgData memdata = listData[tempIndex];


                // When the folder changes, a trailing "Program" row with no children and a folder
                // header with no items (cnt 0) are removed before the next header is added.
                if (beforFolder != memdata.folderType)
                {
                    // ワークエリアを削除
                    DetailDlg.MemoryDetailDlgData lastData = allDataList[allDataList.Count - 1];
                    if (((int)DetailDlg.EnumFolderData.IndexPCUserData == lastData.folderType) &&
                         (this.NodeRootPath == lastData.itemName))
                    {
                        allDataList.RemoveAt(allDataList.Count - 1);
                        // The dropped subheading had been counted in cnt, so the count is lowered
                        // with it.
                        cnt--;
                    }
                    //空フォルダ判定
                    if ((0 == cnt) &&
                         (0 != tempIndex))
                    {
                        // Skipped at tempIndex 0, because the last row then is the column header
                        // and not an empty folder header.
                        allDataList.RemoveAt(allDataList.Count - 1);
                    }
                    // The count restarts for the header that is about to be added.
                    cnt = 0;

                    DetailDlg.MemoryDetailDlgData memDlgData = new DetailDlg.MemoryDetailDlgData();
                    memDlgData.folderType = memdata.folderType;
                    memDlgData.dataType = memdata.dataType;
                    // The folder label comes from m_DetailFolderStringIDTable. A folder type with
                    // no entry gets an empty label.
                    memDlgData.itemName = this.GetDetailFolderString(memdata.folderType); ;
                    memDlgData.dataSize = "";
                    memDlgData.dataSizeInt = 0;
                    memDlgData.indentLevel = 0;
                    allDataList.Add(memDlgData);
                }

                // Program folders get one subheading per data type at indent 1, and their files
                // move to indent 2 under it.
                if ((int)DetailDlg.EnumFolderData.IndexProgram == memdata.folderType)
                {
                    if (beforData != memdata.dataType)
                    {
                        DetailDlg.MemoryDetailDlgData memDlgData = new DetailDlg.MemoryDetailDlgData();
                        memDlgData.folderType = memdata.folderType;
                        memDlgData.dataType = memdata.dataType;
                        // The subheading text comes from m_DetailItemStringIDTable. Data types
                        // with no entry get an empty text.
                        memDlgData.itemName = this.GetDetailItemString(memdata.dataType);
                        memDlgData.dataSize = "";
                        memDlgData.dataSizeInt = 0;
                        memDlgData.indentLevel = 1;
                        allDataList.Add(memDlgData);
                    }
                    // Program files are always placed under their subheading, whatever indent they
                    // came with.
                    memdata.indentLevel = 2;
                }

                if ((int)DetailDlg.EnumFolderData.IndexPCUserData == memdata.folderType)
                {
                    // With detailed support, the "Program" subheading is not added for the empty
                    // placeholder row.
                    if ((1 != NewStatus) || !String.IsNullOrEmpty(memdata.itemName))
                    {
                        if (beforData != memdata.dataType)
                        {
                            DetailDlg.MemoryDetailDlgData memDlgData = new DetailDlg.MemoryDetailDlgData();
                            memDlgData.folderType = memdata.folderType;
                            memDlgData.dataType = memdata.dataType;
                            // The fixed NodeRootPath text is the user-data subheading, and both
                            // cleanup steps recognise it by this text.
                            memDlgData.itemName = NodeRootPath;
                            memDlgData.dataSize = "";
                            memDlgData.dataSizeInt = 0;
                            memDlgData.indentLevel = 1;
                            allDataList.Add(memDlgData);
                            // The subheading is counted so that the empty-folder test below does
                            // not remove a folder that only holds it.
                            cnt++;
                        }
                    }

                    // Indent 0 (type-32 files) becomes 1, and any other indent becomes 2 below the
                    // subheading.
                    if (0 == memdata.indentLevel)
                    {
                        memdata.indentLevel = 1;
                    }
                    else
                    {
                        memdata.indentLevel = 2;
                    }
                }

                // fileName整形
                String szFileName = "";
                // Memory-dump names are only trimmed, so inner spaces stay. Other names lose every
                // space, and directories also lose their dots.
                if ((int)DetailDlg.EnumFolderData.IndexMemoryDump == memdata.folderType)
                {
                    // Memory-dump names only lose leading and trailing spaces.
                    szFileName = memdata.itemName;
                    szFileName = szFileName.Trim();
                }
                else
                {
                    // For example "MAIN    .PRG" becomes "MAIN.PRG".
                    szFileName = memdata.itemName.Replace(" ", "");
                }
                // The test uses the original itemName, read before spaces are removed.
                if (true == IsDirName(memdata.itemName))
                {
                    // For example "DIR     .   " first becomes "DIR." and then "DIR".
                    szFileName = szFileName.Replace(".", "");
                }
                // The row keeps the cleaned name from here on, and the tests below use it.
                memdata.itemName = szFileName;

                // Every row is added first and then possibly taken back, so the removals below
                // always target the last element.
                allDataList.Add(memdata);
                cnt++;
                if ((int)DetailDlg.EnumFolderData.IndexPCUserData == memdata.folderType)
                {
                    // An empty name marks the placeholder row added before sorting.
                    if ("" != memdata.itemName)
                    {
                        // Internal '$' directories are hidden along with everything under them,
                        // because no recursion happens for them.
                        if (true == IsInternalDir(memdata.itemName))
                        {
                            allDataList.RemoveAt(allDataList.Count - 1);
                            cnt--;
                        }
                        else if ((true == IsDirName(memdata.itemName))
                            && (false == this.GetDetaileUserData(ConvertDriveNo(iSelectMemoryIndex),
                                this.NodeRootPath + "\\" + ConvDirName(memdata.itemName), memdata.indentLevel, ref allDataList)))
                        {
                            // The subfolder path is NodeRootPath, a backslash and the folder name,
                            // for example "Program\DIR". When the folder turns out empty, its own
                            // row is the last one and is removed.
                            allDataList.RemoveAt(allDataList.Count - 1);
                            cnt--;
                        }
                    }
                    else
                    {
                        // The placeholder row is replaced by the root user-data folders, and each
                        // one that turns out empty is removed again.
                        allDataList.RemoveAt(allDataList.Count - 1);
                        // The placeholder itself is never shown; it only marks a position.
                        cnt--;


                        // After the placeholder is removed, the last row can be a "Program"
                        // subheading added for it. That subheading is dropped too, because the
                        // root folders follow directly.
                        DetailDlg.MemoryDetailDlgData levWkData = allDataList[allDataList.Count - 1];

                        if (this.NodeRootPath == levWkData.itemName)
                        {
                            allDataList.RemoveAt(allDataList.Count - 1);
                            cnt--;
                        }

                        // Each root entry is added at indent 1 and kept only if its own listing is
                        // not empty. Root entries pass their name as the path, without the
                        // NodeRootPath prefix.
                        for (int tempIndex2 = 0; tempIndex2 < tDZReadUserDataFileData.FileList.Count; tempIndex2++)
                        {
                            ReadUserDataFileData UserData = tDZReadUserDataFileData.FileList[tempIndex2];

                            DetailDlg.MemoryDetailDlgData memDlgData = new DetailDlg.MemoryDetailDlgData();
                            memDlgData.folderType = (int)DetailDlg.EnumFolderData.IndexPCUserData;
                            memDlgData.dataType = (int)DetailDlg.EnumStoringData.IndexPCUserData;
                            memDlgData.itemName = UserData.szFileName;
                            memDlgData.dataSize = "";
                            memDlgData.dataSizeInt = 0;
                            memDlgData.indentLevel = 1;
                            allDataList.Add(memDlgData);
                            cnt++;
                            if (false == this.GetDetaileUserData(ConvertDriveNo(iSelectMemoryIndex),
                                memDlgData.itemName, memDlgData.indentLevel, ref allDataList))
                            {
                                // The root entry added just before is the last row, because a
                                // false result leaves none of its children behind.
                                allDataList.RemoveAt(allDataList.Count - 1);
                                cnt--;
                            }
                        }
                    }
                }

                // The last element runs the same empty-folder cleanup, because no later folder
                // change will trigger it.
                if (listData.Count - 1 == tempIndex)
                {
                    // The last element gets the same cleanup as a folder change: a trailing
                    // subheading is removed first, then the folder header if nothing remains under
                    // it.
                    DetailDlg.MemoryDetailDlgData lastData = allDataList[allDataList.Count - 1];
                    if (((int)DetailDlg.EnumFolderData.IndexPCUserData == lastData.folderType) &&
                         (this.NodeRootPath == lastData.itemName))
                    {
                        allDataList.RemoveAt(allDataList.Count - 1);
                        cnt--;
                    }
                    //空フォルダ判定
                    if ((0 == cnt) &&
                         (0 != tempIndex))
                    {
                        allDataList.RemoveAt(allDataList.Count - 1);
                    }
                }

                // Kept so the next row can tell whether its folder or its data type changed.
                beforFolder = memdata.folderType;
                beforData = memdata.dataType;
            }

            // The result starts with the column header and then lists folders, subheadings and
            // items in display order, each with its indent level.
            return allDataList;
        }
        /// <summary>
        /// Adds up the raw byte sizes of one folder's rows in listData. Header and subheading rows
        /// of that folder add their dataSizeInt of 0, and rows of other folders are skipped.
        /// </summary>
        public ulong GetDetailDataSize(List<DetailDlg.MemoryDetailDlgData> listData, DetailDlg.EnumFolderData eFolderType)
        {
            // The total starts at 0, so an empty list or a folder with no rows gives 0.
            ulong size = 0;
            foreach (DetailDlg.MemoryDetailDlgData tmpData in listData)
            {
                // Entries with '$' in the name are excluded from the size total, matching the
                // entries hidden from the list.
                if ((-1 != tmpData.itemName.IndexOf('$'))
                    || ((int)eFolderType != tmpData.folderType ))
                {
                    continue;
                }

                // Adds the raw byte count kept next to the display text, not the rounded KB value.
                size += (ulong)tmpData.dataSizeInt;
            }

            // The sum is in bytes, not in the KB units shown in the list.
            return size;
        }

        #endregion

        /// <summary>
        /// ‘メモリインデックス’用のドライブマップ情報
        /// </summary>
        private int ConvertDriveNo(int iMemoryIndex)
        {
            int iDrvNo;
            // The table is rebuilt on every call and searched in order, so each lookup scans at
            // most five pairs.
            List<int[]> listMemoryNo = new List<int[]>();
            // Maps MemoryIndex to drive number; an index not in the table gives drive 0.
            listMemoryNo.Add(new int[] { 0, 0 });
            listMemoryNo.Add(new int[] { 1, 4 });
            listMemoryNo.Add(new int[] { 2, 3 });
            listMemoryNo.Add(new int[] { 3, 2 });
            listMemoryNo.Add(new int[] { 4, 0x402 /*保護領域*/ });

            // The default for an unknown index is 0, the same as for index 0, so the result alone
            // cannot show an out-of-range index.
            iDrvNo = 0;
            foreach (int[] memoryNo in listMemoryNo)
            {
                if (memoryNo[0] == iMemoryIndex)
                {
                    iDrvNo = memoryNo[1];
                    break;
                }
            }

            // Used for summary drives, clears, titles and listings alike, so changing a pair
            // changes all of them.
            return iDrvNo;
        }

        /// <summary>
        /// ‘メモリインデックス’用のドライブマップ情報
        /// </summary>
        private int ConvertDriveNoDtl(int iMemoryIndex)
        {
            int iDrvNo;
            List<int[]> listMemoryNo = new List<int[]>();
            // Detailed drive codes appear as an area code in the upper byte plus drive 4 or 2.
            // Unmapped indexes give 0.
            listMemoryNo.Add(new int[] { 0, 0x004 });
            listMemoryNo.Add(new int[] { 1, 0x104 });
            listMemoryNo.Add(new int[] { 2, 0x204 });
            listMemoryNo.Add(new int[] { 3, 0x304 });
            listMemoryNo.Add(new int[] { 4, 0x002 });
            listMemoryNo.Add(new int[] { 5, 0x102 });
            listMemoryNo.Add(new int[] { 6, 0x202 });
            listMemoryNo.Add(new int[] { 7, 0x302 });

            // An index outside 0 to 7 gives 0.
            iDrvNo = 0;
            foreach (int[] memoryNo in listMemoryNo)
            {
                if (memoryNo[0] == iMemoryIndex)
                {
                    iDrvNo = memoryNo[1];
                    break;
                }
            }

            // Only GetMemoryData uses these codes, for the eight detailed capacity slots.
            return iDrvNo;
        }

        /// <summary>
        /// ファイルタイプ
        /// </summary>
        /// <param name="iFileTypeForTree">ファイルタイプ</param>
        /// <returns>DetailDlg.EnumStoringData</returns>
        private int ConvertFileType(int iFileTypeForTree)
        {
            DetailDlg.EnumStoringData eType;
            // Keys are controller tree file types, and several keys share one data type. For
            // example 14 and 35 both map to IndexCPUParam, and 49, 50 and 10 all map to
            // IndexPCUserData.
            Dictionary<int, DetailDlg.EnumStoringData> FileTreeConvertTable = new Dictionary<int, DetailDlg.EnumStoringData>
            {
                {  3, DetailDlg.EnumStoringData.IndexDeviceComment },
                {  4, DetailDlg.EnumStoringData.IndexFileRegster },
                {  5, DetailDlg.EnumStoringData.IndexDeviceInitValue },
                { 10, DetailDlg.EnumStoringData.IndexPCUserData },
                // NAVIBUG#12147ここから
                { 14, DetailDlg.EnumStoringData.IndexCPUParam } ,
                { 15, DetailDlg.EnumStoringData.IndexSystemParam},
                { 16, DetailDlg.EnumStoringData.IndexUnitBaseParam},
                { 17, DetailDlg.EnumStoringData.IndexUnitExtendParam},
                { 18, DetailDlg.EnumStoringData.IndexUnitExtendParam},
                { 19, DetailDlg.EnumStoringData.IndexMemoryCardParam},
                // NAVEBUG#12147ここまで
                { 20, DetailDlg.EnumStoringData.IndexSequenceProgram },
                { 21, DetailDlg.EnumStoringData.IndexFBProgram },
                { 22, DetailDlg.EnumStoringData.IndexEventHistory },
                { 24, DetailDlg.EnumStoringData.IndexGlobalSetFile },
                { 25, DetailDlg.EnumStoringData.IndexLabelInitFile },
                { 27, DetailDlg.EnumStoringData.IndexGlobalAssignFile },
                { 28, DetailDlg.EnumStoringData.IndexLoggingCommonFile },
                { 29, DetailDlg.EnumStoringData.IndexLoggingFile },
                { 30, DetailDlg.EnumStoringData.IndexRemotePasswordFile },
                { 31, DetailDlg.EnumStoringData.IndexMemoryDumpSettingFile },
                { 32, DetailDlg.EnumStoringData.IndexMemoryDumpFile },
                // NAVEBUG#12147ここから
                { 35, DetailDlg.EnumStoringData.IndexCPUParam },
                { 36, DetailDlg.EnumStoringData.IndexSystemParam},
                { 37, DetailDlg.EnumStoringData.IndexUnitBaseParam},
                { 38, DetailDlg.EnumStoringData.IndexUnitExtendParam},
                { 39, DetailDlg.EnumStoringData.IndexSequenceProgram },
                { 40, DetailDlg.EnumStoringData.IndexFBProgram },
                { 41, DetailDlg.EnumStoringData.IndexGlobalSetFile },
                { 42, DetailDlg.EnumStoringData.IndexGlobalSetFile},
                // NAVEBUG#12147ここまで
                { 46, DetailDlg.EnumStoringData.IndexExFileRegister},
                // NAVEBUG#12147ここから
                { 49, DetailDlg.EnumStoringData.IndexPCUserData},
                { 50, DetailDlg.EnumStoringData.IndexPCUserData},
                // NAVEBUG#12147ここまで
                {51,DetailDlg.EnumStoringData.IndexRecordingSetting},
                {53,DetailDlg.EnumStoringData.IndexNetworkLabel}
           };
            // Types not listed, such as 0, 6 or 23, give -1, which GetDetailDataList uses to leave
            // the file out.
            if (!FileTreeConvertTable.TryGetValue(iFileTypeForTree, out eType))
            {
                return -1;
            }
            // Returned as an int; callers then pass this value to ConvertFolderType as its file
            // type.
            return (int)eType;
        }

        /// <summary>
        /// フォルダータイプ
        /// </summary>
        /// <param name="iFileType">ファイルタイプ</param>
        /// <param name="strName">ファイル名</param>
        /// <returns>DetailDlg.EnumFolderData</returns>
        private int ConvertFolderType(int iFileType, string strName)
        {
            DetailDlg.EnumFolderData eFldType;
            // Keys are data types as ints from ConvertFileType, or the fixed 14 used for user
            // data. 12, 13, 17 and 22 have no entry and give -1.
            Dictionary<int, DetailDlg.EnumFolderData> FolderConvertTable = new Dictionary<int, DetailDlg.EnumFolderData>
            {
                {  0, DetailDlg.EnumFolderData.IndexProgram },
                {  1, DetailDlg.EnumFolderData.IndexProgram },
                {  2, DetailDlg.EnumFolderData.IndexParameter },
                {  3, DetailDlg.EnumFolderData.IndexParameter },
                {  4, DetailDlg.EnumFolderData.IndexParameter },
                {  5, DetailDlg.EnumFolderData.IndexParameter },
                {  6, DetailDlg.EnumFolderData.IndexParameter },
                {  7, DetailDlg.EnumFolderData.IndexDeviceComment },
                {  8, DetailDlg.EnumFolderData.IndexDeviceInit },
                {  9, DetailDlg.EnumFolderData.IndexGlobeLabel },
                { 10, DetailDlg.EnumFolderData.IndexFileRegister },
                { 11, DetailDlg.EnumFolderData.IndexEventHistory },
                { 14, DetailDlg.EnumFolderData.IndexPCUserData },
                { 15, DetailDlg.EnumFolderData.IndexLabelInit },
                { 16, DetailDlg.EnumFolderData.IndexGlobalAssign },
                { 18, DetailDlg.EnumFolderData.IndexLoggingData },
                { 19, DetailDlg.EnumFolderData.IndexRemotePassword },
                { 20, DetailDlg.EnumFolderData.IndexMemoryDumpSetting },
                { 21, DetailDlg.EnumFolderData.IndexMemoryDump },
                { 23, DetailDlg.EnumFolderData.IndexExFileRegister},
                { 24, DetailDlg.EnumFolderData.IndexRecordingSetting},
                { 25, DetailDlg.EnumFolderData.IndexNetworkLabel}
            };

            // File types with no folder mapping return -1. Type 14 files with ".PRM" move to the
            // parameter folder, and ".IFG" files go to the global or network label folder by name.
            if (!FolderConvertTable.TryGetValue(iFileType, out eFldType))
            {
                return -1;
            }

            // パラメータの変換
            if (14 == iFileType)
            {
                // Only type 14 is checked for ".PRM", so for example "CPU.PRM" under user data is
                // placed in the parameter folder.
                if (-1 != strName.IndexOf(".PRM"))
                {
                    eFldType = DetailDlg.EnumFolderData.IndexParameter;
                }
            }

            // グローバル・ローカルラベル
            if (-1 != strName.IndexOf(".IFG"))
            {
                // This test applies to any file type. A name containing ".IFG" and "GLBLINF" goes
                // to the global label folder. If it also contains "NWLINF", the later test wins
                // and it goes to the network label folder.
                if (-1 != strName.IndexOf("GLBLINF"))
                {
                    eFldType = DetailDlg.EnumFolderData.IndexGlobeLabel;
                }
                if (-1 != strName.IndexOf("NWLINF"))
                {
                    eFldType = DetailDlg.EnumFolderData.IndexNetworkLabel;
                }
            }

            // The value is an EnumFolderData member cast to int, which the sort comparer and the
            // merge loop compare directly.
            return (int)eFldType;
        }

        /// <summary>
        /// Unlike the other methods, which call the provider with fixed arguments and let
        /// exceptions pass, this wrapper passes any two ids through and turns a thrown exception
        /// into 0.
        /// </summary>
        public int GetSupportInfo(ulong docId, ulong funcId)
        {
            // HWサポート情報
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);
            try
            {
                // Any exception from the provider is treated as "not supported" (0).
                return hwInfoProvider.GetSupportInfo((ulong)docId, (ulong)funcId);
            }
            catch
            {
                // 0 is indistinguishable from a real "not supported" answer.
                return 0;
            }
        }

        #region  Controller Dialog

        /// <summary>
        /// 操作コントローラダイアログ閉じる処理を行います
        /// </summary>
        public void MemoryOperationClose()
        {
			// A second call finds null and does nothing.
			if(m_MemoryOperationDlg != null)
			{
				// 操作コントローラダイアログクラスの解放処理
				m_MemoryOperationDlg.Dispose();
				// Members such as ParentWndSize and GetFileNameList read this field and expect it
				// to be set.
				m_MemoryOperationDlg = null;
			}
        }

        /// <summary>
        /// 形式初期化と消去ダイアログの表示を行います。
        /// </summary>
        /// <returns>形式初期化と消去ダイアログの終了(OK : DialogResult.OK Cancel : DialogResult.Cancel)</returns>     
        public DialogResult ClearDlgView()
        {
            // using disposes the form once ShowDialog returns. The result is returned from inside
            // the block and disposal still happens.
            using (ClearDlg objClearDlg = new ClearDlg())
            {
                // The controller passes itself, so the clear dialog can call back into it.
                objClearDlg.Initialize(this);
                return objClearDlg.ShowDialog();
            }
        }
        /// <summary>
        /// 形式初期化と消去ダイアログM2の表示を行います。
        /// </summary>
        /// <returns>形式初期化と消去ダイアログの終了(OK : DialogResult.OK Cancel : DialogResult.Cancel)</returns>     
        public DialogResult ClearDlgViewM2G()
        {
            using (ClearDlgM2G objClearDlg = new ClearDlgM2G())
            {
                // Same pattern for the M2G clear dialog, which also receives this controller.
                objClearDlg.Initialize(this);
                return objClearDlg.ShowDialog();
            }
        }

        /// <summary>
        /// SDカードのタイトルを変更ダイアログの表示を行います。
        /// </summary>
        /// <returns>SDカードのタイトルを変更ダイアログの終了(OK : DialogResult.OK Cancel : DialogResult.Cancel)</returns>     
        public DialogResult TitleChangeDlgView()
        {
            using (TitleChangeDlg objTitleChangeDlg = new TitleChangeDlg())
            {
                // The title dialog is given this controller so it can call SDMemoryTitleChange.
                objTitleChangeDlg.Initialize(this);
                return objTitleChangeDlg.ShowDialog();
            }
        }

        /// <summary>
        /// 詳細ダイアログの表示を行います。
        /// </summary>
        /// <param name="index">選択したメモリのインデックス</param>
        /// <returns>詳細ダイアログの終了(OK : TRUE Cancel : FALSE)</returns>     
        public bool DetailDlgView(int index, IntPtr hWnd)
        {
            // The given window is disabled while the modal detail dialog runs and re-enabled
            // afterwards. The return value is always true.
            if (hWnd != IntPtr.Zero)
            {
                // Disabling the caller's window makes the detail dialog behave as modal towards it
                // as well.
                ProgressDlg.EnableWindow(hWnd, false);
            }

            using (DetailDlg objDetailDlg = new DetailDlg())
            {
                // UsedDataSize comes from the summary capacity at the same index, so it reflects
                // the last capacity read by GetNewStatus or GetMemoryData.
                objDetailDlg.UsedDataSize = this.m_MemoryOperationModel.MemoryCapacity[index].UsedCapacity;
                // If Initialize returns false the dialog is not shown, but the caller's window is
                // still re-enabled below.
                if (objDetailDlg.Initialize(this, index))
                {
                    objDetailDlg.ShowDialog();
                }
            }

            if (hWnd != IntPtr.Zero)
            {
                ProgressDlg.EnableWindow(hWnd, true);
            }

            // The result of the detail dialog is not inspected.
            return true;
        }

        /// <summary>
        /// バックアップの復元ダイアログの表示を行います。
        /// </summary>
        /// <returns>古い情報で置換え」画面をモーダル表示し、その応答を返します</returns>     
        public DialogResult BackupRestoreDlgView()
        {
            using (BackupRestoreDlg objBackupRestoreDlg = new BackupRestoreDlg())
            {
                // The backup/restore dialog gets this controller so it can call BackupLabel and
                // RestoreLabel.
                objBackupRestoreDlg.Initialize(this);
                return objBackupRestoreDlg.ShowDialog();
            }
        }

        /// <summary>
        /// メモリ消去処理（初期化除く）
        /// </summary>
        /// <param name="clearSetting">形式初期化 消去設定クラス</param>
        /// <param name="owner">親ウインドウ</param>
        /// <returns>False=システム系メモリ消去中</returns>
        public bool MemoryClear(ClearSetting clearSetting, Form owner, out bool bResult)
        {
            // bResult starts true. It turns false only when the safety test-mode step, DeviceClear
            // or FileRegisterClear sets it.
            bResult = true;

            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // Decides both the drive used to initialize the clear and the progress text for the
            // file step.
            int NewStatus = hwInfoProvider.GetSupportInfo(1ul, 26500ul);

            // With no option selected the method returns true before checking the target file or
            // entering test mode.
            if (!clearSetting.bDeviceClearFlg
                && !clearSetting.bFileClearFlg
                && !clearSetting.bNotLatch2Flg
                && !clearSetting.bAllLatchFlg)
            {
                // 何も選択されていないので、何もしない
                return true;
            }

            // ファイル消去の場合、ターゲット選択のチェックを行う
            if (clearSetting.bFileClearFlg && clearSetting.bTagetFileFlg)
            {
                if (0 == clearSetting.szTagetFileName.Length)
                {
                    // 対象ファイルが選択されていません。
                    MemoryOperationMessage.Instance.ShowMessage(GXW3StringID.IDS_TARGET_FILE_UNSET);
                    // False tells the caller that nothing was cleared and the user has to pick a
                    // file.
                    return false;
                }
            }

            //SIL2専用機の場合はテストモードを選択するように
            //CPU型名に関わらず行う必要あり(安全new-SIL2-SF274)
            if (!TryToTestMode_Only_For_SafetyPorject(out bResult))
            {
                // SIL2専用機の場合にテストモード選択でキャンセルされた場合はメモリ消去を中止する
                return true;
            }

            // The extended file register name on a detailed-support CPU targets the SD card drive.
            // All other clears target data memory.
            if (1 == NewStatus && (stExFiler == (string)clearSetting.szTagetFileName)) // 詳細
            {
                // The controller is initialized with the owner form's handle before any progress
                // is shown, on the same drive FileRegisterClear will use.
                this.m_MemoryOperationCtrl.MemoryClearInitialize(owner.Handle, ConvertDriveNo((int)MemoryOperationDlg.MemoryIndex.RootDirectory));
            }
            else
            {
                this.m_MemoryOperationCtrl.MemoryClearInitialize(owner.Handle, ConvertDriveNo((int)MemoryOperationDlg.MemoryIndex.DataMemory));
            }

            // This progress dialog is modeless and is not wrapped in using. It is closed
            // explicitly only on the failure paths below.
            ProgressDlg progressDlg = new ProgressDlg();
            progressDlg.Initialize(clearSetting, this, owner);
            progressDlg.Show();

            // ラッチ、デバイス消去
            if (clearSetting.bDeviceClearFlg || clearSetting.bNotLatch2Flg || clearSetting.bAllLatchFlg)
            {
                progressDlg.DeviceLabelClearStart();
                // DoEvents lets the progress dialog paint before the blocking device clear call.
                Application.DoEvents();

                // 消去を実施
                if (!this.DeviceClear(clearSetting, out bResult))
                {
                    progressDlg.Close();
                    // bResult false means the redundant system finished a reset, which is reported
                    // as success.
                    if (!bResult)        // 二重化FALSEE結果がRESET_DONEだった場合
                    {
                        // This path also covers a duplex clear that finished with a reset, which
                        // counts as success.
                        return true;
                    }
                    return false;
                }
                // Reached only when the device clear succeeded; a failure returns before the file
                // step.
                progressDlg.DeviceLabelClearEnd();
            }

            // ファイル消去
            if (clearSetting.bFileClearFlg)
            {
                if (1 == NewStatus && (stExFiler == (string)clearSetting.szTagetFileName))    // 詳細
                {
                    // The start text differs only for the extended file register name on a
                    // detailed-support CPU, matching the drive chosen above.
                    progressDlg.ExFileRegisterClearStart();
                }
                else
                {
                    progressDlg.FileRegisterClearStart();
                }
                // Lets the new progress text paint before FileRegisterClear blocks.
                Application.DoEvents();

                if (!this.FileRegisterClear(clearSetting, out bResult))
                {
                    progressDlg.Close();
                    if (!bResult)        // 二重化FALSEE結果がRESET_DONEだった場合
                    {
                        return true;
                    }
                    return false;
                }
                // Device clear always runs before file clear, so a device failure means no file
                // register is cleared.
                progressDlg.FileRegisterClearEnd();
            }

            // True also when nothing failed but the progress dialog remains open; closing it is
            // left to the dialog.
            return true;
        }

        /// <summary>
        /// メモリ消去処理(M2G)
        /// </summary>
        /// <param name="clearSetting">形式初期化 消去設定クラス</param>
        /// <param name="owner">親ウインドウ</param>
        /// <returns>False=システム系メモリ消去中</returns>
        public bool MemoryClearM2G(ClearSetting clearSetting, Form owner)
        {
            // With the all-clear radio button, the empty-selection check and the target-file check
            // are both skipped.
            if (!clearSetting.bRadioButton_All)
            {
                if (!clearSetting.bDeviceClearFlg
                       && !clearSetting.bFileClearFlg
                       && !clearSetting.bNotLatch2Flg
                       && !clearSetting.bAllLatchFlg)
                {
                    // 何も選択されていないので、何もしない
                    return true;
                }

                // ファイル消去の場合、ターゲット選択のチェックを行う
                if (clearSetting.bFileClearFlg && clearSetting.bTagetFileFlg)
                {
                    if (0 == clearSetting.szTagetFileName.Length)
                    {
                        // 対象ファイルが選択されていません。
                        MemoryOperationMessage.Instance.ShowMessage(GXW3StringID.IDS_TARGET_FILE_UNSET);
                        return false;
                    }
                }
            }

            // 操作コントローラ処理初期化1コールバック関数続行確認で使用するハンドルを渡す
            this.m_MemoryOperationCtrl.MemoryClearInitialize(owner.Handle, ConvertDriveNo((int)MemoryOperationDlg.MemoryIndex.DataMemory));
            // Holds the result of DeviceClearM2G; it starts true but is always overwritten.
            bool ret = true;
            // Here the progress dialog is disposed by using, unlike in MemoryClear.
            using (ProgressDlg progressDlg = new ProgressDlg())
            {
                progressDlg.Initialize(clearSetting, this, owner);
                progressDlg.Show();

                // The first argument combines all-clear and all-latch with a bitwise OR on the two
                // booleans.
                progressDlg.AllClearStart((clearSetting.bRadioButton_All | clearSetting.bAllLatchFlg), clearSetting.bDeviceClearFlg, clearSetting.bFileClearFlg);
                Application.DoEvents();

                // Runs synchronously while the progress dialog is shown, and returns false for any
                // nonzero controller code.
                ret = this.DeviceClearM2G(clearSetting);

                // The result is handed to the dialog before it is disposed.
                progressDlg.AllClearEnd(ret);
            }
            // No duplex handling exists on this path, so true and false are the only outcomes.
            return ret;
        }

        /// <summary>
        /// 消去(PLCへの命令)
        /// </summary>
        /// <param name="clearSetting">形式初期化 消去設定クラス</param>
        /// <returns>成功時/失敗時</returns>
        public bool DeviceClearM2G(ClearSetting clearSetting)
        {
            // All non-total clears on this path use the data-memory drive.
            int drvNo = ConvertDriveNo((int)MemoryOperationDlg.MemoryIndex.DataMemory);
            int iReturn = 0;
            if (clearSetting.bRadioButton_All)
            {
                // The all-clear option bypasses the normal controller clear and uses a temporary
                // communication slot instead.
                iReturn = this.MemoryAllClearExcuteM2G();
            }            
            else
            {
                // 消去
                iReturn = this.m_MemoryOperationCtrl.MemoryClearExcute(drvNo,
                                                                         clearSetting.bDeviceClearFlg,
                                                                         clearSetting.bFileClearFlg,
                                                                         clearSetting.bLatchFlg,
                                                                         0,
                                                                         "",
                                                                         clearSetting.bNotLatch2Flg,
                                                                         clearSetting.bAllLatchFlg);
            }

            // Any nonzero code becomes false; the code itself is not passed on to the caller.
            if (iReturn != 0)
            {
                // 失敗
                return false;
            }

            return true;
        }

        /// <summary>
        /// 全消去を実行します(M2G)
        /// </summary>
        /// <returns>実行結果(成功 : 0)</returns>
        public int MemoryAllClearExcuteM2G()
        {
            int ret = 0;
            bool ret2 = true;

            IDNaviServerLiteProxy dne = null;
            IDNaviLiteProxy pDne = null;
            int i = 0;
            // Slots are identified by the pair (50, 50 + i).
            int startId = 50;
            int idOffset = 50;
            using (PlatformProviderProxy pPvd = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy pComS = pPvd.GetCommunicationService();
                dne = pComS.GetDNaviServer();
                while (ret2)
                {
                    // Probes for the first free slot from offset 50 upward; the slot created is
                    // then deleted after the clear.
                    ret2 = pComS.IsExistDNavi(startId, idOffset + i);
                    if (ret2)
                    {
                        // The search continues until a slot number reports as not existing.
                        i++;
                    }
                }
                // For example, if slots 50 and 51 exist, i stops at 2 and slot (50, 52) is
                // created.
                pDne = pComS.CreateDNavi(startId, idOffset + i);
                // If either proxy is null the clear is skipped and ret stays 0, which the caller
                // reads as success.
                if (pDne != null && dne != null)
                {
                    ret = pDne.GetDNavi_PcCommOperationProxy().AllClear(3, "", 0x307);
                    if (ret != 0)
                    {
                        uint wErrCode = 0;
                        // The controller shows its own message for the failure, and wErrCode is
                        // passed by reference to that call.
                        pDne.ShowNaviErrorMessage(ref wErrCode);
                    }
                    // The temporary slot is deleted even when AllClear failed, so the next call
                    // starts its search from the same free number.
                    pComS.DeleteDNavi(startId, idOffset + i);
                }
            }

            // Nonzero means failure; DeviceClearM2G turns it into false.
            return ret;
        }
                
        /// <summary>
        /// ファイルレジスタ消去処理
        /// </summary>
        /// <param name="clearSetting">形式初期化 消去設定クラス</param>
        /// <param name="bResult">二重化でリセットが完了した場合 : FALSE</param>
        /// <returns>成功時/失敗時</returns>
        public bool FileRegisterClear(ClearSetting clearSetting, out bool bResult)
        {
            // bResult turns false only when the duplex clear returns 2.
            bResult = true;

            // HWサポート情報
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);
            int NewStatus = hwInfoProvider.GetSupportInfo(1ul, 26500ul);

            int drvNo = this.ConvertDriveNo((int)MemoryOperationDlg.MemoryIndex.DataMemory);
            if (1 == NewStatus && (stExFiler == (string)clearSetting.szTagetFileName)) // 詳細
            {
                // The extended file register name on a detailed-support CPU moves the clear to the
                // RootDirectory drive, matching the initialization in MemoryClear.
                drvNo = this.ConvertDriveNo((int)MemoryOperationDlg.MemoryIndex.RootDirectory);
            }
            // The controller takes the target-file option as an int flag, 1 or 0.
            int iTargetFileFlg = (clearSetting.bTagetFileFlg ? 1 : 0);

            int iReturn = 0;
            if (this.m_Duplex)
            {
                // Arguments in order: device clear off, file clear on, latch off, the target flag
                // and name, and both latch options off.
                iReturn = this.m_RedundantCtrl.MemoryClearExcute(drvNo,
                                                                 false,
                                                                 true,
                                                                 false,
                                                                 iTargetFileFlg,
                                                                 (string)clearSetting.szTagetFileName,
                                                                 false,
                                                                 false);

                // 2=リセットが完了しました
                if (iReturn == 2)
                {
                    // Returning false below together with bResult false makes MemoryClear close
                    // its progress dialog and report success.
                    bResult = false;        // NAVI独自正常系
                }
            }
            else
            {
                // 接続先指定したPLC向けオブジェクトで処理
                uint ret = this.m_RedundantCtrl.ReplaceConnectCpu(true);
                // A failed redirection shows the redundant controller's message and returns at
                // once; RestoreConnectCpu is not called, since nothing was redirected.
                if (ret != 0)
                {
                    this.m_RedundantCtrl.ShowNaviErrorMessage(ret);		// エラー
                    return false;
                }

                // Same argument order as the duplex call, but sent through the direct controller
                // to the CPU selected above.
                iReturn = this.m_MemoryOperationCtrl.MemoryClearExcute(drvNo, false, true, false,
                                                                          iTargetFileFlg, (string)clearSetting.szTagetFileName,
                                                                          false, false);
                // ユーザ認証エラーか？
                if ((iReturn != 0) && (this.m_MemoryOperationCtrl.IsUserAuthenticationError()))
                {
                    // ロックモード解除ダイアログを表示
                    if (0 == this.m_MemoryOperationCtrl.ShowUserAuthLogonDlgToPLC())	// 認証成功
                    {
                        // 再実行
                        iReturn = this.m_MemoryOperationCtrl.MemoryClearExcute(drvNo, false, true,
                                                                                 false, iTargetFileFlg, (string)clearSetting.szTagetFileName,
                                                                                 false, false);
                    }
                }

                // The connection redirected above is restored on both success and failure paths.
                this.m_RedundantCtrl.RestoreConnectCpu();
            }

            // A duplex result of 2 also arrives here and returns false; MemoryClear then sees
            // bResult false and reports success.
            if (iReturn != 0)
            {
                // 失敗
                return false;
            }

            return true;
        }

        // ファイルレジスタ消去処理 ここまで

        /// <summary>
        /// SDカードタイトルの変更
        /// </summary>
        /// <param name="titleName">新しいタイトル</param>
        /// <param name="hWnd">Dialog handle</param>
        /// <returns>True/False</returns> 
        public bool SDMemoryTitleChange(string titleName, IntPtr hWnd)
        {
            int iReturn = 0;
            int DrvNo = this.ConvertDriveNo((int)MemoryOperationDlg.MemoryIndex.RootDirectory);
            string pCurTitle = "";
            // The initialization is done again here with the dialog handle; the current title it
            // returns is not used.
            iReturn = this.m_MemoryOperationCtrl.SetTitleInitialize(hWnd, DrvNo, out pCurTitle);
            if (iReturn != 0)
            {
                // NAVIBUG#1206
                // 取得失敗
                return false;
            }

            // The new title is written only after initialization succeeded for the same drive.
            iReturn = this.m_MemoryOperationCtrl.SetTitleExcute(DrvNo, titleName);
            if (iReturn != 0)
            {
                // 書き込み失敗
                return false;
            }

            // False can mean either that initialization or that the write failed; the caller
            // cannot tell them apart.
            return true;
        }

        /// <summary>
        /// メモリの初期化を行います。
        /// </summary>
        /// <param name="selectMemoryList">プログラムメモリ等の選択メモリのリスト</param>
        /// <param name="bSDCardFlg">SDカード画面用初期化の場合 : TRUE</param>
        /// <param name="owner">親ウインドウ</param>
        /// <returns>初期化結果(成功: True   失敗：False)</returns>
        public bool MemoryInitialize(List<bool> selectMemoryList, bool bSDCardFlg, Form owner)
        {
            int iSelectNum = 0;
            int startIndex = 0;
            int endIndex = 0;
            // Starts true so that, when the SD card path skips the test-mode step, the check below
            // passes.
            bool bResult = true;

            // SIL2専用機の場合はテストモードを選択するように
            // ただしSDカード画面用初期化を呼び出した場合(SDカード画面)は不要。
            if ((false == bSDCardFlg) && (!TryToTestMode_Only_For_SafetyPorject(out bResult)))
            {
                // SIL2専用機の場合にテストモード選択でキャンセルされた場合はメモリ消去を中止する
                return true;
            }
            // SIL2専用機の場合にテストモードでSafetyCPUがRESET状態な場合はメモリ初期化の実行を中止する
            if (!bResult)
            {
                // テストモードでSafetyCPUがRESET状態な場合はメモリ初期化の実行を中止する
                return true;
            }

            if (true == bSDCardFlg)
            {
                startIndex = (int)MemoryOperationDlg.MemoryIndex.RootDirectory;
                // SD card: only the RootDirectory slot. Otherwise the range runs from
                // ProgramMemory up to, but not including, RootDirectory.
                endIndex = startIndex + 1;
            }
            else
            {
                startIndex = (int)MemoryOperationDlg.MemoryIndex.ProgramMemory;
                endIndex = (int)MemoryOperationDlg.MemoryIndex.RootDirectory;
            }

            // Counts the selected entries over the whole list, not only the range chosen above.
            foreach (bool bSelect in selectMemoryList)
            {
                if (true == bSelect)
                {
                    iSelectNum++;
                }
            }

            // With nothing selected every memory in the range is formatted, except program memory.
            if (0 == iSelectNum)
            {
                for (int i = startIndex; i < endIndex; i++)
                {
                    if (i != (int)MemoryOperationDlg.MemoryIndex.ProgramMemory)
                    {
                        // Writes into the caller's list, which must have at least endIndex
                        // entries.
                        selectMemoryList[i] = true;
                    }
                }
            }

            ProgressDlg progressDlg = new ProgressDlg();
            progressDlg.Initialize(selectMemoryList, this, owner);
            progressDlg.Show();

            // The progress dialog is shown before formatting starts. SelectMemoryInitialize closes
            // it itself only on a failure.
            return this.SelectMemoryInitialize(selectMemoryList, progressDlg, startIndex, endIndex, owner.Handle);
        }

        /// <summary>
        /// 取得した情報を表示します
        /// </summary>
        /// <param name="selectMemoryList">プログラムメモリ等の選択メモリのリスト</param>
        /// <param name="dlg">プログレス ダイアログ クラス</param>
        /// <param name="startIndex">初期化開始メモリ</param>
        /// <param name="endIndex">初期化終了メモリ</param>
        /// <param name="hWnd">親ハンドル</param>
        /// <returns>成功/失敗</returns>
        private bool SelectMemoryInitialize(List<bool> selectMemoryList, ProgressDlg dlg, int startIndex, int endIndex, IntPtr hWnd)
        {
            // Format initialization with the owner handle always comes before the per-memory
            // format calls.
            this.m_MemoryOperationCtrl.MemoryFormatInitialize(hWnd);
            // NAVIBUG#13178
            // 初期化中にキャンセルが押下され処理が中断されるよう再修正 start
            for (int tempIndex = startIndex; tempIndex < endIndex; tempIndex++)
            {
                if (selectMemoryList[tempIndex])
                {
                    dlg.MemoryInitilizeStart(tempIndex);
                    // DoEvents processes pending window messages, including clicks on the progress
                    // dialog, before each format starts.
                    Application.DoEvents();
                    // The first failed format closes the dialog and stops, so later memories in
                    // the range are left untouched.
                    if (false == this.ExecuteMemoryFormat(tempIndex))
                    {
                        dlg.Close();
                        return false;
                    }

                    // After index 1 is formatted, the project's SourceInfo work folder is deleted
                    // as well.
                    if (1 == tempIndex)
                    {
                        // Runs only when index 1 was selected and its format succeeded.
                        DeleteSourceInfoDirectory();
                    }
                    // The end notice is sent per memory, after any folder deletion.
                    dlg.MemoryInitilizeEnd(tempIndex);
                }
            }
            // NAVIBUG#13178
            // 初期化中にキャンセルが押下され処理が中断されるよう再修正 end

            return true;
        }

        /// <summary>
        /// 記号付きソース情報フォルダ削除
        /// </summary>
        private void DeleteSourceInfoDirectory()
        {
            EntityProvider entityProvider = new EntityProvider();
            // Looks up the first project element under the "Project" root.
            Mileria.GXW3.Entity.Managed.Framework.IRoot root = entityProvider.FindRoot("Project");
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject project = ((Mileria.GXW3.Entity.Managed.Framework.IElement)(root)).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
            // Without a project there is no work-area path, so there is nothing to delete.
            if (project == null)
            {
                return;
            }

            // The work-area path is joined to "SourceInfo" directly, so it has to end with a
            // separator.
            DirectoryInfo info = new DirectoryInfo(project.GetWorkAreaPath() + "SourceInfo");
            if (info.Exists)
            {
                // A delete failure is ignored; formatting has already succeeded.
                try
                {
                    // The recursive delete removes the folder together with all its contents.
                    info.Delete(true);
                }
                catch (System.Exception)
                {
                }
            }
        }

        #endregion

        #region Utility Method
        /// <summary>
        /// CpuSeriesを取得
        /// </summary>
        /// <returns>CpuSeries</returns>
        public int GetCpuSeries()
        {
            // The provider is disposed as soon as the value has been read.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Assumes the project root and at least one project element exist; otherwise this
                // throws.
                return ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject)(((Mileria.GXW3.Entity.Managed.Framework.IElement)(entityProvider.FindRoot("Project"))).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project)[0])).PCSeries;
            }
        }
        #endregion

        #region ユーザーリソース取得メソッド
        /// <summary>
        /// String-IDから、文字列を取得します。
        /// </summary>
        /// <param name="id">取得するリソースのID</param>
        /// <returns>取得した文字列</returns>
        public string GetString(GXW3StringID id)
        {
            // All string lookups in this class go through the shared message singleton.
            return MemoryOperationMessage.Instance.GetString(id);
        }

        /// <summary>
        /// 設定されているフォント情報を利用して、FormControlのフォントを設定します。
        /// </summary>
        /// <param name="cFormControl">対象FormControl</param>
        public void SetFont(Form cFormControl)
        {
            // Applies the configured font to a form; the sub-dialogs call it through this
            // controller.
            MemoryOperationMessage.Instance.SetFont(cFormControl);
        }

        /// <summary>
        /// 選択メモリダイアログ文字列取得
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>メモリ文字列</returns>
        public string GetSelectMemoryString(int index)
        {
            GXW3StringID ResID;
            string strRetBuf = "";
            // An index with no table entry gives an empty string instead of throwing.
            if (this.m_SelectMemoryStringIDTable.TryGetValue((MemoryOperationDlg.MemoryIndex)index, out ResID))
            {
                strRetBuf = this.GetString(ResID);
            }

            return strRetBuf;
        }

        /// <summary>
        /// 選択メモリダイアログ文字列取得
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>メモリ文字列</returns>
        public string GetSelectMemoryStringDtl(int index)
        {
            GXW3StringID ResID;
            string strRetBuf = "";
            // Same lookup pattern over the detailed table; unknown indexes give an empty string.
            if (this.m_SelectMemoryStringIDTableDtl.TryGetValue((MemoryOperationDlg.MemoryIndexDtl)index, out ResID))
            {
                strRetBuf = this.GetString(ResID);
            }

            return strRetBuf;
        }

        /// <summary>
        /// 詳細アイテム文字列取得
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>メモリ文字列</returns>
        public string GetDetailItemString(int index)
        {
            GXW3StringID ResID;
            string strRetBuf = "";
            // Used for the Program subheadings in the tree; unknown data types give an empty
            // string.
            if (this.m_DetailItemStringIDTable.TryGetValue((DetailDlg.EnumStoringData)index, out ResID))
            {
                strRetBuf = this.GetString(ResID);
            }

            return strRetBuf;
        }

        /// <summary>
        /// 詳細フォルダ文字列取得
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>メモリ文字列</returns>
        public string GetDetailFolderString(int index)
        {
            GXW3StringID ResID;
            string strRetBuf = "";
            // Used for folder headers in the tree; unknown folder types give an empty string.
            if (this.m_DetailFolderStringIDTable.TryGetValue((DetailDlg.EnumFolderData)index, out ResID))
            {
                strRetBuf = this.GetString(ResID);
            }

            return strRetBuf;
        }

        /// <summary>
        /// SIL2専用機の場合はテストモードを選択するように
        /// </summary>
        /// <returns>True/False</returns>
        /// <remarks>CPU型名に関わらず行う必要あり(安全new-SIL2-SF274)</remarks>
        public bool TryToTestMode_Only_For_SafetyPorject(out bool bResult)
        {
            // bResult stays true unless TryToTestMode changes it; callers read it as a separate
            // signal from the return value.
            bResult = true;
            bool result = false;
            using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = entityProvider.FindRoot("Project");
                if (root != null)
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] pprojectEleArry
                                = ((Mileria.GXW3.Entity.Managed.Framework.IElement)root).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);

                    if (pprojectEleArry != null)
                    {
                        // With no project root or no project element, result stays false and the
                        // caller treats it like a cancel.
                        if(pprojectEleArry[0] is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject)
                        {
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject project = pprojectEleArry[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;

                            // Safety projects must pass TryToTestMode with argument 0. Other
                            // projects succeed without any prompt.
                            if ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety & project.ProjectMode) ==
                                (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety))
                            {
                                result = TryToTestMode(0, out bResult);
                            }
                            else
                            {
                                result = true;
                            }
                        }
                    }
                }
            }

            // Callers read false as a cancel and stop their operation.
            return result;
        }

        /// <summary>
        /// 注釈文メッセージを表示します。
        /// </summary>
        /// <param name="messageStr">を表すメッセージ文字列。</param>
        public void ShowMessage(string messageStr)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;
            MessageBoxDefaultButton defBtn = MessageBoxDefaultButton.Button1;

            // The title is the application name; the box has only an OK button and an information
            // icon.
            System.Windows.Forms.MessageBox.Show(messageStr
                                                 , GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME)
                                                 , buttons
                                                 , icon
                                                 , defBtn);
        }
        #endregion

        #region ユーザー認証解除

        /// <summary>
        /// ユーザー認証解除要求状態およびモード解除中状態を未認証状態であるかどうかを調べる
        /// </summary>
        /// <returns>エラーコード</returns>
        internal ulong CheckAlreadyUserAuthenticatedDuplex()
        {
            // Forwards the redundant controller's code unchanged.
            return this.m_RedundantCtrl.CheckAlreadyUserAuthenticatedDuplex();
        }

        #endregion
        #region ハンドル
        /// <summary>
        /// OwnerウィンドウのHandle
        /// </summary>
        /// <param name="hWnd">OwnerウィンドウのHandle</param>
        public void SetHWND(IntPtr hWnd)
        {
            this.m_OwnerhWnd = hWnd;
        }
        #endregion

        #region ラベル値バックアップ/復元

        /// <summary>
        /// ラベルの値をバックアップします。
        /// </summary>
        /// <param name="strFolderPath">バックアップ先フォルダ</param>
        /// <param name="owner">親ダイアログ</param>
        public void BackupLabel(string strFolderPath, BackupRestoreDlg owner)
        {
            uint uiErrorCode = 0;
            bool bConnectReplaced = false;
            bool bBackupFolderUsed = false;
            // Layout under the chosen folder: BackupData holds LabelChg_before.csv,
            // BeforeProjectData.dat, the value XML files and three *_before folders. A restore
            // adds *_after folders and files beside them.
            string strBackupPath = strFolderPath + "\\BackupData";
            string strGlobalPath = strBackupPath + "\\GlobalLabelData_before";
            string strLocalPath = strBackupPath + "\\LocalLabelData_before";
            string strAnotherPath = strBackupPath + "\\AnotherData_before";

            // Returns 4 for an empty path and 5 for one longer than 200 characters.
            uiErrorCode = this.CheckBackupFolderPath(strFolderPath);
            // Codes from here on belong to the backup/restore set shown by
            // ShowErrorMsg_ForBackupRestore: 9 means not compiled, 2 cancel, 6 folder busy, 8
            // write failure, 12 no labels.
            if (uiErrorCode == 0 && !this.CheckCompileFlg_ForBackupRestore())
            {
                uiErrorCode = 9;
            }

            if (uiErrorCode == 0)
            {
                try
                {
                    // The connection is redirected to the specified CPU and always restored in the
                    // finally block, but only if the redirection succeeded.
                    uiErrorCode = this.m_RedundantCtrl.ReplaceConnectCpu(true);
                    if (uiErrorCode == 0)
                    {
                        bConnectReplaced = true;
                        // Backup checks only the CPU type (false); restore passes true and also
                        // requires RUN status 1.
                        uiErrorCode = this.CheckCpuTypeAndStatus_ForBackupRestore(false);
                    }

                    // 実行確認
                    if (uiErrorCode == 0
                        && DialogResult.Yes != MemoryOperationMessage.Instance.ShowSelectDialog(this.GetString((GXW3StringID)3000019), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        // Declining the confirmation is reported like a cancel, with the cancel
                        // message.
                        uiErrorCode = 2;
                    }

                    if (uiErrorCode == 0)
                    {
                        // Set before the old BackupData folder is deleted, so any later failure
                        // also removes the partial folder.
                        bBackupFolderUsed = true;
                        // A BackupData folder left from an earlier run is deleted, so a new backup
                        // always starts empty; any locked file there gives 6.
                        if (!this.FolderDelete(strBackupPath))
                        {
                            uiErrorCode = 6;
                        }
                    }

                    if (uiErrorCode == 0)
                    {
                        // Shows the text for step 1 of 7, with the bar at 0 and Cancel enabled.
                        ShareDialog.ShareStandardProgressAdapter progressDialog = this.InitializeProgressAdapter(this.GetProcessNameForBackupRestore(true, 1), owner);
                        try
                        {
                            // Cancel only sets a flag and changes the caption. The work checks the
                            // flag at one point only, and cancelling is disabled once the
                            // controller read begins.
                            progressDialog.DialogResultEvent += (sender, e) =>
                            {
                                if (DialogResult.Cancel == e.DialogResult)
                                {
                                    progressDialog.CancelButtonPressed = true;
                                    progressDialog.ProcessName = this.GetString((GXW3StringID)2040064);
                                }
                            };
                            // The owner is disabled while the progress dialog runs and always
                            // re-enabled in finally.
                            owner.Enabled = false;

                            try
                            {
                                // CreateDirectory also creates missing parents, and does nothing
                                // if the folder already exists.
                                Directory.CreateDirectory(strBackupPath);
                                Directory.CreateDirectory(strGlobalPath);
                                Directory.CreateDirectory(strLocalPath);
                                Directory.CreateDirectory(strAnotherPath);
                            }
                            catch
                            {
                                // Any failure to create the folders becomes the write-failure code
                                // 8.
                                uiErrorCode = 8;
                            }

                            string strCsvPath = strBackupPath + "\\LabelChg_before.csv";
                            if (uiErrorCode == 0 && progressDialog.CancelButtonPressed)
                            {
                                uiErrorCode = 2;
                            }

                            LabelXmlInfo labelXmlInfo = new LabelXmlInfo();
                            if (uiErrorCode == 0)
                            {
                                // Progress goes 0, 10, 30 here, and ReadLabelMemory continues with
                                // 50, 65, 80 and 100.
                                progressDialog.Value = 10;
                                progressDialog.ProcessName = this.GetProcessNameForBackupRestore(true, 2);
                                labelXmlInfo.strGlobelXmlPath = strGlobalPath;
                                labelXmlInfo.strLocalXmlPath = strLocalPath;
                                labelXmlInfo.strSdtFbXmlPath = strAnotherPath;
                                labelXmlInfo.strCreateCsvPath = strCsvPath;
                                // labelXmlInfo is passed by ref and comes back with the label
                                // count that is checked next.
                                uiErrorCode = this.ExportAndAnalyzeLabelXml(progressDialog, ref labelXmlInfo);
                            }

                            if (uiErrorCode == 0)
                            {
                                progressDialog.Value = 30;
                                progressDialog.ProcessName = this.GetProcessNameForBackupRestore(true, 3);
                                // From here on Cancel cannot be pressed, because the controller
                                // read cannot be interrupted by this flag.
                                progressDialog.CancelButtonEnable = false;
                                // An export with zero labels has nothing to back up, which returns
                                // 12.
                                if (0 >= labelXmlInfo.wLabelNum)
                                {
                                    uiErrorCode = 12;
                                }
                                else
                                {
                                    uiErrorCode = this.ReadLabelMemory(strBackupPath, progressDialog);
                                }
                            }
                        }
                        finally
                        {
                            // The progress dialog is closed and the owner re-enabled whether the
                            // steps succeeded, failed or threw.
                            this.CloseProgressAdapter(progressDialog);
                            owner.Enabled = true;
                            owner.Focus();
                        }
                    }
                }
                finally
                {
                    if (bConnectReplaced)
                    {
                        // Restores the connection only when ReplaceConnectCpu returned 0 above.
                        this.m_RedundantCtrl.RestoreConnectCpu();
                    }
                }
            }

            if (uiErrorCode == 0)
            {
                // Success shows its message and returns, leaving the backup folder in place.
                this.ShowMessage(this.GetString((GXW3StringID)3000017));
                return;
            }
            // The error message is shown before the partial folder is deleted.
            this.ShowErrorMsg_ForBackupRestore(uiErrorCode, true);
            // A failed backup deletes the whole BackupData folder, so no half-written backup is
            // left behind.
            if (bBackupFolderUsed)
            {
                // The result of the deletion is not checked.
                this.FolderDelete(strBackupPath);
            }
        }

        /// <summary>
        /// バックアップしたラベルの値を復元します。
        /// </summary>
        /// <param name="strFolderPath">バックアップ先フォルダ</param>
        /// <param name="owner">親ダイアログ</param>
        public void RestoreLabel(string strFolderPath, BackupRestoreDlg owner)
        {
            uint uiErrorCode = 0;
            bool bConnectReplaced = false;
            // The *_after folders are separate from the *_before ones written by BackupLabel, so
            // the restore never overwrites the backup.
            string strBackupPath = strFolderPath + "\\BackupData";
            string strGlobalPath = strBackupPath + "\\GlobalLabelData_after";
            string strLocalPath = strBackupPath + "\\LocalLabelData_after";
            string strAnotherPath = strBackupPath + "\\AnotherData_after";

            // Same path checks as backup: 4 for an empty path, 5 for one over 200 characters.
            uiErrorCode = this.CheckBackupFolderPath(strFolderPath);
            if (uiErrorCode == 0 && !this.CheckCompileFlg_ForBackupRestore())
            {
                uiErrorCode = 9;
            }

            if (uiErrorCode == 0)
            {
                try
                {
                    uiErrorCode = this.m_RedundantCtrl.ReplaceConnectCpu(true);
                    if (uiErrorCode == 0)
                    {
                        bConnectReplaced = true;
                        // Restore requires the CPU to report RUN status 1; any other status gives
                        // 11, and a failed status read passes on the controller's code.
                        uiErrorCode = this.CheckCpuTypeAndStatus_ForBackupRestore(true);
                    }

                    if (uiErrorCode == 0)
                    {
                        bool bResult = false;
                        // Restore also runs the safety-project test-mode step; a cancel there
                        // aborts with 2.
                        if (!this.TryToTestMode_Only_For_SafetyPorject(out bResult))
                        {
                            uiErrorCode = 2;
                        }
                    }

                    // Only the *_after folders are cleared on restore; the *_before backup
                    // contents must stay intact.
                    if (uiErrorCode == 0
                        && (!this.FolderDelete(strGlobalPath) || !this.FolderDelete(strLocalPath) || !this.FolderDelete(strAnotherPath)))
                    {
                        // Deleting the three *_after folders with || stops at the first failure,
                        // which gives 6.
                        uiErrorCode = 6;
                    }

                    if (uiErrorCode == 0)
                    {
                        // Shows the text for step 1 of 6, with the bar at 0.
                        ShareDialog.ShareStandardProgressAdapter progressDialog = this.InitializeProgressAdapter(this.GetProcessNameForBackupRestore(false, 1), owner);
                        try
                        {
                            progressDialog.DialogResultEvent += (sender, e) =>
                            {
                                if (DialogResult.Cancel == e.DialogResult)
                                {
                                    progressDialog.CancelButtonPressed = true;
                                    progressDialog.ProcessName = this.GetString((GXW3StringID)2040065);
                                }
                            };
                            owner.Enabled = false;

                            // Both LabelChg_before.csv and BeforeProjectData.dat must exist,
                            // otherwise 7.
                            if (!this.IsExistBackupFile_ForRestore(strBackupPath))
                            {
                                uiErrorCode = 7;
                            }

                            if (uiErrorCode == 0)
                            {
                                // Rejects a backup taken for another CPU type or execution mode
                                // (14), or a dat file that cannot be parsed (17).
                                uiErrorCode = this.CheckCPUTypeAndExecMode_AtBackupData(strBackupPath);
                            }

                            if (uiErrorCode == 0)
                            {
                                try
                                {
                                    Directory.CreateDirectory(strBackupPath);
                                    Directory.CreateDirectory(strGlobalPath);
                                    Directory.CreateDirectory(strLocalPath);
                                    Directory.CreateDirectory(strAnotherPath);
                                }
                                catch
                                {
                                    uiErrorCode = 8;
                                }
                            }

                            string strCsvPath = strBackupPath + "\\LabelChg_after.csv";
                            // As in backup, Cancel is read only here, before the export begins.
                            if (uiErrorCode == 0 && progressDialog.CancelButtonPressed)
                            {
                                uiErrorCode = 2;
                            }

                            LabelXmlInfo labelXmlInfo = new LabelXmlInfo();
                            if (uiErrorCode == 0)
                            {
                                progressDialog.Value = 10;
                                progressDialog.ProcessName = this.GetProcessNameForBackupRestore(false, 2);
                                labelXmlInfo.strGlobelXmlPath = strGlobalPath;
                                labelXmlInfo.strLocalXmlPath = strLocalPath;
                                labelXmlInfo.strSdtFbXmlPath = strAnotherPath;
                                labelXmlInfo.strCreateCsvPath = strCsvPath;
                                // The current project's labels are exported into
                                // LabelChg_after.csv; WriteLabelMemory later matches them against
                                // the backup CSV by name.
                                uiErrorCode = this.ExportAndAnalyzeLabelXml(progressDialog, ref labelXmlInfo);
                            }

                            if (uiErrorCode == 0)
                            {
                                progressDialog.Value = 30;
                                progressDialog.ProcessName = this.GetProcessNameForBackupRestore(false, 3);
                                // Cancel is disabled from here on, before the controller is read
                                // and written.
                                progressDialog.CancelButtonEnable = false;
                                if (0 >= labelXmlInfo.wLabelNum)
                                {
                                    uiErrorCode = 12;
                                }
                                else
                                {
                                    // Reads, matches and writes label memory, and moves the bar
                                    // through 60, 80 and 100.
                                    uiErrorCode = this.WriteLabelMemory(strBackupPath, progressDialog);
                                }
                            }
                        }
                        finally
                        {
                            this.CloseProgressAdapter(progressDialog);
                            owner.Enabled = true;
                            owner.Focus();
                        }
                    }
                }
                finally
                {
                    if (bConnectReplaced)
                    {
                        this.m_RedundantCtrl.RestoreConnectCpu();
                    }
                }
            }

            if (uiErrorCode == 0)
            {
                // Success shows its message; the *_after files are kept in this case.
                this.ShowMessage(this.GetString((GXW3StringID)3000018));
                return;
            }
            // The message comes first, then the cleanup below.
            this.ShowErrorMsg_ForBackupRestore(uiErrorCode, false);
            // On failure only the files produced by the restore are removed; the backup itself is
            // kept.
            this.RestoreFileDelete(strBackupPath);
        }

        /// <summary>
        /// 復元に必要なバックアップファイルが存在するか調べます。
        /// </summary>
        private bool IsExistBackupFile_ForRestore(string strBackupFolderpath)
        {
            // The two files checked are the ones BackupLabel writes first, the CSV and the dat
            // file.
            bool bExist = true;
            if (!File.Exists(strBackupFolderpath + "\\LabelChg_before.csv"))
            {
                bExist = false;
            }
            else if (!File.Exists(strBackupFolderpath + "\\BeforeProjectData.dat"))
            {
                bExist = false;
            }
            // False when either file is missing; the value XML files are checked later, per kind.
            return bExist;
        }

        /// <summary>
        /// ラベル値種別に対応するラベル値XMLが存在するか調べます。
        /// </summary>
        private bool IsExistLabelValueXML(string strBackupFolderpath, LabelValueKind kind)
        {
            // Kinds 0 to 6 each map to one fixed file name in the backup folder; any other kind
            // returns false.
            string strFilePath = strBackupFolderpath;
            switch (kind)
            {
                case (LabelValueKind)0:
                    strFilePath += "\\GVLabelData.xml";
                    break;
                case (LabelValueKind)1:
                    strFilePath += "\\Safety_GVLabelData.xml";
                    break;
                case (LabelValueKind)2:
                    strFilePath += "\\Common_GVLabelData.xml";
                    break;
                case (LabelValueKind)3:
                    strFilePath += "\\LGVLabelData.xml";
                    break;
                case (LabelValueKind)4:
                    strFilePath += "\\LVLabelData.xml";
                    break;
                case (LabelValueKind)5:
                    strFilePath += "\\Safety_LVLabelData.xml";
                    break;
                case (LabelValueKind)6:
                    strFilePath += "\\LLVLabelData.xml";
                    break;
                default:
                    return false;
            }
            // Only existence is checked, not the content.
            return File.Exists(strFilePath);
        }

        /// <summary>
        /// バックアップ時のCPU型名と実行モードがプロジェクトと一致するか調べます。
        /// </summary>
        private uint CheckCPUTypeAndExecMode_AtBackupData(string strBackupFolderpath)
        {
            string strDatPath = strBackupFolderpath + "\\BeforeProjectData.dat";
            if (!File.Exists(strDatPath))
            {
                // A missing dat file is reported as missing backup data.
                return 7;
            }

            string strLine = string.Empty;
            try
            {
                // The dat file holds one Unicode line, "PCType,ExecMode", as written by
                // SaveProjectDat. An empty line, a missing field or an unparsable field returns
                // 17.
                using (StreamReader reader = new StreamReader(strDatPath, Encoding.Unicode))
                {
                    // Only the first line is read; any later lines are ignored.
                    strLine = reader.ReadLine();
                }
            }
            catch
            {
                return 7;
            }
            if (string.IsNullOrEmpty(strLine))
            {
                return 17;
            }

            string[] items = strLine.Split(',');
            // Fields beyond the first two are ignored.
            if (2 > items.Length)
            {
                return 17;
            }

            int iPCType = 0;
            int iExecMode = 0;
            // The project is read only after the line has passed the basic format checks; no
            // project gives 1.
            if (!this.GetPCTypeAndExecModeFromProject(ref iPCType, ref iExecMode))
            {
                return 1;
            }

            int iBackupPCType;
            if (!int.TryParse(items[0], out iBackupPCType))
            {
                return 17;
            }
            if (iBackupPCType != iPCType)
            {
                // The saved CPU type differs from the project: the backup belongs to another
                // configuration.
                return 14;
            }

            int iBackupExecMode;
            if (!int.TryParse(items[1], out iBackupExecMode))
            {
                return 17;
            }
            if (iBackupExecMode != iExecMode)
            {
                return 14;
            }

            // Both saved values equal the current project's values.
            return 0;
        }

        /// <summary>
        /// 復元時に作成したファイルを削除します。
        /// </summary>
        public bool RestoreFileDelete(string strFolderPath)
        {
            bool bResult = true;
            List<string> listFolder = new List<string>();
            listFolder.Add(strFolderPath + "\\GlobalLabelData_after");
            listFolder.Add(strFolderPath + "\\LocalLabelData_after");
            listFolder.Add(strFolderPath + "\\AnotherData_after");
            foreach (string strFolder in listFolder)
            {
                // Stops at the first folder that cannot be deleted, but the CSV deletion below is
                // still tried.
                if (!this.FolderDelete(strFolder))
                {
                    bResult = false;
                    break;
                }
            }

            if (!this.FileDelete(strFolderPath + "\\LabelChg_after.csv"))
            {
                // A missing CSV counts as deleted, since FileDelete returns true when there is no
                // file.
                bResult = false;
            }
            // The caller in RestoreLabel does not check this result.
            return bResult;
        }

        /// <summary>
        /// バックアップ先フォルダのパスを確認します。
        /// </summary>
        private uint CheckBackupFolderPath(string strFolderPath)
        {
            uint uiErrorCode = 0;
            // An empty path returns 4, and a path longer than 200 characters returns 5.
            if (string.IsNullOrEmpty(strFolderPath))
            {
                uiErrorCode = 4;
            }
            else if (200 < strFolderPath.Length)
            {
                // Exactly 200 characters is still accepted.
                uiErrorCode = 5;
            }
            return uiErrorCode;
        }

        /// <summary>
        /// CPU型名とRUN状態を確認します。
        /// </summary>
        private uint CheckCpuTypeAndStatus_ForBackupRestore(bool bCheckCpuStatus)
        {
            uint uiErrorCode = 0;
            if (!this.m_MemoryOperationCtrl.CheckCPUType(true))
            {
                // A CPU type mismatch gives 3, which ShowErrorMsg_ForBackupRestore shows no
                // message for.
                uiErrorCode = 3;
            }
            else if (bCheckCpuStatus)
            {
                int iRunStatus = 0;
                int iErrorCode = 0;
                if (this.m_MemoryOperationCtrl.GetPlcRunStatus(ref iRunStatus, ref iErrorCode) != 0)
                {
                    // The controller's own error code is passed through.
                    // ShowErrorMsg_ForBackupRestore hands codes outside 1 to 17 to the
                    // controller's message display.
                    uiErrorCode = (uint)iErrorCode;
                }
                else if (1 != iRunStatus)
                {
                    // The status was read successfully but is not RUN (1).
                    uiErrorCode = 11;
                }
            }
            return uiErrorCode;
        }

        /// <summary>
        /// プロジェクトのCPU型名と実行モードを取得します。
        /// </summary>
        private bool GetPCTypeAndExecModeFromProject(ref int iPCType, ref int iExecMode)
        {
            // GetProject returns null when the project root or the project element is missing.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject project = this.GetProject();
            if (project == null)
            {
                return false;
            }
            // These two values are what SaveProjectDat writes and
            // CheckCPUTypeAndExecMode_AtBackupData compares.
            iPCType = project.PCType;
            iExecMode = project.ExecMode;
            return true;
        }

        /// <summary>
        /// ラベルメモリを読み出してバックアップします。
        /// </summary>
        private uint ReadLabelMemory(string strBackupFolderpath, ShareDialog.ShareStandardProgressAdapter progressDialog)
        {
            uint uiErrorCode = 0;
            // The element found here holds the label value tables shared by backup and restore;
            // every step that uses them looks it up the same way.
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            if (memoryOperation == null)
            {
                return 1;
            }
            // The backup table is cleared on both entry and exit, so a failed read leaves no
            // partial values behind.
            memoryOperation.ClearLabelValueInfoTable(true);
            // The flag true selects the table filled by controller reads. Restore also uses false,
            // for the table loaded from the backup XML.
            memoryOperation.SetLabelValueInfoXmlPath(true, strBackupFolderpath);

            ulong ulCpuCRC = 0;
            ulong ulSystemCRC = 0;
            ulong ulSafetyCpuCRC = 0;
            // The CRCs come from the current project's parameters and are stamped into every read
            // request built next.
            uiErrorCode = this.GetCpuSystemParameterCRC_FromProject(ref ulCpuCRC, ref ulSystemCRC, ref ulSafetyCpuCRC);
            if (uiErrorCode == 0)
            {
                DeviceTopBottomInfoTable deviceTopBottomInfoTable = new DeviceTopBottomInfoTable();
                // The table is built from LabelChg_before.csv; its ranges decide where each read
                // starts and how long it is.
                uiErrorCode = this.CreateReadLabelMemoryData(strBackupFolderpath, ulCpuCRC, ulSystemCRC, ulSafetyCpuCRC, true, ref deviceTopBottomInfoTable);
            }
            if (uiErrorCode == 0)
            {
                // Progress is set before the CPU check so the user sees the read step starting.
                progressDialog.Value = 50;
                progressDialog.ProcessName = this.GetProcessNameForBackupRestore(true, 4);
                // The CPU type is checked again just before the controller read, since earlier
                // steps may take a while.
                uiErrorCode = this.CheckCpuTypeAndStatus_ForBackupRestore(false);
            }
            if (uiErrorCode == 0)
            {
                // Global labels are read first (true) and locals second (false); the second
                // argument marks these as backup reads.
                uiErrorCode = this.CallReadLabelMemory_Main(true, true);
            }
            if (uiErrorCode == 0)
            {
                progressDialog.Value = 65;
                progressDialog.ProcessName = this.GetProcessNameForBackupRestore(true, 5);
                uiErrorCode = this.CallReadLabelMemory_Main(false, true);
            }
            if (uiErrorCode == 0)
            {
                progressDialog.Value = 80;
                progressDialog.ProcessName = this.GetProcessNameForBackupRestore(true, 6);
                // The value tables are written out using the XML path set above, and
                // IsExistLabelValueXML later looks for the files in the same folder.
                uiErrorCode = this.ExportLabelValueXml_Main();
            }
            if (uiErrorCode == 0)
            {
                // The project's PC type and exec mode are saved with the backup;
                // CheckCPUTypeAndExecMode_AtBackupData rejects a restore into a project that
                // differs (14).
                uiErrorCode = this.SaveProjectDat(strBackupFolderpath);
            }
            if (uiErrorCode == 0)
            {
                // 100 is shown only when every step succeeded.
                progressDialog.Value = 100;
                progressDialog.ProcessName = this.GetProcessNameForBackupRestore(true, 7);
            }

            // The table is cleared here even after an error, so no partial values remain.
            memoryOperation.ClearLabelValueInfoTable(true);
            return uiErrorCode;
        }

        /// <summary>
        /// プロジェクトのCPU型名と実行モードをファイルに保存します。
        /// </summary>
        private uint SaveProjectDat(string strBackupFolderpath)
        {
            int iPCType = 0;
            int iExecMode = 0;
            if (!this.GetPCTypeAndExecModeFromProject(ref iPCType, ref iExecMode))
            {
                return 1;
            }

            // For example PCType 5 and ExecMode 1 give the line "5,1".
            string strLine = iPCType.ToString() + "," + iExecMode.ToString();
            try
            {
                // Any existing file is overwritten (append false), written as UTF-16 to match the
                // reader in CheckCPUTypeAndExecMode_AtBackupData.
                using (StreamWriter writer = new StreamWriter(strBackupFolderpath + "\\BeforeProjectData.dat", false, Encoding.Unicode))
                {
                    writer.WriteLine(strLine);
                }
            }
            catch
            {
                // A write failure maps to 8, the same code as a failure to create the folders.
                return 8;
            }
            return 0;
        }

        /// <summary>
        /// ラベルメモリ読出し用データを作成します。
        /// </summary>
        private uint CreateReadLabelMemoryData(string strBackupFolderpath, ulong ulCpuCRC, ulong ulSystemCRC, ulong ulSafetyCpuCRC, bool bBackup, ref DeviceTopBottomInfoTable deviceTopBottomInfoTable)
        {
            uint uiErrorCode = 0;
            // Needed to reject safety labels in a CSV that belongs to a project without the safety
            // mode.
            bool bSafetyProject = this.IsSafetyProject();
            string strCsvPath = strBackupFolderpath;
            if (bBackup)
            {
                strCsvPath += "\\LabelChg_before.csv";
            }
            else
            {
                strCsvPath += "\\LabelChg_after.csv";
            }

            string[] lines;
            try
            {
                // The whole CSV is loaded at once, and every line must parse, otherwise 17 is
                // returned.
                lines = File.ReadAllLines(strCsvPath, Encoding.Unicode);
            }
            catch
            {
                // A backup reads the CSV it has just produced, so a read failure there maps to 8.
                // On restore it means missing backup data (7).
                if (bBackup)
                {
                    return 8;
                }
                return 7;
            }

            LabelCsvInfo labelCsvInfo = new LabelCsvInfo();
            foreach (string strLine in lines)
            {
                if (!this.GetLabelCsvInfo(strLine, ref labelCsvInfo))
                {
                    return 17;
                }
                // 安全プロジェクト以外で安全ラベルがあればデータ不正
                if (!bSafetyProject)
                {
                    // Safety-category labels (1 or 2) in a project that is not a safety project
                    // mean the CSV does not belong to it, which returns 17.
                    if ((DEF_LABELCATEGORY_TAG)1 == labelCsvInfo.labelCategory || (DEF_LABELCATEGORY_TAG)2 == labelCsvInfo.labelCategory)
                    {
                        return 17;
                    }
                }
                // Each label widens the top and bottom range of its kind. The first failure, a
                // local label whose program cannot be resolved, stops the scan.
                uiErrorCode = this.GetDeviceTopAndBottomInfo(labelCsvInfo, ref deviceTopBottomInfoTable);
                if (uiErrorCode != 0)
                {
                    break;
                }
            }

            if (uiErrorCode == 0)
            {
                LabelValueInfoList globalInfoList = new LabelValueInfoList();
                globalInfoList.lisLabelValueInfo = new List<LabelValueInfo>();
                LabelValueInfoList localInfoList = new LabelValueInfoList();
                localInfoList.lisLabelValueInfo = new List<LabelValueInfo>();

                // Normal and latch ranges are kept in separate dictionaries, but both end up in
                // the same global list; locals are handled the same way.
                this.CreateReadGlobalLabelMemoryData(ulCpuCRC, ulSystemCRC, ulSafetyCpuCRC, deviceTopBottomInfoTable.dicDeviceTopBottomInfo_Global, ref globalInfoList.lisLabelValueInfo);
                this.CreateReadGlobalLabelMemoryData(ulCpuCRC, ulSystemCRC, ulSafetyCpuCRC, deviceTopBottomInfoTable.dicDeviceTopBottomInfo_GlobalLatch, ref globalInfoList.lisLabelValueInfo);
                this.CreateReadLocalLabelMemoryData(ulCpuCRC, ulSystemCRC, ulSafetyCpuCRC, deviceTopBottomInfoTable.dicDeviceTopBottomInfo_Local, ref localInfoList.lisLabelValueInfo);
                this.CreateReadLocalLabelMemoryData(ulCpuCRC, ulSystemCRC, ulSafetyCpuCRC, deviceTopBottomInfoTable.dicDeviceTopBottomInfo_LocalLatch, ref localInfoList.lisLabelValueInfo);

                IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
                if (memoryOperation == null)
                {
                    return 1;
                }
                // The requests are stored in the tables selected by true, ready for
                // CallReadLabelMemory_Main.
                memoryOperation.SetGlobelLabelValueInfo(true, globalInfoList);
                memoryOperation.SetLocalLabelValueInfo(true, localInfoList);
            }
            // Nonzero only from GetDeviceTopAndBottomInfo, because the request building itself
            // cannot fail.
            return uiErrorCode;
        }

        /// <summary>
        /// グローバルラベルの読出しデータを作成します。
        /// </summary>
        private void CreateReadGlobalLabelMemoryData(ulong ulCpuCRC, ulong ulSystemCRC, ulong ulSafetyCpuCRC, Dictionary<LabelValueKind, DEVICE_TOP_AND_BOTTOM_INFO> dicDeviceTopBottomInfo, ref List<LabelValueInfo> lisLabelValueInfo)
        {
            // Builds one read request for each value kind present in the dictionary.
            foreach (KeyValuePair<LabelValueKind, DEVICE_TOP_AND_BOTTOM_INFO> pair in dicDeviceTopBottomInfo)
            {
                LabelValueInfo labelValueInfo = new LabelValueInfo();
                // Global requests always use program 0.
                labelValueInfo.uiProgNo = 0;
                labelValueInfo.LabelValueType = pair.Key;
                // The CRCs are narrowed to 32 bits when stored.
                labelValueInfo.uiCpuCRC = (uint)ulCpuCRC;
                labelValueInfo.uiSystemCRC = (uint)ulSystemCRC;
                labelValueInfo.uiSafetyCpuCRC = (uint)ulSafetyCpuCRC;

                string strTopDevice = pair.Value.strTopDeviceName;
                int iDotIndex = strTopDevice.IndexOf('.');
                if (-1 != iDotIndex)
                {
                    strTopDevice = strTopDevice.Substring(0, iDotIndex);
                }
                // Only the word part before a '.' bit suffix is used as the start address, and it
                // is sent NUL-terminated.
                labelValueInfo.strDeviceTopAddress = strTopDevice + "\0";

                // Read length in words, running from the top device to the last device plus the
                // words that the last label occupies. Example: top 0x10, bottom 0x14, last label
                // 20 bits gives 4 + 2 = 6 words.
                uint uiWordLength = pair.Value.uiBottomDevOffset - pair.Value.uiTopDevOffset;
                uint uiBottomWordSize = pair.Value.uiBottomBitSize / 16;
                if (pair.Value.uiBottomBitSize % 16 != 0)
                {
                    uiBottomWordSize++;
                }
                labelValueInfo.uiLabelLength = uiWordLength + uiBottomWordSize;
                // The value list starts empty; the read is expected to fill it.
                labelValueInfo.vecLabelValue = new List<uint>();
                lisLabelValueInfo.Add(labelValueInfo);
            }
        }

        /// <summary>
        /// ローカルラベルの読出しデータを作成します。
        /// </summary>
        private void CreateReadLocalLabelMemoryData(ulong ulCpuCRC, ulong ulSystemCRC, ulong ulSafetyCpuCRC, Dictionary<Tuple<uint, LabelValueKind>, DEVICE_TOP_AND_BOTTOM_INFO> dicDeviceTopBottomInfo, ref List<LabelValueInfo> lisLabelValueInfo)
        {
            // Builds one request for each (program number, kind) pair.
            foreach (KeyValuePair<Tuple<uint, LabelValueKind>, DEVICE_TOP_AND_BOTTOM_INFO> pair in dicDeviceTopBottomInfo)
            {
                LabelValueInfo labelValueInfo = new LabelValueInfo();
                // Item1 of the key is the program number, Item2 the kind.
                labelValueInfo.uiProgNo = pair.Key.Item1;
                labelValueInfo.LabelValueType = pair.Key.Item2;
                labelValueInfo.uiCpuCRC = (uint)ulCpuCRC;
                labelValueInfo.uiSystemCRC = (uint)ulSystemCRC;
                labelValueInfo.uiSafetyCpuCRC = (uint)ulSafetyCpuCRC;

                string strTopDevice = pair.Value.strTopDeviceName;
                int iDotIndex = strTopDevice.IndexOf('.');
                if (-1 != iDotIndex)
                {
                    strTopDevice = strTopDevice.Substring(0, iDotIndex);
                }
                string strProgNo = labelValueInfo.uiProgNo.ToString() + "\t";
                // Local start addresses are prefixed by the program number and a tab, for example
                // "3\t" followed by the device name, so the same device in different programs
                // stays distinct.
                labelValueInfo.strDeviceTopAddress = strProgNo + strTopDevice + "\0";

                // Same length rule as for global labels: the word span plus the last label rounded
                // up to whole words.
                uint uiWordLength = pair.Value.uiBottomDevOffset - pair.Value.uiTopDevOffset;
                uint uiBottomWordSize = pair.Value.uiBottomBitSize / 16;
                if (pair.Value.uiBottomBitSize % 16 != 0)
                {
                    uiBottomWordSize++;
                }
                labelValueInfo.uiLabelLength = uiWordLength + uiBottomWordSize;
                labelValueInfo.vecLabelValue = new List<uint>();
                lisLabelValueInfo.Add(labelValueInfo);
            }
        }

        /// <summary>
        /// パラメータデータからCRCを取得します。
        /// </summary>
        private uint GetCpuSystemParameterCRC_FromProject_Sub(Func<ulong, ST_PARAM_CPU_INFO, List<byte>, bool> funcGetPLCData, IPLCFormatController lpPLCFormatController, ST_PARAM_CPU_INFO stCpuInfo, ref ulong ulCRC)
        {
            uint uiErrorCode = 0;
            // funcGetPLCData is a delegate supplied by the caller; its first argument is always
            // passed as 0 here.
            if (lpPLCFormatController == null || stCpuInfo == null)
            {
                return 1;
            }

            List<byte> listData = new List<byte>();
            try
            {
                // Each step must succeed in turn: fetch the data, find it non-empty, trim the
                // header and attach the CRC. Any failure gives 1.
                if (!funcGetPLCData(0, stCpuInfo, listData))
                {
                    uiErrorCode = 1;
                }
                else if (0 >= listData.Count)
                {
                    uiErrorCode = 1;
                }
                else if (!lpPLCFormatController.TrimHeaderData(listData))
                {
                    uiErrorCode = 1;
                }
                else if (!lpPLCFormatController.SetProgramAttachInfoCrc(listData, true, true, true))
                {
                    uiErrorCode = 1;
                }
                else
                {
                    // 末尾4バイトがCRC
                    int iCount = listData.Count;
                    // The last four bytes form a little-endian CRC. Example:
                    // ...,0x78,0x56,0x34,0x12 gives 0x12345678. Fewer than four bytes is an error.
                    if (4 <= iCount)
                    {
                        ulCRC = (ulong)listData[iCount - 1] << 24;
                        ulCRC = ulCRC | (ulong)listData[iCount - 2] << 16;
                        ulCRC = ulCRC | (ulong)listData[iCount - 3] << 8;
                        ulCRC = ulCRC | listData[iCount - 4];
                    }
                    else
                    {
                        uiErrorCode = 1;
                    }
                }
            }
            finally
            {
                // The byte buffer is cleared in finally, even when a step throws; the exception
                // still reaches the caller.
                listData.Clear();
            }
            return uiErrorCode;
        }

        /// <summary>
        /// ラベルメモリ読出しを実行します。
        /// </summary>
        private uint CallReadLabelMemory_Main(bool bGlobal, bool bBackup)
        {
            uint uiErrorCode = 0;
            // The first flag selects global or local labels, and the second backup or restore
            // reads.
            uiErrorCode = this.m_MemoryOperationCtrl.ReadLabelMemory_Main(bGlobal, bBackup);
            if (uiErrorCode != 0)
            {
                // Two controller codes are mapped onto dialog codes: one onto 13, which selects
                // the safety-specific message, and the user-authentication logon error onto 2
                // (cancel).
                if (0x18020BD == uiErrorCode)
                {
                    uiErrorCode = 13;
                }
                else if (UserAuthenticattionLogonError == uiErrorCode)
                {
                    uiErrorCode = 2;
                }
            }
            // Other nonzero codes pass through unchanged and are later shown by the controller.
            return uiErrorCode;
        }

        /// <summary>
        /// バックアップしたラベルの値をラベルメモリに書き込みます。
        /// </summary>
        private uint WriteLabelMemory(string strBackupFolderpath, ShareDialog.ShareStandardProgressAdapter progressDialog)
        {
            uint uiErrorCode = 0;
            // Restore works with both tables of this element: false for the backup values, true
            // for the current layout.
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            if (memoryOperation == null)
            {
                return 1;
            }
            // Both the read-side and the write-side tables are cleared before and after, so values
            // from an earlier run are not carried into this one.
            memoryOperation.ClearLabelValueInfoTable(true);
            memoryOperation.ClearLabelValueInfoTable(false);
            // The XML path set here is where ImportLabelValueXml_Main reads the backup values
            // from.
            memoryOperation.SetLabelValueInfoXmlPath(false, strBackupFolderpath);

            DeviceTopBottomInfoTable deviceTopBottomInfoTable = new DeviceTopBottomInfoTable();
            // Loads the backup values and reads the current controller values into the true-side
            // tables, filling deviceTopBottomInfoTable with the restore layout.
            uiErrorCode = this.GetWriteBeforeLabelMemory(strBackupFolderpath, ref deviceTopBottomInfoTable);
            if (uiErrorCode == 0)
            {
                // Matches labels by name and copies their backup values into the destination
                // vectors at the new offsets.
                uiErrorCode = this.CreateWriteLabelMemoryData(strBackupFolderpath, deviceTopBottomInfoTable);
            }
            if (uiErrorCode == 0)
            {
                // Filled by StopAllMonitor with what was running, and handed back to
                // ReStartMonitor.
                HashSet<ulong> hashMonitor = new HashSet<ulong>();
                List<string> listMonitor = new List<string>();
                // Monitoring is stopped before writing and restarted only after both writes
                // succeed. Failing to stop or restart monitoring reports 3, which shows no message
                // of its own.
                if (!this.StopAllMonitor(ref hashMonitor, ref listMonitor))
                {
                    // If monitoring could not be stopped, nothing is written and ReStartMonitor is
                    // not called.
                    uiErrorCode = 3;
                }
                if (uiErrorCode == 0)
                {
                    progressDialog.Value = 60;
                    progressDialog.ProcessName = this.GetProcessNameForBackupRestore(false, 4);
                    // RUN status is checked again right before writing, because the controller may
                    // have changed state while the data was being prepared.
                    uiErrorCode = this.CheckCpuTypeAndStatus_ForBackupRestore(true);
                }
                if (uiErrorCode == 0)
                {
                    // Globals are written before locals, and a failure in the global write skips
                    // the local write.
                    uiErrorCode = this.CallWriteLabelMemory_Main(true);
                }
                if (uiErrorCode == 0)
                {
                    progressDialog.Value = 80;
                    progressDialog.ProcessName = this.GetProcessNameForBackupRestore(false, 5);
                    uiErrorCode = this.CallWriteLabelMemory_Main(false);
                }
                if (uiErrorCode == 0)
                {
                    if (!this.ReStartMonitor(hashMonitor, listMonitor))
                    {
                        uiErrorCode = 3;
                    }
                    else
                    {
                        progressDialog.Value = 100;
                        progressDialog.ProcessName = this.GetProcessNameForBackupRestore(false, 6);
                    }
                }
            }

            // Both tables are cleared whatever the outcome.
            memoryOperation.ClearLabelValueInfoTable(true);
            memoryOperation.ClearLabelValueInfoTable(false);
            return uiErrorCode;
        }

        /// <summary>
        /// 書込み前のラベルメモリを読み出します。
        /// </summary>
        private uint GetWriteBeforeLabelMemory(string strBackupFolderpath, ref DeviceTopBottomInfoTable deviceTopBottomInfoTable_Dest)
        {
            // Restore first loads the backed-up values, then reads the current controller values
            // into the destination layout using the CRCs stored in the backup, so unmatched words
            // keep their current contents.
            uint uiErrorCode = 0;
            // The import fills the false-side tables from the backup XML files.
            uiErrorCode = this.ImportLabelValueXml_Main();
            if (uiErrorCode == 0)
            {
                ulong ulCpuCRC = 0;
                ulong ulSystemCRC = 0;
                ulong ulSafetyCpuCRC = 0;
                // CRCs come from the backup, not the current project, so the reads use the same
                // parameter identity as the saved values.
                uiErrorCode = this.GetCpuSystemParameterCRC_FromBackupData(ref ulCpuCRC, ref ulSystemCRC, ref ulSafetyCpuCRC);
                if (uiErrorCode == 0)
                {
                    // false selects LabelChg_after.csv, so the request layout follows the current
                    // project's labels.
                    uiErrorCode = this.CreateReadLabelMemoryData(strBackupFolderpath, ulCpuCRC, ulSystemCRC, ulSafetyCpuCRC, false, ref deviceTopBottomInfoTable_Dest);
                }
                if (uiErrorCode == 0)
                {
                    // The second argument false marks these as restore-side reads.
                    uiErrorCode = this.CallReadLabelMemory_Main(true, false);
                }
                if (uiErrorCode == 0)
                {
                    uiErrorCode = this.CallReadLabelMemory_Main(false, false);
                }
            }
            // Any nonzero code stops the restore before any value is copied.
            return uiErrorCode;
        }

        /// <summary>
        /// バックアップデータからCRCを取得します。
        /// </summary>
        private uint GetCpuSystemParameterCRC_FromBackupData(ref ulong ulCpuCRC, ref ulong ulSystemCRC, ref ulong ulSafetyCpuCRC)
        {
            uint uiErrorCode = 0;
            // Reads from the tables that ImportLabelValueXml_Main filled.
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            if (memoryOperation == null)
            {
                return 1;
            }

            LabelValueInfoList labelValueInfoList;
            memoryOperation.GetGlobelLabelValueInfo(false, out labelValueInfoList);
            // The CRCs are taken from the first global entry, or from the first local entry when
            // there are no globals. If neither exists the backup is treated as missing (7).
            if (labelValueInfoList == null || labelValueInfoList.lisLabelValueInfo.Count == 0)
            {
                memoryOperation.GetLocalLabelValueInfo(false, out labelValueInfoList);
            }

            if (labelValueInfoList == null || labelValueInfoList.lisLabelValueInfo.Count == 0)
            {
                uiErrorCode = 7;
            }
            else
            {
                // All entries of one backup share these CRCs, since CreateReadLabelMemoryData
                // stamps every request with the same three values.
                ulCpuCRC = labelValueInfoList.lisLabelValueInfo[0].uiCpuCRC;
                ulSystemCRC = labelValueInfoList.lisLabelValueInfo[0].uiSystemCRC;
                ulSafetyCpuCRC = labelValueInfoList.lisLabelValueInfo[0].uiSafetyCpuCRC;
            }
            return uiErrorCode;
        }

        /// <summary>
        /// ラベルメモリ書込み用データを作成します。
        /// </summary>
        private uint CreateWriteLabelMemoryData(string strBackupFolderpath, DeviceTopBottomInfoTable deviceTopBottomInfoTable_Dest)
        {
            uint uiErrorCode = 0;
            uint uiMatchCount = 0;
            uint uiMissMatchCount = 0;
            // The source layout is rebuilt here from the backup CSV; the destination layout comes
            // from the caller.
            DeviceTopBottomInfoTable deviceTopBottomInfoTable_Src = new DeviceTopBottomInfoTable();
            // Keyed by backup label name, one entry per matched label.
            Dictionary<string, DEVICE_TRANS_INFO> dicDeviceTransInfo = new Dictionary<string, DEVICE_TRANS_INFO>();
            // Kinds whose backup XML has already been found, so each file is checked only once.
            List<LabelValueKind> listKind = new List<LabelValueKind>();

            try
            {
                string strBeforeCsvPath = strBackupFolderpath + "\\LabelChg_before.csv";
                string strAfterCsvPath = strBackupFolderpath + "\\LabelChg_after.csv";
                string strLogPath = strBackupFolderpath + "\\Restore_of_LabelName.log";
                // Both CSVs are needed: the backup one as the source and the restore one for the
                // search.
                if (!File.Exists(strBeforeCsvPath) || !File.Exists(strAfterCsvPath))
                {
                    return 7;
                }

                // The log file is recreated on each restore (append false) and written as UTF-16.
                using (StreamReader reader = new StreamReader(strBeforeCsvPath, Encoding.Unicode))
                using (StreamWriter writer = new StreamWriter(strLogPath, false, Encoding.Unicode))
                {
                    string[] restoreLines = File.ReadAllLines(strAfterCsvPath, Encoding.Unicode);
                    for (int i = 0; i < restoreLines.Length; i++)
                    {
                        // Both sides get the same replacement of "[-" before sorting, so the
                        // binary search in SearchTargetLabel_ForRestoreData compares names in a
                        // consistent order.
                        restoreLines[i] = restoreLines[i].Replace(ProhibitedCharacters_For_LabelName, AlternateCharacters_For_LabelName);
                    }
                    // Sorting is required: SearchTargetLabel_ForRestoreData halves this array by
                    // label name.
                    Array.Sort(restoreLines);

                    while (!reader.EndOfStream)
                    {
                        Application.DoEvents();
                        // The backup CSV is read line by line and in its original order, while the
                        // restore CSV was loaded whole for the search.
                        string strLine = reader.ReadLine();
                        LabelCsvInfo labelCsvInfo = new LabelCsvInfo();
                        // A malformed backup line stops the whole match with 17.
                        if (!this.GetLabelCsvInfo(strLine, ref labelCsvInfo))
                        {
                            uiErrorCode = 17;
                            break;
                        }

                        // Widens the source ranges as each backup label is read, so the top
                        // offsets used for rebasing are final before the transfer.
                        uiErrorCode = this.GetDeviceTopAndBottomInfo(labelCsvInfo, ref deviceTopBottomInfoTable_Src);
                        if (uiErrorCode != 0)
                        {
                            break;
                        }

                        // Looks the backup label up in the sorted restore lines.
                        LABEL_SEARCH_ANS stLabelInfo = this.SearchTargetLabel_ForRestoreData(restoreLines, labelCsvInfo);
                        if (stLabelInfo.uiErrorCode != 0)
                        {
                            uiErrorCode = stLabelInfo.uiErrorCode;
                            break;
                        }

                        if (stLabelInfo.bExist)
                        {
                            // The backup value XML for each kind is checked only once, the first
                            // time that kind appears. A missing file stops the restore with error
                            // 7.
                            if (!listKind.Contains(stLabelInfo.deviceTransInfo.kindBackup))
                            {
                                if (!this.IsExistLabelValueXML(strBackupFolderpath, stLabelInfo.deviceTransInfo.kindBackup))
                                {
                                    uiErrorCode = 7;
                                    break;
                                }
                                listKind.Add(stLabelInfo.deviceTransInfo.kindBackup);
                            }
                            // Dictionary.Add throws if the backup CSV holds the same label name
                            // twice; the outer catch then reports 7.
                            dicDeviceTransInfo.Add(labelCsvInfo.strLabelName, stLabelInfo.deviceTransInfo);
                            // Only matched labels are counted and transferred.
                            uiMatchCount++;
                        }
                        else
                        {
                            uiMissMatchCount++;
                            // The "Miss Match" header is written once, before the first label that
                            // could not be matched. Each unmatched name follows on its own line.
                            if (1 == uiMissMatchCount)
                            {
                                writer.WriteLine("Miss Match");
                            }
                            // The original name is logged, before the "[-" substitution.
                            writer.WriteLine(stLabelInfo.strLabelName);
                        }
                    }

                    if (uiErrorCode != 0)
                    {
                        return uiErrorCode;
                    }
                    // If no label matched at all there is nothing to restore, which returns 15.
                    if (uiMatchCount == 0)
                    {
                        // No value can be moved, so the restore stops before anything is written
                        // to the controller.
                        return 15;
                    }

                    if (uiMissMatchCount != 0)
                    {
                        // The log is closed before the prompt so it can be opened from the
                        // message's path. Declining returns 2 (cancel).
                        writer.Close();
                        // The message is formatted with the full path of the log file as its
                        // argument.
                        string strMessage = string.Format(this.GetString((GXW3StringID)3000034), strBackupFolderpath + "\\Restore_of_LabelName.log");
                        if (DialogResult.Yes != MemoryOperationMessage.Instance.ShowSelectDialog(strMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                        {
                            return 2;
                        }
                    }
                    else
                    {
                        // When everything matched, the log only says "Match".
                        writer.WriteLine("Match");
                    }

                    // Values are copied only after every line has been matched and the user has
                    // accepted any mismatches.
                    uiErrorCode = this.DeviceTransBackupToRestore(dicDeviceTransInfo, deviceTopBottomInfoTable_Src, deviceTopBottomInfoTable_Dest);
                }
            }
            catch
            {
                // Any exception in this block, including file input/output, the duplicate-key Add
                // and errors during the value transfer, maps to 7.
                uiErrorCode = 7;
            }
            return uiErrorCode;
        }

        /// <summary>
        /// 復元先データから対象ラベルを検索します。
        /// </summary>
        private LABEL_SEARCH_ANS SearchTargetLabel_ForRestoreData(string[] strLabelDataAllRestore, LabelCsvInfo labelCsvInfoBackup)
        {
            LABEL_SEARCH_ANS stLabelInfo = new LABEL_SEARCH_ANS();
            stLabelInfo.uiErrorCode = 0;
            // The unmodified name is kept for the mismatch log.
            stLabelInfo.strLabelName = labelCsvInfoBackup.strLabelName;
            // The substitution matches the one applied to the sorted lines. LabelCsvInfo is a
            // struct passed by value, so the caller's copy keeps its original name.
            labelCsvInfoBackup.strLabelName = labelCsvInfoBackup.strLabelName.Replace(ProhibitedCharacters_For_LabelName, AlternateCharacters_For_LabelName);

            LabelCsvInfo labelCsvInfoRestore = new LabelCsvInfo();
            int iLow = 0;
            // iHigh is exclusive; the range under test is [iLow, iHigh).
            int iHigh = strLabelDataAllRestore.Length;
            while (true)
            {
                Application.DoEvents();

                // 残りが少なければ順に検索
                if (5 > iHigh - iLow)
                {
                    for (int i = iLow; i < iHigh; i++)
                    {
                        if (!this.GetLabelCsvInfo(strLabelDataAllRestore[i], ref labelCsvInfoRestore))
                        {
                            stLabelInfo.uiErrorCode = 17;
                            return stLabelInfo;
                        }
                        // Each candidate is parsed into the same reused struct.
                        this.CompareBackupRestoreData(labelCsvInfoBackup, labelCsvInfoRestore, ref stLabelInfo);
                        if (stLabelInfo.uiErrorCode != 0 || stLabelInfo.bExist)
                        {
                            return stLabelInfo;
                        }
                    }
                    break;
                }

                int iMid = (iHigh + iLow) / 2;
                // A malformed restore line ends the search with 17.
                if (!this.GetLabelCsvInfo(strLabelDataAllRestore[iMid], ref labelCsvInfoRestore))
                {
                    stLabelInfo.uiErrorCode = 17;
                    break;
                }
                this.CompareBackupRestoreData(labelCsvInfoBackup, labelCsvInfoRestore, ref stLabelInfo);
                if (stLabelInfo.uiErrorCode != 0 || stLabelInfo.bExist)
                {
                    break;
                }

                // Narrows the range by comparing the name against the parsed name at the midpoint.
                // A name not found ends with bExist still false.
                if (labelCsvInfoBackup.strLabelName.CompareTo(labelCsvInfoRestore.strLabelName) < 0)
                {
                    iHigh = iMid;
                }
                else
                {
                    // An exact match of the whole line against the original name stops the search
                    // without a match.
                    if (stLabelInfo.strLabelName.CompareTo(strLabelDataAllRestore[iMid]) == 0)
                    {
                        break;
                    }
                    // The midpoint has been compared already, so it is excluded.
                    iLow = iMid + 1;
                }
            }
            // bExist stays false when no line matched, and the caller logs the name as a mismatch.
            return stLabelInfo;
        }

        /// <summary>
        /// バックアップと復元先のラベル情報を比較します。
        /// </summary>
        private void CompareBackupRestoreData(LabelCsvInfo labelCsvInfoBackup, LabelCsvInfo labelCsvInfoRestore, ref LABEL_SEARCH_ANS stLabelInfo)
        {
            uint uiErrorCode = 0;
            // A match needs the same name, the same data type text and the same bit size. Offsets
            // and kind may differ and are recorded so the value can be moved to its new location.
            if (labelCsvInfoBackup.strLabelName.Equals(labelCsvInfoRestore.strLabelName)
                && labelCsvInfoBackup.strDataType.Equals(labelCsvInfoRestore.strDataType)
                && labelCsvInfoBackup.uiBitSize == labelCsvInfoRestore.uiBitSize)
            {
                uint uiDevOffsetBackup = 0;
                uint uiBitOffsetBackup = 0;
                bool bGlobalBackup = false;
                LabelValueKind kindBackup = (LabelValueKind)0;
                uint uiProgNoBackup = 0;
                // Both sides are converted independently, so the same label may change kind,
                // program or offset between backup and restore.
                uiErrorCode = this.GetDeviceTransInfoFromLabelCsvInfo(labelCsvInfoBackup, ref uiDevOffsetBackup, ref uiBitOffsetBackup, ref bGlobalBackup, ref kindBackup, ref uiProgNoBackup);
                if (uiErrorCode == 0)
                {
                    uint uiDevOffsetRestore = 0;
                    uint uiBitOffsetRestore = 0;
                    bool bGlobalRestore = false;
                    LabelValueKind kindRestore = (LabelValueKind)0;
                    uint uiProgNoRestore = 0;
                    uiErrorCode = this.GetDeviceTransInfoFromLabelCsvInfo(labelCsvInfoRestore, ref uiDevOffsetRestore, ref uiBitOffsetRestore, ref bGlobalRestore, ref kindRestore, ref uiProgNoRestore);
                    if (uiErrorCode == 0)
                    {
                        stLabelInfo.deviceTransInfo.uiDevOffsetBackup = uiDevOffsetBackup;
                        stLabelInfo.deviceTransInfo.uiDevOffsetBitBackup = uiBitOffsetBackup;
                        stLabelInfo.deviceTransInfo.kindBackup = kindBackup;
                        stLabelInfo.deviceTransInfo.uiProgNoBackup = uiProgNoBackup;
                        stLabelInfo.deviceTransInfo.uiDevOffsetRestore = uiDevOffsetRestore;
                        stLabelInfo.deviceTransInfo.uiDevOffsetBitRestore = uiBitOffsetRestore;
                        stLabelInfo.deviceTransInfo.kindRestore = kindRestore;
                        stLabelInfo.deviceTransInfo.uiProgNoRestore = uiProgNoRestore;
                        // bGlobal follows the restore side, which decides the destination table
                        // and the top-offset lookup.
                        stLabelInfo.deviceTransInfo.bGlobal = bGlobalRestore;
                        // The bit size is the same on both sides, by the match test above.
                        stLabelInfo.deviceTransInfo.uiBitSendSize = labelCsvInfoBackup.uiBitSize;
                        stLabelInfo.bExist = true;
                    }
                }
            }
            // Written even when the names differ, so a non-match leaves the code at 0.
            stLabelInfo.uiErrorCode = uiErrorCode;
        }

        /// <summary>
        /// ラベル情報からデバイス変換情報を取得します。
        /// </summary>
        private uint GetDeviceTransInfoFromLabelCsvInfo(LabelCsvInfo labelCsvInfo, ref uint uiDevOffset, ref uint uiBitOffset, ref bool bGlobal, ref LabelValueKind kind, ref uint uiProgNo)
        {
            uint uiErrorCode = 0;
            uiDevOffset = 0;
            uiBitOffset = 0;
            string strDeviceName = labelCsvInfo.strDeviceName;
            // A device name that cannot be parsed returns 17 before any field but the offsets is
            // set.
            uiErrorCode = this.GetDeviceOffsetFromDeviceName(strDeviceName, ref uiDevOffset, ref uiBitOffset);
            if (uiErrorCode == 0)
            {
                // Device names carrying "GV:" are global labels and use program 0. Any other name
                // is local, and its program number comes from the label-name prefix before '/'.
                if (strDeviceName.Contains("GV:"))
                {
                    bGlobal = true;
                    uiProgNo = 0;
                }
                else
                {
                    bGlobal = false;
                    // A local label name must contain '/' for the program lookup.
                    if (!this.GetProgramNo(labelCsvInfo.strLabelName, ref uiProgNo))
                    {
                        return 1;
                    }
                }
                // kind is set only after a successful parse; on an error bGlobal and kind keep the
                // caller's values.
                kind = this.GetLabelValueKind(bGlobal, labelCsvInfo.labelClass, labelCsvInfo.labelCategory);
            }
            return uiErrorCode;
        }

        /// <summary>
        /// デバイス名からオフセットを取得します。
        /// </summary>
        private uint GetDeviceOffsetFromDeviceName(string strDeviceName, ref uint uiDevOffset, ref uint uiBitOffset)
        {
            uint uiErrorCode = 0;
            // Strips any leading G, L, V and ':' characters, so "GV:1A.3" becomes "1A.3". The word
            // and the bit part are both parsed as hex.
            string strOffset = strDeviceName.TrimStart('G', 'L', 'V', ':');
            if (strOffset.IndexOf('.') == -1)
            {
                // With no '.', the whole remainder is a hex word offset and the bit offset is 0.
                // Unparsable text returns 17.
                if (!uint.TryParse(strOffset, NumberStyles.HexNumber, null, out uiDevOffset))
                {
                    uiErrorCode = 17;
                }
                else
                {
                    uiBitOffset = 0;
                }
            }
            else
            {
                // Only the first two '.'-separated parts are used. For example "1A.3" gives word
                // 0x1A and bit 3, and "1A.F" gives bit 15.
                string[] items = strOffset.Split('.');
                if (!uint.TryParse(items[0], NumberStyles.HexNumber, null, out uiDevOffset))
                {
                    uiErrorCode = 17;
                }
                else if (!uint.TryParse(items[1], NumberStyles.HexNumber, null, out uiBitOffset))
                {
                    uiErrorCode = 17;
                }
            }
            // 0 means both offsets were parsed; otherwise 17.
            return uiErrorCode;
        }

        /// <summary>
        /// バックアップ値を復元先の値へ転送します。
        /// </summary>
        private uint DeviceTransBackupToRestore(Dictionary<string, DEVICE_TRANS_INFO> dicDeviceTranceInfo, DeviceTopBottomInfoTable deviceTopBottomInfoTable_Src, DeviceTopBottomInfoTable deviceTopBottomInfoTable_Dest)
        {
            uint uiErrorCode = 0;
            uint uiSrcTopOffset = 0;
            uint uiDestTopOffset = 0;
            List<uint> vecSrcLabelValue = new List<uint>();
            List<uint> vecDestLabelValue = new List<uint>();

            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            if (memoryOperation == null)
            {
                return 1;
            }

            LabelValueInfoList backupGlobalList;
            // The false side holds values loaded from the backup; the true side holds values read
            // from the controller in the current layout.
            memoryOperation.GetGlobelLabelValueInfo(false, out backupGlobalList);
            LabelValueInfoList backupLocalList;
            memoryOperation.GetLocalLabelValueInfo(false, out backupLocalList);
            LabelValueInfoList restoreGlobalList;
            memoryOperation.GetGlobelLabelValueInfo(true, out restoreGlobalList);
            LabelValueInfoList restoreLocalList;
            memoryOperation.GetLocalLabelValueInfo(true, out restoreLocalList);

            foreach (KeyValuePair<string, DEVICE_TRANS_INFO> info in dicDeviceTranceInfo)
            {
                int iSrcIndex;
                int iDestIndex;
                if (info.Value.bGlobal)
                {
                    // The global source and destination vectors are chosen by value kind alone. A
                    // missing kind on either side stops the whole transfer with error 1.
                    iSrcIndex = backupGlobalList.lisLabelValueInfo.FindIndex(target => target.LabelValueType == info.Value.kindBackup);
                    iDestIndex = restoreGlobalList.lisLabelValueInfo.FindIndex(target => target.LabelValueType == info.Value.kindRestore);
                    if (-1 == iSrcIndex || -1 == iDestIndex)
                    {
                        uiErrorCode = 1;
                        break;
                    }
                    // These are the stored objects' own lists, so changes made through
                    // vecDestLabelValue change the restore list directly.
                    vecSrcLabelValue = backupGlobalList.lisLabelValueInfo[iSrcIndex].vecLabelValue;
                    vecDestLabelValue = restoreGlobalList.lisLabelValueInfo[iDestIndex].vecLabelValue;

                    // Each vector starts at the top device of its kind, so the label offsets must
                    // be made relative to that top.
                    uiErrorCode = this.GetTopDeviceOffset_ForGlobal(info.Value.kindBackup, deviceTopBottomInfoTable_Src, ref uiSrcTopOffset);
                    if (uiErrorCode != 0)
                    {
                        break;
                    }
                    uiErrorCode = this.GetTopDeviceOffset_ForGlobal(info.Value.kindRestore, deviceTopBottomInfoTable_Dest, ref uiDestTopOffset);
                    if (uiErrorCode != 0)
                    {
                        break;
                    }
                }
                else
                {
                    // Local vectors are matched on both program number and kind, because each
                    // program has its own value block.
                    iSrcIndex = backupLocalList.lisLabelValueInfo.FindIndex(target => target.uiProgNo == info.Value.uiProgNoBackup && target.LabelValueType == info.Value.kindBackup);
                    iDestIndex = restoreLocalList.lisLabelValueInfo.FindIndex(target => target.uiProgNo == info.Value.uiProgNoRestore && target.LabelValueType == info.Value.kindRestore);
                    if (-1 == iSrcIndex || -1 == iDestIndex)
                    {
                        uiErrorCode = 1;
                        break;
                    }
                    vecSrcLabelValue = backupLocalList.lisLabelValueInfo[iSrcIndex].vecLabelValue;
                    vecDestLabelValue = restoreLocalList.lisLabelValueInfo[iDestIndex].vecLabelValue;

                    uiErrorCode = this.GetTopDeviceOffset_ForLocal(info.Value.kindBackup, info.Value.uiProgNoBackup, deviceTopBottomInfoTable_Src, ref uiSrcTopOffset);
                    if (uiErrorCode != 0)
                    {
                        break;
                    }
                    uiErrorCode = this.GetTopDeviceOffset_ForLocal(info.Value.kindRestore, info.Value.uiProgNoRestore, deviceTopBottomInfoTable_Dest, ref uiDestTopOffset);
                    if (uiErrorCode != 0)
                    {
                        break;
                    }
                }

                // Offsets are made relative to the first device of the same value kind (and
                // program, for locals), because each value vector starts at that top device. The
                // subtraction is unsigned, so the label must not lie before the top offset.
                uint uiSrcDev = info.Value.uiDevOffsetBackup - uiSrcTopOffset;
                // For example, a backup label at 0x25 with top 0x20 is word 5 of the source
                // vector.
                uint uiDestDev = info.Value.uiDevOffsetRestore - uiDestTopOffset;
                // The copy length is the label's bit size; DeviceTransMain splits it into whole
                // words and a remainder of bits.
                this.DeviceTransMain(uiSrcDev, info.Value.uiDevOffsetBitBackup, vecSrcLabelValue, uiDestDev, info.Value.uiDevOffsetBitRestore, ref vecDestLabelValue, info.Value.uiBitSendSize);
                if (info.Value.bGlobal)
                {
                    restoreGlobalList.lisLabelValueInfo[iDestIndex].vecLabelValue = vecDestLabelValue;
                }
                else
                {
                    restoreLocalList.lisLabelValueInfo[iDestIndex].vecLabelValue = vecDestLabelValue;
                }
            }

            // The updated destination lists are written back even when the loop stopped early on
            // an error; the caller acts on the returned code.
            memoryOperation.SetGlobelLabelValueInfo(true, restoreGlobalList);
            // The destination tables are what CallWriteLabelMemory_Main later sends.
            memoryOperation.SetLocalLabelValueInfo(true, restoreLocalList);
            return uiErrorCode;
        }

        /// <summary>
        /// グローバルラベルの先頭デバイスオフセットを取得します。
        /// </summary>
        private uint GetTopDeviceOffset_ForGlobal(LabelValueKind kind, DeviceTopBottomInfoTable deviceTopBottomInfoTable, ref uint uiTopDeviceOffset)
        {
            uint uiErrorCode = 0;
            uiTopDeviceOffset = 0;
            DEVICE_TOP_AND_BOTTOM_INFO info;
            // Kind 3 (retain globals) is stored in the latch dictionary, matching how
            // GetDeviceTopAndBottomInfo files it.
            if ((LabelValueKind)3 == kind)
            {
                if (deviceTopBottomInfoTable.dicDeviceTopBottomInfo_GlobalLatch.TryGetValue(kind, out info))
                {
                    uiTopDeviceOffset = info.uiTopDevOffset;
                }
                else
                {
                    // The kind has no range in this layout, so the transfer stops with 1.
                    uiErrorCode = 1;
                }
            }
            else if (deviceTopBottomInfoTable.dicDeviceTopBottomInfo_Global.TryGetValue(kind, out info))
            {
                uiTopDeviceOffset = info.uiTopDevOffset;
            }
            else
            {
                uiErrorCode = 1;
            }
            return uiErrorCode;
        }

        /// <summary>
        /// ローカルラベルの先頭デバイスオフセットを取得します。
        /// </summary>
        private uint GetTopDeviceOffset_ForLocal(LabelValueKind kind, uint uiProgNo, DeviceTopBottomInfoTable deviceTopBottomInfoTable, ref uint uiTopDeviceOffset)
        {
            uint uiErrorCode = 0;
            uiTopDeviceOffset = 0;
            DEVICE_TOP_AND_BOTTOM_INFO info;
            // Tuple keys compare by value, so a new tuple finds the entry stored under an equal
            // one.
            Tuple<uint, LabelValueKind> key = new Tuple<uint, LabelValueKind>(uiProgNo, kind);
            // Kind 6 (retain locals) lives in the local latch dictionary.
            if ((LabelValueKind)6 == kind)
            {
                if (deviceTopBottomInfoTable.dicDeviceTopBottomInfo_LocalLatch.TryGetValue(key, out info))
                {
                    uiTopDeviceOffset = info.uiTopDevOffset;
                }
                else
                {
                    uiErrorCode = 1;
                }
            }
            else if (deviceTopBottomInfoTable.dicDeviceTopBottomInfo_Local.TryGetValue(key, out info))
            {
                uiTopDeviceOffset = info.uiTopDevOffset;
            }
            else
            {
                uiErrorCode = 1;
            }
            return uiErrorCode;
        }

        /// <summary>
        /// デバイス値を転送します。
        /// </summary>
        private void DeviceTransMain(uint uiSrcDev, uint uiSrcBit, List<uint> vecSrcLabelValue, uint uiDestDev, uint uiDestBit, ref List<uint> vecDestLabelValue, uint uiBitSize)
        {
            // Whole 16-bit words are copied first and both word indexes advance past them; only
            // the leftover bits go through the bit-level copy. Example: 37 bits is 2 words plus 5
            // bits. A size of zero copies nothing.
            if (0 < uiBitSize)
            {
                uint uiWordSize = uiBitSize / 16;
                uint uiRestBitSize = uiBitSize % 16;
                if (uiWordSize != 0)
                {
                    // Word copies ignore the bit offsets, so a word-sized label is assumed to
                    // start on a word boundary in both source and destination.
                    this.DeviceTransWord(uiSrcDev, ref vecSrcLabelValue, uiDestDev, ref vecDestLabelValue, uiWordSize);
                    uiSrcDev += uiWordSize;
                    uiDestDev += uiWordSize;
                }
                if (uiRestBitSize != 0)
                {
                    this.DeviceTransBit(uiSrcDev, uiSrcBit, vecSrcLabelValue, uiDestDev, uiDestBit, ref vecDestLabelValue, uiRestBitSize);
                }
            }
        }

        /// <summary>
        /// ワード単位でデバイス値を転送します。
        /// </summary>
        private void DeviceTransWord(uint uiSrcDev, ref List<uint> vecSrcLabelValue, uint uiDestDev, ref List<uint> vecDestLabelValue, uint uiWordSize)
        {
            // Copies uiWordSize consecutive elements; both vectors must reach index dev + size -
            // 1.
            for (int i = 0; i < uiWordSize; i++)
            {
                vecDestLabelValue[(int)uiDestDev + i] = vecSrcLabelValue[(int)uiSrcDev + i];
            }
        }

        /// <summary>
        /// ビット単位でデバイス値を転送します。
        /// </summary>
        private void DeviceTransBit(uint uiSrcDev, uint uiSrcBit, List<uint> vecSrcLabelValue, uint uiDestDev, uint uiDestBit, ref List<uint> vecDestLabelValue, uint uiBitSize)
        {
            // Builds a source value that may straddle two words: with uiSrcBit 12 and 8 bits, the
            // next word is ORed in above bit 16 and the result shifted right by 12, so bits 12..19
            // of the pair land in bits 0..7.
            uint uiSrcValue = vecSrcLabelValue[(int)uiSrcDev];
            // With a bit offset of 0 the field starts at bit 0 of its word and no second word is
            // read.
            if (uiSrcBit != 0)
            {
                if (16 < uiSrcBit + uiBitSize)
                {
                    // The next word is read only when the field passes bit 16.
                    uiSrcValue |= vecSrcLabelValue[(int)uiSrcDev + 1] << 16;
                }
                uiSrcValue >>= (int)uiSrcBit;
            }

            // Mask of uiBitSize low bits; 5 bits gives 0xFFFF >> 11 = 0x1F. uiBitSize is always
            // 1..15 here because DeviceTransMain only passes the remainder of a division by 16.
            uint uiMask = 0xFFFFu >> (16 - (int)uiBitSize);
            // Source bits above the field are cleared.
            uiSrcValue &= uiMask;

            uint uiDestValue;
            if (uiDestBit != 0)
            {
                uiSrcValue <<= (int)uiDestBit;
                // The mask moves with the value so that it covers the destination field.
                uiMask <<= (int)uiDestBit;
                // When the shifted field passes bit 16 the destination is handled as a 32-bit pair
                // and split back into two 16-bit words, so bits outside the mask in both words are
                // kept.
                if (16 < uiDestBit + uiBitSize)
                {
                    // 2ワードにまたがる場合
                    uiDestValue = vecDestLabelValue[(int)uiDestDev];
                    uiDestValue |= vecDestLabelValue[(int)uiDestDev + 1] << 16;
                    uiDestValue &= ~uiMask;
                    uiDestValue |= uiSrcValue;
                    // For example, with destination bit 12 and 8 bits, the mask 0xFF << 12 =
                    // 0xFF000 covers bits 12 to 19. The low word keeps bits 0 to 11 and the high
                    // word keeps bits 4 to 15.
                    vecDestLabelValue[(int)uiDestDev] = 0xFFFFu & uiDestValue;
                    vecDestLabelValue[(int)uiDestDev + 1] = uiDestValue >> 16;
                    return;
                }
            }

            // Single-word case: clears only the masked bits, then ORs in the source so
            // neighbouring bits in the same word are preserved.
            uiDestValue = vecDestLabelValue[(int)uiDestDev];
            uiDestValue &= ~uiMask;
            uiDestValue |= uiSrcValue;
            // With destination bit 0, uiMask is still the unshifted low-bit mask.
            vecDestLabelValue[(int)uiDestDev] = uiDestValue;
        }

        /// <summary>
        /// ラベルメモリ書込みを実行します。
        /// </summary>
        private uint CallWriteLabelMemory_Main(bool bGlobal)
        {
            uint uiErrorCode = 0;
            // Same error-code mapping as CallReadLabelMemory_Main.
            uiErrorCode = this.m_MemoryOperationCtrl.WriteLabelMemory_Main(bGlobal);
            if (uiErrorCode != 0)
            {
                if (0x18020BD == uiErrorCode)
                {
                    uiErrorCode = 13;
                }
                else if (UserAuthenticattionLogonError == uiErrorCode)
                {
                    uiErrorCode = 2;
                }
            }
            return uiErrorCode;
        }

        /// <summary>
        /// CSVの1行からラベル情報を取得します。
        /// </summary>
        private bool GetLabelCsvInfo(string strCSVLine, ref LabelCsvInfo stLabelCsvInfo)
        {
            bool bResult = false;
            // The line is split on every comma, so a field that contains a comma gives the wrong
            // count and the line is invalid.
            string[] items = strCSVLine.Split(',');
            // A CSV line must have exactly six fields: name, device, data type, decimal bit size,
            // hex label class and decimal category. Anything else is treated as invalid data.
            if (6 == items.Length)
            {
                // The text fields are set before the numeric parsing, so a failed line may leave a
                // partly filled struct in the caller.
                stLabelCsvInfo.strLabelName = items[0];
                stLabelCsvInfo.strDeviceName = items[1];
                stLabelCsvInfo.strDataType = items[2];
                ushort usLabelClass;
                // For example "Lbl,GV:10,Word,16,12,0" gives size 16, class 0x12 and category 0.
                if (uint.TryParse(items[3], out stLabelCsvInfo.uiBitSize)
                    && ushort.TryParse(items[4], NumberStyles.HexNumber, null, out usLabelClass))
                {
                    stLabelCsvInfo.labelClass = (DEF_LABELCLASS_TAG)usLabelClass;
                    ushort usLabelCategory;
                    if (ushort.TryParse(items[5], out usLabelCategory))
                    {
                        stLabelCsvInfo.labelCategory = (DEF_LABELCATEGORY_TAG)usLabelCategory;
                        bResult = true;
                    }
                }
            }
            // True only when all six fields were present and the three numbers parsed.
            return bResult;
        }

        /// <summary>
        /// ラベル値種別を取得します。
        /// </summary>
        private LabelValueKind GetLabelValueKind(bool bGlobal, DEF_LABELCLASS_TAG ClassType, DEF_LABELCATEGORY_TAG Category)
        {
            // Kind 7 is the starting value and is replaced on every path. Globals map safety
            // category to 1, category 2 to 2, retain class to 3, and the rest to 0. Locals map
            // safety to 5, retain to 6, and the rest to 4. The kinds match the XML files checked
            // in IsExistLabelValueXML.
            LabelValueKind kind = (LabelValueKind)7;
            if (bGlobal)
            {
                if ((DEF_LABELCATEGORY_TAG)1 == Category)
                {
                    kind = (LabelValueKind)1;
                }
                else if ((DEF_LABELCATEGORY_TAG)2 == Category)
                {
                    kind = (LabelValueKind)2;
                }
                else if (this.IsRetainLabelClass(ClassType))
                {
                    kind = (LabelValueKind)3;
                }
                else
                {
                    kind = (LabelValueKind)0;
                }
            }
            else if ((DEF_LABELCATEGORY_TAG)1 == Category)
            {
                kind = (LabelValueKind)5;
            }
            else if (this.IsRetainLabelClass(ClassType))
            {
                kind = (LabelValueKind)6;
            }
            else
            {
                kind = (LabelValueKind)4;
            }
            // The same mapping is used when building ranges and when matching, so both sides agree
            // on kinds.
            return kind;
        }

        /// <summary>
        /// ラッチ(保持)ラベルのクラスか判定します。
        /// </summary>
        private bool IsRetainLabelClass(DEF_LABELCLASS_TAG ClassType)
        {
            // Four class values count as retain; every other value is non-retain.
            switch (ClassType)
            {
                case (DEF_LABELCLASS_TAG)0x12:
                case (DEF_LABELCLASS_TAG)0x32:
                case (DEF_LABELCLASS_TAG)0x52:
                case (DEF_LABELCLASS_TAG)0x62:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// ラベル名からプログラム番号を取得します。
        /// </summary>
        private bool GetProgramNo(string strLabelName, ref uint uiProgramNo)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterCpuProgramSetting programSetting = new EntityProvider().FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuProgramSetting) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterCpuProgramSetting;
            if (programSetting == null)
            {
                return false;
            }

            // The label name must contain '/'; the text before it is looked up as the program
            // name.
            string strProgramName = strLabelName.Substring(0, strLabelName.IndexOf("/"));
            // The program-setting element turns the name into its number; an unknown name returns
            // false.
            if (!programSetting.GetProgramNo(strProgramName, out uiProgramNo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ラベルの先頭・最終デバイス情報を更新します。
        /// </summary>
        private uint GetDeviceTopAndBottomInfo(LabelCsvInfo labelCsvInfo, ref DeviceTopBottomInfoTable deviceTopBottomInfoTable)
        {
            LabelValueKind kind;
            // Uses the same "GV:" test as GetDeviceTransInfoFromLabelCsvInfo, so both classify a
            // label alike.
            if (labelCsvInfo.strDeviceName.Contains("GV:"))
            {
                kind = this.GetLabelValueKind(true, labelCsvInfo.labelClass, labelCsvInfo.labelCategory);
                if ((LabelValueKind)3 == kind)
                {
                    this.GetDeviceTopAndBottomInfo_ForGlobal(labelCsvInfo, kind, ref deviceTopBottomInfoTable.dicDeviceTopBottomInfo_GlobalLatch);
                }
                else
                {
                    this.GetDeviceTopAndBottomInfo_ForGlobal(labelCsvInfo, kind, ref deviceTopBottomInfoTable.dicDeviceTopBottomInfo_Global);
                }
            }
            else
            {
                uint uiProgNo = 0;
                // A local label whose program cannot be resolved returns 1 and stops the CSV scan.
                if (!this.GetProgramNo(labelCsvInfo.strLabelName, ref uiProgNo))
                {
                    return 1;
                }
                kind = this.GetLabelValueKind(false, labelCsvInfo.labelClass, labelCsvInfo.labelCategory);
                if ((LabelValueKind)6 == kind)
                {
                    this.GetDeviceTopAndBottomInfo_ForLocal(labelCsvInfo, kind, uiProgNo, ref deviceTopBottomInfoTable.dicDeviceTopBottomInfo_LocalLatch);
                }
                else
                {
                    this.GetDeviceTopAndBottomInfo_ForLocal(labelCsvInfo, kind, uiProgNo, ref deviceTopBottomInfoTable.dicDeviceTopBottomInfo_Local);
                }
            }
            // Globals cannot fail here.
            return 0;
        }

        /// <summary>
        /// グローバルラベルの先頭・最終デバイス情報を更新します。
        /// </summary>
        private void GetDeviceTopAndBottomInfo_ForGlobal(LabelCsvInfo labelCsvInfo, LabelValueKind kind, ref Dictionary<LabelValueKind, DEVICE_TOP_AND_BOTTOM_INFO> dicDeviceTopBottomInfo)
        {
            DEVICE_TOP_AND_BOTTOM_INFO info;
            uint uiDevOffset = 0;
            uint uiBitOffset = 0;
            this.GetDeviceOffsetFromDeviceName(labelCsvInfo.strDeviceName, ref uiDevOffset, ref uiBitOffset);
            // The struct is copied out of the dictionary and must be stored back at the end for
            // the change to take effect.
            if (dicDeviceTopBottomInfo.TryGetValue(kind, out info))
            {
                // The top is lowered, or else the bottom is raised. A label that sets a new top
                // therefore never updates the bottom in the same call.
                if (info.uiTopDevOffset > uiDevOffset)
                {
                    info.strTopDeviceName = labelCsvInfo.strDeviceName;
                    info.uiTopDevOffset = uiDevOffset;
                }
                else if (info.uiBottomDevOffset < uiDevOffset)
                {
                    info.uiBottomDevOffset = uiDevOffset;
                    info.uiBottomBitSize = labelCsvInfo.uiBitSize;
                }
                // Written back even when nothing changed.
                dicDeviceTopBottomInfo[kind] = info;
            }
            else
            {
                // The first label of a kind sets both ends. For example, a first label at 0x10
                // with 16 bits gives top 0x10, bottom 0x10 and a read length of 1 word.
                info = new DEVICE_TOP_AND_BOTTOM_INFO();
                info.strTopDeviceName = labelCsvInfo.strDeviceName;
                info.uiTopDevOffset = uiDevOffset;
                info.uiBottomDevOffset = uiDevOffset;
                info.uiBottomBitSize = labelCsvInfo.uiBitSize;
                dicDeviceTopBottomInfo.Add(kind, info);
            }
        }

        /// <summary>
        /// ローカルラベルの先頭・最終デバイス情報を更新します。
        /// </summary>
        private void GetDeviceTopAndBottomInfo_ForLocal(LabelCsvInfo labelCsvInfo, LabelValueKind kind, uint uiProgNo, ref Dictionary<Tuple<uint, LabelValueKind>, DEVICE_TOP_AND_BOTTOM_INFO> dicDeviceTopBottomInfo)
        {
            DEVICE_TOP_AND_BOTTOM_INFO info;
            uint uiDevOffset = 0;
            uint uiBitOffset = 0;
            this.GetDeviceOffsetFromDeviceName(labelCsvInfo.strDeviceName, ref uiDevOffset, ref uiBitOffset);
            Tuple<uint, LabelValueKind> key = new Tuple<uint, LabelValueKind>(uiProgNo, kind);
            if (dicDeviceTopBottomInfo.TryGetValue(key, out info))
            {
                if (info.uiTopDevOffset > uiDevOffset)
                {
                    info.strTopDeviceName = labelCsvInfo.strDeviceName;
                    info.uiTopDevOffset = uiDevOffset;
                }
                else if (info.uiBottomDevOffset < uiDevOffset)
                {
                    info.uiBottomDevOffset = uiDevOffset;
                    info.uiBottomBitSize = labelCsvInfo.uiBitSize;
                }
                // Stored back because the struct was copied out of the dictionary.
                dicDeviceTopBottomInfo[key] = info;
            }
            else
            {
                info = new DEVICE_TOP_AND_BOTTOM_INFO();
                info.strTopDeviceName = labelCsvInfo.strDeviceName;
                info.uiTopDevOffset = uiDevOffset;
                info.uiBottomDevOffset = uiDevOffset;
                info.uiBottomBitSize = labelCsvInfo.uiBitSize;
                dicDeviceTopBottomInfo.Add(key, info);
            }
        }

        /// <summary>
        /// ラベルXMLを出力して解析します。
        /// </summary>
        private uint ExportAndAnalyzeLabelXml(ShareDialog.ShareStandardProgressAdapter progressDialog, ref LabelXmlInfo stLabelXmlInfo)
        {
            uint uiErrorCode = 0;
            // The info structure is passed by ref, so analysis sees what the export produced.
            uiErrorCode = this.ExportLabelXml_Main(progressDialog, ref stLabelXmlInfo);
            if (uiErrorCode == 0)
            {
                // Analysis runs only after a successful export, with the same info structure.
                uiErrorCode = this.AnalyzeLabelXml_Main(progressDialog, ref stLabelXmlInfo);
            }
            return uiErrorCode;
        }

        /// <summary>
        /// ラベルXMLを出力します。
        /// </summary>
        private uint ExportLabelXml_Main(ShareDialog.ShareStandardProgressAdapter progressDialog, ref LabelXmlInfo stLabelXmlInfo)
        {
            uint uiErrorCode = 0;
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            if (memoryOperation == null)
            {
                return 1;
            }
            // Cleared before and after, so the element holds this call's info only while the
            // sub-step runs.
            memoryOperation.ClearLabelXmlInfoData();
            memoryOperation.SetLabelXmlInfoData(ref stLabelXmlInfo);
            uiErrorCode = this.ExportLabelXml_Sub(progressDialog);
            if (uiErrorCode == 0)
            {
                // The updated info, with label count and status, is read back from the element.
                memoryOperation.GetLabelXmlInfoData(out stLabelXmlInfo);
                if (stLabelXmlInfo == null)
                {
                    return 1;
                }
                // A success from the sub-step can still fail here through the status stored in the
                // info.
                uiErrorCode = this.ConvertErrCode_ForBackupRestore(stLabelXmlInfo.wErrCode);
            }
            memoryOperation.ClearLabelXmlInfoData();
            return uiErrorCode;
        }

        /// <summary>
        /// ラベルXMLを解析します。
        /// </summary>
        private uint AnalyzeLabelXml_Main(ShareDialog.ShareStandardProgressAdapter progressDialog, ref LabelXmlInfo stLabelXmlInfo)
        {
            uint uiErrorCode = 0;
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            if (memoryOperation == null)
            {
                return 1;
            }
            memoryOperation.ClearLabelXmlInfoData();
            memoryOperation.SetLabelXmlInfoData(ref stLabelXmlInfo);
            // Same set, run and read-back pattern as the export.
            uiErrorCode = this.AnalyzeLabelXml_Sub(progressDialog);
            if (uiErrorCode == 0)
            {
                memoryOperation.GetLabelXmlInfoData(out stLabelXmlInfo);
                if (stLabelXmlInfo == null)
                {
                    return 1;
                }
                uiErrorCode = this.ConvertErrCode_ForBackupRestore(stLabelXmlInfo.wErrCode);
            }
            memoryOperation.ClearLabelXmlInfoData();
            return uiErrorCode;
        }

        /// <summary>
        /// ラベル値XMLを出力します。
        /// </summary>
        private uint ExportLabelValueXml_Main()
        {
            uint uiErrorCode = 0;
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            if (memoryOperation == null)
            {
                return 1;
            }
            uiErrorCode = this.ExportLabelValueXml_Sub();
            if (uiErrorCode == 0)
            {
                uint uiStatus = 0;
                // true reads the status of the table filled by controller reads.
                memoryOperation.GetLabelValueInfoStatus(true, out uiStatus);
                uiErrorCode = this.ConvertErrCode_ForBackupRestore(uiStatus);
            }
            return uiErrorCode;
        }

        /// <summary>
        /// ラベル値XMLを読み込みます。
        /// </summary>
        private uint ImportLabelValueXml_Main()
        {
            uint uiErrorCode = 0;
            IOnlineOperationMemoryOperation memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            if (memoryOperation == null)
            {
                return 1;
            }
            uiErrorCode = this.ImportLabelValueXml_Sub();
            if (uiErrorCode == 0)
            {
                uint uiStatus = 0;
                // false reads the status of the table loaded from the backup.
                memoryOperation.GetLabelValueInfoStatus(false, out uiStatus);
                uiErrorCode = this.ConvertErrCode_ForBackupRestore(uiStatus);
            }
            return uiErrorCode;
        }

        /// <summary>
        /// 進捗ダイアログを表示します。
        /// </summary>
        private ShareDialog.ShareStandardProgressAdapter InitializeProgressAdapter(string strProcessName, Form owner)
        {
            ShareDialog.ShareStandardProgressAdapter progressDialog = new ShareDialog.ShareStandardProgressAdapter(owner);
            progressDialog.Minimum = 0;
            progressDialog.Maximum = 100;
            progressDialog.Value = 0;
            progressDialog.Title = this.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            progressDialog.ProcessName = strProcessName;
            // Show(false) comes before the remaining settings, so Enable and the Cancel options
            // are applied to the visible dialog.
            progressDialog.Show(false);
            progressDialog.Enable = true;
            progressDialog.CancelButtonVisible = true;
            progressDialog.SystemMenuVisible = false;
            progressDialog.CancelButtonEnable = true;
            return progressDialog;
        }

        /// <summary>
        /// 進捗ダイアログを閉じます。
        /// </summary>
        private void CloseProgressAdapter(ShareDialog.ShareStandardProgressAdapter progressDialog)
        {
            // Disabled before closing, the reverse order of setup.
            progressDialog.Enable = false;
            progressDialog.Close();
        }

        /// <summary>
        /// 進捗ダイアログに表示する処理名を取得します。
        /// </summary>
        private string GetProcessNameForBackupRestore(bool bBackup, int iProcessIndex)
        {
            GXW3StringID id;
            int iProcessTotal;
            if (bBackup)
            {
                // Backup has seven steps and restore six; step 2 uses the same text in both.
                iProcessTotal = 7;
                switch (iProcessIndex)
                {
                    case 1:
                        id = (GXW3StringID)2040052;
                        break;
                    case 2:
                        id = (GXW3StringID)2040053;
                        break;
                    case 3:
                        id = (GXW3StringID)2040054;
                        break;
                    case 4:
                        id = (GXW3StringID)2040055;
                        break;
                    case 5:
                        id = (GXW3StringID)2040056;
                        break;
                    case 6:
                        id = (GXW3StringID)2040057;
                        break;
                    case 7:
                        id = (GXW3StringID)2040058;
                        break;
                    default:
                        // An unknown step index gives an empty name.
                        return string.Empty;
                }
            }
            else
            {
                iProcessTotal = 6;
                switch (iProcessIndex)
                {
                    case 1:
                        id = (GXW3StringID)2040059;
                        break;
                    case 2:
                        id = (GXW3StringID)2040053;
                        break;
                    case 3:
                        id = (GXW3StringID)2040060;
                        break;
                    case 4:
                        id = (GXW3StringID)2040061;
                        break;
                    case 5:
                        id = (GXW3StringID)2040062;
                        break;
                    case 6:
                        id = (GXW3StringID)2040063;
                        break;
                    default:
                        return string.Empty;
                }
            }
            // The chosen string is formatted with the step number and the total, for example step
            // 3 of 7 for a backup.
            return string.Format(this.GetString(id), iProcessIndex, iProcessTotal);
        }

        /// <summary>
        /// エラーコードをバックアップ/復元用に変換します。
        /// </summary>
        private uint ConvertErrCode_ForBackupRestore(uint uiErrorCodeSrc)
        {
            uint uiErrorCode;
            // Maps status codes from the label XML and value steps onto dialog error codes. 0xFFFF
            // and any unknown value become 1 (general exception).
            switch (uiErrorCodeSrc)
            {
                case 0:
                    uiErrorCode = 0;
                    break;
                case 0xFFFF:
                    uiErrorCode = 1;
                    break;
                case 2:
                    // For example status 2 becomes 5, the same code as an over-long folder path.
                    uiErrorCode = 5;
                    break;
                case 3:
                    uiErrorCode = 8;
                    break;
                case 1:
                    uiErrorCode = 9;
                    break;
                case 4:
                    uiErrorCode = 17;
                    break;
                case 5:
                    uiErrorCode = 10;
                    break;
                case 6:
                    uiErrorCode = 16;
                    break;
                default:
                    uiErrorCode = 1;
                    break;
            }
            return uiErrorCode;
        }

        /// <summary>
        /// バックアップ/復元のエラーメッセージを表示します。
        /// </summary>
        private void ShowErrorMsg_ForBackupRestore(uint uiErrorCode, bool bBackup)
        {
            // Code 3 and the default case leave this empty, so no extra message box appears.
            string strMessage = string.Empty;
            switch (uiErrorCode)
            {
                case 1:
                    strMessage = this.GetString((GXW3StringID)StringID.IDS_COMMON_MSG_EXCEPTION);
                    break;
                case 2:
                    // The cancel message differs for backup and restore.
                    if (bBackup)
                    {
                        strMessage = this.GetString((GXW3StringID)3000020);
                    }
                    else
                    {
                        strMessage = this.GetString((GXW3StringID)3000021);
                    }
                    break;
                // Code 3 shows no message here; the CPU check or monitor step that set it is
                // expected to have reported already.
                case 3:
                    break;
                case 4:
                    strMessage = this.GetString((GXW3StringID)3000022);
                    break;
                case 5:
                    strMessage = this.GetString((GXW3StringID)3000029);
                    break;
                case 6:
                    strMessage = this.GetString((GXW3StringID)3000023);
                    break;
                case 7:
                    strMessage = this.GetString((GXW3StringID)3000035);
                    break;
                case 8:
                    strMessage = this.GetString((GXW3StringID)3000027);
                    break;
                case 9:
                    strMessage = this.GetString((GXW3StringID)3000024);
                    break;
                case 10:
                    strMessage = this.GetString((GXW3StringID)3000039);
                    break;
                case 11:
                    if (bBackup)
                    {
                        strMessage = this.GetString((GXW3StringID)3000025);
                    }
                    else
                    {
                        strMessage = this.GetString((GXW3StringID)3000026);
                    }
                    break;
                case 12:
                    if (bBackup)
                    {
                        strMessage = this.GetString((GXW3StringID)3000028);
                    }
                    else
                    {
                        strMessage = this.GetString((GXW3StringID)3000037);
                    }
                    break;
                case 13:
                    // 13 comes from CallReadLabelMemory_Main or CallWriteLabelMemory_Main; the
                    // message depends on both the direction and whether the project is a safety
                    // project.
                    bool bSafetyProject = this.IsSafetyProject();
                    if (bBackup)
                    {
                        if (bSafetyProject)
                        {
                            strMessage = this.GetString((GXW3StringID)3000032);
                        }
                        else
                        {
                            strMessage = this.GetString((GXW3StringID)3000030);
                        }
                    }
                    else
                    {
                        if (bSafetyProject)
                        {
                            strMessage = this.GetString((GXW3StringID)3000033);
                        }
                        else
                        {
                            strMessage = this.GetString((GXW3StringID)3000031);
                        }
                    }
                    break;
                case 14:
                    strMessage = this.GetString((GXW3StringID)3000036);
                    break;
                case 15:
                    strMessage = this.GetString((GXW3StringID)3000038);
                    break;
                case 16:
                    strMessage = this.GetString((GXW3StringID)3000040);
                    break;
                case 17:
                    strMessage = this.GetString((GXW3StringID)3000041);
                    break;
                // Any code outside 1..17 is treated as a raw controller error and passed to the
                // controller's own message display.
                default:
                    // The controller shows its own message, and no second box follows.
                    this.m_MemoryOperationCtrl.ShowNaviErrorMessage(uiErrorCode);
                    break;
            }

            if (string.Empty != strMessage)
            {
                this.ShowMessage(strMessage);
            }
        }

        /// <summary>
        /// ファイルを削除します。
        /// </summary>
        public bool FileDelete(string strFilePath)
        {
            bool bResult = true;
            try
            {
                FileInfo fileInfo = new FileInfo(strFilePath);
                // A missing file counts as deleted and returns true.
                if (fileInfo.Exists)
                {
                    // The read-only attribute is cleared, and an exclusive open is tried, before
                    // deleting. A file that is in use makes the method return false instead of
                    // throwing.
                    if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        // Setting Normal clears every other attribute as well.
                        fileInfo.Attributes = FileAttributes.Normal;
                    }
                    try
                    {
                        // 使用中でないか確認
                        using (new FileStream(strFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        {
                        }
                        // Deleted only after the exclusive open and close succeeded.
                        fileInfo.Delete();
                    }
                    catch
                    {
                        bResult = false;
                    }
                }
            }
            catch
            {
                // Errors from the path or the attributes also return false instead of throwing.
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// フォルダを削除します。
        /// </summary>
        public bool FolderDelete(string strFolderPath)
        {
            bool bResult = true;
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(strFolderPath);
                // A missing folder returns true.
                if (dirInfo.Exists)
                {
                    // Every file in the tree is checked first, so a locked file fails before
                    // anything has been deleted and no tree is left half-removed.
                    bResult = this.RemoveReadonlyAttribute(dirInfo);
                    if (bResult)
                    {
                        try
                        {
                            // The recursive delete runs only after every file in the tree passed
                            // the exclusive-open check.
                            dirInfo.Delete(true);
                        }
                        catch
                        {
                            bResult = false;
                        }
                    }
                }
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// フォルダ配下の読み取り専用属性を解除し、使用中でないか確認します。
        /// </summary>
        private bool RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            bool bResult = true;
            try
            {
                // The folder's own read-only attribute is cleared before its files are checked.
                if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    dirInfo.Attributes = FileAttributes.Normal;
                }

                foreach (FileInfo fileInfo in dirInfo.GetFiles())
                {
                    if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        fileInfo.Attributes = FileAttributes.Normal;
                    }
                    string strFilePath = fileInfo.DirectoryName + "\\" + fileInfo.Name;
                    try
                    {
                        // The exclusive open with FileShare.None fails when another process has
                        // the file open.
                        using (new FileStream(strFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        {
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }

                // Subfolders are checked depth first, after the files of this folder.
                foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories())
                {
                    bResult = this.RemoveReadonlyAttribute(subDirInfo);
                    if (!bResult)
                    {
                        return bResult;
                    }
                }
            }
            catch
            {
                // Errors while listing or setting attributes return false.
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// プロジェクトを取得します。
        /// </summary>
        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject GetProject()
        {
            // A new provider is created per call and not disposed here.
            Mileria.GXW3.Entity.Managed.Framework.IRoot root = new EntityProvider().FindRoot("Project");
            if (root == null)
            {
                return null;
            }
            // A root element of another type also gives null through the as cast.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject project = ((Mileria.GXW3.Entity.Managed.Framework.IElement)root).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
            if (project == null)
            {
                return null;
            }
            return project;
        }

        /// <summary>
        /// 安全プロジェクトか判定します。
        /// </summary>
        public bool IsSafetyProject()
        {
            bool bSafety = false;
            // No project counts as not a safety project.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject project = this.GetProject();
            if (project == null)
            {
                return false;
            }
            // Tests the Safety flag with a bitwise AND, so other mode flags may also be set.
            if ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety & project.ProjectMode) ==
                (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety))
            {
                bSafety = true;
            }
            return bSafety;
        }

        /// <summary>
        /// PLCのRUN状態を取得します。
        /// </summary>
        public uint GetPlcRunStatus(ref int iRunstatus)
        {
            uint uiErrorCode = 0;
            // Unlike CheckCpuTypeAndStatus_ForBackupRestore, a type mismatch returns 2 here, and a
            // status error shows its message at once.
            if (!this.m_MemoryOperationCtrl.CheckCPUType(true))
            {
                uiErrorCode = 2;
            }
            else
            {
                int iErrorCode = 0;
                if (this.m_MemoryOperationCtrl.GetPlcRunStatus(ref iRunstatus, ref iErrorCode) != 0)
                {
                    uiErrorCode = (uint)iErrorCode;
                    this.m_MemoryOperationCtrl.ShowNaviErrorMessage(uiErrorCode);
                }
            }
            // 0 means the status was read; iRunstatus then holds it.
            return uiErrorCode;
        }

        #endregion

        #region ラベル代入定数

        /// <summary>
        /// Holds the top device name and offset, plus the offset and bit size of the furthest
        /// label, for one value kind. It is used to size reads and to rebase offsets.
        /// </summary>
        public struct DEVICE_TOP_AND_BOTTOM_INFO
        {
            public string strTopDeviceName;         // 先頭デバイス名文字列
            public uint uiTopDevOffset;             // 先頭デバイスのオフセット
            public uint uiBottomDevOffset;          // 最終デバイスのオフセット
            public uint uiBottomBitSize;            // 最終デバイスのビット数(ビットデバイスの場合)
        }

        /// <summary>
        /// Records where one matched label sits in the backup layout and in the restore layout, and
        /// how many bits to copy.
        /// </summary>
        public struct DEVICE_TRANS_INFO
        {
            public bool bGlobal;                                // グローバルラベルかどうか
            public uint uiProgNoBackup;                         // バックアップのプログラム番号
            public uint uiProgNoRestore;                        // 復元のプログラム番号
            public LabelValueKind kindBackup;                   // バックアップのラベル値種別
            public LabelValueKind kindRestore;                  // 復元のラベル値種別
            public uint uiDevOffsetBackup;                      // バックアップのデバイス配置アドレス
            public uint uiDevOffsetBitBackup;                   // バックアップのビットオフセット(ビットデバイスの場合)
            public uint uiDevOffsetRestore;                     // 復元のデバイス配置アドレス
            public uint uiDevOffsetBitRestore;                  // 復元のビットオフセット(ビットデバイスの場合)
            public uint uiBitSendSize;							// データ長
        }

        /// <summary>
        /// The search result: bExist is true with deviceTransInfo filled when a match is found;
        /// strLabelName keeps the original name for the log.
        /// </summary>
        public struct LABEL_SEARCH_ANS
        {
            public uint uiErrorCode;                            // エラーコード
            public bool bExist;                                 // 該当値が復元用データ格納XML内にあるかどうか
            public string strLabelName;                         // ラベル名
            public DEVICE_TRANS_INFO deviceTransInfo;           // デバイス変換情報
        }

        /// <summary>
        /// One parsed line of a label CSV; see GetLabelCsvInfo for the order of the fields.
        /// </summary>
        public struct LabelCsvInfo
        {
            public string strLabelName;         // ラベル名
            public string strDeviceName;        // デバイス名
            public string strDataType;          // データ型(ビット、ワード)
            public uint uiBitSize;              // ビット長
            public DEF_LABELCLASS_TAG labelClass;         // ラベルクラス
            public DEF_LABELCATEGORY_TAG labelCategory;   // ラベルカテゴリー
        }

        #endregion

        // NAVIBUG#12437ここから
        private const uint DispDialog = 0;
        /// <summary>
        /// Four range tables: global by kind, global retain by kind, local by (program, kind) and
        /// local retain by (program, kind).
        /// </summary>
        public class DeviceTopBottomInfoTable
        {
            public Dictionary<LabelValueKind, DEVICE_TOP_AND_BOTTOM_INFO> dicDeviceTopBottomInfo_Global    = new Dictionary<LabelValueKind, DEVICE_TOP_AND_BOTTOM_INFO>();
            public Dictionary<LabelValueKind, DEVICE_TOP_AND_BOTTOM_INFO> dicDeviceTopBottomInfo_GlobalLatch = new Dictionary<LabelValueKind, DEVICE_TOP_AND_BOTTOM_INFO>();
            public Dictionary<System.Tuple<uint, LabelValueKind>, DEVICE_TOP_AND_BOTTOM_INFO> dicDeviceTopBottomInfo_Local    = new Dictionary<System.Tuple<uint, LabelValueKind>, DEVICE_TOP_AND_BOTTOM_INFO>();
            public Dictionary<System.Tuple<uint, LabelValueKind>, DEVICE_TOP_AND_BOTTOM_INFO> dicDeviceTopBottomInfo_LocalLatch = new Dictionary<System.Tuple<uint, LabelValueKind>, DEVICE_TOP_AND_BOTTOM_INFO>();
        }
        
        private enum RETURN_CODE
        {
            RET_CODE_SUCCESS    = 0,
            RET_CODE_ERROR      = 1,
        }
        // NAVIBUG#12437ここまで

        // NAVIBUG#13779ここから
        private const string ProhibitedCharacters_For_LabelName = "[-";         // ラベル名では禁則文字
        /// <summary>
        /// The substitution removes "[-" from label names before sorting and searching, and both
        /// backup and restore names get it.
        /// </summary>
        private const string AlternateCharacters_For_LabelName  = "[M";         // ラベル名では「[-」禁則文字の代替文字
        /// <summary>
        /// Mapped to 2 in CallReadLabelMemory_Main and CallWriteLabelMemory_Main, which shows the
        /// cancel message.
        /// </summary>
        private const uint UserAuthenticattionLogonError = 0x10A4300;           // Stop→Run時のユーザ認証中エラー
        // NAVIBUG#13779ここまで

        private class MemoryDetailDlgDataSort : IComparer<DetailDlg.MemoryDetailDlgData>
        {
            int IComparer<DetailDlg.MemoryDetailDlgData>.Compare(DetailDlg.MemoryDetailDlgData x, DetailDlg.MemoryDetailDlgData y)
            {
                int rettmp;
                // For example, folder types 2 and 5 give -3, so x comes first.
                rettmp = x.folderType - y.folderType;
                if (0 != rettmp)
                {
                    return rettmp;
                }
                // Within one folder, rows group by data type, which the merge loop uses to add
                // subheadings.
                rettmp = x.dataType - y.dataType;
                if (0 != rettmp)
                {
                    return rettmp;
                }

                // NAVIBUG#14127
                if ((14 == x.dataType)&&(14 == y.dataType))
                {
                    // User-data rows (type 14) sort deeper indents first within the same type.
                    rettmp = y.indentLevel - x.indentLevel; ;
                    if (0 != rettmp)
                    {
                        return rettmp;
                    }
                }

                // Ties fall back to ordinal-by-culture name comparison; an item with a null name
                // would throw.
                return x.itemName.CompareTo(y.itemName);
            }
        }


	}
}
