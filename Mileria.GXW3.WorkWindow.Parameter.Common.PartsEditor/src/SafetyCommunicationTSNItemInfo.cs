/*
 * Holds and edits one row of the safety-communication settings grid, overriding the per-column
 * hooks of SafetyCommunicationItemInfo. The grid asks the row, by column index, for its input
 * kind, combo choices, radix, maximum text length, read-only state and display texts. It pushes
 * edited text back through the Set… methods, which validate it, store it in the inherited m_…
 * fields and raise Modified. Start device, end IO number and point count are kept consistent by
 * passing every accepted change through DeviceSettingChanged, with upper limits tied to the S data
 * size from GetSDataSize. Destination devices are stored as three codes and looked up through a
 * dictionary keyed by a packed 64-bit value from CalcDictionaryKey. Whole rows are filled from a
 * selection-window pick, an import or manual entry by the Create…/Update… methods.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全通信設定(CC-IE TSN)の1行分の管理クラス
    /// </summary>
    public partial class SafetyCommunicationTSNItemInfo : SafetyCommunicationItemInfo
    {
        #region インスタンス変数

        // CC-IE TSN情報
        protected ST_CCIE_NEXUS_MSF_PARAM m_CCIENPram;

        // CPU No.コンボ項目
        public List<ST_PARAM_WNDINFO_COMBO> m_stCpuNoCombo;

        // CPU No.コンボ項目用のディクショナリ
        protected Dictionary<ushort, string> m_CPUNoDictionary;

        // 通信先機器コンボ項目用のディクショナリ
        protected Dictionary<ulong, string> m_TSNCommunicationDestinationDictionary;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wndIfo">集中選択ウィンドウ情報</param>
        /// <param name="deviceRangeList">デバイス範囲</param>
        /// <param name="CCIENPram">CC-IE TSN情報</param>
        /// <param name="CCIEFPram">CC-IE Field情報</param>
        public SafetyCommunicationTSNItemInfo(ST_PARAM_WNDINFO_SAFETYCOMMUNICATION wndIfo,
            Dictionary<uint, Tuple<uint, uint>> deviceRangeList, ST_CCIE_NEXUS_MSF_PARAM CCIENPram, ST_CCIEF_MSF_PARAM CCIEFPram)
            : base(wndIfo, deviceRangeList, CCIEFPram, false, new List<St_Msf_Servicemgr_Cclinkief_Safetyinfo>())
        {
            // The base constructor receives the shared Field parameter block, false and an empty
            // safety-info list. This body then keeps the network parameter block passed in as
            // CCIENPram.
            m_CCIENPram = CCIENPram;
            // m_UnitStationType is set only after the base constructor has run, from
            // dwStationKind. It drives every NC/NEXUS branch in the combo, read-only and display
            // methods below.
            m_UnitStationType = m_CCIENPram.dwStationKind;

            // CPU No.リストクリア
            this.ClearCPUNoCombo();

            // CPU No.リスト設定
            this.SetCPUNoCombo();

            // This runs after ClearCPUNoCombo has created the list and SetCPUNoCombo has filled
            // it; SetCPUNoCombo only adds, so that order is required. It builds the key-to-text
            // map used by GetCPUNo and SetCPUNo. The constructor then resets the window's
            // destination combo and sets the SAFETY_CPU and NOTHING texts of the inherited
            // station-type dictionary, the latter as a single space.
            CreateCPUNoList();

            // 通信先機器コンボ項目リスト生成(接続機器を含む)
            m_stWndInfo.ResetTSNCommunicationDestinationComboBox();

            // 集中選択ウィンドウ情報の接続機器を追加
            m_StationTypeDictionary[(ushort)StationType.SAFETY_CPU] = StringResource.Instance.GetString(GXW3StringID.STRID_WRITE_DATA_FOR_RELEASE_541_02);
            
            // それ以外
            m_StationTypeDictionary[(ushort)StationType.NOTHING] = " ";

        }

        #endregion

        #region 発生イベントの統合管理

        /// <summary>
        /// 1行分の値をクリア
        /// </summary>
        public override void Clear()
        {
            // After the base reset, the protocol version is set to the network default and the S
            // data size to 0xFFFF. GetSDataSize returns this stored size for a SAFETY_CPU row, so
            // such a row's point limits are computed from 0xFFFF until a selection copies a real
            // size in.
            base.Clear();
            m_ucSafetyProtocolVersion = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYPROTOCOLVERSION_TSN_CCIEF;
            m_wSDataSize = 0xFFFF;
        }

        #endregion

        #region 発生イベントの統合管理

        /// <summary>
        /// コンボボックスに設定可能なデータをクリアする。
        /// </summary>
        public void ClearCPUNoCombo()
        {
            // This replaces the list with a new empty one rather than clearing it in place, so
            // SetCPUNoCombo must follow to refill it. Calling SetCPUNoCombo twice without this
            // first would list each CPU number twice.
            m_stCpuNoCombo = new List<ST_PARAM_WNDINFO_COMBO>();
        }


        /// <summary>
        /// CPU No.コンボリストに格納するデータを設定する
        /// </summary>
        public void SetCPUNoCombo()
        {
            // The three choices carry item IDs 0, 1 and 2, which are not the stored values.
            // SetCPUNo maps the chosen text through m_CPUNoDictionary instead, where text "2" is
            // key 2, "3" is key 3 and "4" is key 4.
            m_stCpuNoCombo.Add(CreateCombo("2", 0));
            m_stCpuNoCombo.Add(CreateCombo("3", 1));
            m_stCpuNoCombo.Add(CreateCombo("4", 2));
        }

        /// <summary>
        /// コンボ作成
        /// </summary>
        /// <param name="src">項目名</param>
        /// <param name="num">項目ID</param>
        /// <returns>コンボ項目</returns>
        private ST_PARAM_WNDINFO_COMBO CreateCombo(string src, uint num)
        {
            // Only the display text and the ID of the combo item are filled in here.
            return new ST_PARAM_WNDINFO_COMBO
            {
                szItemName = src,
                dwItemID = num,
            };
        }


        /// <summary>
        /// CPU No.リスト作成
        /// </summary>
        private void CreateCPUNoList()
        {


            // Maps stored CPU numbers to display text, with key 0 shown as a single space; that is
            // what a row shows after IsReadOnlyCPUNo sets m_wCPUNo to 0. GetCPUNo indexes this
            // dictionary directly, so m_wCPUNo must be 2, 3, 4 or 0, or the lookup throws
            // KeyNotFoundException.
            m_CPUNoDictionary = new Dictionary<ushort, string>
            {
                {2, "2"},
                {3, "3"},
                {4, "4"},
                {0, " "},
            };

        }

        /// <summary>
        /// 入力方法を取得
        /// </summary>
        /// <param name="col">項目位置</param>
        /// <returns>入力方法</returns>
        public override ushort GetInputType(int col)
        {
            // 戻り値用
            ushort usInputType;

            // Sorts columns 0 to 22 into input kinds. Columns 0, 12 and 21 take no input; six
            // columns (1, 7, 8, 9, 13, 17) use a drop-down; 5 and 6 take free text; eleven numeric
            // columns use an edit box.
            switch (col)
            {
                case 0: // NO.
                case 12: // →
                case 21: // →
                    {
                        usInputType = ParameterConstant.INPUTTYPE_NOINPUT;
                    }
                    break;
                case 1: // 通信先ユニット
                case 7: // 通信先機器
                case 8: // CPU No.
                case 9: // 機器種別
                case 13: // 受信ユニットデバイス
                case 17: // 送信ユニットデバイス
                    {
                        usInputType = ParameterConstant.INPUTTYPE_COMBO;
                    }
                    break;

                // The IP-address column returns the raw input-type value 5, the only column here
                // not given a named INPUTTYPE constant.
                case 4: // IPアドレス
                    {
                        usInputType = 5;
                    }
                    break;

                case 5: // 局タイプ
                case 6: // ユニット名称
                    {
                        usInputType = ParameterConstant.INPUTTYPE_CHAR;
                    }
                    break;

                case 2: // NETWORK No.
                case 3: // STATION No.
                case 10: // STATION単位通信周期時間
                case 11: // 安全リフレッシュ監視時間
                case 14: // 受信点数
                case 15: // 受信ユニット IO No.
                case 16: // 受信END IO No.
                case 18: // 送信点数
                case 19: // 送信ユニット IO No.
                case 20: // 送信END IO No.
                case 22: // 安全コード
                    {
                        usInputType = ParameterConstant.INPUTTYPE_EDIT;
                    }
                    break;

                // Any column outside 0 to 22 takes no input, in line with IsReadOnlyCol, which
                // makes unknown columns read-only.
                default:
                    {
                        usInputType = ParameterConstant.INPUTTYPE_NOINPUT;
                    }
                    break;
            } // end of switch

            // 入力方法返却
            return usInputType;

        }

        /// <summary>
        /// 指定した項目のコンボボックスに設定可能なデータを取得する。
        /// </summary>
        /// <param name="col">カラム位置</param>
        /// <returns>取得文字列</returns>
        public override string GetComboSelection(int col)
        {
            // Builds one string of choices, each ended by '|'. Columns 1, 7, 13 and 17 begin with
            // a " |" entry for a blank selection, while CPU No. and device kind do not. Column 8,
            // for example, always yields "2|3|4|" from m_stCpuNoCombo.
            string szDispString = "";

            switch (col)
            {
                case 1: //通信先ユニット
                    // The blank first entry matches the single-space text that
                    // CreateCommunicationTargetList pairs with NOTHING, so choosing it maps back
                    // to that key in SetCommunicationTarget.
                    szDispString += " |";
                    // CC-IE NX/TSN時
                    if ((uint)StationType.NC == m_UnitStationType || (uint)StationType.NEXUS == m_UnitStationType)
                    {
                        // Target names are offered only when the unit's station kind is NC or
                        // NEXUS. For any other kind, column 1 offers just the blank entry.
                        foreach (ST_PARAM_WNDINFO_COMBO stCommunicationTargetCombo in m_stWndInfo.stCommunicationTarget)
                        {
                            szDispString += stCommunicationTargetCombo.szItemName + "|";
                        }
                    }
                    break;
                case 7: // 通信先機器
                    szDispString += " |";
                    // Destination names come from the window information that the constructor
                    // reset, not from m_TSNCommunicationDestinationDictionary.
                    // SetCommunicationDestination maps the chosen text back through that
                    // dictionary, so a name must appear in both for the choice to turn into its
                    // codes.
                    foreach (ST_PARAM_WNDINFO_COMBO stCommunicationDestinationCombo in m_stWndInfo.stCommunicationDestination)
                    {
                        szDispString += stCommunicationDestinationCombo.szItemName + "|";
                    }
                    break;
                case 8: // CPU No.
                    // CPU numbers come from m_stCpuNoCombo, which the constructor filled, so this
                    // list is fixed for the life of the row.
                    foreach (ST_PARAM_WNDINFO_COMBO stCPUNoCombo in m_stCpuNoCombo)
                    {
                        szDispString += stCPUNoCombo.szItemName + "|";
                    }
                    break;
                case 9: // 機器種別
                    foreach (ST_PARAM_WNDINFO_COMBO stOpenTypeCombo in m_stWndInfo.stOpenType)
                    {
                        szDispString += stOpenTypeCombo.szItemName + "|";
                    }
                    break;
                case 13: // 受信ユニットデバイス
                    szDispString += " |";
                    foreach (ST_PARAM_WNDINFO_COMBO stRecieveDevCombo in m_stWndInfo.stRecieveDev)
                    {
                        szDispString += stRecieveDevCombo.szItemName + "|";
                    }
                    break;
                case 17: // 送信ユニットデバイス
                    szDispString += " |";
                    foreach (ST_PARAM_WNDINFO_COMBO stSendDevCombo in m_stWndInfo.stSendDev)
                    {
                        szDispString += stSendDevCombo.szItemName + "|";
                    }
                    break;
                // Columns that are not drop-downs return an empty string.
                default:
                    szDispString = "";
                    break;
            } // end of switch

            return szDispString;
        }

        /// <summary>
        /// 項目編集可否取得
        /// </summary>
        /// <param name="col">項目位置</param>
        /// <param name="inputPoint">点数入力設定</param>
        /// <returns>編集不可の場合true</returns>
        public override bool IsReadOnlyCol(int col, bool inputPoint)
        {
            // Defaults to editable, but every column not named in the switch ends up read-only
            // through the default branch. Columns 3, 5, 6, 12 and 21 are always fixed and column 1
            // is always editable. The rest defer to IsReadOnly… helpers, and one of them changes
            // the row: checking column 8 can clear the CPU number.
            bool bIsReadOnly = false;

            switch (col)
            {
                case 1: // 通信先ユニット
                    {
                        bIsReadOnly = false;
                    }
                    break;
                case 2: // NETWORK No.
                    {
                        // The network number, the two time columns and the receive/send device
                        // columns use inherited rules. The point and end-IO helpers also receive
                        // inputPoint.
                        bIsReadOnly = this.IsReadOnlyNetworkNo();
                    }
                    break;
                case 3: // STATION No
                    {
                        bIsReadOnly = true;
                    }
                    break;
                case 5: // 局タイプ
                    {
                        bIsReadOnly = true;
                    }
                    break;
                case 6: // ユニット名称
                    {
                        bIsReadOnly = true;
                    }
                    break;
                case 4: // IPアドレス
                    {
                        bIsReadOnly = this.IsReadOnlyIPAddress();
                    }
                    break;
                case 7: // 通信先
                    {
                        bIsReadOnly = this.IsReadOnlyCommunicationDestination();
                    }
                    break;
                case 8: // CPU No.
                    {
                        // Side effect: whenever IsReadOnlyCPUNo answers true, it has already set
                        // m_wCPUNo to 0.
                        bIsReadOnly = this.IsReadOnlyCPUNo();
                    }
                    break;
                case 9: // 機器種別
                    {
                        bIsReadOnly = this.IsReadOnlyOpenType();
                    }
                    break;
                case 10: // 局タイプ単位通信周期時間
                    {
                        bIsReadOnly = this.IsReadOnlyTransmissionIntervalMonitoringTime();
                    }
                    break;
                case 11: // 安全グループデータのリフレッシュ通信周期時間
                    {
                        bIsReadOnly = this.IsReadOnlySafetyRefreshMonitoringTime();
                    }
                    break;
                case 12: // →
                    {
                        bIsReadOnly = true;
                    }
                    break;
                case 13: // 受信デバイス
                    {
                        bIsReadOnly = this.IsReadOnlyReceiveUnitDevice();
                    }
                    break;
                case 14: // 受信IO No.or受信点数
                    {
                        bIsReadOnly = this.IsReadOnlyReceivePoint(inputPoint);
                    }
                    break;
                case 15: // 受信ユニットデバイス
                    {
                        bIsReadOnly = this.IsReadOnlyReceiveReceiveUnitIO();
                    }
                    break;
                case 16: // 受信END IO or 安全通信データとして使用する受信デバイスの領域の点数
                    {
                        bIsReadOnly = this.IsReadOnlyReceiveReceiveEndIO(inputPoint);
                    }
                    break;
                case 17: // 送信デバイス
                    {
                        bIsReadOnly = this.IsReadOnlySendUnitDevice();
                    }
                    break;
                case 18: // 送信IO No.or送信点数
                    {
                        bIsReadOnly = this.IsReadOnlySendPoint(inputPoint);
                    }
                    break;
                case 19: // 送信ユニット
                    {
                        bIsReadOnly = this.IsReadOnlySendSendUnitIO();
                    }
                    break;
                case 20: // 送信END IO No.
                    {
                        bIsReadOnly = this.IsReadOnlySendSendEndIO(inputPoint);
                    }
                    break;
                case 21: // →
                    {
                        bIsReadOnly = true;
                    }
                    break;
                case 22: // 安全コード
                    {
                        bIsReadOnly = this.IsReadOnlySafetyCode();
                    }
                    break;
                default:
                    {
                        // Column 0 and anything beyond 22 fall through to read-only.
                        bIsReadOnly = true;
                    }
                    break;
            } // end of switch

            return bIsReadOnly;
        }
        /// <summary>
        /// IPアドレスの項目編集可否取得
        /// </summary>
        /// <returns>入力方法</returns>
        public bool IsReadOnlyIPAddress()
        {
            // CC-IE TSNからCC-IE NXユニット
            if (1 == m_wCommunicationTarget && (uint)StationType.NEXUS == m_UnitStationType)
            {
                // The address is editable only while a target is in use (m_wCommunicationTarget is
                // 1) on a NEXUS unit. For an NC unit or with no target it stays read-only and is
                // filled by CreateSelectedData, the import methods or CreateManualInputData.
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// 通信先の項目編集可否取得
        /// </summary>
        /// <returns>入力方法</returns>
        public override bool IsReadOnlyCommunicationDestination()
        {
            // 通信先ユニットが「指定しない(自局)」
            if (0 == m_wCommunicationTarget)
            {
                // The three checks run in order, and any one of them makes the column read-only:
                // no target (0), a SAFETY_CPU station type, or a MASTER device kind.
                // GetCommunicationDestination relies on this answer to decide whether an unknown
                // code triple may be overwritten.
                return true;
            }
            // 局タイプが「安全CPU」の場合
            else if ((ushort)StationType.SAFETY_CPU == m_wStationType)
            {
                return true;
            }
            // 機器種別が「マスター局」の場合
            else if ((ushort)DestinationStationType.MASTER == m_wOpenType)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// CPU No.の項目編集可否取得
        /// </summary>
        /// <returns>入力方法</returns>
        public bool IsReadOnlyCPUNo()
        {
            // CC-IE TSNユニットで通信先ユニットを指定している場合
            if ((uint)StationType.NC == m_UnitStationType && 0 != m_wCommunicationTarget)
            {
                // Only an NC unit with a target in use can edit the CPU number, and only when
                // vendor code, unit-name code and technical version exactly match one of these two
                // triples. They are the same triples that CreateCommunicationDestinationList
                // registers for two of its entries. For example vendor 4, name code 5, version 1
                // is editable, while vendor 0 with the same codes is not.
                List<Tuple<ushort, uint, ushort>> fixedlist = new List<Tuple<ushort, uint, ushort>>();
                fixedlist.Add(new Tuple<ushort, uint, ushort>(4, 5, 1));
                fixedlist.Add(new Tuple<ushort, uint, ushort>(3, 19552, 1));
                foreach (var list in fixedlist)
                {
                    if (list.Item1 == m_wVendorCode && list.Item2 == m_dwVendorUnitNameCode && list.Item3 == m_wUnitTechnicalVersion)
                    {
                        // 固定リストのとき
                        return false;
                    }
                }
            }

            // 固定リストの外であればクリアして非活性
            m_wCPUNo = 0;
            // Every path that reaches here first resets m_wCPUNo to 0, the key shown as a blank. A
            // row whose destination stops matching loses its CPU number as soon as its read-only
            // state is queried.
            return true;
        }
        /// <summary>
        /// 機器種別の項目編集可否取得
        /// </summary>
        /// <returns>入力方法</returns>
        public override bool IsReadOnlyOpenType()
        {
            // CC-IE NXユニット
            if ((uint)StationType.NEXUS == m_UnitStationType)
            {
                // Device kind is read-only for NEXUS and NC units alike, and editable only for a
                // unit of any other station kind.
                return true;
            }
            // CC-IE TSNユニット
            else if ((uint)StationType.NC == m_UnitStationType)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 安全コードの項目編集可否取得
        /// </summary>
        /// <returns>入力方法</returns>
        public bool IsReadOnlySafetyCode()
        {
            // 局タイプが「リモート局」以外で、CC-IE TSNユニットから通信先ユニットを指定している場合
            if ((ushort)StationType.NC_EIP_SLAVE != m_wStationType && (uint)StationType.NC == m_UnitStationType && 0 != m_wCommunicationTarget)
            {
                // The code is editable only for an NC unit with a target in use whose station type
                // is not NC_EIP_SLAVE. GetSafetyCode shows text only for SAFETY_CPU rows, so for
                // other editable station types the cell accepts input but displays blank.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 基数を取得
        /// </summary>
        /// <param name="col">項目位置</param>
        /// <returns>基数</returns>
        public override string GetRadix(int col)
        {
            // Start and end IO columns use their own device's radix: receive for 15 and 16, send
            // for 19 and 20. An end number is therefore shown and parsed in its start device's
            // radix. The safety code is fixed to "X"; any other column asks GetDevRadix about a
            // freshly constructed default ST_PARAM_EDEVICE.
            ST_PARAM_EDEVICE stRadixDevice = new ST_PARAM_EDEVICE();

            switch (col)
            {
                case 15: // 受信ユニット IO No.
                case 16: // 受信END IO No.
                    {
                        stRadixDevice = m_stReceiveUnitDevice;
                    }
                    break;
                case 19: // 送信ユニット IO No.
                case 20: // 送信END IO No.
                    {
                        stRadixDevice = m_stSendUnitDevice;
                    }
                    break;

                case 22:    // 安全コード
                    return "X";

                default:

                    break;
            } // end of switch

            // Columns 15, 16, 19 and 20 reach here with their device; the safety code has already
            // returned.
            return m_DevInfo.GetDevRadix(stRadixDevice);
        }

        /// <summary>
        /// 表示文字列最大サイズを取得
        /// </summary>
        /// <param name="col">項目位置</param>
        /// <returns>表示文字列最大サイズ</returns>
        public override uint GetMaxLength(int col)
        {
            // 戻り値用
            uint dwMaxStringCount = 0;

            // Gives 6 characters for the four IO-number columns, 8 for the safety code and 0 for
            // every other column. The Get…IONo methods and GetSafetyCode also use these numbers as
            // the zero-pad width of hexadecimal output when the DISP_COL constant they pass names
            // one of these columns. For example, 0x1F0 then shows as 0001F0 in a 6-wide IO column.
            switch (col)
            {
                case 15: // 受信ユニット IO No.
                case 16: // 受信END IO
                case 19: // 送信ユニット IO No.
                case 20: // 送信END IO
                    {
                        dwMaxStringCount = 6;
                    }
                    break;
                case 22: // 安全コード
                    // Eight hexadecimal digits cover the whole uint range, up to FFFFFFFF, that
                    // SetSafetyCode accepts.
                    dwMaxStringCount = 8;
                    break;

                default:

                    break;
            } // end of switch

            // 表示文字列最大サイズ返却
            return dwMaxStringCount;
        }

        /// <summary>
        /// 項目文字列を取得
        /// </summary>
        /// <param name="itemText">項目文字列返却用</param>
        public override void GetFieldTextData(ref List<string> itemText)
        {

            // 表示文字列用
            string szDispStr = "";

            // NO.(表示開始行からの連番)
            int displayRowNum = DispRow - 3 + 1;
            // Row numbers count from the display start: a DispRow of 3 shows as 1 and a DispRow of
            // 4 as 2. Texts are added in column order. A NEXUS unit skips the CPU No. and
            // safety-code texts, so its list has two fewer entries and every text after the CPU
            // column sits one position earlier.
            itemText.Add(displayRowNum.ToString());

            // 通信先ユニット取得
            GetCommunicationTarget(ref szDispStr);
            // szDispStr is one buffer reused for every column and passed by ref to each getter
            // before its text is added.
            itemText.Add(szDispStr);

            // NETWORK No.取得
            GetNetworkNo(ref szDispStr);
            itemText.Add(szDispStr);

            // STATION No.取得
            GetStationNo(ref szDispStr);
            itemText.Add(szDispStr);

            // IPアドレス取得
            GetIPAddress(ref szDispStr);
            itemText.Add(szDispStr);

            // 局タイプ取得
            GetStationType(ref szDispStr);
            itemText.Add(szDispStr);

            // ユニット名称取得
            GetUnitName(ref szDispStr);
            itemText.Add(szDispStr);

            // 通信先機器取得
            GetCommunicationDestination(ref szDispStr);
            // While producing this text, GetCommunicationDestination may reset the row's three
            // destination codes to the unidentified values.
            itemText.Add(szDispStr);

            // CC-IE NXユニット以外の場合
            if ((uint)StationType.NEXUS != m_UnitStationType)
            {
                // CPU No.取得
                GetCPUNo(ref szDispStr);
                itemText.Add(szDispStr);
            }

            // 機器種別取得
            GetOpenType(ref szDispStr);
            itemText.Add(szDispStr);

            // STATION単位通信周期時間取得
            GetTransmissionIntervalMonitoringTime(ref szDispStr);
            itemText.Add(szDispStr);

            // 安全グループデータのリフレッシュ通信周期時間取得
            GetSafetyRefreshMonitoringTime(ref szDispStr);
            itemText.Add(szDispStr);

            // ->
            szDispStr = StringResource.Instance.GetString(GXW3StringID.STRID_WRITE_DATA_FOR_RELEASE_541_01);
            // The two arrow cells are a resource text followed by "->" here, and "->" followed by
            // the same text after the send columns; IsReadOnlyCol keeps both read-only.
            szDispStr += "->";
            itemText.Add(szDispStr);

            // 受信ユニットデバイス取得
            GetReceiveUnitDevice(ref szDispStr);
            itemText.Add(szDispStr);

            // 受信IO No.or受信点数取得
            GetReceivePoint(ref szDispStr);
            itemText.Add(szDispStr);

            // 受信ユニットIO取得
            GetReceiveUnitIONo(ref szDispStr);
            itemText.Add(szDispStr);

            // 受信END IO取得
            GetReceiveEndIONo(ref szDispStr);
            itemText.Add(szDispStr);

            // 送信ユニットデバイス
            GetSendUnitDevice(ref szDispStr);
            itemText.Add(szDispStr);

            // 送信IO No.or送信点数取得
            GetSendPoint(ref szDispStr);
            itemText.Add(szDispStr);

            // 送信ユニットIO取得
            GetSendUnitIONo(ref szDispStr);
            itemText.Add(szDispStr);

            // 送信END IO
            GetSendEndIONo(ref szDispStr);
            itemText.Add(szDispStr);

            // ->
            szDispStr = "->";
            szDispStr += StringResource.Instance.GetString(GXW3StringID.STRID_WRITE_DATA_FOR_RELEASE_541_01);
            itemText.Add(szDispStr);

            // CC-IE NXユニット以外の場合
            if ((uint)StationType.NEXUS != m_UnitStationType)
            {
                // 安全コード取得
                GetSafetyCode(ref szDispStr);
                itemText.Add(szDispStr);
            }

        }
        /// <summary>
        /// 指定した項目の表示文字列を取得する。（IPアドレス）
        /// </summary>
        /// <param name="szDispStr">表示文字列を設定する領域のポインタ</param>
        public void GetIPAddress(ref string szDispStr)
        {
            // IPアドレスが0の場合
            if (0 == m_dwIPAddress)
            {
                // A stored address of 0 means none and shows the control's empty-address text
                // instead of a dotted address.
                szDispStr = IPAddressControl.EmptyIPAddress;
                return;
            }

            // Any non-zero value is wrapped with TypeNomal and formatted by IPAddress.ToString.
            IPAddress ipAdd = new IPAddress(IPAddress.TypeNomal, m_dwIPAddress);

            szDispStr = ipAdd.ToString();
        }
        /// <summary>
        /// 指定した項目の表示文字列を取得する。（CPU No.）
        /// </summary>
        /// <param name="szDispStr">表示文字列を設定する領域のポインタ</param>
        public void GetCPUNo(ref string szDispStr)
        {
            // m_CPUNoDictionary is indexed directly: 2, 3 and 4 show as digits and 0 as a single
            // space.
            szDispStr = m_CPUNoDictionary[m_wCPUNo];
        }
        /// <summary>
        /// 指定した項目の表示文字列を取得する。（通信先機器）
        /// </summary>
        /// <param name="szDispStr">表示文字列を設定する領域のポインタ</param>
        public override void GetCommunicationDestination(ref string szDispStr)
        {
            // The row's three codes are packed into the same 64-bit key that
            // CreateCommunicationDestinationList used. A display name is found only when all three
            // match a registered entry exactly.
            ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stDestinationStationInfo = new ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO();

            stDestinationStationInfo.Clear();
            stDestinationStationInfo.VendorCode = m_wVendorCode;
            stDestinationStationInfo.VendorUnitNameCode = m_dwVendorUnitNameCode;
            stDestinationStationInfo.UnitTechnicalVersion = m_wUnitTechnicalVersion;

            // 通信先機器コンボ項目用ディクショナリのキーを計算
            ulong llKey = this.CalcDictionaryKey(stDestinationStationInfo);

            // ディクショナリから取得し、表示文字列に設定
            if (m_TSNCommunicationDestinationDictionary.ContainsKey(llKey))
            {
                szDispStr = m_TSNCommunicationDestinationDictionary[llKey];
            }
            else // 未対応の機種の場合
            {
                // An unregistered triple shows blank. If the destination column is editable, the
                // codes are also overwritten with the unidentified values, so merely displaying
                // such a row changes its data. When the column is read-only (no target, SAFETY_CPU
                // or MASTER), the loaded codes are kept.
                szDispStr = string.Empty;
                // 非活性の場合はしない(値を全て不明(FFFF)に設定する)
                if (false == this.IsReadOnlyCommunicationDestination())
                {
                    this.m_wVendorCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_VENDCD_UNIDENTIFIED;
                    this.m_dwVendorUnitNameCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_NAMECD_UNIDENTIFIED;
                    this.m_wUnitTechnicalVersion = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_VERNO_UNIDENTIFIED;
                }
            }
        }
        /// <summary>
        /// 指定した項目の表示文字列を取得する。（安全コード）
        /// </summary>
        /// <param name="szDispStr">表示文字列を設定する領域のポインタ</param>
        public void GetSafetyCode(ref string szDispStr)
        {
            // Only SAFETY_CPU rows show a code. Every other station type shows blank, whatever
            // m_dwSafetyCode holds.
            if ((ushort)StationType.SAFETY_CPU != m_wStationType)
            {
                szDispStr = string.Empty;
                return;
            }
            // CC-IE TSNの場合は16進数表示
            szDispStr = m_dwSafetyCode.ToString(string.Format("X{0}", GetMaxLength((int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_SAFETYCODE)));
        }

        #endregion

        #region サブ機能の宣言

        /// <summary>
        /// 通信先ユニットの設定
        /// </summary>
        /// <param name="editData">文字列</param>
        /// <param name="networkNo">NETWORK No.</param>
        /// <returns>設定変更の有無</returns>
        public override bool SetCommunicationTarget(string editData, uint networkNo)
        {
            // The chosen text is turned back into its key through m_CommunicationDictionary, which
            // CreateCommunicationTargetList fills for NC and NEXUS units.
            ushort communicationTarget = GetKeyByValue(m_CommunicationDictionary, editData);

            // 変更ない場合
            if (m_wCommunicationTarget == communicationTarget)
            {
                return false;
            }

            // Moving away from a non-zero target first asks for confirmation, with No as the
            // default button. Yes clears the whole row through Clear and marks it modified. Both
            // answers return false.
            if (0 != m_wCommunicationTarget)
            {
                DialogResult result = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STRID_WRITE_DATA_FOR_RELEASE_541_03),
                    StringResource.Instance.GetString(GXW3StringID.STRID_INFORMATION),
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes == result)
                {
                    this.Clear();
                    Modified = true;
                    return false;
                }
                return false;
            }

            // True is returned only when the row had no target (0) and a different one was chosen.
            // This method never stores the new target itself.
            return true;
        }

        /// <summary>
        /// IPアドレスを設定する(リストからの操作用)
        /// </summary>
        /// <param name="editData">文字列</param>
        public void SetIPAddress(string editData)
        {
            // Blank text, or text that IPAddress.EmptyParse reports as empty, converts to 0, which
            // GetIPAddress shows as the empty address.
            uint dwIPAddress = 0;
            if (!string.IsNullOrEmpty(editData) &&
                !IPAddress.EmptyParse(editData, IPAddress.TypeNomal))
            {
                // IPアドレス変換
                dwIPAddress = IPAddress.Parse(editData).ToUInt32();
            }

            // 変更ない場合
            if (m_dwIPAddress == dwIPAddress || !CheckInputIPAddress(editData))
            {
                // Nothing is stored when the value equals the current one or when
                // CheckInputIPAddress rejects the text, such as an octet out of range.
                return;
            }

            // 可能であれば更新
            m_dwIPAddress = dwIPAddress;
            Modified = true;
        }

        /// <summary>
        /// 通信先機器を設定する(リストからの操作用)
        /// </summary>
        /// <param name="editData">文字列</param>
        public override void SetCommunicationDestination(string editData)
        {
            // リストから"指定しない"選択時
            if (string.IsNullOrEmpty(editData))
            {
                // Empty text stands for the unidentified triple. If the row already holds all
                // three unidentified codes, the method returns without setting Modified.
                if (Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_VENDCD_UNIDENTIFIED == m_wVendorCode &&
                    Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_NAMECD_UNIDENTIFIED == m_dwVendorUnitNameCode &&
                    Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_VERNO_UNIDENTIFIED == m_wUnitTechnicalVersion)
                {
                    return;
                }
                // FFFFにする
                this.m_wVendorCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_VENDCD_UNIDENTIFIED;
                this.m_dwVendorUnitNameCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_NAMECD_UNIDENTIFIED;
                this.m_wUnitTechnicalVersion = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_VERNO_UNIDENTIFIED;
                // Switching to "not specified" stores the three unidentified codes and marks the
                // row modified.
                Modified = true;
                return;
            }

            // リストから操作された値を展開
            ulong llKey = m_TSNCommunicationDestinationDictionary.FirstOrDefault(item => item.Value == editData).Key;
            // The key comes from a reverse search by display text. If no entry has that text,
            // FirstOrDefault yields a default pair whose key is 0, which
            // CalcDestinationStationInfo splits into codes 0, 0 and 0. The single-space entry maps
            // back to the unidentified triple.
            ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stDestinationStationInfo = new ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO();
            stDestinationStationInfo.Clear();
            stDestinationStationInfo = this.CalcDestinationStationInfo(llKey);

            // 変更ない場合
            if (m_wVendorCode == stDestinationStationInfo.VendorCode &&
                m_dwVendorUnitNameCode == stDestinationStationInfo.VendorUnitNameCode &&
                m_wUnitTechnicalVersion == stDestinationStationInfo.UnitTechnicalVersion)
            {
                // Choosing the destination the row already holds returns without marking it
                // modified.
                return;
            }

            // 変更ある場合
            m_wVendorCode = stDestinationStationInfo.VendorCode;
            m_dwVendorUnitNameCode = stDestinationStationInfo.VendorUnitNameCode;
            m_wUnitTechnicalVersion = stDestinationStationInfo.UnitTechnicalVersion;

            // データ変更有り
            Modified = true;
        }
        /// <summary>
        /// CPU No.を設定する(リストからの操作用)
        /// </summary>
        /// <param name="editData">文字列</param>
        public void SetCPUNo(string editData)
        {
            //映らない時は初期値を代入
            if (string.IsNullOrEmpty(editData))
            {
                // Blank text is replaced by the dictionary text for
                // SAFETYCOM_DATA_CPUNO_UNIDENTIFIED, so that constant must be one of the keys, or
                // this lookup throws.
                editData = m_CPUNoDictionary[(ushort)ParameterConstant.SAFETYCOM_DATA_CPUNO_UNIDENTIFIED];
            }

            // 変更ない場合
            if (m_wCPUNo == this.GetKeyByValue(m_CPUNoDictionary, editData))
            {
                // The text is mapped to its key with GetKeyByValue, both for this comparison and
                // for the store below. Text "3" therefore stores 3, not its combo item ID 1.
                return;
            }

            // 可能であれば更新
            m_wCPUNo = GetKeyByValue(m_CPUNoDictionary, editData);
            Modified = true;
        }
        /// <summary>
        /// 【CC-IE TSNの場合】局タイプに応じた安全承認情報Sデータサイズを取得する
        /// </summary>
        /// <returns>局タイプに応じた安全承認情報Sデータサイズ</returns>
        private ushort GetSDataSize()
        {
            // Returns the S data size that bounds point counts. A SAFETY_CPU row uses its stored
            // m_wSDataSize, set by Clear or copied from a selection. NOTHING, NC_EIP_SLAVE and
            // every other station type get the fixed network default.
            ushort usSDataSize = 0;

            switch (m_wStationType)
            {
                case (ushort)StationType.NOTHING:
                case (ushort)StationType.NC_EIP_SLAVE:
                    usSDataSize = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SDATASIZE_TSN_CCIEF;
                    break;
                case (ushort)StationType.SAFETY_CPU:
                    usSDataSize = m_wSDataSize;
                    break;
                default:
                    usSDataSize = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SDATASIZE_TSN_CCIEF;
                    break;
            }

            return usSDataSize;
        }
        /// <summary>
        ///  本体デバイスまたは、END/Number of IOの設定(入力された値にUNITIO Noがあう)
        /// </summary>    
        /// <param name="editData">文字列</param>
        /// <param name="inputPoint">ポイント入力設定</param>
        /// <param name="device">送受信ユニットデバイス</param>
        /// <param name="endIONo">送受信END IO</param>
        /// <param name="point">送受信ポイント数</param>
        public override void SetPoint(string editData, bool inputPoint, ref ST_PARAM_EDEVICE device, ref uint endIONo, ref uint point)
        {
            // A device whose GetMaxDevNo is 0 cannot hold points, so any edit is refused with an
            // error message before the text is examined.
            if (m_DevInfo.GetMaxDevNo(device) == 0)
            {
                ShowErrMessage(GXW3StringID.STRID_WRITE_DATA_PLC_BLOCK3);
                return;
            }

            // 書き込む値がない場合は初期値にする
            if (string.IsNullOrEmpty(editData))
            {
                // 既定値の場合、すぐ戻る。
                if (0 == point)
                {
                    // Blank input resets the count to 0. When it is already 0, nothing changes and
                    // DeviceSettingChanged is not called.
                    return;
                }

                // 初期化して更新。
                point = 0;
                Modified = true;
                // After a reset, DeviceSettingChanged recomputes the partner field; in point mode
                // the end IO number becomes uint.MaxValue.
                this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
                return;
            }

            // 値が数値でない場合は入力前に戻る。
            uint dwTmpNo;
            if (!uint.TryParse(editData, out dwTmpNo))
            {
                // Text that uint.TryParse rejects, such as a negative number or hexadecimal
                // letters, is dropped silently and the old count stays.
                return;
            }

            // 最小点数は、入力単位
            uint dwMinPoint = m_DevInfo.GetMinPoint(device);

            // 最大点数は、デバイス上限か安全データサイズ分の点数の小さい方
            uint dwMaxPoint = m_DevInfo.GetMaxPoint(device);
            // The upper limit is the smaller of the device's maximum point count and S data size
            // times the input unit. With a start set, it is capped again so the range ends by the
            // last device number. Example: unit 16, device maximum 1024, S data size 8 and last
            // device 1023 give min(128, 1024) = 128; a start of 1000 then caps it to 1023 + 1 −
            // 1000 = 24.
            dwMaxPoint = Math.Min(GetSDataSize() * m_DevInfo.GetInputUnit(device) /* CC-IE TSN の場合は固定値あり */, dwMaxPoint);
            if (uint.MaxValue != device.dwDevNo)
            {
                dwMaxPoint = Math.Min(m_DevInfo.GetMaxDevNo(device) + 1 - device.dwDevNo, dwMaxPoint);
            }

            // A count smaller than one input unit is raised to exactly one unit and reported in an
            // information message; with a unit of 16, an entry of 5 becomes 16.
            if (m_DevInfo.GetInputUnit(device) > dwTmpNo)
            {
                dwTmpNo = m_DevInfo.GetInputUnit(device);
                MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.STRID_IO1_INFORMATION), m_DevInfo.GetInputUnit(device), dwTmpNo.ToString("D")),
                                StringResource.Instance.GetString(GXW3StringID.STRID_INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // NormalizeValue gets the value by ref together with the minimum, maximum and input
            // unit, and may reject it. On false, the stored count is left as it was.
            if (!NormalizeValue(ref dwTmpNo, dwMinPoint, dwMaxPoint, m_DevInfo.GetInputUnit(device),
                GXW3StringID.STRID_DATA_ERR4, GXW3StringID.STRID_IO1_INFORMATION, "D", 0))
            {
                return;
            }

            // 既に値がある。
            if (point == dwTmpNo)
            {
                // An unchanged count returns without Modified or DeviceSettingChanged.
                return;
            }

            // マスクあわせ後、値が異なる場合はその値を設定。
            point = dwTmpNo;

            Modified = true;

            // Only a real change reaches here. In point mode, DeviceSettingChanged then moves the
            // end IO number to match the new count.
            this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
        }

        /// <summary>
        /// IOアドレスの設定
        /// </summary>    
        /// <param name="szString">文字列</param>
        /// <param name="inputPoint">ポイント入力設定</param>
        /// <param name="device">送受信ユニットデバイス</param>
        /// <param name="endIONo">送受信END IO</param>
        /// <param name="point">送受信ポイント数</param>
        public override void SetUnitIONo(string szString, bool inputPoint, ref ST_PARAM_EDEVICE device, ref uint endIONo, ref uint point)
        {

            // Same guard as SetPoint: a device whose last number is 0 rejects any start number
            // with an error.
            if (m_DevInfo.GetMaxDevNo(device) == 0)
            {
                ShowErrMessage(GXW3StringID.STRID_WRITE_DATA_PLC_BLOCK3);
                return;
            }

            // 値がない場合。
            if (string.IsNullOrEmpty(szString))
            {
                // 既に値がない場合。
                if (uint.MaxValue == device.dwDevNo)
                {
                    // Blank input clears the start to uint.MaxValue, the no-value marker that the
                    // Get…UnitIONo methods show as blank.
                    return;
                }

                // 既に値があるので、初期化して、更新。
                device.dwDevNo = uint.MaxValue;

                Modified = true;
                this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
                return;
            }

            // デバイスの基数による
            string szDevRadix = m_DevInfo.GetDevRadix(device);
            uint dwTmpNo;
            // The text is parsed in the device's radix: as decimal for DEVICE_RADIX_DECIMAL,
            // otherwise as hexadecimal without a "0x" prefix. "1F0" is therefore accepted only for
            // a non-decimal device.
            if (ParameterConstant.DEVICE_RADIX_DECIMAL == szDevRadix)
            {
                if (!uint.TryParse(szString, out dwTmpNo))
                {
                    return;
                }
            }
            else
            {
                if (!uint.TryParse(szString, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out dwTmpNo))
                {
                    return;
                }
            }

            // 入力値が、最終デバイス番号を超えているので、エラー
            if (dwTmpNo > endIONo && uint.MaxValue != endIONo && !inputPoint)
            {
                // In end mode, a start beyond an already set end number is an error. In point mode
                // the end is recomputed afterwards, so no such check is made.
                this.ShowErrMessage(GXW3StringID.STRID_DATA_ERR2);
                return;
            }

            // 最小デバイス番号を求める。
            // 最小デバイスは、最小デバイス
            uint dwMinDevNo = m_DevInfo.GetMinDevNo(device);
            if (!inputPoint && uint.MaxValue != endIONo)
            {
                // 最大デバイスから、本体の最大点数と、入力単位を引いて、小さい値。
                uint dwMaxPoint = m_DevInfo.GetMaxPoint(device);
                dwMaxPoint = Math.Min(GetSDataSize() * m_DevInfo.GetInputUnit(device) /* CC-IE TSN の場合は固定値あり */, dwMaxPoint);

                // In end mode with an end set, the start may lie no more than the maximum point
                // count below the end. End 383 with 128 points gives a lowest start of 383 + 1 −
                // 128 = 256, unless the device minimum is higher. The int casts let the
                // subtraction go negative, so Math.Max falls back to the minimum.
                dwMinDevNo = (uint)Math.Max((int)endIONo + 1 - (int)dwMaxPoint, (int)dwMinDevNo);
            }

            // 最大デバイスは、最大デバイス - 入力単位 + 1
            uint dwMaxDevNo = m_DevInfo.GetMaxDevNo(device) + 1 - m_DevInfo.GetInputUnit(device);
            // The highest start sits one input unit below the device's end, so a start always
            // leaves room for at least one unit. In end mode it is also held one unit below the
            // set end: end 47 with unit 16 allows at most 32.
            if (inputPoint && 0 != point)
            {
                // In point mode the whole count must still fit. From last device 1023, unit 16 and
                // 32 points, the base limit 1008 shrinks to 1008 + 16 − 32 = 992, and 992 to 1023
                // holds all 32 points.
                dwMaxDevNo = (uint)Math.Min((int)(dwMaxDevNo + m_DevInfo.GetInputUnit(device) - point), (int)dwMaxDevNo);
            }
            else if (!inputPoint && uint.MaxValue != endIONo)
            {
                // 本体デバイスの最大は、変更するとEND/Number of IOにあわせられないと判断する場合は、エラー。
                dwMaxDevNo = (uint)Math.Min((int)endIONo + 1 - (int)m_DevInfo.GetInputUnit(device), (int)dwMaxDevNo);
            }

            // 最大値、最小値が逆転している場合、エラー
            if (dwMinDevNo > dwMaxDevNo && !inputPoint)
            {
                // Only in end mode can the bounds cross. The user is then shown the device's full
                // range and the entry is dropped.
                dwMinDevNo = m_DevInfo.GetMinDevNo(device);
                dwMaxDevNo = m_DevInfo.GetMaxDevNo(device);
                MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.STRID_DATA_ERR20), dwMinDevNo.ToString(szDevRadix), dwMaxDevNo.ToString(szDevRadix)),
                                StringResource.Instance.GetString(GXW3StringID.STRID_INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // 値のチェック
            if (!NormalizeValue(ref dwTmpNo, dwMinDevNo, dwMaxDevNo, m_DevInfo.GetInputUnit(device),
                GXW3StringID.STRID_IO3_ERR2, GXW3StringID.STRID_IO3_ERR1, szDevRadix, 0))
            {
                return;
            }

            // 既に値がある。
            if (device.dwDevNo == dwTmpNo)
            {
                return;
            }

            // マスクあわせ後、値が異なる場合はその値を設定。
            device.dwDevNo = dwTmpNo;
            Modified = true;

            // DeviceSettingChanged derives the end from start and points in point mode, or the
            // point count from start and end in end mode.
            this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
        }

        /// <summary>
        /// END/Number of IOの設定(入力された値にUNITIO Noがあう)
        /// </summary>    
        /// <param name="szString">文字列</param>
        /// <param name="inputPoint">ポイント入力設定</param>
        /// <param name="device">送受信ユニットデバイス</param>
        /// <param name="endIONo">送受信END IO</param>
        /// <param name="point">送受信ポイント数</param>
        public override void SetEndIONo(string szString, bool inputPoint, ref ST_PARAM_EDEVICE device, ref uint endIONo, ref uint point)
        {
            // Same guard as the other setters: a device whose last number is 0 rejects any end
            // number.
            if (m_DevInfo.GetMaxDevNo(device) == 0)
            {
                ShowErrMessage(GXW3StringID.STRID_WRITE_DATA_PLC_BLOCK3);
                return;
            }

            // 値がない場合。
            if (string.IsNullOrEmpty(szString))
            {
                // 既に値がない場合。
                if (uint.MaxValue == endIONo)
                {
                    // Blank input clears the end to uint.MaxValue; in end mode
                    // DeviceSettingChanged then resets the point count to 0.
                    return;
                }

                // 既に値があるので、初期化して、更新。
                endIONo = uint.MaxValue;

                Modified = true;
                this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
                return;
            }

            // デバイスの基数による
            string szDevRadix = m_DevInfo.GetDevRadix(device);
            uint dwTmpNo;
            if (ParameterConstant.DEVICE_RADIX_DECIMAL == szDevRadix)
            {
                if (!uint.TryParse(szString, out dwTmpNo))
                {
                    return;
                }
            }
            else
            {
                if (!uint.TryParse(szString, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out dwTmpNo))
                {
                    return;
                }
            }

            // 入力値が、開始デバイス番号を下回っているので、エラー
            if (dwTmpNo < device.dwDevNo && uint.MaxValue != device.dwDevNo)
            {
                // An end below a set start is rejected with an error. With no start yet
                // (uint.MaxValue), any value passes this check.
                this.ShowErrMessage(GXW3StringID.STRID_DATA_ERR2);
                return;
            }

            // bWarning holds back the "raised to one unit" message until NormalizeValue has
            // accepted the value, so a rejected entry never shows it.
            bool bWarning = false;

            // 点数は入力単位の間
            if ((m_DevInfo.GetInputUnit(device) - 1) > dwTmpNo)
            {
                // An end smaller than unit − 1 is raised to unit − 1; with a unit of 16, 3 becomes
                // 15, the end of one full unit starting at device 0.
                dwTmpNo = m_DevInfo.GetInputUnit(device) - 1;
                bWarning = true;
            }

            // 最小デバイス番号を求める。
            // 最小デバイスは、最小デバイス
            uint dwMinDevNo = m_DevInfo.GetMinDevNo(device) + (m_DevInfo.GetInputUnit(device) - 1);
            if (uint.MaxValue != device.dwDevNo)
            {
                // With a start set, the end must cover at least one unit: start 256 with unit 16
                // gives a lowest end of 271.
                dwMinDevNo = (uint)Math.Max((int)(device.dwDevNo + m_DevInfo.GetInputUnit(device)) - 1, (int)dwMinDevNo);
            }

            // 最大デバイスは、最大デバイス
            uint dwMaxDevNo = m_DevInfo.GetMaxDevNo(device);
            if (uint.MaxValue != device.dwDevNo)
            {
                uint dwMaxPoint = m_DevInfo.GetMaxPoint(device);
                dwMaxPoint = Math.Min(GetSDataSize() * m_DevInfo.GetInputUnit(device) /* CC-IE TSN の場合は固定値あり */, dwMaxPoint);

                // The end may also not pass start plus the maximum point count minus one: start
                // 256 with 128 points gives 383, or the device's last number if that is lower.
                dwMaxDevNo = Math.Min(device.dwDevNo + dwMaxPoint - 1, dwMaxDevNo);
            }

            // 最大値、最小値が逆転している場合、エラー
            if (dwMinDevNo > dwMaxDevNo)
            {
                // Crossed bounds show the device's full range in an information message and drop
                // the entry.
                dwMinDevNo = m_DevInfo.GetMinDevNo(device);
                dwMaxDevNo = m_DevInfo.GetMaxDevNo(device);
                MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.STRID_DATA_ERR20), dwMinDevNo.ToString(szDevRadix), dwMaxDevNo.ToString(szDevRadix)),
                                StringResource.Instance.GetString(GXW3StringID.STRID_INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // 値のチェック
            if (!NormalizeValue(ref dwTmpNo, dwMinDevNo, dwMaxDevNo, m_DevInfo.GetInputUnit(device),
                GXW3StringID.STRID_IO3_ERR2, GXW3StringID.STRID_IO3_ERR1, szDevRadix, 1))
            {
                return;
            }

            // warningがある場合は、出力する。
            if (bWarning)
            {
                // The deferred notice names the input unit and the adjusted end, formatted in the
                // device's radix.
                MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.STRID_IO1_INFORMATION), m_DevInfo.GetInputUnit(device), dwTmpNo.ToString(szDevRadix)),
                                StringResource.Instance.GetString(GXW3StringID.STRID_INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // 既に値がある。
            if (endIONo == dwTmpNo)
            {
                return;
            }

            // マスクあわせ後、値が異なる場合はその値を設定。
            endIONo = dwTmpNo;
            Modified = true;

            // A changed end updates the point count in end mode; in point mode
            // DeviceSettingChanged recomputes the end from start and points instead.
            this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
        }

        /// <summary>
        ///  本体デバイスまたは、END/Number of IOに変更があった場合に送受信点数、END/Number of IOの相互に反映する。
        /// </summary>
        /// <param name="inputPoint">受信点数/送信点数入力設定</param>
        /// <param name="device">送受信ユニットデバイス</param>
        /// <param name="endIONo">送受信END IO</param>
        /// <param name="point">送受信ポイント数</param>
        protected override void DeviceSettingChanged(bool inputPoint, ref ST_PARAM_EDEVICE device, ref uint endIONo, ref uint point)
        {
            // 点数を入力している場合
            if (inputPoint)
            {
                // ポイントが設定され、開始IO Noが有効ならば終わりを設定する。
                if (0 != point && uint.MaxValue != device.dwDevNo)
                {
                    // In point mode the end number is derived: start 32 with 16 points gives end
                    // 47. Without a count or a start, the end is cleared to uint.MaxValue.
                    endIONo = device.dwDevNo + point - 1;
                }
                // それ以外はクリア
                else
                {
                    endIONo = uint.MaxValue;
                }
            }
            // END IOを入力している場合
            else if (!inputPoint)
            {
                // 開始IO Noが有効かつEND IO Noが有効ならばポイントを調整する。
                if (uint.MaxValue != device.dwDevNo && uint.MaxValue != endIONo)
                {
                    // 最大ポイント数計算（上限か、SDATAサイズ分の小さい方）
                    uint dwMaxPoint = m_DevInfo.GetMaxPoint(device);
                    dwMaxPoint = Math.Min(GetSDataSize() * m_DevInfo.GetInputUnit(device) /* CC-IE TSN の場合は固定値あり */, dwMaxPoint);

                    // In end mode the count is derived instead: start 32 and end 47 give 16
                    // points. The start and end setters have already limited both values before
                    // this runs.
                    point = endIONo - device.dwDevNo + 1;
                }
                // それ以外はクリア
                else
                {
                    // A missing start or end leaves no range, so the count resets to 0.
                    point = 0;
                }
            }
        }
        /// <summary>
        /// 安全コードを設定
        /// </summary>
        /// <param name="editData">文字列</param>
        public void SetSafetyCode(string editData)
        {
            // 値がない場合
            if (string.IsNullOrEmpty(editData))
            {
                // Clearing depends on station type: a SAFETY_CPU row stores uint.MaxValue
                // (FFFFFFFF) as unknown, and any other row stores 0. Neither case marks the row
                // modified if the value is already in place.
                if ((ushort)StationType.SAFETY_CPU != m_wStationType)
                {
                    // 0にする
                    if (0 == m_dwSafetyCode)
                    {
                        return;
                    }
                    m_dwSafetyCode = 0;
                }
                else
                {
                    // 不明(FFFFFFFF)にする
                    if (uint.MaxValue == m_dwSafetyCode)
                    {
                        return;
                    }
                    m_dwSafetyCode = uint.MaxValue;

                }
                Modified = true;
                return;
            }


            // The text is read as plain hexadecimal with AllowHexSpecifier. "1A2B" gives 6699,
            // while "0x1A2B", spaces or more than eight digits fail.
            uint dwTmpNo = 0;
            // 16進数として読み込む
            if (!uint.TryParse(editData, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out dwTmpNo))
            {
                // 半端な値のときはメッセージと共に弾く
                MessageBox.Show(
                    string.Format(
                    StringResource.Instance.GetString(GXW3StringID.STRID_CC_IE_TSN_SAFETY_CODE_ERROR),
                    StringResource.Instance.GetString(GXW3StringID.STRID_WRITE_DATA_FOR_RELEASE_541_09),
                    0u.ToString(string.Format("X{0}", GetMaxLength((int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_SAFETYCODE))),
                    uint.MaxValue.ToString("X")),
                    StringResource.Instance.GetString(GXW3StringID.STRID_INFORMATION),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // On failure, the message shows the accepted range from zero, padded to the
                // safety-code width, up to FFFFFFFF, and the stored code is kept.
                return;
            }

            // 変更ない場合
            if (m_dwSafetyCode == dwTmpNo)
            {
                return;
            }

            // 可能であれば更新
            m_dwSafetyCode = dwTmpNo;
            Modified = true;
        }

        /// <summary>
        /// 受信ユニットIO No.を取得
        /// </summary>
        /// <param name="szDispStr">表示文字列を設定する領域</param>
        public override void GetReceiveUnitIONo(ref string szDispStr)
        {
            // ユニットIOに値が入っていない場合、空欄
            if (uint.MaxValue == m_stReceiveUnitDevice.dwDevNo)
            {
                // uint.MaxValue marks "no start device" and shows blank. Hexadecimal devices are
                // shown upper-case and zero-padded to the width from GetMaxLength; other devices
                // use ToString with DEVICE_RADIX_DECIMAL as the format.
                szDispStr = string.Empty;
            }
            else
            {
                // デバイスの基数による
                if (ParameterConstant.DEVICE_RADIX_HEXADECIMAL == m_DevInfo.GetDevRadix(m_stReceiveUnitDevice))
                {
                    szDispStr = m_stReceiveUnitDevice.dwDevNo.ToString(string.Format("X{0}", GetMaxLength((int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_RECEIVEUNITIONO)));
                }
                else
                {
                    // 10進数の場合
                    szDispStr = m_stReceiveUnitDevice.dwDevNo.ToString(ParameterConstant.DEVICE_RADIX_DECIMAL);
                }
            }
        }

        /// <summary>
        /// 受信END IO No.を取得
        /// </summary>
        /// <param name="szDispStr">表示文字列を設定する領域</param>
        public override void GetReceiveEndIONo(ref string szDispStr)
        {
            // END IOに値が入っていない場合、空欄
            if (uint.MaxValue == m_dwReceiveEndIONo)
            {
                // The receive end number is formatted in the receive start device's radix,
                // matching GetRadix for column 16.
                szDispStr = String.Empty;
            }
            else
            {
                // デバイスの基数による
                if (ParameterConstant.DEVICE_RADIX_HEXADECIMAL == m_DevInfo.GetDevRadix(m_stReceiveUnitDevice))
                {
                    szDispStr = m_dwReceiveEndIONo.ToString(string.Format("X{0}", GetMaxLength((int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_RECEIVEENDIONO)));
                }
                else
                {
                    // 10進数の場合
                    szDispStr = m_dwReceiveEndIONo.ToString(ParameterConstant.DEVICE_RADIX_DECIMAL);
                }
            }
        }

        /// <summary>
        /// 送信ユニットIO No.を取得
        /// </summary>
        /// <param name="szDispStr">表示文字列を設定する領域</param>
        public override void GetSendUnitIONo(ref string szDispStr)
        {
            // Send start number: blank for the uint.MaxValue marker, otherwise formatted like the
            // receive start in the send device's radix.
            if (uint.MaxValue == m_stSendUnitDevice.dwDevNo)
            {
                szDispStr = String.Empty;
            }
            else
            {
                // デバイスの基数による
                if (ParameterConstant.DEVICE_RADIX_HEXADECIMAL == m_DevInfo.GetDevRadix(m_stSendUnitDevice))
                {
                    szDispStr = m_stSendUnitDevice.dwDevNo.ToString(string.Format("X{0}", GetMaxLength((int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_SENDUNITIONO)));
                }
                else
                {
                    // 10進数の場合
                    szDispStr = m_stSendUnitDevice.dwDevNo.ToString(ParameterConstant.DEVICE_RADIX_DECIMAL);
                }
            }
        }

        /// <summary>
        /// 送信END IO No.を取得
        /// </summary>
        /// <param name="szDispStr">表示文字列を設定する領域</param>
        public override void GetSendEndIONo(ref string szDispStr)
        {
            // The send end number uses the send start device's radix, matching GetRadix for column
            // 20.
            if (uint.MaxValue == m_dwSendEndIONo)
            {
                szDispStr = String.Empty;
            }
            else
            {
                // デバイスの基数による
                if (ParameterConstant.DEVICE_RADIX_HEXADECIMAL == m_DevInfo.GetDevRadix(m_stSendUnitDevice))
                {
                    szDispStr = m_dwSendEndIONo.ToString(string.Format("X{0}", GetMaxLength((int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_SENDENDIONO)));
                }
                else
                {
                    // 10進数の場合
                    szDispStr = m_dwSendEndIONo.ToString(ParameterConstant.DEVICE_RADIX_DECIMAL);
                }
            }
        }

        /// <summary>
        /// エラー番号から安全通信項目カラム番号への変換でエラー番号に対応した項目が受付可能かを判定する
        /// </summary>
        /// <param name="errPos">エラー番号</param>
        /// <param name="inputPoint">入力方法選択がポイントかの判断</param>
        /// <param name="safetyComCol">安全通信項目カラム番号</param>
        /// <returns>判定結果</returns>
        public override bool ErrPosToSafetyComCol(uint errPos, bool inputPoint, ref int safetyComCol)
        {
            // Translates an error position into this row's column constant. Positions 16, 17 and
            // 18 (IP address, CPU No. and safety code) fit between the others rather than
            // following numeric order. An unknown position leaves safetyComCol as the caller
            // passed it.
            switch (errPos)
            {
                case 1:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_COMMUNICATIONTARGET;
                    break;
                case 2:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_NETWORKNO;
                    break;
                case 3:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_STATIONNO;
                    break;

                case 16:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_IPADDRESS;
                    break;
                case 4:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_COMMUNICATIONDESTINATION;
                    break;

                case 17:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_CPUNO;
                    break;
                case 5:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_OPENTYPE;
                    break;
                case 6:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_TRANSMISSIONINTERVALMONITORINGTIME;
                    break;
                case 7:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_SAFETYREFRESHMONITORINGTIME;
                    break;

                case 8:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_RECEIVEUNITDEVICE;
                    break;
                case 9:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_RECEIVEPOINT;
                    break;
                case 10:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_RECEIVEUNITIONO;
                    break;
                case 11:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_RECEIVEENDIONO;
                    break;
                case 12:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_SENDUNITDEVICE;
                    break;
                case 13:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_SENDPOINT;
                    break;
                case 14:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_SENDUNITIONO;
                    break;
                case 15:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_SENDENDIONO;
                    break;

                case 18:
                    safetyComCol = (int)ParameterConstant.DISP_COL_SAFETYCOM_TSN_SAFETYCODE;
                    break;
                default:
                    break;
            }

            // The error is accepted only when that column is editable. Because IsReadOnlyCol is
            // used, checking the CPU No. column can also clear m_wCPUNo.
            if (this.IsReadOnlyCol(safetyComCol, inputPoint))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 集中選択ウィンドウ選択データからパラメータを生成する
        /// </summary>
        /// <param name="itemInfo">集中選択ウィンドウの選択内容</param>
        /// <param name="networkNo">NETWORK NO.</param>
        public void CreateSelectedData(SafetyCommunicationTSNSelectItemInfo itemInfo, uint networkNo)
        {
            // 安全ネットワークを自動設定（自局：0 相手局:1が入る）
            m_wCommunicationTarget = 1;
            // NETWORK NO.設定
            m_dwNetworkNo = networkNo;
            // 選択データから取得
            m_dwStationNo = itemInfo.m_StationNo;
            // Builds a fresh row for a station picked in the selection window. The target is set
            // to 1 (in use), the network number comes from the caller, and the identity fields
            // come from the pick, with the address converted through ToUInt32.
            m_dwIPAddress = itemInfo.m_IPAdress.ToUInt32();
            m_wStationType = itemInfo.m_StationType;
            m_szUnitName = itemInfo.m_UnitName;
            m_wVendorCode = itemInfo.m_wVendorCode;
            m_dwVendorUnitNameCode = itemInfo.m_dwVendorUnitNameCode;
            m_wUnitTechnicalVersion = itemInfo.m_wUnitTechnicalVersion;
            m_wOpenType = itemInfo.m_OpenType;

            // 初期値設定
            // STATION単位監視時間
            m_dwTransmissionIntervalMonitoringTime = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_TRANSMISSIONINTERVALMONITORINGTIME_DEF_TSN_CCIEF;
            // 安全グループデータリフレッシュ通信トリガー時間
            m_dwSafetyRefreshMonitoringTime = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYREFRESHMONITORINGTIME_DEF_TSN_CCIEF;
            // 安全CPU以外の場合
            if ((ushort)StationType.SAFETY_CPU != itemInfo.m_StationType)
            {
                // A SAFETY_CPU pick starts with the invalid-number safety code, and any other pick
                // with the no-input code.
                m_dwSafetyCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYCODE_NOINPUT;
            }
            // 安全CPUの場合
            else
            {
                m_dwSafetyCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYCODE_INVALID_NO;
            }
            // 受信デバイスのデバイス
            m_stReceiveUnitDevice = new ST_PARAM_EDEVICE();
            // Both start devices become fresh structs with the no-input number, and points and end
            // numbers get their no-input constants, so device ranges start unset after a pick.
            m_stReceiveUnitDevice.dwDevNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITDEVICE_NO_INPUT;
            // 受信点数
            m_dwReceivePoint = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_POINT_NO_INPUT;
            // 受信ユニットIO番号
            m_dwReceiveEndIONo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITIONO_NO_INPUT;
            // 送信データのデバイス
            m_stSendUnitDevice = new ST_PARAM_EDEVICE();
            m_stSendUnitDevice.dwDevNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITDEVICE_NO_INPUT;
            // 送信点数
            m_dwSendPoint = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_POINT_NO_INPUT;
            // 送信ユニットIO番号
            m_dwSendEndIONo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITIONO_NO_INPUT;
            // CPU No.
            m_wCPUNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_CPUNO_UNIDENTIFIED;

            // An NC_EIP_SLAVE pick has no usable S data, so protocol version and S data size take
            // the network defaults. Any other pick copies both, and for SAFETY_CPU GetSDataSize
            // later returns that copied size.
            if ((ushort)StationType.NC_EIP_SLAVE == m_wStationType)
            {
                // 安全承認情報Sデータ使用できないのでデフォルト値で更新
                m_ucSafetyProtocolVersion = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYPROTOCOLVERSION_TSN_CCIEF;
                m_wSDataSize = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SDATASIZE_TSN_CCIEF;
            }
            else
            {
                // itemInfoの値が必要なやつ
                m_ucSafetyProtocolVersion = itemInfo.m_ucSafetyProtocolVersion;
                m_wSDataSize = itemInfo.m_wSDataSize;
            }

            // データ変更有り
            Modified = true;
        }
        /// <summary>
        /// 集中選択ウィンドウ選択データからパラメータを更新する
        /// </summary>
        /// <param name="itemInfo">集中選択ウィンドウの選択内容</param>
        public override void UpdateSelectedData(SafetyCommunicationSelectItemInfo itemInfo)
        {

            // Refreshes an existing row from a new pick. itemInfo must be a
            // SafetyCommunicationTSNSelectItemInfo; for any other type the as-cast gives null and
            // the first member access throws NullReferenceException. Modified is set on every
            // call, even when the row's station type matches none of the branches and nothing was
            // copied.
            SafetyCommunicationTSNSelectItemInfo TSNitemInfo = itemInfo as SafetyCommunicationTSNSelectItemInfo;

            // 局タイプが安全CPU
            if ((ushort)StationType.SAFETY_CPU == TSNitemInfo.m_StationType)
            {
                // 安全CPUの設定を"安全CPU"選択時に更新する項目
                if ((ushort)StationType.SAFETY_CPU == m_wStationType)
                {
                    // SAFETY_CPU over SAFETY_CPU refreshes only identity and S data. The user's
                    // device ranges, times, CPU number, device kind and safety code are kept.
                    m_dwStationNo = TSNitemInfo.m_StationNo;
                    m_dwIPAddress = TSNitemInfo.m_IPAdress.ToUInt32();
                    m_wStationType = TSNitemInfo.m_StationType;
                    m_szUnitName = TSNitemInfo.m_UnitName;
                    m_wVendorCode = TSNitemInfo.m_wVendorCode;
                    m_dwVendorUnitNameCode = TSNitemInfo.m_dwVendorUnitNameCode;
                    m_wUnitTechnicalVersion = TSNitemInfo.m_wUnitTechnicalVersion;
                    // 安全承認情報Sデータを更新
                    m_ucSafetyProtocolVersion = TSNitemInfo.m_ucSafetyProtocolVersion;
                    m_wSDataSize = TSNitemInfo.m_wSDataSize;
                }
                // リモート局の設定を"安全CPU"選択時に更新する項目
                else if ((ushort)StationType.NC_EIP_SLAVE == m_wStationType)
                {
                    // SAFETY_CPU picked for a remote row: identity is copied and everything else,
                    // devices included, returns to defaults. The safety code becomes the invalid
                    // number used for SAFETY_CPU rows.
                    m_dwStationNo = TSNitemInfo.m_StationNo;
                    m_dwIPAddress = TSNitemInfo.m_IPAdress.ToUInt32();
                    m_wStationType = TSNitemInfo.m_StationType;
                    m_szUnitName = TSNitemInfo.m_UnitName;
                    m_wVendorCode = TSNitemInfo.m_wVendorCode;
                    m_dwVendorUnitNameCode = TSNitemInfo.m_dwVendorUnitNameCode;
                    m_wUnitTechnicalVersion = TSNitemInfo.m_wUnitTechnicalVersion;
                    m_wCPUNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_CPUNO_UNIDENTIFIED;
                    m_wOpenType = TSNitemInfo.m_OpenType;
                    // STATION単位監視時間
                    m_dwTransmissionIntervalMonitoringTime = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_TRANSMISSIONINTERVALMONITORINGTIME_DEF_TSN_CCIEF;
                    // 安全グループデータリフレッシュ通信トリガー時間
                    m_dwSafetyRefreshMonitoringTime = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYREFRESHMONITORINGTIME_DEF_TSN_CCIEF;
                    // 安全コード
                    m_dwSafetyCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYCODE_INVALID_NO;
                    // 受信データのデバイス
                    m_stReceiveUnitDevice = new ST_PARAM_EDEVICE();
                    m_stReceiveUnitDevice.dwDevNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITDEVICE_NO_INPUT;
                    // 受信点数
                    m_dwReceivePoint = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_POINT_NO_INPUT;
                    // 受信ユニットIO番号
                    m_dwReceiveEndIONo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITIONO_NO_INPUT;
                    // 送信データのデバイス
                    m_stSendUnitDevice = new ST_PARAM_EDEVICE();
                    m_stSendUnitDevice.dwDevNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITDEVICE_NO_INPUT;
                    // 送信点数
                    m_dwSendPoint = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_POINT_NO_INPUT;
                    // 送信ユニットIO番号
                    m_dwSendEndIONo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITIONO_NO_INPUT;

                    m_ucSafetyProtocolVersion = TSNitemInfo.m_ucSafetyProtocolVersion;
                    m_wSDataSize = TSNitemInfo.m_wSDataSize;
                }
            }
            // 局タイプがリモート局
            else if ((ushort)StationType.NC_EIP_SLAVE == itemInfo.m_StationType)
            {
                // 安全CPUの設定を"リモート局"選択時に更新する項目
                if ((ushort)StationType.SAFETY_CPU == m_wStationType)
                {
                    // Remote picked for a SAFETY_CPU row: the same full reset, but the device kind
                    // ends as SLAVE because the later assignment replaces the copied one. The
                    // safety code becomes no-input and the S data takes the network defaults.
                    m_dwStationNo = TSNitemInfo.m_StationNo;
                    m_dwIPAddress = TSNitemInfo.m_IPAdress.ToUInt32();
                    m_wStationType = TSNitemInfo.m_StationType;
                    m_wOpenType = TSNitemInfo.m_OpenType;
                    m_szUnitName = TSNitemInfo.m_UnitName;
                    m_wVendorCode = TSNitemInfo.m_wVendorCode;
                    m_dwVendorUnitNameCode = TSNitemInfo.m_dwVendorUnitNameCode;
                    m_wUnitTechnicalVersion = TSNitemInfo.m_wUnitTechnicalVersion;
                    // CPU No.
                    m_wCPUNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_CPUNO_UNIDENTIFIED;
                    // 機器種別
                    m_wOpenType = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_OPENTYPE_SLAVE;
                    // STATION単位監視時間
                    m_dwTransmissionIntervalMonitoringTime = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_TRANSMISSIONINTERVALMONITORINGTIME_DEF_TSN_CCIEF;
                    // 安全グループデータリフレッシュ通信トリガー時間
                    m_dwSafetyRefreshMonitoringTime = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYREFRESHMONITORINGTIME_DEF_TSN_CCIEF;
                    // 安全コード
                    m_dwSafetyCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYCODE_NOINPUT;
                    // 受信データのデバイス
                    m_stReceiveUnitDevice = new ST_PARAM_EDEVICE();
                    m_stReceiveUnitDevice.dwDevNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITDEVICE_NO_INPUT;
                    // 受信点数
                    m_dwReceivePoint = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_POINT_NO_INPUT;
                    // 受信ユニットIO番号
                    m_dwReceiveEndIONo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITIONO_NO_INPUT;
                    // 送信データのデバイス
                    m_stSendUnitDevice = new ST_PARAM_EDEVICE();
                    m_stSendUnitDevice.dwDevNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITDEVICE_NO_INPUT;
                    // 送信点数
                    m_dwSendPoint = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_POINT_NO_INPUT;
                    // 送信ユニットIO番号
                    m_dwSendEndIONo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITIONO_NO_INPUT;
                    // 安全承認情報Sデータを更新
                    m_ucSafetyProtocolVersion = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYPROTOCOLVERSION_TSN_CCIEF;
                    m_wSDataSize = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SDATASIZE_TSN_CCIEF;
                }
                // リモート局の設定を"リモート局"選択時に更新する項目
                else if ((ushort)StationType.NC_EIP_SLAVE == m_wStationType)
                {
                    // Remote over remote refreshes only station number, address and station type,
                    // and resets the S data to the network defaults.
                    m_dwStationNo = TSNitemInfo.m_StationNo;
                    m_dwIPAddress = TSNitemInfo.m_IPAdress.ToUInt32();
                    m_wStationType = TSNitemInfo.m_StationType;
                    // 安全承認情報Sデータを更新
                    m_ucSafetyProtocolVersion = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYPROTOCOLVERSION_TSN_CCIEF;
                    m_wSDataSize = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SDATASIZE_TSN_CCIEF;
                }
            }
            // データ変更有り
            Modified = true;
        }
        /// <summary>
        /// パラメータ読込インポート用に、パラメータを生成する
        /// </summary>
        /// <param name="dwIPAddress">生成したいIPアドレス</param>
        /// <param name="dwNetworkNo">NETWORK No.</param>
        public virtual void CreateImportSettingData(uint dwIPAddress, uint dwNetworkNo)
        {
            // 安全ネットワークを自動設定（自局：0 相手局:1が入る）
            m_wCommunicationTarget = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_COMMUNICATIONTARGET_INUSE;
            // 初期値
            m_dwNetworkNo = dwNetworkNo;
            // Builds a row for an imported address: target in use, the caller's network number,
            // the minimum station number, the REMOTE_EIP_SLAVE station type, an empty name and a
            // MASTER device kind.
            m_dwStationNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_STATIONNO_MIN;
            // リモート局
            m_wStationType = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_STATIONTYPE_REMOTE_EIP_SLAVE;
            m_szUnitName = "";
            // 機器種別:マスター局
            m_wOpenType = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_OPENTYPE_MASTER;
            // IPアドレス格納
            m_dwIPAddress = dwIPAddress;
            // 通信先ユニット：未指定
            m_wVendorCode = 0;
            // Destination codes start at 0 here, not at the unidentified constants that
            // SetCommunicationDestination uses for "not specified".
            m_dwVendorUnitNameCode = 0;
            m_wUnitTechnicalVersion = 0;
            // STATION単位通信周期時間
            m_dwTransmissionIntervalMonitoringTime = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_TRANSMISSIONINTERVALMONITORINGTIME_DEF_TSN_CCIEF;
            // リモートはなし
            m_dwSafetyRefreshMonitoringTime = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYREFRESHMONITORINGTIME_NOINPUT;
            // 受信データのデバイス
            m_stReceiveUnitDevice = new ST_PARAM_EDEVICE();
            // Unlike CreateSelectedData, this sets the safety refresh time to its no-input value.
            // Device ranges, points, CPU number and safety code also start as no-input.
            m_stReceiveUnitDevice.dwDevNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITDEVICE_NO_INPUT;
            // 受信点数
            m_dwReceivePoint = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_POINT_NO_INPUT;
            // 受信ユニットIO番号
            m_dwReceiveEndIONo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITIONO_NO_INPUT;
            // 送信データのデバイス
            m_stSendUnitDevice = new ST_PARAM_EDEVICE();
            m_stSendUnitDevice.dwDevNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITDEVICE_NO_INPUT;
            // 送信点数
            m_dwSendPoint = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_POINT_NO_INPUT;
            // 送信ユニットIO番号
            m_dwSendEndIONo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITIONO_NO_INPUT;
            // CPU No.
            m_wCPUNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_CPUNO_UNIDENTIFIED;
            // 安全コード
            m_dwSafetyCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYCODE_NOINPUT;
            // 安全承認情報Sデータを更新
            m_ucSafetyProtocolVersion = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYPROTOCOLVERSION_TSN_CCIEF;
            // The S data always takes the network defaults here, as for an NC_EIP_SLAVE pick in
            // CreateSelectedData.
            m_wSDataSize = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SDATASIZE_TSN_CCIEF;

            // データ変更有り
            Modified = true;
        }

        /// <summary>
        /// パラメータ読込上書き用に、パラメータを生成する
        /// </summary>
        /// <param name="dwIPAddress">生成したいIPアドレス</param>
        /// <param name="dwNetworkNo">NETWORK No.</param>
        public virtual void UpdateImportSettingData(uint dwIPAddress, uint dwNetworkNo)
        {
            // Overwrites only the network number, station number (reset to the minimum), address
            // and station type of an existing row; target, codes, devices and S data stay as they
            // were.
            m_dwNetworkNo = dwNetworkNo;
            m_dwStationNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_STATIONNO_MIN;
            m_dwIPAddress = dwIPAddress;
            // リモート局
            m_wStationType = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_STATIONTYPE_REMOTE_EIP_SLAVE;

            // データ変更有り
            Modified = true;
        }

        /// <summary>
        /// 手動入力用に、パラメータを生成する
        /// </summary>
        /// <param name="dwNetworkNo">NETWORK No.</param>
        public virtual void CreateManualInputData(uint dwNetworkNo)
        {
            // 安全ネットワークを自動設定（自局：0 相手局:1が入る）
            m_wCommunicationTarget = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_COMMUNICATIONTARGET_INUSE;
            // 初期値
            m_dwNetworkNo = dwNetworkNo;
            // Uses the same defaults as CreateImportSettingData, except that the address starts at
            // 0, which GetIPAddress shows as the empty address.
            m_dwStationNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_STATIONNO_MIN;
            // リモート局
            m_wStationType = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_STATIONTYPE_REMOTE_EIP_SLAVE;
            m_szUnitName = "";
            // 機器種別:マスター局
            m_wOpenType = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_OPENTYPE_MASTER;
            // IPアドレス格納
            m_dwIPAddress = 0;
            // 通信先ユニット：未指定
            m_wVendorCode = 0;
            m_dwVendorUnitNameCode = 0;
            m_wUnitTechnicalVersion = 0;
            // STATION単位通信周期時間
            m_dwTransmissionIntervalMonitoringTime = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_TRANSMISSIONINTERVALMONITORINGTIME_DEF_TSN_CCIEF;
            // リモートはなし
            m_dwSafetyRefreshMonitoringTime = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYREFRESHMONITORINGTIME_NOINPUT;
            // 受信データのデバイス
            m_stReceiveUnitDevice = new ST_PARAM_EDEVICE();
            m_stReceiveUnitDevice.dwDevNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITDEVICE_NO_INPUT;
            // 受信点数
            m_dwReceivePoint = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_POINT_NO_INPUT;
            // 受信ユニットIO番号
            m_dwReceiveEndIONo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITIONO_NO_INPUT;
            // 送信データのデバイス
            m_stSendUnitDevice = new ST_PARAM_EDEVICE();
            m_stSendUnitDevice.dwDevNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITDEVICE_NO_INPUT;
            // 送信点数
            m_dwSendPoint = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_POINT_NO_INPUT;
            // 送信ユニットIO番号
            m_dwSendEndIONo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_UNITIONO_NO_INPUT;
            // CPU No.
            m_wCPUNo = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_CPUNO_UNIDENTIFIED;
            // 安全コード
            m_dwSafetyCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYCODE_NOINPUT;
            // 安全承認情報Sデータを更新
            m_ucSafetyProtocolVersion = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SAFETYPROTOCOLVERSION_TSN_CCIEF;
            m_wSDataSize = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_SDATASIZE_TSN_CCIEF;

            // データ変更有り
            Modified = true;
        }

        /// <summary>
        /// 通信先機器コンボボックスのリスト作成
        /// </summary>
        protected override void CreateCommunicationDestinationList()
        {
            // R08SFCPU用ディクショナリのキーを計算
            ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stCR800RDestinationStationInfo = new ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO();
            // Each block packs one vendor code, unit-name code and technical version through
            // CalcDictionaryKey. This first one, vendor 0, name code 2 and version 1, packs to (2
            // << 16) + 1 = 131073.
            stCR800RDestinationStationInfo.Clear();
            stCR800RDestinationStationInfo.VendorCode = 0x0000;
            stCR800RDestinationStationInfo.VendorUnitNameCode = 0x00000002;
            stCR800RDestinationStationInfo.UnitTechnicalVersion = 0x0001;
            ulong llR08TSNCCUKey = this.CalcDictionaryKey(stCR800RDestinationStationInfo);

            // R16SFCPU用ディクショナリのキーを計算
            ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stR16MTCPUDestinationStationInfo = new ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO();
            stR16MTCPUDestinationStationInfo.Clear();
            stR16MTCPUDestinationStationInfo.VendorCode = 0x0000;
            stR16MTCPUDestinationStationInfo.VendorUnitNameCode = 0x00000003;
            stR16MTCPUDestinationStationInfo.UnitTechnicalVersion = 0x0001;
            ulong llR16MTCPUKey = this.CalcDictionaryKey(stR16MTCPUDestinationStationInfo);

            // R32SFCPU用ディクショナリのキーを計算
            ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stR32MTCPUDestinationStationInfo = new ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO();
            stR32MTCPUDestinationStationInfo.Clear();
            stR32MTCPUDestinationStationInfo.VendorCode = 0x0000;
            stR32MTCPUDestinationStationInfo.VendorUnitNameCode = 0x00000004;
            stR32MTCPUDestinationStationInfo.UnitTechnicalVersion = 0x0001;
            ulong llR32MTCPUKey = this.CalcDictionaryKey(stR32MTCPUDestinationStationInfo);

            // R120SFCPU用ディクショナリのキーを計算
            ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stR120MTCPUDestinationStationInfo = new ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO();
            stR120MTCPUDestinationStationInfo.Clear();
            stR120MTCPUDestinationStationInfo.VendorCode = 0x0000;
            stR120MTCPUDestinationStationInfo.VendorUnitNameCode = 0x00000005;
            stR120MTCPUDestinationStationInfo.UnitTechnicalVersion = 0x0001;
            ulong llR120MTCPUKey = this.CalcDictionaryKey(stR120MTCPUDestinationStationInfo);

            // R16NCCPU用ディクショナリのキーを計算
            ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stR16MTRCPUDestinationStationInfo = new ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO();
            stR16MTRCPUDestinationStationInfo.Clear();
            // This entry and the 19552 entry below are the two triples for which IsReadOnlyCPUNo
            // allows a CPU number; vendor 4, name code 5 and version 1 pack to 0x0004000000050001.
            stR16MTRCPUDestinationStationInfo.VendorCode = 0x0004;
            stR16MTRCPUDestinationStationInfo.VendorUnitNameCode = 0x00000005;
            stR16MTRCPUDestinationStationInfo.UnitTechnicalVersion = 0x0001;
            ulong llR16MTRCPUKey = this.CalcDictionaryKey(stR16MTRCPUDestinationStationInfo);

            // CR800-R用ディクショナリのキーを計算
            ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stCR800RpDestinationStationInfo = new ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO();
            stCR800RpDestinationStationInfo.Clear();
            stCR800RpDestinationStationInfo.VendorCode = 0x0003;
            // This unit-name code is written in decimal, 19552, unlike the hexadecimal codes
            // above.
            stCR800RpDestinationStationInfo.VendorUnitNameCode = 19552;
            stCR800RpDestinationStationInfo.UnitTechnicalVersion = 0x0001;
            ulong llR08TSNKey = this.CalcDictionaryKey(stCR800RpDestinationStationInfo);

            //  ディクショナリの値を再構築
            //「指定しない」選択時
            ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stUnindentifiedDestinationStationInfo = new ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO();
            stUnindentifiedDestinationStationInfo.Clear();
            // The unidentified triple is registered with single-space text. A cleared destination
            // then shows a blank cell, and choosing the blank maps back to these constants in
            // SetCommunicationDestination.
            stUnindentifiedDestinationStationInfo.VendorCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_VENDCD_UNIDENTIFIED;
            stUnindentifiedDestinationStationInfo.VendorUnitNameCode = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_NAMECD_UNIDENTIFIED;
            stUnindentifiedDestinationStationInfo.UnitTechnicalVersion = Mileria.GXW3.Domain.Managed.Parameter.ParameterConstant.SAFETYCOM_DATA_VERNO_UNIDENTIFIED;
            ulong llKey = this.CalcDictionaryKey(stUnindentifiedDestinationStationInfo);

            // The collection initializer calls Add, so two equal packed keys would throw
            // ArgumentException. This field is assigned only here and is read by
            // GetCommunicationDestination and SetCommunicationDestination.
            m_TSNCommunicationDestinationDictionary = new Dictionary<ulong, string>
            {
                { llR08TSNCCUKey, "R08SFCPU" },
                { llR16MTCPUKey, "R16SFCPU" },
                { llR32MTCPUKey, "R32SFCPU" },
                { llR120MTCPUKey, "R120SFCPU" },
                { llR16MTRCPUKey, "R16NCCPU" },
                { llR08TSNKey, "CR800-R" },
                { llKey, " " },
            };
        }

        /// <summary>
        /// 通信先機器の各項目を元に、ディクショナリ検索用のキーを作成する
        /// </summary>
        private ulong CalcDictionaryKey(ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stDestinationStationInfo)
        {
            // 2Byte的な奴は16で左シフトする
            ulong llKey = (((((ulong)stDestinationStationInfo.VendorCode << 32) + stDestinationStationInfo.VendorUnitNameCode) << 16) + stDestinationStationInfo.UnitTechnicalVersion);

            // The vendor code lands in bits 48–63, the unit-name code in bits 16–47 and the
            // technical version in bits 0–15: the vendor code is shifted 32 left, the name code
            // added, and the sum shifted 16 further before the version is added. Vendor 3, name
            // code 19552 and version 1 give (3 << 48) + (19552 << 16) + 1. The packing reverses
            // cleanly only while the version fits in 16 bits.
            return llKey;
        }

        /// <summary>
        /// ディクショナリ検索用のキーから各構成要素を返す
        /// </summary>
        private ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO CalcDestinationStationInfo(ulong llDictionaryKey)
        {
            // Undoes CalcDictionaryKey: the low 16 bits give the version, the next 32 the
            // unit-name code and the next 16 the vendor code. Key 0x0004000000050001 yields
            // version 1, name code 5 and vendor 4.
            ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO stDestinationStationInfo = new ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO();
            stDestinationStationInfo.Clear();

            // 2Byte的な奴は16で右シフトして残りを入れる
            stDestinationStationInfo.UnitTechnicalVersion = (ushort)(llDictionaryKey & 0x0000ffff);
            llDictionaryKey = llDictionaryKey >> 16;
            stDestinationStationInfo.VendorUnitNameCode = (uint)(llDictionaryKey & 0xffffffff);
            llDictionaryKey = llDictionaryKey >> 32;
            stDestinationStationInfo.VendorCode = (ushort)(llDictionaryKey & 0x0000ffff);

            return stDestinationStationInfo;
        }

        /// <summary>
        /// 通信先ユニットリスト作成
        /// </summary>
        protected override void CreateCommunicationTargetList()
        {
            // CC-IE NX/TSNの場合
            if ((uint)StationType.NC == m_UnitStationType || (uint)StationType.NEXUS == m_UnitStationType)
            {
                // Only NC and NEXUS units get a target list: INUSE paired with a resource title,
                // and NOTHING shown as a single space. For any other unit kind,
                // m_CommunicationDictionary keeps whatever it held before.
                m_CommunicationDictionary = new Dictionary<ushort, string>
                {
                    {
                        StationCommunicationType.INUSE,
                        StringResource.Instance.GetString(GXW3StringID.STRID_USE_RESERVATION_LIST_TITLE4)
                    },
                    {StationCommunicationType.NOTHING, " "}
                };
            }
        }

        #endregion
        #region 入力チェック

        /// <summary>
        /// IPアドレスの入力値チェック
        /// </summary>
        /// <param name="szTarget">入力文字列</param>
        /// <returns>入力可能な場合true</returns>
        public static bool CheckInputIPAddress(string szTarget)
        {
            // Blank text, or text that EmptyParse reads as an empty address, is acceptable and
            // stands for address 0 in SetIPAddress.
            if (string.IsNullOrEmpty(szTarget) || IPAddress.EmptyParse(szTarget, IPAddress.TypeNomal))
            {
                return true;
            }

            IPAddress ip = IPAddress.Parse(szTarget);
            // A parsed address is refused only when CheckOctetValue finds an octet value out of
            // range.
            if (!ip.CheckOctetValue())
            {
                // IPアドレスの各値が範囲外
                return false;
            }
            ip.ToUInt32();
            return true;
        }

        #endregion
    }
}
