/*
 * Dialog where the user chooses, for each device type, which device ranges belong to a device
 * memory setting. It works in write mode (m_nMode 0) or read mode (m_nMode 1). Initialize must run
 * first: it stores the common control object, localizes the controls, and sets visibility from the
 * mode and from the value IHWInfoProvider.GetSupportInfo(1, 31300) returns, which this class only
 * ever compares with 1 (the "support value" below). It then builds the grid from PLC parameter
 * bytes or from a saved entity entry. Grid building runs GetDeviceRangeFromParameter, then
 * DispData, whose helpers fill DevMemItemList; DeviceSort reorders that list by a fixed symbol
 * table and DispGridData turns each item into a row. Edits pass through key filters,
 * CellValidating, which rejects values, and CellValidated, which rounds them and recomputes End or
 * Point; OK validates, then GetFormData and SetEntityData store the grid under the name plus
 * "_Write" or "_Read".
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// 【デバイスメモリ設定ダイアログクラス】
    /// </summary>
    public class DevMemDetailSetting : Form
    {
        #region "定数"
        /// <summary>
        /// Extra pixels added to the grid font height for every row in DispGridData; a 12-pixel
        /// font gives rows 19 pixels high.
        /// </summary>
        private const int m_iRowStringMargin = 7;
        /// <summary>
        /// Character limit for grid text cells, enforced by m_Grid_CheckMaxLength. Once the editing
        /// box already holds 10 characters, further digits and A-F letters are dropped, while
        /// backspace and other keys still get through.
        /// </summary>
        private const int m_DeviceInputMaxLength = 10;              // デバイス入力文字数(10進数)
        /// <summary>
		/// デバイスメモ設定ダイアログ用リターン値
		/// </summary>
		private enum RetrunValue
        {
            /// <summary>
            /// Only result that lets button_OK_Click mark the data confirmed, save it and close the
            /// dialog; every other value goes to ShowErrorMsg, which picks a message for it.
            /// </summary>
            Success = 0,       // [成功]
            /// <summary>
            /// Starting value in button_OK_Click. It survives when no selectable row is checked,
            /// and ShowErrorMsg then shows its fallback message.
            /// </summary>
            Noset,             // [デバイス範囲未設定]
            /// <summary>
            /// Set by CheckBuffMemory when the hex return device lies outside the range allowed for
            /// the current support value.
            /// </summary>
            BufOver,           // [LINK/RETバッファ異常]
            /// <summary>
            /// Set by button_OK_Click when the link count is not a number from 1 to 239, including
            /// text that does not parse.
            /// </summary>
            LinkOver,          // [ファイルレジスタ数]
            /// <summary>
            /// Set by CheckBuffMemory when the return buffer box is checked but its text box is
            /// empty.
            /// </summary>
            BufNull,           // [LINK/RETバッファ、入力規則チェックNG]
            /// <summary>
            /// Set by button_OK_Click when the link box is checked but its count text is empty.
            /// </summary>
            LinkNull,          // [ファイルレジスタ数、入力規則チェックNG]

            MaxCount
        }

        /// <summary>
        /// ユニットNo. 入力範囲
        /// </summary>
        private enum InteliUnitNoRange
        {
            /// <summary>
            /// Same bounds, 1 to 0x10, that CheckBuffMemory tests with literal values when the
            /// support value is 1.
            /// </summary>
            Minimum = 1,
            Maximum = 0x10,
        }

        #endregion

        #region 列挙定義
        /// <summary>
        /// デバイス定義用表情報
        /// </summary>
        public struct stDevRange
        {
            /// <summary>
            /// Stores the four values exactly as given. It does not enforce End = Top + Point - 1;
            /// the range builders in this class compute that relation themselves.
            /// </summary>
            public stDevRange(byte ucDevCode, ulong ulPoint, ulong ulTop, ulong ulEnd)
            {
                this.DevCode = ucDevCode;
                this.Point = ulPoint;
                this.Top = ulTop;
                this.End = ulEnd;
            }
            /// <summary>
            /// Device code byte, taken from CDeviceAnalyzerProxy.GetDeviceCode or read from a
            /// parameter record. DispDeviceData matches grid items to parameter ranges by this
            /// value alone.
            /// </summary>
            public byte DevCode;                //デバイス
            /// <summary>
            /// Number of points. Global parameter records flagged as bit devices arrive here
            /// already multiplied by 1024, so a stored count of 8 becomes 8192.
            /// </summary>
            public ulong Point;                 //点数
            /// <summary>
            /// First device number as a plain number; DispGridData formats it in the row's radix,
            /// so 255 shows as "FF" on a hex row and "377" on an octal row.
            /// </summary>
            public ulong Top;                  //先頭
            /// <summary>
            /// Inclusive last device number. The builders set it to Top + Point - 1, so Top 0 with
            /// Point 4096 gives 4095.
            /// </summary>
            public ulong End;                   //最終
        };

        /// <summary>
        /// デバイス数一覧列インデックス
        /// </summary>
        enum ColumnIndex
        {
            /// <summary>
            /// These values double as DataGridView column indexes and must follow the order the
            /// columns are added in InitializeComponent: check, name, symbol, radix, point, top,
            /// end. RestoreDispData reads columns 3 and 6 by literal index, which are Type and
            /// DevRangeEnd here.
            /// </summary>
            Cheked,         //選択
            DevName,        //デバイス名
            DevCode,        //デバイス記号
            /// <summary>
            /// The cell holds the radix as the string "10", "8" or "16". Every parser in the class
            /// branches on these exact strings, so another spelling would make a row count as hex.
            /// </summary>
            Type,           //数値タイプ
            /// <summary>
            /// Always entered and shown in decimal, whatever the row's radix; the key filter for
            /// this column allows decimal digits only.
            /// </summary>
            Point,          //点数
            DevRangeTop,    //デバイス範囲（先頭）
            DevRangeEnd,     //デバイス範囲（最終）
            /// <summary>
            /// Equals 7, the number of grid columns.
            /// </summary>
            MaxCount
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Set by Initialize before anything else. ChangeDispByMode, GetDeviceRangeFromParameter
        /// and DispData call its IsSafetyTree, so none of them may run before Initialize.
        /// </summary>
        public MemoryCapacityCommonCtrl m_pcReadWriteCtrl;                          // コモンコントロールオブジェクト
        /// <summary>
        /// Working list of row items. RefreshDispGrid replaces it, the DispDevice helpers append to
        /// it, DeviceSort reorders it and DispData turns it into grid rows. RestoreDispData builds
        /// rows from saved data without touching it.
        /// </summary>
        List<DevMemItemData> DevMemItemList;                                        // デバイス行情報保持支援用データ
        /// <summary>
        /// 0 for write and 1 for read. It picks the "_Write" or "_Read" suffix of the saved entry,
        /// which rows are forced read-only, and whether the read-only extras (name, link, return
        /// buffer) appear; it is also cast to Mode for IsSafetyTree.
        /// </summary>
        private int m_nMode;                                                        // 読込or書込動作モード(0:書込、1:読込)
        /// <summary>
        /// False once Initialize starts; true after a valid OK or after RestoreDispData applies a
        /// saved entry. GetFormData saves it, and RestoreDispData refuses saved data whose stored
        /// flag is false.
        /// </summary>
        private bool m_bUserConfirmed;                                              // ユーザ確認フラグ(true:入力OK)
        /// <summary>
        /// Setting name handed to Initialize and replaced on a successful OK. In read mode
        /// CheckInputDataChange reports a change whenever the name box differs from it.
        /// </summary>
        private string m_szDevMenName;                                              // データ設定名称
        // 【ver.1.1】 セーフティCPU対応 START
        private bool sfcSupport;                                               // SFCプロジェクトがサポートか
        // 【ver.1.1】 セーフティCPU対応 END
        #endregion

        #region コンストラクタ
        public DevMemDetailSetting()
        {
            // Creates the controls and wires the designer event handlers. Fields such as
            // m_pcReadWriteCtrl stay null until Initialize is called, so the form must not be
            // shown before that.
            InitializeComponent();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 初期化処理
        /// 【FBIndex1.642】 【forELVIVIAシリーズ】
        /// 【変更内容】[読込]モードの時にGlobal範囲でも開始点設定が可能になるように変更
        /// </summary>
        /// <param name="cReadWriteCtrl">[I] 読込書込コントロール用クラス</param>
        /// <param name="nMode">[I] 画面表示モード</param>
        /// <returns>[true:成功][false:失敗]</returns>
        public bool Initialize(MemoryCapacityCommonCtrl cReadWriteCtrl, int nMode, string szDevMenName, bool bLocal)
        {
            // Stored first because several later steps, through InitDispGridList and
            // ChangeDispByMode, call IsSafetyTree on it.
            m_pcReadWriteCtrl = cReadWriteCtrl;

            //言語切替対応
            m_pcReadWriteCtrl.ChangeFontInControl(this);

            // The string table stays alive for the whole setup; the method returns true from
            // inside the using block, and the table is disposed on the way out.
            using (StringTable StringTable = StringTable.CreateStringTable<DevMemDetailSetting>(this))
            {
                //-------------------------------
                // 文字列テーブル反映
                //-------------------------------

                // 【ウィンドウタイトル】
                this.Text = StringTable.GetString(GXW3StringID.IDP_DEVMEM_RWDEVMEMTITLE);
                // 【デバイスデータ名称ラベル】
                label_DeviceDataName.Text = StringTable.GetString(GXW3StringID.IDP_DEVMEM_RWDEVMEMCAP);
                // 【デバイスグループボックス】
                groupBox_DeviceChoice.Text = StringTable.GetString(GXW3StringID.IDP_DEVMEM_RWDEVMEMCHOICE);
                // 【デバイス初期値Radioボタン】
                checkBox_DevMem.Text = StringTable.GetString(GXW3StringID.IDP_DEVMEM_INIT);
                // 【デバイス設定グループボックス】
                groupBox_Input.Text = StringTable.GetString(GXW3StringID.IDP_DEVMEM_INPUT);
                // 【点数開始Radioボタン】
                radBtn_PointTop.Text = StringTable.GetString(GXW3StringID.IDR_DEVMEM_INPUT1);
                // 【開始終了Radioボタン】
                radBtn_TopLast.Text = StringTable.GetString(GXW3StringID.IDR_DEVMEM_INPUT2);
                // 【初期設定ボタン】
                button_Default.Text = StringTable.GetString(GXW3StringID.IDB_DEVMEM_RWIMP);
                // 【列設定】
                Column_Check.HeaderText = "";
                // Headers for columns 1 to 6 come from the string table; the check column header
                // was left blank just above.
                Column_Name.HeaderText = StringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME);
                Column_DevKind.HeaderText = StringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVSIGN);
                Column_DevNo.HeaderText = StringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_NUMTYPE);
                Column_DevPoint.HeaderText = StringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_POINT);
                Column_DevTop.HeaderText = StringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVTOP);
                Column_DevEnd.HeaderText = StringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVEND);
                // 【リンクチェックボックス】
                checkBox_Link.Text = StringTable.GetString(GXW3StringID.IDK_DEVMEM_RWIMP_LINK);
                // 【リンク設定ラベル】
                label_Maime.Text = StringTable.GetString(GXW3StringID.IDK_DEVMEM_RWIMP_LINKSIZE);
                // 【リターンバッファチェックボックス】
                checkBox_Bufmem.Text = StringTable.GetString(GXW3StringID.IDB_DEVMEM_RWIMP_RET);
                // 【リターンデバイス設定ラベル】
                label_BufDevice.Text = StringTable.GetString(GXW3StringID.IDK_DEVMEM_RWIMP_RETDEV);
                // 【キャンセルボタン】
                button_Cancel.Text = StringTable.GetString(GXW3StringID.IDSTR_CANCEL);
                // 【OKボタン】
                button_OK.Text = StringTable.GetString(GXW3StringID.IDSTR_OK);
                //【グローバル Radioボタン】
                radBtn_global.Text = StringTable.GetString(GXW3StringID.IDS_DEVMEM_DLG_GLOBALSCOPE);
                //【ローカル Radioボタン】
                radBtn_local.Text = StringTable.GetString(GXW3StringID.IDS_DEVMEM_DLG_LOCALSCOPE);
                // 【スコープ設定】
                if (0 == nMode)
                {
                    // The scope group title differs by mode; the group itself is hidden further
                    // down when the support value is 1.
                    groupBox_scope.Text = StringTable.GetString(GXW3StringID.IDS_DEVMEM_RELDEV_RANGE);
                }
                else
                {
                    groupBox_scope.Text = StringTable.GetString(GXW3StringID.IDS_DEVMEM_WRITERL_RANGE);
                }
                //【Information ラベル】
                label_Information.Text = StringTable.GetString(GXW3StringID.IDS_DEVMEM_WARNNING_CONTROLCPU);
                //-------------------------------
                // 初期設定
                //-------------------------------
                m_bUserConfirmed    = false;
                // Set before the grid is built, because InitDispGridList and everything it calls
                // read m_nMode to pick the entity suffix and the read-only rows.
                m_nMode             = nMode;

                // 【ver.1.1】 セーフティCPU対応 START
                IHWInfoProvider pHWInfoProvider;
                ServiceProvider SrvProvider = new ServiceProvider();
                SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
                // Support value. This class only ever tests it against 1, and each method that
                // needs it queries the service again instead of sharing this local.
                int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);
                // Assigned true regardless of the support value; DispGridData hides the "S" row
                // only when this field is false.
                sfcSupport = true;
                // 【ver.1.1】 セーフティCPU対応 END

                // 【動作モードによる画面制御】
                if (0 == nMode)
                {
                    // 【デバイスデータ名称ラベル】
                    label_DeviceDataName.Visible = false;
                    // 【デバイスデータ名称入力テキストボックス】
                    textBox_DeviceDataName.Visible = false;
                    // 【リンクチェックボックス】
                    checkBox_Link.Visible = false;
                    // 【リンク設定テキストボックス】
                    textBox3_Maime.Visible = false;
                    // 【リンク設定ラベル】
                    label_Maime.Visible = false;
                    // 【リターンバッファチェックボックス】
                    checkBox_Bufmem.Visible = false;
                    // 【リターンデバイス設定ラベル】
                    label_BufDevice.Visible = false;
                    // 【リターンデバイス設定テキストボックス】
                    textBox_BufDevice.Visible = false;

                    // 【RCPU以外の場合】
                    if (1 == nPlcMode)
                    {
                        // In write mode the information label shows only when the support value is
                        // not 1.
                        label_Information.Visible = false;
                    }
                    else
                    {
                        label_Information.Visible = true;
                    }
                }
                else
                {
                    // 【デバイスデータ名称ラベル】
                    label_DeviceDataName.Visible = true;
                    // 【デバイスデータ名称入力テキストボックス】
                    textBox_DeviceDataName.Visible = true;
                    // 【リンクチェックボックス】
                    checkBox_Link.Visible = true;
                    /** 【FBIndex1.672】イベント追加 */
                    checkBox_Link.CheckedChanged += checkBox_Link_CheckedChanged;
                    // 【リンク設定ラベル】
                    label_Maime.Visible     = true;
                    // 【リンク設定テキストボックス】
                    textBox3_Maime.Visible  = true;
                    // Starts disabled. checkBox_Link_CheckedChanged, attached just above, enables
                    // it while the box is checked; because the handler is attached before
                    // InitDispGridList runs, a restored checked state also enables the text box.
                    textBox3_Maime.Enabled  = false;
                    // Link count accepts only decimal digits and backspace.
                    textBox3_Maime.KeyPress += new KeyPressEventHandler(m_Grid_KeyPress10);
                    // 【リターンバッファチェックボックス】
                    checkBox_Bufmem.Visible = true;
                    /** 【FBIndex1.672】イベント追加 */
                    checkBox_Bufmem.CheckedChanged += checkBox_Bufmem_CheckedChanged;
                    // 【リターンデバイス設定ラベル】
                    label_BufDevice.Visible = true;
                    // 【リターンデバイス設定テキストボックス】
                    textBox_BufDevice.Visible   = true;
                    // Starts disabled and follows checkBox_Bufmem through the handler attached
                    // just above, including when RestoreDispData sets that box.
                    textBox_BufDevice.Enabled   = false;
                    // Return device accepts hex digits in either case and backspace. Its designer
                    // MaxLength is 3, cut to 2 in the block below when the support value is 1.
                    textBox_BufDevice.KeyPress += new KeyPressEventHandler(m_Grid_KeyPress16);

                    // The information label never shows in read mode.
                    label_Information.Visible = false;

                    // 【RCPU以外の場合】
                    if (1 == nPlcMode)
                    {
                        // 【リンクチェックボックス】
                        checkBox_Link.Visible = false;
                        // 【リンク設定ラベル】
                        label_Maime.Visible = false;
                        // 【リンク設定テキストボックス】
                        textBox3_Maime.Visible = false;
                        // 【リターンバッファチェックボックス】
                        checkBox_Bufmem.Text = StringTable.GetString(GXW3StringID.IDS_DEVMEM_RWIMP_RETPRIO);
                        // 【リターンデバイス設定テキストボックス】
                        textBox_BufDevice.MaxLength = 2;
                    }
                }

                // 【データ設定名称 テキストボックス】
                textBox_DeviceDataName.Text = szDevMenName;
                // 【デバイス範囲を設定する RadioButton】
                checkBox_DevMem.Checked = true;
                // The device range box is forced checked and hidden. Its state is still saved as
                // bDevRange by GetFormData and restored by RestoreDispData.
                checkBox_DevMem.Visible = false;
                // Remembered so that CheckInputDataChange can detect a rename in read mode.
                m_szDevMenName = szDevMenName;

                // 【RCPUの場合】
                if (1 == nPlcMode)
                {
                    // With the support value 1 the user cannot change the scope, so the grid stays
                    // on whatever scope the steps below and the designer default (global) leave
                    // selected.
                    groupBox_scope.Visible = false;
                }

                // 【セーフティCPU対応】設定リスト情報の更新
                InitDispGridList(szDevMenName);

                // Scope radio buttons are preset only in write mode; read mode keeps whatever
                // InitDispGridList restored or the designer default.
                if (0 == nMode)
                {
                    // bLocal set: the parameters are read again here only to learn whether any
                    // local range data exists.
                    if (bLocal)
                    {
                        // 【Global範囲】【Local範囲】が初期表示されない不具合の修正 2015/12/07
                        List<byte> listData = new List<byte>();
                        // Output lists for GetDeviceRangeFromParameter; only the two local ones
                        // are inspected afterwards.
                        List<byte> listDataZ = new List<byte>();
                        List<byte> listDataLocal = new List<byte>();
                        List<byte> listDataRD = new List<byte>();
                        List<byte> listDataSafe = new List<byte>();
                        List<byte> listDataSafeLocal = new List<byte>();
                        // The local lists stay empty when the support value is 1 (no local query)
                        // or when IsSafetyTree is false (no safety queries), so in those cases
                        // local is never preselected.
                        GetDeviceRangeFromParameter(listData, listDataZ, listDataLocal
                                                                , listDataRD, listDataSafe, listDataSafeLocal);

                        // 【データを反映するかどうか】判斷追加
                        if (!m_bUserConfirmed && (0 < listDataLocal.Count || 0 < listDataSafeLocal.Count))
                        {
                            // Checking local raises radBtn_Local_CheckedChanged, which rebuilds
                            // the grid with local ranges. This happens only when RestoreDispData
                            // did not apply a confirmed saved entry, that is while
                            // m_bUserConfirmed is still false.
                            radBtn_local.Checked = true;
                        }
                    }
                    else
                    {
                        // Global only. If RestoreDispData had switched to local, this change
                        // raises radBtn_Global_CheckedChanged and rebuilds the grid from global
                        // ranges; if global is already checked, no event fires.
                        radBtn_global.Checked = true;
                        radBtn_global.Enabled = true;
                        // Local is disabled so the user cannot leave global scope in this case.
                        radBtn_local.Enabled = false;
                    }
                }

                // Saves the just-built form state to the entity at once, under the name box text
                // plus the mode suffix, so an entry exists even if the dialog is then cancelled.
                SaveData();

                // No failure path exists; the result is always true.
                return true;
            }
        }
        /// <summary>
        /// 【FBIndex1.672】Linkチェックボックス
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        /// </summary>
        #region "checkBox_Link_CheckedChanged"
        private void checkBox_Link_CheckedChanged(object sender, EventArgs e)
        {
            // The link count text box is editable only while the link box is checked. Its text is
            // kept while disabled, and GetFormData still saves it.
            if (false == checkBox_Link.Checked)
            {
                textBox3_Maime.Enabled = false;
            }
            else
            {
                textBox3_Maime.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// 【FBIndex1.672】Bufメモリチェックボックス
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        /// </summary>
        #region "checkBox_Bufmem_CheckedChanged"
        private void checkBox_Bufmem_CheckedChanged(object sender, EventArgs e)
        {
            // The return device box follows the return buffer check box the same way; text left in
            // a disabled box still reaches GetFormData.
            if (false == checkBox_Bufmem.Checked)
            {
                textBox_BufDevice.Enabled = false;
            }
            else
            {
                textBox_BufDevice.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// [Entityデバイスデータ]取得
        /// 【FBIndex1.646】【forELVIVIAシリーズ】
        /// </summary>
        /// <param name="szName">データ設定名称</param>
        /// <param name="DevMemDataList">デバイスメモ設定値</param>
        /// <returns>[true:成功][false:失敗]</returns>
        private bool GetEntityData(string szName, out DeviceMemoryItemDataList DevMemDataList)
        {
            // The entity key is the display name plus a mode suffix, so write and read settings
            // with one name are separate entries; "Data1" in write mode is looked up as
            // "Data1_Write".
            if (0 == m_nMode)
            {
                szName += "_Write";
            }
            else
            {
                szName += "_Read";
            }

            //プロジェクト配下のファンクションフォルダを取得
            EntityProvider et = new EntityProvider();
            // Starts from the "Project" root and takes the first functions folder. That folder
            // must exist, because it is used right below without a null test.
            IElement FuncFolder = ((IElement)et.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder);

            //フォルダがプロジェクト配下に作られているか否か
            IElement OnldlgFolder = FuncFolder.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);
            // Creates the online operation folder on first use, so merely opening the dialog can
            // add it to the project.
            if (OnldlgFolder == null)
            {
                //フォルダがプロジェクト配下に存在しないため作成
                OnldlgFolder = et.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", FuncFolder);
            }

            if (OnldlgFolder != null)
            {
                // Looks the setting element up by its fixed child name. When it is missing, it is
                // created below and then queried, giving whatever a fresh element returns for the
                // name.
                IElement DevMemetSetData = OnldlgFolder.FindChild("DeviceMemorySettingData");
                //作成できたかテスト
                if (DevMemetSetData == null)
                {
                    //デバイスメモリー設定が存在しないため作成
                    IElement DevMemSetData = et.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceMemorySettingData, "DeviceMemorySettingData", OnldlgFolder);
                    //作成できたかテスト
                    if (DevMemSetData != null)
                    {
                        //作成したデバイスメモリー設定からデータを取得
                        (DevMemSetData as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IDeviceMemorySettingData).GetDeviceMemoryData(szName, out DevMemDataList);
                    }
                    else
                    {
                        // Creation failed: returns an empty list object and false.
                        // InitDispGridList and CheckInputDataChange ignore this return value and
                        // read ItemDataList directly.
                        DevMemDataList = new DeviceMemoryItemDataList();
                        return false;
                    }

                }
                else
                {
                    //デバイスメモリー設定が存在するためデータを取得
                    (DevMemetSetData as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IDeviceMemorySettingData).GetDeviceMemoryData(szName, out DevMemDataList);
                }

            }
            else
            {
                // Folder creation failed: same empty result and false as above.
                DevMemDataList = new DeviceMemoryItemDataList();
                return false;
            }

            // True whenever a setting element was found or created, even if it holds nothing under
            // this name.
            return true;
        }

        /// <summary>
        /// [Entityデバイスデータ]設定
        /// 【FBIndex1.646】【forELVIVIAシリーズ】
        /// <param name="szName">データ名称</param>
        /// <param name="DevMemDataList">デバイスメモ設定値</param>
        /// <returns>[true:成功][false:失敗]</returns>
        /// </summary>
        private bool SetEntityData(string szName, DeviceMemoryItemDataList DevMemDataList)
        {
            //表示名とデータ保存名にサフィックスが付いているので分けて考える
            string szSetName = "";
            if (0 == m_nMode)
            {
                // Same "_Write"/"_Read" suffix rule as GetEntityData, so what is saved here is
                // found there; "Data1" in read mode is stored as "Data1_Read".
                szSetName = szName + "_Write";
            }
            else
            {
                szSetName = szName + "_Read";
            }

            //プロジェクト配下のデバイスメモ設定フォルダを取得
            EntityProvider et = new EntityProvider();
            IElement pcRoot = (IElement)et.FindRoot("Project");
            // Searches the whole project for setting elements of this type and uses the first one.
            // Unlike GetEntityData, this method does not create one when the search comes back
            // null.
            IElement[] pcElements = pcRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceMemorySettingData);
            if (null != pcElements)
            {
                //このアプリケーションが保持しているエンティティの個数は1個
                IElement pcElement = pcElements[0];

                // [デバイスメモ設定逆引きダイアログでセットされたINI用データを取得する為の関数を作成する]
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IDeviceMemorySettingData pDeviceMemorySettingData = pcElement as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IDeviceMemorySettingData;
                // Replaces whatever was stored under the suffixed name.
                pDeviceMemorySettingData.SetDeviceMemoryData(szSetName, DevMemDataList);
                if (1 == m_nMode)
                {
                    // In read mode the unsuffixed display name is also recorded as the current
                    // read setting name.
                    pDeviceMemorySettingData.SetReadDeviceMemoryName(szName);
                }
            }
            // Returns true whether or not an element was found and written.
            return true;
        }

        /// <summary>
        /// 設定リスト情報の表示
        /// </summary>
        /// <param name="szDevMenName">データ設定名称</param>
        /// <returns>なし</returns>
        private void InitDispGridList(string szDevMenName)
        {
            // Filled by GetEntityData, whose return value is not checked; an empty item list
            // simply means there is no saved data.
            DeviceMemoryItemDataList DevMemDataList;

            // Entity設定値取得
            GetEntityData(szDevMenName, out DevMemDataList);
            // Saved rows exist: the grid is built from parameters for the saved scope, then
            // RestoreDispData overlays the saved values. RestoreDispData may refuse, which leaves
            // the parameter-based grid in place.
            if (0 < DevMemDataList.ItemDataList.Count)
            {
                if (false == DevMemDataList.bIsLocal)
                {
                    RefreshDispGrid(false);
                }
                else
                {
                    RefreshDispGrid(true);
                }

                // 表示データ復元
                RestoreDispData(DevMemDataList);
            }
            else
            {
                //Global一覧更新
                RefreshDispGrid(false);
            }

            // 表示状態調整
            ChangeDispByMode();
        }

        /// <summary>
        /// Device List 再表示
        /// 初期表示用（Global/Local共通）
        /// <param name="bIsLocal">false:Global True:Local</param>
        /// </summary>
        #region "radionButton_CheckedChanged"
        private void RefreshDispGrid(bool bIsLocal)
        {
            // 行削除（行のみ）
            m_Grid.Rows.Clear();
            // A new list on each refresh, so items from a previous scope or refresh never carry
            // over into DispData.
            DevMemItemList = new List<DevMemItemData>();
            DevMemItemList.Clear();

            // Output lists for GetDeviceRangeFromParameter. DispData then reads the global or
            // local pair depending on bIsLocal, plus the Z, RD and safety lists.
            List<byte> listData = new List<byte>();
            List<byte> listDataZ = new List<byte>();
            List<byte> listDataLocal = new List<byte>();
            List<byte> listDataRD = new List<byte>();
            List<byte> listDataSafe = new List<byte>();
            List<byte> listDataSafeLocal = new List<byte>();

            // パラメータから情報取得
            GetDeviceRangeFromParameter(listData, listDataZ, listDataLocal, listDataRD
                                        , listDataSafe, listDataSafeLocal);

            // リスト情報表示
            DispData(listData, listDataZ, listDataLocal, bIsLocal, listDataRD, listDataSafe, listDataSafeLocal);

            // 表示状態調整
            ChangeDispByMode();

            // A throwaway radio button serves as sender to call the two input-mode handlers
            // directly, since they only read sender.Checked. The pair of calls sets up top/last
            // entry: Point cells of checked rows greyed, End cells editable.
            using (RadioButton pButton = new RadioButton())
            {
                //--------------------------
                // [初期選択]
                //--------------------------
                pButton.Checked = false;
                // Sender unchecked: Point cells of checked rows become grey and read-only.
                this.radBtn_PointTop_CheckedChanged(pButton, new EventArgs());
                pButton.Checked = true;
                // Sender checked: End cells of checked rows become white and editable.
                this.radBtn_TopLast_CheckedChanged(pButton, new EventArgs());

                // 初期選択：[点数]を設定
                radBtn_TopLast.Checked = true;
            }
        }
        #endregion

        #region セルのプロパティ設定

        /// <summary>
        /// セルのプロパティ設定
        /// </summary>
        /// <param name="aIndex">列のインデックス</param>
        /// <param name="aRow">行のインデックス</param>
        /// <remarks>なし</remarks>
        private void SetReadOnly(int aIndex, int aRow)
        {
            // The indexer takes column first, then row. An index past the existing rows throws, so
            // callers must pass only rows that exist. Both normal and selection backgrounds are
            // set, so a selected read-only cell still looks grey.
            m_Grid[aIndex, aRow].ReadOnly = true;
            m_Grid[aIndex, aRow].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
            m_Grid[aIndex, aRow].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
        }

        #endregion

        /// <summary>
        /// 動作モードによる表示の切替
        /// </summary>
        private void ChangeDispByMode()
        {
            // Write mode greys a fixed set of rows across every column, then sets the Top, End and
            // Point cells of the remaining rows from their check state. Read mode does only the
            // second part, for all rows.
            if (0 == m_nMode)
            {
                // ハードウェア情報コントローラからセーフティCPU判定
                IHWInfoProvider pHWInfoProvider;
                ServiceProvider SrvProvider = new ServiceProvider();
                SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
                // The support value picks which fixed row indexes apply, since DeviceSort uses a
                // different order table when it is 1.
                int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);

                //--------------------------
                // [ユニット内デバイス]
                //--------------------------
                for (int i = 0; i < m_Grid.ColumnCount; i++)
                {
                    // 【選択】
                    SetReadOnly(i, 0);
                    // 【デバイス名】
                    SetReadOnly(i, 1);
                    // 【通常デバイス】
                    // X:
                    if (1 == nPlcMode)
                    {
                        // These row indexes assume rows follow DeviceSort's table. With the
                        // support value 1 the greyed rows are 0, 1, 7, 15 and 17 (table entries X,
                        // Y, S, SD, SM); otherwise 0, 1, 8, 17 and 19 (also X, Y, S, SD, SM).
                        // DispGridData forces the same rows unchecked.
                        SetReadOnly(i, 15);
                    }
                    else
                    {
                        SetReadOnly(i, 17);
                    }
                    // Y:
                    if (1 == nPlcMode)
                    {
                        SetReadOnly(i, 17);
                    }
                    else
                    {
                        SetReadOnly(i, 19);
                    }
                    // M:
                    if (1 == nPlcMode)
                    {
                        SetReadOnly(i, 7);
                    }
                    else
                    {
                        SetReadOnly(i, 8);
                    }
                    // 【セーフティ】
                    // ※PLC CPUパラメータ設定対応
                    if (m_pcReadWriteCtrl.IsSafetyTree(Mode.Write))
                    {
                        // SA¥X:
                        if (1 == nPlcMode)
                        {
                            // Safety rows are greyed only when the safety tree exists: 20, 21, 29
                            // and 30 with the support value 1, otherwise 23, 24, 32 and 33, which
                            // DeviceSort's tables list as SA\X, SA\Y, SA\SD and SA\SM.
                            SetReadOnly(i, 20);
                        }
                        else
                        {
                            SetReadOnly(i, 23);
                        }
                        // SA¥Y:
                        if (1 == nPlcMode)
                        {
                            SetReadOnly(i, 21);
                        }
                        else
                        {
                            SetReadOnly(i, 24);
                        }
                        // SA¥M:
                        if (1 == nPlcMode)
                        {
                            SetReadOnly(i, 29);
                        }
                        else
                        {
                            SetReadOnly(i, 32);
                        }
                        // SA¥SM:
                        if (1 == nPlcMode)
                        {
                            SetReadOnly(i, 30);
                        }
                        else
                        {
                            SetReadOnly(i, 33);
                        }
                    }

                }

                // Starts at row 2, leaving rows 0 and 1 as greyed above. A checked row only gets
                // its Top cell enabled here; its Point and End cells are left to the input-mode
                // handlers. An unchecked row has Top, End and Point all greyed.
                for (int i = 2; i < m_Grid.Rows.Count; i++)
                {
                    // The cast expects a bool in every check cell; DispGridData always stores one.
                    if ((bool)m_Grid[(int)ColumnIndex.Cheked, i].Value)
                    {
                        //有効なセル
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].Style.BackColor = System.Drawing.Color.White;
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].Style.SelectionBackColor = System.Drawing.Color.White;
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].ReadOnly = false;
                    }
                    else
                    {
                        //無効なセル
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].ReadOnly = true;
                        m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.DevRangeEnd, i].ReadOnly = true;
                        m_Grid[(int)ColumnIndex.Point, i].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.Point, i].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.Point, i].ReadOnly = true;
                    }
                }
            }
            else
            {
                // Read mode applies the same check-state rule from row 0, since no rows are fixed
                // in that mode.
                for (int i = 0; i < m_Grid.Rows.Count; i++)
                {
                    if ((bool)m_Grid[(int)ColumnIndex.Cheked, i].Value)
                    {
                        //有効なセル
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].Style.BackColor = System.Drawing.Color.White;
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].Style.SelectionBackColor = System.Drawing.Color.White;
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].ReadOnly = false;
                    }
                    else
                    {
                        //無効なセル
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.DevRangeTop, i].ReadOnly = true;
                        m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.DevRangeEnd, i].ReadOnly = true;
                        m_Grid[(int)ColumnIndex.Point, i].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.Point, i].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[(int)ColumnIndex.Point, i].ReadOnly = true;
                    }
                }
            }
        }


        /// <summary>
        /// デバイスメモ設定値情報の表示
        /// </summary>
        /// <param name="DevMemDataList">デバイスメモ設定値情報</param>
        /// <returns>[true:成功][false:失敗]</returns>
        private bool RestoreDispData(DeviceMemoryItemDataList DevMemDataList)
        {
            // Entityに保存されているLOCAL/GLOBALの先頭のSTEP、ENDを比較
            for (int i = 0; i < DevMemDataList.ItemDataList.Count; i++)
            {
                // Each saved item is compared with the grid row at the same position, so the grid
                // must hold at least as many rows as there are saved items. Columns 3 and 6 are
                // Type and DevRangeEnd, and the End text is read in the row's radix.
                long lListStep = 0;

                if ("16" == (string)m_Grid.Rows[i].Cells[3].Value)
                {
                    // Hex row: an End of "1FFF" parses to 8191.
                    lListStep = System.Convert.ToInt64((string)m_Grid.Rows[i].Cells[6].Value, 16);
                }
                else if ("8" == (string)m_Grid.Rows[i].Cells[3].Value)
                {
                    lListStep = System.Convert.ToInt64((string)m_Grid.Rows[i].Cells[6].Value, 8);
                }
                else
                {
                    // Decimal row: an End that does not parse rejects the whole restore.
                    long lStep = 0;
                    if (long.TryParse((string)m_Grid.Rows[i].Cells[6].Value, out lStep))
                    {
                        lListStep = lStep;
                    }
                    else
                    {
                        return false;
                    }
                }


                // Any saved end beyond the parameter-derived end rejects everything. A grid end of
                // 4095 and a saved end of 5000 returns false and keeps the parameter grid.
                if (lListStep < DevMemDataList.ItemDataList[i].lEnd)
                {
                    return false;
                }
            }

            // Even when every range fits, saved data the user never confirmed with OK is ignored.
            if (false == DevMemDataList.bUserConfirmed)
            {
                // ユーザ確認がされていないので保存データを反映しない
                return false;
            }

            //--------------------------
            // [共通設定条件]
            //--------------------------
            // ユーザ確認ボタン押下フラグ
            m_bUserConfirmed = DevMemDataList.bUserConfirmed;

            // デバイスデータ名称
            textBox_DeviceDataName.Text = DevMemDataList.strDataName;

            // デバイス範囲
            checkBox_DevMem.Checked = DevMemDataList.bDevRange;

            // リターンデバイスはバッファメモリブロック番号
            checkBox_Bufmem.Checked = DevMemDataList.bBufMem;
            // リターンデバイス
            if (99 != DevMemDataList.lBufMem)
            {
                // 99 is what GetFormData stores for an empty return device box, so it maps back to
                // empty text; any other value is shown in hex.
                IHWInfoProvider pHWInfoProvider;
                ServiceProvider SrvProvider = new ServiceProvider();
                SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
                int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);
                if (1 == nPlcMode)
                {
                    // Two hex digits with the support value 1, three otherwise; 16 shows as "10"
                    // or "010".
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

            // リンクメモリ使用フラグ
            checkBox_Link.Checked = DevMemDataList.bLinkMem;
            // 【FBIndex1.ファイルレジスタ数0時】
            if (DevMemDataList.lLinkMem == 0)
            {
                // 0 is what GetFormData stores for an empty link count, so it maps back to empty
                // text.
                textBox3_Maime.Text = "";
            }
            else
            {
                textBox3_Maime.Text = DevMemDataList.lLinkMem.ToString();
            }

            // 【FBIndex1.642】セットイベント追加
            // 【ローカルスコープフラグ】
            radBtn_local.Checked = DevMemDataList.bIsLocal;

            // 点数先頭指定
            radBtn_PointTop.Checked = DevMemDataList.bOptPointEnd;

            // 行削除（行のみ）
            m_Grid.Rows.Clear();

            //--------------------------
            // [詳細設定]
            //--------------------------
            CDeviceAnalyzerProxy pDeviceAnalyzer = new CDeviceAnalyzerProxy();

            // Setting radBtn_local above may have raised the scope handlers and refreshed the
            // grid, but those rows were just cleared. The rows are rebuilt here straight from the
            // saved items, in saved order, bypassing DevMemItemList and DeviceSort.
            for (int i = 0; i < DevMemDataList.ItemDataList.Count; i++)
            {
                DevMemItemData tmpItemData = new DevMemItemData();
                // The saved symbol doubles as the item name, so it must match the keys of
                // DeviceSort's and ConvDevString's tables.
                tmpItemData.Cheked      = DevMemDataList.ItemDataList[i].bDevSelected;
                tmpItemData.DevName     = DevMemDataList.ItemDataList[i].strDevSymbol;
                // The radix is recomputed from the symbol with device number 0 appended, so "X" is
                // analyzed as "X0".
                tmpItemData.Type        = pDeviceAnalyzer.GetRadixType( tmpItemData.DevName + "0" );

                // GetFormData saved ucDevCode as the kind shifted left by 8 plus the number. The
                // byte cast keeps the low 8 bits, so 0x0120 becomes 0x20.
                tmpItemData.DevRange.DevCode    = (byte)DevMemDataList.ItemDataList[i].ucDevCode;
                // Saved int values are cast to ulong for the display structure.
                tmpItemData.DevRange.Point      = (ulong)DevMemDataList.ItemDataList[i].lPoint;
                tmpItemData.DevRange.Top        = (ulong)DevMemDataList.ItemDataList[i].lStart;
                tmpItemData.DevRange.End        = (ulong)DevMemDataList.ItemDataList[i].lEnd;

                //デバイスの数値設定グリッド表示
                DispGridData(tmpItemData);
            }

            // Same throwaway-sender call as in RefreshDispGrid, ordered by the restored input
            // mode. The column belonging to the active mode is processed last, so it ends up
            // editable.
            using (RadioButton pButton = new RadioButton())
            {
                if (radBtn_PointTop.Checked)
                {
                    // Point-top restored: End cells are greyed first, then Point cells are
                    // enabled.
                    pButton.Checked = false;
                    this.radBtn_TopLast_CheckedChanged(pButton, new EventArgs());
                    pButton.Checked = true;
                    this.radBtn_PointTop_CheckedChanged(pButton, new EventArgs());
                }
                else
                {
                    // Top/last restored: Point cells are greyed first, then End cells are enabled.
                    pButton.Checked = false;
                    this.radBtn_PointTop_CheckedChanged(pButton, new EventArgs());
                    pButton.Checked = true;
                    this.radBtn_TopLast_CheckedChanged(pButton, new EventArgs());
                }
            }
            // True only on a full restore; InitDispGridList ignores the result either way.
            return true;
        }

        /// <summary>
        /// パラメータから情報取得
        /// </summary>
        /// <param name="listData">I/Oデバイス情報(Globalスコープ視点)</param>
        /// <param name="listDataZ">Zデバイス情報</param>
        /// <param name="listDataLocal">I/Oデバイス情報(Localスコープ)</param>
        /// <param name="listDataRD">RDデバイス情報</param>
        /// <param name="listDataSafe">SA¥デバイス情報</param>
        /// <param name="listDataSafeLocal">SA¥デバイス情報(Localスコープ)</param>
        /// <returns>[true:成功][false:失敗]</returns>
        private bool GetDeviceRangeFromParameter(List<byte> listData
                                                , List<byte> listDataZ
                                                , List<byte> listDataLocal
                                                , List<byte> listDataRD
                                                , List<byte> listDataSafe
                                                , List<byte> listDataSafeLocal)
        {
            // CPU type and execution mode come from the project element. The project must exist,
            // as it is used without a null test.
            ST_PARAM_CPU_INFO stCPUInfo = null;

            // プロジェクトからCPU情報を取得
            using (Mileria.GXW3.Entity.Managed.EntityProvider eProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject pProject
                    = ((IElement)eProvider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project)
                    as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
                stCPUInfo = new ST_PARAM_CPU_INFO(pProject.PCType, pProject.ExecMode);
            }

            //PLCフォーマットに問い合わせて情報を取る
            ServiceProvider pServiceProvider = new ServiceProvider();

            //PLCフォーマットコントローラを生成
            IPLCFormatController pPlcFormatController = null;
            // The format controller returns raw parameter byte lists for the CPU info; the hex
            // arguments below select which parameter block fills which list.
            pServiceProvider.ProvideService<IPLCFormatController>(out pPlcFormatController);

            // 【ver.1.1】 セーフティCPU対応 START
            //------------------------------------------------
            // [ハードウェア情報コントローラから機種判定]
            //------------------------------------------------
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider SrvProvider = new ServiceProvider();
            SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
            // The global I/O and Z lists are always queried. Support value 1 skips the local range
            // and RD queries, leaving those lists empty. The two safety lists are filled only when
            // IsSafetyTree is true for the current mode.
            int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);

            // I/Oデバイス情報
            pPlcFormatController.GetPLCData_CPU(stCPUInfo, 0x3401, listData);
            // Zデバイス情報
            pPlcFormatController.GetPLCData_CPU(stCPUInfo, 0x3402, listDataZ);

            // 機種によっては下記は取得不可
            if (1 != nPlcMode)
            {
                // 【Local範囲情報】
                pPlcFormatController.GetPLCData_CPU(stCPUInfo, 0x3405, listDataLocal);
                // RDデバイス情報 ver.1.2
                pPlcFormatController.GetPLCData_CPU(stCPUInfo, 0x3403, listDataRD);
            }
            // Bug#73068対応　セーフティ・Safe宣言してないプロジェクトでSafetyCPUパラメータ取得してエラーになる ここから
            if (m_pcReadWriteCtrl.IsSafetyTree((Mode)m_nMode))
            {
                // SA¥デバイスのパラメータ情報
                pPlcFormatController.GetPLCData_SafetyCPU(stCPUInfo, 0x5A01, listDataSafe);
                // Safetの領域情報
                pPlcFormatController.GetPLCData_SafetyCPU(stCPUInfo, 0x5A05, listDataSafeLocal);
            }

            // Bug#73068対応　セーフティ・Safe宣言してないプロジェクトでSafetyCPUパラメータ取得してエラーになる ここまで
            // 【ver.1.1】 セーフティCPU対応 END

            return true;
        }

        /// <summary>
        /// デバイスメモ設定値情報の表示
        /// 【FBIndex1.646】【forELVIVIAシリーズ】
        /// </summary>
        /// <param name="listData">Globalスコープ考慮I/Oデバイス情報</param>
        /// <param name="listDataZ">Zデバイス情報</param>
        /// <param name="listDataLocal">Localスコープ考慮I/Oデバイス情報</param>
        /// <param name="bIsLocal">Global/Localどちらをグリッドビューへ設定するか指定</param>
        /// <param name="listDataRD">RDデバイス情報</param>
        /// <param name="listDataSafe">Globalスコープ考慮SA¥デバイス情報</param>
        /// <param name="listDataSafeLocal">Localスコープ考慮SA¥デバイス情報</param>
        /// <returns>[true:成功][false:失敗]</returns>
        private bool DispData(
                                List<byte> listData,
                                List<byte> listDataZ,
                                List<byte> listDataLocal,
                                bool bIsLocal,
                                List<byte> listDataRD
                                , List<byte> listDataSafe
                                , List<byte> listDataSafeLocal)
        {
            // Holds the last helper's result; each helper shown here returns true.
            bool blGlobal = false;

            //--------------------------
            // デバイス設定情報
            //--------------------------

            // 通常デバイス
            blGlobal = DispDeviceData(listData, listDataLocal, bIsLocal);

            //--------------------------
            // Zデバイス設定情報
            //--------------------------
            blGlobal = DispDeviceDataZ(listDataZ, bIsLocal);

            //--------------------------
            // RDデバイス設定情報
            //--------------------------
            blGlobal = DispDeviceDataRD(listDataRD, bIsLocal);

            // セーフティデバイス
            // ※PLC CPUパラメータ設定対応
            if (m_pcReadWriteCtrl.IsSafetyTree((Mode)m_nMode))
            {
                // Safety items are appended after the others with their own symbol table;
                // DeviceSort later places them at the end.
                blGlobal = DispDeviceData(listDataSafe, listDataSafeLocal, bIsLocal, true);
            }

            //--------------------------
            // デバイス番号によるソート
            //--------------------------
            DeviceSort();


            // Rows are added in DeviceSort's order. Items whose name is missing from DeviceSort's
            // table were already dropped and get no row.
            for (int i = 0; i < DevMemItemList.Count; i++)
            {
                //デバイスの数値設定グリッド表示
                DispGridData(DevMemItemList[i]);
            }

            // Returns the result of the last helper called.
            return blGlobal;
        }

        /// <summary>
        /// デバイスの数値設定リスト表示
        /// </summary>
        /// <param name="listData">I/Oデバイス情報1(Globalスコープ視点)、Safetyも対応</param>
        /// <param name="listDataLocal">I/Oデバイス情報1(Localスコープ)、Safetyも対応</param>
        /// <param name="IsLocal">Global/Localどちらをグリッドビューへ設定するか指定</param>
        /// <param name="isSafe">Default:false True:セーフティデバイスの場合</param>
        /// <returns>[true:成功][false:失敗]</returns>
        private bool DispDeviceData(List<byte> listData
                                    , List<byte> listDataLocal
                                    , bool IsLocal
                                    , bool isSafe = false)
        {
            Dictionary<int, string> strSymbol;
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider SrvProvider = new ServiceProvider();
            SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
            // The support value chooses between two symbol tables that differ in which devices
            // exist and in their order.
            int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);

            // Safety items use the SA\ prefixed symbols regardless of the support value.
            if (isSafe)
            {
                // Safety Devices X,Y,M,B,T,ST,C,D,W,SD,SM
                strSymbol = new Dictionary<int, string>(){
                                                            {0, "SA\\X0"},
                                                            {1, "SA\\Y0"},
                                                            {2, "SA\\M0"},
                                                            {3, "SA\\B0"},
                                                            {4, "SA\\T0"},
                                                            {5, "SA\\ST0"},
                                                            {6, "SA\\C0"},
                                                            {7, "SA\\D0"},
                                                            {8, "SA\\W0"},
                                                            {9, "SA\\SD0"},
                                                            {10, "SA\\SM0"},
                                                        };
            }
            else if (1 == nPlcMode)
            {
                // Keys must run from 0 to Count - 1 without gaps, because the loop below indexes
                // the table by position.
                strSymbol = new Dictionary<int, string>(){
                                                            {0, "X0"},
                                                            {1, "Y0"},
                                                            {2, "M0"},
                                                            {3, "L0"},
                                                            {4, "B0"},
                                                            {5, "F0"},
                                                            {6, "SB0"},
                                                            {7, "S0"},       // RCPUのみ接点は【S】 他文書に記載なし
                                                            {8, "T0"},
                                                            {9, "ST0"},
                                                            {10, "C0"},
                                                            {11, "LC0"},
                                                            {12, "D0"},
                                                            {13, "R0"},
                                                            {14, "W0"},
                                                            {15, "SD0"},
                                                            {16, "SW0"},
                                                            {17, "SM0"},};
            }
            else
            {
                // Compared with the table above, this one adds V, LT and LST, moves S to the end
                // and has no R.
                strSymbol = new Dictionary<int, string>(){
                                                            {0, "X0"},
                                                            {1, "Y0"},
                                                            {2, "M0"},
                                                            {3, "L0"},
                                                            {4, "B0"},
                                                            {5, "F0"},
                                                            {6, "SB0"},
                                                            {7, "V0"},
                                                            {8, "T0"},
                                                            {9, "LT0"},
                                                            {10, "ST0"},
                                                            {11, "LST0"},
                                                            {12, "C0"},
                                                            {13, "LC0"},
                                                            {14, "D0"},
                                                            {15, "W0"},
                                                            {16, "SD0"},
                                                            {17, "SW0"},
                                                            {18, "SM0"},
                                                            {19, "S0"}};
            }

            List<stDevRange> ParamDevRangeList;
            CDeviceAnalyzerProxy pDeviceAnalyzer = new CDeviceAnalyzerProxy();

            // Global scope parses 8-byte records plus fixed entries; local scope parses 12-byte
            // records that also carry a start number.
            if (!IsLocal)
            {
                GetGlobalDevRangeList(listData, out ParamDevRangeList);
            }
            else
            {
                GetLocalDevRangeList(listDataLocal, out ParamDevRangeList);
            }

            for (int i = 0; i < strSymbol.Count; i++)
            {
                // Each symbol starts unchecked with a zero range, and becomes checked only if a
                // parameter record carries its device code.
                DevMemItemData tmpItemData = new DevMemItemData();
                tmpItemData.Cheked = false;

                //デバイスの情報取得（各デバイス共通の処理）
                byte ucDevKind = 0;
                // Fills DevRange.DevCode and a kind byte from the symbol string, such as "D0".
                pDeviceAnalyzer.GetDeviceCode(strSymbol[i], out tmpItemData.DevRange.DevCode, out ucDevKind);
                // Rebuilds the device string for number 0 from code and kind; every "0" character
                // is then removed to get the bare symbol, so "D0" becomes "D".
                string szAddress = pDeviceAnalyzer.GetDeviceString(tmpItemData.DevRange.DevCode, ucDevKind, 0, 0, false, 0);
                tmpItemData.DevName = szAddress.Replace("0", "");
                // Radix is taken from the number-0 address string.
                tmpItemData.Type    = pDeviceAnalyzer.GetRadixType(szAddress);
                // デバイスの範囲の初期化
                tmpItemData.DevRange.Point = 0;
                tmpItemData.DevRange.Top = 0;
                tmpItemData.DevRange.End = 0;

                // The first record with the same code wins, so a parsed record takes precedence
                // over the fixed entries GetGlobalDevRangeList appends after its records.
                for (int j = 0; j < ParamDevRangeList.Count; j++)
                {
                    if (tmpItemData.DevRange.DevCode == ParamDevRangeList[j].DevCode)
                    {
                        //デバイスの選択
                        tmpItemData.Cheked = true;

                        tmpItemData.DevRange.Point = ParamDevRangeList[j].Point;
                        tmpItemData.DevRange.Top = ParamDevRangeList[j].Top;
                        tmpItemData.DevRange.End = ParamDevRangeList[j].End;

                        break;
                    }
                }

                // Appended in table order; DeviceSort reorders all items later.
                DevMemItemList.Add(tmpItemData);
            }

            return true;
        }

        /// <summary>
        /// デバイスの範囲のリスト情報Ⅱ(Globalスコープ考慮)
        /// </summary>
        /// <param name="ucDataAry">リスト情報ⅠGlobalスコープ考慮配列</param>
        /// <param name="ParamDevRangeList">デバイスの範囲リスト</param>
        /// <returns>[true:成功][false:失敗]</returns>
        private bool GetGlobalDevRangeList(List<byte> ucDataAry, out List<stDevRange> ParamDevRangeList)
        {
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider SrvProvider = new ServiceProvider();
            SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
            int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);

            ParamDevRangeList = new List<stDevRange>();

            // 特殊以外のデバイス12～
            for (int i = 12; i <= (ucDataAry.Count - 8); i += 8)
            {
                // Records are 8 bytes, starting at offset 12: byte 0 is the device code, byte 2
                // the bit-device flag, bytes 4 to 7 the point count in little-endian order. The
                // loop stops at the last full record, so a list shorter than 20 bytes yields none.
                stDevRange stBuff = new stDevRange();
                stBuff.DevCode = ucDataAry[i];

                // Little-endian assembly: bytes 00 10 00 00 at offsets 4 to 7 give 0x1000, that is
                // 4096 points.
                stBuff.Point += (ulong)(ucDataAry[i + 7]) << 24;
                stBuff.Point += (ulong)(ucDataAry[i + 6]) << 16;
                stBuff.Point += (ulong)(ucDataAry[i + 5]) << 8;
                stBuff.Point += (ucDataAry[i + 4]);

                // ビットデバイスの場合1024倍
                if (1 == ucDataAry[i + 2])
                {
                    // A flag value of 1 multiplies by 1024, so a stored 8 means 8192 points.
                    stBuff.Point = stBuff.Point * 1024;
                }
                // Global ranges always start at device 0.
                stBuff.Top = 0;
                stBuff.End = stBuff.Point - 1;
                ParamDevRangeList.Add(stBuff);
            }

            // 特殊Rデバイス12～
            stDevRange stRBuff = new stDevRange();
            // A fixed entry for this code is appended after the parsed records, with a point count
            // chosen by the support value: 12000 or 4096, giving End 11999 or 4095.
            stRBuff.DevCode = 0x21;                 // CPUマニュアル「第1章 デバイスとプログラミング言語」4.1.3項
            if (1 == nPlcMode)
            {
                stRBuff.Point = 12000;
            }
            else
            {
                stRBuff.Point = 4096;
            }
            stRBuff.Top = 0;
            stRBuff.End = stRBuff.Point - 1;
            ParamDevRangeList.Add(stRBuff);

            // 特殊Fデバイス12～
            stDevRange stFBuff = new stDevRange();
            // Second fixed entry, same pattern: 10000 points with the support value 1, 4096
            // otherwise, giving End 9999 or 4095.
            stFBuff.DevCode = 0x02;         // CPUマニュアル「第1章 デバイスとプログラミング言語」4.1.3項
            if (1 == nPlcMode)
            {
                stFBuff.Point = 10000;      // CPUマニュアル「第1章 デバイスとプログラミング言語」3.1.3項
            }
            else
            {
                stFBuff.Point = 4096;       // CPUマニュアル「第1章 デバイスとプログラミング言語」3.1.3項
            }
            stFBuff.Top = 0;
            stFBuff.End = stFBuff.Point - 1;
            ParamDevRangeList.Add(stFBuff);

            // Always true.
            return true;
        }

        /// <summary>
        /// デバイスの範囲のリスト情報Ⅱ(Localスコープ)
        /// </summary>
        /// <param name="ucDataAry">リスト情報ⅡLocalスコープ配列配列</param>
        /// <param name="ParamDevRangeList">デバイスの範囲リスト</param>
        /// <returns>[true:成功][false:失敗]</returns>
        private bool GetLocalDevRangeList(List<byte> ucDataAry, out List<stDevRange> ParamDevRangeList)
        {
            // Records are 12 bytes, starting at offset 12: byte 0 device code, byte 2 bit flag,
            // bytes 4 to 7 point count and bytes 8 to 11 start number, both little-endian.
            ParamDevRangeList = new List<stDevRange>();

            // 全デバイス指定不可の為ブランクの一文字は無効
            for (int i = 12; i <= (ucDataAry.Count - 12); i += 12)
            {
                // The loop runs while a full 12-byte record remains, so a list of 24 bytes holds
                // exactly one record.
                stDevRange stBuff = new stDevRange();
                stBuff.DevCode = ucDataAry[i];

                // ビットデバイスの場合＊1024倍
                if (1 == ucDataAry[i + 2])
                {
                    // Bit devices use only byte 4, times 1024: a value of 2 gives 2048 points, and
                    // the upper count bytes are ignored in this case.
                    stBuff.Point = (ulong)(ucDataAry[i + 4] * 1024);
                }
                else
                {
                    // Word devices take the full 32-bit little-endian count.
                    stBuff.Point += (ulong)(ucDataAry[i + 7]) << 24;
                    stBuff.Point += (ulong)(ucDataAry[i + 6]) << 16;
                    stBuff.Point += (ulong)(ucDataAry[i + 5]) << 8;
                    stBuff.Point += (ucDataAry[i + 4]);
                }

                // 格納
                stBuff.Top += (ulong)(ucDataAry[i + 11]) << 24;
                stBuff.Top += (ulong)(ucDataAry[i + 10]) << 16;
                stBuff.Top += (ulong)(ucDataAry[i + 9]) << 8;
                stBuff.Top += (ucDataAry[i + 8]);
                // Inclusive end: start 1024 with 2048 points gives 3071.
                stBuff.End = stBuff.Top + stBuff.Point - 1;
                ParamDevRangeList.Add(stBuff);
            }
            return true;
        }

        /// <summary>
        /// Zデバイスの設定リスト表示
        /// 【FBIndex1.664】Local⇔Glodal⇔Localの挙動にて0目が満たない場合対応
        /// </summary>
        /// <param name="listDataZ">Zデバイス情報</param>
        /// <param name="IsLocal">Global/Localどちらをグリッドビューへ設定するか指定</param>
        /// <returns>[true:成功][false:失敗]</returns>
        private bool DispDeviceDataZ(List<byte> listDataZ, bool IsLocal)
        {
            byte ucDevNum = 0;
            byte ucDevKind = 0;
            CDeviceAnalyzerProxy pDeviceAnalyzer = new CDeviceAnalyzerProxy();

            DevMemItemData tmpItemData = new DevMemItemData();
            // Starts checked, and is unchecked below when its count is zero or the scope is local.
            tmpItemData.Cheked = true;

            //デバイスの情報取得
            pDeviceAnalyzer.GetDeviceCode("Z0", out ucDevNum, out ucDevKind);
            // The code comes from the analyzer. The name is fixed as "Z", which must equal
            // DeviceSort's key for the item to survive sorting.
            tmpItemData.DevRange.DevCode = ucDevNum;
            tmpItemData.DevName = "Z";
            tmpItemData.Type = pDeviceAnalyzer.GetRadixType("Z0");

            // Global: the point count is the little-endian 16-bit value at bytes 8 and 9 of
            // listDataZ, so that list must hold at least 10 bytes; 0x14 0x00 gives 20 points and
            // End 19.
            if (!IsLocal)
            {
                tmpItemData.DevRange.Point += (ulong)(listDataZ[8 + 1]) << 8;
                tmpItemData.DevRange.Point += (listDataZ[8]);
                tmpItemData.DevRange.Top    = 0;
                // A zero count leaves End at 0 and the item unchecked, and DispGridData then greys
                // the whole row.
                if (tmpItemData.DevRange.Point == 0)
                {
                    tmpItemData.DevRange.End = 0;
                    tmpItemData.Cheked = false;
                }
                else
                {
                    tmpItemData.DevRange.End = tmpItemData.DevRange.Point - 1;
                }
            }
            else
            {
                // Local scope shows Z as empty and unchecked.
                tmpItemData.DevRange.Top = 0;
                tmpItemData.DevRange.Point = 0;
                tmpItemData.DevRange.End = 0;
                tmpItemData.Cheked = false;
            }

            DevMemItemData tmpItemDataL = new DevMemItemData();
            tmpItemDataL.Cheked = true;

            //デバイスの情報取得
            pDeviceAnalyzer.GetDeviceCode("LZ0", out ucDevNum, out ucDevKind);
            tmpItemDataL.DevRange.DevCode = ucDevNum;
            // Name fixed as "LZ", again matching DeviceSort's key.
            tmpItemDataL.DevName = "LZ";
            tmpItemDataL.Type = pDeviceAnalyzer.GetRadixType("LZ0");

            if (!IsLocal)
            {
                // LZ uses bytes 14 and 15 of the same list, so global scope needs at least 16
                // bytes there.
                tmpItemDataL.DevRange.Point += (ulong)(listDataZ[14 + 1]) << 8;
                tmpItemDataL.DevRange.Point += (listDataZ[14]);
                tmpItemDataL.DevRange.Top   = 0;
                if (tmpItemDataL.DevRange.Point == 0)
                {
                    tmpItemDataL.DevRange.End = 0;
                    tmpItemDataL.Cheked = false;
                }
                else
                {
                    tmpItemDataL.DevRange.End = tmpItemDataL.DevRange.Point - 1;
                }
            }
            else
            {
                tmpItemDataL.DevRange.Top = 0;
                tmpItemDataL.DevRange.Point = 0;
                tmpItemDataL.DevRange.End = 0;
                tmpItemDataL.Cheked = false;
            }

            // Z is appended before LZ; DeviceSort's table decides their final rows.
            DevMemItemList.Add(tmpItemData);
            DevMemItemList.Add(tmpItemDataL);

            return true;
        }

        /// <summary>
        /// RDデバイスの設定リスト表示
        /// </summary>
        /// <param name="listDataRD">RDデバイス情報</param>
        /// <param name="IsLocal">Global/Localどちらをグリッドビューへ設定するか指定</param>
        /// <returns>[true:成功][false:失敗]</returns>
        private bool DispDeviceDataRD(List<byte> listDataRD, bool IsLocal)
        {
            byte ucDevNum = 0;
            byte ucDevKind = 0;
            CDeviceAnalyzerProxy pDeviceAnalyzer = new CDeviceAnalyzerProxy();

            DevMemItemData tmpItemData = new DevMemItemData();
            tmpItemData.Cheked = true;

            //デバイスの情報取得
            pDeviceAnalyzer.GetDeviceCode("RD0", out ucDevNum, out ucDevKind);
            tmpItemData.DevRange.DevCode = ucDevNum;
            tmpItemData.DevName = "RD";
            tmpItemData.Type = pDeviceAnalyzer.GetRadixType("RD0");

            if (!IsLocal)
            {
                // An empty list, as left when the support value is 1, keeps the count at 0 and the
                // item unchecked.
                if (0 != listDataRD.Count)
                {
                    // Bytes 8 to 11, little-endian; each shift is done on int before the cast to
                    // ulong.
                    tmpItemData.DevRange.Point += (ulong)(listDataRD[11] << 24);
                    tmpItemData.DevRange.Point += (ulong)(listDataRD[10] << 16);
                    tmpItemData.DevRange.Point += (ulong)(listDataRD[9] << 8);
                    tmpItemData.DevRange.Point += (listDataRD[8]);
                }
                //【RD点数】 128KWの記載はありませんが128K点で出力しているため対応２
                tmpItemData.DevRange.Point = tmpItemData.DevRange.Point * 1024;
                if (tmpItemData.DevRange.Point == 0)
                {
                    tmpItemData.DevRange.End = 0;
                    tmpItemData.Cheked = false;
                }
                else
                {
                    tmpItemData.DevRange.End = tmpItemData.DevRange.Point - 1;
                }
            }
            else
            {
                // Local scope shows RD as empty and unchecked.
                tmpItemData.DevRange.Point = 0;
                tmpItemData.DevRange.Top = 0;
                tmpItemData.DevRange.End = 0;
                tmpItemData.Cheked = false;
            }

            // Appended for every support value, but DeviceSort's table for the value 1 has no "RD"
            // key, so in that case the item gets no row.
            DevMemItemList.Add(tmpItemData);
            return true;
        }

        /// <summary>
        /// 表示用にデバイスでソート
        /// </summary>
        /// <returns>なし</returns>
        private void DeviceSort()
        {
            // Copy of the current items, since DevMemItemList is cleared and refilled below.
            List<DevMemItemData> ListBuf = new List<DevMemItemData>();
            Dictionary<int, string> strKind;
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider SrvProvider = new ServiceProvider();
            SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
            int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);

            for ( int i = 0; i < DevMemItemList.Count; i++)
            {
                ListBuf.Add(DevMemItemList[i]);
            }
            // The support value picks the order table; safety symbols come last in both tables.
            if (1 == nPlcMode)
            {
                strKind = new Dictionary<int, string>(){
                                                            {0, "X"},
                                                            {1, "Y"},
                                                            {2, "M"},
                                                            {3, "L"},
                                                            {4, "B"},
                                                            {5, "F"},
                                                            {6, "SB"},
                                                            {7, "S"},       // RCPUのみ接点は【S】 他文書に記載なし
                                                            {8, "T"},
                                                            {9, "ST"},
                                                            {10, "C"},
                                                            {11, "LC"},
                                                            {12, "D"},
                                                            {13, "R"},
                                                            {14, "W"},
                                                            {15, "SD"},
                                                            {16, "SW"},
                                                            {17, "SM"},
                                                            {18, "Z"},
                                                            {19, "LZ"},
                                                            // Safetyを表示並びの末尾にまとめた為、500番台のデバイス削除
                                                            {20, "SA\\X"},    // 20
                                                            {21, "SA\\Y"},    // 21
                                                            {22, "SA\\M"},    // 22
                                                            {23, "SA\\B"},    // 23
                                                            {24, "SA\\T"},    // 24
                                                            {25, "SA\\ST"},   // 25
                                                            {26, "SA\\C"},    // 26
                                                            {27, "SA\\D"},    // 27
                                                            {28, "SA\\W"},    // 28
                                                            {29, "SA\\SD"},   // 29
                                                            {30, "SA\\SM"},   // 30
                                                         };
            }
            else
            {
                strKind = new Dictionary<int, string>(){
                                                            {0, "X"},
                                                            {1, "Y"},
                                                            {2, "M"},
                                                            {3, "L"},
                                                            {4, "B"},
                                                            {5, "F"},
                                                            {6, "SB"},
                                                            {7, "V"},
                                                            {8, "S"},
                                                            {9, "T"},
                                                            {10, "LT"},
                                                            {11, "ST"},
                                                            {12, "LST"},
                                                            {13, "C"},
                                                            {14, "LC"},
                                                            {15, "D"},
                                                            {16, "W"},
                                                            {17, "SD"},
                                                            {18, "SW"},
                                                            {19, "SM"},
                                                            {20, "Z"},
                                                            {21, "LZ"},
                                                            {22, "RD"},
                                                            // Safetyを表示並びの末尾にまとめた為、500番台のデバイス削除
                                                            {23, "SA\\X"},    // 23
                                                            {24, "SA\\Y"},    // 24
                                                            {25, "SA\\M"},    // 25
                                                            {26, "SA\\B"},    // 26
                                                            {27, "SA\\T"},    // 27
                                                            {28, "SA\\ST"},   // 28
                                                            {29, "SA\\C"},    // 29
                                                            {30, "SA\\D"},    // 30
                                                            {31, "SA\\W"},    // 31
                                                            {32, "SA\\SD"},   // 32
                                                            {33, "SA\\SM"},   // 33
                                                          };
            }

            // Refill in table order: for each key, every item with exactly that name is appended,
            // keeping its previous relative order. Items whose name is no key are dropped, and the
            // row indexes used in ChangeDispByMode, DispGridData and CheckInputDataChange follow
            // this order.
            DevMemItemList.Clear();
            for (int i = 0; i < strKind.Count; i++)
            {
                for ( int j = 0; j < ListBuf.Count; j++)
                {
                    if (strKind[i] == ListBuf[j].DevName)
                    {
                        DevMemItemList.Add(ListBuf[j]);
                    }
                }
            }
        }

        /// <summary>
        /// グリッドビューデータ表示
        /// </summary>
        /// <param name="ItemData">デバイスメモ設定値情報</param>
        /// <returns>なし</returns>
        private bool DispGridData(DevMemItemData ItemData)
        {
            // ハードウェア情報コントローラから機種判定
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider SrvProvider = new ServiceProvider();
            SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
            // The support value decides which row positions are forced unchecked, matching
            // ChangeDispByMode's fixed rows.
            int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);

            m_Grid.Rows.Add();
            // iRow is the 1-based number of the row just added, so the comparisons below use
            // positions one higher than the 0-based row indexes in ChangeDispByMode.
            int iRow = m_Grid.Rows.Count;
            // The check cell is white on every row, although a row can still be greyed as a whole
            // further down.
            m_Grid[(int)ColumnIndex.Cheked, iRow - 1].Style.BackColor = System.Drawing.Color.White;
            m_Grid[(int)ColumnIndex.Cheked, iRow - 1].Style.SelectionBackColor = System.Drawing.Color.White;
            // && binds tighter than ||: true for rows 1 and 2, for rows 21 and 22 with the support
            // value 1, and for rows 24 and 25 otherwise. In DeviceSort's tables these are X, Y,
            // SA\X and SA\Y.
            if (iRow < 3 || (21 == iRow || 22 == iRow) && 1 == nPlcMode || (24 == iRow || 25 == iRow) && 1 != nPlcMode)
            {
                // RCPU【ランダム系デバイスなし】Q/QS・L・FX5【特殊R系デバイスなし】
                if (0 == m_nMode)
                {
                    // Write mode forces these rows unchecked and locks the check box, whatever the
                    // item says.
                    m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = true;
                    m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].Value = false;
                }
                else
                {
                    // Read mode keeps them editable and shows the item's check state.
                    m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = false;
                    m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
                }
            }
            else if (1 == nPlcMode)
            {
                //（8:ST, 16:SW, 30:SA\SW, 31SA\SSW）RCPUなし
                if (16 == iRow || 18 == iRow || 30 == iRow || 31 == iRow || 8 == iRow)
                {
                    if (0 == m_nMode)
                    {
                        m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = true;
                        m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].Value = false;
                    }
                    else
                    {
                        m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = false;
                        m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
                    }
                }
                else
                {
                    // All other rows show the item's check state and stay editable.
                    m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
                }
            }
            else
            {
                // RCPU【ランダム系デバイスなし】Q/QS・L・FX5【特殊R系デバイスなし】
                if (18 == iRow || 20 == iRow || 33 == iRow || 34 == iRow || 9 == iRow)
                {
                    if (0 == m_nMode)
                    {
                        m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = true;
                        m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].Value = false;
                    }
                    else
                    {
                        m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].ReadOnly = false;
                        m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
                    }
                }
                else
                {
                    m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Cheked].Value = ItemData.Cheked;
                }
            }
            // デバイス名
            m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevName].Value = ConvDevString(ItemData.DevName);
            // デバイス記号
            m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevCode].Value = ItemData.DevName;
            // 数値タイプ
            if (RadixType.DECIMAL_NUMBER == ItemData.Type)
            {
                // Radix is stored as the text "10", "8" or "16"; anything neither decimal nor
                // octal counts as hex.
                m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Type].Value = "10";
            }
            else if (RadixType.OCTAL_NUMBER == ItemData.Type)
            {
                m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Type].Value = "8";
            }
            else
            {
                m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Type].Value = "16";
            }
            // 点数
            m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Point].Value = ItemData.DevRange.Point.ToString();
            // デバイス範囲先頭・最終
            if ("10" == (string)m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Type].Value)
            {
                // 10進数
                m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevRangeTop].Value = ItemData.DevRange.Top.ToString("D");
                // Top and End use the row radix: an End of 8191 shows as "8191", as "17777" in
                // octal or as "1FFF" in hex.
                m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevRangeEnd].Value = ItemData.DevRange.End.ToString("D");
            }
            else if ("8" == (string)m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.Type].Value)
            {
                // 8進数
                m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevRangeTop].Value = Convert.ToString((long)ItemData.DevRange.Top, 8);
                m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevRangeEnd].Value = Convert.ToString((long)ItemData.DevRange.End, 8);
            }
            else
            {
                // 16進数
                m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevRangeTop].Value = ItemData.DevRange.Top.ToString("X");
                m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevRangeEnd].Value = ItemData.DevRange.End.ToString("X");
            }
            // 選択点数とデバイス範囲が0の場合はグレー表示
            if ((string)m_Grid.Rows[iRow-1].Cells[(int)ColumnIndex.Point].Value == "0"
                && (string)m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevRangeTop].Value == "0"
                && (string)m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevRangeEnd].Value == "0")
            {
                for (int i = 0; i < m_Grid.Rows[iRow - 1].Cells.Count; i++)
                {
                    m_Grid.Rows[iRow - 1].Cells[i].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                    m_Grid.Rows[iRow - 1].Cells[i].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                    m_Grid.Rows[iRow - 1].Cells[i].ReadOnly = true;
                }
            }

            // Row height is the grid font height plus the margin constant.
            int iMargin = m_Grid.Rows[iRow - 1].Cells[(int)ColumnIndex.DevName].DataGridView.Font.Height;
            m_Grid.Rows[iRow - 1].Height = iMargin + m_iRowStringMargin;

            // SFC機能追加
            // SFCプロジェクトがサポートか、有効行可視削除する
            if ( "S" == ItemData.DevName && !sfcSupport)
            {
                // A hidden row still exists and keeps its index, so row-position logic elsewhere
                // still counts it.
                m_Grid.Rows[iRow - 1].Visible = false;
            }

            return true;
        }

        /// <summary>
        /// デバイスシンボルから表示文字列に変換する
        /// </summary>
        /// <param name="szDevName">デバイスシンボル</param>
        /// <returns>[デバイスの種類の文字列]</returns>
        private string ConvDevString(string szDevName)
        {
            // Replaced by the lookup below. A symbol missing from the table yields null, since
            // TryGetValue writes the default value when the key is absent.
            string strRet = "";

            // A string table is created and disposed on every call, that is once per grid row.
            using (StringTable pStringTable = StringTable.CreateStringTable<DevMemDetailSetting>(this))
            {
                Dictionary<string, string> strString;
                IHWInfoProvider pHWInfoProvider;
                ServiceProvider SrvProvider = new ServiceProvider();
                SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
                int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);

                if (1 == nPlcMode)
                {
                    // Table for the support value 1; its safety entries follow DeviceSort's order.
                    strString = new Dictionary<string, string>()
                                                            {
                                                                {"X",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVX)},
                                                                {"Y",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVY)},
                                                                {"M",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVM)},
                                                                {"L",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVL)},
                                                                {"B",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVB)},
                                                                {"F",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVF)},
                                                                {"SB",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSB)},
                                                                {"S",pStringTable.GetString(GXW3StringID.IDS_DEVNAME_S)},      // RCPUのみ接点は【S】 他文書に記載なし
                                                                {"T",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVT)},
                                                                {"ST",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVST)},
                                                                {"C",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVC)},
                                                                {"LC",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVLC)},
                                                                {"D",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVD)},
                                                                {"R",pStringTable.GetString(GXW3StringID.IDS_DEV_NAME_R)},
                                                                {"W",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVW)},
                                                                {"SD",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSD)},
                                                                {"SW",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSW)},
                                                                {"SM",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSM)},
                                                                {"Z",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVZ)},
                                                                {"LZ",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVLZ)},
                                                                // Safetyを表示並びの末尾にまとめた為、500番台のデバイス削除
                                                                // セーフティ
                                                                {"SA\\X", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAX)},     // 【20】SA¥X入力
                                                                {"SA\\Y", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAY)},     // 【21】SA¥Y出力
                                                                {"SA\\M", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAM)},     // 【22】SA¥内部リレー
                                                                {"SA\\B", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAB)},     // 【23】SA¥リンクリレー
                                                                {"SA\\T", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAT)},     // 【24】SA¥タイマ
                                                                {"SA\\ST", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAST)},   // 【25】SA¥積算タイマ
                                                                {"SA\\C", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAC)},     // 【26】SA¥カウンタ
                                                                {"SA\\D", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAD)},     // 【27】SA¥データレジスタ
                                                                {"SA\\W", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAW)},     // 【28】SA¥リンクレジスタ
                                                                {"SA\\SD", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSASD)},   // 【29】SA¥特殊デバイス
                                                                {"SA\\SM", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSASM)},   // 【30】SA¥特殊リレー
                                                            };
                }
                else
                {
                    // Table for other support values; compared with the one above it adds V, LT,
                    // LST and RD and has no R.
                    strString = new Dictionary<string, string>()
                                                            {
                                                                {"X",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVX)},
                                                                {"Y",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVY)},
                                                                {"M",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVM)},
                                                                {"B",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVB)},
                                                                {"SB",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSB)},
                                                                {"F",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVF)},
                                                                {"V",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVV)},
                                                                {"S",pStringTable.GetString(GXW3StringID.IDS_DEVNAME_S)},
                                                                {"T",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVT)},
                                                                {"LT",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVLT)},
                                                                {"ST",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVST)},
                                                                {"LST",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVLST)},
                                                                {"C",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVC)},
                                                                {"LC",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVLC)},
                                                                {"D",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVD)},
                                                                {"W",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVW)},
                                                                {"SD",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSD)},
                                                                {"SW",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSW)},
                                                                {"SM",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSM)},
                                                                {"L",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVL)},
                                                                {"Z",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVZ)},
                                                                {"LZ",pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVLZ)},
                                                                {"RD",pStringTable.GetString(GXW3StringID.IDK_RAMEXPIAND_RD)},
                                                                // Safetyを表示並びの末尾にまとめた為、500番台のデバイス削除
                                                                // セーフティ
                                                                {"SA\\X", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAX)},     // 【23】SA¥X入力
                                                                {"SA\\Y", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAY)},     // 【24】SA¥Y出力
                                                                {"SA\\M", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAM)},     // 【25】SA¥内部リレー
                                                                {"SA\\B", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAB)},     // 【26】SA¥リンクリレー
                                                                {"SA\\T", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAT)},     // 【27】SA¥タイマ
                                                                {"SA\\ST", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAST)},   // 【28】SA¥積算タイマ
                                                                {"SA\\C", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAC)},     // 【29】SA¥カウンタ
                                                                {"SA\\D", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAD)},     // 【30】SA¥データレジスタ
                                                                {"SA\\W", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSAW)},     // 【31】SA¥リンクレジスタ
                                                                {"SA\\SD", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSASD)},   // 【32】SA¥特殊デバイス
                                                                {"SA\\SM", pStringTable.GetString(GXW3StringID.IDC_DEVMEM_RWIMP_DEVNAME_DEVSASM)},   // 【33】SA¥特殊リレー
                                                            };
                }

                // Every pass performs the same lookup, so the result is simply the entry for
                // szDevName.
                for (int i = 0; i < strString.Count; i++)
                {
                    strString.TryGetValue(szDevName, out strRet);
                }
            }

            return strRet;

        }
        #endregion


        #region 【OKボタン】

        /// <summary>
        /// 【OKボタン押下時で動作】
        /// Q/QS/LCPUは、セーフティで未使用デバイス[特殊R系デバイス、LZデバイス、ST系デバイス、SB系デバイス、S系デバイス、RD系デバイス]
        /// を設定できないように修正
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region "button_OK_Click"

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Stays Noset unless some selectable row is checked.
            RetrunValue RCheck = RetrunValue.Noset;

            // ハードウェア情報コントローラから機種判定
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider SrvProvider = new ServiceProvider();
            SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
            // The support value is passed on to CheckBuffMemory and ShowErrorMsg.
            int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);

            // エントリデバイス設定名称チェック
            if (1 == m_nMode)
            {
                // Read mode only: bRet true means the name is rejected.
                bool bRet = false;

                // An empty name is always rejected.
                if (string.IsNullOrEmpty(textBox_DeviceDataName.Text))
                {
                    bRet = true;
                }
                else
                {
                    //ダイアログコントローラを生成
                    ServiceProvider pServiceProvider = new ServiceProvider();
                    ICheckerController pchecker = null;
                    // The checker service validates the name against the project's PC type.
                    pServiceProvider.ProvideService<ICheckerController>(out pchecker);

                    using (EntityProvider eProvider = new EntityProvider())
                    {
                        Mileria.GXW3.Entity.Managed.Framework.IRoot pcRoot = eProvider.FindRoot("Project");
                        // 該当プロジェクトのタイプを取得
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject pProject =
                                (((IElement)pcRoot).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project)
                                    as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject);


                        Mileria.GXW3.Controller.Checker.Managed.CheckResults checkResult;     // チェック結果
                        // Any result entry at all counts as a rejection, before the override
                        // below.
                        pchecker.CheckDataName(textBox_DeviceDataName.Text, "Project", Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceMemory, pProject.PCType, out checkResult);

                        if (checkResult.GetSize() > 0)
                        {
                            bRet = true;
                        }

                        // Every device memory element in the project is scanned. A
                        // case-insensitive match in the current culture clears the rejection, so
                        // reusing an existing entry name is allowed.
                        IElement[] pPrjElement = ((IElement)pcRoot).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceMemory);

                        foreach (IElement pTempElement in pPrjElement)
                        {
                            // 読込の場合にエントリデバイスは同一名称で使用してもよい
                            if (textBox_DeviceDataName.Text.ToUpper(GXW3CultureInfo.CurrentCulture) == pTempElement.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
                            {
                                bRet = false;
                                break;
                            }
                        }
                    }
                }

                if (bRet)
                {
                    // Shows the name warning and returns, leaving the dialog open with nothing
                    // saved.
                    MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_DEVICENAMECHK), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

            }

            // 設定したデバイス範囲のインデックス(【ローカル範囲】)
            int iMax = 0;
            if (0 == m_nMode) 
            {
                // Write mode skips rows 0 and 1, which DispGridData forces unchecked there.
                iMax = 2;
            }
            else
            {
                iMax = 0;
            }

            for (int i = iMax; i < m_Grid.Rows.Count; i++)
            {
                // 選択されたデバイスがあるか判定
                if ((bool)m_Grid[(int)ColumnIndex.Cheked, i].Value)
                {
                    // One checked row is enough.
                    RCheck = RetrunValue.Success;
                }
            }

            // リンク・バッファメモリチェック
            if(1 == m_nMode)
            {
                // The link and return buffer checks run only once a row is selected.
                // CheckBuffMemory, called right after this block, acts only while the result is
                // still Success, so a link error takes precedence.
                if (RetrunValue.Success == RCheck)
                {
                    // リンクチェック
                    if (checkBox_Link.Checked)
                    {
                        // A checked link box with empty text gives LinkNull.
                        if ("" == textBox3_Maime.Text)
                        {
                            RCheck = RetrunValue.LinkNull;
                        }
                        else
                        {
                            int nMaxLinkRegister = 0;
                            int nTextMaxLinkRegister = 0;

                            // Non-numeric text leaves the count at 0, which then fails the range
                            // test as LinkOver.
                            if (int.TryParse(textBox3_Maime.Text, out nTextMaxLinkRegister))
                            {
                                nMaxLinkRegister = nTextMaxLinkRegister;
                            }


                            // Accepted counts are 1 to 239; 240 gives LinkOver.
                            if (0 < nMaxLinkRegister && 240 > nMaxLinkRegister)
                            {
                                RCheck = RetrunValue.Success;
                            }
                            else
                            {
                                RCheck = RetrunValue.LinkOver;
                            }
                        }
                    }
                }

                // Bufメモリチェック
                CheckBuffMemory(ref RCheck, nPlcMode);
            }

            // On success the confirmed flag is set before the change test and the save, so the
            // stored entry carries true. The unsaved-state flag is raised only if
            // CheckInputDataChange sees a difference from the stored entry. Any other result only
            // shows a message and leaves the dialog open.
            if (RetrunValue.Success == RCheck)
            {
                // データのエラーがないのでユーザ確認済み状態に変更 設定データを保持
                m_bUserConfirmed = true;

                // データの変更があるか見て画面オブジェクトのObjectChangedフラグをONにする
                if (CheckInputDataChange())
                {
                    // 設定情報を変更したフラグをONにする
                    SetUnsavedStateFlag();
                }

                // 表示名から保持名を取得
                m_szDevMenName = textBox_DeviceDataName.Text;
                // Stores under the current name box text plus the mode suffix. m_szDevMenName was
                // updated just before, so a later CheckInputDataChange in read mode sees no
                // rename.
                SaveData();

                // Close raises FormClosing, whose change test now compares against the data just
                // saved; Dispose(true) then releases the form at once.
                DialogResult = DialogResult.OK;
                Close();
                Dispose(true);
            }
            else
            {
                // エラー時のメッセージボックス表示判定
                ShowErrorMsg(RCheck, nPlcMode);
            }

        }

        /// <summary>
        /// Bufメモリチェック
        /// 【FBIndex1.642】【forELVIVIAシリーズ】
        /// </summary>
        /// <param name="RCheck">[I] RCheckの結果</param>
        /// <param name="iRetPattern">[I] 制御CPUパターン</param>
        /// <returns>なし</returns>
        private void CheckBuffMemory(ref RetrunValue RCheck, int iRetPattern)
        {

            // Does nothing unless every earlier check passed.
            if (RetrunValue.Success == RCheck)
            {

                // Bufメモリチェック
                if (checkBox_Bufmem.Checked)
                {
                    if ("" == textBox_BufDevice.Text)
                    {
                        // A checked box with empty text gives BufNull.
                        RCheck = RetrunValue.BufNull;
                    }
                    else
                    {
                        // The text is hex; the key filter lets only hex digits in, and
                        // Convert.ToInt32 with base 16 throws FormatException on anything else.
                        int iBufDevice = Convert.ToInt32(textBox_BufDevice.Text, 16);
                        // ハードウェア情報コントローラから制御CPUか判定
                        // 【FBIndex1.518】ファイナルセット
                        if (1 == iRetPattern)
                        {
                            // Support value 1 accepts 0x01 to 0x10: "10" passes, "11" gives
                            // BufOver.
                            if (0x01 <= iBufDevice && 0x10 >= iBufDevice)
                            {
                                RCheck = RetrunValue.Success;
                            }
                            else
                            {
                                RCheck = RetrunValue.BufOver;
                            }
                        }
                        else
                        {
                            // 【ver.1.1 Bug#49541対応漏れ】 Ver.71用の修正不足をQSCPUと同じように実行できるように修正 Start
                            if (0x0000 <= iBufDevice && 0x0100 > iBufDevice ||
                                0x03E0 <= iBufDevice && 0x03E4 > iBufDevice)
                            {
                                // Other support values accept 0x000 to 0x0FF and 0x3E0 to 0x3E3:
                                // "3E2" passes, "100" gives BufOver.
                                RCheck = RetrunValue.Success;
                            }
                            else
                            {
                                RCheck = RetrunValue.BufOver;
                            }
                            // 【ver.1.1 Bug#49541対応漏れ】 Ver.71用の修正不足をQSCPUと同じように実行できるように修正 End
                        }

                    }
                }
            }
        }

        /// <summary>
        /// エラー時のメッセージボックス表示判定
        /// </summary>
        /// <param name="RCheck">[I] RCheckの結果</param>
        /// <param name="iRetPattern">[I] 制御CPUパターン</param>
        /// <returns>なし</returns>
        private void ShowErrorMsg(RetrunValue RCheck, int iRetPattern)
        {
            // ハードウェア情報コントローラから制御CPUか判定
            if (RetrunValue.BufOver == RCheck)
            {
                // 【FBIndex1.518】ファイナルセット
                if (1 == iRetPattern)
                {
                    // The out-of-range message differs by support value, matching the two ranges
                    // CheckBuffMemory applies.
                    MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_RETCHK_RCPU), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_RETCHK), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (RetrunValue.LinkOver == RCheck)
            {
                MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_LINKCHK), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (RetrunValue.BufNull == RCheck)
            {
                MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_RETNONE), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (RetrunValue.LinkNull == RCheck)
            {
                MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_LINKMAIME), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Fallback for Noset, the case where no device is selected, and for any other
                // value.
                MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_NODEVCHK), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// デバイスメモ設定値情報を永続化ファイルへ保存
        /// </summary>
        /// <returns>なし</returns>
        public void SaveData()
        {
            // Public so callers can save without OK; Initialize and button_OK_Click both call it.
            // The saved name is the name box text, suffixed inside SetEntityData.
            DeviceMemoryItemDataList DevMemDataList;

            //Formにセットされている情報の取得
            GetFormData(out DevMemDataList);

            // Entityに設定値を反映する 表示名で設定する(セーブファイル名から_Writeを削除した名称ではない)
            SetEntityData(DevMemDataList.strDataName, DevMemDataList);
        }

        /// <summary>
        /// 設定情報を変更したフラグをONにする
        /// </summary>
        /// <returns>なし</returns>
        private void SetUnsavedStateFlag()
        {
            //表示名とデータ保存名にサフィックスが付いているので分けて考える
            string szSetName = textBox_DeviceDataName.Text;
            if (0 == m_nMode)
            {
                szSetName += "_Write";
            }
            else
            {
                szSetName += "_Read";
            }

            //プロジェクト配下のデバイスメモ設定フォルダを取得
            EntityProvider et = new EntityProvider();
            IElement pcRoot = (IElement)et.FindRoot("Project");
            // Same folder lookup as GetEntityData, creating the online operation folder if it is
            // missing.
            IElement FuncFolder = pcRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder);

            //フォルダがプロジェクト配下に作られているか否か
            IElement OnldlgFolder = FuncFolder.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);
            if (OnldlgFolder == null)
            {
                //フォルダがプロジェクト配下に存在しないため作成
                OnldlgFolder = et.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", FuncFolder);
            }

            if (OnldlgFolder != null)
            {
                // The flag is raised on the setting element found by its fixed child name; if that
                // element is missing, nothing happens.
                IElement DevMemetSetData = OnldlgFolder.FindChild("DeviceMemorySettingData");
                //作成できたかテスト
                if (DevMemetSetData != null)
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IDeviceMemorySettingData pDeviceMemorySettingData = DevMemetSetData as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IDeviceMemorySettingData;
                    pDeviceMemorySettingData.SetUnsavedStateFlag(true);
                }
            }
        }

        #endregion

        #endregion


        #region 【取消ボタン】

        /// <summary>
        /// 【取消ボタン押下時の動作】
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region  "button_Cancel_Click"

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which may ask whether to discard changes. If the user
            // declines, FormClosing cancels the close and sets closeCancel, and this handler then
            // resets the flag and leaves the form undisposed. The designer also makes this button
            // the form's CancelButton, so Escape comes here.
            Close();

            // 【閉じた時に破棄しない】
            if (true == closeCancel)
            {
                // Reset so the next close attempt starts clean.
                closeCancel = false;
                return;
            }
            // Otherwise the form is disposed right after closing.
            Dispose(true);

        }

        #endregion

        // 【閉じた時に破棄しない】
        // 閉じた判定
        private bool closeCancel = false;


        #endregion


        #region 【点数開始Radioボタン】

        /// <summary>
        /// 【点数開始Radioボタン押下時の動作】
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region "radBtn_PointTop_CheckedChanged"

        private void radBtn_PointTop_CheckedChanged(object sender, EventArgs e)
        {
            System.Drawing.Color dColor;
            bool bReadFlg;

            // Radio buttons raise CheckedChanged on both check and uncheck, so this runs with
            // Checked false when the other mode is chosen. Checked means white and editable,
            // unchecked means grey and read-only.
            if (((RadioButton)sender).Checked)
            {
                dColor = System.Drawing.Color.White;
                bReadFlg = false;
            }
            else
            {
                dColor = System.Drawing.SystemColors.AppWorkspace;
                bReadFlg = true;
            }

            // ユニット内デバイス
            int iMain = 0;
            if (0 == m_nMode)
            {
                // Write mode leaves rows 0 and 1 alone.
                iMain = 2;
            }
            else
            {
                iMain = 0;
            }

            for (int i = iMain; i < m_Grid.Rows.Count; i++)
            {
                // Only checked rows change; unchecked rows keep their grey cells. This handler
                // touches the Point column only.
                if ((bool)m_Grid[(int)ColumnIndex.Cheked, i].Value)
                {
                    m_Grid[(int)ColumnIndex.Point, i].Style.BackColor = dColor;
                    m_Grid[(int)ColumnIndex.Point, i].Style.SelectionBackColor = dColor;
                    m_Grid[(int)ColumnIndex.Point, i].ReadOnly = bReadFlg;
                }
            }

        }
        #endregion

        #endregion


        #region 【点数最終Radioボタン】

        /// <summary>
        /// 【点数最終Radioボタン押下時の動作】
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region "radBtn_TopLast_CheckedChanged"

        private void radBtn_TopLast_CheckedChanged(object sender, EventArgs e)
        {
            System.Drawing.Color dColor;
            bool bReadFlg;

            // Mirror of the point-top handler for the End column: editable while top/last entry is
            // chosen, greyed otherwise.
            if (((RadioButton)sender).Checked)
            {
                dColor = System.Drawing.Color.White;
                bReadFlg = false;
            }
            else
            {
                dColor = System.Drawing.SystemColors.AppWorkspace;
                bReadFlg = true;
            }

            // ユニット内デバイス
            int iMain = 0;
            if (0 == m_nMode)
            {
                iMain = 2;
            }
            else
            {
                iMain = 0;
            }

            for (int i = iMain; i < m_Grid.Rows.Count; i++)
            {
                // Unchecked rows are skipped here too.
                if ((bool)m_Grid[(int)ColumnIndex.Cheked, i].Value)
                {
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.BackColor = dColor;
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.SelectionBackColor = dColor;
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].ReadOnly = bReadFlg;
                }
            }

        }
        #endregion

        /// <summary>
        /// 【FBIndex1.642】Globalチェックボックス操作時にローカル情報取り込んだ一覧にならないように対応
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント引数</param>
        /// <returns>なし</returns>
        #region "radBtn_Global_CheckedChanged"
        private void radBtn_Global_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on check and on uncheck alike and always rebuilds the grid from global
            // parameter ranges.
            RefreshDispGrid(false);
        }
        #endregion

        /// <summary>
        /// 【FBIndex1.642】Localチェックボックス操作時にグローバル情報取り込んだ一覧にならないように対応
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント引数</param>
        /// <returns>なし</returns>
        #region "radBtn_Local_CheckedChanged"
        private void radBtn_Local_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds from local ranges on every change, including when local is being unchecked.
            RefreshDispGrid(true);

            System.Drawing.Color dColor;
            bool bReadFlg;

            // After the rebuild, End cells of checked, editable rows follow the local button:
            // white and editable while local is checked.
            if (((RadioButton)sender).Checked)
            {
                dColor = System.Drawing.Color.White;
                bReadFlg = false;
            }
            else
            {
                dColor = System.Drawing.SystemColors.AppWorkspace;
                bReadFlg = true;
            }

            // ユニット内デバイス
            int iMain = 0;
            if (0 == m_nMode)
            {
                iMain = 2;
            }
            else
            {
                iMain = 0;
            }

            for (int i = iMain; i < m_Grid.Rows.Count; i++)
            {
                // Rows whose check box is locked are left alone.
                if ((m_Grid[(int)ColumnIndex.Cheked, i].ReadOnly == false) &&
                    ((bool)m_Grid[(int)ColumnIndex.Cheked, i].Value))
                {
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.BackColor = dColor;
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].Style.SelectionBackColor = dColor;
                    m_Grid[(int)ColumnIndex.DevRangeEnd, i].ReadOnly = bReadFlg;
                }
            }
        }
        #endregion

        #endregion


        #region 【初期設定ボタン】

        /// <summary>
        /// 【初期設定ボタン押下時の動作】
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region  "button_Default_Click"

        private void button_Default_Click(object sender, EventArgs e)
        {
            // Asks for confirmation. On Yes the scope returns to global and the grid is rebuilt
            // from global parameter ranges, discarding the user's edits.
            if (DialogResult.Yes == MemoryCapacityMessage.Instance.ShowSelectDialog(GXW3StringID.IDW_DEVMEM_RELCHK, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
            {
                radBtn_global.Checked = true;
                radBtn_local.Checked = false;

                // Called directly as well, so the rebuild happens even when global was already
                // checked and no CheckedChanged fired.
                RefreshDispGrid(false);
                ChangeDispByMode();

                //読込の場合
                if (1 == m_nMode)
                {
                    //【リターンバッファチェックボックス】
                    checkBox_Bufmem.Checked = false;
                    // 【リターンデバイス】
                    textBox_BufDevice.Text = "";
                    // 【リンクチェックボックス】
                    checkBox_Link.Checked = false;
                    // 【リンクデバイス点数】
                    textBox3_Maime.Text = "";
                }
            }
        }

        #endregion

        #endregion


        #region 【入力値の検証】

        /// <summary>
        /// 【FBIndex1.642】【forELVIVIAシリーズ】
        /// 入力値の検証
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region "m_Grid_CellValidating"
        private void m_Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Set by whichever Point, Top or End branch passes its own checks, so that the device
            // range check runs last.
            bool blCheck = false;
            DataGridView pDataGridView = (DataGridView)sender;

            // 編集されていない場合はチェックしない
            if ((e.RowIndex == pDataGridView.NewRowIndex) || (false == pDataGridView.IsCurrentCellDirty))
            {
                return;
            }

            // 【取消ボタン】【初期設定ボタン】へ移動する場合は編集を破棄
            if (button_Cancel.ContainsFocus || button_Default.ContainsFocus)
            {
                // Moving focus to Cancel or Default discards the edit instead of validating it.
                m_Grid.CancelEdit();
                return;
            }
            int iStep = pDataGridView.CurrentCell.ColumnIndex;

            // mod.forELVIVIA #30161
            if ((int)ColumnIndex.Point == iStep)
            {
                // Only the exact strings "" and "0" are stopped here. A value such as "00" passes
                // and is caught later, since GetCheckDeviceString fails for a point count that
                // parses to 0.
                if ("" == (string)e.FormattedValue || "0" == (string)e.FormattedValue)
                {
                    pDataGridView.CancelEdit();
                    MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDE_DATA_SETTING_ZERO), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    return;
                }
                blCheck = true;
            }

            //詳細条件
            if ((int)ColumnIndex.DevRangeTop == iStep)
            {
                // An empty Top is reverted silently.
                if ("" == (string)e.FormattedValue)
                {
                    pDataGridView.CancelEdit();
                    e.Cancel = true;
                    return;
                }

                // 【比較対象】【入力した先頭値】【最終値】
                UInt64 uiStart = 0;
                UInt64 uiEnd = 0;
                // Start is the typed text and End the row's current End, both parsed in the row
                // radix. A decimal parse failure counts as 0, while hex and octal parsing throws
                // on bad text.
                if ("16" == (string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                {
                    // 16進数
                    uiStart = Convert.ToUInt64((string)e.FormattedValue, 16);
                    uiEnd = Convert.ToUInt64((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 16);
                }
                else if ("8" == (string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                {
                    // 8進数
                    uiStart = Convert.ToUInt64((string)e.FormattedValue, 8);
                    uiEnd = Convert.ToUInt64((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 8);
                }
                else
                {
                    ulong uiData1 = 0;
                    ulong uiData2 = 0;
                    if (UInt64.TryParse((string)e.FormattedValue, out uiData1))
                    {
                        uiStart = uiData1;
                    }

                    if (UInt64.TryParse((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, out uiData2))
                    {
                        uiEnd = uiData2;
                    }
                }

                // Start beyond End is allowed in point-top mode, because CellValidated then
                // recomputes End from Top and Point.
                if (uiStart > uiEnd)
                {
                    //デバイス範囲開始を指定してください。
                    if (!radBtn_PointTop.Checked)
                    {
                        MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_DEVMEMINPUT), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        pDataGridView.CancelEdit();
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // Kind 1 is handled as a bit device.
                    short shrDevice = new CDeviceAnalyzerProxy().GetDeviceKind((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + "0");
                    if (1 == shrDevice)
                    {
                        // ビットデバイス
                        // 開始入力
                        ulong uiData1 = 0;
                        if ("16" == (string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            // 16進数
                            uiData1 = Convert.ToUInt64((string)e.FormattedValue, 16);
                        }
                        else if ("8" == (string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            // 8進数
                            uiData1 = Convert.ToUInt64((string)e.FormattedValue, 8);
                        }
                        else
                        {
                            ulong uiData2 = 0;
                            if (UInt64.TryParse((string)e.FormattedValue, out uiData2))
                            {
                                uiData1 = uiData2;
                            }
                        }
                        // ローカル設定
                        if (radBtn_local.Checked)
                        {
                            //【ローカル範囲】
                            uint uiMainUnitNo = 0;
                            string strMessage = "";
                            // The symbol must be a key of GetLoalDeviceInputRangeUnit's table,
                            // whose indexer throws KeyNotFoundException otherwise.
                            GetLoalDeviceInputRangeUnit((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value, out uiMainUnitNo, out strMessage);
                            ulong uiMod = uiData1 % uiMainUnitNo;
                            if (0 != uiMod)
                            {
                                uiData1 += (uiMainUnitNo - uiMod);
                            }

                            if ( uiData1 > uiEnd)
                            {
                                MessageBox.Show(strMessage, MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                pDataGridView.CancelEdit();
                                e.Cancel = true;
                                return;
                            }
                        }
                        // グローバル設定
                        else
                        {
                            //【グローバル範囲】
                            uint uiBaseUnitNo = 16;
                            // Global bit device: rounded up to a multiple of 16, so 20 becomes 32
                            // and is rejected if End is below 32.
                            ulong uiMod = uiData1 % uiBaseUnitNo;
                            if (0 != uiMod)
                            {
                                // 入力値が16の倍数でない場合、16の倍数に切り上げる
                                uiData1 += (uiBaseUnitNo - uiMod);
                            }
                            //uiStartよりuiEndの値が小さいかチェック
                            if (uiData1 > uiEnd)
                            {
                                MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_GLOBAL_INPUTLEAST), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                pDataGridView.CancelEdit();
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    else if (radBtn_local.Checked)
                    {
                        // Non-bit devices are checked only in local scope, with the text parsed as
                        // decimal; a failed parse counts as 0.
                        ulong uiStep = 0;
                        ulong uiEndDevice = 0;
                        //ビットデバイス以外
                        if (UInt64.TryParse((string)e.FormattedValue, out uiEndDevice))
                        {
                            uiStep = uiEndDevice;
                        }
                        //【ローカル範囲】
                        uint uiMainUnitNo = 0;
                        string strMessage = "";
                        GetLoalDeviceInputRangeUnit((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value, out uiMainUnitNo, out strMessage);
                        ulong uiMod = uiStep % uiMainUnitNo;
                        if (0 != uiMod)
                        {
                            // With unit 4, a start of 5 rounds to 8.
                            uiStep += (uiMainUnitNo - uiMod);
                        }
                        if (uiStep > uiEnd)
                        {
                            MessageBox.Show(strMessage, MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            pDataGridView.CancelEdit();
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                blCheck = true;
            }

            //END入力
            if ((int)ColumnIndex.DevRangeEnd == iStep)
            {
                // An empty End is reverted silently.
                if ("" == (string)e.FormattedValue)
                {
                    pDataGridView.CancelEdit();
                    e.Cancel = true;
                    return;
                }

                // 【比較対象】【入力した最終値】【先頭値】
                UInt64 uiStart = 0;
                UInt64 uiEnd = 0;
                // Start is the row's current Top and End the typed text, both parsed in the row
                // radix.
                if ("16" == (string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                {
                    // 16進数
                    uiStart = Convert.ToUInt64((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 16);
                    uiEnd = Convert.ToUInt64((string)e.FormattedValue, 16);
                }
                else if ("8" == (string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                {
                    // 8進数
                    uiStart = Convert.ToUInt64((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 8);
                    uiEnd = Convert.ToUInt64((string)e.FormattedValue, 8);
                }
                else
                {
                    ulong uiData1 = 0;
                    ulong uiData2 = 0;

                    if (UInt64.TryParse((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, out uiData1))
                    {
                        uiStart = uiData1;
                    }
                    if (UInt64.TryParse((string)e.FormattedValue, out uiData2))
                    {
                        uiEnd = uiData2;
                    }

                }

                // End below Start is rejected in both input modes.
                if (uiEnd < uiStart)
                {
                    MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_START_LE_END), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    pDataGridView.CancelEdit();
                    e.Cancel = true;
                    return;
                }
                else
                {
                    short shrDevice = new CDeviceAnalyzerProxy().GetDeviceKind((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + "0");
                    if (1 == shrDevice)
                    {
                        // ビットデバイス
                        // 最終入力
                        ulong uiData1 = 0;
                        if ("16" == (string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            // 16進数
                            uiData1 = Convert.ToUInt64((string)e.FormattedValue, 16);
                        }
                        else if ("8" == (string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                        {
                            // 8進数
                            uiData1 = Convert.ToUInt64((string)e.FormattedValue, 8);
                        }
                        else
                        {
                            ulong uiData2 = 0;
                            if (UInt64.TryParse((string)e.FormattedValue, out uiData2))
                            {
                                uiData1 = uiData2;
                            }
                        }

                        // ローカル設定
                        if (radBtn_local.Checked)
                        {
                            //【ローカル範囲】
                            uint uiMainUnitNo = 0;
                            string strMessage = "";
                            GetLoalDeviceInputRangeUnit((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value, out uiMainUnitNo, out strMessage);
                            // Local bit device: End rounded up to its unit must not fall below
                            // Start. With unit 0x10, an End of 20 rounds to 32 and is rejected
                            // when Start is 40.
                            ulong uiMod = uiData1 % uiMainUnitNo;
                            if (0 != uiMod)
                            {
                                uiData1 += (uiMainUnitNo - uiMod);
                            }

                            //uiStartよりuiEndの値が小さいかチェック
                            if (uiData1 < uiStart)
                            {
                                MessageBox.Show(strMessage, MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                pDataGridView.CancelEdit();
                                e.Cancel = true;
                                return;
                            }
                        }
                        // グローバル設定
                        else
                        {
                            //【グローバル範囲】
                            uint uiBaseUnitNo = 16;
                            // Global bit device: same test, with 16 as the unit.
                            ulong uiMod = uiData1 % uiBaseUnitNo;
                            if (0 != uiMod)
                            {
                                // 入力値が16の倍数でない場合、16の倍数に切り上げる
                                uiData1 += (uiBaseUnitNo - uiMod);
                            }
                            //uiStartよりuiEndの値が小さいかチェック
                            if (uiData1 < uiStart)
                            {
                                MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_GLOBAL_INPUTLEAST), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                pDataGridView.CancelEdit();
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    else if (radBtn_local.Checked)
                    {
                        // Non-bit local End, parsed as decimal and rounded up to the unit before
                        // comparing with Start.
                        ulong uiStep = 0;
                        ulong uiEndDevice = 0;
                        //ビットデバイス以外
                        if (UInt64.TryParse((string)e.FormattedValue, out uiEndDevice))
                        {
                            uiStep = uiEndDevice;
                        }
                        //【ローカル範囲】
                        uint uiMainUnitNo = 0;
                        string strMessage = "";
                        GetLoalDeviceInputRangeUnit((string)pDataGridView.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value, out uiMainUnitNo, out strMessage);
                        ulong uiMod = uiStep % uiMainUnitNo;
                        if (0 != uiMod)
                        {
                            uiStep += (uiMainUnitNo - uiMod);
                        }
                        if (uiStep < uiStart)
                        {
                            MessageBox.Show(strMessage, MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            pDataGridView.CancelEdit();
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                blCheck = true;
            }


            // Finally the value is checked as a real device address through CheckDeviceRange; a
            // failure reverts the edit with the input-rule message.
            if (blCheck)
            {
                //デバイス範囲のチェック
                if (!CheckDeviceRange(pDataGridView, e))
                {
                    MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_INPUTRULENG), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    pDataGridView.CancelEdit();
                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// 【FBIndex1.518】デバイスメモチェック用Local/Global対応
        /// <param name="dgv">発生元</param>
        /// <param name="e">イベント引数</param>
        /// <returns>[true:OK][false:NG]</returns>
        private bool CheckDeviceRange(DataGridView dgv, DataGridViewCellValidatingEventArgs e)
        {

            // Symbol plus typed text forms a device address: "D" and "100" give "D100".
            string szBuff = (string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + (string)e.FormattedValue;
            // 「SA¥」が指定されているか
            bool bSensitive = false;
            // Symbols with the SA\ prefix are checked as safety devices.
            if (szBuff.StartsWith("SA\\"))
            {
                bSensitive = true;
            }
            if (radBtn_local.Checked)
            {
                if (bSensitive)
                {
                    // Local scope marks the address with "#" after the prefix or at the front:
                    // "SA\#D100" or "#D100".
                    szBuff = szBuff.Replace("SA\\", "SA\\#");
                }
                else
                {
                    szBuff = "#" + szBuff;
                }
            }
            // 【詳細入力】開始終了
            int iStep = dgv.CurrentCell.ColumnIndex;

            // Top and End values are checked directly as addresses.
            if ((int)ColumnIndex.DevRangeTop == iStep || (int)ColumnIndex.DevRangeEnd == iStep)
            {
                if (!CheckDeviceRangebyCheckerController(bSensitive, szBuff))
                {
                    //失敗したら終了
                    return false;
                }
            }

            // Point entries, and Top entries in point-top mode, also produce the resulting end
            // address, which replaces szBuff for the final check.
            if ((int)ColumnIndex.Point == iStep ||
                ((int)ColumnIndex.DevRangeTop == iStep && radBtn_PointTop.Checked))
            {
                // Fails for a point count of 0.
                if (!GetCheckDeviceString(dgv, e, out szBuff))
                {
                    return false;
                }
            }

            // 特殊Rデバイスは可変なので特別チェック
            if ("RD" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value)
            {
                // RD is checked numerically against its parameter size instead of through the
                // checker; the final checker call is skipped for it.
                int nNum = 0;
                int nData = 0;
                if (Int32.TryParse((string)e.FormattedValue, out nData))
                {
                    nNum = nData;
                }
                // 点数の場合、－1
                if ((int)ColumnIndex.Point == iStep)
                {
                    // A point count N checks its last index N - 1, so 2048 points checks 2047.
                    nNum = nNum - 1;
                }
                return CheckRDDeviceRange(nNum);
            }

            //デバイス範囲のチェック
            return CheckDeviceRangebyCheckerController(bSensitive, szBuff);
        }

        /// <summary>
        /// デバイス範囲のチェック（Checker使用）
        /// </summary>
        /// <param name="bSensitive">true：セーフティ系 false：通常デバイス系</param>
        /// <param name="szDevice">入力された文字列</param>
        /// <returns>[true:OKです。][false:必要な値が不足しています]</returns>
        private bool CheckDeviceRangebyCheckerController(bool bSensitive, string szDevice)
        {
            using (EntityProvider eProvider = new EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject pProject
                    = (((IElement)eProvider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project)
                        as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject);


                Mileria.GXW3.Controller.Checker.Managed.CheckResults checkResult;     // チェック結果

                //ダイアログコントローラを生成
                ServiceProvider pServiceProvider = new ServiceProvider();
                ICheckerController pchecker = null;
                pServiceProvider.ProvideService<ICheckerController>(out pchecker);
                // The checker receives the project's PC type, the address string and the safety
                // flag.
                pchecker.DeviceCheck(pProject.PCType, szDevice, bSensitive, out checkResult);

                //チェックOKなら0情報が取得できるはず・・・
                if (1 != checkResult.GetSize() || 0 != checkResult.GetErrorCode(0))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// RDデバイス範囲のチェック
        /// </summary>
        /// <param name="iRange">入力範囲</param>
        /// <returns>[true:範囲内][false:範囲外]</returns>
        private bool CheckRDDeviceRange(int iRange)
        {
            bool blRet = false;

            // Receives the RD parameter bytes, read fresh for the project's CPU.
            List<byte> listData = new List<byte>();

            // プロジェクトからCPU情報を取得
            ST_PARAM_CPU_INFO stCPUInfo = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider eProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject pProject
                    = (((IElement)eProvider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project)
                        as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject);
                stCPUInfo = new ST_PARAM_CPU_INFO(pProject.PCType, pProject.ExecMode);
            }

            //PLCフォーマットに問い合わせて情報を取る
            ServiceProvider pServiceProvider = new ServiceProvider();

            //PLCフォーマットコントローラを生成
            IPLCFormatController pPlcFormatController = null;
            pServiceProvider.ProvideService<IPLCFormatController>(out pPlcFormatController);

            // 特殊R系デバイス情報
            pPlcFormatController.GetPLCData_CPU(stCPUInfo, 0x3403, listData);

            // Bytes 8 to 11, little-endian, times 1024, as in DispDeviceDataRD; the list must hold
            // at least 12 bytes. A stored 128 gives 131072, so indexes up to 131071 pass.
            int iMaxDataRD = listData[11] << 24;
            iMaxDataRD += listData[10] << 16;
            iMaxDataRD += listData[9] << 8;
            iMaxDataRD += (listData[8]);
            iMaxDataRD *= 1024;

            // Strictly less than the size, since indexes start at 0.
            if (iRange < iMaxDataRD)
            {
                blRet = true;
            }

            return blRet;
        }

        /// <summary>
        /// 【FBIndex1.518】デバイスメモ設定入力文字チェック用Local/Global対応
        /// 入力された文字列のチェック
        /// </summary>
        /// <param name="dgv">発生元</param>
        /// <param name="e">イベント引数</param>
        /// <param name="szDevPoint">組合されたデバイスポイント</param>
        /// <returns>[true:OKです。][false:必要な値が不足しています]</returns>
        private bool GetCheckDeviceString(DataGridView dgv, DataGridViewCellValidatingEventArgs e,out string szDevPoint)
        {
            // Stays empty unless the method returns true.
            szDevPoint = string.Empty;
            string szFormattedValue = string.Empty;
            string szCellsValue = string.Empty;

            // Kind 1 means bit device, for which point and start are rounded up to 16 below.
            short shrDevice = new CDeviceAnalyzerProxy().GetDeviceKind((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + "0");

            int iStep = dgv.CurrentCell.ColumnIndex;
            // Point column: the point is the typed text and the start the row's Top. Otherwise Top
            // was typed and the point comes from the row's Point cell.
            if ((int)ColumnIndex.Point == iStep)
            {
                szFormattedValue = (string)e.FormattedValue;
                szCellsValue = (string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value;
                ulong ulCheck = 0;
                UInt64.TryParse(szFormattedValue, out ulCheck);
                // A point count that is 0 or does not parse fails.
                if (ulCheck == 0)
                {
                    // 0ならチェックしない
                    return false;
                }
            }
            else
            {
                szFormattedValue = (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value;
                szCellsValue = (string)e.FormattedValue;
            }

            ulong uiPoint = 0;
            UInt64.TryParse(szFormattedValue, out uiPoint);
            ulong uiMod = 0;
            // ビットデバイスの場合は割り切れる値にする
            if (1 == shrDevice)
            {
                // 16点単位
                uiMod = uiPoint % 16;
                if (0 != uiMod)
                {
                    uiPoint += (16 - uiMod);
                }
            }

            // 数値チェックのみ行う
            ulong ulBuff = 0;
            // The start is parsed in the row radix; only the decimal branch tolerates bad text,
            // giving 0.
            if ("16" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
            {
                // 16進数
                ulBuff = Convert.ToUInt64(szCellsValue, 16);
            }
            else if ("8" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
            {
                // 8進数
                ulBuff = Convert.ToUInt64(szCellsValue, 8);
            }
            else
            {
                UInt64.TryParse(szCellsValue, out ulBuff);
            }

            // ビットデバイスの場合は割り切れる値にする
            if (1 == shrDevice)
            {
                // 16点単位
                uiMod = ulBuff % 16;
                // A bit device start is rounded up to 16 as well.
                if (0 != uiMod)
                {
                    ulBuff += (16 - uiMod);
                }
            }

            // デバイスの範囲を足して終了デバイス
            ulong uiSUM = uiPoint + ulBuff;
            uiSUM--;

            // デバイスの範囲（終了）を元にチェック文字列作成
            string strEnd = string.Empty;
            if ("16" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
            {
                // 16進数
                strEnd = Convert.ToString((long)uiSUM, 16).ToUpper(GXW3CultureInfo.CurrentCulture);
            }
            else if ("8" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
            {
                // 8進数
                strEnd = Convert.ToString((long)uiSUM, 8).ToUpper(GXW3CultureInfo.CurrentCulture);
            }
            else
            {
                strEnd = Convert.ToString(uiSUM);
            }

            // Symbol plus end, such as "X2F", with the local "#" marker added below in the same
            // way as CheckDeviceRange.
            szDevPoint = (string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + strEnd;

            // 「SA¥」が指定されているか
            bool bSensitive = false;
            if (szDevPoint.StartsWith("SA\\"))
            {
                bSensitive = true;
            }
            if (radBtn_local.Checked)
            {
                if (bSensitive)
                {
                    szDevPoint = szDevPoint.Replace("SA\\", "SA\\#");
                }
                else
                {
                    szDevPoint = "#" + szDevPoint;
                }
            }

            return true;
        }
        #endregion


        #region 【入力一覧で値が変更された時】

        /// <summary>
        /// 【FBIndex1.642】【forELVIVIAシリーズ】
        /// スコープ対応追加
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region "m_Grid_CellValidated"
        private void m_Grid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after a cell passes CellValidating; it normalizes the value and recomputes the
            // dependent End or Point cell.
            DataGridView dgv = (DataGridView)sender;
            if (e.RowIndex == dgv.NewRowIndex)
            {
                return;
            }
                        
            // Edits are dropped when focus moved to Cancel or Default, as in CellValidating.
            if (button_Cancel.ContainsFocus || button_Default.ContainsFocus)
            {
                m_Grid.CancelEdit();
                return;
            }

            // 【選択】が編集不可の行は処理しない
            if (dgv.CurrentRow.Cells[(int)ColumnIndex.Cheked].ReadOnly)
            {
                // Rows with a locked check box are never recomputed.
                m_Grid.CancelEdit();
                return;
            }

            // 表示されている値から終了デバイスと点数を算出する - START
            int iStep = dgv.CurrentCell.ColumnIndex;

            // Point column edited.
            if ((int)ColumnIndex.Point == iStep)
            {
                short shrDevice = new CDeviceAnalyzerProxy().GetDeviceKind(
                    (string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + "0");

                if (1 == shrDevice)
                {
                    // ビットデバイスの場合は割り切れる値にする

                    // 開始入力
                    ulong ulStart = 0;
                    // The point is decimal text; a failed parse gives 0.
                    UInt64.TryParse((string)dgv.CurrentCell.FormattedValue, out ulStart);
                    // 終了
                    ulong ulEnd = ulStart;
                    if ((int)ColumnIndex.DevRangeEnd == iStep)
                    {
                        ulEnd++;
                    }
                    // Local bit device: a point count that is not a multiple of the device unit is
                    // rounded up with a warning, so with unit 0x40, 100 becomes 128. A zero count
                    // only shows the zero warning and is left as it is.
                    if (radBtn_local.Checked)
                    {
                        //【ローカル範囲】
                        uint uiMainUnitNo = 0;
                        string strMessage = "";
                        GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value, out uiMainUnitNo, out strMessage);
                        ulong uiMod = ulEnd % uiMainUnitNo;
                        
                        if (0 == ulEnd)
                        {
                            MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDE_DATA_SETTING_ZERO), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (0 != uiMod)
                        {
                            MessageBox.Show(strMessage, MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ulStart += (uiMainUnitNo - uiMod);
                            m_Grid.CurrentCell.Value = ulStart.ToString("D");
                        }
                        else
                        {
                            m_Grid.CurrentCell.Value = ulStart.ToString("D");
                        }
                    }
                    else
                    {
                        //【グローバル範囲】
                        ulong uiMod = ulEnd % 16;
                        if (0 == ulEnd)
                        {
                            MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDE_DATA_SETTING_ZERO), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (0 != uiMod)
                        {
                            MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_GLOBAL_INPUTLEAST), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ulStart += (16 - uiMod);
                            m_Grid.CurrentCell.Value = ulStart.ToString("D");
                        }
                        else
                        {
                            m_Grid.CurrentCell.Value = ulStart.ToString("D");
                        }
                    }
                }
                else if (radBtn_local.Checked)
                {
                    //ビットデバイス以外
                    ulong uiStep = 0;
                    ulong uiEndDevice = 0;
                    if (UInt64.TryParse((string)dgv.CurrentCell.FormattedValue, out uiEndDevice))
                    {
                        uiStep = uiEndDevice;
                    }
                    ulong ulBuff = uiStep;
                    if ((int)ColumnIndex.DevRangeEnd == iStep)
                    {
                        ulBuff++;
                    }

                    //【ローカル範囲】
                    uint uiMainUnitNo = 0;
                    string strMessage = "";
                    GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value, out uiMainUnitNo, out strMessage);
                    ulong uiMod = ulBuff % uiMainUnitNo;
                    if (0 == ulBuff)
                    {
                        MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDE_DATA_SETTING_ZERO), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (0 != uiMod)
                    {
                        MessageBox.Show(strMessage, MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        uiStep += (uiMainUnitNo - uiMod);
                        m_Grid.CurrentCell.Value = uiStep.ToString("D");
                    }
                    else
                    {
                        m_Grid.CurrentCell.Value = uiStep.ToString("D");
                    }
                }

                // 点数入力したら終了デバイスを反映

                // 表示が10進数なので10進数で計算
                if (radBtn_PointTop.Checked)
                {
                    if ("16" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 16進数
                        uint uiNumber = 0;
                        if ( UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out uiNumber))
                        {
                            // Hex: Top "100" (256) with 32 points gives 287, written as "11F".
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value = ((uiNumber + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value,16)) - 1).ToString("X");
                        }
                    }
                    else if ("8" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 8進数
                        uint uiNumber = 0;
                        if (UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out uiNumber))
                        {
                            // Octal: Top "10" (8) with 16 points gives 23, written as "27".
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value = Convert.ToString((uiNumber + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 8)) - 1, 8);
                        }
                    }
                    else
                    {
                        uint uiBuff = 0;
                        uint uiData = 0;
                        bool bDevChk = UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out uiBuff);
                        bool bPointChk = UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, out uiData);
                        if (bDevChk && bPointChk)
                        {
                            // Decimal: Top 100 with 50 points gives 149; nothing is written if
                            // either cell fails to parse.
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value = ((uiBuff + uiData) - 1).ToString();
                        }
                    }

                }
                else
                {
                    // Top/last mode: Point = End + 1 - Top; hex End "1FF" with Top "100" gives
                    // 256.
                    if ("16" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 16進数
                        dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value = ((1 + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 16)) - Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 16)).ToString();
                    }
                    else if ("8" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 8進数
                        dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value = ((1 + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 8)) - Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 8)).ToString();
                    }
                    else
                    {
                        uint uiBuff = 0;
                        uint uiData = 0;
                        bool bEndChk = UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, out uiBuff);
                        bool bTopChk = UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, out uiData);
                        if (bEndChk && bTopChk)
                        {
                            // Decimal: End 149 with Top 100 gives 50.
                            dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value = (1 + uiBuff - uiData).ToString();
                        }
                    }
                }
    
            }
            else if ((int)ColumnIndex.DevRangeTop == iStep || (int)ColumnIndex.DevRangeEnd == iStep)
            {
                // Top or End column edited.
                short shrDevice = new CDeviceAnalyzerProxy().GetDeviceKind(
                    (string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value + "0");

                if (1 == shrDevice)
                {
                    // ビットデバイスの場合は割り切れる値にする

                    // 今入力した値
                    ulong uiBuff = 0;
                    // The typed value is parsed in the row radix.
                    if ("16" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 16進数
                        uiBuff = Convert.ToUInt64((string)dgv.CurrentCell.FormattedValue, 16);
                    }
                    else if ("8" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 8進数
                        uiBuff = Convert.ToUInt64((string)dgv.CurrentCell.FormattedValue, 8);
                    }
                    else
                    {
                        UInt64.TryParse((string)dgv.CurrentCell.FormattedValue, out uiBuff);
                    }
                    // For End, rounding is tested on value + 1, so an End lands on the last device
                    // of a unit block rather than the first device of the next one.
                    ulong uiData = uiBuff;
                    if ((int)ColumnIndex.DevRangeEnd == iStep)
                    {
                        uiData++;
                    }

                    if (radBtn_local.Checked)
                    {
                        //【ローカル範囲】
                        uint uiMainUnitNo = 0;
                        string strMessage = "";
                        GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value, out uiMainUnitNo, out strMessage);
                        // Local example with unit 0x10: Top 20 rounds up to 32; End 30 tests 31,
                        // whose remainder 15 adds 1, giving 31.
                        ulong uiMod = uiData % uiMainUnitNo;
                        if (0 != uiMod)
                        {
                            MessageBox.Show(strMessage, MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // 入力した値が単位の倍数を満たない場合の対応
                            uiBuff += (uiMainUnitNo - uiMod);
                        }
                    }
                    else
                    {
                        //【グローバル範囲】
                        ulong uiValMod = uiData % 16;
                        // Global example: End 30 becomes 31 and Top 20 becomes 32, with a warning
                        // whenever rounding happens.
                        if (0 != uiValMod)
                        {
                            MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_GLOBAL_INPUTLEAST), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // 入力した値が16の倍数を満たない場合の対応
                            uiBuff += (16 - uiValMod);
                        }
                    }

                    // 格納時（表示の進数で格納）
                    if ("16" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // Written back in the row radix; values already on a boundary are
                        // rewritten unchanged.
                        m_Grid.CurrentCell.Value = uiBuff.ToString("X");
                    }
                    else if ("8" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        m_Grid.CurrentCell.Value = Convert.ToString((long)uiBuff, 8);
                    }
                    else
                    {
                        m_Grid.CurrentCell.Value = uiBuff.ToString("D");
                    }
                }
                else if (radBtn_local.Checked)
                {
                    //ビットデバイス以外

                    // 今入力した値
                    ulong ulData = 0;
                    UInt64.TryParse((string)dgv.CurrentCell.FormattedValue, out ulData);
                    ulong ulBuff = ulData;
                    if ((int)ColumnIndex.DevRangeEnd == iStep)
                    {
                        ulBuff++;
                    }

                    //【ローカル範囲】
                    uint uiMainUnitNo = 0;
                    string strMessage = "";
                    GetLoalDeviceInputRangeUnit((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevCode].Value, out uiMainUnitNo, out strMessage);

                    ulong ulValMod = ulBuff % uiMainUnitNo;
                    if (0 != ulValMod)
                    {
                        MessageBox.Show(strMessage, MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // 入力した値が単位の倍数を満たない場合の対応
                        ulData += (uiMainUnitNo - ulValMod);
                    }

                    // 格納時（表示の進数で格納）
                    if ("16" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        m_Grid.CurrentCell.Value = ulData.ToString("X");
                    }
                    else if ("8" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        m_Grid.CurrentCell.Value = Convert.ToString((long)ulData, 8);
                    }
                    else
                    {
                        m_Grid.CurrentCell.Value = ulData.ToString("D");
                    }
                }
                
                // 表示が10進数なので10進数で計算
                if (radBtn_PointTop.Checked)
                {
                    // 開始を入力したら終了デバイスを反映
                    if ("16" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 16進数
                        uint uiNumber = 0;
                        if (UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out uiNumber))
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value = ((uiNumber + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 16)) - 1).ToString("X");
                        }
                    }
                    else if ("8" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        uint uiNumber = 0;
                        if (UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out uiNumber))
                        {
                            // 8進数
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value = Convert.ToString((uiNumber + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 8)) - 1, 8);
                        }

                    }
                    else
                    {
                        uint uiBuff = 0;
                        uint uiData = 0;
                        bool bDevChk = UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value, out uiBuff);
                        bool bPointChk = UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, out uiData);
                        if (bDevChk && bPointChk)
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value = ((uiBuff + uiData) - 1).ToString();
                        }
                    }
                }
                else
                {
                    // Top/last mode: Point is recomputed as End + 1 - Top.
                    if ("16" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 16進数
                        // 終了を入力したら点数を反映
                        dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value = ((1 + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 16)) - Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 16)).ToString();
                    }
                    else if ("8" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 8進数
                        dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value = ((1 + Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, 8)) - Convert.ToInt32((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, 8)).ToString();
                    }
                    else
                    {
                        // 終了を入力したら点数を反映
                        uint uiBuff = 0;
                        uint uiData = 0;
                        bool bEndChk = UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeEnd].Value, out uiBuff);
                        bool bTopChk = UInt32.TryParse((string)dgv.CurrentRow.Cells[(int)ColumnIndex.DevRangeTop].Value, out uiData);
                        if (bEndChk && bTopChk)
                        {
                            dgv.CurrentRow.Cells[(int)ColumnIndex.Point].Value = (1 + uiBuff - uiData).ToString();
                        }
                    }
                }
            }
            // 表示されている値から終了デバイスと点数を算出する - END
        }
        #endregion
        
        #endregion

        #region 【入力一覧でデータ操作処理】

        /// <summary>
        /// 入力一覧でデータ操作処理
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        private void m_Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // 数値が入る所のキー入力チェックイベントを登録
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // Only text cells get key filters; the check column uses a check box editor.
                DataGridView dgv = (DataGridView)sender;
                DataGridViewTextBoxEditingControl textbox = (DataGridViewTextBoxEditingControl)e.Control;

                // The grid reuses one editing control across cells, so every filter is removed
                // before the right ones are added; otherwise filters from earlier cells would pile
                // up.
                textbox.KeyPress -= new KeyPressEventHandler(m_Grid_KeyPress10);
                textbox.KeyPress -= new KeyPressEventHandler(m_Grid_KeyPress16);
                textbox.KeyPress -= new KeyPressEventHandler(m_Grid_KeyPress8);
                textbox.KeyPress -= new KeyPressEventHandler(m_Grid_CheckMaxLength);

                // The length limit applies to every text cell.
                textbox.KeyPress += new KeyPressEventHandler(m_Grid_CheckMaxLength);
                // Top and End get the filter for the row radix; Point always gets the decimal
                // filter.
                int iStep = dgv.CurrentCell.ColumnIndex;

                if (((int)ColumnIndex.DevRangeTop == iStep) || ((int)ColumnIndex.DevRangeEnd == iStep))
                {
                    // 16進数のデバイスなら16進数チェック
                    if ("10" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 10進数のイベント登録
                        textbox.KeyPress += new KeyPressEventHandler(m_Grid_KeyPress10);
                    }
                    else if ("8" == (string)dgv.CurrentRow.Cells[(int)ColumnIndex.Type].Value)
                    {
                        // 8進数のイベント登録
                        textbox.KeyPress += new KeyPressEventHandler(m_Grid_KeyPress8);
                    }
                    else
                    {
                        // 16進数のイベント登録
                        textbox.KeyPress += new KeyPressEventHandler(m_Grid_KeyPress16);
                    }
                }
                else if ((int)ColumnIndex.Point == iStep)
                {
                    // 点数は10進数
                    textbox.KeyPress += new KeyPressEventHandler(m_Grid_KeyPress10);
                }
            }

        }

        /// <summary>
        /// 入力一覧での入力時のバイトフィルター[10進数]
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region "m_Grid_KeyPress10"
        private void m_Grid_KeyPress10(object sender, KeyPressEventArgs e)
        {
            // 0～9と [BS]以外の時には、イベントをキャンセルする
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9') || e.KeyChar == 8)
            {
            }
            else
            {
                // Setting Handled drops the character; only 0-9 and backspace (code 8) get
                // through.
                e.Handled = true;
            }
        }

        #endregion


        /// <summary>
        /// 入力一覧での入力時のバイトフィルター[16進数]
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region  "m_Grid_KeyPress16"
        private void m_Grid_KeyPress16(object sender, KeyPressEventArgs e)
        {
            // 0～9、[A～F]、[BS]以外の時には、イベントをキャンセルする
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8 || e.KeyChar == 'A'
                || e.KeyChar == 'B' || e.KeyChar == 'C' || e.KeyChar == 'D'
                || e.KeyChar == 'E' || e.KeyChar == 'F' || e.KeyChar == 'a'
                || e.KeyChar == 'b' || e.KeyChar == 'c' || e.KeyChar == 'd'
                || e.KeyChar == 'e' || e.KeyChar == 'f')
            {
            }
            else
            {
                // Hex digits in both cases and backspace get through; lower case is accepted
                // because the base-16 parsers accept it.
                e.Handled = true;
            }
        }

        #endregion


        /// <summary>
        /// 入力一覧での入力時のバイトフィルター[8進数]
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region  "m_Grid_KeyPress8"
        private void m_Grid_KeyPress8(object sender, KeyPressEventArgs e)
        {
            // 0～7、[BS]以外の時には、イベントをキャンセルする
            if ((e.KeyChar >= '0') && (e.KeyChar <= '7') || e.KeyChar == 8)
            {
            }
            else
            {
                // Only 0-7 and backspace get through.
                e.Handled = true;
            }
        }

        #endregion


        /// <summary>
        /// 入力一覧での「Del」押下時の動作
        /// 【FBIndex1.672】「0」を入力する
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region "m_Grid_KeyDown"
        private void m_Grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Del
            if (46 == e.KeyValue)
            {
                // Delete (key value 46) on an editable cell writes "0", unless 0 is not allowed in
                // that column.
                if (false == m_Grid.CurrentCell.ReadOnly)
                {
                    // 【最終】Del入力時、先頭が0より大きければ入力不可
                    if ((int)ColumnIndex.DevRangeEnd == m_Grid.CurrentCell.ColumnIndex)
                    {
                        // End: refused while Top is above 0, since an End of 0 would fall below
                        // it; Top is parsed as decimal here.
                        UInt64 ullStart = 0;
                        UInt64.TryParse((string)m_Grid.Rows[m_Grid.CurrentCell.RowIndex].Cells[(int)ColumnIndex.DevRangeTop].Value, out ullStart);
                        if (ullStart > 0)
                        {
                            MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_START_LE_END), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = false;
                            return;
                        }
                    }

                    // 【先頭】Del入力されたら「0」が有効か確認
                    if ((int)ColumnIndex.DevRangeTop == m_Grid.CurrentCell.ColumnIndex)
                    {
                        // Top: checks that device number 0 is a valid address for this symbol and
                        // scope, with the same "#" marking as CheckDeviceRange.
                        string szDearPoint = (string)m_Grid.Rows[m_Grid.CurrentCell.RowIndex].Cells[(int)ColumnIndex.DevCode].Value + "0";

                        // 「SA\」が指定されているか
                        bool bSensitive = false;
                        if (szDearPoint.StartsWith( "SA\\"))
                        {
                            bSensitive = true;
                        }
                        if (radBtn_local.Checked)
                        {
                            if (bSensitive)
                            {
                                szDearPoint = szDearPoint.Replace( "SA\\", "SA\\#");
                            }
                            else
                            {
                                szDearPoint = "#" + szDearPoint;
                            }
                        }

                        if (!CheckDeviceRangebyCheckerController(bSensitive, szDearPoint))
                        {
                            //デバイス範囲のチェックに失敗しました。
                            MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_RWIMP_INPUTRULENG), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = false;
                            return;
                        }
                    }

                    // Point: a count of 0 is never allowed.
                    if ((int)ColumnIndex.Point == m_Grid.CurrentCell.ColumnIndex)
                    {
                        MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDE_DATA_SETTING_ZERO), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = false;
                        return;
                    }
                    // Written straight into the cell value, and Handled stops the grid's own
                    // handling of the key.
                    m_Grid.CurrentCell.Value = "0";
                    e.Handled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// 【FBIndex1.672】最大桁数チェック
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント引数</param>
        /// <returns>なし</returns>
        #region "m_Grid_CheckMaxLength"
        private void m_Grid_CheckMaxLength(object sender, KeyPressEventArgs e)
        {
            // Sender is the grid's text editing control, to which EditingControlShowing attaches
            // this handler.
            DataGridViewTextBoxEditingControl txtBox = (DataGridViewTextBoxEditingControl)sender;

            // 文字数が最大桁数に達したかを判定
            if (txtBox.Text.Length >= m_DeviceInputMaxLength)
            {
                // 10進数チェック
                if ('0' <= e.KeyChar && '9' >= e.KeyChar)
                {
                    // At 10 characters, digits and A-F letters in either case are dropped;
                    // backspace and other keys still pass.
                    e.Handled = true;
                    return;
                }
                // 16進数チェック
                else if (('A' <= e.KeyChar && e.KeyChar <= 'F') || ('a' <= e.KeyChar && e.KeyChar <= 'f'))
                {
                    e.Handled = true;
                }
                return;
            }
        }
        #endregion

        #region "DevMemDetailSetting_FormClosing"
        /// <summary>
        /// 【X】で閉じる時の動作
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">FORM Closing Event Args</param>
        /// <returns>なし</returns>
        private void DevMemDetailSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // データ入力したか判定
            if (CheckInputDataChange())
            {
                // 入力内容を破棄するか確認
                if (DialogResult.Yes == MemoryCapacityMessage.Instance.ShowSelectDialog(GXW3StringID.IDE_DATA_CANCEL, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                {
                    // 【undo】入力し終わってないCurrentCellを破棄
                    m_Grid.CancelEdit();
                }
                else
                {
                    // 【閉じた時に破棄しない】
                    // Cancelイベント
                    e.Cancel = true;
                    //閉じた
                    closeCancel = true;
                }
            }
            else
            {
                // 【undo】入力し終わってないCurrentCellを破棄
                m_Grid.CancelEdit();
            }
        }
        #endregion


        /// <summary>
        /// 【FBIndex1.702】選択チェック変更時に入力可能セルを切り替える
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントシグナル</param>
        /// <returns>なし</returns>
        #region "checkBox_DevMem_CurrentCellDirtyStateChanged"
        private void checkBox_DevMem_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            // Only changes in the check column are handled.
            if (dgv.CurrentCell.ColumnIndex == dgv.CurrentRow.Cells[(int)ColumnIndex.Cheked].ColumnIndex)
            {
                // Commits at once so Value already holds the new check state; a check box cell
                // otherwise stays uncommitted until the cell is left.
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);

                // Unchecked: every column except the check itself is greyed and locked.
                if (false == (bool)dgv.CurrentRow.Cells[(int)ColumnIndex.Cheked].Value)
                {
                    // 選択をfalseにしたのなら選択行の範囲を無効セルにする
                    for (int i = 1; i < dgv.ColumnCount; i++)
                    {
                        dgv.CurrentRow.Cells[i].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        dgv.CurrentRow.Cells[i].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                        dgv.CurrentRow.Cells[i].ReadOnly = true;
                    }
                }
                else
                {
                    if ((bool)dgv.CurrentRow.Cells[(int)ColumnIndex.Cheked].Value)
                    {
                        // 【FBIndex1.702】【点数】【先頭終わり】Read-Only判定を書き直し - START
                        if (radBtn_PointTop.Checked)
                        {
                            // Point-top mode enables Point and Top.
                            for (int i = (int)ColumnIndex.Point; i <= (int)ColumnIndex.DevRangeTop; i++)
                            {
                                dgv.CurrentRow.Cells[i].Style.BackColor = System.Drawing.Color.White;
                                dgv.CurrentRow.Cells[i].Style.SelectionBackColor = System.Drawing.Color.White;
                                dgv.CurrentRow.Cells[i].ReadOnly = false;
                            }
                        }
                        else
                        {

                            // Top/last mode enables Top and End. Name, symbol and radix stay grey
                            // in both modes.
                            for (int i = (int)ColumnIndex.DevRangeTop; i <= (int)ColumnIndex.DevRangeEnd; i++)
                            {
                                dgv.CurrentRow.Cells[i].Style.BackColor = System.Drawing.Color.White;
                                dgv.CurrentRow.Cells[i].Style.SelectionBackColor = System.Drawing.Color.White;
                                dgv.CurrentRow.Cells[i].ReadOnly = false;
                            }
                        }
                        // 【FBIndex1.702】【点数】【先頭終わり】Read-Only判定を書き直し - END
                    }
                }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// [Entityデバイスデータ]入力値取得
        /// 【FBIndex1.672】入力値取得
        /// </summary>
        /// <param name="DevMemDataList">デバイスメモSave</param>
        /// <returns>なし</returns>
        #region GetFormData

        private void GetFormData(out DeviceMemoryItemDataList DevMemDataList)
        {
            // CDeviceAnalyzerProxy変換用
            Byte ucDevNum = 0;
            // Out buffers for GetDeviceCode.
            Byte ucDevKind = 0;

            // Fresh list with a fresh item list, one item per grid row in grid order.
            DevMemDataList = new DeviceMemoryItemDataList();
            DevMemDataList.ItemDataList = new List<DeviceMemoryItemData>();

            //入力データ取得
            CDeviceAnalyzerProxy pDeviceAnalyzer = new CDeviceAnalyzerProxy();

            // デバイスデータ名称
            if ("" != textBox_DeviceDataName.Text)
            {
                DevMemDataList.strDataName = textBox_DeviceDataName.Text;
            }
            else
            {
                DevMemDataList.strDataName = "";
            }

            // ユーザ確認ボタン押下フラグ
            DevMemDataList.bUserConfirmed = m_bUserConfirmed;

            // デバイス範囲
            DevMemDataList.bDevRange = checkBox_DevMem.Checked;

            // リターンバッファ使用フラグ
            DevMemDataList.bBufMem = checkBox_Bufmem.Checked;

            // リターンデバイス
            if ("" != textBox_BufDevice.Text)
            {
                // The return device text is hex; an empty box is stored as 99, which
                // RestoreDispData maps back to empty.
                DevMemDataList.lBufMem = Convert.ToInt32(textBox_BufDevice.Text, 16);
            }
            else
            {
                DevMemDataList.lBufMem = 99;
            }

            // リンクメモリ使用フラグ
            DevMemDataList.bLinkMem = checkBox_Link.Checked;

            // リンクメモリ使用点数
            if ("" != textBox3_Maime.Text)
            {
                // Non-numeric text leaves lLinkMem at 0, as TryParse sets it on failure.
                int.TryParse(textBox3_Maime.Text, out DevMemDataList.lLinkMem);
            }
            else
            {
                // Empty text is stored as 0.
                DevMemDataList.lLinkMem = 0;
            }

            // 点数先頭指定
            DevMemDataList.bOptPointEnd = radBtn_PointTop.Checked;

            //行数（デフォルトのGrid行数と同じと考える）
            DevMemDataList.lDetailCount = m_Grid.Rows.Count;

            // 【FBIndex1.642】スコープの値取得
            DevMemDataList.bIsLocal = radBtn_local.Checked;

            //詳細条件
            for (int i = 0; i < m_Grid.Rows.Count; i++)
            {
                DeviceMemoryItemData deviceMemoryItemData = new DeviceMemoryItemData();

                // The check cell must hold a bool, which DispGridData guarantees.
                deviceMemoryItemData.bDevSelected   = (bool)m_Grid.Rows[i].Cells[(int)ColumnIndex.Cheked].Value;
                // Code and kind are looked up from the symbol with number 0 appended.
                pDeviceAnalyzer.GetDeviceCode((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevCode].Value + "0", out ucDevNum, out ucDevKind);

                // The kind goes into the high byte: kind 1 with number 0x20 gives 0x0120, and
                // RestoreDispData's byte cast recovers 0x20.
                deviceMemoryItemData.ucDevCode  = (ucDevKind << 8) + ucDevNum;
                deviceMemoryItemData.strDevName = (string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevName].Value;
                deviceMemoryItemData.strDevSymbol = (string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevCode].Value;

                // Radix text "10", "8" or "16" becomes the number 10, 8 or 16.
                int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.Type].Value, out deviceMemoryItemData.lNumScale);
                // Point is decimal.
                int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.Point].Value, out deviceMemoryItemData.lPoint);

                if (10 == deviceMemoryItemData.lNumScale)
                {
                    // 10進数入力
                    int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeTop].Value, out deviceMemoryItemData.lStart);
                    // Decimal rows use TryParse, so bad text becomes 0.
                    int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, out deviceMemoryItemData.lEnd);
                    // 点数先頭指定
                    if (radBtn_PointTop.Checked)
                    {
                        // mod.forELVIVIA #30161
                        deviceMemoryItemData.lDevRange = deviceMemoryItemData.lPoint;
                    }
                    else
                    {
                        // mod.forELVIVIA #30161
                        int iBuff = 0;
                        int iBuff2 = 0;
                        int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, out iBuff);
                        int.TryParse((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeTop].Value, out iBuff2);
                        // Top/last mode stores End + 1 - Top: 0 to 99 gives 100.
                        deviceMemoryItemData.lDevRange = (iBuff + 1) - iBuff2;
                    }
                }
                else if (8 == deviceMemoryItemData.lNumScale)
                {
                    // 8進数入力
                    deviceMemoryItemData.lStart = Convert.ToInt32((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeTop].Value, 8);
                    // Octal rows use Convert, which throws on non-octal text.
                    deviceMemoryItemData.lEnd = Convert.ToInt32((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, 8);
                    if (radBtn_PointTop.Checked)
                    {
                        deviceMemoryItemData.lDevRange = deviceMemoryItemData.lPoint - deviceMemoryItemData.lStart;
                    }
                    else
                    {
                        // Top/last: from "0" to "17" (15) gives 16.
                        deviceMemoryItemData.lDevRange = deviceMemoryItemData.lEnd + 1 - deviceMemoryItemData.lStart;
                    }
                }
                else
                {
                    // 16進数入力
                    deviceMemoryItemData.lStart = Convert.ToInt32((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeTop].Value, 16);
                    // Hex rows likewise use Convert, which throws on non-hex text.
                    deviceMemoryItemData.lEnd = Convert.ToInt32((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevRangeEnd].Value, 16);
                    if (radBtn_PointTop.Checked)
                    {
                        deviceMemoryItemData.lDevRange = deviceMemoryItemData.lPoint;
                    }
                    else
                    {
                        // Top/last: from "0" to "1FFF" gives 8192.
                        deviceMemoryItemData.lDevRange = deviceMemoryItemData.lEnd + 1 - deviceMemoryItemData.lStart;
                    }
                }

                // Device kind from the analyzer; elsewhere in the class a kind of 1 means bit
                // device.
                deviceMemoryItemData.sType = pDeviceAnalyzer.GetDeviceKind((string)m_Grid.Rows[i].Cells[(int)ColumnIndex.DevCode].Value + "0");
                // Both format strings are always empty in data built here.
                deviceMemoryItemData.bstrFormat = "";
                deviceMemoryItemData.bstrDspFormat = "";

                DevMemDataList.ItemDataList.Add(deviceMemoryItemData);
            }
        }
        #endregion


        #region 基本条件と詳細条件に変更が加えられたか

        /// <summary>
        /// 【FBIndex1.672】入力内容の変更有無判定
        /// <returns>【true:変更あり】【false:変更なし】</returns>
        /// </summary>
        private bool CheckInputDataChange()
        {
            // Returned only after every comparison matched.
            bool bRet = false;

            // ハードウェア情報コントローラから機種判定
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider SrvProvider = new ServiceProvider();
            SrvProvider.ProvideService<IHWInfoProvider>(out pHWInfoProvider);
            // The support value selects which fixed rows are ignored in write mode.
            int nPlcMode = pHWInfoProvider.GetSupportInfo(1, 31300);

            DeviceMemoryItemDataList DevMemDataList;
            DeviceMemoryItemDataList CheckDevMemDataList;

            // 表示中の入力条件データ作成
            GetFormData(out CheckDevMemDataList);

            // Read mode: a name different from the one the dialog opened with counts as a change,
            // without further comparison.
            if (1 == m_nMode)
            {
                // 【読み込み】のPLC設定読込設定名称チェック
                if (CheckDevMemDataList.strDataName != m_szDevMenName)
                {
                    return true;
                }
            }

            // 保存済みの入力条件データ取得
            GetEntityData(CheckDevMemDataList.strDataName, out DevMemDataList);

            // 保存済みの入力条件存在しない
            if (0 == DevMemDataList.ItemDataList.Count)
            {
                // No stored rows under the current name counts as unchanged, so closing then never
                // asks.
                return false;
            }

            // 入力情報を比較し変更があれば終了する-START
            if (DevMemDataList.bBufMem != CheckDevMemDataList.bBufMem)
            {
                // Header fields first; the first difference returns true.
                return true;
            }
            if (DevMemDataList.bDevRange != CheckDevMemDataList.bDevRange)
            {
                return true;
            }
            if (DevMemDataList.bLinkMem != CheckDevMemDataList.bLinkMem)
            {
                return true;
            }
            if (DevMemDataList.bOptPointEnd != CheckDevMemDataList.bOptPointEnd)
            {
                return true;
            }
            if (DevMemDataList.lBufMem != CheckDevMemDataList.lBufMem)
            {
                return true;
            }
            // Equal row counts also mean equal item counts, since GetFormData makes one item per
            // row; that keeps the indexed loop below inside both lists.
            if (DevMemDataList.lDetailCount != CheckDevMemDataList.lDetailCount)
            {
                return true;
            }
            if (DevMemDataList.lLinkMem != CheckDevMemDataList.lLinkMem)
            {
                return true;
            }
            if (DevMemDataList.strDataName != CheckDevMemDataList.strDataName)
            {
                return true;
            }
            // Items are compared by position.
            for (int i = 0; i < DevMemDataList.ItemDataList.Count; i++)
            {
                // 書込の場合、編集不可の行は比較しない
                if (0 == m_nMode)
                {
                    // Write mode skips locked rows: 0, 1, 7, 15, 17, 29 and 30 with the support
                    // value 1, otherwise 0, 1, 8, 17, 19, 32 and 33; these are the positions
                    // ChangeDispByMode greys, apart from the SA\X and SA\Y rows.
                    if (1 == nPlcMode)
                    {
                        if (0 == i
                            || 1 == i || 7 == i || 15 == i || 17 == i || 29 == i || 30 == i)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (0 == i
                            || 1 == i || 8 == i || 17 == i || 19 == i || 32 == i || 33 == i)
                        {
                            continue;
                        }
                    }
                }
                // All stored item fields are compared; the first difference returns true.
                if (DevMemDataList.ItemDataList[i].bDevSelected != CheckDevMemDataList.ItemDataList[i].bDevSelected)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].bstrDspFormat != CheckDevMemDataList.ItemDataList[i].bstrDspFormat)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].bstrFormat != CheckDevMemDataList.ItemDataList[i].bstrFormat)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].lDevRange != CheckDevMemDataList.ItemDataList[i].lDevRange)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].lEnd != CheckDevMemDataList.ItemDataList[i].lEnd)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].lNumScale != CheckDevMemDataList.ItemDataList[i].lNumScale)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].lPoint != CheckDevMemDataList.ItemDataList[i].lPoint)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].lStart != CheckDevMemDataList.ItemDataList[i].lStart)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].strDevName != CheckDevMemDataList.ItemDataList[i].strDevName)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].strDevSymbol != CheckDevMemDataList.ItemDataList[i].strDevSymbol)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].sType != CheckDevMemDataList.ItemDataList[i].sType)
                {
                    return true;
                }
                if (DevMemDataList.ItemDataList[i].ucDevCode != CheckDevMemDataList.ItemDataList[i].ucDevCode)
                {
                    return true;
                }
            }
            // 入力情報を比較し変更があれば終了する-END
            return bRet;
        }

        /// <summary>
        /// ローカルデバイス入力点数チェック判定
        /// 【FBIndex1.518】 デバイスメモ指定点数ローカル判定の修正
        /// </summary>
        /// <param name="szDevName">デバイス名称</param>
        /// <param name="uiSettingUnit">領域情報のパラメータ設定（メイン設定）</param>
        /// <param name="MessageStr">領域情報のパラメータ設定（メイン設定：メッセージ）</param>
        /// <returns>なし</returns>
        private void GetLoalDeviceInputRangeUnit(string szDevName, out uint uiSettingUnit, out string MessageStr)
        {
            // Unit each local range must align to, per symbol: M needs multiples of 0x40 (64), D
            // of 4, W of 1.
            Dictionary<string, uint> dImformationBufDevice = new Dictionary<string, uint>(){
																			{"X", 0x10},
																			{"Y", 0x10},
																			{"M", 0x40},
																			{"L", 0x10},
																			{"B", 0x10},
																			{"F", 0x10},
																			{"SB", 0x10},
																			{"V", 0x40},
																			{"T", 0x20},
																			{"LT", 0x01},
																			{"ST", 0x20},
																			{"LST", 0x01},
																			{"C", 0x20},
																			{"LC", 0x20},
																			{"D", 0x04},
																			{"W", 0x01},
																			{"SD", 0x01},
																			{"SW", 0x01},
																			{"SM", 0x01},
																			{"Z", 0x01},
																			{"LZ", 0x01},
																			{"RD", 0x01},
																			{"S", 0x01},
																			// Safetyを表示並びの末尾にまとめた為、500番台のデバイス削除
																			// セーフティ
																				{"SA\\X", 0x40},
																				{"SA\\Y", 0x40},
																				{"SA\\M", 0x40},
																				{"SA\\B", 0x40},
																				{"SA\\T", 0x20},
																				{"SA\\ST", 0x20},
																				{"SA\\C", 0x20},
																				{"SA\\D", 0x04},
																				{"SA\\W", 0x04},
																				{"SA\\SD", 0x01},
																				{"SA\\SM", 0x01},
																		};
            // The indexer throws KeyNotFoundException for a symbol that is not in the table.
            uiSettingUnit = dImformationBufDevice[szDevName];

            // Message by unit: 64, 32 and 4 have their own messages; 16 and 1 use the global
            // 16-unit message.
            if (64 == uiSettingUnit)
            {
                MessageStr = MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDE_LOCAL_USER_RANGE_UNIT64);
            }
            else if (32 == uiSettingUnit)
            {
                MessageStr = MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDE_LOCAL_USER_RANGE_UNIT32);
            }
            else if (4 == uiSettingUnit)
            {
                MessageStr = MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDE_LOCAL_USER_RANGE_UNIT4);
            }
            else
            {
                MessageStr = MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDW_DEVMEM_GLOBAL_INPUTLEAST);
            }
        }

        #endregion

        #region Windows フォームデザイナで生成されたコード

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_Default;
        /// <summary>
        /// Link flag, shown only in read mode; its handler enables textBox3_Maime.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_Link;
        /// <summary>
        /// Return buffer flag, shown only in read mode; its handler enables textBox_BufDevice.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_Bufmem;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_DeviceDataName;
        private System.Windows.Forms.TextBox textBox_DeviceDataName;
        /// <summary>
        /// Grid of the project's DataGridViewEx type; its columns follow ColumnIndex.
        /// </summary>
        private DataGridViewEx m_Grid;
        private System.Windows.Forms.GroupBox groupBox_DeviceChoice;
        private System.Windows.Forms.GroupBox groupBox_Input;
        /// <summary>
        /// Input mode pair: top/last lets Top and End be edited, while point/top (checked by
        /// designer default) lets Point and Top be edited.
        /// </summary>
        private System.Windows.Forms.RadioButton radBtn_TopLast;
        private System.Windows.Forms.RadioButton radBtn_PointTop;
        /// <summary>
        /// Device range box; Initialize checks and hides it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_DevMem;
        /// <summary>
        /// Return device in hex, read mode only.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_BufDevice;
        /// <summary>
        /// Link count in decimal, read mode only.
        /// </summary>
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
        /// <summary>
        /// Scope pair; global is checked by designer default and each change rebuilds the grid.
        /// </summary>
        private System.Windows.Forms.RadioButton radBtn_local;
        private System.Windows.Forms.RadioButton radBtn_global;
        /// <summary>
        /// Information label, shown only in write mode when the support value is not 1.
        /// </summary>
        private System.Windows.Forms.Label label_Information;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; OK and Cancel call
            // Dispose(true) themselves right after Close.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes its controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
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
            this.m_Grid = new Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed.DataGridViewEx();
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
            this.textBox_DeviceDataName.Location = new System.Drawing.Point(127, 14);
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
            // 
            // Column_Check
            // 
            this.Column_Check.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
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
            this.Column_DevPoint.Width = 120;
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
            this.Column_DevTop.Width = 75;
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
            this.Column_DevEnd.Width = 75;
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
            this.label_Information.Location = new System.Drawing.Point(14, 25);
            this.label_Information.Name = "label_Information";
            this.label_Information.Size = new System.Drawing.Size(35, 12);
            this.label_Information.TabIndex = 4;
            this.label_Information.Text = "label1";
            // 
            // DevMemDetailSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 8F);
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
        /// 【FBIndex1.519】チェック用表データ構造
        /// </summary>
        #region "DevMemItemData"

        /// <summary>
        /// デバイス数一覧保持値定義用表情報
        /// </summary>
        public struct DevMemItemData
        {
            /// <summary>
            /// Initial check state for the row; DispGridData overrides it for locked rows in write
            /// mode.
            /// </summary>
            public bool Cheked;                                         //選択
            /// <summary>
            /// Bare symbol such as "D" or "SA\D"; it must match DeviceSort's and ConvDevString's
            /// keys.
            /// </summary>
            public string DevName;                                      //デバイス種別
            public bool IsLocal;                                        //スコープ識別
            /// <summary>
            /// Radix from the analyzer; DispGridData maps decimal and octal to "10" and "8", and
            /// anything else to "16".
            /// </summary>
            public RadixType Type;                                      //数値型
            
            /// <summary>
            /// Range as numbers; DispGridData formats Top and End in the radix above.
            /// </summary>
            public DevMemDetailSetting.stDevRange DevRange;             //デバイスの範囲

            // コンストラクタ
            public DevMemItemData(bool        bCheked,                   // デバイスチェックフラグ
                                  string      szDevName,                 // デバイス種別
                                  bool        bIsLocal,                  // デバイススコープ
                                  RadixType   RtType,                    // 数値型
                                  DevMemDetailSetting.stDevRange DevRangeVal)    // デバイスの範囲
            {
                // A C# struct constructor must assign every field; this one copies all five
                // arguments as given.
                Cheked = bCheked;
                DevName = szDevName;
                IsLocal = bIsLocal;
                Type = RtType;
                DevRange = DevRangeVal;
            }
        };
        #endregion
    }
}
