/*
 * Holds the window information for the auto-refresh setting grid and answers the grid's per-column
 * questions: a column's description text and input type, the pipe-separated choice lists for the
 * two combo columns, and conversions between device names, device codes, address strings and point
 * counts. Most lookups search m_stWndInfo.stDevInfo by device name or code, and the device's
 * wRadix decides whether addresses are written in decimal or as five-digit hex. The
 * CheckInputUnit_ methods test a start address, end address or point count against the device's
 * input unit and build a corrected suggestion. WndInfo must be assigned before Initialize, which
 * fills the per-direction device lists read by CpuDevComboSelection.
 */
using System.Collections.Generic;

using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パーツエディタ機能用クラス（自動リフレッシュ属性管理一覧用クラス）
    /// </summary>
    public class AutoRefreshAttribute
    {

        /// <summary>
        /// Window information for the grid; the lookups in this class read its stDevInfo or
        /// stAutoRefCombo lists, so it must be assigned through WndInfo before they are used.
        /// </summary>
        private ST_PARAM_WNDINFO_AUTOREFRESH m_stWndInfo;

        /// <summary>
        /// Transfer direction of the row being edited; it selects the description for the UnitDev
        /// column and is the key CpuDevComboSelection looks up in m_CpuDevSelection.
        /// </summary>
        protected bool m_bToNetWorkUnitTransFlg;
        // 転送方向ごとの転送デバイスの情報を保持するディクショナリ
        private Dictionary<bool, List<uint>> m_CpuDevSelection;

        /// <summary>
        /// 自動リフレッシュ属性管理一覧コンストラクタ
        /// </summary>
        public AutoRefreshAttribute()
        {
            // The dictionary starts empty; until Initialize runs, CpuDevComboSelection finds no
            // key and offers only the blank entry.
            m_CpuDevSelection = new Dictionary<bool, List<uint>>();
        }

        /// <summary>
        /// 自動リフレッシュ属性管理一覧情報パラメータを初期化
        /// </summary>
        public void Initialize()
        {
            // CPU⇔INテリジェント機能ユニットへ転送デバイスのデータ取得関数用辞書
            m_CpuDevSelection[AutoRefreshDataValue.AUTO_REF_SETTING_TRANS_CPU_TO_UNIT] = m_stWndInfo.stToNetWorkDev;
            // Initialize must run after WndInfo is assigned: these entries keep the two List<uint>
            // objects held by m_stWndInfo at the time of this call, so replacing WndInfo
            // afterwards leaves the combo reading the earlier lists until Initialize runs again.
            m_CpuDevSelection[AutoRefreshDataValue.AUTO_REF_SETTING_TRANS_UNIT_TO_CPU] = m_stWndInfo.stToCPUDev;
        }

        #region パブリックプロパティ
        /// <summary>
        /// 自動リフレッシュ属性管理一覧パラメータのSetter/Getter
        /// </summary>
        public ST_PARAM_WNDINFO_AUTOREFRESH WndInfo
        {
            get { return m_stWndInfo; }
            set { m_stWndInfo = value; }
        }

        /// <summary>
        /// NodeID取得用プロパティ
        /// </summary>
        public uint NodeID
        {
            get
            {
                return m_stWndInfo.dwNodeID;
            }
        }

        /// <summary>
        /// ユニットへの転送かどうかのフラグ用プロパティ
        /// </summary>
        public bool IsToNetWorkUnit
        {
            set
            {
                m_bToNetWorkUnitTransFlg = value;
            }
            get
            {
                return m_bToNetWorkUnitTransFlg;
            }
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 画面入力アイテム名を取得する
        /// </summary>
        /// <param name="iCol">プロパティのアイテムのグリッド列番号</param>
        /// <returns>プロパティアイテムの表示文字列定義</returns>
        public string GetDescription(int iCol)
        {
            // Columns not listed below, such as FlagClm, get an empty description.
            string szDescription = string.Empty;

            switch (iCol)
            {
                //「リフレッシュ先」列目：リフレッシュ対象のリスト
                case (int)AutoRefreshColControl.CpuDev:
                    szDescription = m_stWndInfo.szDescriptionAutoRefreshCombo;
                    break;
                //「デバイス／アドレス(ユニット側)」列目：連番指定するリフレッシュデバイスリスト
                case (int)AutoRefreshColControl.UnitDev:
                    // The UnitDev column describes a different device list for each transfer
                    // direction, chosen by the IsToNetWorkUnit flag.
                    if (m_bToNetWorkUnitTransFlg)
                    {
                        szDescription = m_stWndInfo.szDescriptionToNetWorkDeviceName;
                    }
                    else
                    {
                        szDescription = m_stWndInfo.szDescriptionToCPUDeviceName;
                    }
                    break;
                //「点数」列目：デバイスのデフォルト点数
                case (int)AutoRefreshColControl.Point:
                    szDescription = m_stWndInfo.szDescriptionDevicePoint;
                    break;
                //「先頭アドレス(CPU側)」列目：先頭アドレス
                case (int)AutoRefreshColControl.CpuTopNo:
                    szDescription = m_stWndInfo.szDescriptionStartNo;
                    break;
                //「終了アドレス(CPU側)」列目：終了アドレス
                case (int)AutoRefreshColControl.CpuBtmNo:
                    szDescription = m_stWndInfo.szDescriptionEndNo;
                    break;
            }

            return szDescription;
        }

        /// <summary>
        /// プロパティ値の入力タイプを取得する
        /// </summary>
        /// <param name="iCol">プロパティのアイテムのグリッド列番号</param>
        /// <returns>プロパティアイテムの値の入力タイプ</returns>
        public ushort GetInputType(int iCol)
        {
            // Any column not matched below, including an unknown index, is treated as a plain edit
            // field.
            ushort wInpuType = CommonParameterConstants.PARAM_INPUT_EDIT;

            switch (iCol)
            {
                case (int)AutoRefreshColControl.CpuDev:
                    wInpuType = CommonParameterConstants.PARAM_INPUT_COMBO_DLG;
                    break;
                case (int)AutoRefreshColControl.UnitDev:
                    wInpuType = CommonParameterConstants.PARAM_INPUT_COMBO;
                    break;
                case (int)AutoRefreshColControl.Point:
                case (int)AutoRefreshColControl.CpuTopNo:
                case (int)AutoRefreshColControl.CpuBtmNo:
                    wInpuType = CommonParameterConstants.PARAM_INPUT_EDIT;
                    break;
                case (int)AutoRefreshColControl.FlagClm:
                    wInpuType = CommonParameterConstants.PARAM_INPUT_CHUI;
                    break;
                default:
                    break;
            }

            return wInpuType;
        }

        /// <summary>
        /// 自動リフレッシュ機能のコンボボックスの選択リストを取得する
        /// </summary>
        /// <returns>選択リスト文字列</returns>
        public string AutoRefreshComboSelection()
        {
            string szSelection = string.Empty;

            // Builds one string of item names, each followed by '|', in list order; items "A" and
            // "B" give "A|B|", and an empty list gives an empty string.
            foreach (ST_PARAM_WNDINFO_COMBO stAutoRefCombo in m_stWndInfo.stAutoRefCombo)
            {
                szSelection += stAutoRefCombo.szItemName + "|";
            }

            return szSelection;
        }

        /// <summary>
        /// Itemのアイテム名を取得する
        /// </summary>
        /// <param name="iAutoRefSelIndex">Itemのインデックス値</param>
        /// <returns>Itemのアイテム名</returns>
        public string AutoRefreshComboItemName(int iAutoRefSelIndex)
        {
            string szItemName = string.Empty;

            foreach (ST_PARAM_WNDINFO_COMBO stAutoRefCombo in m_stWndInfo.stAutoRefCombo)
            {
                // The argument is compared with each item's dwItemID, not used as a list position;
                // when no item matches, the empty string is returned.
                if (stAutoRefCombo.dwItemID == iAutoRefSelIndex)
                {
                    szItemName = stAutoRefCombo.szItemName;
                    break;
                }
            }

            return szItemName;
        }

        /// <summary>
        /// デバイスのコンボボックスの選択リストを取得する
        /// </summary>
        /// <returns>デバイスコンボボックスの選択リスト文字列</returns>
        public string CpuDevComboSelection()
        {
            // The list starts with a single-space entry so the combo offers a blank choice;
            // IsDevComboEmpty treats that " " as no selection.
            string szSelection = " |";

            // The key is the current IsToNetWorkUnit value, matched against the two direction keys
            // filled by Initialize.
            if (m_CpuDevSelection.ContainsKey(IsToNetWorkUnit))
            {
                foreach (uint devcode in m_CpuDevSelection[IsToNetWorkUnit])
                {
                    // Each device code in the direction's list is turned into its display name
                    // through stDevInfo, so the combo shows names in the order of the code list.
                    ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO stDevInfo =
                            m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO info)
                            {
                                return devcode == info.dwDevCode;
                            }
                            );
                    szSelection += stDevInfo.szDevName + "|";
                }
            }

            return szSelection;
        }
        #endregion

        #region 内部データ取得用
        /// <summary>
        /// 入力単位を取得する
        /// </summary>
        /// <param name="szDevCode">デバイス名</param>
        /// <returns>入力単位</returns>
        public ushort GetInputUnit(string szDevCode)
        {
            // Takes the first stDevInfo entry whose name equals szDevCode and returns its
            // wInputUnit; the CheckInputUnit_ methods use this as the required multiple.
            return m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO info)
                                { return szDevCode == info.szDevName; }
                                ).wInputUnit;

        }

        /// <summary>
        /// 基数を取得する
        /// </summary>
        /// <param name="szEditString">編集文字列</param>
        /// <param name="iCol">入力アイテム番号</param>
        /// <returns>基数</returns>
        public ushort GetRadix(string[] szEditString, int iCol)
        {
            string szChkDevCode = string.Empty;

            switch (iCol)
            {
                case (int)AutoRefreshColControl.CpuTopNo:
                case (int)AutoRefreshColControl.CpuBtmNo:
                    // Only the start and end address columns have a device-dependent radix; the
                    // device name is read from the UnitDev cell of the same row.
                    szChkDevCode = szEditString[(int)AutoRefreshColControl.UnitDev];
                    break;
                default:
                    // Every other column is entered in decimal.
                    return CommonParameterConstants.AUTODEVICE_MANAGEMENT_DEC;
            }

            int iIndex = m_stWndInfo.stDevInfo.FindIndex(delegate(ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO info)
                                    { return szChkDevCode == info.szDevName; }
                                    );
            // A device name that is not in stDevInfo falls back to decimal.
            if (-1 != iIndex)
            {
                return m_stWndInfo.stDevInfo[iIndex].wRadix;
            }
            else
            {
                return CommonParameterConstants.AUTODEVICE_MANAGEMENT_DEC;
            }
        }

        /// <summary>
        /// デバイスのリストが空かを判定する
        /// </summary>
        /// <param name="szDev">デバイス名</param>
        /// <returns>空ならtrue</returns>
        public bool IsDevComboEmpty(string szDev)
        {
            // A single space counts as empty because it is the blank entry that
            // CpuDevComboSelection puts first.
            if (string.IsNullOrEmpty(szDev) || " " == szDev)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 自動リフレッシュ機能コンボボックスのIDを取得する
        /// </summary>
        /// <param name="szDev">デバイス名</param>
        /// <returns>コンボボックスのID</returns>
        public uint GetAutoRefreshComboID(string szDev)
        {
            // Reverse of AutoRefreshComboItemName: takes the first combo item whose name equals
            // szDev and returns its dwItemID.
            return m_stWndInfo.stAutoRefCombo.Find(delegate(ST_PARAM_WNDINFO_COMBO info)
                                { return szDev == info.szItemName; }
                                ).dwItemID;
        }

        /// <summary>
        /// デバイスをビットデバイスかを判定する
        /// </summary>
        /// <param name="dwDevCode">デバイスコード値</param>
        /// <returns>ビットデバイスの場合ture</returns>
        public bool IsBitDevice(uint dwDevCode)
        {
            ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO stDevInfo =
                    m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO info)
                                        { return dwDevCode == info.dwDevCode; }
                                        );
            // A device counts as a bit device when its wLot equals AUTODEVICE_MANAGEMENT_BIT; this
            // decides whether point counts are scaled by AUTOREFRESH_BIT_BITSIZE.
            return (CommonParameterConstants.AUTODEVICE_MANAGEMENT_BIT == stDevInfo.wLot);
        }

        /// <summary>
        /// デバイスをビットデバイスかを判定する
        /// </summary>
        /// <param name="szDevCode">デバイス名</param>
        /// <returns>ビットデバイスの場合ture</returns>
        public bool IsBitDevice(string szDevCode)
        {
            ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO stDevInfo =
                    m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO info)
                                        { return szDevCode == info.szDevName; }
                                        );
            // Same test as the code overload, with the device found by name.
            return (CommonParameterConstants.AUTODEVICE_MANAGEMENT_BIT == stDevInfo.wLot);
        }

        /// <summary>
        /// デバイス名を取得する
        /// </summary>
        /// <param name="dwDevCode">デバイスコード値</param>
        /// <returns>デバイス名</returns>
        public string GetDevCodeString(uint dwDevCode)
        {
            // Device code to name, using the first stDevInfo entry with that code; GetDevCodeValue
            // does the reverse lookup.
            return m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO info)
                                            { return dwDevCode == info.dwDevCode; }
                                            ).szDevName;
        }

        /// <summary>
        /// デバイスコードを取得する
        /// </summary>
        /// <param name="szDevCode">デバイス名</param>
        /// <returns>デバイスコード</returns>
        public uint GetDevCodeValue(string szDevCode)
        {
            return m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO info)
                                            { return szDevCode == info.szDevName; }
                                            ).dwDevCode;
        }

        /// <summary>
        /// デバイス番号の表示文字列を取得する
        /// </summary>
        /// <param name="dwDevCode">デバイスコード値</param>
        /// <param name="dwDevNo">デバイス番号</param>
        /// <returns>デバイス番号文字列</returns>
        public string GetDevAddrString(uint dwDevCode, uint dwDevNo)
        {
            ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO stDevInfo =
                    m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO info)
                                        { return dwDevCode == info.dwDevCode; }
                                        );
            string szDevNo = string.Empty;

            // Decimal-radix devices print the number as is; any other radix prints five uppercase
            // hex digits with leading zeros, so 255 becomes "000FF".
            if (CommonParameterConstants.AUTODEVICE_MANAGEMENT_DEC == stDevInfo.wRadix)
            {
                szDevNo = dwDevNo.ToString();
            }
            else
            {
                szDevNo = dwDevNo.ToString("X5");
            }
            return szDevNo;
        }

        /// <summary>
        /// デバイス番号の表示文字列を取得する
        /// </summary>
        /// <param name="szDevCode">デバイス名</param>
        /// <param name="dwDevNo">デバイス番号</param>
        /// <returns>デバイス番号文字列</returns>
        public string GetDevAddrString(string szDevCode, uint dwDevNo)
        {
            ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO stDevInfo =
                    m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO info)
                                        { return szDevCode == info.szDevName; }
                                        );
            string szDevNo = string.Empty;

            // Same formatting as the code overload, with the device found by name instead of code.
            if (CommonParameterConstants.AUTODEVICE_MANAGEMENT_DEC == stDevInfo.wRadix)
            {
                szDevNo = dwDevNo.ToString();
            }
            else
            {
                szDevNo = dwDevNo.ToString("X5");
            }
            return szDevNo;
        }

        /// <summary>
        /// デバイス番号の表示文字列を取得する
        /// </summary>
        /// <param name="szDevCode">デバイス名</param>
        /// <param name="szDevNo">デバイス番号文字列</param>
        /// <returns>デバイス番号文字列</returns>
        public string GetDevAddrString(string szDevCode, string szDevNo)
        {
            // A null or empty entry is passed back unchanged so that a cleared cell stays cleared.
            if (string.IsNullOrEmpty(szDevNo))
            {
                return szDevNo;
            }
            // Parsing and reformatting normalises what was typed: on a hex device "ff" comes back
            // as "000FF", and on a decimal device "007" comes back as "7".
            uint dwDevNo = GetDevAddrValue(szDevCode, szDevNo);
            return GetDevAddrString(szDevCode, dwDevNo);
        }

        /// <summary>
        /// デバイス番号の値を取得する
        /// </summary>
        /// <param name="szDevCode">デバイス名</param>
        /// <param name="szDevAddr">デバイス番号文字列</param>
        /// <returns>デバイス番号(UINT型配列要素)</returns>
        public uint GetDevAddrValue(string szDevCode, string szDevAddr)
        {
            ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO stDevInfo =
                    m_stWndInfo.stDevInfo.Find(delegate(ST_PARAM_AUTOREFRESH_WNDINFO_DEVINFO info)
                                        { return szDevCode == info.szDevName; }
                                        );
            // Stays 0 when parsing fails, because TryParse writes 0 to its out argument on
            // failure; text that is not a number therefore reads as address 0.
            uint dwDevNo = 0;
            if (CommonParameterConstants.AUTODEVICE_MANAGEMENT_DEC == stDevInfo.wRadix)
            {
                uint.TryParse(szDevAddr, out dwDevNo);
            }
            else
            {
                // HexNumber accepts hex digits only, without a "0x" prefix, so "1F" parses as 31.
                uint.TryParse(szDevAddr, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out dwDevNo);
            }
            return dwDevNo;
        }

        /// <summary>
        /// 点数の表示文字列を取得
        /// </summary>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="dwSendPoint">送信点数</param>
        /// <returns>点数表示文字列</returns>
        public string GetTransferPointString(uint dwDevCode, uint dwSendPoint)
        {
            // For a bit device the stored count is in units of AUTOREFRESH_BIT_BITSIZE bits and is
            // multiplied back up for display; GetTransferPointValue(string, string) divides it
            // again.
            if (IsBitDevice(dwDevCode))
            {
                return (dwSendPoint * CommonParameterConstants.AUTOREFRESH_BIT_BITSIZE).ToString();
            }
            return dwSendPoint.ToString();
        }

        /// <summary>
        /// 点数をushort値で取得
        /// </summary>
        /// <param name="szDevCode">デバイス名</param>
        /// <param name="szPoint">点数表示文字列</param>
        /// <returns>点数ushort値</returns>
        public ushort GetTransferPointValue(string szDevCode, string szPoint)
        {
            ushort wTransferPoint = 0;
            // The division runs only when parsing succeeds and the device is a bit device, and
            // integer division drops any remainder; text that is not a ushort in range gives 0.
            if (ushort.TryParse(szPoint, out wTransferPoint)
                && IsBitDevice(szDevCode))
            {
                wTransferPoint /= CommonParameterConstants.AUTOREFRESH_BIT_BITSIZE;
            }
            return wTransferPoint;
        }

        /// <summary>
        /// 点数をushort値で取得
        /// </summary>
        /// <param name="szPoint">点数表示文字列</param>
        /// <returns>点数ushort値</returns>
        public ushort GetTransferPointValue(string szPoint)
        {
            ushort wTransferPoint = 0;
            // Parses the count as entered, with no bit-device scaling; the input-unit check and
            // the end-address calculations use this overload. A parse failure or a value above
            // 65535 gives 0.
            ushort.TryParse(szPoint, out wTransferPoint);
            return wTransferPoint;
        }

        /// <summary>
        /// 入力アドレスが入力単位の指定から外れていないかをチェックします。
        /// 外れている場合は、補正推奨値も返します。
        /// </summary>
        /// <param name="szDevCode">デバイス名</param>
        /// <param name="szDevTopNo">調査対象のデバイス番号（先頭）</param>
        /// <param name="szReviceUnit">補正推奨入力単位</param>
        /// <param name="szReviceValue">補正推奨値</param>
        /// <returns>true;入力単位で問題なし、false:入力単位エラーあり</returns>
        public bool CheckInputUnit_TopNo(string szDevCode, string szDevTopNo, ref string szReviceUnit, ref string szReviceValue)
        {
            // The start address must be a multiple of the device's input unit.
            bool bRet = true;

            // A device whose input unit is 0 has no multiple to check against, so it passes.
            uint dwDevTopNo = GetDevAddrValue(szDevCode, szDevTopNo);
            uint dwInputUnit = GetInputUnit(szDevCode);
            //入力単位の倍数かをチェック
            if (dwInputUnit != 0 && dwDevTopNo % dwInputUnit != 0)
            {
                bRet = false;
            }
            if (!bRet)
            {
                // The ref outputs are written only on failure; on success the caller's strings are
                // left as they were.
                szReviceUnit = dwInputUnit.ToString();
                //補正値を作成
                if (dwDevTopNo <= dwInputUnit)
                {
                    // Example with input unit 16: a start of 20 leaves remainder 4, so the
                    // suggestion is 20 + 12 = 32, and a start of 5 is raised to 16. Either way the
                    // suggestion is the next multiple above the entered value.
                    dwDevTopNo += (dwInputUnit - dwDevTopNo);
                }
                else
                {
                    dwDevTopNo += (dwInputUnit - dwDevTopNo % dwInputUnit);
                }
                // The suggestion is formatted with the device's radix, so on a hex device 32 is
                // shown as "00020".
                szReviceValue = GetDevAddrString(szDevCode, dwDevTopNo);
            }

            return bRet;
        }

        /// <summary>
        /// 入力アドレスが入力単位の指定から外れていないかをチェックします。
        /// </summary>
        /// <param name="szDevCode">デバイス名</param>
        /// <param name="szDevBtmNo">調査対象のデバイス番号（終了）</param>
        /// <param name="szReviceUnit">補正推奨入力単位</param>
        /// <param name="szReviceValue">補正推奨値</param>
        /// <returns>true;入力単位で問題なし、false:入力単位エラーあり</returns>
        public bool CheckInputUnit_BtmNo(string szDevCode, string szDevBtmNo, ref string szReviceUnit, ref string szReviceValue)
        {
            bool bRet = true;

            // The end address is inclusive, so end + 1 is tested: with input unit 16, an end of 31
            // passes because 32 is a multiple, while an end of 40 fails.
            uint dwDevBtmNo = GetDevAddrValue(szDevCode, szDevBtmNo) + 1;
            uint dwInputUnit = GetInputUnit(szDevCode);
            //入力単位の倍数かをチェック
            if (dwInputUnit != 0 && dwDevBtmNo % dwInputUnit != 0)
            {
                bRet = false;
            }
            if (!bRet)
            {
                szReviceUnit = dwInputUnit.ToString();
                //補正値を作成
                if (dwDevBtmNo <= dwInputUnit)
                {
                    dwDevBtmNo += (dwInputUnit - dwDevBtmNo);
                }
                else
                {
                    dwDevBtmNo += (dwInputUnit - dwDevBtmNo % dwInputUnit);
                }
                // The rounded-up value is turned back into an inclusive end by subtracting 1: for
                // an end of 40, 41 is raised to 48 and 47 is suggested.
                szReviceValue = GetDevAddrString(szDevCode, dwDevBtmNo - 1);
            }

            return bRet;
        }

        /// <summary>
        /// 入力点が入力単位の指定から外れていないかをチェックします。
        /// 外れている場合は、補正推奨値も返します。
        /// </summary>
        /// <param name="szDevCode">デバイス名</param>
        /// <param name="szDevPoint">調査対象のデバイス点数</param>
        /// <param name="szReviceUnit">補正推奨入力単位</param>
        /// <param name="szReviceValue">補正推奨値</param>
        /// <returns>true;入力単位で問題なし、false:入力単位エラーあり</returns>
        public bool CheckInputUnit_Point(string szDevCode, string szDevPoint, ref string szReviceUnit, ref string szReviceValue)
        {
            bool bRet = true;

            // The count is read as typed, without the bit-device division done by
            // GetTransferPointValue(string, string).
            ushort wDevPoint = GetTransferPointValue(szDevPoint);
            ushort wInputUnit = GetInputUnit(szDevCode);

            // A count of zero is rejected even though it is a multiple of the input unit.
            if (wDevPoint == 0)
            {
                bRet = false;
            }

            if (wInputUnit != 0 && wDevPoint % wInputUnit != 0)
            {
                bRet = false;
            }

            if (!bRet)
            {
                szReviceUnit = wInputUnit.ToString();
                //補正値を作成
                if (wDevPoint <= wInputUnit)
                {
                    // A count at or below the unit is raised to the unit itself; with unit 16,
                    // both 0 and 10 become 16.
                    wDevPoint += (ushort)(wInputUnit - wDevPoint);
                }
                else if ((wDevPoint + (wInputUnit - wDevPoint % wInputUnit)) > ushort.MaxValue)
                {
                    // The sum in the test above is computed in int, so it can exceed 65535 without
                    // wrapping: with unit 16, a count of 65530 would round up to 65536, so 65535
                    // is suggested instead.
                    wDevPoint = ushort.MaxValue;
                }
                else
                {
                    wDevPoint += (ushort)(wInputUnit - wDevPoint % wInputUnit);
                }
                szReviceValue = wDevPoint.ToString();
            }
            return bRet;
        }
        #endregion


        #region プライベートメソッド

        /// <summary>
        /// INテリジェント機能ユニットとCPUのデータ転送サイズを表示サイズに合わせた点数の表示文字列に変換する
        /// </summary>
        /// <param name="szDevName">デバイス名</param>
        /// <param name="wData">データ転送サイズ</param>
        /// <returns>点数文字列で変換された</returns>
        public string ConvertDatasizeToPointString(string szDevName, ushort wData)
        {
            string szPoint = string.Empty;
            ushort wPoint = 0;
            if (IsBitDevice(szDevName))
            {
                // wData is treated as a byte count: multiplying by 8 gives bits, which are then
                // rounded up to the next multiple of AUTOREFRESH_BIT_BITSIZE.
                wPoint = (ushort)(wData * 8);
                // A bit count that is already aligned is left as it is.
                if (wPoint % CommonParameterConstants.AUTOREFRESH_BIT_BITSIZE != 0)
                {
                    if (wPoint <= CommonParameterConstants.AUTOREFRESH_BIT_BITSIZE)
                    {
                        wPoint += (ushort)(CommonParameterConstants.AUTOREFRESH_BIT_BITSIZE - wPoint);
                    }
                    else
                    {
                        wPoint += (ushort)(CommonParameterConstants.AUTOREFRESH_BIT_BITSIZE - wPoint % CommonParameterConstants.AUTOREFRESH_BIT_BITSIZE);
                    }
                }
                szPoint = wPoint.ToString();
            }
            else
            {
                // Word devices: the byte size is divided by AUTOREFRESH_BIT_WORDTOBYTE, and any
                // remainder rounds the count up by one.
                if ((wData % CommonParameterConstants.AUTOREFRESH_BIT_WORDTOBYTE) == 0)
                {
                    wPoint = (ushort)(wData / CommonParameterConstants.AUTOREFRESH_BIT_WORDTOBYTE);
                }
                else
                {
                    wPoint = (ushort)(wData / CommonParameterConstants.AUTOREFRESH_BIT_WORDTOBYTE + 1);
                }
                szPoint = wPoint.ToString();
            }
            return szPoint;
        }
        #endregion

    }
}
