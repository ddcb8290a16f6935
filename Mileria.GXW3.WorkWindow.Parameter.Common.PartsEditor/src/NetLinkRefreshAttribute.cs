/*
 * Answers a net link refresh grid's questions from one window-info structure. It tells the grid
 * which input control each column uses, which choices each combo shows, and how device names,
 * numbers and point counts convert between text and values. The caller sets WndInfo and then calls
 * Initialize, which builds the map of valid CPU devices per net device that CpuDevComboSelection
 * reads. Flags set through properties change which choices and names come back. Choice lists are
 * one string with each item followed by '|', often led by a blank ' ' item that IsDevComboEmpty
 * treats as empty. The CheckInputUnit methods test a value against the device's unit and propose a
 * rounded-up value, and RefDataErrorConvert maps an analysis sub-error to the grid column to point
 * at.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ネットリンクリフレッシュ設定のコントロールの属性を保持するクラス。
    /// </summary>
    public class NetLinkRefreshAttribute
    {
        /// <summary>ウィンドウ情報</summary>
        private ST_PARAM_WNDINFO_LINKREFRESH m_stWndInfo;
        /// <summary>選択アイテム</summary>
        private UInt32 m_dwItemSettingType;
        /// <summary>CPUデバイス使用可能範囲選択肢(ネットリンクデバイス名/開始番号)</summary>
        private Dictionary<String, List<UInt32>> m_CpuDevSelection;
        /// <summary>一括登録時デフォルト値</summary>
        private ST_PARAM_DEFAULT_LINKREFLESH m_stDefPara;

        /// <summary>
        /// リモート局ヘッドデバイス間接指定フラグ
        /// </summary>
        protected bool    m_bIsRemoteHeadDeviceTransfer;


        /// <summary>
        /// CC-Link IE フィールドベーシック リフレッシュ設定表示フラグ
        /// </summary>
        protected bool m_bIsCCIEFBasicRefreshSetting;
        /// <summary>
        /// ベーシックモード時に他項目を非表示状態にするためのフラグ
        /// </summary>
        protected bool m_bHideOtherTypeRow;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetLinkRefreshAttribute()
        {
            // Any value other than 0 or 1 makes NetDevComboSelection list every net device from
            // the window info, so a new instance starts in that mode rather than being locked to
            // SB or SW.
            m_dwItemSettingType = 2;

            // Stays empty until Initialize runs; while it is empty, CpuDevComboSelection finds no
            // key and returns an empty string for every net device.
            m_CpuDevSelection = new Dictionary<String, List<UInt32>>();
        }

        /// <summary>
        /// 初期化
        /// 初期化している関数内部で実行してください。
        /// </summary>
        public void Initialize()
        {
#region 読み取り方法、書き込み方法、表示対象デバイス
            // Only the eleven codes tested below get an entry, each mapped to the matching
            // valid-device list; any other name in the combo is skipped. SB and SW are added after
            // the loop whether or not the combo lists them. The map is never cleared, so an entry
            // from an earlier call stays unless the same key is assigned again, and WndInfo must
            // be set before this runs.
            foreach (String novel in m_stWndInfo.stNetDevCombo)
            {
                if ("LB" == novel)
                {//LBデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stLBValidDev;
                }
                if ("LW" == novel)
                {//LWデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stLWValidDev;
                }
                if ("LX" == novel)
                {//LXデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stLXValidDev;
                }
                if ("LY" == novel)
                {//LYデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stLYValidDev;
                }
                if ("RX" == novel)
                {//RXデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stRXValidDev;
                }
                if ("RY" == novel)
                {//RYデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stRYValidDev;
                }
                if ("RWr" == novel)
                {//RWrデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stRWrValidDev;
                }
                if ("RWw" == novel)
                {//RWwデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stRWwValidDev;
                }
                if ("SM" == novel)
                {//SMデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stSMValidDev;
                }
                if ("SD" == novel)
                {//SDデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stSDValidDev;
                }
                if ("W" == novel)
                {//Wデバイス
                    m_CpuDevSelection[novel] = m_stWndInfo.stWValidDev;
                }
            }
            //SBデバイス,SW
            m_CpuDevSelection["SB"] = m_stWndInfo.stSBValidDev;
            m_CpuDevSelection["SW"] = m_stWndInfo.stSWValidDev;
#endregion
        }

        /// <summary>
        /// ウィンドウ情報取得,ウィンドウ情報設定をおこなうプロパティ
        /// </summary>
        public ST_PARAM_WNDINFO_LINKREFRESH WndInfo
        {
            get { return m_stWndInfo; }
            // Replacing the window info does not rebuild the valid-device map; call Initialize
            // again afterwards, or CpuDevComboSelection keeps using lists taken from the previous
            // structure.
            set { m_stWndInfo = value; }
        }

        /// <summary>
        /// 選択アイテムの取得、選択アイテムの設定をおこなうプロパティ
        /// </summary>
        public UInt32 SettingType
        {
            get { return m_dwItemSettingType; }
            set { m_dwItemSettingType = value; }
        }

        /// <summary>
        /// ネットワークIDの取得をおこなうプロパティ
        /// </summary>
        public UInt32 NodeID
        {
            get { return m_stWndInfo.dwNodeID; }
        }

        /// <summary>
        /// 最大登録可能数の取得をおこなうプロパティ
        /// </summary>
        public UInt32 MaxRegistCnt
        {
            get { return m_stWndInfo.dwRegistMaxCount; }
        }

        /// <summary>
        /// ネットデバイスコンボボックスの選択肢を取得。
        /// </summary>
        public String NetDevComboSelection
        {
            get
            {
                // The leading ' |' is a blank choice, and only the combo branch keeps it. Example:
                // with SettingType 2 and net devices LB and LW, the result is ' |LB|LW|'.
                String szSelection = " |";
                // Setting types 0 and 1 replace the whole string with a single fixed device, so no
                // list and no blank is offered.
                if (0 == SettingType)
                {//SBデバイス
                    szSelection = "SB";
                }
                else if (1 == SettingType)
                {//SWデバイス
                    szSelection = "SW";
                }
                else
                {//ネットデバイスコンボ
                    // Items keep the order of stNetDevCombo.
                    foreach (String szNetDevCombo in m_stWndInfo.stNetDevCombo)
                    {
                        szSelection = szSelection + szNetDevCombo + "|";
                    }
                }
                return szSelection;
            }
        }

        /// <summary>
        /// 一括登録時デフォルト値の設定、取得
        /// </summary>
        public ST_PARAM_DEFAULT_LINKREFLESH DefaultPara
        {
            get { return m_stDefPara; }
            set { m_stDefPara = value; }
        }


        /// <summary>
        /// リモート局ヘッドデバイス間接指定フラグを取得
        /// </summary>
        public Boolean IsRemoteHeadDeviceTransfer
        {
            get { return m_bIsRemoteHeadDeviceTransfer; }
            set { m_bIsRemoteHeadDeviceTransfer = value; }
        }

        /// <summary>
        /// CC-Link IE フィールドベーシック リフレッシュ設定フラグを取得
        /// </summary>
        public Boolean IsCCIEFBasicRefreshSetting
        {
            get { return m_bIsCCIEFBasicRefreshSetting; }
            set { m_bIsCCIEFBasicRefreshSetting = value; }
        }

        /// <summary>
        /// 他項目を非表示にするフラグを取得
        /// </summary>
        public Boolean IsHideOtherTypeRow
        {
            get { return m_bHideOtherTypeRow; }
            set { m_bHideOtherTypeRow = value; }
        }

        /// <summary>
        /// モーションＣＰＵフラグ
        /// </summary>
        public bool IsMotionUnit { get; set; }

        #region >> メソッド郡
        /// <summary>
        /// 説明の取得をおこなうプロパティ
        /// </summary>
        /// <param name="iCol">説明を取得するカラム</param>
        /// <returns>
        /// iColで指定したカラムの説明を返す。
        /// </returns>
        public string GetDescription(int iCol)
        {
            // iCol is used as a direct index into szDescription, so it must lie within that array.
            return m_stWndInfo.szDescription[iCol];
        }

        /// <summary>
        /// 入力種別コンボボックスの入力タイプの取得をおこなうプロパティ
        /// </summary>
        /// <param name="iCol">入力種別を取得するカラム</param>
        /// <returns>
        /// iColで指定したカラムに入力可能なタイプを返す。
        ///     UT_GRID_INPUT_NONE          : 入力不可
        ///     UT_GRID_INPUT_DROPDOWNLIST  : ドロップダウンリスト
        ///     UT_GRID_INPUT_COMBO_A       : コンボボックス(CPUデバイス)
        ///     UT_GRID_INPUT_COMBOBOX      : コンボボックス
        ///     UT_GRID_INPUT_NUMERICSTR    : 数値のみ
        ///     UT_GRID_INPUT_BUTTON        : ボタン
        ///     UT_GRID_INPUT_COMBO_B       : コンボボックス(CC-Link IE フィールドベーシック)
        /// </returns>
        public ushort GetInputType(int iCol)
        {
            // Columns without a case below, including any unknown index, stay not editable.
            ushort swInputType = (ushort)pe_def.UT_GRID_INPUT_NONE;
            switch (iCol)
            {
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_LINK_LIST://デバイス
                    {
                        // Only the device column depends on a flag: the CC-Link IE Field Basic
                        // setting switches it from the plain combo box to the COMBO_B type.
                        if (m_bIsCCIEFBasicRefreshSetting)
                        {//CC-Link IE フィールドベーシックの場合
                            swInputType = (ushort)pe_def.UT_GRID_INPUT_COMBO_B;
                        }
                        else
                        {
                            swInputType = (ushort)pe_def.UT_GRID_INPUT_COMBOBOX;
                        }
                        break;
                    }
                // These six columns take digits only; for the CPU device, CPU number and the two
                // info columns, GetRadix decides the base of those digits.
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_TRANSMISSON_POINTS:
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_CPU_DEVICE:
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_CPU_NO:
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_CUMUNICATION_ERROR:
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_TRANSFER_SBY_INFO:
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_TRANSFER_ERROR_INFO:
                    {//数値入力
                        swInputType = (ushort)pe_def.UT_GRID_INPUT_NUMERICSTR;
                        break;
                    }
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_TRANSFER_DIRECTION:
                    {
                        swInputType = (ushort)pe_def.UT_GRID_INPUT_BUTTON;
                        break;
                    }
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_INPUT_METHOD://入力種別
                    {
                        swInputType = (ushort)pe_def.UT_GRID_INPUT_DROPDOWNLIST;
                        break;
                    }
                // GetRadix reads the device name chosen in this column to pick the base of the SBY
                // and error info columns.
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_COMUNICATION_WAIT:
                    {
                        swInputType = (ushort)pe_def.UT_GRID_INPUT_COMBO_A;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return swInputType;
        }

        /// <summary>
        /// リフレッシュ先指定ネットデバイスコンボボックスの選択肢の取得をおこなうプロパティ
        /// 
        /// ブランク必須
        ///        ネットデバイスコードによって選択肢変動
        /// </summary>
        /// <param name="szNetDevCode">ドロップダウンリストを設定するネットデバイスコード</param>
        /// <returns>
        /// ネットデバイスコードに応じた選択肢を返す。
        /// </returns>
        public String RefreshComboSelection(String szNetDevCode)
        {
            // Each list starts with a blank ' ' choice so a cell can be cleared; IsDevComboEmpty
            // reads that blank back as empty.
            String szSelection = " |";
            // For the eight link device codes, only items with ID 0 or 1 are offered. Any other
            // code, including SB, SW and an empty string, also allows ID 2. Items keep the order
            // of stInputTypeCombo.
            if ("LB" == szNetDevCode
                || "LW" == szNetDevCode
                || "LX" == szNetDevCode
                || "LY" == szNetDevCode
                || "RX" == szNetDevCode
                || "RY" == szNetDevCode
                || "RWr" == szNetDevCode
                || "RWw" == szNetDevCode)
            {//ビット通信周りリフレッシュ(簡易ネットワークは除く)
                foreach (ST_PARAM_WNDINFO_COMBO stCombo
                    in m_stWndInfo.stInputTypeCombo)
                {
                    if (1 == stCombo.dwItemID || 0 == stCombo.dwItemID)
                    {//書込みのみ、選択肢なし
                        szSelection = szSelection + stCombo.szItemName + "|";
                    }
                }
            }
            else
            {//簡易ネットワーク
                foreach (ST_PARAM_WNDINFO_COMBO stCombo
                    in m_stWndInfo.stInputTypeCombo)
                {
                    if (1 == stCombo.dwItemID || 2 == stCombo.dwItemID || 0 == stCombo.dwItemID)
                    {//書込み or 読込み or 選択肢がない
                        szSelection = szSelection + stCombo.szItemName + "|";
                    }
                }
            }

            return szSelection;
        }

        /// <summary>
        /// リフレッシュ先指定コンボ表示文字列の取得をおこなう
        /// </summary>
        /// <param name="CpuDevType">CPUデバイス指定コンボボックスの値</param>
        /// <returns>リフレッシュ先指定コンボに表示する文字列を返す。</returns>
        public String RefreshComboItemName(ushort CpuDevType)
        {
            // Returns the name of the first item whose ID matches, or an empty string when none
            // does.
            String strComboName = "";

            foreach (ST_PARAM_WNDINFO_COMBO stCombo in m_stWndInfo.stInputTypeCombo)
            {
                if (stCombo.dwItemID == (uint)CpuDevType)
                {
                    strComboName = stCombo.szItemName;
                    break;
                }
            }

            return strComboName;
        }

        /// <summary>
        /// CPUデバイス指定ドロップダウンリストの選択肢の取得をおこなう。
        /// </summary>
        /// <param name="szNetDevCode">指定ネットデバイスコード</param>
        /// <param name="szCpuInputType"></param>
        /// <returns>CPUデバイス指定ドロップダウンリストの選択肢を返す。</returns>
        public string CpuDevComboSelection(String szNetDevCode, String szCpuInputType)
        {
            String szSelection = "";

            // A null or empty input type ends here with an empty list, before any table lookup.
            if (string.IsNullOrEmpty(szCpuInputType))
            {
                return szSelection;
            }
            // Any other ID, or a net device code missing from the map built by Initialize, also
            // yields an empty string.
            if ((0 == GetDevInputComboID(szCpuInputType))//入力タイプが連続 
                && m_CpuDevSelection.ContainsKey(szNetDevCode))
            {
                // The blank leading choice is offered only when one of these two flags is set;
                // otherwise every choice is a real device.
                if (m_bIsRemoteHeadDeviceTransfer ||
                    m_bHideOtherTypeRow)
                {
                    szSelection = " |";
                }

                foreach (UInt32 dwDevCode in m_CpuDevSelection[szNetDevCode])
                {
                    // Each valid device code is turned into its name through the device table, in
                    // the order of the valid list. Example: two codes whose table names are A and
                    // B give 'A|B|', or ' |A|B|' with a flag set.
                    ST_PARAM_WNDINFO_DEVINFO stDevInfo =
                        m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (dwDevCode == info.dwDevCode); });
                    szSelection = szSelection + stDevInfo.szDevName + "|";
                }
            }

            return szSelection;
        }

        /// <summary>
        /// デバイス種別情報の取得をおこなう。
        /// </summary>
        /// <param name="szDevCode">デバイスコード</param>
        /// <returns>デバイス種別情報があればデバイス種別情報を返す。</returns>
        public ushort GetInputUnit(String szDevCode)
        {
            ST_PARAM_WNDINFO_DEVINFO stDevInfo =
               m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (szDevCode == info.szDevName); });

            // A missing device gives 0 here, which the CheckInputUnit methods let pass.
            return stDevInfo.wInputUnit;
        }

        /// <summary>
        /// 基数の取得をおこなう
        /// </summary>
        /// <param name="szEditString">エディット文字列</param>
        /// <param name="iCol">基数を取得するカラム</param>
        /// <returns>基数があればその値を、なければ10を返す。</returns>
        public ushort GetRadix(string[] szEditString, int iCol)
        {
            // The base comes from another cell in the same row: the device chosen there decides
            // how this column's number is written.
            String szChkDevCode = "";
            switch (iCol)
            {
                // The CPU device and CPU number columns follow the device in the link list column.
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_CPU_DEVICE:
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_CPU_NO:
                    {
                        szChkDevCode = szEditString[(int)NETLINKREFLESH_COL_INDEX.INDEX_LINK_LIST];
                        break;
                    }
                // The SBY and error info columns follow the device in the communication wait
                // column.
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_TRANSFER_SBY_INFO:
                case (int)NETLINKREFLESH_COL_INDEX.INDEX_TRANSFER_ERROR_INFO:
                    {
                        szChkDevCode = szEditString[(int)NETLINKREFLESH_COL_INDEX.INDEX_COMUNICATION_WAIT];
                        break;
                    }
                default:
                    {
                        // Columns not tied to a device cell are decimal.
                        return 10;
                    }
            }
            int index = m_stWndInfo.stDevInfo.FindIndex(
                            delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (szChkDevCode == info.szDevName); });
            // A device name not found in the table, such as a blank cell or a label, also falls
            // back to decimal.
            if (-1 != index)
            {
                return m_stWndInfo.stDevInfo[index].wRadix;
            }
            else
            {
                return 10;
            }
        }

        /// <summary>
        /// デバイスポイントの取得をおこなう
        /// </summary>
        /// <param name="bNet">ネットデバイスならtrue,CPU指定ならfalseをセットします。</param>
        /// <param name="szDevCode">デバイスコード</param>
        /// <returns>ネットデバイスのSB/SWなら512を、それ以外はデバイス情報のデバイスポイントを返す。</returns>
        public uint GetDevPointValue(bool bNet, String szDevCode)
        {
            // As net devices, SB and SW report 512 points without consulting the device table; as
            // CPU devices they are looked up like any other name.
            if (bNet)//ネットデバイスか？
            {
                if ("SB" == szDevCode || "SW" == szDevCode)
                {
                    return 512;
                }
            }
            // Other names take the point count of the first table entry with that name.
            ST_PARAM_WNDINFO_DEVINFO stInfo =
                 m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (szDevCode == info.szDevName); });
            return stInfo.dwDevPoint;
        }

        /// <summary>
        /// デバイスコンボボックスが空の場合はtrue
        /// </summary>
        /// <param name="szDev"></param>
        /// <returns>デバイスコンボボックスが空の場合はtrue</returns>
        public bool IsDevComboEmpty(string szDev)
        {
            // The single space is the blank choice that the selection strings put first, so
            // choosing it counts as no device.
            if (String.IsNullOrEmpty(szDev)
                || " " == szDev)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// リフレッシュ先指定から先頭ｗｏｒｄ番号・ビット番号指定を取得
        /// 切り替えタイプをIDで返す。
        /// </summary>
        /// <param name="szDev"></param>
        /// <returns>
        /// 0:連続指定 先頭ｗｏｒｄ番号へ変更
        /// 1:ビット番号指定 先頭ビット番号へ変更
        /// 2:ワード番号指定　先頭ワード番号へ変更
        /// 3:レベル番号指定　レベルビットデバイスの先頭ビット番号へ変更
        /// 4:デバイス番号　TO命令の対象デバイス番号へ変更
        /// </returns>
        public uint GetDevInputComboID(string szDev)
        {
            // Matches by the displayed item name and returns its ID; GetDevInputTypeValue does the
            // same lookup.
            ST_PARAM_WNDINFO_COMBO stInfo =
                m_stWndInfo.stInputTypeCombo.Find(delegate(ST_PARAM_WNDINFO_COMBO info) { return (szDev == info.szItemName); });
            return stInfo.dwItemID;
        }

        /// <summary>
        /// ラベルが指定されたらtrue,デバイス指定ならfalse
        /// </summary>
        /// <param name="szDev">デバイスコンボボックスに入力されている文字列</param>
        /// <returns>ラベルが指定されたらtrue,デバイス指定ならfalse</returns>
        public bool IsLabelString(String szDev)
        {
            // A blank entry is neither a label nor a device.
            if (IsDevComboEmpty(szDev))
            {
                return false;
            }
            // Any non-blank text that is not a device name in the table is taken as a label.
            int index =
              m_stWndInfo.stDevInfo.FindIndex(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (szDev == info.szDevName); });
            if (-1 != index)
            {
                return false;
            }  
            return true;
        }

        /// <summary>
        /// ビットデバイスならtrue,それ以外ならfalse
        /// </summary>
        /// <param name="dwDevCode"></param>
        /// <returns>ビットデバイスならtrue,それ以外ならfalse</returns>
        public bool IsBitDevice(UInt32 dwDevCode)
        {
            ST_PARAM_WNDINFO_DEVINFO stDevInfo =
                m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (dwDevCode == info.dwDevCode); });
            // A wLot of 1 marks a bit device. The point conversions below multiply or divide by 16
            // only when this is true.
            return (1 == stDevInfo.wLot);
        }

        /// <summary>
        /// ビットデバイスならtrue,それ以外ならfalse
        /// </summary>
        /// <param name="szDevCode"></param>
        /// <returns>ビットデバイスならtrue,それ以外ならfalse</returns>
        public bool IsBitDevice(String szDevCode)
        {
            ST_PARAM_WNDINFO_DEVINFO stDevInfo =
                m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (szDevCode == info.szDevName); });
            // Same test keyed by device name; the point conversions that take a name use this
            // overload.
            return (1 == stDevInfo.wLot);
        }

        /// <summary>
        /// 入力種別IDに対応する入力種別文字列を返す。
        /// </summary>
        /// <param name="dwDevInType"></param>
        /// <returns>入力種別IDに対応する入力種別文字列</returns>
        public String GetDevInputTypeString(uint dwDevInType)
        {
            // Inverse of GetDevInputTypeValue: the first item with this ID gives the name.
            ST_PARAM_WNDINFO_COMBO stDevInfo =
            m_stWndInfo.stInputTypeCombo.Find(delegate(ST_PARAM_WNDINFO_COMBO info) { return (dwDevInType == info.dwItemID); });
            return stDevInfo.szItemName;
        }

        /// <summary>
        /// 0:連続指定
        /// 1:ビット番号指定
        /// 2:ワード番号指定
        /// 4:デバイス番号
        /// その他は「0:連続指定」を返す。
        /// </summary>
        /// <param name="szDevInType"></param>
        /// <returns>
        /// 0:連続指定
        /// 1:ビット番号指定
        /// 2:ワード番号指定
        /// 4:デバイス番号
        /// その他は「0:連続指定」
        /// </returns>
        public uint GetDevInputTypeValue(String szDevInType)
        {
            ST_PARAM_WNDINFO_COMBO stDevInfo =
             m_stWndInfo.stInputTypeCombo.Find(delegate(ST_PARAM_WNDINFO_COMBO info) { return (szDevInType == info.szItemName); });
            return stDevInfo.dwItemID;
        }

        /// <summary>
        /// デバイスコードをCpuごとの文字へ変換する。
        /// </summary>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="bIsCpu">CPU指定するときはtrue</param>
        /// <returns>CPUごとのデバイスコード文字</returns>
        public String GetDevCodeString(UInt32 dwDevCode, bool bIsCpu)
        {
            // For a CPU device, the first table entry with the code gives the name, with no
            // preference between duplicates.
            if (bIsCpu)//CPU指定はただの値を返す
            {
                ST_PARAM_WNDINFO_DEVINFO stDevInfoData =
                       m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (dwDevCode == info.dwDevCode); });
                return stDevInfoData.szDevName;
            }
            else             //ネットデバイス指定
            {
                // Only the first two entries sharing the code are compared; a third is never
                // examined. With this flag on, a name without the letter L anywhere is preferred:
                // the first entry if it has none, otherwise the second if it has none. Example:
                // entries LW then W for one code give W.
                if (m_bIsRemoteHeadDeviceTransfer)//リモート局ヘッドデバイス間接指定フラグ ONのときだけ通る
                {
                    int index = m_stWndInfo.stDevInfo.FindIndex(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (dwDevCode == info.dwDevCode); });
                    // An unknown code gives an empty string.
                    if (-1 == index)
                    {//該当なし
                        return "";
                    }
                    // A second entry may share the same device code.
                    int indexExtend = m_stWndInfo.stDevInfo.FindIndex(index + 1, delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (dwDevCode == info.dwDevCode); });
                    // With only one entry for the code, that entry is returned whatever its name.
                    if (-1 != index && -1 == indexExtend)
                    {//一つしかない
                        return m_stWndInfo.stDevInfo[index].szDevName;
                    }
                    else if (-1 == m_stWndInfo.stDevInfo[index].szDevName.IndexOf("L"))//L以外は先勝ちでOK
                    {
                        return m_stWndInfo.stDevInfo[index].szDevName;
                    }
                    else if (-1 == m_stWndInfo.stDevInfo[indexExtend].szDevName.IndexOf("L"))//Lなら後からくる値を返す
                    {
                        return m_stWndInfo.stDevInfo[indexExtend].szDevName;
                    }
                }
                else
                {//L先頭を優先
                    // Without the flag, a name starting with L is preferred instead, the first
                    // entry before the second. Example: entries LW then W give LW, and W then LW
                    // also give LW.
                    int index = m_stWndInfo.stDevInfo.FindIndex(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (dwDevCode == info.dwDevCode); });
                    if (-1 == index)
                    {//該当なし
                        return "";
                    }
                    int indexExtend = m_stWndInfo.stDevInfo.FindIndex(index + 1, delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (dwDevCode == info.dwDevCode); });
                    if (-1 != index&& -1 == indexExtend)
                    {//一つしかない
                        return m_stWndInfo.stDevInfo[index].szDevName;
                    }
                    else if (0 == m_stWndInfo.stDevInfo[index].szDevName.IndexOf("L"))//L先頭
                    {
                        return m_stWndInfo.stDevInfo[index].szDevName;
                    }
                    else if (0 == m_stWndInfo.stDevInfo[indexExtend].szDevName.IndexOf("L"))//L先頭
                    {
                        return m_stWndInfo.stDevInfo[indexExtend].szDevName;
                    }
                }
            }
            // Reached when two entries share the code and neither passes the L test of its branch.
            return "";
        }

        /// <summary>
        /// デバイス文字列からデバイス記号文字列を返す。
        /// </summary>
        /// <param name="szDevString">デバイス文字列</param>
        /// <returns>デバイス先頭文字列</returns>
        public String GetDevCodeString(String szDevString)
        {
            String strDevCode = "";
            String strRadix = "";
            // A new analyzer proxy is made on each call; only the symbol part is kept, and the
            // radix output is ignored.
            CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy(); // 機種アナライザ
            proxy.GetDeviceSymbolString(szDevString, out strDevCode, out strRadix);
            return strDevCode;
        }

        /// <summary>
        /// デバイスコードからデバイスコード値を返す。
        /// </summary>
        /// <param name="szDevCode">デバイスコード</param>
        /// <returns>デバイスコード値</returns>
        public uint GetDevCodeValue(String szDevCode)
        {
            ST_PARAM_WNDINFO_DEVINFO stDevInfoData =
                       m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (szDevCode == info.szDevName); });
            return stDevInfoData.dwDevCode;
        }

        /// <summary>
        /// デバイスコードとデバイス番号から文字基数に応じた値を文字化する。
        /// </summary>
        /// <param name="dwDevCode">デバイスコード(セルエディタが持つ値と同一)</param>
        /// <param name="dwDevNo">デバイス番号</param>
        /// <returns>デバイスコードとデバイス番号から文字基数に応じた値を文字化する。</returns>
        public String GetDevAddrString(UInt32 dwDevCode, UInt32 dwDevNo)
        {
            ST_PARAM_WNDINFO_DEVINFO stDevInfoData =
                       m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (dwDevCode == info.dwDevCode); });

            // The base comes from the device table. Bases 10 and 8 are handled, and any other
            // value writes five-digit upper-case hex. Example: number 255 gives '255', '377' or
            // '000FF'.
            String strDevString = "";
            //デバイス番号を基数に応じて変換
            if (10 == stDevInfoData.wRadix)
            {
                strDevString = dwDevNo.ToString();
            }
            else if (8 == stDevInfoData.wRadix)
            {
                strDevString = Convert.ToString((long)dwDevNo, 8);
            }
            else
            {
                strDevString = dwDevNo.ToString("X5");
            }
            return strDevString;
        }

        /// <summary>
        /// デバイスコードとデバイス番号から文字基数に応じた値を文字化する。
        /// </summary>
        /// <param name="szDevCode">文字デバイスコード</param>
        /// <param name="dwDevNo">デバイス番号</param>
        /// <returns>デバイスコードとデバイス番号から文字基数に応じた値を文字化する</returns>
        public String GetDevAddrString(String szDevCode, UInt32 dwDevNo)
        {
            ST_PARAM_WNDINFO_DEVINFO stDevInfoData =
                       m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (szDevCode == info.szDevName); });

            // Same formatting as the code overload, but the device is found by name.
            String strDevString = "";
            //デバイス番号を基数に応じて変換
            if (10 == stDevInfoData.wRadix)
            {
                strDevString = dwDevNo.ToString();
            }
            else if (8 == stDevInfoData.wRadix)
            {
                strDevString = Convert.ToString((long)dwDevNo, 8);
            }
            else
            {
                strDevString = dwDevNo.ToString("X5");
            }
            return strDevString;
        }

        /// <summary>
        /// デバイスコードとデバイス文字列値から文字基数に応じた値を文字化する。
        /// </summary>
        /// <param name="szDevCode">文字デバイスコード</param>
        /// <param name="szDevNo">デバイス文字列値</param>
        /// <returns>デバイスコードとデバイス文字列値から文字基数に応じた値を文字化する</returns>
        public String GetDevAddrString(String szDevCode, String szDevNo)
        {
            // Null or empty text is returned unchanged instead of being parsed.
            if (String.IsNullOrEmpty(szDevNo))
            {
                return szDevNo;
            }
            // Parsing and re-formatting in the device's base normalises the text; for a hex
            // device, 'ff' comes back as '000FF'.
            UInt32 dwDevNo = GetDevAddrValue(szDevCode, szDevNo);

            return GetDevAddrString(szDevCode, dwDevNo);
        }

        /// <summary>
        /// デバイス文字列からデバイス文字列値を返す
        /// </summary>
        /// <param name="szDevString">デバイス文字列</param>
        /// <returns>デバイス文字列 数値部分を変換したデバイス文字列を返す</returns>
        public String GetDevAddrString(String szDevString)
        {
            String strDevString = "";

            CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy(); // 機種アナライザ

            // Text the analyzer does not accept as a device gives an empty string.
            if (proxy.IsDeviceString(szDevString))
            {
                UInt32 iDevCode = 0;
                UInt32 iDevNo = 0;
                Byte btDevCode = 0;
                Byte byScope = 0;
                // The analyzer gives the code as a byte plus a scope. The scope is not used, and
                // the byte is widened to match the device table's codes.
                proxy.GetDeviceCode(szDevString, out btDevCode, out byScope);
                iDevCode = (uint)btDevCode;
                iDevNo = (uint)proxy.GetDeviceNo(szDevString);

                // Only the number part is returned, written in the base recorded for that code,
                // without the device symbol.
                strDevString = GetDevAddrString(iDevCode, iDevNo);
            }

            return strDevString;
        }

        /// <summary>
        /// デバイスコードとデバイス文字列から文字基数に応じたデバイス値に変換する。
        /// </summary>
        /// <param name="szDevCode">文字デバイスコード</param>
        /// <param name="szDevAddr">文字デバイス番号</param>
        /// <returns>文字基数に応じたデバイス値</returns>
        public uint GetDevAddrValue(String szDevCode, String szDevAddr)
        {
            ST_PARAM_WNDINFO_DEVINFO stDevInfoData =
                       m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (szDevCode == info.szDevName); });

            // Stays 0 when decimal or hex parsing fails, since TryParse then writes 0.
            UInt32 dwDevNo = 0;
            //基数に応じてデバイス番号を変換
            if (10 == stDevInfoData.wRadix)
            {
                UInt32.TryParse(szDevAddr, out dwDevNo);
            }
            else if (8 == stDevInfoData.wRadix)
            {
                // The octal branch uses Convert, which throws on a digit outside 0 to 7 instead of
                // yielding 0.
                dwDevNo = Convert.ToUInt32(szDevAddr, 8);
            }
            else
            {
                // HexNumber takes plain hex digits without a 0x prefix.
                UInt32.TryParse(szDevAddr, System.Globalization.NumberStyles.HexNumber,
                    System.Globalization.CultureInfo.CurrentCulture, out dwDevNo);
            }
            return dwDevNo;
        }

        /// <summary>
        /// 文字列からデバイス点数に応じた値を文字化する。（ワード単位変換）
        /// </summary>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="dwSendPoint">ワード単位の点数</param>
        /// <returns>ビットデバイスならビット点数、それ以外はそのままの点数を文字化して返す。</returns>
        public String GetTransferPointString(UInt32 dwDevCode, UInt32 dwSendPoint)
        {
            // Bit devices are counted in bits, 16 per word. Example: 4 words on a bit device show
            // as '64'.
            if (IsBitDevice(dwDevCode))
            {//ビットデバイスならワード数から点数に変換
                return (dwSendPoint * 16).ToString();
            }
            return dwSendPoint.ToString();
        }

        /// <summary>
        /// 点数文字列を値に変換する。（ワード単位変換）
        /// </summary>
        /// <param name="szDevCode">デバイスコードコンボボックスの値</param>
        /// <param name="szPoint">文字列の点数</param>
        /// <returns>変換した値</returns>
        public uint GetTransferPointValue(String szDevCode, String szPoint)
        {
            uint dwPoint = 0;
            // Unparsable text gives 0. For a bit device, the bit count is divided by 16 and
            // truncated, so '40' becomes 2 words and any remainder under 16 is dropped.
            if (UInt32.TryParse(szPoint, out dwPoint))
            {
                if (IsBitDevice(szDevCode))
                {//ビットデバイスならワード数に変換
                    dwPoint /= 16;
                }
            }
            return dwPoint;
        }

        /// <summary>
        /// ワード単位点数をデバイスに応じた点数に変換する。
        /// </summary>
        /// <param name="szDevCode">デバイスコードコンボボックスの値</param>
        /// <param name="dwWordPoint">Word単位点数</param>
        /// <returns>ビットデバイスならビット点数、それ以外はそのままの点数</returns>
        public uint GetTransferPointValue(String szDevCode, uint dwWordPoint)
        {
            uint dwPoint = dwWordPoint;
            // Word count to device points: on a bit device, 2 words become 32.
            if (IsBitDevice(szDevCode))
            {//ビットデバイスならビット数に変換
                dwPoint *= 16;
            }
            return dwPoint;
        }

        /// <summary>
        /// 点数文字列を値に変換する。（デバイスへの換算をおこなわない変換）
        /// </summary>
        /// <param name="szPoint">文字列の点数</param>
        /// <returns>変換した値</returns>
        public uint GetTransferPointValue(String szPoint)
        {
            uint dwPoint = 0;//値の取得
            // No device scaling is applied; unparsable text gives 0.
            UInt32.TryParse(szPoint, out dwPoint);
            return dwPoint;
        }

        /// <summary>
        /// ラベルデバイス設定文字列を返す
        /// </summary>
        /// <param name="szDevCode">デバイスコード文字列</param>
        /// <param name="szDevAddr">デバイス番号文字列</param>
        /// <returns>デバイスなら正規化したデバイス文字列、それ以外はデバイスコード文字列</returns>
        public string GetLabelDeviceString(String szDevCode, String szDevAddr)
        {
            // Only a name found in the device table counts as a device; its code and number text
            // are then joined and normalised by the analyzer.
            int index = m_stWndInfo.stDevInfo.FindIndex(delegate(ST_PARAM_WNDINFO_DEVINFO info) { return (szDevCode == info.szDevName); });
            if (-1 != index)
            {//デバイスの場合は正規化した文字列を返す
                CDeviceAnalyzerProxy stlDevAnaProxy = new CDeviceAnalyzerProxy();
                return stlDevAnaProxy.Normalize(szDevCode + szDevAddr);
            }
            else
            {//ラベルの場合はそのまま返す
                // A label comes back without the number text, which is ignored here.
                return szDevCode;
            }
        }

        #region << CheckInputUnit >>
        /// <summary>
        /// 伝送可能単位指定チェック(先頭ＮＯ確定直後)
        /// </summary>
        /// <param name="szDevCode">デバイスコード</param>
        /// <param name="szDevTopNo">先頭番号(ただの数値表記)</param>
        /// <param name="szReviceUnit">入力種別単位</param>
        /// <param name="szReviceValue">修正アドレス</param>
        /// <returns></returns>
        public bool CheckInputUnit_TopNo(String szDevCode, String szDevTopNo, ref String szReviceUnit, ref String szReviceValue)
        {
            // Returns true when valid. The ref outputs are written only on failure, so otherwise
            // callers keep their previous values.
            bool bret = true;
            //入力対象の値
            uint dwValue = GetDevAddrValue(szDevCode, szDevTopNo);
            //入力単位対象の値
            uint dwValueUnit = GetInputUnit(szDevCode);

            // The column value must be a whole multiple of the unit from the device table. For
            // example, with unit 16, top number 20 fails and is raised to 32. A unit of zero has
            // no multiple to check against, so it passes.
            if (dwValueUnit != 0 && (dwValue % dwValueUnit) != 0)
            {
                bret = false;
            }
            if (!bret)//不正のときデータ返す
            {
                // The unit goes back as decimal text.
                szReviceUnit = dwValueUnit.ToString();
                // Rounds up to the next multiple: a value at or below the unit becomes the unit
                // itself, so 5 with unit 16 becomes 16.
                if (dwValue <= dwValueUnit)//次の単位まで切り上げる
                {
                    dwValue += (dwValueUnit - dwValue);
                }
                else
                {
                    dwValue += (dwValueUnit - (dwValue % dwValueUnit));
                }
                // The corrected top number is written in the device's own base through
                // GetDevAddrString.
                szReviceValue = GetDevAddrString(szDevCode, dwValue);
            }

            return bret;
        }

        /// <summary>
        /// 伝送可能単位指定(送信点数終了No)確定時
        /// 
        /// 伝送可能単位指定チェック(
        /// 先頭デバイス +(送信点数-1))
        /// </summary>
        /// <param name="szDevCode">デバイスコード</param>
        /// <param name="szDevBtmNo">先頭番号+(送信点数-1)(ただの数値表記)</param>
        /// <param name="szReviceUnit">入力種別単位</param>
        /// <param name="szReviceValue">修正アドレス</param>
        /// <returns></returns>
        public bool CheckInputUnit_BtmNo(String szDevCode, String szDevBtmNo, ref String szReviceUnit, ref String szReviceValue)
        {
            // The bottom number is inclusive, so one is added to get the count of devices from 0
            // through it, and that count must be a whole multiple of the unit.
            bool bret = true;
            //入力対象の値
            uint dwValue = GetDevAddrValue(szDevCode, szDevBtmNo) + 1;
            //入力単位対象の値
            uint dwValueUnit = GetInputUnit(szDevCode);

            // Example: unit 16 and bottom 20 give 21, which fails; it rounds up to 32, and the
            // returned bottom number is 31 after subtracting one again.
            if (dwValueUnit != 0 && (dwValue % dwValueUnit) != 0)
            {
                bret = false;
            }
            if (!bret)//不正のときデータ返す
            {
                szReviceUnit = dwValueUnit.ToString();
                if (dwValue <= dwValueUnit)//次の単位まで切り上げる
                {
                    dwValue += (dwValueUnit - dwValue);
                }
                else
                {
                    dwValue += (dwValueUnit - (dwValue % dwValueUnit));
                }
                //終了No値でのデータを返すので1を引いて返す
                szReviceValue = GetDevAddrString(szDevCode, dwValue-1);
            }

            return bret;
        }

        /// <summary>
        /// 伝送可能単位指定(送信点数確定時)
        /// 
        /// 伝送可能単位指定チェック(
        /// 送信点数値)
        /// </summary>
        /// <param name="szDevCode">デバイスコード</param>
        /// <param name="szDevPoint">送信点数(ただの数値表記)</param>
        /// <param name="szReviceUnit">入力種別単位</param>
        /// <param name="szReviceValue">修正アドレス</param>
        /// <returns></returns>
        public bool CheckInputUnit_Point(String szDevCode, String szDevPoint, ref String szReviceUnit, ref String szReviceValue)
        {
            // Unlike the two address checks, this reads a plain decimal count with no device base.
            bool bret = true;
            //入力対象の値
            uint dwValue = GetTransferPointValue(szDevPoint);
            //入力単位対象の値
            uint dwValueUnit = GetInputUnit(szDevCode);

            // Zero points is rejected even though 0 divides by any unit; it then rounds to the
            // unit, so 0 with unit 16 gives 16.
            if (dwValue == 0)
            {
                bret = false;
            }
            if (dwValueUnit != 0 && (dwValue % dwValueUnit) != 0)
            {
                bret = false;
            }
            if (!bret)//不正のときデータ返す
            {
                szReviceUnit = dwValueUnit.ToString();
                if (dwValue <= dwValueUnit)//次の単位まで切り上げる
                {
                    dwValue += (dwValueUnit - dwValue);
                }
                else
                {
                    //オーバーフローチェック
                    if (0xFFFFFFFF < (((UInt64)dwValue) + ((UInt64)(dwValueUnit - (dwValue % dwValueUnit)))))
                    {
                        // Rounding near the top of the range is checked in 64 bits and capped.
                        // Example: 4294967290 with unit 16 has remainder 10, and adding 6 would
                        // reach 4294967296, so the value becomes 4294967295.
                        dwValue = 0xFFFFFFFF;
                    }
                    else
                    {
                        dwValue += (dwValueUnit - (dwValue % dwValueUnit));
                    }
                }
                // The corrected count is written in decimal, since points are not device numbers.
                szReviceValue = dwValue.ToString();
            }

            return bret;
        }
        #endregion << CheckInputUnit >> ここまで
        #endregion
    }

    /// <summary> 
    /// ネットリンクリフレッシュ設定パーツで使用する値 
    /// </summary> 
    static class NetCompoDefine
    {
        /// <summary>
        /// ネットデバイスが未使用のときの値
        /// </summary>
        public const uint NotUsedDevice = 0xFFFF;
        /// <summary>
        /// 使用点数が未使用のときの値
        /// </summary>
        public const uint NoUsePoint = 0x00;

        /// <summary>
        /// リンクリフレッシュ対象デバイス文字列（半角アルファベット大文字)
        /// </summary>
        public static readonly string[] LinkDevList = new string[]
        {
			"RX",
			"RY",
            "RWr",
            "RWw",
            "LB",
            "LW"

        };
	}

	/// <summary>
	/// ネットリンクリフレッシュ設定パーツで使用する変換関数
	/// </summary>
	public class RefDataErrorConvert
	{
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public RefDataErrorConvert()
		{
		}

		/// <summary>
		/// 解析結果のエラーを、指摘すべき列に変換する。
		/// </summary>
		/// <param name="iErrCode"></param>
		/// <param name="dwSubErrInfo"></param>
		/// <param name="bAssignMethod"></param>
		/// <param name="isLSeriesCCLinkUnit">L05ユニットかどうか true:L05 false:LJ61BT11</param>
		/// <returns></returns>
		public static int	GetErrorCol(
			int iErrCode, uint dwSubErrInfo, bool bAssignMethod, bool	isLSeriesCCLinkUnit)
		{
			// Sub-errors not listed below point at the device column.
			int	iErrCol = (int)NETLINKREFLESH_COL_INDEX.INDEX_LINK_LIST;
			switch (dwSubErrInfo)
			{
				// Not-assigned errors point at the SBY info column.
				case (UInt32)NLRC_SUBERR_INFO.SUB_ERR_INFO_NOT_ASSIGNED:
					iErrCol = (int)NETLINKREFLESH_COL_INDEX.INDEX_TRANSFER_SBY_INFO;
					break;
				case (UInt32)NLRC_SUBERR_INFO.SUB_ERR_INFO_NON_HOLD:
				case (UInt32)NLRC_SUBERR_INFO.SUB_ERR_INFO_CLEAR:
					// Non-hold and clear errors depend on the unit. When isLSeriesCCLinkUnit is
					// true, they point at the point column for a batch assignment and the CPU
					// number column otherwise. For other units, they point at the CPU device
					// column.
					if(isLSeriesCCLinkUnit)
					{
						if(bAssignMethod)
						{	// 一括指定なら
							iErrCol = (int)NETLINKREFLESH_COL_INDEX.INDEX_TRANSMISSON_POINTS;
						}
						else
						{
							iErrCol = (int)NETLINKREFLESH_COL_INDEX.INDEX_CPU_NO;
						}
					}
					else
					{
						iErrCol = (int)NETLINKREFLESH_COL_INDEX.INDEX_CPU_DEVICE;
					}

					break;
				default:
					break;
			}

			return iErrCol;
		}
	}
}
