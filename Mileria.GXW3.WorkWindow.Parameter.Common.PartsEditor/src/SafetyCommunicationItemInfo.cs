/*
 * Holds one row of a safety-communication parameter grid and turns the user's edits into checked
 * numeric settings. Clear first puts every field at an "unset" marker, mostly the type's maximum
 * value. The grid then asks the row, column by column, for its input type, combo items, read-only
 * state and display text, and GetFieldTextData writes the cells in column order. Each setter
 * parses the edited text, checks or rounds it against limits from the window info and the nested
 * DevInfo table, updates the fields and sets Modified, and shows a message box when it rejects or
 * corrects a value. DeviceSettingChanged keeps each device's start number, END number and point
 * count consistent, and safety protocol version 2 caps the point counts through a computed safety
 * data size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全通信各項目(3・4行目)のアイテム情報
    /// </summary>
    public class SafetyCommunicationItemInfo
    {
        /// <summary>
        /// ユニット情報
        /// </summary>
        protected ST_PARAM_WNDINFO_SAFETYCOMMUNICATION m_stWndInfo;

        /// <summary>
        /// デバイス情報
        /// </summary>
        protected DevInfo m_DevInfo;

        /// <summary>
        /// ユニット局種別
        /// </summary>
        protected uint m_UnitStationType;

        /// <summary>
        /// 安全プロトコルバージョンの設定可否
        /// </summary>
        protected bool m_bCanSetSafetyProtocolVersion;

        /// <summary>
        /// 伝送相手タイプ値
        /// </summary>
        public ushort m_wCommunicationTarget;

        /// <summary>
        /// ネットワークNo.値
        /// </summary>
        public uint m_dwNetworkNo;

        /// <summary>
        /// 局番値
        /// </summary>
        public uint m_dwStationNo;

        /// <summary>
        /// 伝送相手局局タイプ値
        /// </summary>
        public ushort m_wStationType;

        /// <summary>
        /// ユニット名
        /// </summary>
        public string m_szUnitName;

        /// <summary>
        /// ベンダーコード値
        /// </summary>
        public ushort m_wVendorCode;

        /// <summary>
        /// 機種コード値 (ベンダー固有のコード)
        /// </summary>
        public uint m_dwVendorUnitNameCode;

        /// <summary>
        /// ユニットバージョン値
        /// </summary>
        public ushort m_wUnitTechnicalVersion;

        /// <summary>
        /// 多重・専用値
        /// </summary>
        public ushort m_wOpenType;

        /// <summary>
        /// 次回転送監視時間
        /// </summary>
        public uint m_dwTransmissionIntervalMonitoringTime;

        /// <summary>
        /// 安全周期監視時間
        /// </summary>
        public uint m_dwSafetyRefreshMonitoringTime;

        /// <summary>
        /// CRC値
        /// </summary>
        public string m_szCRC;

        /// <summary>
        /// 受信先 局IO番号 END値
        /// </summary>
        public uint m_dwReceiveEndIONo;

        /// <summary>
        /// 受信元 ユニット局デバイス
        /// </summary>
        public ST_PARAM_EDEVICE m_stReceiveUnitDevice;

        /// <summary>
        /// 受信元 点数値
        /// </summary>
        public uint m_dwReceivePoint;

        /// <summary>
        /// 送信先 局IO番号 END値
        /// </summary>
        public uint m_dwSendEndIONo;

        /// <summary>
        /// 送信元ユニット局デバイス
        /// </summary>
        public ST_PARAM_EDEVICE m_stSendUnitDevice;

        /// <summary>
        /// 送信元 点数値
        /// </summary>
        public uint m_dwSendPoint;

        /// <summary>
        /// IPアドレス
        /// </summary>
        public uint m_dwIPAddress;

        /// <summary>
        /// CPU番号
        /// </summary>
        public ushort m_wCPUNo;

        /// <summary>
        /// 安全機能コード値
        /// </summary>
        public uint m_dwSafetyCode;

        /// <summary>
        /// 安全プロトコルバージョン値
        /// </summary>
        public byte m_ucSafetyProtocolVersion;

        /// <summary>
        /// 安全コミュニケーションデータサイズ値
        /// </summary>
        public ushort m_wSDataSize;

        // 表示は行うがユーザの設定変更を不可とする情報

        /// <summary>
        /// 伝送相手 アイテム情報
        /// </summary>
        protected Dictionary<ushort, string> m_CommunicationDictionary;

        /// <summary>
        /// 伝送相手局局タイプ アイテム情報
        /// </summary>
        protected Dictionary<ushort, string> m_StationTypeDictionary;

        /// <summary>
        /// 伝送相手局局タイプ 変換アイテム情報
        /// </summary>
        protected Dictionary<ushort, ushort> m_StationTypeConvertDictionary;

        /// <summary>
        /// 伝送相手 アイテム情報
        /// </summary>
        private Dictionary<uint, string> m_CommunicationDestinationDictionary;

        /// <summary>
        /// 多重・専用値 アイテム情報
        /// </summary>
        protected Dictionary<ushort, string> m_OpenTypeDictionary;

        /// <summary>
        /// デバイスID アイテム情報
        /// </summary>
        protected Dictionary<ushort, string> m_DeviceKindDictionary;

        /// <summary>
        /// 起点番号 アイテム情報
        /// </summary>
        protected Dictionary<ushort, string> m_BaseNoDictionary;

        /// <summary>
        /// 安全プロトコルバージョン
        /// </summary>
        private Dictionary<ushort, string> m_SafetyProtocolVersionDictionary;

        /// <summary>
        /// CC-Link IEField設定情報ファイル設定値
        /// </summary>
        private List<Domain.Managed.Parameter.St_Msf_Servicemgr_Cclinkief_Safetyinfo> m_pstCCLinkIEFieldSafetyInfoArray;

        /// <summary>
        /// Station parameters passed in at construction. Only the station kind is read from it: the
        /// constructor copies it into m_UnitStationType, where 0 selects the master branches and 1
        /// the slave branches of the target list, the combo items and the read-only checks.
        /// </summary>
        protected Utility.Managed.Parameter.ST_CCIEF_MSF_PARAM m_CCIEFPram;
        #region プロパティ

        /// <summary>
        /// Most setters set this to true when they actually change a value, and so do the
        /// confirmation clear, CreateSelectedData and UpdateSelectedData. The constructor sets it
        /// to false after Clear. SetStationType and SetUnitName change values without setting it.
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// Grid row index of this item. GetFieldTextData shows DispRow - 3 + 1 as the row number,
        /// so row 3 is shown as 1.
        /// </summary>
        public int DispRow { get; set; }

        /// <summary>
        /// Error entries keyed by int. Only their count is read here, through IsError. The
        /// constructor creates the dictionary empty, so IsError is false until something adds an
        /// entry.
        /// </summary>
        public Dictionary<int, Tuple<int, string>> ErrorInfos { get; set; }
        public bool IsError
        {
            get { return (ErrorInfos.Count > 0); }
        }
        #endregion

        #region 初期化

        /// <summary>
        ///　安全通信情報のインスタンスを生成
        /// </summary>
        /// <param name="wndIfo">安全通信のユニット情報</param>
        /// <param name="deviceRangeList">ローカルと共通パラメータのデバイス設定範囲情報</param>
        /// <param name="CCIEFPram">CCLinkIEF情報</param>
        /// <param name="bCanSetSafetyProtocolVersion">安全プロトコルバージョンの設定可否</param>
        /// <param name="pstCCLinkIEFieldSafetyInfoArray">CCLinkIEF設定情報</param>
        public SafetyCommunicationItemInfo(ST_PARAM_WNDINFO_SAFETYCOMMUNICATION wndIfo, 
                                            Dictionary<uint, Tuple<uint, uint>> deviceRangeList, 
                                            Utility.Managed.Parameter.ST_CCIEF_MSF_PARAM CCIEFPram,
                                            bool bCanSetSafetyProtocolVersion,
                                            List<Domain.Managed.Parameter.St_Msf_Servicemgr_Cclinkief_Safetyinfo> pstCCLinkIEFieldSafetyInfoArray)
        {
            // Clear runs first so that every field holds its unset marker before the window info
            // and the device table are built. Clear is virtual, so a derived override runs here,
            // before the derived constructor body.
            Clear();
            this.Modified = false;
            DispRow = 0;

            //ユニット構成情報取得
            m_stWndInfo = wndIfo;
            // Clear and Set are called on the window info before DevInfo is created, because the
            // DevInfo constructor reads m_stWndInfo.stDevInfo through its back-reference to this
            // item.
            m_stWndInfo.Clear();
            m_stWndInfo.Set();

            // DevInfo builds its per-device limits from stDevInfo and deviceRangeList. Every
            // device code in stDevInfo needs an entry in deviceRangeList, or the dictionary
            // indexer throws KeyNotFoundException.
            m_DevInfo = new DevInfo(this, deviceRangeList);

            m_CCIEFPram = CCIEFPram;
            // The station kind must be stored before CreateList runs, because
            // CreateCommunicationTargetList branches on it.
            m_UnitStationType = m_CCIEFPram.dwStationKind;
            m_bCanSetSafetyProtocolVersion = bCanSetSafetyProtocolVersion;
            m_pstCCLinkIEFieldSafetyInfoArray = pstCCLinkIEFieldSafetyInfoArray;

            this.ErrorInfos = new Dictionary<int, Tuple<int, string>>();
            // The value/text dictionaries are built last. The Get* display methods and the Set*
            // text lookups index them, so none of those calls works before this point.
            CreateList();
        }
        #endregion

        #region パラメータ設定
        /// <summary>
        /// パラメータの初期化
        /// </summary>
        public virtual void Clear()
        {
            // Target 0 means no partner has been chosen, and almost every read-only check tests
            // for it. A cleared row therefore locks every column except column 1.
            m_wCommunicationTarget = UInt16.MinValue;
            // UInt32.MaxValue and 0xFFFF mark a value as unset. The display getters turn them into
            // empty text, and the station-type, open-type and destination dictionaries map them to
            // a blank entry.
            m_dwNetworkNo = UInt32.MaxValue;
            m_dwStationNo = UInt32.MaxValue;
            m_wStationType = 0xffff;
            m_szUnitName = "";
            m_wVendorCode = UInt16.MaxValue;
            m_dwVendorUnitNameCode = UInt32.MaxValue;
            m_wUnitTechnicalVersion = UInt16.MaxValue;
            m_wOpenType = UInt16.MaxValue;
            m_dwTransmissionIntervalMonitoringTime = UInt32.MaxValue;
            m_dwSafetyRefreshMonitoringTime = UInt32.MaxValue;
            m_szCRC = "";
            m_dwReceiveEndIONo = UInt32.MaxValue;

            // Only dwDevNo is set on each fresh device struct. The point counts use 0, not
            // MaxValue, as their unset value, and the point getters show 0 as empty.
            m_stReceiveUnitDevice = new ST_PARAM_EDEVICE();
            m_stReceiveUnitDevice.dwDevNo = UInt32.MaxValue;
            m_dwReceivePoint = UInt32.MinValue;
            m_dwReceiveEndIONo = UInt32.MaxValue;

            m_stSendUnitDevice = new ST_PARAM_EDEVICE();
            m_stSendUnitDevice.dwDevNo = UInt32.MaxValue;
            m_dwSendPoint = UInt32.MinValue;
            m_dwSendEndIONo = UInt32.MaxValue;

            //表示は行るがユーザの設定変更を不可とする
            m_dwIPAddress = UInt32.MinValue;
            // The user sees these values but cannot edit them. Protocol version 0xFF matches the
            // blank key 255 of the version dictionary. It and data size 0xFFFF stay as they are
            // until a target or a selected station sets them.
            m_wCPUNo = UInt16.MinValue;
            m_dwSafetyCode = UInt32.MaxValue;
            m_ucSafetyProtocolVersion = 0xFF;
            m_wSDataSize = 0xFFFF;
        }
        /// <summary>
        /// カラム別入力タイプ取得
        /// </summary>
        /// <param name="col">カラム位置(1～)</param>
        /// <returns>入力タイプ(0:なし・1:コンボボックス・2:テキストボックス・3:その他)</returns>
        public virtual ushort GetInputType(int col)
        {
            // Column numbers here are the same positions GetFieldTextData writes. The row number
            // (index 0) and the two arrow labels (10 and 19) therefore fall to the default of no
            // input.
            ushort wType = 0;

            switch (col)
            {
                case 1:  // 伝送相手
                case 6:  // 伝送相手局局タイプ
                case 7:  // 多重・専用
                case 11: // 受信元デバイス
                case 15: // 送信元デバイス
                case 20: // 安全プロトコルバージョン
                    wType = 1;
                    break;
                case 2:  // ネットワークNo
                case 3: // 局番
                case 8:  // 次回転送監視時間
                case 9: // 安全周期監視時間
                case 12:// 受信元　点数
                case 13:// 受信元　局IO番号
                case 14: //受信元　局IO番号END
                case 16: //送信元　点数
                case 17: // 送信元　局IO番号
                case 18:// 送信元　局IO番号END
                    wType = 2;
                    break;
                case 4:  // 局タイプ
                case 5:  // ユニット名
                    wType = 3;
                    break;
                default:
                    wType = 0;
                    break;
            }

            return wType;
        }
        /// <summary>
        /// カラム別コンボボックスアイテム取得
        /// </summary>
        /// <param name="col">カラム位置(1～)</param>
        /// <returns>コンポボックスアイテム("|"セパレータ区切り)</returns>
        public virtual String GetComboSelection(int col)
        {
            // A '|' follows each item. The target, destination and device columns start with ' |'
            // as an empty choice, so two entries A and B give ' |A|B|'. Open type and protocol
            // version get no blank entry.
            string szSelection = "";
            switch (col)
            {
                case 1:   //伝送相手
                    {
                        szSelection += " |";
                        // A master (kind 0) lists every target entry from the window info. A slave
                        // (kind 1) offers only the first entry. Any other kind gets just the blank
                        // item.
                        if (0 == m_UnitStationType)
                        {
                            foreach (ST_PARAM_WNDINFO_COMBO wndComboItem in m_stWndInfo.stCommunicationTarget)
                            {
                                szSelection += wndComboItem.szItemName + "|";
                            }

                        }
                        else if (1 == m_UnitStationType)
                        {
                            // Index 0 is read directly, so for a slave row the window info must
                            // hold at least one target entry.
                            ST_PARAM_WNDINFO_COMBO tmp = m_stWndInfo.stCommunicationTarget[0];
                            szSelection += tmp.szItemName + "|";
                        }
                        break;
                    }
                case 6: //伝送相手局局タイプ
                    {
                        szSelection += " |";
                        foreach (ST_PARAM_WNDINFO_COMBO wndComboItem in m_stWndInfo.stCommunicationDestination)
                        {
                            szSelection += wndComboItem.szItemName + "|";
                        }
                        break;
                    }
                case 7:
                    {
                        foreach (ST_PARAM_WNDINFO_COMBO wndComboItem in m_stWndInfo.stOpenType)
                        {
                            szSelection += wndComboItem.szItemName + "|";
                        }
                        break;
                    }
                case 11:
                    {
                        szSelection += " |";
                        foreach (ST_PARAM_WNDINFO_COMBO wndComboItem in m_stWndInfo.stRecieveDev)
                        {
                            szSelection += wndComboItem.szItemName + "|";
                        }
                        break;
                    }
                case 15:
                    {
                        szSelection += " |";
                        foreach (ST_PARAM_WNDINFO_COMBO wndComboItem in m_stWndInfo.stSendDev)
                        {
                            szSelection += wndComboItem.szItemName + "|";
                        }
                        break;
                    }
                case 20:
                    {
                        foreach (ST_PARAM_WNDINFO_COMBO wndComboItem in m_stWndInfo.stSafetyProtocolVersion)
                        {
                            szSelection += wndComboItem.szItemName + "|";
                        }
                        break;
                    }

                default:
                    // Text-box columns and every column not listed return empty text.
                    szSelection = "";
                    break;
            }

            return szSelection;
        }
        /// <summary>
        /// カラム別編集不可判定
        /// </summary>
        /// <param name="col">カラム位置</param>
        /// <param name="inputPoint">true:点数入力/ false:範囲入力</param>
        /// <returns>true:編集不可/ false:編集可</returns>
        public virtual bool IsReadOnlyCol(int col, bool inputPoint)
        {
            // Each editable column calls its own check, so a derived class can override one rule
            // without touching the others. Columns not listed, including the -1 that
            // ErrPosToSafetyComCol can produce, fall to the default and count as read-only.
            bool ret = false;
            switch (col)
            {
                case 1:   //伝送相手,
                    {
                        ret = false;
                        break;
                    }
                // These four columns are always read-only here. Columns 7 and 20 are decided by
                // their own checks further down.
                case 4:  // 局タイプ
                case 5:  // ユニット名
                case 10: // 多重・専用
                case 19: // 安全プロトコルバージョン
                    ret = true;
                    break;
                case 2:
                    ret = IsReadOnlyNetworkNo();
                    break;
                case 3:
                    ret = IsReadOnlyStationNo();
                    break;
                case 6:
                    ret = IsReadOnlyCommunicationDestination();
                    break;
                case 7:
                    ret = IsReadOnlyOpenType();
                    break;
                case 8:
                    ret = IsReadOnlyTransmissionIntervalMonitoringTime();
                    break;
                case 9:
                    ret = IsReadOnlySafetyRefreshMonitoringTime();
                    break;
                case 11:
                    ret = IsReadOnlyReceiveUnitDevice();
                    break;
                case 12:
                    ret = IsReadOnlyReceivePoint(inputPoint);
                    break;
                case 13:
                    ret = IsReadOnlyReceiveReceiveUnitIO();
                    break;
                case 14:
                    ret = IsReadOnlyReceiveReceiveEndIO(inputPoint);
                    break;
                case 15:
                    ret = IsReadOnlySendUnitDevice();
                    break;
                case 16:
                    ret = IsReadOnlySendPoint(inputPoint);
                    break;
                case 17:
                    ret = IsReadOnlySendSendUnitIO();
                    break;
                case 18:
                    ret = IsReadOnlySendSendEndIO(inputPoint);
                    break;
                case 20:
                    ret = IsReadOnlySafetyProtocolVersion();
                    break;
                default:
                    ret = true;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// ネットワークNoを読み取り専用かを取得
        /// </summary>
        /// <returns>true:読み取り専用・false:編集可</returns>
        public bool IsReadOnlyNetworkNo()
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
            //相手を選択済ならば編集不可
            if (1 == this.m_wCommunicationTarget)
            {
                return true;
            }

            // Only a target value other than 0 or 1 leaves the network number editable. The target
            // dictionary built in this class has only those two keys, so with it this column stays
            // read-only, and SetCommunicationTarget or CreateSelectedData supplies the value.
            return false;
        }
        /// <summary>
        /// 局Noを読み取り専用かを取得
        /// </summary>
        /// <returns>true:読み取り専用・false:編集可</returns>
        public virtual bool IsReadOnlyStationNo()
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }

            //マスタ局で相手を選択済ならば編集不可
            if (m_UnitStationType == 0 && 1 == this.m_wCommunicationTarget)
            {
                return true;
            }


            // For a slave row (kind 1) with target 1 the station number stays editable, unlike the
            // network number. For a master with target 1, CreateSelectedData fills it from the
            // selected station.
            return false;
        }
        /// <summary>
        /// 伝送相手局局タイプを読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlyCommunicationDestination()
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }

            //局タイプ84の場合は編集不可
            if (84 == this.m_wStationType)
            {
                return true;
            }

            //局タイプ83の場合は編集不可
            if (83 == this.m_wStationType)
            {
                return true;
            }

            //通信相手が専用ならば編集不可
            if (1 == this.m_wOpenType)
            {
                return true;
            }
            // The destination model can be edited only when a target is set, the station type is
            // neither 83 nor 84, and open type is not 1. Once SetOpenType switches to 1 it forces
            // the model codes to 0, and this column locks.
            return false;
        }
        /// <summary>
        /// 多重・専用を読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlyOpenType()
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }

            //局タイプ84の場合は編集不可
            if (84 == this.m_wStationType)
            {
                return true;
            }

            //局タイプ83の場合は編集不可
            if (83 == this.m_wStationType)
            {
                return true;
            }

            // Same checks as the destination column except the open-type test, so open type can be
            // switched back from 1 even while the destination column is locked.
            return false;
        }
        /// <summary>
        /// 次回伝送監視時間を読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public bool IsReadOnlyTransmissionIntervalMonitoringTime()
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 安全周期監視時間を読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public bool IsReadOnlySafetyRefreshMonitoringTime()
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }

            //相手が専用の場合は編集不可
            if (1 == this.m_wOpenType)
            {
                return true;
            }
            // Open type 1 locks this column. SetOpenType stores 0 as the time in that case, and
            // GetSafetyRefreshMonitoringTime shows 0 as empty.
            return false;
        }
        /// <summary>
        /// 受信元ユニット局デバイスを読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlyReceiveUnitDevice()
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 受信元点数を読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlyReceivePoint(bool inputPoint)
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
            //デバイスが未設定ならば編集不可
            if (0 == this.m_stReceiveUnitDevice.ucDevCode)
            {
                return true;
            }

            // In point mode the user types the count and the END number is derived. In range mode
            // the user types the END number and the count is derived. DeviceSettingChanged does
            // both derivations, so exactly one of the count and END columns is editable at a time.
            if (!inputPoint)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 受信元局IO番号を読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlyReceiveReceiveUnitIO()
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
            //デバイスが未設定ならば編集不可
            if (0 == this.m_stReceiveUnitDevice.ucDevCode)
            {
                return true;
            }
            // The start number can be edited in both modes once a device is chosen, because both
            // derivations in DeviceSettingChanged use it.
            return false;
        }
        /// <summary>
        /// 受信元局IO番号ENDを読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlyReceiveReceiveEndIO(bool inputPoint)
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
            //デバイスが未設定ならば編集不可
            if (0 == this.m_stReceiveUnitDevice.ucDevCode)
            {
                return true;
            }

            //点数入力ならば編集不可
            if (inputPoint)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 送信元ユニット局デバイスを読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlySendUnitDevice()
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 送信元点数を読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlySendPoint(bool inputPoint)
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
            //デバイスが未設定ならば編集不可
            if (0 == this.m_stSendUnitDevice.ucDevCode)
            {
                return true;
            }
            // The send-side checks mirror the receive side but test the send device code.
            if (!inputPoint)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 送信元局IO番号を読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlySendSendUnitIO()
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
            //デバイスが未設定ならば編集不可
            if (0 == this.m_stSendUnitDevice.ucDevCode)
            {
                return true;
            }
           
            return false;
        }
        /// <summary>
        /// 送信元局IO番号ENDを読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlySendSendEndIO(bool inputPoint)
        {
            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
            //デバイスが未設定ならば編集不可
            if (0 == this.m_stSendUnitDevice.ucDevCode)
            {
                return true;
            }
            //点数入力ならば編集不可
            if (inputPoint)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 安全プロトコルバージョンを読み取り専用かを取得
        /// </summary>
        /// <returns>true:編集不可/false:編集可</returns>
        public virtual bool IsReadOnlySafetyProtocolVersion()
        {
            //安全プロトコルバージョンが設定出来ない場合は編集不可
            if (false == this.m_bCanSetSafetyProtocolVersion)
            {
                // This flag is fixed at construction. Without it the column stays read-only in
                // this class, and GetFieldTextData leaves the cell out.
                return true;
            }

            //未設定ならば編集不可
            if (this.m_wCommunicationTarget == 0)
            {
                return true;
            }
           return false;
        }
        /// <summary>
        /// カラム別デバイス表示番(DまたはX)を取得
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public virtual string GetRadix(int col)
        {
            // Columns 12-14 use the receive device and 16-18 the send device. Any other column
            // passes a newly constructed device. DevInfo returns "D" when the device's display
            // form is 10 and "X" for any other value.
            ST_PARAM_EDEVICE Device = new ST_PARAM_EDEVICE();

            //受信元
            if (12 == col || 13 == col || 14 == col)
            {
                Device = this.m_stReceiveUnitDevice;
            }
            //送信元
            else if (16 == col || 17 == col || 18 == col)
            {
                Device = this.m_stSendUnitDevice;
            }

            return this.m_DevInfo.GetDevRadix(Device);
        }
        /// <summary>
        /// カラム別最大長取得
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public virtual uint GetMaxLength(int col)
        {
            // The lengths are character limits for the text boxes. The value 6 also sets the
            // zero-padded width of hex start and END numbers, so 0x100 shows as 000100. Columns
            // not listed return 0.
            uint ret = 0;
            switch (col)
            {
                case 2://ネットワークNo
                    ret = 3;
                    break;
                case 3://局No
                    ret = 3;
                    break;

                case 8://次回転送監視時間
                    ret = 6;
                    break;
                case 9://安全周期監視時間
                    ret = 6;
                    break;

                //受信元
                case 12://点数値
                case 13://局IO番号
                case 14://局IO番号END
                //送信元
                case 16://点数値
                case 17://局IO番号
                case 18://局IO番号END
                    ret = 6;                    
                    break;
            }

            return ret;
        }
        /// <summary>
        ///各項目表示文字取得
        /// </summary>
        /// <param name="itemText">表示文字</param>
        public virtual void GetFieldTextData(ref List<string> itemText)
        {
            // szCol is reused for every cell. Each getter assigns it on every path, so no text
            // carries over from one cell to the next.
            string szCol = "";
            //行取得
            int iRow = DispRow - 3 + 1;
            // The list index equals the column number used by GetInputType and IsReadOnlyCol. This
            // row number is index 0, the target is index 1, and so on up to protocol version at
            // index 20.
            itemText.Add(iRow.ToString());
            //伝送相手
            GetCommunicationTarget(ref szCol);
            itemText.Add(szCol);
            //ネットワークNo
            GetNetworkNo(ref szCol);
            itemText.Add(szCol);
            //局No
            GetStationNo(ref szCol);
            itemText.Add(szCol);
            //局タイプ
            GetStationType(ref szCol);
            itemText.Add(szCol);
            //ユニット名
            GetUnitName(ref szCol);
            itemText.Add(szCol);

            //伝送相手局局タイプ
            GetCommunicationDestination(ref szCol);
            itemText.Add(szCol);
            //多重・専用
            GetOpenType(ref szCol);
            itemText.Add(szCol);
            //次回転送監視時間
            GetTransmissionIntervalMonitoringTime(ref szCol);
            itemText.Add(szCol);
            //安全周期監視時間
            GetSafetyRefreshMonitoringTime(ref szCol);
            itemText.Add(szCol);

            //受信先
            szCol = StringResource.Instance.GetString(GXW3StringID.CCIEF_USE_TO_RECEIVEREFRESHDEVICE);
            szCol += "->";
            itemText.Add(szCol);
            //デバイス
            GetReceiveUnitDevice(ref szCol);
            itemText.Add(szCol);
            //点数
            GetReceivePoint(ref szCol);
            itemText.Add(szCol);
            //局IO番号
            GetReceiveUnitIONo(ref szCol);
            itemText.Add(szCol);
            //局IO番号END
            GetReceiveEndIONo(ref szCol);
            itemText.Add(szCol);
            
            //送信元
            GetSendUnitDevice(ref szCol);
            itemText.Add(szCol);
            //点数
            GetSendPoint(ref szCol);
            itemText.Add(szCol);
            //局IO番号
            GetSendUnitIONo(ref szCol);
            itemText.Add(szCol);
            //局IO番号END
            GetSendEndIONo(ref szCol);
            itemText.Add(szCol);

            szCol = "->";
            szCol += StringResource.Instance.GetString(GXW3StringID.CCIEF_USE_TO_RECEIVEREFRESHDEVICE);
            itemText.Add(szCol);

            //安全プロトコルバージョン
            if (this.m_bCanSetSafetyProtocolVersion)
            {
                GetSafetyProtocolVersion(ref szCol);
                itemText.Add(szCol);
            }
        }
        #endregion

        #region セルへデータ設定

        /// <summary>
        /// カラム別パラメータ設定(伝送相手)
        /// </summary>
        /// <param name="editData">選択アイテム文字列(サブ行は""末尾スペース)</param>
        /// <param name="networkNo">自分のネットワークNo</param>
        /// <returns>true:項目変更 /false:項目不変</returns>
        public virtual bool SetCommunicationTarget(string editData, uint networkNo)
        {

            // The combo text is mapped back to its key. Text not found in the dictionary gives key
            // 0, the same key as the blank entry.
            ushort wType = GetKeyByValue(m_CommunicationDictionary, editData);

            //未変更判定
            if (this.m_wCommunicationTarget == wType)
            {
                return false;
            }

            //設定済みでかつ、ユーザがクリアを行わずに変更したら
            if (this.m_wCommunicationTarget != 0)
            {
                // "伝送相手"が変更されます。よろしいですか？
                DialogResult ret = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.CCIEF_MSG_CHANGE_TARGET_X),
                   StringResource.Instance.GetString(GXW3StringID.CCIEF_TITLE_GUIDANCE_COPY),
                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                // The warning defaults to No. Yes runs Clear on the whole row, including the
                // target itself, so the new choice is not applied and the row is left unset. False
                // is returned either way.
                if (DialogResult.Yes == ret)
                {
                    this.Clear();
                    this.Modified = true;
                    return false;
                }
                else
                {
                    return false;
                }

            }

            //自局の場合
            if (1 == wType && 0 == m_UnitStationType)
            {
                // A master choosing target 1 is the only case that returns true, and it changes
                // nothing here. CreateSelectedData is the method that fills a master's row with
                // target 1.
                return true;
            }

            // Starting from an unset row, this path handles every new target except a master's
            // target 1.
            m_wCommunicationTarget = wType;

            //多重/専用は多重に限定
            m_wOpenType = 0;
           
            // Times are stored in milliseconds. The display getters divide by 1000, so these
            // values show as 35.0 and 60.0.
            m_dwTransmissionIntervalMonitoringTime = 35000; // 次回転送監視時間の初期値(35s)
            m_dwSafetyRefreshMonitoringTime = 60000; // 安全周期監視時間の初期値(60s)
            
            if (this.m_bCanSetSafetyProtocolVersion)
            {
                // A new row defaults to protocol version 2, and the data size comes from the
                // current station type. With station type 65535, as Clear leaves it, the size is
                // 8.
                this.m_ucSafetyProtocolVersion = 2;
                this.m_wSDataSize = GetSDataSizeForField(this.m_ucSafetyProtocolVersion);
            }
            
            if (1 == wType && 1 == m_UnitStationType)
            {
                // Only a slave that chooses target 1 copies in the caller's own network number,
                // because the network-number column is read-only for that target.
                m_dwNetworkNo = networkNo;
            }

            this.Modified = true;
            return false;
        }

        /// <summary>
        /// ネットワークNoのデータを設定する
        /// </summary>
        /// <param name="editData">編集値</param>
        public void SetNetworksNo(string editData)
        {
            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(editData))
            {
                // An empty box resets the value to the unset marker. Modified is set only if the
                // value actually changed.
                if (UInt32.MaxValue == this.m_dwNetworkNo)
                {
                    return;
                }
                else
                {
                    m_dwNetworkNo = UInt32.MaxValue;
                    this.Modified = true;
                    return;
                }
            }

            // エディットボックスに入力された文字を10進数にコンバートする
            uint ConvertVal = 0;
            // Text that fails UInt32.TryParse, such as a negative number or one above 4294967295,
            // skips this block. It falls through to the range message at the end, and the old
            // value is kept.
            if (UInt32.TryParse(editData, out ConvertVal))
            {
                // NormalizeValue is called with unit 1, so no rounding happens and only the range
                // check matters. An out-of-range number shows the range message and keeps the old
                // value.
                uint Min = this.m_stWndInfo.dwNetworkNoMin;
                uint Max = this.m_stWndInfo.dwNetworkNoMax;
                // 入力された文字をチェックし、異常ならば最寄りの値に変換する
                if (false == this.NormalizeValue(ref ConvertVal, Min, Max, 1, GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK2, GXW3StringID.CALTYPEOTHER_MSG003, "D"))
                {
                    return;
                }
                // 設定前の値と同一かどうか
                if (this.m_dwNetworkNo != ConvertVal)
                {
                    // パラメータを更新する
                    this.m_dwNetworkNo = ConvertVal;
                    this.Modified = true;
                }
                return;
            }

            // ネットワークNoの範囲外メッセージ
            MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK2),
                m_stWndInfo.dwNetworkNoMin.ToString("D"), m_stWndInfo.dwNetworkNoMax.ToString("D")),
                StringResource.Instance.GetString(GXW3StringID.CCIEF_TITLE_GUIDANCE_COPY),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 局Noのデータを設定する
        /// </summary>
        /// <param name="editData">編集値</param>
        public virtual void SetStationNo(string editData)
        {
            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(editData))
            {

                if (UInt32.MaxValue == this.m_dwStationNo)
                {
                    return;
                }
                else
                {
                    m_dwStationNo = UInt32.MaxValue;
                    this.Modified = true;
                    return;
                }
            }

            // エディットボックスに入力された文字を10進数にコンバートする
            uint ConvertVal = 0;
            if (UInt32.TryParse(editData, out ConvertVal))
            {
                // Same flow as SetNetworksNo, with the station-number limits and its own range
                // message.
                uint Min = this.m_stWndInfo.dwStationNoMin;
                uint Max = this.m_stWndInfo.dwStationNoMax;
                // 入力された文字をチェックし、異常ならば最寄りの値に変換する
                if (false == this.NormalizeValue(ref ConvertVal, Min, Max, 1, GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK5, GXW3StringID.CALTYPEOTHER_MSG003, "D"))
                {
                    return;
                }
                // 設定前の値と同一かどうか
                if (this.m_dwStationNo != ConvertVal)
                {
                    // パラメータを更新する
                    this.m_dwStationNo = ConvertVal;
                    this.Modified = true;
                }
                return;
            }

            // 局Noの範囲外メッセージ
            MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK5),
                m_stWndInfo.dwStationNoMin.ToString("D"), m_stWndInfo.dwStationNoMax.ToString("D")),
                StringResource.Instance.GetString(GXW3StringID.CCIEF_TITLE_GUIDANCE_COPY),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 局タイプのデータを設定する
        /// </summary>
        /// <param name="editData">編集値</param>
        public void SetStationType(string editData)
        {
            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(editData))
            {
                if (0xffff == this.m_wStationType)
                {
                    return;
                }
                else
                {
                    m_wStationType = UInt16.MaxValue;
                    this.Modified = true;
                    return;
                }
            }

            // Unknown text maps to key 0. Unlike most setters, this one and SetUnitName do not set
            // Modified when the value changes.
            ushort wType = GetKeyByValue(m_StationTypeDictionary, editData);
            //未変更判定
            if (this.m_wStationType == wType)
            {
                return;
            }

            this.m_wStationType = wType;
        }

        /// <summary>
        /// ユニット名のデータを設定する
        /// </summary>
        /// <param name="editData">編集値</param>
        public void SetUnitName(string editData)
        {
            //未変更判定
            if (this.m_szUnitName == editData)
            {
                return;
            }

            this.m_szUnitName = editData;
        }
        /// <summary>
        /// 伝送相手局局タイプのデータを設定する
        /// </summary>
        /// <param name="editData">編集値</param>
        public virtual void SetCommunicationDestination(string editData)
        {
            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(editData))
            {
                // Clearing resets all three identity codes together. It counts as no change only
                // when all three already hold their unset markers.
                if (0xFFFF == this.m_wVendorCode
                     && UInt32.MaxValue == this.m_dwVendorUnitNameCode
                     && 0xFFFF == this.m_wUnitTechnicalVersion)
                {
                    return;
                }
                else
                {
                    this.m_wVendorCode = 0xFFFF;
                    this.m_dwVendorUnitNameCode = UInt32.MaxValue;
                    this.m_wUnitTechnicalVersion = 0xFFFF;

                    this.Modified = true;
                    return;
                }
            }

            // The model code is the key whose text matches. Text not in the dictionary gives 0
            // (the default uint key), and the blank entry gives UInt32.MaxValue.
            uint UnitModelCode = m_CommunicationDestinationDictionary.FirstOrDefault(item => item.Value == editData).Key;

            //不変
            if (this.m_dwVendorUnitNameCode == UnitModelCode)
            {
                return;
            }
            //設定
            this.m_dwVendorUnitNameCode = UnitModelCode;
            // Choosing the blank entry also clears the vendor code and version. Any real model
            // sets vendor code 0 and version 1 next to its own code, so key 3 gives vendor 0,
            // model 3, version 1.
            if (UInt32.MaxValue == this.m_dwVendorUnitNameCode)
            {
                this.m_wVendorCode = 0xFFFF;
                this.m_wUnitTechnicalVersion = 0xFFFF;
            }
            else
            {
                this.m_wVendorCode = 0;
                this.m_wUnitTechnicalVersion = 1;
            }
            this.Modified = true;
        }
        /// <summary>
        /// 多重・専用のデータを設定する
        /// </summary>
        /// <param name="editData">編集値</param>
        public virtual void SetOpenType(string editData)
        {
            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(editData))
            {
                // An empty box counts as choosing the key-0 entry, so open type cannot be cleared
                // back to 0xFFFF from here.
                editData = m_OpenTypeDictionary[(ushort)0];
            }
            //未変更判定
            if (this.m_wOpenType == GetKeyByValue(m_OpenTypeDictionary, editData))
            {
                return;
            }

            //多重→専用
            if (1 == GetKeyByValue(m_OpenTypeDictionary, editData))
            {
                // Switching to open type 1 sets the safety refresh time and all three model codes
                // to 0. A time of 0 shows as empty, and the destination and refresh columns lock
                // while open type is 1.
                this.m_dwSafetyRefreshMonitoringTime = 0;  // 安全周期監視時間
                this.m_wVendorCode = 0;  //ベンダコード(0000h)
                this.m_dwVendorUnitNameCode = 0;  //機種コード
                this.m_wUnitTechnicalVersion = 0;  //ユニットバージョン(0000h)

            }

           
            //専用→多重
            if (1 == this.m_wOpenType && 0 == GetKeyByValue(m_OpenTypeDictionary, editData))
            {
                // Switching from 1 back to 0 restores the 60000 ms default and resets the model
                // codes to their unset markers. The test reads the old m_wOpenType, so it has to
                // come before the assignment below.
                this.m_dwSafetyRefreshMonitoringTime = 60000;  //安全周期監視時間

                this.m_wVendorCode = 0xFFFF;
                this.m_dwVendorUnitNameCode = UInt32.MaxValue;
                this.m_wUnitTechnicalVersion = 0xFFFF;
            }
            // Moving from the cleared 0xFFFF to 0 matches neither branch above and only stores the
            // new key.
            this.m_wOpenType = GetKeyByValue(m_OpenTypeDictionary, editData);

            this.Modified = true;
        }
        /// <summary>
        /// 次回転送監視時間のデータを設定する
        /// </summary>
        /// <param name="editData">編集値</param>
        public virtual void SetTransmissionIntervalMonitoringTime(string editData)
        {
            uint ConvertVal;

            // エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(editData))
            {
                // An empty box becomes 35 formatted with one decimal, and that text is then parsed
                // like user input, so the default is still checked against the window-info range.
                decimal ZMin = 35;
                editData = ZMin.ToString("F1", NumberFormat.DefaultInfo);
            }

            ConvertVal = 0;
            // The window-info limits are in milliseconds. NormalizeDoubleValue cuts the text to
            // one decimal, multiplies the seconds by 1000 and compares, so 35.0 becomes 35000. A
            // rejected value leaves the field unchanged.
            if (!this.NormalizeDoubleValue(editData,
                this.m_stWndInfo.dwTransmissionIntervalMonitoringTimeMin, this.m_stWndInfo.dwTransmissionIntervalMonitoringTimeMax, 1, GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK7, ref ConvertVal))
            {
                return;
            }

            // 設定前の値と同一かどうか
            if (this.m_dwTransmissionIntervalMonitoringTime != ConvertVal)
            {
                // パラメータを更新する
                this.m_dwTransmissionIntervalMonitoringTime = ConvertVal;
                this.Modified = true;
            }
        }
        /// <summary>
        /// 安全周期監視時間のデータを設定する
        /// </summary>
        /// <param name="editData">編集値</param>
        public virtual void SetSafetyRefreshMonitoringTime(string editData)
        {
         
            uint ConvertVal;

            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(editData))
            {
                // Same as the transmission interval, but with a 60-second default and its own
                // limits and message.
                decimal ZMin = 60;
                editData = ZMin.ToString("F1", NumberFormat.DefaultInfo);
            }

            ConvertVal = 0;
            if (!this.NormalizeDoubleValue(editData,
                this.m_stWndInfo.dwSafetyRefreshMonitoringTimeMin, this.m_stWndInfo.dwSafetyRefreshMonitoringTimeMax, 1, GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK4, ref ConvertVal))
            {
                return;
            }

            // 設定前の値と同一かどうか
            if (this.m_dwSafetyRefreshMonitoringTime != ConvertVal)
            {
                // パラメータを更新する
                this.m_dwSafetyRefreshMonitoringTime = ConvertVal;
                this.Modified = true;
            }
        }

        /// <summary>
        /// 受信元デバイスを設定する
        /// </summary>
        /// <param name="editData">編集値</param>
        public void SetReceiveUnitDevice(string editData)
        {

            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(editData))
            {
                // Clearing sets the device code to 0, the blank combo entry, and resets start, END
                // and count. The point and number columns then lock again.
                if (this.m_stReceiveUnitDevice.ucDevCode == 0)
                {
                    return;
                }

                this.m_stReceiveUnitDevice.ucDevCode = 0;
                this.m_stReceiveUnitDevice.ucExtCode = 0;
                this.Modified = true;
                this.m_stReceiveUnitDevice.dwDevNo = UInt32.MaxValue;
                this.m_dwReceiveEndIONo = UInt32.MaxValue;
                this.m_dwReceivePoint = UInt32.MinValue;
                return;
            }
            //未変更判定
            if (this.m_stReceiveUnitDevice.ucDevCode == (byte)GetKeyByValue(m_DeviceKindDictionary, editData))
            {
                return;
            }

            // A different device makes the old numbering meaningless, so start, END and count are
            // reset instead of kept. The extension code is set to 211 for any chosen device.
            this.m_stReceiveUnitDevice.ucDevCode = (byte)GetKeyByValue(m_DeviceKindDictionary, editData);
            this.m_stReceiveUnitDevice.ucExtCode = 211;
            this.Modified = true;
            this.m_stReceiveUnitDevice.dwDevNo = UInt32.MaxValue;
            this.m_dwReceiveEndIONo = UInt32.MaxValue;
            this.m_dwReceivePoint = UInt32.MinValue;
        }
        /// <summary>
        /// 受信元デバイスの点数のデータを設定する
        /// </summary>
        /// <param name="editData">編集値</param>
        /// <param name="inputPoint">true:点数 / false:範囲</param>
        public void SetReceivePoint(string editData, bool inputPoint)
        {
            // The receive-side fields are passed by ref, so the shared SetPoint logic updates this
            // direction's device, END number and count in place. The send-side wrappers pass their
            // own fields the same way.
            SetPoint(editData, inputPoint, ref this.m_stReceiveUnitDevice, ref this.m_dwReceiveEndIONo, ref this.m_dwReceivePoint);
        }

        /// <summary>
        /// 受信元デバイスの局IO番号のデータを設定する
        /// </summary>
        /// <param name="editData"></param>
        /// <param name="inputPoint"></param>
        public void SetReceiveUnitIONo(string editData, bool inputPoint)
        {
            SetUnitIONo(editData, inputPoint, ref this.m_stReceiveUnitDevice, ref this.m_dwReceiveEndIONo, ref this.m_dwReceivePoint);
        }
        /// <summary>
        /// 受信元デバイスの局IO番号ENDのデータを設定する
        /// </summary>
        /// <param name="editData"></param>
        /// <param name="inputPoint"></param>
        public void SetReceiveEndIONo(string editData, bool inputPoint)
        {
            SetEndIONo(editData, inputPoint, ref this.m_stReceiveUnitDevice, ref this.m_dwReceiveEndIONo, ref this.m_dwReceivePoint);
        }
        /// <summary>
        /// 送信元デバイスを設定する
        /// </summary>
        /// <param name="szString"></param>
        public void SetSendUnitDevice(string szString)
        {

            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(szString))
            {
                if (this.m_stSendUnitDevice.ucDevCode == 0)
                {
                    return;
                }

                this.m_stSendUnitDevice.ucDevCode = 0;
                this.m_stSendUnitDevice.ucExtCode = 0;
                this.Modified = true;
                this.m_stSendUnitDevice.dwDevNo = UInt32.MaxValue;
                this.m_dwSendEndIONo = UInt32.MaxValue;
                this.m_dwSendPoint = UInt32.MinValue;
                return;
            }
            //未変更判定
            if (this.m_stSendUnitDevice.ucDevCode == (byte)GetKeyByValue(m_DeviceKindDictionary, szString))
            {
                return;
            }

            // Mirrors SetReceiveUnitDevice for the send direction, with the same resets when the
            // device changes.
            this.m_stSendUnitDevice.ucDevCode = (byte)GetKeyByValue(m_DeviceKindDictionary, szString);
            this.m_stSendUnitDevice.ucExtCode = 211;
            this.Modified = true;
            this.m_stSendUnitDevice.dwDevNo = UInt32.MaxValue;
            this.m_dwSendEndIONo = UInt32.MaxValue;
            this.m_dwSendPoint = UInt32.MinValue;
        }
        /// <summary>
        /// 送信元デバイスの点数のデータを設定する
        /// </summary>
        /// <param name="editData"></param>
        /// <param name="inputPoint"></param>
        public void SetSendPoint(string editData, bool inputPoint)
        {
            SetPoint(editData, inputPoint, ref this.m_stSendUnitDevice, ref this.m_dwSendEndIONo, ref this.m_dwSendPoint);
        }
        /// <summary>
        /// 送信元デバイスの局IO番号のデータを設定する
        /// </summary>
        /// <param name="editData"></param>
        /// <param name="inputPoint"></param>
        public void SetSendUnitIONo(string editData, bool inputPoint)
        {
            SetUnitIONo(editData, inputPoint, ref this.m_stSendUnitDevice, ref this.m_dwSendEndIONo, ref this.m_dwSendPoint);
        }
        /// <summary>
        /// 送信元デバイスの局IO番号ENDのデータを設定する
        /// </summary>
        /// <param name="editData"></param>
        /// <param name="inputPoint"></param>
        public void SetSendEndIONo(string editData, bool inputPoint)
        {
            SetEndIONo(editData, inputPoint, ref this.m_stSendUnitDevice, ref this.m_dwSendEndIONo, ref this.m_dwSendPoint);
        }

        /// <summary>
        /// 安全プロトコルバージョンを設定する
        /// </summary>
        /// <param name="editData"></param>
        public void SetSafetyProtocolVersion(string editData)
        {
            if (string.IsNullOrEmpty(editData))
            {
                // Empty text picks the default version for the current station type, which is 0 or
                // 2. A stored 0 is the key that is shown as "1".
                editData = m_SafetyProtocolVersionDictionary[(ushort)this.GetSafetyProtocolVersionDefault()];
            }
            // Text not in the dictionary gives key 0, and the cast to Byte keeps 0, 2 or 255 as
            // they are.
            Byte ucType = (Byte)GetKeyByValue(m_SafetyProtocolVersionDictionary, editData);

            // 設定前の値と同一かどうか
            if (m_ucSafetyProtocolVersion == ucType)
            {
                return;
            }

            // 安全プロトコルバージョンVer2に変更時で安全リフレッシュ転送デバイスの点数が
            // バージョン変更どちらかで登録可能点数をオーバーしていたらメッセージ表示
            if (2 == ucType)
            {
                // Only a change to version 2 is checked, because version 2 can lower the point
                // limits. The messages for both directions are joined, and any non-empty result
                // cancels the change, leaving version and data size as they were.
                string szErrMessage = GetPointErrorMessage(true);
                szErrMessage += GetPointErrorMessage(false);
                if (szErrMessage != string.Empty)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.CCIEF_MSG_MAX_POINT_X) + szErrMessage, StringResource.Instance.GetString(GXW3StringID.CCIEF_TITLE_GUIDANCE_COPY),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            this.m_ucSafetyProtocolVersion = ucType;
            // The data size follows the version: 0 for version key 0, otherwise a value derived
            // from the station type. SetPoint, SetUnitIONo and SetEndIONo use it as the version-2
            // point cap.
            this.m_wSDataSize = GetSDataSizeForField(this.m_ucSafetyProtocolVersion);
            this.Modified = true;
        }
        /// <summary>
        /// Builds one direction's over-limit text for a switch to version 2. It returns empty when
        /// that direction has no device or its count fits. The limit is the version-2 data size
        /// times the input unit, for example 8 × 16 = 128 for station type 82 with a unit of 16,
        /// and it is capped further by the room left after the start number.
        /// </summary>
        private string GetPointErrorMessage(bool bReceive)
        {
            //受信とあれば受信向き
            ST_PARAM_EDEVICE Device = this.m_stSendUnitDevice;
            uint Point = this.m_dwSendPoint;
            if (bReceive)
            {
                Device = this.m_stReceiveUnitDevice;
                Point = this.m_dwReceivePoint;
            }
            //デバイス設定なしは対象外
            if (0 == Device.ucDevCode)
            {
                return string.Empty;
            }
            string szMsg = string.Empty;
            //共通・ローカルの上下限から最低点数を求める
            uint MinPoint = this.m_DevInfo.GetMinPoint(Device);
            //安全プロトコルバージョンVer2での最大点数
            uint num = GetSDataSizeForField(2) * this.m_DevInfo.GetInputUnit(Device);
            //マルチCPU設定の場合はあり得る最大値を抽出
            if (UInt32.MaxValue != Device.dwDevNo)
            {
                // With start 1000 and a max device number of 1023, the cap becomes 1023 + 1 - 1000
                // = 24.
                num = Math.Min(m_DevInfo.GetMaxDevNo(Device) + 1 - Device.dwDevNo, num);
            }
            //最大点数を超えていればエラーメッセージ
            if (Point > num)
            {
                if (bReceive)
                {
                    szMsg += StringResource.Instance.GetString(GXW3StringID.CCIEF_MSG_MAX_POINT_X_RECEIVE);
                }
                else
                {
                    szMsg += StringResource.Instance.GetString(GXW3StringID.CCIEF_MSG_MAX_POINT_X_SEND);
                }
                // When the cap equals the minimum count, a single-value message is used. Otherwise
                // the text gives the minimum and the cap as a range.
                if (num == MinPoint)
                {
                    szMsg += String.Format(StringResource.Instance.GetString(GXW3StringID.CCIEF_MSG_MAX_POINT_X_NO_MIN), MinPoint.ToString("D"));
                }
                else
                {
                    szMsg += String.Format(StringResource.Instance.GetString(GXW3StringID.CCIEF_MSG_MAX_POINT_X_NO_MIN_MAX), MinPoint.ToString("D"), num.ToString("D"));
                }
            }
            return szMsg;
        }

        /// <summary>
        /// 送信元・受信元のデバイスの点数のデータを設定する
        /// </summary>
        /// <param name="editData"></param>
        /// <param name="inputPoint"></param>
        public virtual void SetPoint(string editData, bool inputPoint, ref ST_PARAM_EDEVICE device, ref uint endIONo, ref uint point)
        {
            // A max device number of 0 comes from a device whose range end was 0 in
            // deviceRangeList. There is nothing to assign, so the edit is refused with a message.
            if (m_DevInfo.GetMaxDevNo(device) == 0)
            {
                this.ShowErrMessage(GXW3StringID.CCIEF_MSG_EMPTY_ELEMENT_INFO);
                return;
            }

            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(editData))
            {
                // Clearing the count resets it to 0 and derives the partner value again. In point
                // mode that also clears the END number.
                if (point == 0)
                {
                    return;
                }

                point = UInt32.MinValue;
                this.Modified = true;
                this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
                return;
            }
            uint Value;
            // Text that does not parse is ignored without a message, unlike the network and
            // station numbers, which show a range message.
            if (false == UInt32.TryParse(editData, out Value))
            {
                return;
            }
            // The limits start from DevInfo's min and max count and are tightened for version 2
            // and by the start number. For max 256, data size 8, unit 16, start 1000 and max
            // device 1023: min(128, 256) = 128, then min(24, 128) = 24.
            uint Min = this.m_DevInfo.GetMinPoint(device);
            uint Max = this.m_DevInfo.GetMaxPoint(device);

            //安全(Ver2)の場合は事前にセットしてある安全データサイズで最大値を変更
            if (2 == this.m_ucSafetyProtocolVersion)
            {
                Max = Math.Min((uint)m_wSDataSize * this.m_DevInfo.GetInputUnit(device), Max);
            }
            //マルチCPU設定の場合はあり得る最大値を抽出
            if (UInt32.MaxValue != device.dwDevNo)
            {
                Max = Math.Min(m_DevInfo.GetMaxDevNo(device) + 1 - device.dwDevNo, Max);
            }

            //入力単位よりも入力された数値が小さいなら入力単位を設定する
            if (this.m_DevInfo.GetInputUnit(device) > Value)
            {
                // A value below the input unit is raised to the unit, with a message, before the
                // range check. For example, 5 with unit 16 becomes 16.
                Value = m_DevInfo.GetInputUnit(device);
                MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_MSG003),
                                                        this.m_DevInfo.GetInputUnit(device), Value.ToString("D")),
                                                        StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_TITLE_CLEAR_20000),
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // NormalizeValue checks the range first and then rounds up to a multiple of the unit.
            // For example, 20 with unit 16 passes a 16-256 check and becomes 32, with a notice.
            if (false == this.NormalizeValue(ref Value, Min, Max, this.m_DevInfo.GetInputUnit(device), GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK9, GXW3StringID.CALTYPEOTHER_MSG003, "D"))
            {
                return;
            }

            if (point == Value)
            {
                return;
            }

            point = Value;
            this.Modified = true;

            // In point mode this computes END from start and count. In range mode it computes the
            // count from start and END.
            this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
            return;
        }

        /// <summary>
        /// 送信元・受信元デバイスの局IO番号のデータを設定する
        /// </summary>
        /// <param name="szString"></param>
        /// <param name="inputPoint"></param>
        public virtual void SetUnitIONo(string szString, bool inputPoint, ref ST_PARAM_EDEVICE device, ref uint endIONo, ref uint point)
        {
            if (m_DevInfo.GetMaxDevNo(device) == 0)
            {
                this.ShowErrMessage(GXW3StringID.CCIEF_MSG_EMPTY_ELEMENT_INFO);
                return;
            }

            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(szString))
            {
                // Clearing the start number marks it unset and derives again, which resets END in
                // point mode or the count in range mode.
                if (UInt32.MaxValue == device.dwDevNo)
                {
                    return;
                }

                device.dwDevNo = UInt32.MaxValue;
                this.Modified = true;
                this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
                return;
            }

            //16進数解析
            string szRadix = this.m_DevInfo.GetDevRadix(device);
            uint Value;
            if ("D" == szRadix)
            {
                if (false == UInt32.TryParse(szString, out Value))
                {
                    return;
                }
            }
            else
            {
                if (false == UInt32.TryParse(szString, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Value))
                {
                    return;
                }
            }

            //局IO番号END以上(局IO番号END=UInt32.MaxValue時を除く) かつ 範囲入力時はエラー
            if (Value > endIONo && UInt32.MaxValue != endIONo && false == inputPoint)
            {
                // In range mode a start number past an END that is already set is refused. In
                // point mode the END number is derived again instead.
                this.ShowErrMessage(GXW3StringID.CCIEF_MSG_IO_NO);
                return;
            }

            // The minimum is the device's lowest number. In range mode it is raised so that the
            // span up to END stays within the allowed count: END 0x1FF with a 256 cap gives 0x1FF
            // + 1 - 256 = 0x100.
            uint Min = this.m_DevInfo.GetMinDevNo(device);
            //範囲入力時、同じ範囲で選択可能な最小値を最小範囲とする
            if (false == inputPoint && UInt32.MaxValue != endIONo)
            {
                uint MaxPoint = this.m_DevInfo.GetMaxPoint(device);
                //安全(Ver2)の場合は事前にセットしてある安全データサイズで最大値を変更
                if (2 == this.m_ucSafetyProtocolVersion)
                {
                    MaxPoint = Math.Min((uint)m_wSDataSize * this.m_DevInfo.GetInputUnit(device), MaxPoint);
                }
                Min = (uint)Math.Max((int)endIONo + 1 - (int)MaxPoint, (int)Min);
            }
            //選択可能な最大値
            uint Max = this.m_DevInfo.GetMaxDevNo(device) + 1 - this.m_DevInfo.GetInputUnit(device);
            //整列した際の選択可能な最大値を最大範囲とする
            if (inputPoint && 0 != point)
            {
                // In point mode the start number must leave room for the whole count. With the
                // 1008 limit, unit 16 and count 32, the limit becomes 1008 + 16 - 32 = 992.
                Max = (uint)Math.Min((int)Max + (int)this.m_DevInfo.GetInputUnit(device) - (int)point, (int)Max);
            }
            else if (false == inputPoint && UInt32.MaxValue != endIONo)
            {
                // In range mode the start number must leave at least one unit before END, so END
                // 0x1FF with unit 16 gives 0x1F0.
                Max = (uint)Math.Min((int)endIONo + 1 - (int)this.m_DevInfo.GetInputUnit(device), (int)Max);
            }

            // When the limits cross (min above max) in range mode, the device's full range is
            // shown and the value is refused.
            if(Min > Max && false == inputPoint)
            {
                Min = this.m_DevInfo.GetMinDevNo(device);
                Max = this.m_DevInfo.GetMaxDevNo(device);
                MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_MSG011), Min.ToString(szRadix), Max.ToString(szRadix)),
                                                    StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_TITLE_CLEAR_20000), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Start numbers are rounded up to a unit boundary with no shift: 0x105 with unit 16
            // becomes 0x110.
            if (false == this.NormalizeValue(ref Value, Min, Max, this.m_DevInfo.GetInputUnit(device), GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK10, GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK3, szRadix))
            {
                return;
            }

            //値の更新判定
            if (device.dwDevNo == Value)
            {

                return;
            }

            //値を更新
            device.dwDevNo = Value;
            this.Modified = true;
            

            this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
            return;
        }

        /// <summary>
        /// 送信元・受信元デバイスの局IO番号ENDのデータを設定する
        /// </summary>
        /// <param name="szString"></param>
        /// <param name="inputPoint"></param>
        public virtual void SetEndIONo(string szString, bool inputPoint, ref ST_PARAM_EDEVICE device, ref uint endIONo, ref uint point)
        {
            if (m_DevInfo.GetMaxDevNo(device) == 0)
            {
                this.ShowErrMessage(GXW3StringID.CCIEF_MSG_EMPTY_ELEMENT_INFO);
                return;
            }

            //エディットボックスが空の場合はデフォルト値を設定
            if (string.IsNullOrEmpty(szString))
            {
                if (UInt32.MaxValue == endIONo)
                {
                    return;
                }

                endIONo = UInt32.MaxValue;
                this.Modified = true;
                this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
                return;
            }

            //16進数解析
            string szRadix = this.m_DevInfo.GetDevRadix(device);
            uint Value;
            if ("D" == szRadix)
            {
                if (false == UInt32.TryParse(szString, out Value))
                {
                    return;
                }
            }
            else
            {
                if (false == UInt32.TryParse(szString, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Value))
                {
                    return;
                }
            }

            //局IO番号以下(局IO番号=UInt32.MaxValue時を除く) ならばエラー
            if (Value < device.dwDevNo && UInt32.MaxValue != device.dwDevNo)
            {
                // An END number below a set start number is refused. If no start number is set
                // yet, any END number goes on to the checks below.
                this.ShowErrMessage(GXW3StringID.CCIEF_MSG_IO_NO);
                return;
            }

            bool bReserveUnitMsg = false;
            //入力単位より値が小さい場合は入力単位に設定
            if (this.m_DevInfo.GetInputUnit(device) - 1 > Value)
            {
                // An END number below unit - 1, the end of the first unit, is raised to it. The
                // notice waits until after normalisation so that it shows the final value.
                Value = this.m_DevInfo.GetInputUnit(device) - 1;
                bReserveUnitMsg = true;
            }
            //ありえる入力可能最小値
            uint Min = this.m_DevInfo.GetMinDevNo(device) + this.m_DevInfo.GetInputUnit(device) - 1;
            //局I/O番号が設定されている場合はそれより小さい値は設定できないので最小値を変更
            if (UInt32.MaxValue != device.dwDevNo)
            {
                Min = (uint)Math.Max((int)(device.dwDevNo + this.m_DevInfo.GetInputUnit(device)) - 1, (int)Min);
            }
            //ありえる入力可能最大値
            uint Max = this.m_DevInfo.GetMaxDevNo(device);
            if (UInt32.MaxValue != device.dwDevNo)
            {
                // When a start number is set, END may not go past start + allowed count - 1. For
                // example, start 0x100 with a 128 cap gives 0x17F.
                uint MaxPoint = this.m_DevInfo.GetMaxPoint(device);
                //安全(Ver2)の場合は事前にセットしてある安全データサイズで最大値を変更
                if (2 == this.m_ucSafetyProtocolVersion)
                {
                    MaxPoint = Math.Min((uint)m_wSDataSize * this.m_DevInfo.GetInputUnit(device), MaxPoint);
                }
                Max = Math.Min(device.dwDevNo + MaxPoint - 1, Max);
            }
            // If the limits cross, the full device range is shown and the value is refused.
            if (Min > Max)
            {
                Min = this.m_DevInfo.GetMinDevNo(device);
                Max = this.m_DevInfo.GetMaxDevNo(device);
                MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_MSG011), Min.ToString(szRadix), Max.ToString(szRadix)),
                                                    StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_TITLE_CLEAR_20000), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A shift of 1 rounds END so that END + 1 is a multiple of the unit. For 0x105 with
            // unit 16, 0x106 % 16 = 6, so the result is 0x105 - 6 + 16 = 0x10F.
            if (false == this.NormalizeValue(ref Value, Min, Max, this.m_DevInfo.GetInputUnit(device), GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK10, GXW3StringID.CCIEF_MSG_CALTYPE_VALCHECK3, szRadix, 1))
            {
                return;
            }
            if (bReserveUnitMsg)
            {
                MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_MSG003),
                                                        m_DevInfo.GetInputUnit(device), Value.ToString(szRadix)),
                                                        StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_TITLE_CLEAR_20000),
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //値の更新判定
            if (endIONo == Value)
            {
                return;
            }

            //値を更新
            endIONo = Value;
            this.Modified = true;

            // In range mode this computes the count from start and END. In point mode END is
            // overwritten from start and count, so a typed END number only stays in range mode.
            this.DeviceSettingChanged(inputPoint, ref device, ref endIONo, ref point);
        }

        /// <summary>
        /// 送信・受信のデバイスに変化があった
        /// </summary>
        protected virtual void DeviceSettingChanged(bool inputPoint, ref ST_PARAM_EDEVICE device, ref uint endIONo, ref uint point)
        {
            //点数入力時
            if (inputPoint)
            {
                // Point mode: start 0x100 and count 32 give END 0x100 + 32 - 1 = 0x11F. If either
                // is missing, END becomes unset.
                if (0 != point && UInt32.MaxValue != device.dwDevNo)
                {
                    endIONo = device.dwDevNo + point - 1;
                }
                else
                {
                    endIONo = UInt32.MaxValue;
                }
                return;
            }
            //局IO番号・局IO番号ENDの設定時
            else if (!inputPoint)
            {
                // Range mode: start 100 and END 131 give a count of 32. If either is missing, the
                // count becomes 0, which shows as empty.
                if (UInt32.MaxValue != device.dwDevNo && UInt32.MaxValue != endIONo)
                {
                    point = endIONo - device.dwDevNo + 1;
                }
                else
                {
                    point = UInt32.MinValue;
                }
                return;
            }
        }
        #endregion

        #region サブ行表示文字取得
        /// <summary>
        /// 伝送相手取得
        /// </summary>
        public void GetCommunicationTarget(ref string szDispStr)
        {
            // A dictionary indexer throws KeyNotFoundException for a missing key, so the stored
            // target must be one of the keys CreateCommunicationTargetList creates.
            szDispStr = m_CommunicationDictionary[this.m_wCommunicationTarget];
        }
        /// <summary>
        /// ネットワークNo取得
        /// </summary>
        public void GetNetworkNo(ref string szDispStr)
        {
            //未設定ならば空文字にして返す
            if (UInt32.MaxValue == this.m_dwNetworkNo)
            {
                szDispStr = string.Empty;
                return;
            }

            // Set numbers are shown as plain decimal with no padding.
            szDispStr = this.m_dwNetworkNo.ToString();
        }
        /// <summary>
        /// 局No取得
        /// </summary>
        public void GetStationNo(ref string szDispStr)
        {
            //未設定ならば空文字にして返す
            if (UInt32.MaxValue == this.m_dwStationNo)
            {
                szDispStr = string.Empty;
                return;
            }

            szDispStr = this.m_dwStationNo.ToString();
        }
        /// <summary>
        /// 局タイプ
        /// </summary>
        public void GetStationType(ref string szDispStr)
        {
            // The stored type must be 82, 83, 84 or the blank key 65535, as CreateStationTypeList
            // defines them.
            szDispStr = m_StationTypeDictionary[this.m_wStationType];
        }
        /// <summary>
        /// ユニット名取得
        /// </summary>
        public void GetUnitName(ref string szDispStr)
        {
            szDispStr = this.m_szUnitName;
        }
        /// <summary>
        /// 伝送相手局局タイプ取得
        /// </summary>
        public virtual void GetCommunicationDestination(ref string szDispStr)
        {
            // Unlike the other combo getters, this one checks the key first. A model code such as
            // 0, set for open type 1, therefore shows as empty instead of throwing.
            szDispStr = string.Empty;

            //存在しないならば何も表示しない
            if (!m_CommunicationDestinationDictionary.ContainsKey(this.m_dwVendorUnitNameCode))
            {
                return;
            }
            szDispStr = m_CommunicationDestinationDictionary[this.m_dwVendorUnitNameCode];
        }
        /// <summary>
        /// 多重・専用取得
        /// </summary>
        public void GetOpenType(ref string szDispStr)
        {
            // The open type must be 0, 1 or 65535 to be found.
            szDispStr = m_OpenTypeDictionary[this.m_wOpenType];
        }
        /// <summary>
        /// 次回転送監視時間取得
        /// </summary>
        public void GetTransmissionIntervalMonitoringTime(ref string szDispStr)
        {
            //未設定ならば空文字にして返す
            if (UInt32.MaxValue == this.m_dwTransmissionIntervalMonitoringTime)
            {
                szDispStr = string.Empty;
                return;
            }
            // Converts milliseconds to seconds with one decimal: 35000 shows as 35.0 and 12300 as
            // 12.3.
            decimal wTmp = (Decimal)this.m_dwTransmissionIntervalMonitoringTime / 1000;
            szDispStr = wTmp.ToString("F1", NumberFormat.DefaultInfo);
        }
        /// <summary>
        /// 安全周期監視時間取得
        /// </summary>
        public void GetSafetyRefreshMonitoringTime(ref string szDispStr)
        {
            
            //未設定ならば空文字にして返す
            if (UInt32.MaxValue == this.m_dwSafetyRefreshMonitoringTime || 0 == this.m_dwSafetyRefreshMonitoringTime)
            {
                // A time of 0 also shows as empty, because open type 1 stores 0 for this time.
                szDispStr = string.Empty;
                return;
            }
            decimal wTmp = (Decimal)this.m_dwSafetyRefreshMonitoringTime / 1000;
            szDispStr = wTmp.ToString("F1", NumberFormat.DefaultInfo); 

          
        }
        /// <summary>
        /// 受信元デバイス（表示文字列）を取得
        /// </summary>
        /// <param name="szDispStr"></param>
        public virtual void GetReceiveUnitDevice(ref string szDispStr)
        {
            // Device code 0 maps to the blank entry. Any stored code must be one of the keys in
            // CreateDeviceKindList.
            szDispStr = m_DeviceKindDictionary[(ushort)this.m_stReceiveUnitDevice.ucDevCode];
        }
        /// <summary>
        /// 受信元点数(表示文字列)を取得
        /// </summary>
        public void GetReceivePoint(ref string szDispStr)
        {
            //未設定ならば空文字にして返す
            if (0 == this.m_dwReceivePoint)
            {
                // A count of 0 is the unset value and shows as empty.
                szDispStr = string.Empty;
                return;
            }

            szDispStr = this.m_dwReceivePoint.ToString("D");
        }
        /// <summary>
        /// 受信元局IO番号（表示文字列）を取得
        /// </summary>
        public virtual void GetReceiveUnitIONo(ref string szDispStr)
        {
            //未設定ならば空文字にして返す
            if (UInt32.MaxValue == this.m_stReceiveUnitDevice.dwDevNo)
            {
                szDispStr = string.Empty;
                return;
            }

            if ("X" == this.m_DevInfo.GetDevRadix(this.m_stReceiveUnitDevice))
            {
                // Hex devices use the format X6 from GetMaxLength, so 0x1F0 shows as 0001F0.
                // Decimal devices are not padded.
                szDispStr = this.m_stReceiveUnitDevice.dwDevNo.ToString(string.Format("X{0}", GetMaxLength(13)));
            }
            else
            {
                szDispStr = this.m_stReceiveUnitDevice.dwDevNo.ToString("D");
            }
        }
        /// <summary>
        /// 受信元局IO番号END（表示文字列）を取得
        /// </summary>
        public virtual void GetReceiveEndIONo(ref string szDispStr)
        {
            //未設定ならば空文字にして返す
            if (UInt32.MaxValue == this.m_dwReceiveEndIONo)
            {
                szDispStr = string.Empty;
                return;
            }

            if ("X" == this.m_DevInfo.GetDevRadix(this.m_stReceiveUnitDevice))
            {
                szDispStr = this.m_dwReceiveEndIONo.ToString(string.Format("X{0}", GetMaxLength(14)));
            }
            else
            {
                szDispStr = this.m_dwReceiveEndIONo.ToString("D");
            }
        }
        /// <summary>
        /// 送信元デバイス（表示文字列）を取得
        /// </summary>
        /// <param name="szDispStr"></param>
        public virtual void GetSendUnitDevice(ref string szDispStr)
        {
            szDispStr = m_DeviceKindDictionary[(ushort)this.m_stSendUnitDevice.ucDevCode];
        }
        /// <summary>
        /// 送信元点数(表示文字列)を取得
        /// </summary>
        public void GetSendPoint(ref string szDispStr)
        {
            //未設定ならば空文字にして返す
            if (0 == this.m_dwSendPoint)
            {
                szDispStr = string.Empty;
                return;
            }

            szDispStr = this.m_dwSendPoint.ToString("D");
        }
        /// <summary>
        /// 送信元局IO番号（表示文字列）を取得
        /// </summary>
        public virtual void GetSendUnitIONo(ref string szDispStr)
        {
            //未設定ならば空文字にして返す
            if (UInt32.MaxValue == m_stSendUnitDevice.dwDevNo)
            {
                szDispStr = string.Empty;
                return;
            }

            if ("X" == this.m_DevInfo.GetDevRadix(this.m_stSendUnitDevice))
            {
                szDispStr = this.m_stSendUnitDevice.dwDevNo.ToString(string.Format("X{0}", GetMaxLength(17)));
            }
            else
            {
                szDispStr = this.m_stSendUnitDevice.dwDevNo.ToString("D");
            }
        }
        /// <summary>
        /// 送信元局IO番号END（表示文字列）を取得
        /// </summary>
        public virtual void GetSendEndIONo(ref string szDispStr)
        {
            //未設定ならば空文字にして返す
            if (UInt32.MaxValue == this.m_dwSendEndIONo)
            {
                szDispStr = string.Empty;
                return;
            }

            if ("X" == this.m_DevInfo.GetDevRadix(this.m_stSendUnitDevice))
            {
                szDispStr = this.m_dwSendEndIONo.ToString(string.Format("X{0}",GetMaxLength(18)));
            }
            else
            {
                szDispStr = this.m_dwSendEndIONo.ToString("D");
            }
        }
        /// <summary>
        /// 安全プロトコルバージョン取得
        /// </summary>
        public virtual void GetSafetyProtocolVersion(ref string szDispStr)
        {
            szDispStr = m_SafetyProtocolVersionDictionary[(ushort)this.m_ucSafetyProtocolVersion];
        }
        /// <summary>
        /// 各項目のエラー発生位置を安全通信のカラム位置に変換する
        /// </summary>
        /// <param name="errPos">エラー発生位置</param>
        /// <param name="inputPoint">true:点数入力/ false:範囲入力</param>
        /// <param name="safetyComCol">安全通信のカラム位置</param>
        /// <returns>true:(safetyComCol有効)/false:(safetyComCol無効)</returns>
        public virtual bool ErrPosToSafetyComCol(UInt32 errPos, bool inputPoint, ref int safetyComCol)
        {
            // Maps an error position to a grid column: positions 1-3 go to columns 1-3, 4-7 to
            // 6-9, 8-11 to 11-14 and 12-15 to 15-18. Position 0 gives -1, and any other position
            // leaves safetyComCol as it was passed in.
            switch (errPos)
            {
                case 1: // ネットワークNo
                    safetyComCol = 1;
                    break;
                case 2: // 局No
                    safetyComCol = 2;
                    break;
                case 3:
                    safetyComCol = 3;
                    break;
                case 4: // 伝送相手局局タイプ
                    safetyComCol = 6;
                    break;
                case 5: // 多重・専用
                    safetyComCol = 7;
                    break;
                case 6: // 次回転送監視時間
                    safetyComCol = 8;
                    break;
                case 7: // 安全周期監視時間
                    safetyComCol = 9;
                    break;
                case 8: // 受信元デバイス
                    safetyComCol = 11;
                    break;
                case 9: // 受信元点数
                    safetyComCol = 12;
                    break;
                case 10: // 受信元局IO番号
                    safetyComCol = 13;
                    break;
                case 11: // 受信元局IO番号END
                    safetyComCol = 14;
                    break;
                case 12: // 送信元デバイス
                    safetyComCol = 15;
                    break;
                case 13: // 送信元点数
                    safetyComCol = 16;
                    break;
                case 14: // 送信元局IO番号
                    safetyComCol = 17;
                    break;
                case 15: // 送信元局IO番号END
                    safetyComCol = 18;
                    break;
                case 0:
                    safetyComCol = -1;
                    break;
            }
            // The mapped column is reported only if it can be edited now. For -1 or a read-only
            // column the method returns false, though safetyComCol still holds the mapped value.
            if (true == this.IsReadOnlyCol(safetyComCol, inputPoint))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region 局選択変更

        /// <summary>
        /// 安全通信各項目反映(相手局選択での反映用)
        /// </summary>
        /// <param name="itemInfo">選択局</param>
        /// <param name="networkNo">ネットワークNo</param>
        public virtual void CreateSelectedData(SafetyCommunicationSelectItemInfo itemInfo, uint networkNo)
        {
            // Fills the row from a chosen station. It sets target 1, the given network number and
            // the station's identity, open type and transmission time, and resets the safety
            // refresh time to 60000 ms.
            m_wCommunicationTarget = 1;
            m_dwNetworkNo = networkNo;
            m_dwStationNo = itemInfo.m_StationNo;
            m_wStationType = itemInfo.m_StationType;
            m_szUnitName = itemInfo.m_UnitName;
            m_wVendorCode = itemInfo.m_wVendorCode;
            m_dwVendorUnitNameCode = itemInfo.m_dwVendorUnitNameCode;
            m_wUnitTechnicalVersion = itemInfo.m_wUnitTechnicalVersion;
            m_wOpenType = itemInfo.m_OpenType;
            m_dwTransmissionIntervalMonitoringTime = itemInfo.m_TransmissionIntervalMonitoringTime;
            m_dwSafetyRefreshMonitoringTime = 60000;  //安全周期監視時間
            m_szCRC = itemInfo.m_CRC;

            // The version default and the data size read m_wStationType, the vendor codes and the
            // unit name, so they must run after those fields are copied above.
            if (this.m_bCanSetSafetyProtocolVersion)
            {
                this.m_ucSafetyProtocolVersion = (byte)this.GetSafetyProtocolVersionDefault();
                this.m_wSDataSize = GetSDataSizeForField(this.m_ucSafetyProtocolVersion);
            }
            
            this.Modified = true;
        }
        /// <summary>
        /// Applies a newly selected station based on the old and new station types. 84 to 84
        /// refreshes the identity fields and keeps everything else. 82 to 84 and 84 to 82 clear the
        /// row but keep the network number, then refill it with defaults. Any other pair only sets
        /// Modified.
        /// </summary>
        public virtual void UpdateSelectedData(SafetyCommunicationSelectItemInfo itemInfo)
        {
            //選択局の局タイプが84の場合
            if (84 == itemInfo.m_StationType)
            {
                //84→84
                if(84 == m_wStationType)
                {
                    // 84 to 84 keeps the network number, safety refresh time, devices, ranges and
                    // protocol version. Only the identity fields, open type, transmission time and
                    // CRC are replaced.
                    m_dwStationNo = itemInfo.m_StationNo;
                    m_wStationType = itemInfo.m_StationType;
                    m_wStationType = itemInfo.m_StationType;
                    m_szUnitName = itemInfo.m_UnitName;
                    m_wVendorCode = itemInfo.m_wVendorCode;
                    m_dwVendorUnitNameCode = itemInfo.m_dwVendorUnitNameCode;
                    m_wUnitTechnicalVersion = itemInfo.m_wUnitTechnicalVersion;
                    m_wOpenType = itemInfo.m_OpenType;
                    m_dwTransmissionIntervalMonitoringTime = itemInfo.m_TransmissionIntervalMonitoringTime;
                    m_szCRC = itemInfo.m_CRC;
                }

                //82→84
                else if (82 == m_wStationType)
                {
                    //既存データを破棄
                    uint uiTmp = m_dwNetworkNo;
                    // Clear also resets the network number, so it is saved first and written back
                    // afterwards.
                    this.Clear();
                    m_wCommunicationTarget = 1;
                    m_dwNetworkNo = uiTmp;
                    m_dwStationNo = itemInfo.m_StationNo;
                    m_wStationType = itemInfo.m_StationType;
                    m_szUnitName = itemInfo.m_UnitName;
                    m_wVendorCode = itemInfo.m_wVendorCode;
                    m_dwVendorUnitNameCode = itemInfo.m_dwVendorUnitNameCode;
                    m_wUnitTechnicalVersion = itemInfo.m_wUnitTechnicalVersion;
                    m_wOpenType = itemInfo.m_OpenType;
                    m_dwTransmissionIntervalMonitoringTime = itemInfo.m_TransmissionIntervalMonitoringTime;
                    m_dwSafetyRefreshMonitoringTime = 60000;  //安全周期監視時間
                    m_szCRC = itemInfo.m_CRC;
                    if (this.m_bCanSetSafetyProtocolVersion)
                    {
                        this.m_ucSafetyProtocolVersion = (byte)this.GetSafetyProtocolVersionDefault();
                        this.m_wSDataSize = GetSDataSizeForField(this.m_ucSafetyProtocolVersion);
                    }
                }
            }
            //選択局の局タイプが82の場合
            else if (82 == itemInfo.m_StationType)
            {
                //84→82
                if (84 == m_wStationType)
                {
                    //既存データを破棄
                    uint uiTmp = m_dwNetworkNo;
                    this.Clear();
                    m_wCommunicationTarget = 1;
                    m_dwNetworkNo = uiTmp;
                    m_dwStationNo = itemInfo.m_StationNo;
                    m_wVendorCode = itemInfo.m_wVendorCode;
                    m_dwVendorUnitNameCode = itemInfo.m_dwVendorUnitNameCode;
                    m_wUnitTechnicalVersion = itemInfo.m_wUnitTechnicalVersion;
                    m_wOpenType = itemInfo.m_OpenType;
                    m_wStationType = itemInfo.m_StationType;
                    // A switch to an 82 station uses the 35000 ms default instead of the station's
                    // own transmission time.
                    m_dwTransmissionIntervalMonitoringTime = 35000;  // 次回転送監視時間の初期値(35s)
                    m_dwSafetyRefreshMonitoringTime = 60000;  //安全周期監視時間
                    m_szCRC = itemInfo.m_CRC;

                    if (this.m_bCanSetSafetyProtocolVersion)
                    {
                        this.m_ucSafetyProtocolVersion = (byte)this.GetSafetyProtocolVersionDefault();
                        this.m_wSDataSize = GetSDataSizeForField(this.m_ucSafetyProtocolVersion);
                    }
                }
            }

            this.Modified = true;
        }
        #endregion

        #region dictionary作成
        protected virtual void CreateList()
        {
            // None of these builders reads another builder's dictionary, so their order does not
            // matter. Only the target list depends on state, on m_UnitStationType.
            CreateCommunicationTargetList();
            CreateStationTypeList();
            CreateStationTypeConvertList();
            CreateCommunicationDestinationList();
            CreateOpenTypeList();
            CreateDeviceKindList();
            CreateSafetyProtocolVersionList();
        }
        /// <summary>
        /// 伝送相手のdictionary作成
        /// </summary>
        protected virtual void CreateCommunicationTargetList()
        {
            // マスタ局の場合
            if (0 == m_UnitStationType)
            {
                
                // Both station kinds get the same two entries: key 1 with a resource text and key
                // 0 as a blank. For any other kind this method leaves the dictionary unassigned.
                m_CommunicationDictionary = new Dictionary<UInt16, string>()
                {
                    {1,StringResource.Instance.GetString(GXW3StringID.CCIEF_CB_4_3_1)},
                    {0," "},
                };
                
            }
            // 子局の場合
            else if (1 == m_UnitStationType)
            {
                m_CommunicationDictionary = new Dictionary<ushort, string>()
                {
                    {1,StringResource.Instance.GetString(GXW3StringID.CCIEF_CB_4_3_1)},
                    {0," "}
                };
            }

        }
        /// <summary>
        /// 伝送相手局局タイプのdictionary作成
        /// </summary>
        protected virtual void CreateCommunicationDestinationList()
        {
            // The keys are model codes as stored in m_dwVendorUnitNameCode. UInt32.MaxValue is the
            // blank choice, which SetCommunicationDestination turns back into an unset vendor code
            // and version.
            m_CommunicationDestinationDictionary = new Dictionary<uint, string>()
            {
                {2,"R08SFCPU"},
                {3,"R16SFCPU"},
                {4,"R32SFCPU"},
                {5,"R120SFCPU"},
                {UInt32.MaxValue," "},
            };

        }

        /// <summary>
        /// 局タイプのdictionary作成
        /// </summary>
        private void CreateStationTypeList()
        {
            // Keys 82, 83 and 84 are the station types that the read-only checks, the default
            // version and the data size branch on. 65535 is the cleared value.
            m_StationTypeDictionary = new Dictionary<UInt16, string>()
            {
                {82,StringResource.Instance.GetString(GXW3StringID.CCIEF_TEXT_C_3_4_3_4)},
                {83,StringResource.Instance.GetString(GXW3StringID.CCIEF_TEXT_C_3_4_3_6)},
                {84,StringResource.Instance.GetString(GXW3StringID.CCIEF_TEXT_C_3_4_3_5)},
                {65535," "},
            };

        }
        /// <summary>
        /// 局タイプ 内部値リストの作成
        /// </summary>
        protected virtual void CreateStationTypeConvertList()
        {
            // Maps 3, 2 and 1 to station types 82, 83 and 84.
            m_StationTypeConvertDictionary = new Dictionary<UInt16, UInt16>()
            {
                {3,82},
                {2,83},
                {1,84},
            };

        }
        /// <summary>
        /// 多重・専用のdictionary作成
        /// </summary>
        private void CreateOpenTypeList()
        {
            // Key 0 is the value new targets default to, key 1 triggers the code resets in
            // SetOpenType, and 65535 is the cleared blank.
            m_OpenTypeDictionary = new Dictionary<UInt16, string>()
            {
                {0,StringResource.Instance.GetString(GXW3StringID.CCIEF_TEXT_C_3_4_3_9)},
                {1,StringResource.Instance.GetString(GXW3StringID.CCIEF_TEXT_C_3_4_3_10)},
                {65535," "},
            };
        }

        /// <summary>
        /// デバイスIDのdictionary作成
        /// </summary>
        private void CreateDeviceKindList()
        {
            // The keys are device codes as stored in ucDevCode. DevInfo looks up its limits by the
            // same code.
            m_DeviceKindDictionary = new Dictionary<UInt16, string>()
            {
                {1,"SA\\M"},
                {16,"SA\\X"},
                {17,"SA\\Y"},
                {20,"SA\\B"},
                {32,"SA\\D"},
                {48,"SA\\W"},
                {66,"SA\\T"},
                {70,"SA\\C"},
                {74,"SA\\ST"},
                {0," "},
            };
        }
        /// <summary>
        /// 安全プロトコルバージョン dictionary作成
        /// </summary>
        private void CreateSafetyProtocolVersionList()
        {
            // Key 0 is shown as "1" and is also what GetSafetyProtocolVersionDefault returns for
            // version 1. Key 255 is the cleared blank.
            m_SafetyProtocolVersionDictionary = new Dictionary<UInt16, string>()
            {
                {0,"1"},
                {2,"2"},
                {255," "},
            };
        }

        /// <summary>
        ///指定辞書より値を取得
        /// </summary>
        protected UInt16 GetKeyByValue(Dictionary<UInt16, string> dictionaries, string value)
        {
            // FirstOrDefault returns a default pair when no text matches, so unknown text gives
            // key 0. If two entries share a text, the first one in enumeration order wins.
            return dictionaries.FirstOrDefault(item => item.Value == value).Key;
        }
        #endregion

        #region 共通メソッド
        /// <summary>
        /// 共通エラーメッセージ表示
        /// </summary>
        /// <param name="errMsgID">エラーメッセージID</param>
        protected void ShowErrMessage(GXW3StringID errMsgID)
        {
            MessageBox.Show(StringResource.Instance.GetString(errMsgID), 
                                                StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_TITLE_CLEAR_20000),
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 値の正規化(15<->16への自動変更もあり)
        /// </summary>
        /// <param name="Value">入力値</param>
        /// <param name="Min">下限</param>
        /// <param name="Max">上限</param>
        /// <param name="Unit">点数or局IO番号の入力単位</param>
        /// <param name="RangeErrMsgID">下限<=入力値<=上限でない場合のエラーメッセージ</param>
        /// <param name="NormalizeMsgID">15点単位などの補正時のメッセージ</param>
        /// <param name="NumberFormat">判定値で使用されている数値種別</param>
        /// <param name="ShiftVal">局IO番号でENDのみ位置調整するための数値</param>
        /// <returns>false:下限<=入力値<=上限でない場合</returns>
        protected bool NormalizeValue(ref uint Value, uint Min, uint Max, uint Unit,
            GXW3StringID RangeErrMsgID, GXW3StringID NormalizeMsgID, string NumberFormat, uint ShiftVal = 0)
        {
            // IsOutOfRage returns true when the value is inside the range, so false here means out
            // of range. The message has already been shown and the value is left unchanged.
            if (false == IsOutOfRage(Value, Min, Max, RangeErrMsgID, NumberFormat))
            {
                return false;
            }
            //補正値が発生した場合は補正値で設定する
            if (Ceiling(ref Value, Unit, ShiftVal))
            {
                // Rounding happens after the range check. The notice shows the unit and the new
                // value, formatted in the radix the caller passes.
                MessageBox.Show(String.Format(StringResource.Instance.GetString(NormalizeMsgID), Unit, Value.ToString(NumberFormat)),
                                                    StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_TITLE_CLEAR_20000),
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return true;
        }
        /// <summary>
        /// double型の正規化
        /// </summary>
        /// <param name="InputData">正規化を行う値</param>
        /// <param name="Min">最小値</param>
        /// <param name="Max">最大値</param>
        /// <param name="DecPlace">有効桁数</param>
        /// <param name="RangeErrMsgID">エラーメッセージ</param>
        /// <param name="cnvVal">コンバータ用：戻り値</param>
        /// <returns>正常処理判定</returns>
        protected bool NormalizeDoubleValue(string InputData, uint Min, uint Max, uint DecPlace,
                                            GXW3StringID RangeErrMsgID, ref uint cnvVal)
        {
            bool bRevise = false;
            // Extra decimals are cut off, not rounded, and the user is told. With DecPlace 1,
            // "12.37" becomes "12.3".
            this.TrimInvalidDecimalPlace(ref InputData, DecPlace, out bRevise);
            if (bRevise)
            {
                MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.CCIEF_MSG_NORMALIZEu32), (DecPlace + 1)),
                                                        StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_TITLE_CLEAR_20000),
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            bool bRet = false;
            double val = 0;
            // Parsed seconds are multiplied by 1000 and truncated to uint. A parse failure and an
            // out-of-range result share one message, which shows the limits in seconds with
            // DecPlace decimals, so 1000 and 60000 show as 1.0 and 60.0.
            if (Double.TryParse(InputData, NumberStyles.Float, NumberFormat.DefaultInfo, out val))
            {
                cnvVal = (uint)(val * 1000);
                if (Min > cnvVal || Max < cnvVal)
                {
                    bRet = true;
                }
            }
            else
            {
                bRet = true;
            }
            if (bRet)
            {
                Decimal dMin = Min;
                Decimal dMax = Max;
                MessageBox.Show(String.Format(StringResource.Instance.GetString(RangeErrMsgID),
                                                        (dMin / 1000).ToString("F" + DecPlace.ToString(), NumberFormat.DefaultInfo),
                                                        (dMax / 1000).ToString("F" + DecPlace.ToString(), NumberFormat.DefaultInfo)),
                                                        StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_TITLE_CLEAR_20000),
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 小数点以下有効桁数の補正(最小桁数に切り捨て)
        /// 文字列にDecPlace[桁数]以上の小数点以下文字列がある場合は、
        /// 引数stringを、小数点以下DecPlaceの桁までにする。
        /// 例)"1.2345" DecPlace:3 の場合、"1.234"
        /// </summary>
        /// <param name="szTargetString">チェック判定を行いたい文字列(ポインタ渡し)</param>
        /// <param name="DecPlace">チェック判定を行いたい有効桁数</param>
        private void TrimInvalidDecimalPlace(ref string szTargetString, uint DecPlace, out bool bRevise)
        {
            bool ret = false;
            string szRevise = szTargetString;
            bRevise = ret;
            // Text with no dot, or with more than one dot, is left as it is, and the parse step
            // decides.
            int search = szRevise.IndexOf(".");
            if (-1 == search)
            {
                return;
            }

            if (search != szRevise.LastIndexOf("."))
            {
                return;
            }

            // Computes the digits after the dot minus DecPlace. For "35.25" with DecPlace 1 the
            // dot is at index 2 and the length is 5, so 5 - 3 - 1 = 1 > 0, and Remove(4) gives
            // "35.2".
            if (0 >= (szRevise.Length - (search + 1) - (int)(DecPlace)))
            {
                return;
            }

            szTargetString = szRevise.Remove((search + 1 + (int)(DecPlace)));
            bRevise = true;
        }
        /// <summary>
        /// 入力値の範囲チェック
        /// </summary>
        /// <param name="Value">判定対象値</param>
        /// <param name="Min">最小値</param>
        /// <param name="Max">最大値</param>
        /// <param name="RangeErrMsgID">エラーメッセージ</param>
        /// <param name="NumberFormat">判定値で使用されている数値種別</param>
        /// <returns>true:判定OK false:判定NG</returns>
        private static bool IsOutOfRage(uint Value, uint Min, uint Max, GXW3StringID RangeErrMsgID, string NumberFormat)
        {
            // Despite its name, this returns true for an in-range value. The bounds are inclusive
            // and shown in the caller's format, such as "D" or "X".
            if (Min > Value || Max < Value)
            {
                MessageBox.Show(String.Format(StringResource.Instance.GetString(RangeErrMsgID),
                                                        Min.ToString(NumberFormat), Max.ToString(NumberFormat)),
                                                        StringResource.Instance.GetString(GXW3StringID.CALTYPEOTHER_TITLE_CLEAR_20000),
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 入力単位で補正値の取得
        /// </summary>
        /// <param name="Value">補正を行いたい値(戻り値)</param>
        /// <param name="Unit">補正を行いたい</param>
        /// <param name="ShiftVal">局IO番号でENDのみ位置調整するための数値</param>
        /// <returns>false:補正不要</returns>
        private bool Ceiling(ref uint Value, uint Unit, uint ShiftVal = 0)
        {
            // Rounds up to the next multiple of Unit, measured on Value + ShiftVal. For example,
            // 20 with unit 16 gives 20 - 4 + 16 = 32. A Unit of 1 never changes the value.
            uint Remainder = (Value + ShiftVal) % Unit;
            if (0 != Remainder)
            {
                Value = Value - Remainder + Unit;
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 安全プロトコルバージョンの初期値を取得する
        /// </summary>
        /// <returns>安全プロトコルバージョン</returns>
        private byte GetSafetyProtocolVersionDefault()
        {
            byte protocolVerDefault = 0;

            // Station types 83 and 84 take the version recorded for the matching unit in the
            // setting-info list, matched on model code, vendor code and unit name. Type 82 and the
            // cleared 65535 default to 2, and any other type gives 0.
            switch (this.m_wStationType)
            {
                case 83:
                case 84:
                    {
                        protocolVerDefault = (byte)m_pstCCLinkIEFieldSafetyInfoArray.
                            Find(info => info.isSameUnit(this.m_dwVendorUnitNameCode, this.m_wVendorCode, this.m_szUnitName)).SafetyProtocolVersion;
                    }
                    break;
                case 82:
                case 65535:
                    {
                        protocolVerDefault = 2;
                    }
                    break;
                default:
                    break;
            }

            //安全プロトコルバージョンVer1は初期値で登録＆表示するため上書き
            if (protocolVerDefault == 0
                || 1 == protocolVerDefault)
            {
                // Version 1 is stored as 0, the key the version dictionary shows as "1", so both 0
                // and 1 become 0.
                protocolVerDefault = 0;
            }

            return protocolVerDefault;

        }

        /// <summary>
        /// 安全コミュニケーションデータサイズ＝安全プロトコルバージョン
        /// </summary>
        /// <returns>安全コミュニケーションデータサイズ</returns>
        public ushort GetSDataSizeForField(byte ucSafetyProtocolVersion)
        {
            // Version key 0, shown as "1", has no safety data size.
            if (0 == ucSafetyProtocolVersion)
            {
                return 0x0000;
            }

            UInt16 wProtocolVersion = 0;

            switch (this.m_wStationType)
            {
                case 83:
                case 84:
                    {   
                        //安全データサイズを16で割り、端数があれば切り上げ。
                        //その値が奇数なら1を足して偶数にする。
                        UInt16 wSafeDataSize = this.m_pstCCLinkIEFieldSafetyInfoArray.
                            Find(info => info.isSameUnit(this.m_dwVendorUnitNameCode, this.m_wVendorCode, this.m_szUnitName)).SafeDataSize;
                            
                        // The data size is converted to 16-unit words, rounded up, then raised to
                        // an even count. For 40: 40 / 16 = 2 with remainder 8, so 3, then 4. For
                        // 64 the result stays 4.
                        ushort wSSafeDataSize = (UInt16)(wSafeDataSize / 16);
                        if (0 != wSafeDataSize % 16)
                        {
                            wSSafeDataSize++;
                        }
                        if (0 != wSSafeDataSize % 2)
                        {
                            wSSafeDataSize++;
                        }
                        wProtocolVersion = wSSafeDataSize;
                    }
                    break;
                case 82:
                case 65535:
                    {
                        // Types 82 and the cleared 65535 use a fixed size of 8. Any other type
                        // gives 0.
                        wProtocolVersion = 8;
                    }
                    break;
                default:
                    break;
            }
            return wProtocolVersion;
        }


        /// <summary>
        /// デバイス情報管理
        /// </summary>
        protected class DevInfo
        {
            /// <summary>
            /// Back-reference to the owning row, used while the table is built to read the window
            /// info's device list.
            /// </summary>
            SafetyCommunicationItemInfo itemInfo;

            /// <summary>
            /// For each device code: min and max device number from deviceRangeList, and min count,
            /// max count, input unit and display radix from the window info.
            /// </summary>
            Dictionary<uint/*デバイス区分*/, Tuple<uint/*最小デバイスNo.*/, uint/*最大デバイスNo.*/, 
                uint/*下限点数値*/, uint/*上限点数値*/,
                uint/*デバイス入力単位*/, uint/*デバイス表示形式*/>> m_dicDeviceInfo;

            public DevInfo(SafetyCommunicationItemInfo itemInfo, Dictionary<uint, Tuple<uint, uint>> deviceRangeList)
            {
                this.itemInfo = itemInfo;

                CreateDeviceaInfo(deviceRangeList);
            }

            /// <summary>
            /// 最小デバイス番号取得
            /// </summary>
            /// <param name="Device">取得を行いたいデバイスNo.必要情報</param>
            /// <returns>最小デバイス番号</returns>
            public uint GetMinDevNo(ST_PARAM_EDEVICE Device)
            {
                return GetDevInfo(Device).Item1;
            }
            /// <summary>
            /// 最大デバイス番号取得
            /// </summary>
            /// <param name="Device">取得を行いたいデバイスNo.必要情報</param>
            /// <returns>最大デバイス番号</returns>
            public uint GetMaxDevNo(ST_PARAM_EDEVICE Device)
            {
                return GetDevInfo(Device).Item2;
            }
            /// <summary>
            /// 最小デバイス点数
            /// </summary>
            /// <param name="Device"></param>
            /// <returns></returns>
            public uint GetMinPoint(ST_PARAM_EDEVICE Device)
            {
                return GetDevInfo(Device).Item3;
            }
            /// <summary>
            /// 最大デバイス点数
            /// </summary>
            /// <param name="Device"></param>
            /// <returns></returns>
            public uint GetMaxPoint(ST_PARAM_EDEVICE Device)
            {
                return GetDevInfo(Device).Item4;
            }
            /// <summary>
            /// デバイス入力単位
            /// </summary>
            /// <param name="Device"></param>
            /// <returns></returns>
            public uint GetInputUnit(ST_PARAM_EDEVICE Device)
            {
                return GetDevInfo(Device).Item5;
            }
            /// <summary>
            /// デバイス表示番
            /// </summary>
            /// <param name="Device">取得を行いたいデバイスNo.必要情報</param>
            /// <returns></returns>
            public string GetDevRadix(ST_PARAM_EDEVICE Device)
            {
                string szRet = "D";

                // Only a radix value of 10 means decimal. Every other value means hex.
                if (10 == GetDevInfo(Device).Item6)
                {
                    szRet = "D";
                }
                else
                {
                    szRet = "X";
                }

                return szRet;
            }

            #region 内部関数
            /// <summary>
            /// デバイス情報の取得
            /// </summary>
            /// <param name="Device">取得を行いたいデバイスNo.必要情報</param>
            /// <returns></returns>
            private Tuple<uint, uint, uint, uint, uint, uint> GetDevInfo(ST_PARAM_EDEVICE Device)
            {
                // Looks the entry up by ucDevCode. A code that is missing from the table throws
                // KeyNotFoundException.
                return this.m_dicDeviceInfo[Device.ucDevCode];
            }
            /// <summary>
            /// デバイス
            /// </summary>
            /// <returns>false:異常</returns>
            private bool CreateDeviceaInfo(Dictionary<uint, Tuple<uint, uint>> deviceRangeList)
            {
                // The null check means a table that already exists is kept as it is and not
                // rebuilt.
                if (null == this.m_dicDeviceInfo)
                {
                    this.m_dicDeviceInfo = new Dictionary<uint, Tuple<uint, uint, uint, uint, uint, uint>>();

                    foreach (ST_PARAM_WNDINFO_SAFETYCOMMUNICATION_DEV Device in itemInfo.m_stWndInfo.stDevInfo)
                    {
                        // If stDevInfo lists the same device code twice, the first entry is kept.
                        if (false == m_dicDeviceInfo.ContainsKey(Device.dwDevCode))
                        {//未登録

                            var DevRange = deviceRangeList[Device.dwDevCode];
                            uint maxDevhNo = 0;
                            //範囲の上限が０の時は最大デバイスNoに０をセット
                            if (DevRange.Item2 != 0)
                            {
                                // The range's second value is treated as an exclusive end, so (0,
                                // 1024) gives max number 1023. An end of 0 gives max 0, which
                                // SetPoint, SetUnitIONo and SetEndIONo treat as a device with no
                                // elements.
                                maxDevhNo = DevRange.Item2 - 1;
                            }

                            m_dicDeviceInfo[Device.dwDevCode] = new Tuple<uint,uint,uint,uint,uint,uint>
                                (
                                    DevRange.Item1, maxDevhNo, Device.dwPointMin, Device.dwPointMax,
                                                                    Device.dwInputUnit, (uint)Device.wRadix
                                );
                        }
                    }
                }

                return true;
            }
            #endregion
        }
    }
}
