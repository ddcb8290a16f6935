/*
 * Builds and holds the list of units that safety operations can target, then answers per-unit
 * queries and status updates for the dialog. Initialize must run first. It clears all earlier
 * state and then takes one of two paths chosen by the SIL3 flag. Without SIL3 it collects the
 * mounted network units that have safety communication entries, sorts them by head I/O and numbers
 * them from 1. With SIL3 it first parses the unit parameter binary into a CRC table. It then joins
 * matching safety I/O modules to that table and stores them all as unit 1. Every public accessor
 * looks up the unit number first and returns an empty value if the number is unknown.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// ネットワーク単位情報
    /// </summary>
    public partial class UnitDataManager
    {
        // 安全IOユニット型名(RX40NC6S-TS)
        private const UInt16 UNIT_CODE_RX40NC6S_TS =   0x6e00;
        // 安全IOユニット型名(RY48PT20S-TS)
        private const UInt16 UNIT_CODE_RY48PT20S_TS =  0x6e20;

        // ユニットパラメータのユニット固有コード部分先頭オフセット
        private const Int32 UNIT_7000H_UNIT_UNIQ_CODE_OFFSET = 10;

        // ユニットパラメータのユニット固有コードサイズ(0x0001…)
        private const Int32 UNIT_7000H_UNIT_UNIQ_CODE_SIZE = 2;

        // ユニットパラメータのユニット固有コードサイズ(0x0000, 0x0000, …)
        private const Int32 UNIT_7002H_UNIT_UNIQ_CODE_SIZE = 12;

        /// <summary>
        /// Set by Initialize. It selects the loading path and is passed on to GetShowString, which
        /// formats some columns differently for SIL3.
        /// </summary>
        bool m_bIsSIL3;
        /// <summary>
        /// Unit number to unit data, numbered from 1. Without SIL3 there is one entry per
        /// qualifying network unit, in ascending head I/O order. With SIL3 there is at most one
        /// entry, under key 1, holding every matched safety I/O module.
        /// </summary>
        Dictionary<UInt32, UnitItemData> m_UnitInfo = new Dictionary<UInt32, UnitItemData>();
        /// <summary>
        /// Keyed by unit name, head I/O divided by 0x10, base number and slot number, so the lookup
        /// tuple built from a module must use the same scaling. It is cleared at each Initialize,
        /// so CRCs from an earlier load do not remain.
        /// </summary>
        Dictionary<Tuple<string,UInt32,UInt32,UInt32>, string> m_SafetyIOUnitCRC = new Dictionary<Tuple<string,UInt32,UInt32,UInt32>, string>();

        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public UnitDataManager() { }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize( bool bIsSIL3 )
        {
            // Both maps are cleared before loading so that a repeated Initialize starts empty; any
            // early return below leaves the manager with no units.
            m_UnitInfo.Clear();
            m_SafetyIOUnitCRC.Clear();
            m_bIsSIL3 = bIsSIL3;

            if (!m_bIsSIL3)
            {
                using (EntityProvider entProvider = new EntityProvider())
                {
                    IElement[] elemArray = entProvider.FindElements(ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
                    // A null result means no network unit elements exist, so the unit count stays
                    // zero.
                    if (elemArray == null)
                    {
                        return;     // CPUパラメータが見つからなかったら終了
                    }

                    List<UnitItemData> networkModuleList = new List<UnitItemData>();
                    foreach (IElement elem in elemArray)
                    {
                        IParameterMELSECNETUnitInfo networkUnit = elem as IParameterMELSECNETUnitInfo;
                        // Units that are not mounted in the system, or elements of another type,
                        // are not offered.
                        if (networkUnit == null || !networkUnit.GetSystemMounting())
                        {
                            continue;
                        }

                        UInt32 dwStationKind = 1;
                        // A failed station kind read skips the unit, and only station kinds 0 and
                        // 4 pass, so the initial value of 1 never decides anything.
                        if (GetParamNodeUInteger(NID.MNET_StationKind, networkUnit, ref dwStationKind))
                        {
                            if (dwStationKind != 0 && 4 != dwStationKind)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }

                        CGCParam_IntermediateParam_SafetyCommunicationSetting safetyCommuSetting = new CGCParam_IntermediateParam_SafetyCommunicationSetting();
                        // A non-zero return means the safety communication setting could not be
                        // read for this unit.
                        if (networkUnit.GetParameterData(NID.MNET_SafetyCommunication_Setting, safetyCommuSetting) != 0)
                        {
                            continue;
                        }
                        UInt32 dwListSize = 0;
                        safetyCommuSetting.GetListSize(ref dwListSize);
                        // A unit with no safety communication entries has nothing to operate on,
                        // so it gets no unit number.
                        if (dwListSize == 0)
                        {
                            continue;
                        }

                        networkModuleList.Add(CreateUnitInfo(networkUnit, safetyCommuSetting));
                    }

                    // Sorts ascending by head I/O using CompareHeadIO; List.Sort is not stable, so
                    // units with equal head I/O may come out in any order.
                    networkModuleList.Sort( delegate(UnitItemData a, UnitItemData b) { return a.CompareHeadIO( b.HeadIO ); } );

                    // Numbers follow the sorted order, for example units at head I/O 0x40 and 0x20
                    // become unit 1 = 0x20 and unit 2 = 0x40.
                    UInt32 dwUnitNo = 1;
                    foreach (UnitItemData data in networkModuleList)
                    {
                        m_UnitInfo[dwUnitNo++] = data;
                    }
                }
            }
            else
            {
                // SIL3用に取得する
                GetSafetyIOParamData();
            }
        }

        /// <summary>
        /// 単位数取得
        /// </summary>
        public int GetTargetUnitCount()
        {
            // Zero when Initialize found nothing or has not been called.
            return m_UnitInfo.Count;
        }

        /// <summary>
        /// 単位情報一覧の取得
        /// </summary>
        public List<ListItem> GetUnitInfoList()
        {
            List<ListItem> list = new List<ListItem>();
            // Builds one list entry per unit, keyed by the unit number so a selection maps
            // straight back to m_UnitInfo.
            foreach (KeyValuePair<uint, UnitItemData> pair in m_UnitInfo)
            {
                // 「単位 ###」にする
                string strUnit = string.Format(NumberFormat.DefaultInfo,
                    MessageManager.Instance.GetString(GXW3StringID.String_20002), pair.Key);

                // The display text is the localized unit label with the number filled in, followed
                // by the unit's ToString text in parentheses.
                list.Add( new ListItem( pair.Key, string.Format(NumberFormat.DefaultInfo, "{0} ({1})", strUnit, pair.Value.ToString()) ) );
            }

            return list;
        }

        /// <summary>
        /// ユニット検索結果の取得
        /// </summary>
        public string GetUnitInfoString(UInt32 dwUnitNo)
        {
            // An unknown unit number gives an empty string rather than throwing; the other
            // accessors below follow the same pattern with their own empty value.
            if (!m_UnitInfo.ContainsKey(dwUnitNo))
            {
                return "";
            }

            return m_UnitInfo[dwUnitNo].ToString();
        }

        /// <summary>
        /// 受信アクセス番号のリストを取得する
        /// </summary>
        public List<int> GetSafetyCommuUnitAccessIndex(UInt32 dwUnitNo)
        {
            if (!m_UnitInfo.ContainsKey(dwUnitNo))
            {
                // A new empty list lets callers iterate without a null check.
                return new List<int>();
            }
            return m_UnitInfo[dwUnitNo].GetSafetyCommuUnitAccessIndex();
        }

        /// <summary>
        /// 表示用文字列を取得する
        /// </summary>
        public string GetShowString(UInt32 dwUnitNo, int iAcsIndex, int iColType)
        {
            if (!m_UnitInfo.ContainsKey(dwUnitNo))
            {
                return "";
            }
            // Passes the SIL3 flag so the unit can choose the SIL3 or network layout for the
            // address columns.
            return m_UnitInfo[dwUnitNo].GetShowString(iAcsIndex, iColType, m_bIsSIL3);
        }

        /// <summary>
        /// IntelliMod情報の取得
        /// </summary>
        public UnitStatus GetStatus( UInt32 dwUnitNo, int iAcsIndex)
        {
            if (!m_UnitInfo.ContainsKey(dwUnitNo))
            {
                // An unknown unit reports None, the same value a cleared entry holds.
                return UnitStatus.None;
            }
            return m_UnitInfo[dwUnitNo].GetStatus( iAcsIndex);
        }

        /// <summary>
        /// 受信側ユニットのユニットのステータスをクリアする
        /// </summary>
        public void ResetAllSafetyCommuUnitStatus(UInt32 dwUnitNo)
        {
            if (!m_UnitInfo.ContainsKey(dwUnitNo))
            {
                return;
            }
            m_UnitInfo[dwUnitNo].ResetAllSafetyCommuUnitStatus();
        }

        /// <summary>
        /// 受信側ユニットのユニットのステータスをクリアする
        /// </summary>
        public void ResetAtSafetyCommuUnitStatus(UInt32 dwUnitNo, List<int> SelectAcsIndexList, DataMngMember targetMember)
        {
            if (!m_UnitInfo.ContainsKey(dwUnitNo))
            {
                return;
            }
            // Indexes in the list that the unit does not hold are skipped by the unit itself.
            m_UnitInfo[dwUnitNo].ResetAtSafetyCommuUnitStatus(SelectAcsIndexList, targetMember);
        }

        /// <summary>
        /// 受信側ユニットのユニットのステータスを設定する
        /// </summary>
        public void SetSafetyCommuUnitStatus(UInt32 dwUnitNo, int iAcsIndex, DataMngMember targetMember, CommandArgs status)
        {
            if (!m_UnitInfo.ContainsKey(dwUnitNo))
            {
                return;
            }
            m_UnitInfo[dwUnitNo].SetSafetyCommuUnitStatus(iAcsIndex, targetMember, status);
        }
        
        /// <summary>
        /// IntelliModコマンド実行のパラメータを作成する
        /// </summary>
        public bool CreateCommandArgs(UInt32 dwUnitNo, int iAcsIndex, CommandType command, ref CommandArgs args)
        {
            // False means no such unit and args is left as the caller passed it.
            if (!m_UnitInfo.ContainsKey(dwUnitNo))
            {
                return false;
            }
            return m_UnitInfo[dwUnitNo].CreateCommandArgs(iAcsIndex, command, ref args);
        }

        /// <summary>
        /// パラメータ情報から、ユニット情報を生成します
        /// </summary>
        private UnitItemData CreateUnitInfo(IParameterMELSECNETUnitInfo networkUnit, IGCParam_IntermediateParam_SafetyCommunicationSetting safetyCommuSetting)
        {
            // Converts one network unit and its safety communication list into a UnitItemData
            // whose access indexes run from 1 to the list size in list order.
            UnitItemData unitItem = new UnitItemData();

            // ユニット名
            unitItem.UnitName = networkUnit.GetUnitName();

            // ネットワークNoの取得(リモートI/Oは0)
            UInt32 dwNetworkNo = 0;
            // The return value is ignored, so if the read fails NetworkNo stays 0.
            GetParamNodeUInteger(NID.MNET_NetworkNo, networkUnit, ref dwNetworkNo);
            unitItem.NetworkNo = dwNetworkNo;

            // ヘッドI/O番号
            unitItem.HeadIO = networkUnit.GetIONo();

            // 実装スロットNo
            unitItem.SlotNo = networkUnit.GetSlotNo();

            Int32 iIndex = 0;
            UInt32 dwSafetyCommuCount = 0;
            safetyCommuSetting.GetListSize(ref dwSafetyCommuCount);
            // For a list of three entries the stored access indexes are 1, 2 and 3, because iIndex
            // is pre-incremented before each add.
            for (UInt32 i = 0; i < dwSafetyCommuCount; ++i)
            {
                ST_PARAM_SAFETYCOMMUNICATION_SETTING safetyParamData = new ST_PARAM_SAFETYCOMMUNICATION_SETTING();
                safetyCommuSetting.GetAtData(i, ref safetyParamData);
                unitItem.AddSafetyCommuUnitInfo(++iIndex, safetyParamData);
            }

            return unitItem;
        }

        /// <summary>
        /// IParameterMELSECNETUnitInfo から、1バイト数値情報を取得する
        /// 参考：GXW3_FlashROM_SafetyParameters.cs
        /// </summary>
        private bool GetParamNodeUInteger(UInt32 dwNodeID, IParameterMELSECNETUnitInfo networkUnit, ref UInt32 dwData)
        {
            // Reads one unsigned integer parameter node. It returns false and leaves dwData
            // unchanged when the node cannot be read, which lets callers preset a fallback value.
            CGCParam_IntermediateParam_UInteger parameterData = new CGCParam_IntermediateParam_UInteger();
            if (networkUnit.GetParameterData(dwNodeID, parameterData) != 0)
                return false;

            parameterData.GetUInteger(ref dwData);

            return true;
        }

        /// <summary>
        /// SIL3ユニットパラメータクラスからパラメータデータを取得する
        /// </summary>
        private void GetSafetyIOParamData()
        {
            bool bResult = false;
            // These names must match the strings from GetSafetyIOUnitName, because the unit name
            // is part of the CRC table key compared below.
            List<string> unitList = new List<string>   { "RX40NC6S-TS", "RY48PT20S-TS" };

            using (EntityProvider entProvider = new EntityProvider())
            {
                IElement[] elemArray = entProvider.FindElements(ProjectInfo.Project.Types.IntelliUnitModule);
                if (elemArray == null)
                {
                    return;     // intelliUnitModuleが見つからなかったら終了
                }

                // The CRC table has to be built before the module scan. If parsing fails or yields
                // no entries, no unit is created.
                if (!GetSafetyIOParamCRC())
                {
                    return;
                }

                // A single unit collects every matched module; its UnitName, HeadIO, NetworkNo and
                // SlotNo are never set on this path.
                UnitItemData data = new UnitItemData();
                foreach (IElement elem in elemArray)
                {
                    IIntelliUnitModule networkUnit = elem as IIntelliUnitModule;
                    if (networkUnit != null)
                    {
                        string unitName = networkUnit.GetUnitName();
                        // Only mounted modules of the two listed types are considered.
                        if (!unitList.Contains(unitName) || !networkUnit.GetSystemMounting())
                        {
                            continue;
                        }

                        // Tuple.Item2: HeadIO
                        // Tuple.Item3: BaseNo
                        // Tuple.Item4: SlotNo
                        var strTuple = Tuple.Create(networkUnit.GetUnitName(), networkUnit.GetIONo() / 0x10, networkUnit.GetBaseNo(), networkUnit.GetSlotNo());

                        // The send and receive device members are given fresh objects, since only
                        // address, name and CRC are filled on this path.
                        ST_PARAM_SAFETYCOMMUNICATION_SETTING safetyParamData = new ST_PARAM_SAFETYCOMMUNICATION_SETTING();
                        safetyParamData.stSendUnitDevice = new ST_PARAM_EDEVICE();
                        safetyParamData.stReceiveUnitDevice = new ST_PARAM_EDEVICE();

                        string strValue = "";
                        // Modules whose name, scaled head I/O, base and slot have no CRC entry are
                        // left out. For example, GetIONo 0x0030 becomes Item2 = 3 and must match a
                        // CRC record whose head I/O field holds 3.
                        if (m_SafetyIOUnitCRC.ContainsKey(strTuple))
                        {
                            m_SafetyIOUnitCRC.TryGetValue(strTuple, out strValue);
                            safetyParamData.szCRC = strValue;
                            // Scales the key back to a head I/O address, so 3 becomes 0x30 for
                            // display and command arguments.
                            safetyParamData.wHeadIO = (UInt16)(strTuple.Item2 * 0x10);
                            safetyParamData.wBaseNo = (UInt16)strTuple.Item3;
                            safetyParamData.wSlotNo = (UInt16)strTuple.Item4;
                            safetyParamData.szUnitName = unitName;

                            // The access index is the head I/O divided by 0x10, so two modules
                            // with the same scaled head I/O share an index and the later one
                            // replaces the earlier.
                            Int32 iIndex = (Int32)(strTuple.Item2);
                            data.AddSafetyCommuUnitInfo(iIndex, safetyParamData);

                            bResult = true;
                        }
                    }
                }

                // Unit 1 is created only if at least one module matched; otherwise the unit count
                // stays zero.
                if (bResult)
                {
                    UInt32 dwUnitNo = 1;
                    m_UnitInfo[dwUnitNo] = data;
                }
            }
        }

        /// <summary>
        /// 安全IOユニットのCRCを取得
        /// </summary>
        private bool GetSafetyIOParamCRC()
        {
            // Walks the unit parameter binary record by record and keeps the last 0x7000 and
            // 0x7002 records seen for the current unit. When a 0x7C21 record arrives for one of
            // the two safety I/O unit codes, it derives a value from its last file C entry and
            // stores it as hex text, keyed by name, head I/O, base and slot. It returns false if
            // reading fails, if a 0x7C21 record is rejected, or if no entry was stored.
            bool bRet = true;
            List<Byte> list = new List<Byte>();
            // If the binary cannot be obtained, bRet is false and the method returns false without
            // touching the table.
            bRet = GetUnitParamBinData(ref list);
            if (bRet)
            {
                bool bInit = true;
                Int32 offset = 4;      // BIN版パラメータのヘッダー部分は読み飛ばす
                UInt64 lDataSize = 0;
                List<Byte> UnitFixedCodeList = new List<Byte>();
                List<Byte> AllUnitModeParamList = new List<Byte>();
                List<Byte> SpecificIOUnitParamList = new List<Byte>();

                // offset always points at the start of the next record or block marker; each pass
                // advances it by a whole record.
                while (offset < list.Count)
                {
                    UInt16 usCode = 0;          // パラメータ種別コード
                    Int32 index = 0;

                    string strCRC32 = "";       // パラメータCRC

                    // The first record of each unit block is preceded by four bytes that are not
                    // part of any record.
                    if (bInit)
                    {
                        // 初回はユニットパラメータ番号を読み飛ばす
                        offset += 4;
                        bInit = false;
                    }

                    // パラメータデータサイズ
                    index = offset;
                    // The size is read little-endian from four bytes. It counts 16-bit words and
                    // covers the whole record, including this size field.
                    lDataSize = list[index++];
                    lDataSize += (UInt64)(list[index++] << 8);
                    lDataSize += (UInt64)(list[index++] << 16);
                    lDataSize += (UInt64)list[index++] << 24;

                    // An all-ones size marks the end of a unit block. offset moves past those four
                    // marker bytes, bInit makes the next pass skip four more, and the three lists
                    // are emptied so one unit's records never feed another unit's value.
                    if (0xFFFFFFFF == lDataSize)
                    {
                        // 次のユニットパラメータのために
                        // スロット番号情報を読み飛ばす
                        offset += 4;
                        bInit = true;

                        // 次のユニット用に初期化
                        UnitFixedCodeList.Clear();
                        AllUnitModeParamList.Clear();
                        SpecificIOUnitParamList.Clear();

                        continue;
                    }

                    // パラメータ種別コード
                    usCode = list[index++];
                    usCode |= (UInt16)(list[index++] << 8);

                    // 予約
                    index += 3;

                    List<Byte> unitParam = new List<Byte>();
                    // Copies lDataSize * 2 bytes starting at the record's own start. For example,
                    // a size of 0x10 copies 32 bytes, so field offsets used below, such as 10, 8
                    // and 20, count from the size field.
                    for (int i = offset; i < offset + (int)(lDataSize * 2); i++)
                    {
                        unitParam.Add(list[i]);
                    }
                    offset += (int)(lDataSize * 2);

                    // A 0x7C21 record is evaluated against whatever 0x7000 and 0x7002 records came
                    // before it in the same unit block, so their order in the binary matters.
                    switch (usCode)
                    {
                        case 0x7000:    // ユニット固定
                            {
                                UnitFixedCodeList.Clear();
                                UnitFixedCodeList.AddRange(unitParam);
                                break;
                            }
                        case 0x7002:    // 全ユニット共通
                            {
                                AllUnitModeParamList.Clear();
                                AllUnitModeParamList.AddRange(unitParam);
                                break;
                            }
                        case 0x7C21:    // 特定IOユニット
                            {
                                SpecificIOUnitParamList.Clear();
                                SpecificIOUnitParamList.AddRange(unitParam);

                                // At least 12 bytes are needed before bytes 10 and 11 of the fixed
                                // record can be read.
                                if (UnitFixedCodeList.Count >= UNIT_7002H_UNIT_UNIQ_CODE_SIZE)
                                {
                                    // ユニット固有コードのユニット固定コードからユニット型名を取得する
                                    int iIndex = UNIT_7000H_UNIT_UNIQ_CODE_OFFSET;
                                    UInt16 usUnitCode = 0;
                                    // リトルエンディアンを想定しています。
                                    usUnitCode = UnitFixedCodeList[iIndex];
                                    iIndex++;
                                    usUnitCode += (UInt16)(UnitFixedCodeList[iIndex] << 8);

                                    if (UNIT_CODE_RX40NC6S_TS == usUnitCode || UNIT_CODE_RY48PT20S_TS == usUnitCode)
                                    {
                                        // 対象の安全ユニットだったらCRCを取得する
                                        // ヘッダからCRC算出処理を作成する
                                        string strUnitName = GetSafetyIOUnitName(usUnitCode);

                                        // In the common record, bytes 8 and 9 hold the head I/O,
                                        // low byte first, byte 10 the base number and byte 11 the
                                        // slot number.
                                        if (AllUnitModeParamList.Count >= UNIT_7002H_UNIT_UNIQ_CODE_SIZE)
                                        {
                                            // ユニット固有コードから機器番号情報を取得する
                                            iIndex = 8;
                                            UInt16 usBaseNo = 0;
                                            UInt16 usHeadIO = 0;
                                            UInt16 usSlotNo = 0;
                                            usHeadIO = AllUnitModeParamList[iIndex];
                                            iIndex++;
                                            usHeadIO += (UInt16)(AllUnitModeParamList[iIndex] << 8);
                                            iIndex++;
                                            usBaseNo = AllUnitModeParamList[iIndex];
                                            iIndex++;
                                            usSlotNo = AllUnitModeParamList[iIndex];

                                            UInt32 dwCalcValue = 0;

                                            // ユニット依存パラメータの容量取得
                                            iIndex = 20;

                                            // リトルエンディアンを想定しています。
                                            UInt16 usFileCount = 0;
                                            // Bytes 20 and 21 of the 0x7C21 record hold the file
                                            // count, low byte first.
                                            usFileCount = SpecificIOUnitParamList[iIndex];
                                            usFileCount += (UInt16)(SpecificIOUnitParamList[iIndex + 1] << 8);

                                            if (usFileCount == 0)
                                            {
                                                // ユニットパラメータ０件はCRC0
                                                dwCalcValue = 0;
                                            }
                                            else
                                            {
                                                // Moves to byte 32, where the file C entry count
                                                // starts.
                                                iIndex += UNIT_7002H_UNIT_UNIQ_CODE_SIZE;

                                                // リトルエンディアンを想定しています。
                                                UInt16 usFileCData = 0;
                                                usFileCData = SpecificIOUnitParamList[iIndex];
                                                iIndex++;
                                                usFileCData += (UInt16)(SpecificIOUnitParamList[iIndex] << 8);
                                                iIndex++;

                                                UInt16 usFileCDataLoopCnt = (UInt16)(usFileCData - 1);
                                                UInt16 usLoopCount = 0;
                                                // Steps over every file C entry except the last.
                                                // Each entry is measured from its own start by its
                                                // size in words times two, so for three entries two
                                                // are skipped and the third is read.
                                                for (; usLoopCount < usFileCDataLoopCnt; ++usLoopCount)
                                                {
                                                    // ユニット依存パラメータの容量取得
                                                    int iWork = iIndex;

                                                    UInt16 usFileSize = 0;
                                                    // リトルエンディアンを想定しています。
                                                    usFileSize = SpecificIOUnitParamList[iWork];
                                                    iWork++;
                                                    usFileSize += (UInt16)(SpecificIOUnitParamList[iWork] << 8);
                                                    iWork++;
                                                    usFileSize += (UInt16)(SpecificIOUnitParamList[iWork] << 16);
                                                    iWork++;
                                                    usFileSize += (UInt16)(SpecificIOUnitParamList[iWork] << 24);

                                                    iIndex += ((Int32)(usFileSize * 2));
                                                }

                                                // ファイルCの最終パラメータの場合
                                                if (usLoopCount == usFileCData - 1)
                                                {
                                                    // Skips the first eight bytes of the last entry to
                                                    // reach its data size.
                                                    iIndex += 8;

                                                    // ファイルCのデータ容量を取得する
                                                    UInt16 usFileCDataSize = 0;
                                                    // リトルエンディアンを想定しています。
                                                    usFileCDataSize = SpecificIOUnitParamList[iIndex];
                                                    iIndex++;
                                                    usFileCDataSize += (UInt16)(SpecificIOUnitParamList[iIndex] << 8);
                                                    iIndex++;

                                                    UInt16 usReadFileSizeLoopCount = 0;
                                                    // Reads usFileCDataSize words of data and adds each
                                                    // byte shifted by eight bits per position, low byte
                                                    // first. For example, two words 0x78, 0x56, 0x34,
                                                    // 0x12 give 0x12345678.
                                                    for (; usReadFileSizeLoopCount < usFileCDataSize * 2; ++usReadFileSizeLoopCount)
                                                    {
                                                        UInt32 dwWorkData = 0;
                                                        Int32 iBits = usReadFileSizeLoopCount * 8;
                                                        dwWorkData = (UInt32)(SpecificIOUnitParamList[iIndex] << iBits);
                                                        dwCalcValue += dwWorkData;
                                                        iIndex++;
                                                    }

                                                    // Formats as uppercase hex without leading zeros,
                                                    // for example 0xAB becomes "AB"; CreateCommandArgs
                                                    // parses this text back as hex.
                                                    strCRC32 = string.Format(NumberFormat.DefaultInfo, "{0:X}", dwCalcValue);

                                                    // 生成したCRCとモジュール情報をディクショナリに追加する。
                                                    var strTuple = Tuple.Create(strUnitName, (UInt32)usHeadIO, (UInt32)usBaseNo, (UInt32)usSlotNo);
                                                    // Dictionary.Add throws if a second record produces
                                                    // the same name, head I/O, base and slot.
                                                    m_SafetyIOUnitCRC.Add(strTuple, strCRC32);
                                                }
                                                else
                                                {
                                                    // ファイルCの最終パラメータ以外の場合は不正なパラメータが読み込まれたとみなす
                                                    bRet = false;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                    }

                    if (!bRet)
                    {
                        break;
                    }
                }

                // A successful parse that stored no entry still counts as failure, so
                // GetSafetyIOParamData creates no unit.
                if (m_SafetyIOUnitCRC.Count == 0)
                {
                    return false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 安全ユニットのユニットコードからユニット型名の文字列を取得する
        /// </summary>
        private string GetSafetyIOUnitName(UInt16 usUnitCode)
        {
            // Maps the two known unit codes to the type names also used for module matching; any
            // other code gives an empty string.
            string strUnitTypeName = "";

            Dictionary<UInt16, string> m_SafetyIOUnitName = new Dictionary<UInt16, string>
            {
                { UNIT_CODE_RX40NC6S_TS, "RX40NC6S-TS" },
                { UNIT_CODE_RY48PT20S_TS, "RY48PT20S-TS" }
            };
            if (m_SafetyIOUnitName.ContainsKey(usUnitCode))
            {
                m_SafetyIOUnitName.TryGetValue(usUnitCode, out strUnitTypeName);
            }

            return strUnitTypeName;
        }
    }
}
