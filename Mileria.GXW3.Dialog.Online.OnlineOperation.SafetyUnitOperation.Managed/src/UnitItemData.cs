/*
 * Holds one unit: its location fields and a map from access index to per-module data. Each map
 * entry holds the parameter record plus a unit status and an LED status. UnitDataManager fills the
 * map through AddSafetyCommuUnitInfo. The dialog then reads display strings and statuses by access
 * index, updates or clears statuses, and builds command arguments from the stored parameter
 * record. Every per-index method first checks the index and returns an empty value, or does
 * nothing, when the index is missing.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// ユニット
    /// </summary>
    internal class UnitItemData
    {
        public string UnitName { get; set; }                            // ユニット名
        /// <summary>
        /// The sort key for unit numbering. On the SIL3 path it is never set, and the per-module
        /// wHeadIO is used instead.
        /// </summary>
        public UInt32 HeadIO { get; set; }                              // IO番号
        public UInt32 NetworkNo { get; set; }                           // ネットワークNo
        public UInt32 SlotNo { get; set; }                              // スロットNo

        /// <summary>
        /// IntelliModのパラメーター情報
        /// </summary>
        private Dictionary<Int32, ST_SAFETY_COMMU_UNIT_INFO> m_SafetyCommuUnitInfoMap = new Dictionary<int, ST_SAFETY_COMMU_UNIT_INFO>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitItemData()
        {
        }

        /// <summary>
        /// Returns -1, 0 or +1 rather than a difference, because subtracting UInt32 values would
        /// wrap. For example, 0x10 - 0x20 would give a large positive number and reverse the order.
        /// </summary>
        public int CompareHeadIO( UInt32 dwHeadIO )
        {
            if (HeadIO < dwHeadIO)
            {
                return -1;
            }
            else if (HeadIO > dwHeadIO)
            {
                return +1;
            }
            return 0;
        }

        /// <summary>
        /// Stores the parameter record with freshly initialized statuses; an existing index is
        /// replaced, statuses included.
        /// </summary>
        public void AddSafetyCommuUnitInfo(Int32 iAcsIndex, ST_PARAM_SAFETYCOMMUNICATION_SETTING stParamData)
        {
            ST_SAFETY_COMMU_UNIT_INFO data = new ST_SAFETY_COMMU_UNIT_INFO();
            data.Initialize();                          // 状態を初期化する
            data.stParameterData = stParamData;         // パラメータを保存する
            m_SafetyCommuUnitInfoMap[iAcsIndex] = data; // アクセスIndex⇔情報
        }

		/// <summary>
        /// 文字列に変換
        /// </summary>
        public override string ToString()
        {
			// Produces text of the form "HHHH:name, <network label><number>, <slot
			// label><number>", with head I/O as four hex digits, for example 0x20 as "0020".
			string strUCC = MessageManager.Instance.GetString( GXW3StringID.String_11006 );
            strUCC += NetworkNo.ToString(NumberFormat.DefaultInfo);
            string strSlot = MessageManager.Instance.GetString( GXW3StringID.String_11003 );
            strSlot += SlotNo.ToString(NumberFormat.DefaultInfo);
            string strIO = HeadIO.ToString("X4", NumberFormat.DefaultInfo);
            return string.Format(NumberFormat.DefaultInfo, "{0}:{1}, {2}, {3}", strIO, UnitName, strUCC, strSlot);
        }

        /// <summary>
        /// 表示用文字列の取得
        /// </summary>
        public string GetShowString(Int32 iAcsIndex, int iColType, bool bIsSIL3)
        {
            // An unknown access index gives an empty cell.
            if (!m_SafetyCommuUnitInfoMap.ContainsKey(iAcsIndex))
            {
                return "";
            }
            ST_SAFETY_COMMU_UNIT_INFO data = m_SafetyCommuUnitInfoMap[iAcsIndex];

            string str = "";
            // A column type outside the listed cases also gives an empty string.
            switch (iColType)
            {
                case (int)DataColumnsID.UnitStatus:
                    {
                        str = MessageManager.Instance.GetUnitStatusString(data.eUnitStatus, bIsSIL3);
                        break;
                    }
                case (int)DataColumnsID.LEDStatus:
                    {
                        str = MessageManager.Instance.GetUnitStatusString(data.eLEDStatus, bIsSIL3);
                        break;
                    }
                case (int)DataColumnsID.UnitName:
                    {
                        str = data.stParameterData.szUnitName;
                        break;
                    }
                case (int)DataColumnsID.AddressRaw:
                    {
                        // For SIL3 the raw address column shows the head I/O as four hex digits;
                        // otherwise it shows the decimal station number.
                        if (bIsSIL3)
                        {
                            string strHexAddress = data.stParameterData.wHeadIO.ToString("X4", NumberFormat.DefaultInfo);
                            str = string.Format(NumberFormat.DefaultInfo, "{0}", strHexAddress);
                        }
                        else
                        {
                            str = data.stParameterData.dwStationNo.ToString(NumberFormat.DefaultInfo);
                        }
                        break;
                    }
                case (int)DataColumnsID.AddressBase:
                    {
                        str = MessageManager.Instance.GetBaseString(data.stParameterData.wBaseNo);
                        break;
                    }
                case (int)DataColumnsID.AddressSlot:
                    {
                        str = data.stParameterData.wSlotNo.ToString(NumberFormat.DefaultInfo);
                        break;
                    }
                case (int)DataColumnsID.AddressEx:
                    {
                        // For SIL3 the extended column shows only the unit name; otherwise it
                        // shows "HHHH:name" with the head I/O in hex.
                        if (bIsSIL3)
                        {
                            str = data.stParameterData.szUnitName;
                        }
                        else
                        {
                            string strHexAddress = data.stParameterData.wHeadIO.ToString("X4", NumberFormat.DefaultInfo);
                            str = string.Format(NumberFormat.DefaultInfo, "{0}:{1}", strHexAddress, data.stParameterData.szUnitName);
                        }
                        break;
                    }
            }

            return str;
        }

        /// <summary>
        /// ユニットステータスを取得する
        /// </summary>
        public UnitStatus GetStatus(Int32 iAcsIndex)
        {
            // A missing index reports None, the same value as a cleared entry.
            if (!m_SafetyCommuUnitInfoMap.ContainsKey(iAcsIndex))
            {
                return UnitStatus.None;
            }
            return m_SafetyCommuUnitInfoMap[iAcsIndex].eUnitStatus;
        }

        /// <summary>
        /// 受信アクセス番号のリストを取得する
        /// </summary>
        public List<int> GetSafetyCommuUnitAccessIndex()
        {
            // Returns a new list of the keys, so callers can change it without affecting the map.
            List<int> list = new List<int>();
            foreach (KeyValuePair<Int32, ST_SAFETY_COMMU_UNIT_INFO> pair in m_SafetyCommuUnitInfoMap)
            {
                list.Add(pair.Key);
            }
            return list;
        }

        /// <summary>
        /// 受信側ユニットのユニットのステータスをクリアする
        /// </summary>
        public void ResetAllSafetyCommuUnitStatus()
        {
            // Collects the cleared entries into a new map and swaps it in, so the loop only reads
            // the map it enumerates. Both statuses become None and the parameter records are kept.
            Dictionary<int, ST_SAFETY_COMMU_UNIT_INFO> updateStatusMap = new Dictionary<int, ST_SAFETY_COMMU_UNIT_INFO>();
            foreach (KeyValuePair<Int32, ST_SAFETY_COMMU_UNIT_INFO> pair in m_SafetyCommuUnitInfoMap)
            {
                ST_SAFETY_COMMU_UNIT_INFO info = pair.Value;
                info.eUnitStatus = UnitStatus.None;
                info.eLEDStatus = UnitStatus.None;
                updateStatusMap[pair.Key] = info;
            }
            m_SafetyCommuUnitInfoMap = updateStatusMap;
        }

        /// <summary>
        /// 受信側ユニットのユニットのステータスをクリアする
        /// </summary>
        public void ResetAtSafetyCommuUnitStatus(List<int> SelectAcsIndexList, DataMngMember targetMember)
        {
            // Applies a newly constructed CommandArgs to each listed index, so the selected
            // statuses take the values a new CommandArgs carries; indexes not in the map are
            // skipped.
            foreach (Int32 iAcsIndex in SelectAcsIndexList)
            {
                SetSafetyCommuUnitStatus(iAcsIndex, targetMember, new CommandArgs());
            }
        }

        /// <summary>
        /// 受信側ユニットのユニットのステータスの変更
        /// </summary>
        public void SetSafetyCommuUnitStatus(Int32 iAcsIndex, DataMngMember targetMember, CommandArgs status)
        {
            if (!m_SafetyCommuUnitInfoMap.ContainsKey(iAcsIndex))
            {
                return;
            }
            ST_SAFETY_COMMU_UNIT_INFO data = m_SafetyCommuUnitInfoMap[iAcsIndex];
            // All updates both statuses, while UnitStatus or LEDStatus updates only the matching
            // one.
            if (DataMngMember.All == targetMember || DataMngMember.UnitStatus == targetMember)
            {
                data.eUnitStatus = status.UnitStatus;
            }
            if (DataMngMember.All == targetMember || DataMngMember.LEDStatus == targetMember)
            {
                data.eLEDStatus = status.LEDStatus;
            }

            // The modified entry is stored back under the same index, so the change is kept in the
            // map.
            m_SafetyCommuUnitInfoMap[iAcsIndex] = data;
        }

        /// <summary>
        /// IntelliMod操作の引数を作成する
        /// </summary>
        public bool CreateCommandArgs(Int32 iAcsIndex, CommandType command, ref CommandArgs args)
        {
            // False means the index is unknown and args is left untouched.
            if (!m_SafetyCommuUnitInfoMap.ContainsKey(iAcsIndex))
            {
                return false;
            }
            ST_SAFETY_COMMU_UNIT_INFO data = m_SafetyCommuUnitInfoMap[iAcsIndex];

            // 共通パラメータの設定
            args.NetworkNo = data.stParameterData.dwNetworkNo;
            args.StationNo = data.stParameterData.dwStationNo;
            args.HeadIO = data.stParameterData.wHeadIO;
            // CRC02	安全フラッシュROMパラメータ画面にCRCの表示がされない不具合
            // 文字列から16進数配列へ変換
            string strHexResult = data.stParameterData.szCRC;
            UInt32 dwCRC32 = 0;
            // The CRC text is parsed as hex, for example "12345678" becomes 0x12345678; if parsing
            // fails TryParse yields 0, so CRC32 is 0.
            UInt32.TryParse(strHexResult, System.Globalization.NumberStyles.HexNumber, null, out dwCRC32);
            args.CRC32 = dwCRC32;

			UInt32 dwHexResult = 0;
            // Parses the same text again with the number format; CRC32 is overwritten only when
            // this parse succeeds.
            if( UInt32.TryParse( data.stParameterData.szCRC, System.Globalization.NumberStyles.HexNumber, NumberFormat.DefaultInfo, out dwHexResult ) )
			{
				args.CRC32 = dwHexResult;
			}

            return true;
        }
    }
}
