/*
 * Describes one row of the SIL2 safety communication grid. It answers the grid's per-column
 * questions (input type, combo choices, read-only state, radix and maximum length), builds the
 * row's 22 display strings, and writes edited cell text back into the inherited fields and its own
 * base number, slot, unit code and head I/O. Many answers depend on whether the unit code is a
 * diagnostic fixed input unit or fixed output unit; each method that needs this creates and
 * connects a new HWInfoAccessor. Station data arrives from the selection screen through
 * CreateSelectedData and from the parameter accessor through UpdateSelectedData. CreateList must
 * have built the base-number dictionary before GetBaseNo or SetBaseNo runs. Device number and end
 * I/O number use uint.MaxValue to mean unset, and the getters show that as an empty cell.
 */
using System;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全通信情報定義クラス(SILレベル2)
    /// </summary>
    public class SafetyCommunicationSIL2ItemInfo : SafetyCommunicationItemInfo
    {
        /// <summary>
        /// 親機局番号・形名占有局番号(Q00J/Q00の場合はマルチCPU中の自CPU No.)
        /// </summary>
        public ushort m_wBaseNo;

        /// <summary>
        /// スロット番号(Q00J/Q00の場合はマルチCPUスロットNo.)
        /// </summary>
        public ushort m_wSlotNo;

        /// <summary>
        /// 安全局設定数
        /// </summary>
        public uint m_dwSafetyConnectionNum;

        /// <summary>
        /// ユニット形名コード
        /// </summary>
        public ushort m_wUnitCode;

        /// <summary>
        /// ヘッドI/O番号
        /// </summary>
        public ushort m_wHeadIO;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="wndIfo">インスタンス</param>
        /// <param name="deviceRangeList">デバイス範囲情報（辞書）</param>
        /// <param name="CCIEFPram">CCIEFパラメータ定義</param>
        public SafetyCommunicationSIL2ItemInfo(ST_PARAM_WNDINFO_SAFETYCOMMUNICATION wndIfo, Dictionary<uint, Tuple<uint, uint>> deviceRangeList, ST_CCIEF_MSF_PARAM CCIEFPram)

            : base(wndIfo, deviceRangeList, CCIEFPram, false, new List<St_Msf_Servicemgr_Cclinkief_Safetyinfo>())
        {
        }

        /// <summary>
        /// 全ての安全通信情報を初期化する。
        /// </summary>
        public override void Clear()
        {
            // base.Clear runs first so the shared fields are reset before the SIL2-only ones. All
            // five SIL2 fields end at 0, including m_dwSafetyConnectionNum, which nothing else in
            // this class writes.
            base.Clear();
            m_wBaseNo = 0;
            m_wSlotNo = 0;
            m_dwSafetyConnectionNum = 0;
            m_wUnitCode = 0;
            m_wHeadIO = 0;
        }

        /// <summary>
        /// デバイス情報を初期化する
        /// </summary>
        public void ClearDevice()
        {
            // Resets both device sides. UpdateSelectedData calls this when a unit change leaves
            // neither the send device nor the receive device usable.
            ClearReceiveUnitDevice();
            ClearSendUnitDevice();
        }

        /// <summary>
        /// 受信ユニットデバイス情報を初期化する
        /// </summary>
        private void ClearReceiveUnitDevice()
        {
            // A new ST_PARAM_EDEVICE replaces the old one, so every device field starts from its
            // default before dwDevNo is set to the unset marker.
            m_stReceiveUnitDevice = new ST_PARAM_EDEVICE();
            // uint.MaxValue marks no device number; GetReceiveUnitIONo checks for it and shows an
            // empty cell instead of 4294967295.
            m_stReceiveUnitDevice.dwDevNo = uint.MaxValue;
            m_dwReceivePoint = 0;
            // The end I/O number uses the same marker, which GetReceiveEndIONo turns into an empty
            // cell; the point count is simply zeroed.
            m_dwReceiveEndIONo = uint.MaxValue;
        }

        /// <summary>
        /// 送信ユニットデバイス情報を初期化する
        /// </summary>
        private void ClearSendUnitDevice()
        {
            // Mirrors ClearReceiveUnitDevice for the send side; GetSendUnitIONo and GetSendEndIONo
            // test these same uint.MaxValue markers.
            m_stSendUnitDevice = new ST_PARAM_EDEVICE();
            m_stSendUnitDevice.dwDevNo = uint.MaxValue;
            m_dwSendPoint = 0;
            m_dwSendEndIONo = uint.MaxValue;
        }

        #region ICellInfo メンバ
        /// <summary>
        /// 指定したセルの入力タイプ取得処理を行う。
        /// </summary>
        /// <param name="col">列番号</param>
        public override ushort GetInputType(int col)
        {
            // 1:コンボ、2:数字のみ、3:エディットコンボ、
            ushort inputType = (ushort)SafetyCommunicationInputType.Header;

            // Every column starts as Header. No, ReceiveTarget, SendTarget and unknown column
            // numbers keep that value because their cases assign nothing.
            switch (col)
            {
                case (int)SafetyCommunicationSIL2ColType.No:
                    // 行 なし
                    break;
                // Combo columns take their entries from GetComboSelection: communication target,
                // destination CPU, open type and the receive and send device kinds.
                case (int)SafetyCommunicationSIL2ColType.CommunicationTarget:
                    // 通信相手
                    inputType = (ushort)SafetyCommunicationInputType.Combo;
                    break;
                // Network and station numbers, both monitoring times and all I/O numbers are
                // numeric cells, and GetMaxLength sets their length limits.
                case (int)SafetyCommunicationSIL2ColType.NetworkNo:
                    // ネットワーク番号
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                case (int)SafetyCommunicationSIL2ColType.StationNo:
                    // 局番
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                case (int)SafetyCommunicationSIL2ColType.StationType:
                    // 局種別
                    inputType = (ushort)SafetyCommunicationInputType.String;
                    break;
                // The base number is a text cell because GetBaseNo shows a dictionary label rather
                // than the number itself; IsReadOnlyCol always locks it.
                case (int)SafetyCommunicationSIL2ColType.BaseNo:
                    // 親機局番号・形名占有局番号(Q00J/Q00の場合はマルチCPU中の自CPU No.)
                    inputType = (ushort)SafetyCommunicationInputType.String;
                    break;
                // Typed as a number, but IsReadOnlyCol always makes the slot read-only; its value
                // only changes through station selection or SetSlotNo.
                case (int)SafetyCommunicationSIL2ColType.SlotNo:
                    // スロット番号(Q00J/Q00の場合はマルチCPUスロットNo.)
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                case (int)SafetyCommunicationSIL2ColType.UnitName:
                    // ユニット名称
                    inputType = (ushort)SafetyCommunicationInputType.String;
                    break;
                case (int)SafetyCommunicationSIL2ColType.CommunicationDestination:
                    // 通信先CPU
                    inputType = (ushort)SafetyCommunicationInputType.Combo;
                    break;
                case (int)SafetyCommunicationSIL2ColType.OpenType:
                    // Open種類
                    inputType = (ushort)SafetyCommunicationInputType.Combo;
                    break;
                case (int)SafetyCommunicationSIL2ColType.TransmissionIntervalMonitoringTime:
                    // 伝送間隔監視時間
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                case (int)SafetyCommunicationSIL2ColType.SafetyRefreshMonitoringTime:
                    // 安全リフレッシュ監視時間
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                case (int)SafetyCommunicationSIL2ColType.ReceiveTarget:
                    // 受信側(局・CPU)
                    break;
                case (int)SafetyCommunicationSIL2ColType.ReceiveUnitDevice:
                    // 受信側CPU
                    inputType = (ushort)SafetyCommunicationInputType.Combo;
                    break;
                case (int)SafetyCommunicationSIL2ColType.ReceivePoint:
                    // 受信側先頭I/O No. (10進)
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                case (int)SafetyCommunicationSIL2ColType.ReceiveUnitIONo:
                    // 受信側最終I/O No. (10進)
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                // This cell shows m_dwReceiveEndIONo as formatted by GetReceiveEndIONo.
                case (int)SafetyCommunicationSIL2ColType.ReceiveEndIONo:
                    // 受信側(局・CPU)
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendTarget:
                    // 送信側(局・CPU)
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendUnitDevice:
                    // 送信側CPU
                    inputType = (ushort)SafetyCommunicationInputType.Combo;
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendPoint:
                    // 送信側先頭I/O No. (10進)
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendUnitIONo:
                    // 送信側最終I/O No. (10進)
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendEndIONo:
                    // 送信側(局・CPU)
                    inputType = (ushort)SafetyCommunicationInputType.Number;
                    break;
                default:
                    // 上要素に上記以外は存在しないため
                    break;
            }
            // The SafetyCommunicationInputType value is returned as a ushort, so callers compare
            // it against that enum's numbers.
            return (inputType);
        }

        /// <summary>
        /// 指定したセルのコンボ選択肢取得処理を行う。
        /// 選択肢は、配列のインデックス番号と同じ場合、名称のみ文字列で戻す。
        /// 選択肢は、配列の名称と値を入れる場合、各項目「|番号,名称」で、最後「,」で終了。
        /// </summary>
        /// <param name="col">列番号</param>
        public override string GetComboSelection(int col)
        {
            // Entries are joined with a '|' after each one, and most lists start with a
            // single-space entry. For example, destination names A and B give " |A|B|".
            string combo = "";

            switch (col)
            {
                case (int)SafetyCommunicationSIL2ColType.CommunicationTarget:
                    // 通信相手
                    combo += " |";
                    // Only unit station types 0 and 4 get target names. For any other type the
                    // list holds just the blank entry, matching CreateCommunicationTargetList,
                    // which fills its dictionary only for the same two types.
                    if ((0 == m_UnitStationType) || (4 == m_UnitStationType))
                    {
                        foreach (ST_PARAM_WNDINFO_COMBO tempCombo in m_stWndInfo.stCommunicationTarget)
                        {
                            combo += tempCombo.szItemName + "|";
                        }
                    }
                    break;
                case (int)SafetyCommunicationSIL2ColType.CommunicationDestination:
                    // 通信先CPU
                    combo += " |";
                    foreach (ST_PARAM_WNDINFO_COMBO tempCombo in m_stWndInfo.stCommunicationDestination)
                    {
                        combo += tempCombo.szItemName + "|";
                    }
                    break;
                // The open type list has no leading blank entry; SetOpenType maps empty text back
                // to the Active entry.
                case (int)SafetyCommunicationSIL2ColType.OpenType:
                    // Open種類
                    foreach (ST_PARAM_WNDINFO_COMBO tempCombo in m_stWndInfo.stOpenType)
                    {
                        combo += tempCombo.szItemName + "|";
                    }
                    break;
                case (int)SafetyCommunicationSIL2ColType.ReceiveUnitDevice:
                    // 受信側CPU
                    combo += " |";
                    // Device combos list the names from the window info's receive and send device
                    // lists, each after the blank entry.
                    foreach (ST_PARAM_WNDINFO_COMBO tempCombo in m_stWndInfo.stRecieveDev)
                    {
                        combo += tempCombo.szItemName + "|";
                    }
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendUnitDevice:
                    // 送信側CPU
                    combo += " |";
                    foreach (ST_PARAM_WNDINFO_COMBO tempCombo in m_stWndInfo.stSendDev)
                    {
                        combo += tempCombo.szItemName + "|";
                    }
                    break;
                // Any column without a list gets an empty string rather than a lone separator.
                default:
                    combo = "";
                    break;
            }

            return combo;
        }

        /// <summary>
        /// 指定したセルが編集不可かどうかを返す。
        /// </summary>
        /// <param name="col">列番号</param>
        /// <param name="inputPoint">入力点モードフラグ</param>
        public override bool IsReadOnlyCol(int col, bool inputPoint)
        {
            // Columns with a fixed role decide here. Columns whose state depends on station type,
            // unit code or device kind go to the IsReadOnly methods.
            bool readOnly = false;

            switch (col)
            {
                case (int)SafetyCommunicationSIL2ColType.No:
                    // 行 なし
                    readOnly = true;
                    break;
                // The communication target cell is editable in every state; SetCommunicationTarget
                // asks for confirmation when a station is already set.
                case (int)SafetyCommunicationSIL2ColType.CommunicationTarget:
                    // 通信相手
                    readOnly = false;
                    break;
                // Network number, station number, destination, open type and both monitoring times
                // use their own IsReadOnly methods; of these, only IsReadOnlyStationNo is
                // overridden in this class.
                case (int)SafetyCommunicationSIL2ColType.NetworkNo:
                    // ネットワーク番号
                    readOnly = IsReadOnlyNetworkNo();
                    break;
                case (int)SafetyCommunicationSIL2ColType.StationNo:
                    // 局番
                    readOnly = IsReadOnlyStationNo();
                    break;
                // Station type, base number, slot and unit name are filled by CreateSelectedData
                // or UpdateSelectedData, so they are never typed into the grid.
                case (int)SafetyCommunicationSIL2ColType.StationType:
                    // 局種別
                    readOnly = true;
                    break;
                case (int)SafetyCommunicationSIL2ColType.BaseNo:
                    // 親機局番号・形名占有局番号(Q00J/Q00の場合はマルチCPU中の自CPU No.)
                    readOnly = true;
                    break;
                case (int)SafetyCommunicationSIL2ColType.SlotNo:
                    // スロット番号(Q00J/Q00の場合はマルチCPUスロットNo.)
                    readOnly = true;
                    break;
                case (int)SafetyCommunicationSIL2ColType.UnitName:
                    // ユニット名称
                    readOnly = true;
                    break;
                case (int)SafetyCommunicationSIL2ColType.CommunicationDestination:
                    // 通信先CPU
                    readOnly = IsReadOnlyCommunicationDestination();
                    break;
                case (int)SafetyCommunicationSIL2ColType.OpenType:
                    // Open種類
                    readOnly = IsReadOnlyOpenType();
                    break;
                case (int)SafetyCommunicationSIL2ColType.TransmissionIntervalMonitoringTime:
                    // 伝送間隔監視時間
                    readOnly = IsReadOnlyTransmissionIntervalMonitoringTime();
                    break;
                case (int)SafetyCommunicationSIL2ColType.SafetyRefreshMonitoringTime:
                    // 安全リフレッシュ監視時間
                    readOnly = IsReadOnlySafetyRefreshMonitoringTime();
                    break;
                case (int)SafetyCommunicationSIL2ColType.ReceiveTarget:
                    // 受信側(局・CPU)
                    readOnly = true;
                    break;
                case (int)SafetyCommunicationSIL2ColType.ReceiveUnitDevice:
                    // 受信側CPU
                    readOnly = IsReadOnlyReceiveUnitDevice();
                    break;
                // Only the start point and end I/O checks receive inputPoint; the device-kind and
                // unit I/O checks ignore it.
                case (int)SafetyCommunicationSIL2ColType.ReceivePoint:
                    // 受信側先頭I/O No. (10進)
                    readOnly = IsReadOnlyReceivePoint(inputPoint);
                    break;
                case (int)SafetyCommunicationSIL2ColType.ReceiveUnitIONo:
                    // 受信側最終I/O No. (10進)
                    readOnly = IsReadOnlyReceiveReceiveUnitIO();
                    break;
                case (int)SafetyCommunicationSIL2ColType.ReceiveEndIONo:
                    // 受信側(局・CPU)
                    readOnly = IsReadOnlyReceiveReceiveEndIO(inputPoint);
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendTarget:
                    // 送信側(局・CPU)
                    readOnly = true;
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendUnitDevice:
                    // 送信側CPU
                    readOnly = IsReadOnlySendUnitDevice();
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendPoint:
                    // 送信側先頭I/O No. (10進)
                    readOnly = IsReadOnlySendPoint(inputPoint);
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendUnitIONo:
                    // 送信側最終I/O No. (10進)
                    readOnly = IsReadOnlySendSendUnitIO();
                    break;
                case (int)SafetyCommunicationSIL2ColType.SendEndIONo:
                    // 送信側(局・CPU)
                    readOnly = IsReadOnlySendSendEndIO(inputPoint);
                    break;
                // Unknown column numbers are read-only; ErrPosToSafetyComCol depends on this to
                // reject positions it did not map to an editable column.
                default:
                    // 上要素に上記以外は存在しないため
                    readOnly = true;
                    break;
            }
            return readOnly;
        }

        /// <summary>
        /// 局番の読取専用状態を取得する。
        /// <returns>true：読取専用、false：編集可能</returns>
        /// </summary>
        public override bool IsReadOnlyStationNo()
        {
            // A remote-device station number is copied from the station data in
            // UpdateSelectedData, so it is locked whatever the base rule would allow.
            if (SafetyCommunicationStationType.RemoteDevice == m_wStationType)
            {
                return true;
            }

            return base.IsReadOnlyStationNo();
        }

        /// <summary>
        /// 受信側(局・CPU)局の読取専用状態を取得する。
        /// <returns>true：読取専用、false：編集可能</returns>
        /// </summary>
        public override bool IsReadOnlyReceiveUnitDevice()
        {
            // A new accessor is created and connected on every call, and each read-only check
            // below repeats this pattern.
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();

            // HWInfoに接続処理
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                // If the hardware info cannot be reached, the cell is reported as editable without
                // consulting the base rule.
                return false;
            }

            // A diagnostic fixed output unit locks the receive device. This matches
            // UpdateSelectedData, which clears the receive device when the unit becomes a fixed
            // output unit, and GetReceiveUnitDevice, which blanks it.
            if (hwInfoAccessor.IsDiagnosticFunctionsOutputUnit(m_wUnitCode))
            {
                // 固定出力ユニット
                return true;
            }

            return base.IsReadOnlyReceiveUnitDevice();
        }
        /// <summary>
        /// 受信側先頭I/O No. (10進)局の読取専用状態を取得する。
        /// <returns>true：読取専用、false：編集可能</returns>
        /// </summary>
        public override bool IsReadOnlyReceivePoint(bool inputPoint)
        {
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();

            // HWInfoに接続処理
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                return false;
            }

            // Besides the fixed output case, the start point is locked while the receive device
            // code is not a key of m_DeviceKindDictionary. An example is a freshly cleared device
            // whose default code is not a listed kind.
            if (hwInfoAccessor.IsDiagnosticFunctionsOutputUnit(m_wUnitCode) ||
                (false == m_DeviceKindDictionary.ContainsKey((ushort)m_stReceiveUnitDevice.ucDevCode)))
            {
                // 固定出力ユニットor対象デバイスでない
                return true;
            }

            // The base rule decides only when neither lock applies, and it gets inputPoint
            // unchanged.
            return base.IsReadOnlyReceivePoint(inputPoint);
        }

        /// <summary>
        /// 受信側最終I/O No. (10進)局の読取専用状態を取得する。
        /// <returns>true：読取専用、false：編集可能</returns>
        /// </summary>
        public override bool IsReadOnlyReceiveReceiveUnitIO()
        {
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();

            // HWInfoに接続処理
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                return false;
            }

            // Same two locks as IsReadOnlyReceivePoint, so the start, unit I/O and end cells of
            // the receive side lock and unlock together.
            if (hwInfoAccessor.IsDiagnosticFunctionsOutputUnit(m_wUnitCode) ||
                (false == m_DeviceKindDictionary.ContainsKey((ushort)m_stReceiveUnitDevice.ucDevCode)))
            {
                // 固定出力ユニットor対象デバイスでない
                return true;
            }

            return base.IsReadOnlyReceiveReceiveUnitIO();
        }

        /// <summary>
        /// 受信側(局・CPU)局の読取専用状態を取得する。
        /// <returns>true：読取専用、false：編集可能</returns>
        /// </summary>
        public override bool IsReadOnlyReceiveReceiveEndIO(bool inputPoint)
        {
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();

            // HWInfoに接続処理
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                return false;
            }

            // The third receive I/O cell uses the same pair of locks before deferring to the base
            // rule with inputPoint.
            if (hwInfoAccessor.IsDiagnosticFunctionsOutputUnit(m_wUnitCode) ||
                (false == m_DeviceKindDictionary.ContainsKey((ushort)m_stReceiveUnitDevice.ucDevCode)))
            {
                // 固定出力ユニットor対象デバイスでない
                return true;
            }

            return base.IsReadOnlyReceiveReceiveEndIO(inputPoint);
        }

        /// <summary>
        /// 送信側(局・CPU)局の読取専用状態を取得する。
        /// <returns>true：読取専用、false：編集可能</returns>
        /// </summary>
        public override bool IsReadOnlySendUnitDevice()
        {
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();

            // HWInfoに接続処理
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                return false;
            }

            // The send side is locked for diagnostic fixed input units, the counterpart of the
            // receive side's output test. UpdateSelectedData clears the send device when the unit
            // becomes a fixed input unit.
            if (hwInfoAccessor.IsDiagnosticFunctionsInputUnit(m_wUnitCode))
            {
                // 固定入力ユニット
                return true;
            }

            return base.IsReadOnlySendUnitDevice();
        }

        /// <summary>
        /// 送信側先頭I/O No. (10進)局の読取専用状態を取得する。
        /// <returns>true：読取専用、false：編集可能</returns>
        /// </summary>
        public override bool IsReadOnlySendPoint(bool inputPoint)
        {
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();

            // HWInfoに接続処理
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                return false;
            }

            // Same pair of locks as the receive side, but it tests the fixed input classification
            // and the send device code.
            if (hwInfoAccessor.IsDiagnosticFunctionsInputUnit(m_wUnitCode) ||
                (false == m_DeviceKindDictionary.ContainsKey((ushort)m_stSendUnitDevice.ucDevCode)))
            {
                // 固定入力ユニットor対象デバイスでない
                return true;
            }

            return base.IsReadOnlySendPoint(inputPoint);
        }

        /// <summary>
        /// 送信側最終I/O No. (10進)局の読取専用状態を取得する。
        /// <returns>true：読取専用、false：編集可能</returns>
        /// </summary>
        public override bool IsReadOnlySendSendUnitIO()
        {
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();

            // HWInfoに接続処理
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                return false;
            }

            // Matches IsReadOnlySendPoint, so the send-side I/O cells change state together.
            if (hwInfoAccessor.IsDiagnosticFunctionsInputUnit(m_wUnitCode) ||
                (false == m_DeviceKindDictionary.ContainsKey((ushort)m_stSendUnitDevice.ucDevCode)))
            {
                // 固定入力ユニットor対象デバイスでない
                return true;
            }

            return base.IsReadOnlySendSendUnitIO();
        }

        /// <summary>
        /// 送信側(局・CPU)局の読取専用状態を取得する。
        /// <returns>true：読取専用、false：編集可能</returns>
        /// </summary>
        public override bool IsReadOnlySendSendEndIO(bool inputPoint)
        {
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();

            // HWInfoに接続処理
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                return false;
            }

            // The last send I/O cell applies the same locks before handing inputPoint to the base
            // rule.
            if (hwInfoAccessor.IsDiagnosticFunctionsInputUnit(m_wUnitCode) ||
                (false == m_DeviceKindDictionary.ContainsKey((ushort)m_stSendUnitDevice.ucDevCode)))
            {
                // 固定入力ユニットor対象デバイスでない
                return true;
            }

            return base.IsReadOnlySendSendEndIO(inputPoint);
        }

        /// <summary>
        /// 指定したセルに対する10進数、16進数の表示切り替え情報を返す。
        /// セル数値がデバイスなど16進数表示対象要素の場合は"X"、対象要素では無い場合は""を返す。
        /// </summary>
        /// <param name="col">列</param>
        /// <returns>セルに対する表示切り替え情報が格納された文字列(X：16進数対象、""：16進数対象外)</returns>
        public override string GetRadix(int col)
        {
            // Columns outside the two I/O groups keep a default-constructed device, so their
            // answer is whatever GetDevRadix returns for an empty device.
            ST_PARAM_EDEVICE device = new ST_PARAM_EDEVICE();
            switch (col)
            {
                // All three receive I/O columns share the receive device's radix, so a hex device
                // shows all three in hex.
                case (int)SafetyCommunicationSIL2ColType.ReceivePoint:
                case (int)SafetyCommunicationSIL2ColType.ReceiveUnitIONo:
                case (int)SafetyCommunicationSIL2ColType.ReceiveEndIONo:
                    device = m_stReceiveUnitDevice;
                    break;
                // Likewise, the three send I/O columns follow the send device's radix.
                case (int)SafetyCommunicationSIL2ColType.SendPoint:
                case (int)SafetyCommunicationSIL2ColType.SendUnitIONo:
                case (int)SafetyCommunicationSIL2ColType.SendEndIONo:
                    device = m_stSendUnitDevice;
                    break;
                default:
                    break;
            }

            // WindowsParameterAccessorのGetDevRadix()を使用して、表示切り替えの有無を取得し返す
            return m_DevInfo.GetDevRadix(device);
        }

        /// <summary>
        /// 指定したセルの最大文字数(全角文字数)を取得する。
        /// </summary>
        /// <param name="col">列番号</param>
        /// <returns>指定したセルの最大文字列(全角文字数)</returns>
        public override uint GetMaxLength(int col)
        {
            // Columns not listed return 0. The six-character I/O limit is also used as the hex
            // width by the I/O getters, so device number 0x1A is shown as 00001A.
            uint maxLength = 0;
            switch (col)
            {
                case (int)SafetyCommunicationSIL2ColType.NetworkNo:
                    // ネットワーク番号
                    maxLength = 3;
                    break;
                case (int)SafetyCommunicationSIL2ColType.StationNo:
                    // 局番
                    maxLength = 3;
                    break;
                case (int)SafetyCommunicationSIL2ColType.TransmissionIntervalMonitoringTime:
                    // 伝送間隔監視時間
                    maxLength = 6;
                    break;
                case (int)SafetyCommunicationSIL2ColType.SafetyRefreshMonitoringTime:
                    // 安全リフレッシュ監視時間
                    maxLength = 6;
                    break;
                case (int)SafetyCommunicationSIL2ColType.ReceivePoint:
                case (int)SafetyCommunicationSIL2ColType.ReceiveUnitIONo:
                case (int)SafetyCommunicationSIL2ColType.ReceiveEndIONo:
                case (int)SafetyCommunicationSIL2ColType.SendPoint:
                case (int)SafetyCommunicationSIL2ColType.SendUnitIONo:
                case (int)SafetyCommunicationSIL2ColType.SendEndIONo:
                    maxLength = 6;
                    break;
                default:
                    // 上要素に上記以外は存在しないため
                    break;
            }

            return maxLength;
        }

        #endregion

        /// <summary>
        /// 各セル表示データ取得処理を行う。
        /// </summary>
        /// <param name="itemText">項目テキスト文字列配列</param>
        public override void GetFieldTextData(ref List<string> itemText)
        {
            // szDispStr is reused for every column: each getter overwrites it through ref and the
            // current value is appended. The order of the appends is therefore the column order of
            // the row.
            string szDispStr = "";
            // The displayed row number is DispRow minus 2, so DispRow 3 shows as row 1.
            int nRow = DispRow - 3 + 1;

            // 01:行
            itemText.Add(nRow.ToString());
            // 02:通信相手
            GetCommunicationTarget(ref szDispStr);
            itemText.Add(szDispStr);
            // 03:ネットワーク番号
            GetNetworkNo(ref szDispStr);
            itemText.Add(szDispStr);
            // 04:局番
            GetStationNo(ref szDispStr);
            itemText.Add(szDispStr);
            // 05:局種別
            GetStationType(ref szDispStr);
            itemText.Add(szDispStr);
            // 06:親機局番号・形名占有局番号(Q00J/Q00の場合はマルチCPU中の自CPU No.)
            GetBaseNo(ref szDispStr);
            itemText.Add(szDispStr);
            // 07:スロット番号(Q00J/Q00の場合はマルチCPUスロットNo.)
            GetSlotNo(ref szDispStr);
            itemText.Add(szDispStr);
            // 08:ユニット名称
            GetUnitName(ref szDispStr);
            itemText.Add(szDispStr);
            // 09:通信先CPU
            GetCommunicationDestination(ref szDispStr);
            itemText.Add(szDispStr);
            // 10:Open種類
            GetOpenType(ref szDispStr);
            itemText.Add(szDispStr);
            // 11:伝送間隔監視時間
            GetTransmissionIntervalMonitoringTime(ref szDispStr);
            itemText.Add(szDispStr);
            // 12:安全リフレッシュ監視時間
            GetSafetyRefreshMonitoringTime(ref szDispStr);
            itemText.Add(szDispStr);
            // 13:受信側(局・CPU)局（固定文字）
            szDispStr = StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71027_MELSEC_CC_IEFBasic_Remote_I);  //［ Melsec CC-IEFBasic リモートI/O局 ］

            // The receive target cell is the fixed label followed by "->", while the last cell is
            // "->" followed by the same label.
            szDispStr += "->";
            itemText.Add(szDispStr);
            // 14:受信側CPU
            GetReceiveUnitDevice(ref szDispStr);
            itemText.Add(szDispStr);
            // 15:受信側先頭I/O No. (10進)
            GetReceivePoint(ref szDispStr);
            itemText.Add(szDispStr);
            // 16:受信側最終I/O No. (10進)
            GetReceiveUnitIONo(ref szDispStr);
            itemText.Add(szDispStr);
            // 17:受信側(局・CPU)局（固定文字）
            GetReceiveEndIONo(ref szDispStr);
            itemText.Add(szDispStr);
            // 18:送信側(局・CPU)局（固定文字）
            GetSendUnitDevice(ref szDispStr);
            itemText.Add(szDispStr);
            // 19:送信側CPU
            GetSendPoint(ref szDispStr);
            itemText.Add(szDispStr);
            // 20:送信側先頭I/O No. (10進)
            GetSendUnitIONo(ref szDispStr);
            itemText.Add(szDispStr);
            // 21:送信側最終I/O No. (10進)
            GetSendEndIONo(ref szDispStr);
            itemText.Add(szDispStr);
            // 22:送信側(局・CPU)局（固定文字）
            szDispStr = "->";
            szDispStr += StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71027_MELSEC_CC_IEFBasic_Remote_I);  //［ Melsec CC-IEFBasic リモートI/O局 ］
            itemText.Add(szDispStr);
        }

        /// <summary>
        /// 親機局番号・形名占有局番号(Q00J/Q00の場合はマルチCPU中の自CPU No.)取得。
        /// </summary>
        /// <param name="szDispStr">ディスプレイ文字列</param>
        public void GetBaseNo(ref string szDispStr)
        {
            // The label is shown only when the stored number is a dictionary key and the station
            // is a remote device; in every other case the cell is blank.
            if (false == m_BaseNoDictionary.ContainsKey(m_wBaseNo))
            {
                szDispStr = "";
                return;
            }

            if (SafetyCommunicationStationType.RemoteDevice == m_wStationType)
            {
                szDispStr = m_BaseNoDictionary[m_wBaseNo];
                return;
            }

            szDispStr = "";
        }

        /// <summary>
        /// スロット番号(Q00J/Q00の場合はマルチCPUスロットNo.)取得。
        /// </summary>
        /// <param name="szDispStr">ディスプレイ文字列</param>
        public void GetSlotNo(ref string szDispStr)
        {
            // The slot is shown in decimal only for remote-device stations; other station types
            // get an empty cell, as with the base number.
            if (SafetyCommunicationStationType.RemoteDevice == m_wStationType)
            {
                szDispStr = m_wSlotNo.ToString();
                return;
            }

            szDispStr = "";
        }

        /// <summary>
        /// 通信相手セット処理。
        /// </summary>
        /// <param name="editData">編集データ</param>
        /// <param name="networkNo">ネットワーク番号</param>
        public override bool SetCommunicationTarget(string editData, uint networkNo)
        {
            // Display text is mapped back to its dictionary key, so editData is expected to be one
            // of the strings from the combo list.
            ushort target = GetKeyByValue(m_CommunicationDictionary, editData);

            // 値に変更が無い場合は、何もしない
            if (m_wCommunicationTarget == target)
            {
                return false;
            }

            // 安全局が定義されている場合は、メッセージボックスを表示
            if (0 != m_wCommunicationTarget)
            {
                // Any change away from a target that is already set first asks for confirmation,
                // with No as the default button.
                DialogResult result = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71040_StringInfo), 
                    StringResource.Instance.GetString(GXW3StringID.GXW3StringID_10000_Error), 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Exclamation, 
                    MessageBoxDefaultButton.Button2);

                // Yesの場合以外は何もしない
                if (DialogResult.Yes == result)
                {

                    // 安全局が定義されている場合は、クリア処理を行い、Modifiedフラグをtrueにする
                    Clear();
                    // Yes clears the whole row through this class's Clear, including the SIL2
                    // fields, and marks it modified. The newly chosen target is not stored in this
                    // call.
                    Modified = true;
                    return false;
                }
                // No leaves every field unchanged.
                return false;

            }

            // 有効局の場合は、変更不可
            if ((ushort)SafetyCommunicationCommunicationTarget.SameNetwork == target)
            {
                // For unit station types 0 and 4 the SameNetwork target is refused: true is
                // returned and nothing is stored. This is the only path that returns true.
                if ((0 == m_UnitStationType) || ((4 == m_UnitStationType)))
                {
                    return true;
                }
            }


            // 局更新
            m_wCommunicationTarget = target;

            // A newly stored target resets the connection settings: open type 0, transmission
            // interval 400000 and safety refresh time 3000000. The refresh value matches what
            // CreateSelectedData and SetOpenType restore.
            m_wOpenType = 0;						// Open種類(OpenType)
            m_dwTransmissionIntervalMonitoringTime = 400000;        // 伝送間隔監視時間(TransmissionIntervalMonitoringTime)
            m_dwSafetyRefreshMonitoringTime = 3000000;              // 安全リフレッシュ監視時間(SafetyRefreshMonitoringTime)

            // 変更有り
            Modified = true;
            // A stored change still returns false, so callers see a change through Modified, not
            // through the return value.
            return false;
        }

        /// <summary>
        /// Open種類セット処理。
        /// </summary>
        /// <param name="editData">編集データ</param>
        public override void SetOpenType(string editData)
        {
            // 値がない場合は初期値で入れ直す
            if (string.IsNullOrEmpty(editData))
            {
                // An empty entry is treated as choosing ELVIVIA connection. This indexer throws if
                // the open type dictionary has no entry for that key.
                editData = m_OpenTypeDictionary[(ushort)SafetyCommunicationOpenType.Active];
            }

            // 同じ値は変更しない
            if (m_wOpenType == GetKeyByValue(m_OpenTypeDictionary, editData))
            {
                return;
            }

            // Choosing SLMP zeroes the safety refresh time and the vendor identity fields. Only a
            // later switch from SLMP back to ELVIVIA connection restores the 3000000 default;
            // switching from SLMP to any other type leaves the time at 0.
            if ((ushort)SafetyCommunicationOpenType.Passive == GetKeyByValue(m_OpenTypeDictionary, editData))
            {
                // 安全リフレッシュ監視時間(次通知SLMP交信から端局の安全シーケンスプログラム処理へ、
                // 切り替え時にクリアする安全通信データが擬似的に受信完了が取れた状態になるまでの監視時間)
                m_dwSafetyRefreshMonitoringTime = 0;

                // SLMPの場合、ベンダコードから接頭語文字列は定義不要
                m_wVendorCode = 0;          // ベンダコード
                m_dwVendorUnitNameCode = 0; // ベンダ提供機種名コード
                m_wUnitTechnicalVersion = 0;// ユニット技術バージョン

            }

            // This test reads the old key before it is overwritten below, which is why the
            // refresh-time restore must stay ahead of the assignment to m_wOpenType.
            if ((ushort)SafetyCommunicationOpenType.Passive == m_wOpenType && GetKeyByValue(m_OpenTypeDictionary, editData) == (ushort)SafetyCommunicationOpenType.Active)
            {

                m_dwSafetyRefreshMonitoringTime = 3000000; // 安全リフレッシュ監視時間(次通知SLMP交信から端局の安全シーケンスプログラム処理へ、

            }

            // Stores the new key and marks the row modified; reaching this line means the key
            // differed from the current one.
            m_wOpenType = GetKeyByValue(m_OpenTypeDictionary, editData);
            Modified = true;
        }

        /// <summary>
        /// 伝送間隔監視時間セット処理。
        /// </summary>
        /// <param name="editData">編集データ</param>
        public override void SetTransmissionIntervalMonitoringTime(string editData)
        {
            // 値がない場合はデフォルト値で入れ直す
            if (string.IsNullOrEmpty(editData))
            {
                // An empty cell restores the default, written as 400 with one decimal place
                // through NumberFormat.DefaultInfo, and then goes through the same validation as
                // typed text.
                editData = (400m).ToString("F1", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
            }

            // time receives a value only when NormalizeDoubleValue accepts the text against the
            // SIL2 minimum and maximum from the window info; a rejected entry changes nothing.
            uint time = 0;

            // 値の変換チェック
            if (false == NormalizeDoubleValue(editData, 
                m_stWndInfo.dwTransmissionIntervalMonitoringTimeSIL2Min, 
                m_stWndInfo.dwTransmissionIntervalMonitoringTimeSIL2Max, 
                1, 
                GXW3StringID.GXW3StringID_71033_TransmissionIntervalMonitoringTime,
                ref time))
            {
                // 何もしない
                return;
            }

            // 同じ値は無視する
            if (m_dwTransmissionIntervalMonitoringTime == time)
            {
                return;
            }

            // Only a real change sets Modified, so entering the current value again leaves the row
            // unmodified.
            m_dwTransmissionIntervalMonitoringTime = time;
            Modified = true;
        }

        /// <summary>
        /// 安全リフレッシュ監視時間セット処理。
        /// </summary>
        /// <param name="editData">編集データ</param>
        public override void SetSafetyRefreshMonitoringTime(string editData)
        {
            // 値がない場合はデフォルト値で入れ直す
            if (string.IsNullOrEmpty(editData))
            {
                // The default safety refresh time is 3000 in the same one-decimal form and is then
                // validated like typed input.
                editData = (3000m).ToString("F1", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
            }

            // Validated against the SIL2 safety refresh limits from the window info; a rejected
            // value leaves the field unchanged.
            uint time = 0;

            // 値の変換チェック
            if (false == NormalizeDoubleValue(editData,
                m_stWndInfo.dwSafetyRefreshMonitoringTimeSIL2Min, 
                m_stWndInfo.dwSafetyRefreshMonitoringTimeSIL2Max, 
                1, 
                GXW3StringID.GXW3StringID_71035_SafetyRefreshMonitoringTime,
                ref time))
            {
                // 何もしない
                return;
            }

            // 同じ値は無視する
            if (m_dwSafetyRefreshMonitoringTime == time)
            {
                return;
            }

            // Same change-only rule as the transmission interval.
            m_dwSafetyRefreshMonitoringTime = time;
            Modified = true;
        }

        /// <summary>
        /// 親機局番号・形名占有局番号(Q00J/Q00の場合はマルチCPU中の自CPU No.)セット処理。
        /// </summary>
        /// <param name="editData">編集データ</param>
        public void SetBaseNo(string editData)
        {
            // Empty text is ignored and does not reset the base number.
            if (string.IsNullOrEmpty(editData))
            {
                // 何もしない
                return;
            }

            // The label is mapped back to its key in m_BaseNoDictionary, which CreateBaseNoList
            // must already have built.
            ushort target = GetKeyByValue(m_BaseNoDictionary, editData);

            if (m_wBaseNo != (ushort)target)
            {
                // Modified is not set here, the same as in SetSlotNo.
                m_wBaseNo = (ushort)target;
            }
        }

        /// <summary>
        /// スロット番号(Q00J/Q00の場合はマルチCPUスロットNo.)セット処理。
        /// </summary>
        /// <param name="editData">編集データ</param>
        public void SetSlotNo(string editData)
        {
            if (string.IsNullOrEmpty(editData))
            {
                // 何もしない
                return;
            }

            // Text that is not a whole number from 0 to 65535, such as "-1" or "70000", fails
            // TryParse and is ignored.
            ushort num = 0;
            // 値の変換チェック
            // 変更がなければ、何もしない
            if (true == ushort.TryParse(editData, out num))
            {
                // Modified時の上位処理のため、SetNumberChange()は使用しない
                if (m_wSlotNo != num)
                {
                    m_wSlotNo = num;
                }
            }
        }

        /// <summary>
        /// 受信側(局・CPU)取得。
        /// </summary>
        /// <param name="szDispStr">ディスプレイ文字列</param>
        public override void GetReceiveUnitDevice(ref string szDispStr)
        {
            // Starts blank, so the cell stays empty if the device code is unknown, the hardware
            // info cannot be reached, or the unit is a fixed output unit.
            szDispStr = "";
            if (m_DeviceKindDictionary.ContainsKey((ushort)m_stReceiveUnitDevice.ucDevCode))
            {
                HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();
                // HWInfoに接続処理
                if (false == hwInfoAccessor.ConnectHWInfo())
                {
                    return;
                }

                if (false == hwInfoAccessor.IsDiagnosticFunctionsOutputUnit(m_wUnitCode))
                {
                    // 指定可能なデバイス
                    szDispStr = m_DeviceKindDictionary[(ushort)m_stReceiveUnitDevice.ucDevCode];
                }
            }
        }

        /// <summary>
        /// 受信側先頭I/O No. (10進)取得。
        /// </summary>
        /// <param name="szDispStr">ディスプレイ文字列</param>
        public override void GetReceiveUnitIONo(ref string szDispStr)
        {
            // The unset marker left by ClearReceiveUnitDevice shows as an empty cell.
            if (uint.MaxValue == m_stReceiveUnitDevice.dwDevNo)
            {
                szDispStr = string.Empty;
                return;
            }

            // Hex devices are zero-padded to the column's maximum length of six digits, so 255
            // becomes 0000FF; other devices use plain decimal with no padding.
            if ("X" == m_DevInfo.GetDevRadix(m_stReceiveUnitDevice))
            {
                szDispStr = m_stReceiveUnitDevice.dwDevNo.ToString(string.Format("X{0}", GetMaxLength((int)SafetyCommunicationSIL2ColType.ReceiveUnitIONo)));
                return;
            }

            szDispStr = m_stReceiveUnitDevice.dwDevNo.ToString("D");
        }

        /// <summary>
        /// 受信側最終I/O No. (10進)取得。
        /// </summary>
        /// <param name="szDispStr">ディスプレイ文字列</param>
        public override void GetReceiveEndIONo(ref string szDispStr)
        {
            // Unlike the device number, the end number needs the hardware info; if the connection
            // fails, szDispStr keeps the value the caller passed in.
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();
            // HWInfoに接続処理
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                return;
            }

            // The cell is blank when the end number is unset or the unit is a fixed output unit,
            // the same unit case that locks it in IsReadOnlyReceiveReceiveEndIO.
            if ((uint.MaxValue == m_dwReceiveEndIONo) || hwInfoAccessor.IsDiagnosticFunctionsOutputUnit(m_wUnitCode))
            {
                szDispStr = string.Empty;
                return;
            }

            // The radix comes from the receive device, not from the end number, so the start and
            // end of a range always use the same base.
            if ("X" == m_DevInfo.GetDevRadix(m_stReceiveUnitDevice))
            {
                szDispStr = m_dwReceiveEndIONo.ToString(string.Format("X{0}", GetMaxLength((int)SafetyCommunicationSIL2ColType.ReceiveEndIONo)));
                return;
            }

            szDispStr = m_dwReceiveEndIONo.ToString("D");
        }

        /// <summary>
        /// 送信側(局・CPU)取得。
        /// </summary>
        /// <param name="szDispStr">ディスプレイ文字列</param>
        public override void GetSendUnitDevice(ref string szDispStr)
        {
            // Send-side counterpart of GetReceiveUnitDevice; here a fixed input unit blanks the
            // cell.
            szDispStr = "";
            if (m_DeviceKindDictionary.ContainsKey((ushort)m_stSendUnitDevice.ucDevCode))
            {
                HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();
                // HWInfoに接続処理
                if (false == hwInfoAccessor.ConnectHWInfo())
                {
                    return;
                }

                if (false == hwInfoAccessor.IsDiagnosticFunctionsInputUnit(m_wUnitCode))
                {
                    // 指定可能デバイス
                    szDispStr = m_DeviceKindDictionary[(ushort)m_stSendUnitDevice.ucDevCode];
                }
            }
        }

        /// <summary>
        /// 送信側先頭I/O No. (10進)取得。
        /// </summary>
        /// <param name="szDispStr">ディスプレイ文字列</param>
        public override void GetSendUnitIONo(ref string szDispStr)
        {
            // Same formatting as GetReceiveUnitIONo, applied to the send device and its unset
            // marker.
            if (uint.MaxValue == m_stSendUnitDevice.dwDevNo)
            {
                szDispStr = string.Empty;
                return;
            }

            if ("X" == m_DevInfo.GetDevRadix(m_stSendUnitDevice))
            {
                szDispStr = m_stSendUnitDevice.dwDevNo.ToString(string.Format("X{0}", GetMaxLength((int)SafetyCommunicationSIL2ColType.SendUnitIONo)));
                return;
            }

            szDispStr = m_stSendUnitDevice.dwDevNo.ToString("D");
        }

        /// <summary>
        /// 送信側最終I/O No. (10進)取得。
        /// </summary>
        /// <param name="szDispStr">ディスプレイ文字列</param>
        public override void GetSendEndIONo(ref string szDispStr)
        {
            // If the connection fails, szDispStr keeps the value the caller passed in.
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();
            // HWInfoに接続処理
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                return;
            }

            // Blank for the unset marker or a fixed input unit, matching the send-side lock in
            // IsReadOnlySendSendEndIO.
            if ((uint.MaxValue == m_dwSendEndIONo) || hwInfoAccessor.IsDiagnosticFunctionsInputUnit(m_wUnitCode))
            {
                szDispStr = string.Empty;
                return;
            }

            if ("X" == m_DevInfo.GetDevRadix(m_stSendUnitDevice))
            {
                szDispStr = m_dwSendEndIONo.ToString(string.Format("X{0}", GetMaxLength((int)SafetyCommunicationSIL2ColType.SendEndIONo)));
                return;
            }

            szDispStr = m_dwSendEndIONo.ToString("D");
        }

        /// <summary>
        /// エラー位置を安全通信情報セル位置へ変換を行う。
        /// </summary>
        /// <param name="errPos">エラー位置</param>
        /// <param name="inputPoint">入力点フラグ</param>
        /// <param name="safetyComCol">安全通信情報カラム</param>
        /// <returns>変換できた場合はTrue</returns>
        public override bool ErrPosToSafetyComCol(uint errPos, bool inputPoint, ref int safetyComCol)
        {
            // Error position codes from SafetyCommunicationColType are mapped to this row's SIL2
            // column numbers. The result is true only when that column is editable now; for
            // example, ErrPos_StationNo on a remote-device station maps to StationNo but returns
            // false because that column is locked.
            switch (errPos)
            {
                case (uint)SafetyCommunicationColType.ErrPos_CommunicationTarget:
                    // 通信相手
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.CommunicationTarget;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_NetworkNo:
                    // ネットワーク番号
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.NetworkNo;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_StationNo:
                    // 局番
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.StationNo;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_CommunicationDestination:
                    // 通信先CPU
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.CommunicationDestination;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_OpenType:
                    // Open種類
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.OpenType;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_TransmissionIntervalMonitoringTime:
                    // 伝送間隔監視時間
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.TransmissionIntervalMonitoringTime;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_SafetyRefreshMonitoringTime:
                    // 安全リフレッシュ監視時間
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.SafetyRefreshMonitoringTime;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_ReceiveUnitDevice:
                    // 受信側CPU
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.ReceiveUnitDevice;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_ReceivePoint:
                    // 受信側先頭I/O No.
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.ReceivePoint;
                    break;

                // kxスレーブ対応：受信側最終I/O No.
                case (uint)SafetyCommunicationColType.ErrPos_ReceiveUnitNo:
                    // 受信側最終I/O No.
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.ReceiveUnitIONo;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_ReceiveEndNo:
                    // 受信側(局・CPU)
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.ReceiveEndIONo;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_SendUnitDevice:
                    // 送信側CPU
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.SendUnitDevice;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_SendPoint:
                    // 送信側先頭I/O No.
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.SendPoint;
                    break;

                // kxスレーブ対応：送信側最終I/O No.
                case (uint)SafetyCommunicationColType.ErrPos_SendUnitNo:
                    // 送信側最終I/O No.
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.SendUnitIONo;
                    break;
                case (uint)SafetyCommunicationColType.ErrPos_SendEndNo:
                    // 送信側(局・CPU)
                    safetyComCol = (int)SafetyCommunicationSIL2ColType.SendEndIONo;
                    break;
                // Position 0 becomes column -1, which none of the mapped cases use.
                case 0:
                    safetyComCol = -1;
                    break;
                // Any other code leaves safetyComCol as the caller passed it, and that value is
                // what the read-only check then tests.
                default:
                    break;
            }

            // 編集可能かチェック
            if (true == IsReadOnlyCol(safetyComCol, inputPoint))
            {
                // 読取専用の場合NG
                return false;
            }

            // 変換できたらOK
            return true;
        }

        /// <summary>
        /// 安全通信情報選択画面上の値を反映する。
        /// </summary>
        /// <param name="itemInfo">表示名称と内部データを格納したデータオブジェクト</param>
        /// <param name="networkNo">ネットワーク番号</param>
        public override void CreateSelectedData(SafetyCommunicationSelectItemInfo itemInfo, uint networkNo)
        {
            // 基本情報セット
            base.CreateSelectedData(itemInfo, networkNo);

            // 安全リフレッシュ監視時間は初期値に戻す
            m_dwSafetyRefreshMonitoringTime = 3000000;

            // The refresh-time reset above runs after the base copy and before this cast. It
            // overrides whatever the base set, and it applies even when itemInfo is not SIL2 data
            // and the method returns here.
            SafetyCommunicationSIL2SelectItemInfo sil2Info = itemInfo as SafetyCommunicationSIL2SelectItemInfo;
            if (null == sil2Info)
            {
                return;
            }

            // SIL2固有項目情報セット
            m_wBaseNo = sil2Info.m_BaseNo;							// 親機局番号・形名占有局番号(Q00J/Q00の場合はマルチCPU中の自CPU No.)
            // The select info's m_BaseSlotNo feeds m_wSlotNo; the unit code kept here is what
            // every fixed input and fixed output check in this class tests.
            m_wSlotNo = sil2Info.m_BaseSlotNo;							// スロット番号(Q00J/Q00の場合はマルチCPUスロットNo.)
            m_wUnitCode = sil2Info.m_wUnitCode;						// ユニット形名コード を保持しておく
            m_wHeadIO = sil2Info.m_wHeadIO;
        }

        /// <summary>
        /// WindowsParametereAccessor側から取得した「CCIEFBasic安全局の情報」を反映
        /// </summary>
        /// <param name="itemInfo">表示名称と内部データを格納したデータオブジェクト(内部構造がST_PARAM_WNDINFO_SAFETYCOMMUNICATION_SIL2_SLAVEのデータ)</param>
        public override void UpdateSelectedData(SafetyCommunicationSelectItemInfo itemInfo)
        {
            // itemInfo must be a SafetyCommunicationSIL2SelectItemInfo, since its station type is
            // read straight after the cast.
            SafetyCommunicationSIL2SelectItemInfo sil2Info = itemInfo as SafetyCommunicationSIL2SelectItemInfo;

            // SIL2固有項目情報セット
            if (SafetyCommunicationStationType.RemoteDevice != sil2Info.m_StationType)
            {
                // ParameterAccessor側からの条件で、「CCIEFBasic安全局の情報」の形名が「CCIEFBasic安全局」でなければreturn
                return;
            }

            // Nothing is copied and Modified is unchanged if the hardware info is unreachable,
            // because the unit-code transition below needs it.
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();
            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                return;
            }

            // ↓ ここから、ITEMINFO[st_ST_PARAM_WNDINFO_SAFETYCOMMUNICATION_SIL2_SLAVE]から変数にデータセットしている
            m_dwStationNo = sil2Info.m_StationNo;					// Melsec CC-IEFBasic安全局(局番)
            m_wStationType = sil2Info.m_StationType;				// 局種別CCIEFBasic安全局
            m_wBaseNo = sil2Info.m_BaseNo;							// 親機局番号・形名占有局番号(Q00J/Q00の場合はマルチCPU中の自CPU No.)
            m_wSlotNo = sil2Info.m_BaseSlotNo;						// スロット番号(Q00J/Q00の場合はマルチCPUスロットNo.)
            m_szUnitName = sil2Info.m_UnitName;						// ユニット名称

            // 形名コードを更新
            m_wVendorCode = sil2Info.m_wVendorCode;					// ベンダコード
            m_dwVendorUnitNameCode = sil2Info.m_dwVendorUnitNameCode;	// ベンダ提供機種名コード
            m_wUnitTechnicalVersion = sil2Info.m_wUnitTechnicalVersion;// ユニット技術バージョン

            // Open type and CRC are taken as they are, without the refresh-time and vendor resets
            // that SetOpenType applies.
            m_wOpenType = sil2Info.m_OpenType;						// Open
            m_szCRC = sil2Info.m_CRC;	// CRC
            m_wHeadIO = sil2Info.m_wHeadIO;	// ヘッドI/O番号

            // 固定出力ユニットかどうかを更新（処理の中には、固定入出力ユニットは存在しない）
            if (hwInfoAccessor.IsDiagnosticFunctionsInputUnit(m_wUnitCode))
            {
                // 固定入力ユニット
                m_wUnitCode = sil2Info.m_wUnitCode;				// ユニット形名コード
                // The outer branch tested the old m_wUnitCode before it was overwritten; this test
                // checks the new code. From a fixed input unit the send device is cleared, and the
                // receive device too if the new unit is a fixed output unit.
                if (hwInfoAccessor.IsDiagnosticFunctionsOutputUnit(sil2Info.m_wUnitCode))
                {
                    // 変更後：固定入出力ユニット⇒送信データデバイスクリア、受信データデバイスクリア
                    ClearDevice();
                }
                else
                {
                    // 変更後：固定入力ユニット
                    // 送信データデバイスクリア
                    ClearSendUnitDevice();
                }
            }
            else if (hwInfoAccessor.IsDiagnosticFunctionsOutputUnit(m_wUnitCode))
            {
                // 固定出力ユニット
                m_wUnitCode = sil2Info.m_wUnitCode;				// ユニット形名コード
                // Mirror case for an old fixed output unit: the receive device is cleared, and the
                // send device too if the new unit is a fixed input unit.
                if (hwInfoAccessor.IsDiagnosticFunctionsInputUnit(sil2Info.m_wUnitCode))
                {
                    // 変更後：固定入出力ユニット⇒送信データデバイスクリア、受信データデバイスクリア
                    ClearDevice();
                }
                else
                {
                    // 変更後：固定出力ユニット
                    // 受信データデバイスクリア
                    ClearReceiveUnitDevice();
                }
            }
            else
            {
                // 通常ユニット
                m_wUnitCode = sil2Info.m_wUnitCode;				// ユニット形名コード
                // From an ordinary unit, only the side the new unit cannot use is cleared: send
                // for a fixed input unit, receive for a fixed output unit. For example, switching
                // to a fixed input unit resets the send device number to uint.MaxValue and its
                // point count to 0.
                if (hwInfoAccessor.IsDiagnosticFunctionsInputUnit(sil2Info.m_wUnitCode))
                {
                    // 変更後：固定入力ユニット
                    // 送信データデバイスクリア
                    ClearSendUnitDevice();
                }
                else if (hwInfoAccessor.IsDiagnosticFunctionsOutputUnit(sil2Info.m_wUnitCode))
                {
                    // 変更後：固定出力ユニット
                    // 受信データデバイスクリア
                    ClearReceiveUnitDevice();
                }
            }
            // Modified is set on every path past the station-type and connection checks, even when
            // the copied values equal the old ones.
            Modified = true;
        }

        /// <summary>
        /// 通信相手(局）リストを作成する処理を行う。
        /// </summary>
        protected override void CreateList()
        {
            // The base lists are built first, then the base-number dictionary that GetBaseNo,
            // SetBaseNo and the combo text depend on.
            base.CreateList();
            CreateBaseNoList();
        }

        /// <summary>
        /// 通信相手(局）リストを作成する処理を行う
        /// </summary>
        protected override void CreateCommunicationTargetList()
        {
            // For other unit station types the dictionary is not assigned here and keeps its
            // earlier contents; GetComboSelection likewise offers only the blank entry for them.
            if ((0 == m_UnitStationType) || ((4 == m_UnitStationType)))
            {
                // The blank entry maps " " back to None, so choosing the blank combo row in
                // SetCommunicationTarget resolves to the None key.
                m_CommunicationDictionary = new Dictionary<ushort, string>
                {
                    // 有効マスター
                    {(ushort)SafetyCommunicationCommunicationTarget.SameNetwork, StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71050_OtherMaster)},
                    // ブランク
                    {(ushort)SafetyCommunicationCommunicationTarget.None, " "}
                };
            }
        }

        /// <summary>
        /// 親機局番号・形名占有局番号(Q00J/Q00の場合はマルチCPU中の自CPU No.)リストを作成する処理を行う
        /// </summary>
        private void CreateBaseNoList()
        {
            // Eight entries keyed by the SafetyCommunicationBaseNo values, each label loaded from
            // the string resources; a stored base number outside these keys shows as an empty cell
            // in GetBaseNo.
            m_BaseNoDictionary = new Dictionary<ushort, string>
            {
                {(ushort)SafetyCommunicationBaseNo.MAIN, StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71113_ServiceNo)},     //サービス
                {(ushort)SafetyCommunicationBaseNo.Extension1, StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71114_SlotNo0)},	        //スロット 0
                {(ushort)SafetyCommunicationBaseNo.Extension2, StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71115_SlotNo1)},	        //スロット 1
                {(ushort)SafetyCommunicationBaseNo.Extension3, StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71116_SlotNo2)},	        //スロット 2
                {(ushort)SafetyCommunicationBaseNo.Extension4, StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71117_SlotNo3)},	        //スロット 3
                {(ushort)SafetyCommunicationBaseNo.Extension5, StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71118_SlotNo4)},	        //スロット 4
                {(ushort)SafetyCommunicationBaseNo.Extension6, StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71119_SlotNo5)},	        //スロット 5
                {(ushort)SafetyCommunicationBaseNo.Extension7, StringResource.Instance.GetString(GXW3StringID.GXW3StringID_71120_SlotNo6)},	        //スロット 6
            };

        }
    }
}
