using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using EntityFw = Mileria.GXW3.Entity.Managed.Framework;
using OnlineDlg = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg;
using DialogID = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using System;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Grid rows stay aligned with the device order DeviceSort produces. ChangeDispByMode,
    /// DispGridData and CheckInputDataChange all address rows by fixed index, so adding, removing
    /// or reordering a name in the DeviceSort tables means updating those three methods together,
    /// or the wrong rows get locked or skipped.
    /// </summary>
    public class DevMemDetailSetting : Form
    {
        /// <summary>
        /// 共通コントロール
        /// </summary>
        public PLCDataOperationCommonCtrl m_pcReadWriteCtrl;

        /// <summary>
        /// Working list recreated by every RefreshDispGrid. The DispDevice* builders append to it,
        /// DeviceSort reorders it by symbol, and DispData turns each entry into a grid row. It is
        /// not read again after the rows exist; from then on the grid cells are the state that
        /// GetFormData reads.
        /// </summary>
        private List<DevMemItemData> DevMemItemList;
        /// <summary>
        /// Grid column positions in designer order: 0 is the check box, 1 the localized name
        /// (Column_Name), 2 the bare device symbol such as "D" or "SA\D" (Column_DevKind), 3 the
        /// radix text "10", "8" or "16" (Column_DevNo), 4 the point count, 5 the start number and 6
        /// the end number. MaxCount is one past the last column.
        /// </summary>
        private enum ColumnIndex
        {
            Cheked = 0,
            DevName,
            DevCode,
            Type,
            Point,
            DevRangeTop,
            DevRangeEnd,
            MaxCount,
        }

        /// <summary>
        /// Range of one device as parsed from parameter bytes. DevCode is the low code byte that
        /// DispDeviceData matches on, Point the number of points, Top the first device number, and
        /// End the inclusive last number. The parsers set End to Top + Point - 1, so Top 0 with
        /// 4096 points gives End 4095.
        /// </summary>
        public struct stDevRange
        {
            public stDevRange(byte ucDevCode, ulong ulPoint, ulong ulTop, ulong ulEnd)
            {
                DevCode = ucDevCode;
                Point = ulPoint;
                Top = ulTop;
                End = ulEnd;
            }
            public byte DevCode;
            public ulong Point;
            public ulong Top;
            public ulong End;
        }

        /// <summary>
        /// One row before display: check state, bare symbol, radix type from the device analyzer,
        /// and range. DispGridData turns it into cells, DispDeviceData and the Z and RD builders
        /// create it from parameter bytes, and RestoreDispData creates it from stored entity items.
        /// </summary>
        public struct DevMemItemData
        {
            public DevMemItemData(
                bool bCheked,
                string szDevName,
                bool bIsLocal,
                RadixType RtType,
                stDevRange DevRangeVal)
            {
                Cheked = bCheked;
                DevName = szDevName;
                IsLocal = bIsLocal;
                Type = RtType;
                DevRange = DevRangeVal;
            }
            public bool Cheked;
            public string DevName;
            public bool IsLocal;
            public RadixType Type;
            public stDevRange DevRange;
        }

        /// <summary>
        /// Start mode passed to Initialize and compared with the Mode values. It decides the entity
        /// name suffix, which rows are locked, which OK checks run, and whether RefreshDispGrid may
        /// read live controller data.
        /// </summary>
        private int m_nMode;
        /// <summary>
        /// Becomes true when OK passes validation, or when RestoreDispData loads a record whose
        /// flag is set. GetFormData stores it with every save, and RestoreDispData refuses records
        /// where it is false, so an unconfirmed record never replaces the parameter defaults.
        /// </summary>
        private bool m_bUserConfirmed;
        /// <summary>
        /// Data name the dialog opened with; OK updates it just before saving. In the device-data
        /// modes CheckInputDataChange treats a text-box name that differs from it as a change
        /// without reading the store.
        /// </summary>
        private string m_szDevMenName;

        /// <summary>
        /// Pixels added to the grid font height when DispGridData sets each row's height.
        /// </summary>
        private const int m_iRowStringMargin = 7;
        /// <summary>
        /// Character limit enforced by m_Grid_CheckMaxLength. Once the editor text reaches this
        /// length, further digits and hex letters are swallowed.
        /// </summary>
        private const int m_DeviceInputMaxLength = 10;

        // サポート情報の問合せID
        private const ulong HWInfoSupportCategory = 1;
        /// <summary>
        /// Query IDs passed with category 1 to GetSupportInfo. Many methods re-read the
        /// basic-system result, and it selects between the two device tables, two grid layouts and
        /// two label sets throughout the dialog.
        /// </summary>
        private const ulong HWInfoBasicSystem = 26300;
        /// <summary>
        /// When reported together with basic-system support, Initialize hides the buffer check box,
        /// label and text box in non-monitor modes.
        /// </summary>
        private const ulong HWInfoBufferMemory = 26316;
        /// <summary>
        /// Queried through m_pcReadWriteCtrl in Initialize. When supported outside Monitor mode,
        /// global scope is forced and the local radio disabled.
        /// </summary>
        private const ulong HWInfoDeviceLocalMode = 26306;
        /// <summary>
        /// When supported, GetDeviceRangeFromParameter clears the even bytes from 8 to 18 of the Z
        /// list before DispDeviceDataZ reads its counts.
        /// </summary>
        private const ulong HWInfoDeviceZMode = 26309;
        /// <summary>
        /// When supported, the link-device check box, label and text box stay hidden in non-monitor
        /// modes.
        /// </summary>
        private const ulong HWInfoLinkDeviceUnreadable = 26311;

        // デバイス種類(ビット)
        private const short DeviceKindBit = 1;

        // 進数表記
        private const string Radix16 = "16";
        /// <summary>
        /// Radix texts stored in the Type column by DispGridData and compared everywhere to choose
        /// how start and end text is parsed and formatted. GetFormData also parses them as the
        /// integers 16, 8 and 10 for lNumScale, so they must remain plain numbers.
        /// </summary>
        private const string Radix8 = "8";
        private const string Radix10 = "10";

        /// <summary>
        /// The bounds 0 to 0xFF and 0x3E0 to 0x3E1 equal the ranges CheckBuffMemory accepts for
        /// support value 2, which in decimal are 0 to 255 and 992 to 993.
        /// </summary>
        private enum RHeadUnitNoRange
        {
            Minimum = 0x00000000,
            Maximum = 0x000000FF,
            IOMinimum = 0x000003E0,
            IOMaximum = 0x000003E1,
        }
        /// <summary>
        /// The bounds 1 to 0x10 equal the range CheckBuffMemory accepts when the support value
        /// passed in is 1.
        /// </summary>
        private enum InteliUnitNoRange
        {
            Minimum = 0x0001,
            Maximum = 0x0010,
        }

        /// <summary>
        /// Outcome of the OK checks. Success lets the dialog save, Noset means no row is checked,
        /// BufNull and LinkNull mean an empty text box, and BufOver and LinkOver mean an
        /// out-of-range number. ShowErrorMsg maps each value to a message.
        /// </summary>
        private enum RetrunValue
        {
            Success,
            Noset,
            BufOver,
            LinkOver,
            BufNull,
            LinkNull,
            MaxCount,
        }
        // XY表記の操作変数
        private const string strX = "X";
        /// <summary>
        /// Symbols of the plain and safety input and output rows. In Monitor mode DispDeviceData
        /// leaves them unchecked. Outside simulation, SetEntityData keeps their stored selection,
        /// so this dialog cannot change them there.
        /// </summary>
        private const string strY = "Y";
        private const string strSAX = "SA\\X";
        private const string strSAY = "SA\\Y";
        /// <summary>
        /// Set in Initialize from bit 0 of the fifth word of WorkDeviceNo99, but only when
        /// basic-system support is not reported. When it stays false in that configuration,
        /// DispGridData hides the S row.
        /// </summary>
        private bool sfcSupport = false;
        /// <summary>
        /// Set by FormClosing when the user answers No. button_Cancel_Click reads and clears it to
        /// skip disposing a form that is still open.
        /// </summary>
        private bool closeCancel = false;

        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DevMemDetailSetting()
        {
            // Only builds the designer controls. The dialog has no data, captions or common
            // control until Initialize runs.
            InitializeComponent();
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        public bool Initialize(
            PLCDataOperationCommonCtrl cReadWriteCtrl,    // 共通コントロール
            int nMode,                                    // 起動モード
            string szDevMenName,                          // デバイスメモリ名
            bool bLocal)                                  // ローカル指定
        {
            // The order below matters. Captions and visibility come first, then InitDispGridList
            // builds the grid and overlays stored data, then the scope radio may be set (its
            // handlers rebuild the grid), and last SaveData writes the shown state as the
            // baseline. The method always returns true.
            m_pcReadWriteCtrl = cReadWriteCtrl;    //共通モジュール
            m_pcReadWriteCtrl.ChangeFontInControl(this);
            // Every caption and hint below comes from this string table, so the whole
            // initialization runs inside the using and the table is disposed at the end.
            using (StringTable cStrTbl = StringTable.CreateStringTable(this))
            {

                // ダイアログ上の文字設定
                this.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_SETTHING_TITLE);
                label_DeviceDataName.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEV_NAME);
                groupBox_DeviceChoice.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEV_GROUP);
                checkBox_DevMem.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_ALL_CHK);
                groupBox_Input.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_INPUT_GROUPNAME);
                radBtn_PointTop.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_START_END);
                radBtn_TopLast.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_START_POINT);
                button_Default.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEFAULT_BTN);

                // The check-box column is left without a header text.
                Column_Check.HeaderText = "";
                Column_Name.HeaderText = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_NAME);
                Column_DevKind.HeaderText = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_TYPE);
                Column_DevNo.HeaderText = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_NO);
                Column_DevPoint.HeaderText = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_POINT);
                Column_DevTop.HeaderText = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_TOP);
                Column_DevEnd.HeaderText = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_END);

                checkBox_Link.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_LNK_DEV_CHNAGE);
                label_Maime.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_LNK_DEV);
                checkBox_Bufmem.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_USE_BUFFER);
                label_BufDevice.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_BASIC_MODE_USE_BUFFER);
                button_Cancel.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_COMMON_BTN_CANCEL);
                button_OK.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_COMMON_BTN_OK);

                radBtn_global.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_TARGET_GLOBAL);
                radBtn_local.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_TARGET_LOCAL);
                // The scope group caption depends on the mode: one text for Monitor, one for
                // ReadDeviceData, and a third for every other mode.
                if (nMode == (int)Mode.Monitor)
                {
                    groupBox_scope.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEV_TARGET_MONITOR);
                }
                else if (nMode == (int)Mode.ReadDeviceData)
                {
                    groupBox_scope.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEV_TARGET_DATALOGGING);
                }
                else
                {
                    groupBox_scope.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEV_TARGET_DEVICEDATA);
                }

                // Default hint text. Monitor mode may hide it, and ReadDeviceData replaces it with
                // the path hint below.
                label_Information.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_UTIL_OPERATION_TO_CHANGE_PATH);

                // 変数の初期化
                m_bUserConfirmed = false;
                // m_nMode must be set before InitDispGridList, because GetEntityData,
                // ChangeDispByMode and DispGridData all read it.
                m_nMode = nMode;

                IHWInfoProvider SGetter = null;
                ServiceProvider provider = new ServiceProvider();
                // Hardware support information comes from the service provider. The basic-system
                // and buffer results taken here steer visibility for the rest of Initialize.
                provider.ProvideService<IHWInfoProvider>(out SGetter);

                int BasicSystemSupport = SGetter.GetSupportInfo(
                        HWInfoSupportCategory,
                        HWInfoBasicSystem);
                int bufSupport = SGetter.GetSupportInfo(HWInfoSupportCategory, HWInfoBufferMemory);

                // SFC情報取得
                if (BasicSystemSupport != (int)SupportInfo.Supported)
                {
                    // Without basic-system support, bit 0 of the fifth work word decides
                    // sfcSupport. A word of 0x0003 sets it and 0x0002 leaves it false. The list
                    // must hold at least five words.
                    System.Collections.Generic.List<ushort> FunWorks = m_pcReadWriteCtrl.WorkDeviceNo99;
                    if ((FunWorks[4] & 0x01) == 1)
                    {
                        sfcSupport = true;
                    }
                }

                // Monitor mode hides the data name, link and buffer inputs, and shows the hint
                // only without basic-system support.
                if (nMode == (int)Mode.Monitor)
                {
                    // デバイスデータ名　チェックボックス　ラベル　削除
                    label_DeviceDataName.Visible = false;
                    // デバイスデータ名
                    textBox_DeviceDataName.Visible = false;
                    checkBox_Link.Visible = false;
                    textBox3_Maime.Visible = false;
                    label_Maime.Visible = false;
                    checkBox_Bufmem.Visible = false;
                    label_BufDevice.Visible = false;
                    textBox_BufDevice.Visible = false;

                    // With basic-system support the hint is hidden in Monitor mode; otherwise it
                    // shows the default text set above.
                    if(BasicSystemSupport == (int)SupportInfo.Supported)
                    {
                        label_Information.Visible = false;
                    }
                    else
                    {
                        label_Information.Visible = true;
                    }
                }
                else
                {
                    // デバイスデータ名　チェックボックス　ラベル　表示
                    label_DeviceDataName.Visible = true;

                    // デバイスデータ名
                    textBox_DeviceDataName.Visible = true;

                    checkBox_Link.Visible = true;
                    // The link and buffer handlers are attached here rather than in the designer,
                    // so their text boxes follow the check boxes only outside Monitor mode.
                    checkBox_Link.CheckedChanged += new System.EventHandler(this.checkBox_Link_CheckedChanged);

                    label_Maime.Visible = true;
                    textBox3_Maime.Visible = true;
                    // Starts disabled until the link box is ticked. m_Grid_KeyPress10 limits it to
                    // decimal digits, which matches the int parse in button_OK_Click and
                    // GetFormData.
                    textBox3_Maime.Enabled = false;
                    textBox3_Maime.KeyPress += new KeyPressEventHandler(this.m_Grid_KeyPress10);

                    checkBox_Bufmem.Visible = true;
                    checkBox_Bufmem.CheckedChanged += new System.EventHandler(this.checkBox_Bufmem_CheckedChanged);

                    label_BufDevice.Visible = true;
                    textBox_BufDevice.Visible = true;
                    // Starts disabled until the buffer box is ticked. m_Grid_KeyPress16 limits it
                    // to hex digits, which matches the base-16 parse in CheckBuffMemory and
                    // GetFormData.
                    textBox_BufDevice.Enabled = false;
                    textBox_BufDevice.KeyPress += new KeyPressEventHandler(this.m_Grid_KeyPress16);

                    // ReadDeviceData shows its own hint text; other non-monitor modes hide the
                    // hint.
                    if (nMode == (int)Mode.ReadDeviceData)
                    {
                        label_Information.Visible = true;
                        label_Information.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_UTIL_OPERATION_DATALOGGING_PATH_INFO);
                    }
                    else
                    {
                        label_Information.Visible = false;
                    }

                    // With basic-system support the link controls are hidden and the buffer check
                    // box takes the storage caption.
                    if(BasicSystemSupport == (int)SupportInfo.Supported)
                    {
                        checkBox_Link.Visible = false;
                        label_Maime.Visible = false;
                        textBox3_Maime.Visible = false;

                        checkBox_Bufmem.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_USE_STROAGE);

                        // Two hex digits fit the basic-system range; RestoreDispData also formats
                        // the stored value with two digits in this case.
                        textBox_BufDevice.MaxLength = 2;


                        // If buffer-memory support is reported as well, the buffer or storage
                        // controls disappear completely.
                        if (bufSupport == (int)SupportInfo.Supported)
                        {
                            checkBox_Bufmem.Visible = false;
                            label_BufDevice.Visible = false;
                            textBox_BufDevice.Visible = false;
                        }
                    }

                    // The link controls are hidden independently of the branch above whenever this
                    // ID is reported as supported.
                    int gLinkAccess = SGetter.GetSupportInfo(
                                        HWInfoSupportCategory,
                                        HWInfoLinkDeviceUnreadable);
                    if (gLinkAccess == (int)SupportInfo.Supported)
                    {
                        checkBox_Link.Visible = false;
                        label_Maime.Visible = false;
                        textBox3_Maime.Visible = false;
                    }
                }

                // The name must be in the text box before InitDispGridList and SaveData run,
                // because GetFormData reads the name from there. The all-devices check box is
                // forced on and hidden, so bDevRange is normally stored as true.
                textBox_DeviceDataName.Text = szDevMenName;
                checkBox_DevMem.Checked = true;
                checkBox_DevMem.Visible = false;
                m_szDevMenName = szDevMenName;

                // Scope selection is not offered with basic-system support.
                if (BasicSystemSupport == (int)SupportInfo.Supported)
                {
                    groupBox_scope.Visible = false;
                }
                // 一覧の初期化
                InitDispGridList(szDevMenName);


                // In Monitor mode with bLocal, local scope is chosen only if no confirmed record
                // was restored and the parameters hold local data or safety-local data (the sixth
                // list). Without bLocal, global scope is forced and the local radio disabled.
                if (nMode == (int)Mode.Monitor)
                {
                    if (bLocal)
                    {
                        List<byte> DataRdyAry = new List<byte>();
                        List<byte> DataZAry = new List<byte>();
                        List<byte> DataLocalAry = new List<byte>();
                        List<byte> SafeData = new List<byte>();
                        List<byte> DataSafeLocalAry = new List<byte>();
                        List<byte> DataArylink = new List<byte>();

                        // The parameters are read only to see whether local data exists; these
                        // lists are discarded afterwards.
                        GetDeviceRangeFromParameter(DataRdyAry, DataZAry, DataLocalAry, SafeData, DataSafeLocalAry, DataArylink);

                        // m_bUserConfirmed is true here only if RestoreDispData loaded a confirmed
                        // record, so a stored scope is not overridden.
                        if ((!m_bUserConfirmed) &&
                            ((0 < DataLocalAry.Count) ||
                            (0 < DataArylink.Count)))
                        {
                            // Checking the radio raises the scope CheckedChanged handlers wired in
                            // the designer, and they rebuild the grid from the parameters for the
                            // new scope.
                            radBtn_local.Checked = true;
                        }
                    }
                    else
                    {
                        // Global is forced and local disabled, so the user cannot switch scope in
                        // this case.
                        radBtn_global.Checked = true;
                        radBtn_global.Enabled = true;
                        radBtn_local.Enabled = false;
                    }
                }
                else
                {
                    // Outside Monitor mode, support for the local-mode ID forces global scope and
                    // disables the local radio.
                    int DeviceLocalModeSupport= m_pcReadWriteCtrl.GetSupportInfo(
                                                HWInfoSupportCategory,
                                                HWInfoDeviceLocalMode);
                    if (DeviceLocalModeSupport == (int)SupportInfo.Supported)
                    {
                        radBtn_global.Checked = true;
                        radBtn_global.Enabled = true;
                        radBtn_local.Enabled = false;
                    }
                }
                // Writes the state just shown to the entity as the baseline, so
                // CheckInputDataChange compares later edits against what the dialog opened with
                // rather than against an older or missing record.
                SaveData();
                return true;

            }


        }
        #endregion 初期化処理

        /// <summary>
        /// Attached only outside Monitor mode. Disabling the box keeps its text, and GetFormData
        /// still stores that text.
        /// </summary>
        private void checkBox_Bufmem_CheckedChanged(object sender, EventArgs e)
        {
            //使用するのチェックボックスのチェック状態に応じてバッファメモリの表示位置のテキストボックスを
            //使用可能か不可かを設定
            if (checkBox_Bufmem.Checked == false)
            {
                textBox_BufDevice.Enabled = false;
            }
            else
            {
                textBox_BufDevice.Enabled = true;
            }
        }

        /// <summary>
        /// Attached only outside Monitor mode. The disabled box keeps its text, which GetFormData
        /// still stores as lLinkMem.
        /// </summary>
        private void checkBox_Link_CheckedChanged(object sender, EventArgs e)
        {
            //リンク切替で使用するチェックボックスのチェック状態に応じて
            //テキストボックスを使用可能か不可かを設定

            if (checkBox_Link.Checked == false)
            {
                textBox3_Maime.Enabled = false;
            }
            else
            {
                textBox3_Maime.Enabled = true;
            }
        }

        #region アクセサ

        /// <summary>
        /// デバイスデータ取得(EGからデータ取得)
        /// </summary>
        /// <param name="szName">デバイスデータ名</param>
        /// <param name="DevMemDataList">デバイスデータリスト構造体</param>
        /// <returns></returns>
        private bool GetEntityData(string szName, out DialogID.DeviceMemoryItemDataList DevMemDataList)
        {

            // The stored record name is the data name plus "_Write" in Monitor mode and "_Read" in
            // every other mode, so "Data1" in ReadDeviceData becomes "Data1_Read". SetEntityData
            // and SetUnsavedStateFlag use the same rule and must stay in step with it.
            if (m_nMode == (int)Mode.Monitor)//OK/NGチェックコンテンツ毎で保存しておくため、名前を変更
            {
                szName = szName + "_Write";
            }
            else
            {
                szName = szName + "_Read";
            }

            EntityProvider provider = new EntityProvider();
            EntityFw.IRoot root = provider.FindRoot("Project");
            // Walks Project, then the functions folder, then the online dialog folder, and creates
            // that folder if it is absent.
            EntityFw.IElement elementFunctions = ((EntityFw.IElement)root).FindFirstDescendant(ProjectInfo.Functions.Types.FunctionsFolder);

            EntityFw.IElement OnlineOperationDlgFolder = elementFunctions.FindFirstChild(OnlineDlg.Types.OnlineOperationDlgFolder);

            if (OnlineOperationDlgFolder == null)
            {
                OnlineOperationDlgFolder = provider.CreateElement(OnlineDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", elementFunctions);
            }

            if (OnlineOperationDlgFolder != null)
            {
                // The setting element is looked up by the child name "DeviceMemorySettingData".
                // When it is missing it is created and then read at once, so the result is
                // whatever the new element returns for the name.
                EntityFw.IElement DevMemSettingData = OnlineOperationDlgFolder.FindChild("DeviceMemorySettingData");

                if (DevMemSettingData == null)
                {
                    EntityFw.IElement elementIntelliList = provider.CreateElement(DialogID.Types.DeviceMemorySettingData, "DeviceMemorySettingData", OnlineOperationDlgFolder);
                    if (elementIntelliList != null)
                    {
                        DialogID.IDeviceMemorySettingData pDeviceMemorySettingData = elementIntelliList as DialogID.IDeviceMemorySettingData;
                        pDeviceMemorySettingData.GetDeviceMemoryData(szName, out DevMemDataList);
                    }
                    else
                    {
                        // Creation failed: the out value is a fresh list and the result is false.
                        // InitDispGridList and CheckInputDataChange ignore the result and go on to
                        // read the list.
                        DevMemDataList = new DialogID.DeviceMemoryItemDataList();
                        return false;
                    }
                }
                else
                {
                    // The usual path: the existing element returns the record stored under the
                    // suffixed name.
                    DialogID.IDeviceMemorySettingData pDeviceMemorySettingData = DevMemSettingData as DialogID.IDeviceMemorySettingData;
                    pDeviceMemorySettingData.GetDeviceMemoryData(szName, out DevMemDataList);
                }
            }
            else
            {
                DevMemDataList = new DialogID.DeviceMemoryItemDataList();
                return false;
            }
            return true;
        }

        /// <summary>
        /// デバイスデータ保存(EGへのデータ格納)
        /// </summary>
        /// <param name="szName">デバイスデータ名</param>
        /// <param name="DevMemDataList">デバイスデータリスト構造体</param>
        /// <returns></returns>
        private bool SetEntityData(string szName, DialogID.DeviceMemoryItemDataList DevMemDataList)
        {
            EntityProvider provider = new EntityProvider();
            EntityFw.IRoot root = provider.FindRoot("Project");
            // Uses the first DeviceMemorySettingData found anywhere under the project root.
            // GetEntityData, by contrast, looks under the online dialog folder.
            EntityFw.IElement[] pDeviceMemorySettingData = ((EntityFw.IElement)root).FindDescendants(DialogID.Types.DeviceMemorySettingData);

            if (pDeviceMemorySettingData != null)
            {
                DialogID.IDeviceMemorySettingData pDevMemSettingData = pDeviceMemorySettingData[0] as DialogID.IDeviceMemorySettingData;
                string szCheckname = "";
                if (m_nMode == (int)Mode.Monitor)//OK/NGチェックコンテンツ毎で保存しておくため、名前を変更
                {
                    szCheckname = szName + "_Write";
                }
                else
                {
                    szCheckname = szName + "_Read";
                }

                //シミュレーション以外では X/Y の選択状態を保存済みの値のまま維持する
                if (m_pcReadWriteCtrl.IsSimulation() == false && m_nMode == (int)Mode.Monitor)
                {
                    DialogID.DeviceMemoryItemDataList tempDevMemData = new DialogID.DeviceMemoryItemDataList();
                    pDevMemSettingData.GetDeviceMemoryData(szCheckname, out tempDevMemData);

                    for (int i = 0; i < tempDevMemData.ItemDataList.Count; i++)
                    {
                        if (strX == tempDevMemData.ItemDataList[i].strDevSymbol ||
                            strY == tempDevMemData.ItemDataList[i].strDevSymbol ||
                            strSAX == tempDevMemData.ItemDataList[i].strDevSymbol ||
                            strSAY == tempDevMemData.ItemDataList[i].strDevSymbol)
                        {
                            DevMemDataList.ItemDataList[i].bDevSelected = tempDevMemData.ItemDataList[i].bDevSelected;
                        }
                    }
                }
                // Replaces the whole stored record for the suffixed name.
                pDevMemSettingData.SetDeviceMemoryData(szCheckname, DevMemDataList);

                // In the two device-data modes the plain name, without suffix, is also recorded as
                // the read device-memory name.
                if (m_nMode == (int)Mode.WriteDeviceData || m_nMode == (int)Mode.ReadDeviceData)
                {
                    pDevMemSettingData.SetReadDeviceMemoryName(szName);
                }
            }

            return true;
        }
        #endregion アクセサ
        /// <summary>
        /// 初期化処理(EG,エンジン値の表示,エンジン値の取得)
        /// </summary>
        private void InitDispGridList(string szDevMenName)
        {
            // Builds rows from the parameters with the stored scope first, because RestoreDispData
            // reads those rows to check stored end values before replacing them. With no stored
            // items the grid keeps the global parameter defaults.
            DialogID.DeviceMemoryItemDataList DevMemDataList;

            GetEntityData(szDevMenName, out DevMemDataList);


            // The stored scope flag chooses the scope for the parameter rows, so the range check
            // in RestoreDispData compares like with like.
            if (DevMemDataList.ItemDataList.Count > 0)
            {
                //起動モード
                if (!DevMemDataList.bIsLocal)
                {
                    //グローバル
                    RefreshDispGrid(false);
                }
                else
                {
                    //ローカル
                    RefreshDispGrid(true);
                }

                // In a safety tree, restoring needs at least 30 stored items with basic-system
                // support or 33 without. A shorter record keeps the parameter rows, since
                // RestoreDispData indexes the grid rows by stored position.
                if (m_pcReadWriteCtrl.IsSafetyTree((Mode)m_nMode) == true)
                {
                    IHWInfoProvider SGetter = null;
                    ServiceProvider provider = new ServiceProvider();
                    provider.ProvideService<IHWInfoProvider>(out SGetter);

                    int BasicSystemSupport = SGetter.GetSupportInfo(
                            HWInfoSupportCategory,
                            HWInfoBasicSystem);
                    int LocalDevcount = 0;
                    if (BasicSystemSupport == (int)SupportInfo.Supported)
                    {
                        //SS
                        LocalDevcount = 30;
                    }
                    else
                    {
                        //QS
                        LocalDevcount = 33;
                    }

                    // For example, a record of 20 items in a basic-system safety tree is not
                    // restored.
                    if (LocalDevcount <= DevMemDataList.ItemDataList.Count)
                    {
                        RestoreDispData(DevMemDataList);
                    }
                }
                else
                {
                    RestoreDispData(DevMemDataList);
                }
            }
            else
            {
                //初期化
                RefreshDispGrid(false);
            }

            // Re-applies the mode-specific locks, because RestoreDispData clears and re-adds every
            // row.
            ChangeDispByMode();
        }

        /// <summary>
        /// グリッドビューリスト最新化
        /// </summary>
        private void RefreshDispGrid(bool bIsLocal)
        {
            // Rebuilds everything: it clears the grid and the item list, fills the six byte lists,
            // parses them into items, sorts, adds the rows and locks them by mode.
            m_Grid.Rows.Clear();

            // A new list per rebuild; the builders only append, so reusing the old list would
            // duplicate entries.
            DevMemItemList = new List<DevMemItemData>();
            DevMemItemList.Clear();

            List<byte> DataRdyAry = new List<byte>();
            List<byte> DataZAry = new List<byte>();
            List<byte> DataLocalAry = new List<byte>();
            List<byte> SafeData = new List<byte>();
            List<byte> DataSafeLocalAry = new List<byte>();
            List<byte> DataArylink = new List<byte>();

            // Only TargetMonitor reads live data. With any basic-system value other than
            // UnSupported it first asks the controller through GetOnlineData, and falls back to
            // the project parameters when that returns false.
            if (m_nMode == (int)Mode.TargetMonitor)
            {
                IHWInfoProvider SGetter = null;
                ServiceProvider provider = new ServiceProvider();
                provider.ProvideService<IHWInfoProvider>(out SGetter);

                int BasicSystemSupport = SGetter.GetSupportInfo(
                        HWInfoSupportCategory,
                        HWInfoBasicSystem);

                if (BasicSystemSupport == (int)SupportInfo.UnSupported)
                {
                    GetDeviceRangeFromParameter(DataRdyAry, DataZAry, DataLocalAry, SafeData, DataSafeLocalAry, DataArylink);
                }
                else if (false == GetOnlineData(DataRdyAry, DataZAry, DataLocalAry, SafeData, DataSafeLocalAry, DataArylink))
                {
                    // エンジン値が取得出来ない場合は、設定値を表示する
                    GetDeviceRangeFromParameter(DataRdyAry, DataZAry, DataLocalAry, SafeData, DataSafeLocalAry, DataArylink);
                }
            }
            else
            {
                // Every other mode uses the project parameters only.
                GetDeviceRangeFromParameter(DataRdyAry, DataZAry, DataLocalAry, SafeData, DataSafeLocalAry, DataArylink);
            }

            // bIsLocal selects which byte list DispDeviceData parses; Z, LZ and RD show zero
            // ranges in local scope.
            DispData(DataRdyAry, DataZAry, DataLocalAry, bIsLocal, SafeData, DataSafeLocalAry, DataArylink);
            ChangeDispByMode();

            // A throwaway radio button serves as sender. The point handler runs with an unchecked
            // sender and greys the point column of checked rows; the top-last handler runs with a
            // checked sender and enables their end column. Checking radBtn_TopLast then makes
            // every rebuild start in start/end input mode.
            using (System.Windows.Forms.RadioButton temp = new System.Windows.Forms.RadioButton())
            {
                temp.Checked = false;
                radBtn_PointTop_CheckedChanged(temp, new System.EventArgs());
                temp.Checked = true;
                radBtn_TopLast_CheckedChanged(temp, new System.EventArgs());
                radBtn_TopLast.Checked = true;
            }
        }

        /// <summary>
        /// セルを読み取り専用にする
        /// </summary>
        private void SetReadOnly(int aIndex, int aRow)
        {
            // Locks one cell (aIndex is the column, aRow the row) and paints it the workspace
            // colour for both the normal and the selected state, which is the look used throughout
            // for cells that cannot be edited.
            m_Grid[aIndex, aRow].ReadOnly = true;
            m_Grid[aIndex, aRow].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
            m_Grid[aIndex, aRow].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
        }

        /// <summary>
        /// 起動モードに応じたグリッドの表示切替
        /// </summary>
        private void ChangeDispByMode()
        {
            // Monitor mode locks fixed rows by position, so it relies on the row order DeviceSort
            // produces. Other modes lock nothing here and only set the per-row states below.
            int iStartRow = 0;
            if (m_nMode == (int)Mode.Monitor)
            {
                bool bSimulation = m_pcReadWriteCtrl.IsSimulation();
                IHWInfoProvider SGetter = null;
                ServiceProvider provider = new ServiceProvider();
                provider.ProvideService<IHWInfoProvider>(out SGetter);

                int BasicSystemSupport = SGetter.GetSupportInfo(
                        HWInfoSupportCategory,
                        HWInfoBasicSystem);

                // Every column is locked, so the row's check box becomes read-only as well, not
                // just its numbers.
                for (int iCol = 0; iCol < m_Grid.ColumnCount; iCol++)
                {
                    // X,Y はシミュレーション時のみ変更可能
                    if (!bSimulation)
                    {
                        // Rows 0 and 1 hold X and Y in both DeviceSort tables; they stay editable
                        // only during simulation.
                        SetReadOnly(iCol, 0);
                        SetReadOnly(iCol, 1);
                    }

                    if (BasicSystemSupport == (int)SupportInfo.Supported)
                    {
                        // In the basic-system table SD sits at 15 and SM at 17. In the other table
                        // S sits at 8, SD at 17 and SM at 19.
                        SetReadOnly(iCol, 15);
                        SetReadOnly(iCol, 17);
                    }
                    else
                    {
                        SetReadOnly(iCol, 17);
                        SetReadOnly(iCol, 19);
                        SetReadOnly(iCol, 8);
                    }

                    // In a safety tree the safety rows are locked too: SA\X, SA\Y, SA\SD and SA\SM
                    // sit at 20, 21, 29 and 30 in the basic-system table and at 23, 24, 32 and 33
                    // in the other. In the other table SA\X and SA\Y stay editable during
                    // simulation.
                    if (m_pcReadWriteCtrl.IsSafetyTree(Mode.Write))
                    {
                        if (BasicSystemSupport == (int)SupportInfo.Supported)
                        {
                            SetReadOnly(iCol, 20);
                            SetReadOnly(iCol, 21);
                            SetReadOnly(iCol, 29);
                            SetReadOnly(iCol, 30);
                        }
                        else
                        {
                            if (!bSimulation)
                            {
                                SetReadOnly(iCol, 23);
                                SetReadOnly(iCol, 24);
                            }
                            SetReadOnly(iCol, 32);
                            SetReadOnly(iCol, 33);
                        }
                    }
                }

                // Without simulation rows 0 and 1 are skipped below, so the loop cannot unlock
                // their start cell.
                if (!bSimulation)
                {
                    iStartRow = 2;
                }
            }

            // Checked rows get an editable white start cell; unchecked rows have start, end and
            // point locked. Whether a checked row's point or end is editable is left to the
            // input-mode handlers. Each check cell must hold a bool, which DispGridData always
            // sets.
            for (int i = iStartRow; i < m_Grid.Rows.Count; i++)
            {
                if ((bool)m_Grid[(int)ColumnIndex.Cheked, i].Value)
                {
                    m_Grid[(int)ColumnIndex.DevRangeTop, i].Style.BackColor = System.Drawing.Color.White;
                    m_Grid[(int)ColumnIndex.DevRangeTop, i].Style.SelectionBackColor = System.Drawing.Color.White;
                    m_Grid[(int)ColumnIndex.DevRangeTop, i].ReadOnly = false;
                }
                else
                {
                    SetReadOnly((int)ColumnIndex.DevRangeTop, i);
                    SetReadOnly((int)ColumnIndex.DevRangeEnd, i);
                    SetReadOnly((int)ColumnIndex.Point, i);
                }
            }
        }

        /// <summary>
        /// グリッド表示(DevMemDataListからデータ取得)
        /// </summary>
        /// <param name="DevMemDataList">デバイスデータリスト構造体</param>
        /// <returns></returns>
        private bool RestoreDispData(DialogID.DeviceMemoryItemDataList DevMemDataList)
        {
            // Overlays a stored record onto rows just built from the parameters. It returns false
            // and keeps those rows if any stored end is larger than the end now shown in the same
            // row, or if the record was never confirmed. Otherwise it rebuilds every row from the
            // record.
            CDeviceAnalyzerProxy pAnalyzer;
            long lDevMemEnd;
            for (int i = 0; i < DevMemDataList.ItemDataList.Count; i++)
            {
                //終了の取得
                lDevMemEnd = 0;
                // Parses the current end cell in the row's radix: Type "8" with end "7777" gives
                // 4095, and Type "16" with "FFF" also gives 4095. Hex or octal text that is not
                // valid makes Convert throw.
                if (Radix16 == (string)m_Grid.Rows[i].Cells[(int)ColumnIndex.Type].Value)
                {
                    lDevMemEnd = Convert.ToInt64((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, 16);
                }
                else if (Radix8 == (string)m_Grid.Rows[i].Cells[(int)ColumnIndex.Type].Value)
                {
                    lDevMemEnd = Convert.ToInt64((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, 8);
                }
                else
                {
                    long lWk = 0;
                    // Decimal text that does not parse aborts the whole restore.
                    if (long.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, out lWk))
                    {
                        lDevMemEnd = lWk;
                    }
                    else
                    {
                        return false;
                    }
                }

                // 取得した終了がDevMemDataListより小さければ、
                // 保存データが不正だとして終了する
                if (lDevMemEnd < DevMemDataList.ItemDataList[i].lEnd)
                {
                    // For example, a stored end of 5000 against a shown end of 4095 rejects the
                    // record.
                    return false;
                }
            }
            // Unconfirmed records are not restored even when every range fits.
            if (DevMemDataList.bUserConfirmed == false)
            {
                return false;
            }

            for (int i = 0; i < DevMemDataList.ItemDataList.Count; i++)
            {
                //保存データが未設定の場合は設定値を表示する
                if(DevMemDataList.ItemDataList[i].lPoint == 0 &&
                    DevMemDataList.ItemDataList[i].lStart == 0 && 
                    DevMemDataList.ItemDataList[i].lEnd == 0)
                {
                    // GetGridValue reads the parameter row in its radix. If any of point, start or
                    // end is non-zero, the stored item takes those numbers and is marked selected,
                    // so a device the record never set up appears with its parameter range.
                    int lPoint = GetGridValue(i, (int)ColumnIndex.Point);
                    int lTop = GetGridValue(i, (int)ColumnIndex.DevRangeTop);
                    int lEnd = GetGridValue(i, (int)ColumnIndex.DevRangeEnd);
                    if (lPoint != 0 || lTop != 0 || lEnd != 0)
                    {
                        DevMemDataList.ItemDataList[i].bDevSelected = true;
                        DevMemDataList.ItemDataList[i].lPoint = lPoint;
                        DevMemDataList.ItemDataList[i].lStart = lTop;
                        DevMemDataList.ItemDataList[i].lEnd = lEnd;
                    }
                }
            }

            // The header fields come from the record: confirmation, name, option flags, buffer and
            // link numbers, scope and input mode.
            m_bUserConfirmed = DevMemDataList.bUserConfirmed;
            textBox_DeviceDataName.Text = DevMemDataList.strDataName;
            checkBox_DevMem.Checked = DevMemDataList.bDevRange;
            checkBox_Bufmem.Checked = DevMemDataList.bBufMem;
            // 99 marks an empty buffer field, because GetFormData stores 99 for an empty box.
            // Other values are shown in hex, two digits with basic-system support and three
            // otherwise, so 5 becomes "05" or "005".
            if (DevMemDataList.lBufMem != 99)//99の時は空欄で
            {
                IHWInfoProvider SGetter = null;
                ServiceProvider provider = new ServiceProvider();
                provider.ProvideService<IHWInfoProvider>(out SGetter);

                int BasicSystemSupport = SGetter.GetSupportInfo(
                        HWInfoSupportCategory,
                        HWInfoBasicSystem);

                if(BasicSystemSupport == (int)SupportInfo.Supported)
                {
                    textBox_BufDevice.Text = DevMemDataList.lBufMem.ToString("X2");
                }
                else
                {
                    textBox_BufDevice.Text = DevMemDataList.lBufMem.ToString("X3");
                }
            }
            else
            {
                textBox_BufDevice.Text = "";
            }
            checkBox_Link.Checked = DevMemDataList.bLinkMem;
            // 0 marks an empty link field, matching GetFormData, which stores 0 for an empty or
            // unparsable box.
            if (DevMemDataList.lLinkMem == 0)//0の時は空欄で
            {
                textBox3_Maime.Text = "";
            }
            else
            {
                textBox3_Maime.Text = DevMemDataList.lLinkMem.ToString();
            }
            // Setting the scope radio can raise the scope handlers and rebuild the rows from the
            // parameters. The rows are cleared and re-added from the record right after, so the
            // record wins.
            radBtn_local.Checked = DevMemDataList.bIsLocal;
            radBtn_PointTop.Checked = DevMemDataList.bOptPointEnd;

            // 一旦クリア
            m_Grid.Rows.Clear();

            // 設定情報の追加
            pAnalyzer = new CDeviceAnalyzerProxy();
            // Rows are re-added in stored order, one per stored item, so the row count equals the
            // stored item count.
            for (int i = 0; i < DevMemDataList.ItemDataList.Count; i++)
            {
                DevMemItemData ItemData = default(DevMemItemData);

                ItemData.Cheked = DevMemDataList.ItemDataList[i].bDevSelected;
                ItemData.DevName = DevMemDataList.ItemDataList[i].strDevSymbol;
                ItemData.Type = pAnalyzer.GetRadixType(ItemData.DevName + "0");
                // Only the low byte of the stored code is kept. GetFormData stored the code as the
                // high byte shifted left by 8 plus the low byte.
                ItemData.DevRange.DevCode = (byte)DevMemDataList.ItemDataList[i].ucDevCode;
                ItemData.DevRange.Point = (ulong)DevMemDataList.ItemDataList[i].lPoint;
                ItemData.DevRange.Top = (ulong)DevMemDataList.ItemDataList[i].lStart;
                ItemData.DevRange.End = (ulong)DevMemDataList.ItemDataList[i].lEnd;

                DispGridData(ItemData);
            }

            // 点数に連動して終了点の表示を切り替える
            using (System.Windows.Forms.RadioButton temp
                        = new System.Windows.Forms.RadioButton())
            {
                // The temporary sender replays the input-mode handlers. In point mode the end
                // column is greyed and the point column enabled for checked rows; otherwise the
                // reverse.
                if (radBtn_PointTop.Checked == true)
                {
                    temp.Checked = false;
                    radBtn_TopLast_CheckedChanged(temp, new System.EventArgs());

                    temp.Checked = true;
                    radBtn_PointTop_CheckedChanged(temp, new System.EventArgs());
                }
                else
                {
                    temp.Checked = false;
                    radBtn_PointTop_CheckedChanged(temp, new System.EventArgs());

                    temp.Checked = true;
                    radBtn_TopLast_CheckedChanged(temp, new System.EventArgs());
                }
            }

            return true;
        }

        // グリッドビューの値を数値に変更して返す
        private int GetGridValue(int iRow, int iCol)
        {
            // Reads a cell as int in the row's radix: "1F" in a hex row gives 31 and "17" in an
            // octal row gives 15. Decimal text that does not parse gives 0, while invalid hex or
            // octal text makes Convert throw.
            int lPoint = 0;
            if (Radix16 == (string)m_Grid.Rows[iRow].Cells[(int)ColumnIndex.Type].Value)
            {
                lPoint = (int)Convert.ToInt64((string)m_Grid.Rows[iRow].Cells[iCol].Value, 16);
            }
            else if (Radix8 == (string)m_Grid.Rows[iRow].Cells[(int)ColumnIndex.Type].Value)
            {
                lPoint = (int)Convert.ToInt64((string)m_Grid.Rows[iRow].Cells[iCol].Value, 8);
            }
            else
            {
                int.TryParse((string)m_Grid.Rows[iRow].Cells[iCol].Value, out lPoint);
            }
            return lPoint;
        }

        /// <summary>
        /// 使用されているデバイスの範囲を取得
        /// </summary>
        private bool GetDeviceRangeFromParameter(List<byte> listData, List<byte> listDataZ, List<byte> listDataLocal, List<byte> listDataRD, List<byte> listDataSafe, List<byte> listDataSafeLocal)
        {
            // Fills the caller's lists from the project parameters for the project's CPU type and
            // execution mode. It appends rather than replaces, so callers pass new lists. The
            // parameter names differ from the callers' names: the fourth list receives block
            // 0x3403, and the fifth and sixth receive the safety blocks.
            ST_PARAM_CPU_INFO UtilCpuInfo = null;

            using (EntityProvider provider = new EntityProvider())
            {
                ProjectInfo.Project.IProject Project = (ProjectInfo.Project.IProject)((EntityFw.IElement)provider.FindRoot("Project")).FindFirstDescendant(ProjectInfo.Project.Types.Project);
                UtilCpuInfo = new ST_PARAM_CPU_INFO(Project.PCType, Project.ExecMode);
            }

            // Parameter bytes come from the PLC format controller service.
            ServiceProvider provider2 = new ServiceProvider();
            IPLCFormatController _pLCFormatController = null;
            provider2.ProvideService<IPLCFormatController>(out _pLCFormatController);

            IHWInfoProvider SGetter = null;
            ServiceProvider GetSupportInfoprovider = new ServiceProvider();
            GetSupportInfoprovider.ProvideService<IHWInfoProvider>(out SGetter);

            int BasicSystemSupport = SGetter.GetSupportInfo(
                HWInfoSupportCategory,
                HWInfoBasicSystem);

            // The global-range block and the Z block are always requested.
            _pLCFormatController.GetPLCData_CPU(UtilCpuInfo, 0x3401, listData);
            _pLCFormatController.GetPLCData_CPU(UtilCpuInfo, 0x3402, listDataZ);
            int DeviceZModeSupport = SGetter.GetSupportInfo(
                HWInfoSupportCategory,
                HWInfoDeviceZMode);

            // With Z-mode support the even bytes 8 to 18 are cleared. DispDeviceDataZ reads the Z
            // count from bytes 8 and 9 and the LZ count from bytes 14 and 15, so their low bytes
            // become 0. The list must hold at least 19 bytes.
            if (DeviceZModeSupport == (int)SupportInfo.Supported)
            {
                listDataZ[8] = 0;
                listDataZ[10] = 0;
                listDataZ[12] = 0;
                listDataZ[14] = 0;
                listDataZ[16] = 0;
                listDataZ[18] = 0;
            }


            // The local block and block 0x3403 are requested only without basic-system support.
            // With it those lists stay empty, so local scope finds no records and DispDeviceDataRD
            // shows zero points.
            if (BasicSystemSupport != (int)SupportInfo.Supported)
            {
                _pLCFormatController.GetPLCData_CPU(UtilCpuInfo, 0x3405, listDataLocal);
                _pLCFormatController.GetPLCData_CPU(UtilCpuInfo, 0x3403, listDataRD);
            }

            // The safety blocks are requested only when IsSafetyTree reports true for the current
            // mode.
            if (m_pcReadWriteCtrl.IsSafetyTree((Mode)m_nMode))
            {
                _pLCFormatController.GetPLCData_SafetyCPU(UtilCpuInfo, 0x5A01, listDataSafe);
                _pLCFormatController.GetPLCData_SafetyCPU(UtilCpuInfo, 0x5A05, listDataSafeLocal);
            }

            return true;
        }

        /// <summary>
        /// 表示データ作成
        /// </summary>
        private bool DispData(List<byte> listData, List<byte> listDataZ, List<byte> listDataLocal, bool bIsLocal, List<byte> listDataRD, List<byte> listDataSafe, List<byte> listDataSafeLocal)
        {
            // Builds DevMemItemList in a fixed sequence: main devices, then Z and LZ, then RD,
            // then safety devices. It then sorts by DeviceSort's table and adds one grid row per
            // entry. The grid must be empty beforehand, because DispGridData's row rules depend on
            // the row count.
            bool bRet = false;

            bRet = DispDeviceData(listData, listDataLocal, bIsLocal);
            bRet = DispDeviceDataZ(listDataZ, bIsLocal);
            bRet = DispDeviceDataRD(listDataRD, bIsLocal);
            if (m_pcReadWriteCtrl.IsSafetyTree((Mode)m_nMode))
            {
                bRet = DispDeviceData(listDataSafe, listDataSafeLocal, bIsLocal, true);
            }

            // Sorting happens before any row is added, so the rows come out in table order.
            DeviceSort();

            for (int i = 0; i < DevMemItemList.Count; i++)
            {
                //グリッド表示
                DispGridData(DevMemItemList[i]);
            }

            return bRet;
        }

        /// <summary>
        /// デバイス データ部(リスト)
        /// </summary>
        /// <param name="listData">パラメーター</param>
        /// <returns>処理結果(true:成功　false:失敗)</returns>
        private bool DispDeviceData(List<byte> listData, List<byte> listDataLocal, bool IsLocal, bool isSafe = false)
        {
            // Creates one unchecked, zero-range item for each name in the chosen table. Each item
            // copies the range of the first parsed record with the same device code and becomes
            // checked, except that SM and SD stay unchecked with basic-system support and the X
            // and Y rows stay unchecked in Monitor mode.
            Dictionary<int, string> szoutTmp;
            IHWInfoProvider SGetter = null;
            ServiceProvider GetSupportInfoprovider = new ServiceProvider();
            GetSupportInfoprovider.ProvideService<IHWInfoProvider>(out SGetter);

            int BasicSystemSupport = SGetter.GetSupportInfo(
                HWInfoSupportCategory,
                HWInfoBasicSystem);

            // There are three tables: safety names when isSafe, otherwise the basic-system table
            // or the other table. Every name ends in "0" so the analyzer can parse it as a device.
            if (isSafe)
            {
                szoutTmp = new Dictionary<int, string>()
                {
                    {(int)0,"SA\\X0"},{(int)1,"SA\\Y0"},{(int)2,"SA\\M0"},{(int)3,"SA\\B0"},{(int)4,"SA\\T0"},{(int)5,"SA\\ST0"},
                    {(int)6,"SA\\C0"},{(int)7,"SA\\D0"},{(int)8,"SA\\W0"},{(int)9,"SA\\SD0"},{(int)10,"SA\\SM0"}
                };
            }
            else if (BasicSystemSupport == (int)SupportInfo.Supported)
            {
                //SSCPU
                szoutTmp = new Dictionary<int, string>()
                {
                    {(int)0,"X0"},{(int)1,"Y0"},{(int)2,"M0"},{(int)3,"L0"},{(int)4,"B0"},{(int)5,"F0"},{(int)6,"SB0"},{(int)7,"S0"},
                    {(int)8,"T0"},{(int)9,"ST0"},{(int)10,"C0"},{(int)11,"LC0"},{(int)12,"D0"},{(int)13,"R0"},{(int)14,"W0"},{(int)15,"SD0"},{(int)16, "SW0"},
                    {(int)17,"SM0"}
                };
            }
            else
            {
                //QSCPU
                szoutTmp = new Dictionary<int, string>()
                {
                    {(int)0,"X0"},{(int)1,"Y0"},{(int)2,"M0"},{(int)3,"L0"},{(int)4,"B0"},{(int)5,"F0"},{(int)6,"SB0"},{(int)7,"V0"},
                    {(int)8,"T0"},{(int)9,"LT0"},{(int)10,"ST0"},{(int)11,"LST0"},{(int)12,"C0"},{(int)13,"LC0"},{(int)14,"D0"},{(int)15,"W0"},{(int)16,"SD0"},
                    {(int)17,"SW0"},{(int)18,"SM0"},{(int)19,"S0"}
                };
            }

            CDeviceAnalyzerProxy DLL_DeviceAnalyzer = new CDeviceAnalyzerProxy();

            List<stDevRange> DevRongeList;

            // Global scope parses listData in 8-byte records; local scope parses listDataLocal in
            // 12-byte records.
            if (!IsLocal)
            {
                // グローバル設定のデバイスメモリの範囲を取得
                GetGlobalDevRangeList(listData, out DevRongeList);
            }
            else
            {
                // ローカル設定のデバイスメモリの範囲を取得
                GetLocalDevRangeList(listDataLocal, out DevRongeList);
            }

            for (int i = 0; i < szoutTmp.Count; i++)
            {

                DevMemItemData ItemData = default(DevMemItemData);

                ItemData.Cheked = false;
                byte dev_code = 0;
                byte pntMag = 0;
                // The analyzer returns the code and a point-magnification byte. Only the code is
                // matched, and both are passed back to build the canonical device string.
                DLL_DeviceAnalyzer.GetDeviceCode(szoutTmp[i], out dev_code, out pntMag);
                ItemData.DevRange.DevCode = (byte)dev_code;
                string szDevice = DLL_DeviceAnalyzer.GetDeviceString(
                                                    dev_code,
                                                    pntMag,
                                                    0,
                                                    0,
                                                    false,
                                                    0);
                // Removing every "0" gives the bare symbol, so "D0" becomes "D". DeviceSort,
                // ConvDevString, the symbol column and GetLoalDeviceInputRangeUnit all key on this
                // symbol.
                ItemData.DevName = szDevice.Replace("0", "");

                // The radix is taken from the canonical string; DispGridData turns it into "10",
                // "8" or "16".
                ItemData.Type = DLL_DeviceAnalyzer.GetRadixType(szDevice);

                ItemData.DevRange.Point = 0;
                ItemData.DevRange.Top = 0;
                ItemData.DevRange.End = 0;

                for (int j = 0; j < DevRongeList.Count; j++)
                {
                    // Matching uses the one-byte code only. The break keeps the first match, so a
                    // parsed record takes precedence over the fixed entries that
                    // GetGlobalDevRangeList appends at the end.
                    if (ItemData.DevRange.DevCode == DevRongeList[j].DevCode)
                    {
                        ItemData.Cheked = true;
                        //SSCPUは、SD,SMを選択しない
                        if (BasicSystemSupport == (int)SupportInfo.Supported)
                        {
                            if (ItemData.DevName.CompareTo("SM") == 0
                                || ItemData.DevName.CompareTo("SD") == 0)
                            {
                                ItemData.Cheked = false;
                            }
                        }

                        // In Monitor mode the X, Y and safety X/Y rows start unchecked even when
                        // they are defined. Outside simulation DispGridData also forces their
                        // check box off.
                        if (m_nMode == (int)Mode.Monitor)
                        {
                            if (ItemData.DevName.CompareTo("X") == 0 
                                || ItemData.DevName.CompareTo("Y") == 0
                                || ItemData.DevName.CompareTo(strSAX) == 0
                                || ItemData.DevName.CompareTo(strSAY) == 0)
                            {
                                ItemData.Cheked = false;
                            }
                        }

                        ItemData.DevRange.Point = DevRongeList[j].Point;
                        ItemData.DevRange.Top = DevRongeList[j].Top;
                        ItemData.DevRange.End = DevRongeList[j].End;

                        break;
                    }
                }


                // Every table name produces an item, whether or not it is defined, so the row set
                // is fixed for each configuration. Undefined devices appear with a zero range and
                // DispGridData greys them.
                DevMemItemList.Add(ItemData);
            }

            return true;
        }

        /// <summary>
        /// グローバルデバイスの範囲を取得
        /// </summary>
        /// <param name="ucDataAry">パラメータデータ</param>
        /// <param name="ParamDevRangeList">取得データ</param>
        /// <returns></returns>
        private bool GetGlobalDevRangeList(List<byte> ucDataAry, out List<stDevRange> ParamDevRangeList)
        {
            // Parses the global device block. Records are 8 bytes long and start at offset 0x0C.
            // Byte 0 is the device code, bytes 4 to 7 are a little-endian point count, and a value
            // of 1 in byte 2 multiplies the count by 1024.
            int BasicSystemSupport = m_pcReadWriteCtrl.GetSupportInfo(
                HWInfoSupportCategory,
                HWInfoBasicSystem);
            ParamDevRangeList = new List<stDevRange>();

            // The loop runs while a whole record fits: a 28-byte list gives offsets 12 and 20, and
            // any trailing partial record is ignored.
            for (int i = 0x0c; i < ucDataAry.Count - 8 + 1; i += 8)
            {
                stDevRange ItemData = default(stDevRange);

                ItemData.DevCode = ucDataAry[i];

                // Bytes 00 10 00 00 give 4096 points and End 4095. With byte 2 equal to 1 and
                // bytes 08 00 00 00, the count is 8 times 1024, which is 8192.
                ItemData.Point += (UInt64)ucDataAry[i + 7] << 24;
                ItemData.Point += (UInt64)ucDataAry[i + 6] << 16;
                ItemData.Point += (UInt64)ucDataAry[i + 5] << 8;
                ItemData.Point += (UInt64)ucDataAry[i + 4];
                // i+2が1の時はK1024倍する
                if (ucDataAry[i + 2] == 1)
                {
                    ItemData.Point = ItemData.Point * 1024;
                }
                ItemData.Top = 0;
                ItemData.End = ItemData.Point - 1;

                if (BasicSystemSupport == (int)SupportInfo.Supported)
                {
                    // In Monitor mode with basic-system support, an S record is left out when the
                    // CPU's SFC program-availability parameter reads true, or when that parameter
                    // is not a Boolean; continue skips the Add.
                    if (m_nMode == (int)Mode.Monitor)
                    {
                        if (ItemData.DevCode == DevicePCode.DevicePCode_S)
                        {
                            using (EntityProvider EntityPrv = new EntityProvider())
                            {
                                ProjectInfo.Project.IParameterInfo pParameterInfo =
                                    ((EntityFw.IElement)EntityPrv.FindRoot("Project"))
                                        .FindFirstDescendant(ProjectInfo.Project.Types.ParameterOwnCpuInfo)
                                        .FindChild("CpuOtherSettings") as ProjectInfo.Project.IParameterInfo;
                                IGCParam_IntermediateParam Param = null;
                                pParameterInfo.GetParameterData(NID.SFCSetting_ProgramAvailability, out Param);

                                IGCParam_IntermediateParam_Bool Data = Param as IGCParam_IntermediateParam_Bool;
                                if (Data == null)
                                {
                                    continue;
                                }

                                bool bConditions = false;
                                Data.GetCondition(ref bConditions);
                                if (bConditions)
                                {
                                    continue;
                                }
                            }
                        }
                    }
                }

                // Records arrive in parameter order; DispDeviceData searches them linearly for
                // each table name.
                ParamDevRangeList.Add(ItemData);
            }

            {
                // Two fixed ranges, for codes 33 and 2, are always appended after the parsed
                // records. With basic-system support they have 12000 and 10000 points; without it,
                // 4096 each. Since the first match wins, they apply only when no parsed record
                // carries the same code.
                stDevRange ItemData = default(stDevRange);

                ItemData.DevCode = 33;
                if (BasicSystemSupport == (int)SupportInfo.Supported)
                {
                    ItemData.Point = 12000;
                }
                else
                {
                    ItemData.Point = 4096;
                }
                ItemData.Top = 0;
                ItemData.End = ItemData.Point - 1;
                ParamDevRangeList.Add(ItemData);
            }

            {
                // Same pattern as the block above: the End of the second fixed entry is 9999 with
                // basic-system support and 4095 without.
                stDevRange ItemData = default(stDevRange);

                ItemData.DevCode = 2;
                if (BasicSystemSupport == (int)SupportInfo.Supported)
                {
                    ItemData.Point = 10000;
                }
                else
                {
                    ItemData.Point = 4096;
                }
                ItemData.Top = 0;
                ItemData.End = ItemData.Point - 1;
                ParamDevRangeList.Add(ItemData);
            }

            return true;
        }

        /// <summary>
        /// ローカルデバイスの範囲を取得
        /// </summary>
        /// <param name="ucDataAry">パラメータデータ</param>
        /// <param name="ParamDevRangeList">取得データ</param>
        /// <returns></returns>
        private bool GetLocalDevRangeList(List<byte> ucDataAry, out List<stDevRange> ParamDevRangeList)
        {
            // Parses the local block in 12-byte records from offset 0x0C, laid out as in the
            // comment below. End is set to Top + Point - 1.
            ParamDevRangeList = new List<stDevRange>();

            // ローカルデバイス設定値情報（１２バイト単位）
            //        [B0]      デバイスコード
            //        [B2]      点数単位情報（0：1点、1：1024点）
            //        [B4～B7]  点数設定値
            //        [B8～B11] 開始デバイス番号

            for (int i = 0x0c; i < ucDataAry.Count - 12 + 1; i += 12)
            {
                stDevRange ItemData = default(stDevRange);

                ItemData.DevCode = ucDataAry[i];

                // B4～B7が点数
                if (ucDataAry[i + 2] == 1)
                {
                    // With the 1024 unit flag only byte 4 is used, so a value of 3 gives 3072
                    // points.
                    ItemData.Point = (UInt64)(ucDataAry[i + 4]) * 1024;
                }
                else
                {
                    ItemData.Point += (UInt64)ucDataAry[i + 7] << 24;
                    ItemData.Point += (UInt64)ucDataAry[i + 6] << 16;
                    ItemData.Point += (UInt64)ucDataAry[i + 5] << 8;
                    ItemData.Point += (UInt64)ucDataAry[i + 4];
                }

                // B8～B11が開始
                ItemData.Top += (UInt64)ucDataAry[i + 11] << 24;
                // The start number is read little-endian from bytes 8 to 11.
                ItemData.Top += (UInt64)ucDataAry[i + 10] << 16;
                ItemData.Top += (UInt64)ucDataAry[i + 9] << 8;
                ItemData.Top += (UInt64)ucDataAry[i + 8];

                // For example, start bytes 00 04 00 00 (1024) with 512 points give End 1535.
                ItemData.End = ItemData.Top + ItemData.Point - 1;

                ParamDevRangeList.Add(ItemData);
            }

            return true;
        }

        /// <summary>
        /// データリストZレジスタ表示部
        /// </summary>
        /// <param name="listDataZ">パラメーター</param>
        /// <returns>処理結果(true:成功　false:失敗)</returns>
        private bool DispDeviceDataZ(List<byte> listDataZ, bool IsLocal)
        {
            // Always adds exactly two items, Z and LZ. In global scope the counts are read as
            // 16-bit little-endian values, Z from bytes 8 and 9 and LZ from bytes 14 and 15, so
            // the list must hold at least 16 bytes.
            byte dev_code = 0;
            byte pnt = 0;
            CDeviceAnalyzerProxy DLL_DeviceAnalyzer = new CDeviceAnalyzerProxy();
            DevMemItemData ItemData = default(DevMemItemData);

            ItemData.Cheked = true;

            DLL_DeviceAnalyzer.GetDeviceCode("Z0", out dev_code, out pnt);

            ItemData.DevRange.DevCode = (byte)dev_code;
            ItemData.DevName = "Z";
            ItemData.Type = DLL_DeviceAnalyzer.GetRadixType("Z0");

            if (!IsLocal)
            {
                // Byte 8 = 0x14 with byte 9 = 0 gives 20 points and End 19. A zero count gives End
                // 0 and an unchecked row.
                ItemData.DevRange.Point += (UInt64)listDataZ[9] << 8;
                ItemData.DevRange.Point += (UInt64)listDataZ[8];
                ItemData.DevRange.Top = 0;
                if (ItemData.DevRange.Point == 0)
                {
                    ItemData.DevRange.End = 0;
                    ItemData.Cheked = false;
                }
                else
                {
                    ItemData.DevRange.End = ItemData.DevRange.Point - 1;
                }

            }
            else
            {
                // Local scope always shows Z with a zero range, unchecked, whatever the list
                // holds.
                ItemData.DevRange.Top = 0;
                ItemData.DevRange.Point = 0;
                ItemData.DevRange.End = 0;
                ItemData.Cheked = false;
            }

            // LZ follows the same rules as Z, reading bytes 14 and 15 instead.
            DevMemItemData LKItemData = default(DevMemItemData);
            LKItemData.Cheked = true;

            DLL_DeviceAnalyzer.GetDeviceCode("LZ0", out dev_code, out pnt);

            LKItemData.DevRange.DevCode = dev_code;
            LKItemData.DevName = "LZ";
            LKItemData.Type = DLL_DeviceAnalyzer.GetRadixType("LZ0");

            if (!IsLocal)
            {
                LKItemData.DevRange.Point += (UInt64)listDataZ[15] << 8;
                LKItemData.DevRange.Point += (UInt64)listDataZ[14];
                LKItemData.DevRange.Top = 0;
                if (LKItemData.DevRange.Point == 0)
                {
                    LKItemData.DevRange.End = 0;
                    LKItemData.Cheked = false;
                }
                else
                {
                    LKItemData.DevRange.End = LKItemData.DevRange.Point - 1;
                }

            }
            else
            {
                LKItemData.DevRange.Top = 0;
                LKItemData.DevRange.Point = 0;
                LKItemData.DevRange.End = 0;
                LKItemData.Cheked = false;
            }

            //リスト表示
            DevMemItemList.Add(ItemData);
            DevMemItemList.Add(LKItemData);

            return true;
        }

        /// <summary>
        /// データリストRDレジスタ表示部
        /// </summary>
        /// <param name="listDataRD">パラメーター</param>
        /// <returns>処理結果(true:成功　false:失敗)</returns>
        private bool DispDeviceDataRD(List<byte> listDataRD, bool IsLocal)
        {
            // 初期化
            byte dev_code = 0;
            // Adds one RD item. In global scope a 32-bit little-endian value from bytes 8 to 11 is
            // multiplied by 1024; local scope always gives a zero, unchecked row. DeviceSort drops
            // the item again when the basic-system table is used, because that table has no RD.
            byte pnt = 0;
            CDeviceAnalyzerProxy DLL_DeviceAnalyzer = new CDeviceAnalyzerProxy();
            DevMemItemData ItemData = default(DevMemItemData);

            ItemData.Cheked = true;

            DLL_DeviceAnalyzer.GetDeviceCode("RD0", out dev_code, out pnt);

            ItemData.DevRange.DevCode = dev_code;
            ItemData.DevName = "RD";
            ItemData.Type = DLL_DeviceAnalyzer.GetRadixType("RD0");

            if (!IsLocal)
            {
                if (listDataRD.Count != 0)
                {
                    // Example: bytes 02 00 00 00 give 2 × 1024 = 2048 points and End 2047. An
                    // empty list, as happens with basic-system support, leaves 0.
                    ItemData.DevRange.Point += (UInt64)(listDataRD[11] << 24);
                    ItemData.DevRange.Point += (UInt64)(listDataRD[10] << 16);
                    ItemData.DevRange.Point += (UInt64)(listDataRD[9] << 8);
                    ItemData.DevRange.Point += (UInt64)listDataRD[8];
                }
                // 1024倍する。
                ItemData.DevRange.Point = ItemData.DevRange.Point * 1024;

                // Zero points produce an unchecked row, which DispGridData later greys and locks.
                if (ItemData.DevRange.Point == 0)
                {
                    ItemData.DevRange.End = 0;
                    ItemData.Cheked = false;
                }
                else
                {
                    ItemData.DevRange.End = ItemData.DevRange.Point - 1;
                }

            }
            else
            {
                ItemData.DevRange.Point = 0;
                ItemData.DevRange.Top = 0;
                ItemData.DevRange.End = 0;
                ItemData.Cheked = false;
            }

            //リスト表示
            DevMemItemList.Add(ItemData);

            return true;
        }

        /// <summary>
        /// デバイスリスト配列ソート
        /// </summary>
        private void DeviceSort()
        {
            // Copies the list, then re-adds the entries in table order by exact symbol match.
            // Entries whose symbol is not in the table are dropped, such as RD with the
            // basic-system table, and entries sharing a symbol keep their previous relative order.
            // The resulting positions are the row indexes that ChangeDispByMode, DispGridData and
            // CheckInputDataChange use.
            List<DevMemItemData> ttemData = new List<DevMemItemData>();
            for (int i = 0; i < DevMemItemList.Count; i++)
            {
                ttemData.Add(DevMemItemList[i]);
            }

            // デバイス情報を並び替えた順番のdictに格納
            IHWInfoProvider SGetter = null;
            ServiceProvider GetSupportInfoprovider = new ServiceProvider();
            GetSupportInfoprovider.ProvideService<IHWInfoProvider>(out SGetter);

            int BasicSystemSupport = SGetter.GetSupportInfo(
                HWInfoSupportCategory,
                HWInfoBasicSystem);

            Dictionary<int, string> szoutTmp;
            if (BasicSystemSupport == (int)SupportInfo.Supported)
            {
                szoutTmp = new Dictionary<int, string>()
                {
                    {(int)0,"X"},{(int)1,"Y"},{(int)2,"M"},{(int)3,"L"},{(int)4,"B"},{(int)5,"F"},{(int)6,"SB"},{(int)7,"S"},{(int)8,"T"},
                    {(int)9,"ST"},{(int)10,"C"},{(int)11,"LC"},{(int)12,"D"},{(int)13,"R"},{(int)14,"W"},{(int)15,"SD"},{(int)16,"SW"},
                    {(int)17,"SM"},{(int)18,"Z"},{(int)19,"LZ"},{(int)20,strSAX},{(int)21,strSAY},{(int)22,"SA\\M"},{(int)23,"SA\\B"},
                    {(int)24,"SA\\T"},{(int)25,"SA\\ST"},{(int)26,"SA\\C"},{(int)27,"SA\\D"},{(int)28,"SA\\W"},{(int)29,"SA\\SD"},{(int)30,"SA\\SM"}
                };
            }
            else
            {
                szoutTmp = new Dictionary<int, string>()
                {
                    {(int)0,"X"},{(int)1,"Y"},{(int)2,"M"},{(int)3,"L"},{(int)4,"B"},{(int)5,"F"},{(int)6,"SB"},{(int)7,"V"},{(int)8,"S"},
                    {(int)9,"T"},{(int)10,"LT"},{(int)11,"ST"},{(int)12,"LST"},{(int)13,"C"},{(int)14,"LC"},{(int)15,"D"},{(int)16,"W"},
                    {(int)17,"SD"},{(int)18,"SW"},{(int)19,"SM"},{(int)20,"Z"},{(int)21,"LZ"},{(int)22,"RD"},{(int)23,strSAX},{(int)24,strSAY},
                    {(int)25,"SA\\M"},{(int)26,"SA\\B"},{(int)27,"SA\\T"},{(int)28,"SA\\ST"},{(int)29,"SA\\C"},{(int)30,"SA\\D"},
                    {(int)31,"SA\\W"},{(int)32,"SA\\SD"},{(int)33,"SA\\SM"}
                };
            }

            // The list is refilled from the copy, so the builders' order is lost and only table
            // order remains.
            DevMemItemList.Clear();
            for (int i = 0; i < szoutTmp.Count; i++)
            {
                // デバイス情報の並び替え
                for (int j = 0; j < ttemData.Count; j++)
                {
                    if (szoutTmp[i] == ttemData[j].DevName)
                    {
                        // 入力順にリストにデバイス情報を格納する
                        DevMemItemList.Add(ttemData[j]);
                    }
                }
            }

        }

        private bool DispGridData(DevMemItemData ItemData)
        {
            // Appends one row and fills its cells. iLastRow is the 1-based row number, so the
            // checks 3 > n, 21 or 22, 24 or 25, 16 or 18, and 18/20/33/34/9 address indexes 0 and
            // 1, 20 and 21, 23 and 24, 15 and 17, and 17/19/32/33/8. These are the same rows
            // ChangeDispByMode locks.
            IHWInfoProvider SGetter = null;
            ServiceProvider GetSupportInfoprovider = new ServiceProvider();
            GetSupportInfoprovider.ProvideService<IHWInfoProvider>(out SGetter);

            int BasicSystemSupport = SGetter.GetSupportInfo(
                HWInfoSupportCategory,
                HWInfoBasicSystem);

            // The row number depends on how many rows were added before, so callers must add rows
            // in sorted order into an empty grid.
            m_Grid.Rows.Add();

            int iLastRow = m_Grid.Rows.Count;

            m_Grid[(int)ColumnIndex.Cheked, iLastRow - 1].Style.BackColor = System.Drawing.Color.White;
            m_Grid[(int)ColumnIndex.Cheked, iLastRow - 1].Style.SelectionBackColor = System.Drawing.Color.White;

            // The first group is X, Y and safety X/Y. In Monitor mode their check box is editable
            // and keeps the item's state only during simulation; outside simulation it is locked
            // and forced false. Other modes leave it editable. The && binds tighter than ||, so
            // each row pair is tied to its own support case.
            if ((3 > iLastRow)
                || ((21 == iLastRow) || (22 == iLastRow))
                    && (BasicSystemSupport == (int)SupportInfo.Supported)
                || ((24 == iLastRow) || (25 == iLastRow))
                    && (BasicSystemSupport != (int)SupportInfo.Supported))
            {
                if (m_nMode == (int)Mode.Monitor)
                {

                    if (m_pcReadWriteCtrl.IsSimulation())
                    {
                        m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = false;
                        m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
                    }
                    else
                    {
                        m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = true;
                        m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].Value = false;
                    }
                }
                else
                {
                    m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = false;
                    m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
                }
            }
            else if (BasicSystemSupport == (int)SupportInfo.Supported)
            {
                // With basic-system support, the SD and SM rows get a locked, cleared check box in
                // Monitor mode and an editable one in other modes.
                if ((16 == iLastRow) || (18 == iLastRow))
                {
                    if (m_nMode == (int)Mode.Monitor)
                    {
                        m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = true;
                        m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].Value = false;
                    }
                    else
                    {
                        m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = false;
                        m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
                    }
                }
                else
                {
                    // Other rows in the basic-system layout keep the column's default editability
                    // and simply take the item's check state.
                    m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
                }
            }
            else if ((18 == iLastRow)
                || (20 == iLastRow)
                || (33 == iLastRow)
                || (34 == iLastRow)
                || (9 == iLastRow))
            {
                // Without basic-system support, S, SD, SM and the safety SD and SM rows get the
                // same Monitor-mode lock.
                if (m_nMode == (int)Mode.Monitor)
                {
                    m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = true;
                    m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].Value = false;
                }
                else
                {
                    m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = false;
                    m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
                }
            }
            else
            {
                m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
            }
            // Column 1 receives the localized label and column 2 the bare symbol, which every
            // later lookup uses.
            m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevName].Value = ConvDevString(ItemData.DevName);
            m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevCode].Value = ItemData.DevName;
            // The radix text is "10" for decimal, "8" for octal and "16" for any other analyzer
            // result.
            if (RadixType.DECIMAL_NUMBER == ItemData.Type)
            {
                m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Type].Value = Radix10;
            }
            else if (RadixType.OCTAL_NUMBER == ItemData.Type)
            {
                m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Type].Value = Radix8;
            }
            else
            {
                m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Type].Value = Radix16;
            }
            // Points are always written in decimal, while start and end use the row's radix. Start
            // 0 and end 4095 become "0" and "4095", "0" and "7777", or "0" and "FFF".
            m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Point].Value =
                ItemData.DevRange.Point.ToString();
            if (Radix10 == (string)m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Type].Value)
            {
                m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevRangeTop].Value =
                    ItemData.DevRange.Top.ToString("D");
                m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevRangeEnd].Value =
                    ItemData.DevRange.End.ToString("D");
            }
            else if (Radix8 == (string)m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Type].Value)
            {
                m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevRangeTop].Value =
                    Convert.ToString((long)ItemData.DevRange.Top, 8);
                m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevRangeEnd].Value =
                    Convert.ToString((long)ItemData.DevRange.End, 8);
            }
            else
            {
                m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevRangeTop].Value =
                    ItemData.DevRange.Top.ToString("X");
                m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevRangeEnd].Value =
                    ItemData.DevRange.End.ToString("X");
            }

            // A row whose point, start and end texts are all "0" is greyed and locked in every
            // column, including its check box, so an undefined device cannot be selected.
            if ("0" == (string)m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.Point].Value
                && "0" == (string)m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevRangeTop].Value
                && "0" == (string)m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevRangeEnd].Value)
            {
                for (int i = 0; i < m_Grid.Rows[iLastRow - 1].Cells.Count; i++)
                {
                    m_Grid.Rows[iLastRow - 1].Cells[i].Style.BackColor
                             = System.Drawing.SystemColors.AppWorkspace;
                    m_Grid.Rows[iLastRow - 1].Cells[i].Style.SelectionBackColor
                             = System.Drawing.SystemColors.AppWorkspace;
                    m_Grid.Rows[iLastRow - 1].Cells[i].ReadOnly = true;
                }
            }
            // The row height follows the grid font plus the fixed margin.
            int iHeight = m_Grid.Rows[iLastRow - 1].Cells[(int)ColumnIndex.DevName].DataGridView.Font.Height;
            m_Grid.Rows[iLastRow - 1].Height = iHeight + m_iRowStringMargin;

            //SFC未使用はデバイスを非表示
            if (BasicSystemSupport != (int)SupportInfo.Supported
                && "S" == ItemData.DevName
                && !this.sfcSupport)
            {
                // The hidden S row stays in the grid, so row indexes still match the sort table,
                // and GetFormData still stores it.
                m_Grid.Rows[iLastRow - 1].Visible = false;
            }

            return true;

        }

        private string ConvDevString(string szDevName)
        {
            // Maps a bare symbol to its localized label, choosing the label table by basic-system
            // support. A symbol missing from the table yields null through TryGetValue.
            string szRet = "";
            using (StringTable cStrTbl = StringTable.CreateStringTable(this))
            {
                IHWInfoProvider SGetter = null;
                ServiceProvider GetSupportInfoprovider = new ServiceProvider();
                GetSupportInfoprovider.ProvideService<IHWInfoProvider>(out SGetter);

                int BasicSystemSupport = SGetter.GetSupportInfo(
                    HWInfoSupportCategory,
                    HWInfoBasicSystem);

                Dictionary<string, string> szStrout;
                if (BasicSystemSupport == (int)SupportInfo.Supported)
                {
                    szStrout = new Dictionary<string, string>()
                    {
                        {"X",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_X)},
                        {"Y",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_Y)},
                        {"M",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_M)},
                        {"L",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_L)},
                        {"B",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_B)},
                        {"F",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_F)},
                        {"SB",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_SB)},
                        {"S",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_S)},
                        {"T",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_T)},
                        {"ST",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_ST)},
                        {"C",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_C)},
                        {"LC",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_LC)},
                        {"D",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_D)},
                        {"R",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_R)},
                        {"W",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_W)},
                        {"SD",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_SD)},
                        {"SW",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_SW)},
                        {"SM",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_SM)},
                        {"Z",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_Z)},
                        {"LZ",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_LZ)},
                        {strSAX,cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_X)},
                        {strSAY,cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_Y)},
                        {"SA\\M",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_M)},
                        {"SA\\B",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_B)},
                        {"SA\\T",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_T)},
                        {"SA\\ST",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_ST)},
                        {"SA\\C",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_C)},
                        {"SA\\D",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_D)},
                        {"SA\\W",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_W)},
                        {"SA\\SD",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_SD)},
                        {"SA\\SM",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_SM)}
                    };
                }
                else
                {
                    szStrout = new Dictionary<string, string>()
                    {
                        {"X",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_X)},
                        {"Y",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_Y)},
                        {"M",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_M)},
                        {"B",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_B)},
                        {"SB",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_SB)},
                        {"F",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_F)},
                        {"V",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_V)},
                        {"S",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_S)},
                        {"T",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_T)},
                        {"LT",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_LT)},
                        {"ST",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_ST)},
                        {"LST",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_LST)},
                        {"C",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_C)},
                        {"LC",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_LC)},
                        {"D",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_D)},
                        {"W",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_W)},
                        {"SD",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_SD)},
                        {"SW",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_SW)},
                        {"SM",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_SM)},
                        {"L",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_L)},
                        {"Z",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_Z)},
                        {"LZ",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_LZ)},
                        {"RD",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_DETAIL_DEVICE_RD)},
                        {strSAX,cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_X)},
                        {strSAY,cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_Y)},
                        {"SA\\M",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_M)},
                        {"SA\\B",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_B)},
                        {"SA\\T",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_T)},
                        {"SA\\ST",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_ST)},
                        {"SA\\C",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_C)},
                        {"SA\\D",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_D)},
                        {"SA\\W",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_W)},
                        {"SA\\SD",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_SD)},
                        {"SA\\SM",cStrTbl.GetString((GXW3StringID)StringID.IDS_DEV_MEM_SAFETY_SM)}
                    };
                }

                for (int i = 0; i < szStrout.Count; i++)
                {
                    szStrout.TryGetValue(szDevName, out szRet);
                }
            }

            return szRet;
        }

        #region ボタンイベント
        /// <summary>
        /// OKボタン
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {

            // Validation runs in this order: the data name (in the device-data and target-monitor
            // modes), at least one checked row, then the link and buffer numbers (in the
            // device-data modes). The first failure shows its message and keeps the dialog open.
            RetrunValue RCheck = RetrunValue.Noset;

            IHWInfoProvider SGetter = null;
            ServiceProvider GetSupportInfoprovider = new ServiceProvider();
            GetSupportInfoprovider.ProvideService<IHWInfoProvider>(out SGetter);

            int BasicSystemSupport = SGetter.GetSupportInfo(
                    HWInfoSupportCategory,
                    HWInfoBasicSystem);


            // The name check runs only in the modes that store a named data set; Monitor mode
            // skips it.
            if (m_nMode == (int)Mode.WriteDeviceData || m_nMode == (int)Mode.TargetMonitor || m_nMode == (int)Mode.ReadDeviceData)
            {
                // デバイスデータ名のチェック
                CheckResults cCheckResults;

                // exist is true for an invalid name, not for an existing one. An existing name
                // resets it to false further down.
                bool exist = false;
                if (string.IsNullOrEmpty(textBox_DeviceDataName.Text))
                {
                    exist = true;
                }
                else
                {
                    ServiceProvider provider = new ServiceProvider();
                    ICheckerController CheckerController = null;
                    provider.ProvideService<ICheckerController>(out CheckerController);

                    // エンティティ取得 start
                    EntityProvider EntityProvider = new EntityProvider();
                    try
                    {

                        // ルートエンティティ
                        EntityFw.IRoot RootEntity = EntityProvider.FindRoot("Project");

                        ProjectInfo.Project.IProject ProjectEntity = ((EntityFw.IElement)RootEntity).FindFirstDescendant(
                            ProjectInfo.Project.Types.Project)
                            as ProjectInfo.Project.IProject;

                        // The checker validates the text as a DeviceMemory data name for the
                        // project's CPU type, and any result it reports counts as a problem.
                        CheckerController.CheckDataName(
                            textBox_DeviceDataName.Text,
                            "Project",
                            ProjectInfo.Project.Types.DeviceMemory,
                            ProjectEntity.PCType,
                            out cCheckResults);
                        if (cCheckResults.GetSize() > 0)
                        {
                            exist = true;
                        }
                        foreach (EntityFw.IElement element in ((EntityFw.IElement)RootEntity).FindDescendants(ProjectInfo.Project.Types.DeviceMemory))
                        {
                            // An existing element with this name, compared case-insensitively,
                            // clears the error, so reusing a known name is accepted even if the
                            // checker reported it.
                            if (textBox_DeviceDataName.Text.ToUpper(GXW3CultureInfo.CurrentCulture) == element.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
                            {
                                exist = false;
                                break;
                            }
                        }
                    }
                    finally
                    {
                        if (EntityProvider != null)
                        {
                            // Dispose処理
                            EntityProvider.Dispose();
                        }
                    }
                    // エンティティ取得 end
                }

                // An invalid or empty name stops here and the dialog stays open.
                if (exist)
                {
                    // メッセージ表示
                    System.Windows.Forms.MessageBox.Show(
                        PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_UNREGIST_DEV_NAME),
                        PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
            }


            // Without simulation in Monitor mode, rows 0 and 1 are ignored, because their check
            // boxes are forced off.
            int iStartRow = 0;
            if (m_nMode == (int)Mode.Monitor)
            {
                if (m_pcReadWriteCtrl.IsSimulation())
                {
                    iStartRow = 0;
                }
                else
                {
                    iStartRow = 2;
                }
            }
            else
            {
                iStartRow = 0;
            }

            // The loop stops at the first checked row; RCheck stays Noset if none is found.
            for (int i = iStartRow; i < m_Grid.Rows.Count; i++)
            {
                if ((bool)m_Grid[(int)ColumnIndex.Cheked, i].Value == true)
                {
                    RCheck = RetrunValue.Success;
                    break;
                }
            }

            // Link and buffer checks run only in the two device-data modes. In target-monitor mode
            // only the name and the selection matter.
            if (m_nMode == (int)Mode.WriteDeviceData
                || m_nMode == (int)Mode.ReadDeviceData)
            {
                // モードがデバイスデータ書込みまたは読出しの場合追加項目もチェックする
                if (RetrunValue.Success == RCheck
                    && true == checkBox_Link.Checked)
                {
                    // An empty link box gives LinkNull, and text that does not parse counts as 0.
                    if (string.Empty == textBox3_Maime.Text)
                    {
                        RCheck = RetrunValue.LinkNull;
                    }
                    else
                    {
                        int iTodouRd = 0;
                        int imai = 0;

                        if (int.TryParse(textBox3_Maime.Text, out imai))
                        {
                            iTodouRd = imai;
                        }
                        // Accepted link values run from 1 to 239: "12" passes, while "0" and "250"
                        // give LinkOver.
                        if (0 < iTodouRd && iTodouRd < 240)
                        {
                            RCheck = RetrunValue.Success;
                        }
                        else
                        {
                            RCheck = RetrunValue.LinkOver;
                        }
                    }
                }
                // The buffer check receives the basic-system support value as its pattern.
                CheckBuffMemory(ref RCheck, BasicSystemSupport);
            }

            // Only a full pass saves and closes; any other result shows its message.
            if (RetrunValue.Success == RCheck)
            {
                // The flag is set before saving so the stored record counts as confirmed, and
                // RestoreDispData will accept it the next time the dialog opens.
                m_bUserConfirmed = true;

                //入力情報が変更されているか否かを判定する
                if (CheckInputDataChange())
                {
                    //変更されている場合は、未保存状態フラグを設定する
                    SetUnsavedStateFlag();
                }

                // ユーザー設定の名称更新（EGに保存しておく）
                m_szDevMenName = textBox_DeviceDataName.Text;
                // ユーザー設定情報の保存
                SaveData();
                // The change test above runs before SaveData, because afterwards form and store
                // are equal. Saving first also means the FormClosing handler raised by Close finds
                // no change and closes without asking.
                DialogResult = DialogResult.OK;
                this.Close();

                // The form is disposed right after closing; the caller reads DialogResult, not
                // control values.
                this.Dispose(true);
            }
            else
            {
                // エラーメッセージ表示
                ShowErrorMsg(RCheck, BasicSystemSupport);
            }
        }

        /// <summary>
        /// バッファメモリの確認を行う
        /// </summary>
        /// <param name="RCheck">エラー詳細</param>
        /// <param name="iRetPattern">サポート情報</param>
        private void CheckBuffMemory(ref RetrunValue RCheck, int iRetPattern)
        {
            // Runs only when the earlier checks passed and the buffer box is ticked. An empty box
            // gives BufNull; otherwise the text is parsed as hex, and text that is not hex makes
            // Convert throw.
            int iBuffMem;
            if (RetrunValue.Success == RCheck
                    && true == checkBox_Bufmem.Checked)
            {
                if (string.Empty == textBox_BufDevice.Text)
                {
                    RCheck = RetrunValue.BufNull;

                }
                else
                {
                    // The value is hex text, so "3E0" becomes 992.
                    iBuffMem = Convert.ToInt32(textBox_BufDevice.Text, 16);
                    // Pattern 1 accepts 1 to 16: "10" passes and "11" (17) fails. Pattern 2
                    // accepts 0 to 255 or 992 to 993: "3E1" passes and "3E2" fails. Any other
                    // pattern accepts 0 to 255 or 992 to 995.
                    if (1 == iRetPattern)
                    {
                        // １～１６
                        if (1 <= iBuffMem && 16 >= iBuffMem)
                        {
                            RCheck = RetrunValue.Success;
                        }

                        // 上記以外はエラー
                        else
                        {

                            RCheck = RetrunValue.BufOver;

                        }
                    }
                    else if (2 == iRetPattern)
                    {
                        // ０～２５５　９９２～９９３　
                        if (0 <= iBuffMem && 255 >= iBuffMem ||
                             992 <= iBuffMem && 993 >= iBuffMem)
                        {
                            RCheck = RetrunValue.Success;
                        }

                        // 上記以外はエラー
                        else
                        {

                            RCheck = RetrunValue.BufOver;

                        }
                    }
                    else
                    {
                        // ０～２５５　９９２～９９５　
                        if (0 <= iBuffMem && 256 > iBuffMem ||
                             992 <= iBuffMem && 996 > iBuffMem)
                        {
                            RCheck = RetrunValue.Success;
                        }

                        // 上記以外はエラー
                        else
                        {

                            RCheck = RetrunValue.BufOver;

                        }
                    }

                }

            }
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="RCheck"></param>
        private void ShowErrorMsg(RetrunValue RCheck, int iRetPattern)
        {

            // Maps the OK result to one message. The buffer range message varies with the same
            // pattern values as CheckBuffMemory. Any result not listed, including Noset, gets the
            // no-device-selected message.
            if (RetrunValue.BufOver == RCheck)
            {
                //　バッファメモリ設定範囲チェック
                if (1 == iRetPattern)
                {
                    System.Windows.Forms.MessageBox.Show(
                        PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BUF_UNSETTING_CLOUD),
                            PLCDataOperationMessage.Instance.GetString(
                                (GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                }
                else if (2 == iRetPattern)
                {
                    System.Windows.Forms.MessageBox.Show(
                        PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BUF_UNSETTING_QB),
                            PLCDataOperationMessage.Instance.GetString(
                                (GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(
                        PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BUF_UNSETTING),
                            PLCDataOperationMessage.Instance.GetString(
                                (GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                }
            }
            else if (RetrunValue.LinkOver == RCheck)
            {
                // リンク判定用デバイス設定範囲チェック
                System.Windows.Forms.MessageBox.Show(
                    PLCDataOperationMessage.Instance.GetString(
                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_LINK_UNSETTING),
                        PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
            }
            else if (RetrunValue.BufNull == RCheck)
            {
                // バッファメモリ先頭デバイス未入力
                System.Windows.Forms.MessageBox.Show(
                    PLCDataOperationMessage.Instance.GetString(
                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_BUFMEM_NONE),
                        PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
            }
            else if (RetrunValue.LinkNull == RCheck)
            {
                // リンク判定用デバイス未入力
                System.Windows.Forms.MessageBox.Show(
                    PLCDataOperationMessage.Instance.GetString(
                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_LINK_NONE),
                        PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
            }
            else
            {
                // １つ以上デバイスを選択する
                System.Windows.Forms.MessageBox.Show(
                    PLCDataOperationMessage.Instance.GetString(
                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_MATCH_NONE),
                        PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
            }

        }
        #endregion ボタンイベント

        #region 設定保存
        /// <summary>
        /// 設定の保存
        /// </summary>
        public void SaveData()
        {
            // Public entry for saving: it reads the dialog into a record and writes it under the
            // name in the text box. Initialize calls it to store the baseline and OK calls it to
            // store the user's choice.
            DialogID.DeviceMemoryItemDataList DevMemDataList;

            // ダイアログの情報取得
            GetFormData(out DevMemDataList);

            // エンティティデータの保存
            SetEntityData(DevMemDataList.strDataName, DevMemDataList);
        }

        /// <summary>
        /// 未保存状態にするUnsavedStateフラグを立てる。
        /// </summary>
        private void SetUnsavedStateFlag()
        {
            // Finds the setting element the same way GetEntityData does, creating the dialog
            // folder if it is missing, and sets its unsaved flag. Nothing happens if the setting
            // element does not exist.
            string szDevMemName = textBox_DeviceDataName.Text;
            if (m_nMode == (int)Mode.Monitor)
            {
                szDevMemName = szDevMemName + "_Write";//OK/NGチェックコンテンツ毎で保存しておくため、名前を変更
            }
            else
            {
                szDevMemName = szDevMemName + "_Read";//OK/NGチェックコンテンツ毎で保存しておくため、名前を変更
            }

            EntityProvider provider = new EntityProvider();
            EntityFw.IRoot root = provider.FindRoot("Project");
            EntityFw.IElement elementFunctions = ((EntityFw.IElement)root).FindFirstDescendant(ProjectInfo.Functions.Types.FunctionsFolder);

            EntityFw.IElement OnlineOperationDlgFolder = elementFunctions.FindFirstChild(OnlineDlg.Types.OnlineOperationDlgFolder);

            if (OnlineOperationDlgFolder == null)
            {
                OnlineOperationDlgFolder = provider.CreateElement(OnlineDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", elementFunctions);
            }

            if (OnlineOperationDlgFolder != null)
            {
                EntityFw.IElement DevMemSettingData = OnlineOperationDlgFolder.FindChild("DeviceMemorySettingData");

                if (DevMemSettingData != null)
                {
                    DialogID.IDeviceMemorySettingData pDeviceMemorySettingData = DevMemSettingData as DialogID.IDeviceMemorySettingData;
                    pDeviceMemorySettingData.SetUnsavedStateFlag(true);
                }
            }
        }
        #endregion 設定保存

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // 閉じる処理を実行
            this.Close();
            // Close raises FormClosing first. If the user declined there, closeCancel is set, so
            // the flag is cleared and the still-open form is not disposed.
            if (closeCancel)
            {
                closeCancel = false;
                return;
            }

            this.Dispose(true);
        }

        private void radBtn_PointTop_CheckedChanged(
                        object sender,
                        EventArgs e)
        {
            // Pattern shared by the input-mode handlers: the sender's Checked value chooses white
            // and editable or grey and locked, applied to the point column of checked rows.
            // Callers may pass a temporary radio button to force either state.
            System.Drawing.Color forecolor;
            bool bdisable;
            int iStartRow = 0;
            if (((RadioButton)sender).Checked)
            {
                forecolor = System.Drawing.Color.White;
                bdisable = false;
            }
            else
            {
                forecolor = System.Drawing.SystemColors.AppWorkspace;
                bdisable = true;
            }

            // Without simulation in Monitor mode rows 0 and 1 are skipped, matching the lock
            // ChangeDispByMode applies to X and Y.
            if (m_nMode == (int)Mode.Monitor)
            {
                if (m_pcReadWriteCtrl.IsSimulation())
                {
                    iStartRow = 0;
                }
                else
                {
                    iStartRow = 2;
                }
            }
            else
            {
                iStartRow = 0;
            }

            // Only checked rows change, so unchecked rows stay locked whatever the input mode.
            for (int i = iStartRow; i < m_Grid.Rows.Count; i++)
            {
                if ((bool)m_Grid[(int)ColumnIndex.Cheked, i].Value == true)
                {
                    m_Grid[(int)ColumnIndex.Point, i].Style.BackColor
                                = forecolor;
                    m_Grid[(int)ColumnIndex.Point, i].Style.SelectionBackColor
                                = forecolor;
                    m_Grid[(int)ColumnIndex.Point, i].ReadOnly
                                = bdisable;
                }
            }
        }

        private void radBtn_TopLast_CheckedChanged(
                        object sender,
                        EventArgs e)
        {
            // Same as the point handler, but toggles the end column.
            System.Drawing.Color forecolor;
            bool bdisable;
            int iStartRow = 0;
            if (((RadioButton)sender).Checked)
            {
                forecolor = System.Drawing.Color.White;
                bdisable = false;
            }
            else
            {
                forecolor = System.Drawing.SystemColors.AppWorkspace;
                bdisable = true;
            }
            if (m_nMode == (int)Mode.Monitor)
            {
                if (m_pcReadWriteCtrl.IsSimulation())
                {
                    iStartRow = 0;
                }
                else
                {
                    iStartRow = 2;
                }
            }
            else
            {
                iStartRow = 0;
            }

            for (int i = iStartRow; i < m_Grid.Rows.Count; i++)
            {
                if ((bool)m_Grid[(int)ColumnIndex.Cheked, i].Value == true)
                {
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.BackColor
                                = forecolor;
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.SelectionBackColor
                                = forecolor;
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].ReadOnly
                                = bdisable;
                }
            }
        }

        private void radBtn_Global_CheckedChanged(
                        object sender,
                        EventArgs e)
        {
            // Runs on both check and uncheck; every run rebuilds the rows from the parameters for
            // global scope, discarding unsaved row edits.
            RefreshDispGrid(false);
        }

        private void radBtn_Local_CheckedChanged(
                        object sender,
                        EventArgs e)
        {
            // Rebuilds the rows for local scope, then toggles the end column according to the
            // sender's state.
            RefreshDispGrid(true);
            
            System.Drawing.Color forecolor;
            bool bdisable;
            int iStartRow = 0;
            if (((RadioButton)sender).Checked)
            {
                forecolor = System.Drawing.Color.White;
                bdisable = false;
            }
            else
            {
                forecolor = System.Drawing.SystemColors.AppWorkspace;
                bdisable = true;
            }
            if (m_nMode == (int)Mode.Monitor)
            {
                if (m_pcReadWriteCtrl.IsSimulation())
                {
                    iStartRow = 0;
                }
                else
                {
                    iStartRow = 2;
                }
            }
            else
            {
                iStartRow = 0;
            }

            // Unlike the input-mode handlers, rows whose check box is locked are left alone here.
            for (int i = iStartRow; i < m_Grid.Rows.Count; i++)
            {
                if ((false == m_Grid[(int)ColumnIndex.Cheked, i].ReadOnly) &&
                    (bool)m_Grid[(int)ColumnIndex.Cheked, i].Value == true)
                {
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.BackColor
                                = forecolor;
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.SelectionBackColor
                                = forecolor;
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].ReadOnly
                                = bdisable;
                }
            }
        }
        /// <summary>
        /// デフォルトボタン
        /// </summary>
        private void button_Default_Click(object sender, EventArgs e)
        {

            // Asks for confirmation. On Yes it restores global scope and the parameter defaults
            // and, in the device-data modes, clears the buffer and link inputs. Nothing is stored
            // until OK.
            IHWInfoProvider SGetter = null;
            ServiceProvider GetSupportInfoprovider = new ServiceProvider();
            GetSupportInfoprovider.ProvideService<IHWInfoProvider>(out SGetter);

            int BasicSystemSupport = SGetter.GetSupportInfo(
                    HWInfoSupportCategory,
                    HWInfoBasicSystem);
            // A different prompt text is used when basic-system support is UnSupported.
            GXW3StringID strID = (GXW3StringID)StringID.IDS_UTIL_OPERATION_Q_DEV_EN;
            if (BasicSystemSupport == (int)SupportInfo.UnSupported)
            {
                strID = (GXW3StringID)StringID.IDS_UTIL_OPERATION_Q_DEV_EN_EX;
            }

            // 「初期設定しますか？」の問合せ
            if (DialogResult.Yes == PLCDataOperationMessage.Instance.ShowSelectDialog(strID,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxDefaultButton.Button1))
            {
                // Checking global raises the scope handlers, which rebuild the grid; the explicit
                // rebuild below then makes sure global defaults are shown even if the radio was
                // already checked.
                radBtn_global.Checked = true;
                radBtn_local.Checked = false;
                RefreshDispGrid(false);

                ChangeDispByMode();
                // Buffer and link inputs exist only in the device-data modes, so only those are
                // reset.
                if ((int)Mode.WriteDeviceData == m_nMode
                     || (int)Mode.ReadDeviceData == m_nMode)
                {
                    // バッファメモリ・リンク設定を初期化する
                    checkBox_Bufmem.Checked = false;
                    textBox_BufDevice.Text = "";
                    checkBox_Link.Checked = false;
                    textBox3_Maime.Text = "";
                }
            }
        }

        /// <summary>
        /// セル⇒チェンジ時　バリデート
        /// </summary>
        private void m_Grid_CellValidating(
            object sender,
            DataGridViewCellValidatingEventArgs e)
        {
            //ユーザ入力値チェック
            DataGridView MyGrid = (DataGridView)sender;

            // 新しい行では処理を行わない。
            if (e.RowIndex == MyGrid.NewRowIndex || !MyGrid.IsCurrentCellDirty)
            {
                return;
            }

            // Leaving a cell by clicking Cancel or Default abandons the edit without validation,
            // so those buttons work while an invalid value is typed.
            if (button_Cancel.ContainsFocus || button_Default.ContainsFocus)
            {
                m_Grid.CancelEdit();
                return;
            }

            // A rejected value is reverted, and e.Cancel keeps focus in the cell. InputDataChecker
            // has already shown the message.
            if (InputDataChecker(MyGrid, (string)e.FormattedValue) == false)
            {
                MyGrid.CancelEdit();//入力セルフォーカスをあてないようにする
                e.Cancel = true;
                return;
            }

        }

        /// <summary>
        /// 入力規制チェック---CellValidating
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="FormattedValue"></param>
        /// <returns></returns>
        private bool InputDataChecker(DataGridView dgv, string FormattedValue)
        {
            // Checks a typed value for the current cell before it is committed; columns other than
            // point, start and end pass. A value that passes its column check then goes to
            // CheckDeviceRange, which asks the device checker whether the resulting device numbers
            // exist.
            bool bCheckRet = false;
            int iColumnIndex = dgv.CurrentCell.ColumnIndex;

            // Point counts: empty text or exactly "0" is rejected with the zero-points message.
            if ((int)ColumnIndex.Point == iColumnIndex)
            {
                //点数
                if (String.Empty == FormattedValue || "0" == FormattedValue)
                {
                    System.Windows.Forms.MessageBox.Show(//点数が　0点
                        PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_POINT),
                        PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    return false;
                }

                bCheckRet = true;
            }
            // Start column: empty text is rejected silently.
            if ((int)ColumnIndex.DevRangeTop == iColumnIndex)
            {
                //開始
                if ("" == FormattedValue)
                {
                    return false;
                }

                ulong lStart = 0;
                ulong lEnd = 0;
                // Start is the typed value and end the committed end cell, both in the row's
                // radix; invalid hex or octal text makes Convert throw.
                if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                {
                    lStart = Convert.ToUInt64(FormattedValue, 16);
                    lEnd = Convert.ToUInt64((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 16);
                }
                else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                {
                    lStart = Convert.ToUInt64(FormattedValue, 8);
                    lEnd = Convert.ToUInt64((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 8);
                }
                else
                {
                    ulong ulWk1 = 0;
                    ulong ulWk2 = 0;
                    if (ulong.TryParse(FormattedValue, out ulWk1))
                    {
                        lStart = ulWk1;
                    }
                    if (ulong.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, out ulWk2))
                    {
                        lEnd = ulWk2;
                    }
                }
                //終点
                if (lStart > lEnd)
                {
                    // A start above the end is an error only in start/end mode. In point mode the
                    // end is recalculated later, so it is accepted.
                    if (!radBtn_PointTop.Checked)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            PLCDataOperationMessage.Instance.GetString(
                                (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_START),
                            PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                else
                {
                    //デバイス種類ビット単位かワード単位か
                    short iDevKind = 0;
                    CDeviceAnalyzerProxy temAnalizer = new CDeviceAnalyzerProxy();

                    // Bit devices (kind 1) have their start rounded up to the unit before it is
                    // compared with the end.
                    iDevKind = temAnalizer.GetDeviceKind((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + "0");

                    if (DeviceKindBit == iDevKind)
                    {
                        ulong ulUnitPoint = 0;
                        if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            ulUnitPoint = Convert.ToUInt64(FormattedValue, 16);
                        }
                        else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            ulUnitPoint = Convert.ToUInt64(FormattedValue, 8);
                        }
                        else
                        {
                            ulong wk = 0;
                            if (ulong.TryParse(FormattedValue, out wk))
                            {
                                ulUnitPoint = wk;
                            }
                        }
                        if (radBtn_local.Checked)
                        {
                            // 設定単位で割りきれる
                            uint uiSettingUnit = 0;
                            string szMessage = "";
                            GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value,
                                out uiSettingUnit, out szMessage);
                            // Local scope rounds to the unit from GetLoalDeviceInputRangeUnit. For
                            // M (unit 64) a start of 100 becomes 128 and is rejected if the end is
                            // below 128.
                            ulong surpu = ulUnitPoint % uiSettingUnit;
                            if (surpu != 0)
                            {
                                ulUnitPoint += (uiSettingUnit - surpu);
                            }
                            //求めた点数がlEndを超えているか
                            if (ulUnitPoint > lEnd)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    szMessage,
                                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                        else
                        {
                            // 16で割りきれる
                            ulong surpu = ulUnitPoint % 16;
                            // Global scope rounds to 16: a start of 100 becomes 112 and is
                            // rejected when the end is 111 or less.
                            if (surpu != 0)
                            {
                                ulUnitPoint = ulUnitPoint + (16 - surpu);
                            }
                            //求めた使用ビット数がlEndを超えているか
                            if (ulUnitPoint > lEnd)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    PLCDataOperationMessage.Instance.GetString(
                                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BIT_SURPS),
                                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Word devices are checked against the unit only in local scope, and there
                        // the typed text is parsed as decimal.
                        if (radBtn_local.Checked)
                        {
                            // ワードデバイスの時
                            ulong ulUnitPoint = 0;
                            ulong wk = 0;
                            if (ulong.TryParse(FormattedValue, out wk))
                            {
                                ulUnitPoint = wk;
                            }
                            uint uiSettingUnit = 0;
                            string szMessage = "";
                            GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value,
                                out uiSettingUnit, out szMessage);
                            ulong surpu = ulUnitPoint % uiSettingUnit;
                            if (surpu != 0)
                            {
                                ulUnitPoint += (uiSettingUnit - surpu);
                            }
                            //求めた点数がlEndを超えているか
                            if (ulUnitPoint > lEnd)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    szMessage,
                                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                    }
                }

                bCheckRet = true;
            }
            // End column: empty text is rejected silently, and an end below the start is always an
            // error, whatever the input mode.
            if ((int)ColumnIndex.DevRangeEnd == iColumnIndex)
            {
                //終了
                if ("" == FormattedValue)
                {
                    return false;
                }

                // Here the typed text is the end and the start comes from the committed cell.
                ulong lStart = 0;
                ulong lEnd = 0;
                if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                {
                    lStart = Convert.ToUInt64((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 16);
                    lEnd = Convert.ToUInt64(FormattedValue, 16);
                }
                else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                {
                    lStart = Convert.ToUInt64((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 8);
                    lEnd = Convert.ToUInt64(FormattedValue, 8);
                }
                else
                {
                    ulong ulWk1 = 0;
                    ulong ulWk2 = 0;
                    if (ulong.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, out ulWk1))
                    {
                        lStart = ulWk1;
                    }
                    if (ulong.TryParse(FormattedValue, out ulWk2))
                    {
                        lEnd = ulWk2;
                    }
                }

                //終点が開始より小さい
                if (lEnd < lStart)
                {
                    System.Windows.Forms.MessageBox.Show(
                        PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_END),
                        PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    //デバイス種類ビット単位かワード単位か
                    short iDevKind = 0;
                    CDeviceAnalyzerProxy temAnalizer = new CDeviceAnalyzerProxy();

                    iDevKind = temAnalizer.GetDeviceKind((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + "0");

                    if (DeviceKindBit == iDevKind)
                    {
                        ulong ulUnitPoint = 0;
                        if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            ulUnitPoint = Convert.ToUInt64(FormattedValue, 16);
                        }
                        else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            ulUnitPoint = Convert.ToUInt64(FormattedValue, 8);
                        }
                        else
                        {
                            ulong wk = 0;
                            if (ulong.TryParse(FormattedValue, out wk))
                            {
                                ulUnitPoint = wk;
                            }
                        }
                        if (radBtn_local.Checked)
                        {
                            // 設定単位で割りきれる
                            uint uiSettingUnit = 0;
                            string szMessage = "";
                            GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value,
                                out uiSettingUnit, out szMessage);
                            // In local scope the end is rounded up to the unit and compared with
                            // the start; for M (unit 64) an end of 100 becomes 128.
                            ulong surpu = ulUnitPoint % uiSettingUnit;
                            if (surpu != 0)
                            {
                                ulUnitPoint += (uiSettingUnit - surpu);
                            }
                            //求めた点数が開始を下回っているか
                            if (ulUnitPoint < lStart)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    szMessage,
                                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                        else
                        {
                            // 16で割りきれる
                            ulong surpu = ulUnitPoint % 16;
                            // In global scope bit-device ends are rounded up to 16 before the
                            // comparison.
                            if (surpu != 0)
                            {
                                ulUnitPoint = ulUnitPoint + (16 - surpu);
                            }

                            //求めた使用ビット数が開始デバイスを下回っているか
                            if (ulUnitPoint < lStart)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    PLCDataOperationMessage.Instance.GetString(
                                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BIT_SURPS),
                                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (radBtn_local.Checked)
                        {
                            // ワードデバイスの時
                            ulong ulUnitPoint = 0;
                            ulong wk = 0;
                            if (ulong.TryParse(FormattedValue, out wk))
                            {
                                ulUnitPoint = wk;
                            }

                            uint uiSettingUnit = 0;
                            string szMessage = "";
                            GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value,
                                out uiSettingUnit, out szMessage);
                            ulong surpu = ulUnitPoint % uiSettingUnit;
                            if (surpu != 0)
                            {
                                ulUnitPoint += (uiSettingUnit - surpu);
                            }
                            //求めた点数が開始を下回っているか
                            if (ulUnitPoint < lStart)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    szMessage,
                                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                    }
                }
                bCheckRet = true;
            }

            // Only a value that passed its column check is range-checked; a failure shows the
            // out-of-range message.
            if (bCheckRet == true && CheckDeviceRange(dgv, FormattedValue) == false)
            {
                System.Windows.Forms.MessageBox.Show(
                    PLCDataOperationMessage.Instance.GetString(
                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_MAX_DEVICE),
                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }


        private bool CheckDeviceRange(
                            DataGridView dgv,
                            string FormattedValue)
        {
            // Builds a device string from the row's symbol and the typed value, so "D" and "100"
            // give "D100".
            string szDevice = (string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value
                + FormattedValue;

            bool safeDev = false;
            if (szDevice.StartsWith("SA\\"))
            {
                safeDev = true;
            }

            // In local scope a "#" is inserted, giving "#D100", or "SA\#D100" for a safety device.
            if (radBtn_local.Checked == true)
            {
                //ローカルデバイス
                if (safeDev)
                {
                    szDevice = szDevice.Replace("SA\\", "SA\\#");
                }
                else
                {
                    szDevice = "#" + szDevice;
                }
            }

            int iColumnIndex = dgv.CurrentCell.ColumnIndex;
            // Start and end values are checked directly as device numbers.
            if ((int)ColumnIndex.DevRangeTop == iColumnIndex
                || (int)ColumnIndex.DevRangeEnd == iColumnIndex)
            {
                if (CheckDeviceRangebyCheckerController(safeDev, szDevice) == false)
                {
                    return false;
                }
            }

            // When the point count changes, or the start changes in point mode, the last device of
            // the range is computed and replaces the string checked below.
            if ((int)ColumnIndex.Point == iColumnIndex
                || ((int)ColumnIndex.DevRangeTop == iColumnIndex
                    && radBtn_PointTop.Checked))
            {
                if (GetCheckDeviceString(dgv, FormattedValue, out szDevice) == false)
                {
                    return false;
                }
            }

            // RD is checked against the open block size from the parameters rather than the
            // checker, and its value is parsed as decimal.
            if ("RD" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value)
            {
                int iRange = 0;
                int iDev = 0;
                if (int.TryParse(FormattedValue, out iDev))
                {
                    iRange = iDev;
                }
                // A point count is turned into a last number first: 2048 points become 2047.
                if ((int)ColumnIndex.Point == iColumnIndex)
                {
                    // 点数の場合は最終デバイス番号に変換する
                    iRange = iRange - 1;
                }

                if (CheckRDDeviceRange(iRange) == false)
                {
                    return false;
                }
            }
            else if (CheckDeviceRangebyCheckerController(safeDev, szDevice) == false)
            {
                return false;
            }
            return true;
        }

        private bool CheckDeviceRangebyCheckerController(bool safeDev, string szDevice)
        {
            //デバイスがエラーの場合にfalseとなる

            using (EntityProvider EntityProvider = new EntityProvider())
            {
                // Asks the checker service to validate one device string for the project's CPU
                // type.
                ProjectInfo.Project.IProject ProjectEntity = ((EntityFw.IElement)EntityProvider.FindRoot("Project"))
                    .FindFirstDescendant(ProjectInfo.Project.Types.Project)
                    as ProjectInfo.Project.IProject;

                CheckResults cCheckResults = null;
                ServiceProvider provider = new ServiceProvider();
                ICheckerController CheckerController = null;
                provider.ProvideService<ICheckerController>(out CheckerController);

                CheckerController.DeviceCheck(
                    ProjectEntity.PCType,
                    szDevice, safeDev,
                    out cCheckResults);

                // The check passes only when exactly one result comes back and its error code is
                // 0.
                if (1 != cCheckResults.GetSize() ||
                    0 != cCheckResults.GetErrorCode(0))
                {
                    return false;
                }
            }

            return true;
        }

        private bool CheckRDDeviceRange(int iRange)
        {
            // Reads parameter block 0x3403 again and takes bytes 8 to 11 (little-endian) times
            // 1024 as the RD limit; iRange must be below it. The block must hold at least 12
            // bytes.
            bool bResult = false;

            List<byte> ucDataAry = new List<byte>();
            ST_PARAM_CPU_INFO UtilCpuInfo = null;
            using (EntityProvider provider = new EntityProvider())
            {
                ProjectInfo.Project.IProject Project = (ProjectInfo.Project.IProject)((EntityFw.IElement)provider.FindRoot("Project")).FindFirstDescendant(ProjectInfo.Project.Types.Project);
                UtilCpuInfo = new ST_PARAM_CPU_INFO(Project.PCType, Project.ExecMode);
            }
            ServiceProvider provider2 = new ServiceProvider();
            IPLCFormatController _pLCFormatController = null;
            provider2.ProvideService<IPLCFormatController>(out _pLCFormatController);
            _pLCFormatController.GetPLCData_CPU(UtilCpuInfo, 0x3403, ucDataAry);
            int iOpen = 0;
            iOpen = (int)(ucDataAry[11] << 24);
            iOpen += (int)(ucDataAry[10] << 16);
            iOpen += (int)(ucDataAry[9] << 8);
            iOpen += (int)ucDataAry[8];
            iOpen = iOpen * 1024;
            // Example: a value of 2 gives 2048, so last number 2047 passes and 2048 fails.
            if (iRange < iOpen)
            {
                // 先頭デバイスからOpenブロック最終デバイスまでは使用可能
                bResult = true;
            }

            return bResult;
        }

        private bool GetCheckDeviceString(DataGridView dgv, string FormattedValue, out string devPoint)
        {
            // Computes the last device of a range as points + start - 1, formats it in the row's
            // radix, and prefixes the symbol plus any local "#". It returns false only when a
            // point count typed into the point column is zero or does not parse.
            devPoint = string.Empty;

            string lStart = string.Empty;
            string lEnd = string.Empty;

            CDeviceAnalyzerProxy temAnalizer = new CDeviceAnalyzerProxy();
            short iDevKind = temAnalizer.GetDeviceKind((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + "0");

            int iColumnIndex = dgv.CurrentCell.ColumnIndex;
            // 点数を変更したときの処理
            if ((int)ColumnIndex.Point == iColumnIndex)
            {
                // In this branch lStart holds the typed point text and lEnd the start cell's text.
                lStart = FormattedValue;
                lEnd = (string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value;
                ulong ulTmp = 0;
                ulong.TryParse(lStart, out ulTmp);
                // 点数
                if (ulTmp == 0)
                {

                    return false;
                }
            }
            else
            {
                // When the start was edited, lStart holds the point cell and lEnd the typed start.
                lStart = (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value;
                lEnd = FormattedValue;
            }
            ulong ulPoint = 0;
            ulong.TryParse(lStart, out ulPoint);

            ulong surpu = 0;
            // Bit devices round the point count up to 16 here, whatever the scope.
            if (DeviceKindBit == iDevKind)
            {
                surpu = ulPoint % 16;
                if (surpu != 0)
                {
                    ulPoint += (16 - surpu);
                }
            }

            ulong ulTop = 0;
            if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
            {
                ulTop = Convert.ToUInt64(lEnd, 16);
            }
            else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
            {
                ulTop = Convert.ToUInt64(lEnd, 8);
            }
            else
            {
                ulong.TryParse(lEnd, out ulTop);
            }

            if (DeviceKindBit == iDevKind)
            {
                surpu = ulTop % 16;
                if (surpu != 0)
                {
                    ulTop += (16 - surpu);
                }
            }

            // Hex row example: 20 points become 32, start "10" is 16, and 32 + 16 - 1 = 47,
            // written "2F".
            ulong ulWork = ulPoint + ulTop;
            ulWork--;

            string szWork = string.Empty;
            if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
            {
                szWork = Convert.ToString((long)ulWork, 16).ToUpper(GXW3CultureInfo.CurrentCulture);
            }
            else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
            {
                szWork = Convert.ToString((long)ulWork, 8).ToUpper(GXW3CultureInfo.CurrentCulture);
            }
            else
            {
                szWork = Convert.ToString(ulWork);
            }
            // The symbol comes from the row's symbol column, and a null value contributes nothing
            // to the string.
            devPoint = dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value?.ToString() + szWork;

            bool safeDev = false;
            if (devPoint.StartsWith("SA\\"))
            {
                safeDev = true;
            }

            if (radBtn_local.Checked == true)
            {
                //ローカルデバイス
                if (safeDev)
                {
                    devPoint = devPoint.Replace("SA\\", "SA\\#");
                }
                else
                {
                    devPoint = "#" + devPoint;
                }
            }
            return true;
        }

        /// <summary>
        /// セル⇒チェンジ時　チェック
        /// </summary>
        private void m_Grid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after a value has passed validation and normalizes it through InputDataChecked.
            // Leaving the cell through Cancel or Default abandons the edit instead.
            DataGridView MyGrid = (DataGridView)sender;

            // 新しい行では処理を行わない。
            if (e.RowIndex == MyGrid.NewRowIndex)
            {
                return;
            }

            if (button_Cancel.ContainsFocus || button_Default.ContainsFocus)
            {
                m_Grid.CancelEdit();
                return;
            }

            // Rows whose check box is locked are left unchanged.
            if(MyGrid.CurrentRow.Cells[(int)ColumnIndex.Cheked].ReadOnly == true)
            {
                // 値ロジック不要の行は終了
                m_Grid.CancelEdit();
                return;
            }

            // チェックボックス以外の列
            if (MyGrid.CurrentCell.ColumnIndex != (int)ColumnIndex.Cheked)
            {
                // Check-box edits are handled by the dirty-state handler, so only the number
                // columns reach here.
                InputDataChecked(MyGrid,
                                 (string)MyGrid.CurrentCell.FormattedValue);
            }
        }


        /// <summary>
        /// 数値の入力補完
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="FormattedValue"></param>
        private void InputDataChecked(
                            DataGridView dgv,
                            string FormattedValue)
        {
            // Normalizes the committed value and keeps point, start and end consistent. Points and
            // bit-device numbers are rounded up to their unit with a message, numbers are
            // rewritten in the row's radix, and the linked column is then recalculated from the
            // input mode.
            int iColumnIndex = dgv.CurrentCell.ColumnIndex;
            if ((int)ColumnIndex.Point == iColumnIndex)
            {
                CDeviceAnalyzerProxy temAnalizer = new CDeviceAnalyzerProxy();

                short iDevKind = temAnalizer.GetDeviceKind((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + "0");

                if (DeviceKindBit == iDevKind)
                {
                    ulong ulUnitPoint = 0;
                    ulong wk = 0;
                    if (ulong.TryParse(FormattedValue, out wk))
                    {
                        ulUnitPoint = wk;
                    }
                    ulong ulTmpPoint = ulUnitPoint;
                    if ((int)ColumnIndex.DevRangeEnd == iColumnIndex)
                    {
                        ulTmpPoint += 1;
                    }

                    // Local scope with unit 64: 100 points leave a remainder of 36, so after the
                    // message the cell becomes 100 + 28 = 128.
                    if (radBtn_local.Checked)
                    {
                        // Localの時
                        uint uiSettingUnit = 0;
                        string szMessage = "";
                        GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value,
                            out uiSettingUnit, out szMessage);
                        // A zero count is reported first and leaves the cell unchanged.
                        ulong surpu = ulTmpPoint % uiSettingUnit;
                        if (ulTmpPoint == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                    PLCDataOperationMessage.Instance.GetString(
                                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_POINT),
                                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                        }
                        else if (surpu != 0)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                szMessage,
                                PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            // 設定単位の倍数になる値を求める
                            ulong ulDev = ulUnitPoint + (uiSettingUnit - surpu);

                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = ulDev.ToString("D");
                        }
                        else
                        {
                            // 点数の補完を行う
                            m_Grid.CurrentCell.Value = ulUnitPoint.ToString("D");
                        }
                    }
                    else
                    {
                        // 16で割りきれる
                        ulong surpu = ulTmpPoint % 16;
                        // Global bit devices round points to 16, so 20 becomes 32; a count already
                        // a multiple is just rewritten in decimal.
                        if (ulTmpPoint == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                    PLCDataOperationMessage.Instance.GetString(
                                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_POINT),
                                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                        }
                        else if (surpu != 0)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                PLCDataOperationMessage.Instance.GetString(
                                (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BIT_SURPS),
                                PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            // 求めた使用ビット数で16の倍数になる値を求める
                            ulong ulDev = ulUnitPoint + (16 - surpu);

                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = ulDev.ToString("D");
                        }
                        else
                        {
                            // 点数の補完を行う
                            m_Grid.CurrentCell.Value = ulUnitPoint.ToString("D");
                        }
                    }
                }
                else if (radBtn_local.Checked)
                {
                    // Localの時
                    // ワードデバイスの時

                    // 点数の補完を行う
                    ulong ulUnitPoint = 0;
                    // Local word devices are rounded to their unit in the same way, so D (unit 4)
                    // with 10 points becomes 12.
                    ulong wk = 0;
                    if (ulong.TryParse(FormattedValue, out wk))
                    {
                        ulUnitPoint = wk;
                    }
                    ulong ulTmpPoint = ulUnitPoint;
                    if ((int)ColumnIndex.DevRangeEnd == iColumnIndex)
                    {
                        ulTmpPoint += 1;
                    }
                    uint uiSettingUnit = 0;
                    string szMessage = "";
                    GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value,
                        out uiSettingUnit, out szMessage);
                    ulong surpu = ulTmpPoint % uiSettingUnit;
                    if (ulTmpPoint == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(
                                PLCDataOperationMessage.Instance.GetString(
                                    (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_POINT),
                                PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                    }
                    else if (surpu != 0)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            szMessage,
                            PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        // 求めた使用点数でuiSettingUnitの倍数になる値を求める
                        ulong ulDev = ulUnitPoint + (uiSettingUnit - surpu);

                        // 数値の補完を行う
                        m_Grid.CurrentCell.Value = ulDev.ToString("D");
                    }
                    else
                    {
                        // 点数の補完を行う
                        m_Grid.CurrentCell.Value = ulUnitPoint.ToString("D");
                    }
                }
                else
                {
                    // 点数の補完を行う
                    ulong ulDev = 0;
                    // Global word devices only have the point text rewritten as plain decimal, or
                    // 0 if it does not parse.
                    ulong wk = 0;
                    if (ulong.TryParse(FormattedValue, out wk))
                    {
                        ulDev = wk;
                    }
                    m_Grid.CurrentCell.Value = ulDev.ToString("D");
                }

                // 終了範囲の制御
                if (radBtn_PointTop.Checked)
                {
                    // 終点 = 開始 + 点数 - 1

                    if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // Point mode derives the end as points + start - 1 in the row's radix: a
                        // hex row with 32 points and start "10" gets end "2F".
                        uint strtRange = 0;
                        if (uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out strtRange))
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value =
                                (strtRange + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 16) - 1).ToString("X");
                        }
                    }
                    else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        uint strtRange = 0;
                        if (uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out strtRange))
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value =
                                Convert.ToString(strtRange + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 8) - 1, 8);
                        }
                    }
                    else
                    {
                        uint strtRange = 0;
                        uint unitPoint = 0;
                        // Decimal rows need both cells to parse: 100 points with start 200 give
                        // end 299. If either fails, the end stays as it was.
                        bool bGetStrtRange = uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out strtRange);
                        bool bGetUnitPoint = uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, out unitPoint);
                        if ((bGetStrtRange) && (bGetUnitPoint))
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value =
                                (strtRange + unitPoint - 1).ToString();
                        }
                    }
                }
                else
                {
                    // 点数 = 終点 - 開始 + 1

                    if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // Start/end mode derives the points as end - start + 1: hex end "2F" with
                        // start "10" gives 32.
                        dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value =
                            (1 + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 16)
                                - Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 16)).ToString();
                    }
                    else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value =
                            (1 + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 8)
                                - Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 8)).ToString();
                    }
                    else
                    {
                        // Decimal example: end 299 and start 200 give 100 points. Unparsable text
                        // leaves the point cell unchanged.
                        uint endRange = 0;
                        uint strtRange = 0;
                        bool bGetEndRange = uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, out endRange);
                        bool bGetStrtRange = uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, out strtRange);
                        if ((bGetEndRange) && (bGetStrtRange))
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value =
                                (1 + endRange - strtRange).ToString();
                        }
                    }
                }
            }
            else if (((int)ColumnIndex.DevRangeTop == iColumnIndex)
                     || ((int)ColumnIndex.DevRangeEnd == iColumnIndex)
                     )
            {
                // Start and end of bit devices must line up with the unit; the same unit table and
                // messages as for points apply.
                CDeviceAnalyzerProxy temAnalizer = new CDeviceAnalyzerProxy();

                short iDevKind = temAnalizer.GetDeviceKind((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + "0");

                if (DeviceKindBit == iDevKind)
                {
                    ulong ulUnitPoint = 0;
                    if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        ulUnitPoint = Convert.ToUInt64(FormattedValue, 16);
                    }
                    else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        ulUnitPoint = Convert.ToUInt64(FormattedValue, 8);
                    }
                    else
                    {
                        ulong wk = 0;
                        if (ulong.TryParse(FormattedValue, out wk))
                        {
                            ulUnitPoint = wk;
                        }
                    }

                    // For the end column 1 is added first, because a valid end is one below a
                    // multiple: with unit 16, end 31 passes and end 32 does not.
                    ulong ulTmpPoint = ulUnitPoint;
                    if ((int)ColumnIndex.DevRangeEnd == iColumnIndex)
                    {
                        ulTmpPoint += 1;
                    }

                    if (radBtn_local.Checked)
                    {
                        // Localの時
                        uint uiSettingUnit = 0;
                        string szMessage = "";
                        GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value,
                            out uiSettingUnit, out szMessage);
                        // Local example: an M start of 100 leaves a remainder of 36 with unit 64
                        // and becomes 128, rewritten in the row's radix.
                        ulong surpu = ulTmpPoint % uiSettingUnit;

                        if (surpu != 0)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                szMessage,
                                PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            // 設定単位の倍数になる値を求める
                            ulong ulDev = ulUnitPoint + (uiSettingUnit - surpu);

                            if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                            {
                                // 数値の補完を行う
                                m_Grid.CurrentCell.Value = ulDev.ToString("X");
                            }
                            else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                            {
                                // 数値の補完を行う
                                m_Grid.CurrentCell.Value = Convert.ToString((long)ulDev, 8);
                            }
                            else
                            {
                                // 数値の補完を行う
                                m_Grid.CurrentCell.Value = ulDev.ToString("D");
                            }
                        }
                        else if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = ulUnitPoint.ToString("X");
                        }
                        else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = Convert.ToString((long)ulUnitPoint, 8);
                        }
                        else
                        {
                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = ulUnitPoint.ToString("D");
                        }
                    }
                    else
                    {
                        // 16で割りきれる
                        ulong surpu = ulTmpPoint % 16;

                        // Global example: end 0x1E (30) gives 31 after the +1, a remainder of 15,
                        // so the cell becomes 30 + 1 = 31, written "1F". A start of 20 becomes 32.
                        if (surpu != 0)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                PLCDataOperationMessage.Instance.GetString(
                                (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BIT_SURPS),
                               PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);
                            // 求めた使用ビット数で16の倍数になる値を求める
                            ulong ulDev = ulUnitPoint + (16 - surpu);

                            if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                            {
                                // 数値の補完を行う
                                m_Grid.CurrentCell.Value = ulDev.ToString("X");
                            }
                            else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                            {
                                // 数値の補完を行う
                                m_Grid.CurrentCell.Value = Convert.ToString((long)ulDev, 8);
                            }
                            else
                            {
                                // 数値の補完を行う
                                m_Grid.CurrentCell.Value = ulDev.ToString("D");
                            }
                        }
                        else if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = ulUnitPoint.ToString("X");
                        }
                        else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = Convert.ToString((long)ulUnitPoint, 8);
                        }
                        else
                        {
                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = ulUnitPoint.ToString("D");
                        }
                    }
                }
                else if (radBtn_local.Checked)
                {
                    // Localの時
                    // ワードデバイスの時
                    ulong ulUnitPoint = 0;
                    // Local word devices round the value to the unit. The typed text is parsed as
                    // decimal here, then written back in the row's radix.
                    ulong wk = 0;
                    if (ulong.TryParse(FormattedValue, out wk))
                    {
                        ulUnitPoint = wk;
                    }
                    ulong ulTmpPoint = ulUnitPoint;
                    if ((int)ColumnIndex.DevRangeEnd == iColumnIndex)
                    {
                        ulTmpPoint += 1;
                    }
                    uint uiSettingUnit = 0;
                    string szMessage = "";
                    GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value,
                        out uiSettingUnit, out szMessage);
                    ulong surpu = ulTmpPoint % uiSettingUnit;
                    if (surpu != 0)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            szMessage,
                            PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        // 設定単位の倍数になる値を求める
                        ulong ulDev = ulUnitPoint + (uiSettingUnit - surpu);

                        if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = ulDev.ToString("X");
                        }
                        else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = Convert.ToString((long)ulDev, 8);
                        }
                        else
                        {
                            // 数値の補完を行う
                            m_Grid.CurrentCell.Value = ulDev.ToString("D");
                        }
                    }
                    else if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 数値の補完を行う
                        m_Grid.CurrentCell.Value = ulUnitPoint.ToString("X");
                    }
                    else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 数値の補完を行う
                        m_Grid.CurrentCell.Value = Convert.ToString((long)ulUnitPoint, 8);
                    }
                    else
                    {
                        // 数値の補完を行う
                        m_Grid.CurrentCell.Value = ulUnitPoint.ToString("D");
                    }
                }
                else
                {
                    // Global word devices are only reformatted in the row's radix: hex "0ff"
                    // becomes "FF".
                    ulong ulUnitPoint = 0;
                    if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        ulUnitPoint = Convert.ToUInt64(FormattedValue, 16);
                    }
                    else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        ulUnitPoint = Convert.ToUInt64(FormattedValue, 8);
                    }
                    else
                    {
                        ulong wk = 0;
                        if (ulong.TryParse(FormattedValue, out wk))
                        {
                            ulUnitPoint = wk;
                        }
                    }
                    // 各単位毎に整形して表示されるようにする
                    if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // Hex values are always written in uppercase without leading zeros.
                        m_Grid.CurrentCell.Value = ulUnitPoint.ToString("X");
                    }
                    else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        m_Grid.CurrentCell.Value = Convert.ToString((long)ulUnitPoint, 8);
                    }
                    else
                    {
                        m_Grid.CurrentCell.Value = ulUnitPoint.ToString("D");
                    }
                }

                // 終了範囲の制御
                if (radBtn_PointTop.Checked)
                {
                    // 終点 = 開始 + 点数 - 1

                    if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // After a start or end change the same derivation runs as for the point
                        // column: point mode recalculates the end, and start/end mode recalculates
                        // the points.
                        uint strtRange = 0;
                        if (uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out strtRange))
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value =
                                (strtRange + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 16) - 1).ToString("X");
                        }
                    }
                    else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        uint strtRange = 0;
                        if (uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out strtRange))
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value =
                                Convert.ToString(strtRange + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 8) - 1, 8);
                        }
                    }
                    else
                    {
                        uint strtRange = 0;
                        uint unitPoint = 0;
                        bool bGetStrtRange = uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out strtRange);
                        bool bGetUnitPoint = uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, out unitPoint);

                        if ((bGetStrtRange) && (bGetUnitPoint))
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value =
                                (strtRange + unitPoint - 1).ToString();
                        }
                    }
                }
                else
                {
                    // 点数 = 終点 - 開始 + 1

                    if (Radix16 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // Hex example: end "FF" and start "0" give 256 points.
                        dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value =
                            (1 + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 16)
                                - Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 16)).ToString();
                    }
                    else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value =
                            (1 + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 8)
                                - Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 8)).ToString();
                    }
                    else
                    {
                        uint endRange = 0;
                        uint strtRange = 0;

                        bool bGetEndRange = uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, out endRange);
                        bool bGetStrtRange = uint.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, out strtRange);

                        if (bGetEndRange && bGetStrtRange)
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value =
                                (1 + endRange - strtRange).ToString();
                        }
                    }
                }
            }
        }

        private void m_Grid_EditingControlShowing(Object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // 数値を入力するコラムのKeypressイベントで制御する
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // The grid reuses its text-box editor, so each handler is removed before the right
                // ones are attached for the current cell. Without the removals, filters from
                // earlier cells would accumulate.
                DataGridView dgv = (DataGridView)sender;
                DataGridViewTextBoxEditingControl txtCtrl =
                    (DataGridViewTextBoxEditingControl)e.Control;
                // 数値制限
                txtCtrl.KeyPress -= new KeyPressEventHandler(m_Grid_KeyPress10);
                txtCtrl.KeyPress -= new KeyPressEventHandler(m_Grid_KeyPress16);
                txtCtrl.KeyPress -= new KeyPressEventHandler(m_Grid_KeyPress8);
                txtCtrl.KeyPress -= new KeyPressEventHandler(m_Grid_CheckMaxLength); // 入力最大桁数制限用
                // The length limit is removed and re-added so it is attached exactly once,
                // whatever the column.
                txtCtrl.KeyPress += new KeyPressEventHandler(m_Grid_CheckMaxLength); // 入力最大桁数制限用

                // The Enter handler is removed here and added back only for the number columns.
                txtCtrl.PreviewKeyDown -= new PreviewKeyDownEventHandler(RunStep_PreviewKeyDown);

                int iColumnIndex = dgv.CurrentCell.ColumnIndex;
                // Start and end get the key filter for the row's radix, while points always get
                // the decimal filter. Both get the Enter handler.
                if (((int)ColumnIndex.DevRangeTop == iColumnIndex)
                    || ((int)ColumnIndex.DevRangeEnd == iColumnIndex))
                {
                    if (Radix10 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        txtCtrl.KeyPress += new KeyPressEventHandler(m_Grid_KeyPress10);
                    }
                    else if (Radix8 == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        txtCtrl.KeyPress += new KeyPressEventHandler(m_Grid_KeyPress8);
                    }
                    else
                    {
                        txtCtrl.KeyPress += new KeyPressEventHandler(m_Grid_KeyPress16);
                    }
                    txtCtrl.PreviewKeyDown += new PreviewKeyDownEventHandler(RunStep_PreviewKeyDown);
                }
                else if ((int)ColumnIndex.Point == iColumnIndex)
                {
                    txtCtrl.KeyPress += new KeyPressEventHandler(m_Grid_KeyPress10);
                    txtCtrl.PreviewKeyDown += new PreviewKeyDownEventHandler(RunStep_PreviewKeyDown);
                }
            }
        }


        /// <summary>
        /// Blocks every key except 0 to 9 and backspace (code 8). Also attached to the link number
        /// text box.
        /// </summary>
        private void m_Grid_KeyPress10(object sender, KeyPressEventArgs e)
        {
            //１０進数しか入力できないように制限をかける
            if (e.KeyChar < (char)48 || e.KeyChar > (char)57)
            {
                // 0...9以外は処理しない
                if (e.KeyChar != (char)8)
                {
                    // バックスペース(8)以外の文字が押された場合、KeyPressイベントの処理済みにする
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Allows 0 to 9, A to F, a to f and backspace. Used for hex cells and the buffer text box.
        /// </summary>
        private void m_Grid_KeyPress16(object sender, KeyPressEventArgs e)
        {
            //１６進数しか入力できないように制限をかける
            if (e.KeyChar < (char)48 || e.KeyChar > (char)57)
            {
                // 0...9以外は処理しない
                if (e.KeyChar != (char)8
                        && e.KeyChar != (char)65 && e.KeyChar != (char)66 && e.KeyChar != (char)67
                        && e.KeyChar != (char)68 && e.KeyChar != (char)69 && e.KeyChar != (char)70
                        && e.KeyChar != (char)97 && e.KeyChar != (char)98 && e.KeyChar != (char)99
                        && e.KeyChar != (char)100 && e.KeyChar != (char)101 && e.KeyChar != (char)102)
                {
                    // バックスペース(8)　A～F　a～f 以外
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Allows 0 to 7 and backspace for octal cells; the designer also attaches it to the grid's
        /// own KeyPress.
        /// </summary>
        private void m_Grid_KeyPress8(object sender, KeyPressEventArgs e)
        {
            //8進数しか入力できないように制限をかける
            if (e.KeyChar < (char)48 || e.KeyChar > (char)55)
            {
                // 0...7以外は処理しない
                if (e.KeyChar != (char)8)
                {
                    // バックスペース(8)以外の文字が押された場合、KeyPressイベントの処理済みにする
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// エンターキー押下時の処理--PreviewKeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RunStep_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enterキーをおした時に入力規制チェックを行う
            if (Keys.Return == e.KeyCode)
            {
                // Enter validates the edited text with InputDataChecker. If it passes, the value
                // is normalized, committed, written back, normalized again and committed; a
                // failing value is reverted.
                if (InputDataChecker(m_Grid, (string)(m_Grid.CurrentCell.EditedFormattedValue)))
                {
                    InputDataChecked(m_Grid, (string)(m_Grid.CurrentCell.EditedFormattedValue));

                    // The formatted value is kept across EndEdit and written back, then normalized
                    // again before the second EndEdit.
                    string szkeep = (string)(m_Grid.CurrentCell.FormattedValue);
                    m_Grid.EndEdit();
                    m_Grid.CurrentCell.Value = szkeep;
                    InputDataChecked(m_Grid, (string)(m_Grid.CurrentCell.Value));
                    m_Grid.EndEdit();
                    // Moves to the same column one row down; on the last row the cursor stays put.
                    if (m_Grid.CurrentCell.RowIndex < m_Grid.RowCount - 1)
                    {
                        // 次の行に移動するよう制御する
                        m_Grid.CurrentCell = m_Grid[m_Grid.CurrentCell.ColumnIndex, m_Grid.CurrentCell.RowIndex + 1];
                    }
                }
                else
                {
                    m_Grid.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Delete (key value 46) on an editable cell resets it to "0". The exceptions are an end
        /// whose start parses above 0, a start whose number 0 the checker rejects in this scope,
        /// and any point cell; those show a message and keep their value.
        /// </summary>
        private void m_Grid_KeyDown(Object sender, KeyEventArgs e)
        {
            // 編集可能なセルで DEL 押下時
            if (46 == e.KeyValue && !m_Grid.CurrentCell.ReadOnly)
            {
                // The start is parsed as decimal, so a hex start such as "A" counts as 0 here.
                if ((int)ColumnIndex.DevRangeEnd == m_Grid.CurrentCell.ColumnIndex)
                {
                    ulong ulTmp = 0;
                    ulong.TryParse((string)m_Grid.Rows[m_Grid.CurrentCell.RowIndex].Cells[(int)ColumnIndex.DevRangeTop].Value, out ulTmp);
                    if (ulTmp > 0)
                    {
                        // 終了点は開始点より小さくできないのでメッセージで制御する
                        System.Windows.Forms.MessageBox.Show(
                            PLCDataOperationMessage.Instance.GetString(
                            (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_END),
                            PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        // 入力値の変更は行わない
                        e.Handled = false;
                        return;
                    }
                }

                // Checks device number 0 for the row's symbol, with the local "#" inserted when
                // local scope is active.
                if ((int)ColumnIndex.DevRangeTop == m_Grid.CurrentCell.ColumnIndex)
                {
                    string szName = (string)m_Grid.Rows[m_Grid.CurrentCell.RowIndex].Cells[(int)ColumnIndex.DevCode].Value + "0";
                    bool safeDev = false;
                    if (szName.StartsWith("SA\\"))
                    {
                        safeDev = true;
                    }

                    if (radBtn_local.Checked == true)
                    {
                        //ローカルデバイス
                        if (safeDev)
                        {
                            szName = szName.Replace("SA\\", "SA\\#");
                        }
                        else
                        {
                            szName = "#" + szName;
                        }
                    }

                    if (CheckDeviceRangebyCheckerController(safeDev, szName) == false)
                    {
                        // エラーメッセージ表示して入力値の変更は行わない
                        System.Windows.Forms.MessageBox.Show(
                                                    PLCDataOperationMessage.Instance.GetString(
                                                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_MAX_DEVICE),
                                                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                        e.Handled = false;
                        return;
                    }
                }

                // Point counts may never be cleared to zero.
                if ((int)ColumnIndex.Point == m_Grid.CurrentCell.ColumnIndex)
                {
                    // 点数は　0　にしない
                    System.Windows.Forms.MessageBox.Show(
                        PLCDataOperationMessage.Instance.GetString(
                        (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_POINT),
                        PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    // 入力値の変更は行わない
                    e.Handled = false;
                    return;
                }

                // それ以外は値をクリアする
                m_Grid.CurrentCell.Value = "0";
                e.Handled = true;
            }
        }

        /// <summary>
        /// Once the editor holds 10 characters, further digits and hex letters are swallowed;
        /// backspace and other keys still pass.
        /// </summary>
        private void m_Grid_CheckMaxLength(Object sender, KeyPressEventArgs e)
        {
            // 入力桁数チェック
            if (((DataGridViewTextBoxEditingControl)sender).Text.Length >= m_DeviceInputMaxLength)
            {
                // リミット値を超え、入力されたキーが数字の場合
                if ('0' <= e.KeyChar && e.KeyChar <= '9')
                {
                    // 入力された数字は無視
                    e.Handled = true;
                }
                // リミット値を超え、入力されたキーが16進の英字の場合
                else if ('A' <= e.KeyChar && e.KeyChar <= 'F'
                        || 'a' <= e.KeyChar && e.KeyChar <= 'f')
                {
                    // 入力された文字は無視
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// ダイアログが閉じる前
        /// </summary>
        private void DevMemDetailSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            //入力情報が変更されているか否かを判定する
            if (CheckInputDataChange())
            {
                //変更されている場合は、メッセージを表示する
                if (DialogResult.Yes == PLCDataOperationMessage.Instance.ShowSelectDialog((GXW3StringID)StringID.IDS_UTIL_OPERATION_QUESTION_IF_SAVED,
                    MessageBoxButtons.YesNo,
                    MessageBoxDefaultButton.Button1))
                {
                    // 「はい」を押した場合

                    //入力中の数値が有効でない場合も入力中の数値をクリアしたのち、ダイアログを閉じる
                    m_Grid.CancelEdit();
                }
                else
                {
                    //「いいえ」を押した場合
                    e.Cancel = true;
                    // Answering No cancels the close and records it, so button_Cancel_Click does
                    // not dispose the form. Answering Yes, or having no change, abandons the cell
                    // being edited and lets the form close without saving.
                    closeCancel = true;
                }
            }
            else
            {
                //入力情報に変更がなければ無条件でダイアログを閉じる
                m_Grid.CancelEdit();
            }
        }


        /// <summary>
        ///デバイスの表示状態が変更された時に、行のイネーブル状態を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_DevMem_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Wired in the designer to the grid's CurrentCellDirtyStateChanged, despite its name.
            DataGridView MyGrid = (DataGridView)sender;

            // Only the check-box column is handled.
            if (MyGrid.CurrentCell.ColumnIndex == MyGrid.CurrentRow.Cells[(int)ColumnIndex.Cheked].ColumnIndex)
            {
                // Committing at once makes Value hold the new bool, so the row follows the box
                // without leaving the cell.
                MyGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);

                //チェックボックスの状態に応じて、行の活性、非活性を制御する
                if ((bool)(MyGrid.CurrentRow.Cells[(int)ColumnIndex.Cheked].Value) == false)
                {
                    // Unchecking greys and locks columns 1 to 6 of the row; the check box itself
                    // stays usable.
                    for (int i = 1; i < MyGrid.ColumnCount; i++)
                    {
                        MyGrid.CurrentRow.Cells[i].Style.BackColor
                            = System.Drawing.SystemColors.AppWorkspace;
                        MyGrid.CurrentRow.Cells[i].Style.SelectionBackColor
                            = System.Drawing.SystemColors.AppWorkspace;
                        MyGrid.CurrentRow.Cells[i].ReadOnly = true;
                    }
                }
                else
                {
                    if ((bool)(MyGrid.CurrentRow.Cells[(int)ColumnIndex.Cheked].Value) == true)
                    {
                        // Checking enables point and start in point mode, and start and end
                        // otherwise.
                        if (radBtn_PointTop.Checked)
                        {
                            for (int i = (int)ColumnIndex.Point; i <= (int)ColumnIndex.DevRangeTop; i++)
                            {
                                MyGrid.CurrentRow.Cells[i].Style.BackColor
                                    = System.Drawing.Color.White;
                                MyGrid.CurrentRow.Cells[i].Style.SelectionBackColor
                                    = System.Drawing.Color.White;
                                MyGrid.CurrentRow.Cells[i].ReadOnly = false;
                            }
                        }
                        else
                        {
                            for (int i = (int)ColumnIndex.DevRangeTop; i <= (int)ColumnIndex.DevRangeEnd; i++)
                            {
                                MyGrid.CurrentRow.Cells[i].Style.BackColor
                                    = System.Drawing.Color.White;
                                MyGrid.CurrentRow.Cells[i].Style.SelectionBackColor
                                    = System.Drawing.Color.White;
                                MyGrid.CurrentRow.Cells[i].ReadOnly = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ダイアログ表示上で使用される情報を格納し、ダイアログのエンティティ情報に返す
        /// SetEntityData()が必要。
        /// </summary>
        private void GetFormData(out DialogID.DeviceMemoryItemDataList DevMemDataList)
        {
            // Reads the whole dialog into a new record for SetEntityData and CheckInputDataChange;
            // it never writes to the store. Every grid row becomes one item in row order, hidden
            // rows included.
            byte dev_code = 0;
            byte hiByte = 0;
            DevMemDataList = new DialogID.DeviceMemoryItemDataList();
            DevMemDataList.ItemDataList = new List<DialogID.DeviceMemoryItemData>();
            CDeviceAnalyzerProxy DA = new CDeviceAnalyzerProxy();

            if ("" != textBox_DeviceDataName.Text)
            {
                DevMemDataList.strDataName = textBox_DeviceDataName.Text;
            }
            else
            {
                DevMemDataList.strDataName = "";
            }

            // The confirmation flag is copied as it is; it becomes true only through OK or a
            // restored confirmed record.
            DevMemDataList.bUserConfirmed = m_bUserConfirmed;
            DevMemDataList.bDevRange = checkBox_DevMem.Checked;

            DevMemDataList.bBufMem = checkBox_Bufmem.Checked;
            // An empty buffer box is stored as 99, a marker that RestoreDispData turns back into
            // an empty box. Otherwise the text is parsed as hex, so "3E0" becomes 992.
            if ("" != textBox_BufDevice.Text)
            {
                DevMemDataList.lBufMem = Convert.ToInt32(textBox_BufDevice.Text, 16);
            }
            else
            {
                DevMemDataList.lBufMem = 99;
            }

            DevMemDataList.bLinkMem = checkBox_Link.Checked;

            // An empty link box is stored as 0, and unparsable text also gives 0.
            if ("" != textBox3_Maime.Text)
            {
                int.TryParse(textBox3_Maime.Text, out DevMemDataList.lLinkMem);
            }
            else
            {
                DevMemDataList.lLinkMem = 0;
            }

            // The input mode is stored so RestoreDispData can select the same radio.
            DevMemDataList.bOptPointEnd = radBtn_PointTop.Checked;

            // The row count is stored so CheckInputDataChange can detect a different device list.
            DevMemDataList.lDetailCount = m_Grid.Rows.Count;

            // The scope is stored so InitDispGridList can rebuild the parameter rows for the same
            // scope.
            DevMemDataList.bIsLocal = radBtn_local.Checked;

            DialogID.DeviceMemoryItemData ItemData;

            // グリッドの値読込み
            for (int i = 0; i < m_Grid.Rows.Count; i++)
            {
                // ユーザー設定情報
                ItemData = new DialogID.DeviceMemoryItemData();
                // Each check cell must hold a bool, which DispGridData always sets.
                ItemData.bDevSelected = (bool)m_Grid.Rows[i].Cells[(int)ColumnIndex.Cheked].Value;
                DA.GetDeviceCode((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevCode].Value + "0", out dev_code, out hiByte);
                // The two analyzer bytes are combined into one code: high 1 and low 2 give 258.
                ItemData.ucDevCode = (hiByte << 8) + dev_code;
                ItemData.strDevName = (string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevName].Value;

                ItemData.strDevSymbol = (string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevCode].Value;
                // The radix text becomes 10, 8 or 16, which chooses the parsing below.
                int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.Type].Value, out ItemData.lNumScale);
                int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.Point].Value, out ItemData.lPoint);
                // Decimal rows: the range length is the point count in point mode, otherwise end +
                // 1 - start, so 0 to 99 gives 100.
                if (10 == ItemData.lNumScale)
                {
                    int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeTop].Value, out ItemData.lStart);
                    int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, out ItemData.lEnd);
                    if (radBtn_PointTop.Checked)
                    {
                        ItemData.lDevRange = ItemData.lPoint;
                    }
                    else
                    {
                        int End = 0;
                        int Top = 0;
                        int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, out End);
                        int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeTop].Value, out Top);
                        ItemData.lDevRange = (End + 1) - Top;
                    }
                }
                else if (8 == ItemData.lNumScale)
                {
                    // 8進数は10進数に変換して保持する
                    ItemData.lStart = Convert.ToInt32((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeTop].Value, 8);
                    ItemData.lEnd = Convert.ToInt32((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, 8);
                    if (radBtn_PointTop.Checked)
                    {
                        ItemData.lDevRange = ItemData.lPoint - ItemData.lStart;
                    }
                    else
                    {
                        ItemData.lDevRange = (ItemData.lEnd + 1) - ItemData.lStart;
                    }
                }
                else
                {
                    // 16進数は10進数に変換して保持する
                    ItemData.lStart = Convert.ToInt32((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeTop].Value, 16);
                    // Hex start and end are stored as decimal numbers, so "FFF" becomes 4095.
                    ItemData.lEnd = Convert.ToInt32((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, 16);
                    if (radBtn_PointTop.Checked)
                    {
                        ItemData.lDevRange = ItemData.lPoint;
                    }
                    else
                    {
                        ItemData.lDevRange = (ItemData.lEnd + 1) - ItemData.lStart;
                    }
                }
                
                // The bit or word kind is stored with each item; the two format strings are always
                // empty.
                ItemData.sType = DA.GetDeviceKind((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevCode].Value + "0");
                ItemData.bstrFormat = "";
                ItemData.bstrDspFormat = "";

                // 設定情報の追加
                DevMemDataList.ItemDataList.Add(ItemData);
            }
        }


        /// <summary>
        /// 入力情報が変更されているか否かを判定する
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckInputDataChange()
        {
            // Returns true when the dialog differs from the record stored under the same suffixed
            // name. Header fields are compared first, then items by index. It returns false when
            // nothing is stored under that name.
            bool ret = false;
            DialogID.DeviceMemoryItemDataList Getdevmemdatalist = new DialogID.DeviceMemoryItemDataList();
            DialogID.DeviceMemoryItemDataList Getdevmemdatalist2 = new DialogID.DeviceMemoryItemDataList();

            IHWInfoProvider SGetter = null;
            ServiceProvider GetSupportInfoprovider = new ServiceProvider();
            GetSupportInfoprovider.ProvideService<IHWInfoProvider>(out SGetter);

            int BasicSystemSupport = SGetter.GetSupportInfo(
                    HWInfoSupportCategory,
                    HWInfoBasicSystem);

            // ダイアログの情報取得
            GetFormData(out Getdevmemdatalist);

            // In the device-data modes a renamed data set counts as changed without reading the
            // store.
            if (m_nMode == (int)Mode.WriteDeviceData || m_nMode == (int)Mode.ReadDeviceData)
            {
                if (Getdevmemdatalist.strDataName != m_szDevMenName)
                {
                    return true;
                }
            }

            // エンティティ情報取得する。
            GetEntityData(Getdevmemdatalist.strDataName, out Getdevmemdatalist2);
            // With no stored items nothing can be compared, so the result is "unchanged".
            if (Getdevmemdatalist2.ItemDataList.Count == 0)
            {
                // データがエンティティ上に存在しない＝通常はありえない。
                return false;
            }

            // 上記の内容を判定
            if (Getdevmemdatalist2.bBufMem != Getdevmemdatalist.bBufMem)
            {
                // Every difference returns at once; the order of the checks does not affect the
                // result.
                return true;
            }
            if (Getdevmemdatalist2.bDevRange != Getdevmemdatalist.bDevRange)
            {
                return true;
            }
            if (Getdevmemdatalist2.bLinkMem != Getdevmemdatalist.bLinkMem)
            {
                return true;
            }
            if (Getdevmemdatalist2.bOptPointEnd != Getdevmemdatalist.bOptPointEnd)
            {
                return true;
            }
            if (Getdevmemdatalist2.lBufMem != Getdevmemdatalist.lBufMem)
            {
                return true;
            }
            if (Getdevmemdatalist2.lDetailCount != Getdevmemdatalist.lDetailCount)
            {
                return true;
            }
            if (Getdevmemdatalist2.lLinkMem != Getdevmemdatalist.lLinkMem)
            {
                return true;
            }
            if (Getdevmemdatalist2.strDataName != Getdevmemdatalist.strDataName)
            {
                return true;
            }
            // 画面のデバイスの数が一致している前提のデータの比較となる
            for (int iCnt = 0; iCnt < Getdevmemdatalist2.ItemDataList.Count; iCnt++)
            {
                // In Monitor mode these fixed indexes are skipped; they are rows ChangeDispByMode
                // can lock. The form list must have at least as many items as the stored one.
                if (m_nMode == (int)Mode.Monitor)
                {
                    if ((int)SupportInfo.Supported == BasicSystemSupport)
                    {
                        if (iCnt == 0
                            || iCnt == 1
                            || iCnt == 15
                            || iCnt == 17)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (iCnt == 0
                            || iCnt == 1
                            || iCnt == 8
                            || iCnt == 17
                            || iCnt == 19
                            || iCnt == 23
                            || iCnt == 24
                            || iCnt == 32
                            || iCnt == 33)
                        {
                            continue;
                        }

                    }
                }
                // Every item field is compared, including the format strings and the radix scale.
                if (Getdevmemdatalist2.ItemDataList[iCnt].bDevSelected != Getdevmemdatalist.ItemDataList[iCnt].bDevSelected)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].bstrDspFormat != Getdevmemdatalist.ItemDataList[iCnt].bstrDspFormat)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].bstrFormat != Getdevmemdatalist.ItemDataList[iCnt].bstrFormat)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].lDevRange != Getdevmemdatalist.ItemDataList[iCnt].lDevRange)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].lEnd != Getdevmemdatalist.ItemDataList[iCnt].lEnd)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].lNumScale != Getdevmemdatalist.ItemDataList[iCnt].lNumScale)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].lPoint != Getdevmemdatalist.ItemDataList[iCnt].lPoint)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].lStart != Getdevmemdatalist.ItemDataList[iCnt].lStart)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].strDevName != Getdevmemdatalist.ItemDataList[iCnt].strDevName)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].strDevSymbol != Getdevmemdatalist.ItemDataList[iCnt].strDevSymbol)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].sType != Getdevmemdatalist.ItemDataList[iCnt].sType)
                {
                    return true;
                }
                if (Getdevmemdatalist2.ItemDataList[iCnt].ucDevCode != Getdevmemdatalist.ItemDataList[iCnt].ucDevCode)
                {
                    return true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Localデバイスの入力範囲を返す
        /// </summary>
        /// <param name="szDevName">デバイス名</param>
        /// <param name="uiSettingUnit">入力範囲単位</param>
        /// <param name="MessageStr">入力範囲でないときに表示するメッセージ</param>
        private void GetLoalDeviceInputRangeUnit(string szDevName,
                                        out uint uiSettingUnit, out string MessageStr)
        {
            // Fixed unit per symbol for local ranges. A symbol not in the table makes the
            // dictionary indexer throw KeyNotFoundException.
            Dictionary<string, uint> UnitSet = new Dictionary<string, uint>()
            {
                {"X",16},
                {"Y",16},
                {"M",64},
                {"L",16},
                {"B",16},
                {"F",16},
                {"SB",16},
                {"V",64},
                {"T",32},
                {"LT",1},
                {"ST",32},
                {"LST",1},
                {"C",32},
                {"LC",32},
                {"D",4},
                {"W",1},
                {"SD",1},
                {"SW",1},
                {"SM",1},
                {"Z",1},
                {"LZ",1},
                {"RD",1},
                {"S",1},
                {strSAX,64},
                {strSAY,64},
                {"SA\\M",64},
                {"SA\\B",64},
                {"SA\\T",32},
                {"SA\\ST",32},
                {"SA\\C",32},
                {"SA\\D",4},
                {"SA\\W",4},
                {"SA\\SD",1},
                {"SA\\SM",1}
            };

            uiSettingUnit = UnitSet[szDevName];
            // Units 64, 32 and 4 have their own messages; 16 and 1 share the generic bit-unit
            // message.
            if (64 == uiSettingUnit)
            {
                MessageStr = PLCDataOperationMessage.Instance.GetString(
                    (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BIT_SURPS_LOCAL_M);
            }
            else if (32 == uiSettingUnit)
            {
                MessageStr = PLCDataOperationMessage.Instance.GetString(
                    (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BIT_SURPS_LOCAL_T);
            }
            else if (4 == uiSettingUnit)
            {
                MessageStr = PLCDataOperationMessage.Instance.GetString(
                    (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BIT_SURPS_LOCAL_D);
            }
            else
            {
                MessageStr = PLCDataOperationMessage.Instance.GetString(
                    (GXW3StringID)StringID.IDS_UTIL_OPERATION_ERR_DIALOG_BIT_SURPS);
            }
        }

        private bool GetOnlineData(List<byte> listData, List<byte> listDataZ, List<byte> listDataLocal, List<byte> listDataRD, List<byte> listDataSafe, List<byte> listDataSafeLocal)
        {
            // Reads work-device block 80 from the controller and splits it into records by type.
            // Whole records, header words included, are copied as byte pairs into the list for
            // their type, so byte offsets in the lists count from the start of the record. Unknown
            // types are skipped by their length.
            bool bRet = false;
            ushort[] WorkDeviceData = new ushort[0];
            // If the read fails, the method returns false and the lists stay untouched.
            bRet = m_pcReadWriteCtrl.WorkDeviceRead(80, 0, ref WorkDeviceData);
            if (true == bRet)
            {
                // 先頭から長さ
                long lWholeSize = WorkDeviceData[1];
                lWholeSize <<= 16;
                // Words 0 and 1 hold the total length with the low word first: 0x0040 and 0x0000
                // give 64.
                lWholeSize += WorkDeviceData[0];

                // An empty block counts as failure, so RefreshDispGrid falls back to the
                // parameters.
                if (lWholeSize == 0)
                {
                    return false;
                }

                // i counts words. Each record begins with a 32-bit length (low word first)
                // followed by a type word, so a record of length 10 at word 2 moves i to 12.
                for (int i = 2; i < lWholeSize; )
                {
                    // 個別の長さ
                    long lDataSize = WorkDeviceData[i + 1];
                    lDataSize <<= 16;
                    lDataSize += WorkDeviceData[i];

                    // The type word sits at offset 2 within the record.
                    int item = WorkDeviceData[i + 2];
                    if (0x3401 == item)
                    {
                        for (int j = 0; j < lDataSize; j++)
                        {
                            // Each word is added low byte first: 0x1234 becomes 0x34, then 0x12.
                            ushort temp = WorkDeviceData[i + j];
                            byte Low = (byte)(temp & 0xFF);
                            byte Htiera = (byte)(temp >> 8 & 0xFF);
                            listData.Add(Low);
                            listData.Add(Htiera);
                        }
                        // The length covers the whole record, so i lands on the next record's
                        // header.
                        i += (int)lDataSize;
                    }
                    else if (0x3402 == item)
                    {
                        for (int j = 0; j < lDataSize; j++)
                        {
                            ushort temp = WorkDeviceData[i + j];
                            byte Low = (byte)(temp & 0xFF);
                            byte Htiera = (byte)(temp >> 8 & 0xFF);
                            listDataZ.Add(Low);
                            listDataZ.Add(Htiera);
                        }
                        i += (int)lDataSize;

                    }
                    else if (0x3403 == item)
                    {
                        for (int j = 0; j < lDataSize; j++)
                        {
                            ushort temp = WorkDeviceData[i + j];
                            byte Low = (byte)(temp & 0xFF);
                            byte Htiera = (byte)(temp >> 8 & 0xFF);
                            listDataRD.Add(Low);
                            listDataRD.Add(Htiera);
                        }
                        i += (int)lDataSize;

                    }
                    // ローカル表示用
                    else if (0x3405 == item)
                    {
                        for (int j = 0; j < lDataSize; j++)
                        {
                            ushort temp = WorkDeviceData[i + j];
                            byte Low = (byte)(temp & 0xFF);
                            byte Htiera = (byte)(temp >> 8 & 0xFF);
                            listDataLocal.Add(Low);
                            listDataLocal.Add(Htiera);
                        }
                        i += (int)lDataSize;
                    }

                    else if (0x5A01 == item)
                    {
                        for (int j = 0; j < lDataSize; j++)
                        {
                            ushort temp = WorkDeviceData[i + j];
                            byte Low = (byte)(temp & 0xFF);
                            byte Htiera = (byte)(temp >> 8 & 0xFF);
                            listDataSafe.Add(Low);
                            listDataSafe.Add(Htiera);
                        }
                        i += (int)lDataSize;
                    }
                    else if (0x5A05 == item)
                    {
                        for (int j = 0; j < lDataSize; j++)
                        {
                            ushort temp = WorkDeviceData[i + j];
                            byte Low = (byte)(temp & 0xFF);
                            byte Htiera = (byte)(temp >> 8 & 0xFF);
                            listDataSafeLocal.Add(Low);
                            listDataSafeLocal.Add(Htiera);
                        }
                        i += (int)lDataSize;
                    }

                    else
                    {
                        // 途中に表示しない構造体も存在する。
                        i += (int)lDataSize;
                    }

                }
            }

            return bRet;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard disposal of the designer components. button_OK_Click and
            // button_Cancel_Click call Dispose directly after Close.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Designer layout. Besides placing controls, it wires the grid's validation, editing,
        /// dirty-state and key events, both scope radios, both input-mode radios, and the OK,
        /// Cancel and Default buttons. The form starts with global scope and point mode checked.
        /// Column_Name, Column_DevKind, Column_DevNo and Column_DevEnd are read-only at column
        /// level, and the point, start and end columns use the "N0" display format.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_Default = new System.Windows.Forms.Button();
            this.checkBox_Link = new System.Windows.Forms.CheckBox();
            this.checkBox_Bufmem = new System.Windows.Forms.CheckBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_DeviceDataName = new System.Windows.Forms.Label();
            this.textBox_DeviceDataName = new System.Windows.Forms.TextBox();
            this.m_Grid = new DataGridViewEx();
            this.Column_Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DevKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DevNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DevPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DevTop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DevEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_DeviceChoice = new System.Windows.Forms.GroupBox();
            this.groupBox_scope = new System.Windows.Forms.GroupBox();
            this.radBtn_local = new System.Windows.Forms.RadioButton();
            this.radBtn_global = new System.Windows.Forms.RadioButton();
            this.groupBox_Input = new System.Windows.Forms.GroupBox();
            this.radBtn_TopLast = new System.Windows.Forms.RadioButton();
            this.radBtn_PointTop = new System.Windows.Forms.RadioButton();
            this.checkBox_DevMem = new System.Windows.Forms.CheckBox();
            this.textBox_BufDevice = new System.Windows.Forms.TextBox();
            this.textBox3_Maime = new System.Windows.Forms.TextBox();
            this.label_Maime = new System.Windows.Forms.Label();
            this.label_BufDevice = new System.Windows.Forms.Label();
            this.label_Information = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_Grid)).BeginInit();
            this.groupBox_DeviceChoice.SuspendLayout();
            this.groupBox_scope.SuspendLayout();
            this.groupBox_Input.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Default
            // 
            this.button_Default.Location = new System.Drawing.Point(555, 17);
            this.button_Default.Name = "button_Default";
            this.button_Default.Size = new System.Drawing.Size(111, 26);
            this.button_Default.TabIndex = 1;
            this.button_Default.UseVisualStyleBackColor = true;
            this.button_Default.Click += new System.EventHandler(this.button_Default_Click);
            // 
            // checkBox_Link
            // 
            this.checkBox_Link.AutoSize = true;
            this.checkBox_Link.Location = new System.Drawing.Point(31, 357);
            this.checkBox_Link.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBox_Link.Name = "checkBox_Link";
            this.checkBox_Link.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Link.TabIndex = 4;
            this.checkBox_Link.UseVisualStyleBackColor = true;
            // 
            // checkBox_Bufmem
            // 
            this.checkBox_Bufmem.AutoSize = true;
            this.checkBox_Bufmem.Location = new System.Drawing.Point(232, 357);
            this.checkBox_Bufmem.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBox_Bufmem.Name = "checkBox_Bufmem";
            this.checkBox_Bufmem.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Bufmem.TabIndex = 7;
            this.checkBox_Bufmem.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(606, 390);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(87, 27);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(498, 390);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(92, 26);
            this.button_OK.TabIndex = 10;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // label_DeviceDataName
            // 
            this.label_DeviceDataName.AutoSize = true;
            this.label_DeviceDataName.Location = new System.Drawing.Point(14, 17);
            this.label_DeviceDataName.Name = "label_DeviceDataName";
            this.label_DeviceDataName.Size = new System.Drawing.Size(55, 12);
            this.label_DeviceDataName.TabIndex = 1;
            this.label_DeviceDataName.Text = "label1";
            // 
            // textBox_DeviceDataName
            // 
            this.textBox_DeviceDataName.Location = new System.Drawing.Point(147, 14);
            this.textBox_DeviceDataName.MaxLength = 60;
            this.textBox_DeviceDataName.Name = "textBox_DeviceDataName";
            this.textBox_DeviceDataName.Size = new System.Drawing.Size(185, 19);
            this.textBox_DeviceDataName.TabIndex = 2;
            // 
            // m_Grid
            // 
            this.m_Grid.AllowUserToAddRows = false;
            this.m_Grid.AllowUserToDeleteRows = false;
            this.m_Grid.AllowUserToResizeColumns = false;
            this.m_Grid.AllowUserToResizeRows = false;
            this.m_Grid.Anchor = System.Windows.Forms.AnchorStyles.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Check,
            this.Column_Name,
            this.Column_DevKind,
            this.Column_DevNo,
            this.Column_DevPoint,
            this.Column_DevTop,
            this.Column_DevEnd});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_Grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_Grid.GridColor = System.Drawing.Color.Black;
            this.m_Grid.Location = new System.Drawing.Point(16, 115);
            this.m_Grid.MultiSelect = false;
            this.m_Grid.Name = "m_Grid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_Grid.RowHeadersVisible = false;
            this.m_Grid.RowTemplate.Height = 17;
            this.m_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_Grid.Size = new System.Drawing.Size(650, 175);
            this.m_Grid.TabIndex = 3;
            this.m_Grid.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_Grid_CellValidated);
            this.m_Grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.m_Grid_CellValidating);
            this.m_Grid.CurrentCellDirtyStateChanged += new System.EventHandler(this.checkBox_DevMem_CurrentCellDirtyStateChanged);
            this.m_Grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_Grid_EditingControlShowing);
            this.m_Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Grid_KeyDown);
            this.m_Grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_Grid_KeyPress8);
            this.m_Grid.StandardTab = true;
            // 
            // Column_Check
            // 
            // Flat, as Mono's check box cell refuses Popup (the two draw alike).
            this.Column_Check.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column_Check.HeaderText = "Column_Check";
            this.Column_Check.Name = "Column_Check";
            this.Column_Check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Check.Width = 30;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "Column_Name";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Name.Width = 210;
            // 
            // Column_DevKind
            // 
            this.Column_DevKind.HeaderText = "Column_DevKind";
            this.Column_DevKind.Name = "Column_DevKind";
            this.Column_DevKind.ReadOnly = true;
            this.Column_DevKind.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_DevKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_DevKind.Width = 60;
            // 
            // Column_DevNo
            // 
            this.Column_DevNo.HeaderText = "Column_DevNo";
            this.Column_DevNo.Name = "Column_DevNo";
            this.Column_DevNo.ReadOnly = true;
            this.Column_DevNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_DevNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_DevNo.Width = 60;
            // 
            // Column_DevPoint
            // 
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.Column_DevPoint.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_DevPoint.HeaderText = "Column_DevPoint";
            this.Column_DevPoint.Name = "Column_DevPoint";
            this.Column_DevPoint.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_DevPoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_DevPoint.Width = 105;
            // 
            // Column_DevTop
            // 
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.Column_DevTop.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_DevTop.HeaderText = "Column_DevTop";
            this.Column_DevTop.Name = "Column_DevTop";
            this.Column_DevTop.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_DevTop.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_DevTop.Width = 90;
            // 
            // Column_DevEnd
            // 
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.Column_DevEnd.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column_DevEnd.HeaderText = "Column_DevEnd";
            this.Column_DevEnd.Name = "Column_DevEnd";
            this.Column_DevEnd.ReadOnly = true;
            this.Column_DevEnd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_DevEnd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_DevEnd.Width = 90;
            // 
            // groupBox_DeviceChoice
            // 
            this.groupBox_DeviceChoice.Controls.Add(this.label_Information);
            this.groupBox_DeviceChoice.Controls.Add(this.groupBox_scope);
            this.groupBox_DeviceChoice.Controls.Add(this.groupBox_Input);
            this.groupBox_DeviceChoice.Controls.Add(this.m_Grid);
            this.groupBox_DeviceChoice.Controls.Add(this.checkBox_DevMem);
            this.groupBox_DeviceChoice.Controls.Add(this.button_Default);
            this.groupBox_DeviceChoice.Location = new System.Drawing.Point(15, 45);
            this.groupBox_DeviceChoice.Name = "groupBox_DeviceChoice";
            this.groupBox_DeviceChoice.Size = new System.Drawing.Size(678, 304);
            this.groupBox_DeviceChoice.TabIndex = 3;
            this.groupBox_DeviceChoice.TabStop = false;
            this.groupBox_DeviceChoice.Text = "groupBox1";
            // 
            // groupBox_scope
            // 
            this.groupBox_scope.Controls.Add(this.radBtn_local);
            this.groupBox_scope.Controls.Add(this.radBtn_global);
            this.groupBox_scope.Location = new System.Drawing.Point(16, 69);
            this.groupBox_scope.Name = "groupBox_scope";
            this.groupBox_scope.Size = new System.Drawing.Size(266, 40);
            this.groupBox_scope.TabIndex = 2;
            this.groupBox_scope.TabStop = false;
            this.groupBox_scope.Text = "ScopeSelect";
            // 
            // radBtn_local
            // 
            this.radBtn_local.AutoSize = true;
            this.radBtn_local.Location = new System.Drawing.Point(148, 18);
            this.radBtn_local.Name = "radBtn_local";
            this.radBtn_local.Size = new System.Drawing.Size(88, 16);
            this.radBtn_local.TabIndex = 1;
            this.radBtn_local.TabStop = true;
            this.radBtn_local.Text = "radioButton2";
            this.radBtn_local.UseVisualStyleBackColor = true;
            this.radBtn_local.CheckedChanged += new System.EventHandler(this.radBtn_Local_CheckedChanged);
            // 
            // radBtn_global
            // 
            this.radBtn_global.AutoSize = true;
            this.radBtn_global.Checked = true;
            this.radBtn_global.Location = new System.Drawing.Point(12, 18);
            this.radBtn_global.Name = "radBtn_global";
            this.radBtn_global.Size = new System.Drawing.Size(88, 16);
            this.radBtn_global.TabIndex = 0;
            this.radBtn_global.TabStop = true;
            this.radBtn_global.Text = "radioButton1";
            this.radBtn_global.UseVisualStyleBackColor = true;
            this.radBtn_global.CheckedChanged += new System.EventHandler(this.radBtn_Global_CheckedChanged);
            // 
            // groupBox_Input
            // 
            this.groupBox_Input.Controls.Add(this.radBtn_TopLast);
            this.groupBox_Input.Controls.Add(this.radBtn_PointTop);
            this.groupBox_Input.Location = new System.Drawing.Point(400, 69);
            this.groupBox_Input.Name = "groupBox_Input";
            this.groupBox_Input.Size = new System.Drawing.Size(266, 40);
            this.groupBox_Input.TabIndex = 2;
            this.groupBox_Input.TabStop = false;
            this.groupBox_Input.Text = "groupBox2";
            // 
            // radBtn_TopLast
            // 
            this.radBtn_TopLast.AutoSize = true;
            this.radBtn_TopLast.Location = new System.Drawing.Point(148, 18);
            this.radBtn_TopLast.Name = "radBtn_TopLast";
            this.radBtn_TopLast.Size = new System.Drawing.Size(88, 16);
            this.radBtn_TopLast.TabIndex = 1;
            this.radBtn_TopLast.TabStop = true;
            this.radBtn_TopLast.Text = "radioButton2";
            this.radBtn_TopLast.UseVisualStyleBackColor = true;
            this.radBtn_TopLast.CheckedChanged += new System.EventHandler(this.radBtn_TopLast_CheckedChanged);
            // 
            // radBtn_PointTop
            // 
            this.radBtn_PointTop.AutoSize = true;
            this.radBtn_PointTop.Checked = true;
            this.radBtn_PointTop.Location = new System.Drawing.Point(12, 18);
            this.radBtn_PointTop.Name = "radBtn_PointTop";
            this.radBtn_PointTop.Size = new System.Drawing.Size(88, 16);
            this.radBtn_PointTop.TabIndex = 0;
            this.radBtn_PointTop.TabStop = true;
            this.radBtn_PointTop.Text = "radioButton1";
            this.radBtn_PointTop.UseVisualStyleBackColor = true;
            this.radBtn_PointTop.CheckedChanged += new System.EventHandler(this.radBtn_PointTop_CheckedChanged);
            // 
            // checkBox_DevMem
            // 
            this.checkBox_DevMem.AutoSize = true;
            this.checkBox_DevMem.Location = new System.Drawing.Point(16, 25);
            this.checkBox_DevMem.Name = "checkBox_DevMem";
            this.checkBox_DevMem.Size = new System.Drawing.Size(80, 16);
            this.checkBox_DevMem.TabIndex = 0;
            this.checkBox_DevMem.Text = "checkBox1";
            this.checkBox_DevMem.UseVisualStyleBackColor = true;
            // 
            // textBox_BufDevice
            // 
            this.textBox_BufDevice.Location = new System.Drawing.Point(271, 386);
            this.textBox_BufDevice.MaxLength = 3;
            this.textBox_BufDevice.Name = "textBox_BufDevice";
            this.textBox_BufDevice.Size = new System.Drawing.Size(89, 19);
            this.textBox_BufDevice.TabIndex = 9;
            // 
            // textBox3_Maime
            // 
            this.textBox3_Maime.Location = new System.Drawing.Point(73, 386);
            this.textBox3_Maime.MaxLength = 3;
            this.textBox3_Maime.Name = "textBox3_Maime";
            this.textBox3_Maime.Size = new System.Drawing.Size(95, 19);
            this.textBox3_Maime.TabIndex = 5;
            // 
            // label_Maime
            // 
            this.label_Maime.AutoSize = true;
            this.label_Maime.Location = new System.Drawing.Point(29, 389);
            this.label_Maime.Name = "label_Maime";
            this.label_Maime.Size = new System.Drawing.Size(35, 12);
            this.label_Maime.TabIndex = 6;
            this.label_Maime.Text = "label2";
            // 
            // label_BufDevice
            // 
            this.label_BufDevice.AutoSize = true;
            this.label_BufDevice.Location = new System.Drawing.Point(230, 389);
            this.label_BufDevice.Name = "label_BufDevice";
            this.label_BufDevice.Size = new System.Drawing.Size(35, 12);
            this.label_BufDevice.TabIndex = 8;
            this.label_BufDevice.Text = "label3";
            this.label_BufDevice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_Information
            // 
            this.label_Information.AutoSize = true;
            this.label_Information.Location = new System.Drawing.Point(14, 23);
            this.label_Information.Name = "label_Information";
            this.label_Information.Size = new System.Drawing.Size(35, 12);
            this.label_Information.TabIndex = 4;
            this.label_Information.Text = "label1";
            // 
            // DevMemDetailSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(708, 425);
            this.Controls.Add(this.label_BufDevice);
            this.Controls.Add(this.label_Maime);
            this.Controls.Add(this.textBox3_Maime);
            this.Controls.Add(this.textBox_BufDevice);
            this.Controls.Add(this.groupBox_DeviceChoice);
            this.Controls.Add(this.checkBox_Link);
            this.Controls.Add(this.textBox_DeviceDataName);
            this.Controls.Add(this.checkBox_Bufmem);
            this.Controls.Add(this.label_DeviceDataName);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevMemDetailSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DevMemDetailSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.m_Grid)).EndInit();
            this.groupBox_DeviceChoice.ResumeLayout(false);
            this.groupBox_DeviceChoice.PerformLayout();
            this.groupBox_scope.ResumeLayout(false);
            this.groupBox_scope.PerformLayout();
            this.groupBox_Input.ResumeLayout(false);
            this.groupBox_Input.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer component container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_Default;
        private System.Windows.Forms.CheckBox checkBox_Link;
        private System.Windows.Forms.CheckBox checkBox_Bufmem;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_DeviceDataName;
        private System.Windows.Forms.TextBox textBox_DeviceDataName;
        /// <summary>
        /// The device grid; ColumnIndex gives its column layout, and after each rebuild its cells
        /// hold all row state.
        /// </summary>
        private DataGridViewEx m_Grid;
        private System.Windows.Forms.GroupBox groupBox_DeviceChoice;
        private System.Windows.Forms.GroupBox groupBox_Input;
        private System.Windows.Forms.RadioButton radBtn_TopLast;
        private System.Windows.Forms.RadioButton radBtn_PointTop;
        private System.Windows.Forms.CheckBox checkBox_DevMem;
        private System.Windows.Forms.TextBox textBox_BufDevice;
        private System.Windows.Forms.TextBox textBox3_Maime;
        private System.Windows.Forms.Label label_Maime;
        private System.Windows.Forms.Label label_BufDevice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DevKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DevNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DevPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DevTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DevEnd;
        private System.Windows.Forms.GroupBox groupBox_scope;
        private System.Windows.Forms.RadioButton radBtn_local;
        private System.Windows.Forms.RadioButton radBtn_global;
        private System.Windows.Forms.Label label_Information;
    }
}
