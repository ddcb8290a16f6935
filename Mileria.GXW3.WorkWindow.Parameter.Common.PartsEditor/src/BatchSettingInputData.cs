/*
 * Holds the values typed into a batch assignment form, checks them against per-item limits, and
 * turns them into per-station point counts and start addresses. The constructor sizes the edit
 * slots and builds an attribute table keyed by item ID. That table comes from the station count
 * and from network device info read through the parameter accessor, and GetMinValue and
 * GetMaxValue derive the input ranges from it. Callers store text with SetEditValue, run
 * CheckInputValue or CheckInputValueEx, and only then call GetCalcData, which appends to six
 * output lists and sets six valid bits. Assign picks average mode (0), which spreads a total over
 * a station range, or same-point mode, which gives each station the same count. PairingData must
 * be assigned before any calculation that consults LB/LW pairing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 一括設定データクラス.
    /// </summary>
    public class BatchSettingInputData
    {
        /// <summary>
        /// Per-item limits keyed by item ID 1 to 17, rebuilt by CreateItemAttributeTable.
        /// IsRadix16, CheckSetUnit, GetMinValue and GetMaxValue read it directly, so any ID missing
        /// from it throws KeyNotFoundException.
        /// </summary>
        private Dictionary<uint, ST_BATCHSETTING_ATTRIBUTE> m_stItemAttributeTable;

        /// <summary>
        /// 0 selects average assignment; any other value selects same-point assignment in both
        /// check methods and in GetCalcData.
        /// </summary>
        private int m_iAssignType;

        /// <summary>
        /// When true, W items step by 1 instead of 16, Dst-paired stations are passed over, and
        /// display type 2 turns on the second B/W output lists.
        /// </summary>
        private bool m_bLBLW;

        /// <summary>
        /// Upper bound of every station-number item, and the number of stations walked in
        /// same-point mode.
        /// </summary>
        private uint m_dwTotalStaCount;

        /// <summary>
        /// Station that receives no points; 0 means no station is excluded, since station numbers
        /// start at 1.
        /// </summary>
        private uint m_dwIOMasterStaNo;

        // 入力値
        private int[] m_lEditValue;

        /// <summary>
        /// Pairing state per station, where index 0 holds station 1. It is read only when m_bLBLW
        /// is true and stays null until PairingData is assigned.
        /// </summary>
        private List<PairingStatus> m_PairingData;

        /// <summary>
        /// 1 lowers the same-point limit to 16384; 2 together with LB/LW enables the second B and W
        /// output lists.
        /// </summary>
        private int m_iDispType;

        /// <summary>
        /// Only used in same-point mode, where it becomes the valid bits of the low-speed lists 4
        /// and 5.
        /// </summary>
        private bool m_bLowSpeedSetting;

        /// <summary>
        /// 設定方法. (S_BATCH_SETTING_TYPE）
        /// </summary>
        public int Assign
        {
            set
            {
                this.m_iAssignType = value;
            }
            get
            {
                return this.m_iAssignType;
            }
        }

        /// <summary>
        /// ペアリング設定.
        /// </summary>
        public List<PairingStatus> PairingData
        {
            set
            {
                // Stores a copy, so later changes to the caller's list are not seen here; a null
                // value makes the List constructor throw ArgumentNullException.
                this.m_PairingData = new List<PairingStatus>(value);
            }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="ullElementID">要素ID（モジュールラベルか前術ID）</param>
        /// <param name="bLBLW">LB/LWかどうか</param>
        /// <param name="dwTotalStaCount">全体の局数</param>
        /// <param name="dwIOMasterStaNo">IOマスター局の局番</param>
        /// <param name="iDispType"></param>
        /// <param name="bLowSpeedSetting"></param>
        /// <param name="bLinkPointExtend"></param>
        public BatchSettingInputData(ulong ullElementID, bool bLBLW, uint dwTotalStaCount, uint dwIOMasterStaNo, int iDispType, bool bLowSpeedSetting, bool bLinkPointExtend)
        {
            // New data starts in average mode until Assign is set.
            this.m_iAssignType = 0;
            this.m_bLBLW = bLBLW;
            this.m_dwTotalStaCount = dwTotalStaCount;
            this.m_dwIOMasterStaNo = dwIOMasterStaNo;
            this.m_iDispType = iDispType;
            m_bLowSpeedSetting = bLowSpeedSetting;
            // Slots 0 to 17 are indexed by item ID and slot 0 is never read. -1 marks an empty
            // field, which every emptiness test relies on.
            this.m_lEditValue = new int[18];
            for (uint i = 0; i < 18; i++)
            {
                this.m_lEditValue[i] = -1;
            }
            // The result is not checked here. If the module lookup or the connection fails, the
            // table is never assigned, and the first later lookup through it throws
            // NullReferenceException.
            this.CreateItemAttributeTable(ullElementID, bLBLW, dwTotalStaCount, bLinkPointExtend);
        }

        /// <summary>
        /// アイテム属性テーブル作成.
        /// </summary>
        /// <param name="ullElementID">要素ID（モジュールラベルか前術ID）</param>
        /// <param name="bLBLW">LB/LWかどうか</param>
        /// <param name="dwTotalStaCount">全体の局数</param>
        /// <param name="bLinkPointExtend"></param>
        /// <returns>TRUE=成功 FALSE=失敗</returns>
        public bool CreateItemAttributeTable(ulong ullElementID, bool bLBLW, uint dwTotalStaCount, bool bLinkPointExtend)
        {
            // モジュールラベルストリングの取得
            string szModuleKindStr = "";
            string szModuleInfoCode = "";
            // Returning here leaves any table from an earlier call untouched.
            if (!EntityAccessor.GetModuleKindStr(ullElementID, ref szModuleKindStr, ref szModuleInfoCode))
            {
                return false;
            }
            // Every network device query below is keyed by the kind string followed by the info
            // code.
            string moduleLabel = szModuleKindStr + szModuleInfoCode;
            // パラメータデータアクセッサのインスタンス化
            var parameterDataAccessor = new ParameterDataAccessor();
            if (!parameterDataAccessor.ConnectParameterData(ullElementID))
            {
                // The table is not rebuilt when the element's parameter data cannot be connected.
                return false;
            }
            // ネットワークデバイス情報の取得
            Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_ATTR_NETDEV_INFO stAttrNetdevYX;
            Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_ATTR_NETDEV_INFO stAttrNetdevYW;
            Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_ATTR_NETDEV_INFO stAttrNetdevYS;
            // Four queries fill these. Normal B and W choose their second argument by LB/LW, while
            // the low-speed pair always pass 20 and 48 and pass 1 instead of 0xffffffff as the
            // sixth argument.
            Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_ATTR_NETDEV_INFO stAttrNetdevYT;
            // リフレッシュ B
            parameterDataAccessor.GetNetworkDeviceInfo(out stAttrNetdevYX,
                                                    (uint)(bLBLW ? 20 : 17),
                                                    moduleLabel, 0xffffffff, 0xffffffff, 0xffffffff, false);
            // リフレッシュ W
            parameterDataAccessor.GetNetworkDeviceInfo(out stAttrNetdevYW, 
                                                    (uint)(bLBLW ? 48 : 16), 
                                                    moduleLabel, 0xffffffff, 0xffffffff, 0xffffffff, false);
            // 低速リフレッシュ B
            parameterDataAccessor.GetNetworkDeviceInfo(out stAttrNetdevYS,
                                                    20,
                                                    moduleLabel, 0xffffffff, 0xffffffff, 1, false);
            // 低速リフレッシュ W
            parameterDataAccessor.GetNetworkDeviceInfo(out stAttrNetdevYT,
                                                    48,
                                                    moduleLabel, 0xffffffff, 0xffffffff, 1, false);
            // テーブル作成
            m_stItemAttributeTable = new Dictionary<uint, ST_BATCHSETTING_ATTRIBUTE>();
            // 同点割付のポイント数（表示種別1は16384、それ以外は32768）
            if (1 == this.m_iDispType)
            {
                // Item 1 is the same-point count. It carries no device number, so its range runs
                // from its unit of 16 up to 16384 for display type 1, or 32768 otherwise.
                this.m_stItemAttributeTable.Add(1,
                                                new ST_BATCHSETTING_ATTRIBUTE(false, 16384, 10, 16, 0));
            }
            else
            {
                // A fresh dictionary was created just above, so calling this method again rebuilds
                // the table instead of throwing on a duplicate Add.
                this.m_stItemAttributeTable.Add(1,
                                                new ST_BATCHSETTING_ATTRIBUTE(false, 32768, 10, 16, 0));
            }

            // 局番（B/W、局数まで）
            this.m_stItemAttributeTable.Add(2,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, m_dwTotalStaCount, 10, 1, 0));
            // Items 2, 3, 6 and 7 are the first and last stations for B and W. With unit 1 and no
            // device number, each accepts 1 to the total station count.
            this.m_stItemAttributeTable.Add(3,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, m_dwTotalStaCount, 10, 1, 0));
            this.m_stItemAttributeTable.Add(6,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, m_dwTotalStaCount, 10, 1, 0));
            // Start items 4, 8, 12 and 16 below carry a device number, so their range is number to
            // number + points - unit. The size items 5, 9, 13 and 17 range from their unit to the
            // point count. Example: number 0x100, 4096 points and unit 16 give a start range of
            // 0x100 to 0x10F0.
            this.m_stItemAttributeTable.Add(7,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, m_dwTotalStaCount, 10, 1, 0));

            // リフレッシュ B  （ネットワーク情報からのポイント数、設定単位16、デバイス番号あり）
            this.m_stItemAttributeTable.Add(4,
                                            new ST_BATCHSETTING_ATTRIBUTE(true, stAttrNetdevYX.dwDevPoint, stAttrNetdevYX.dwRadix, 16, stAttrNetdevYX.dwDevNumber));
            // リフレッシュ B （ 最大ポイント数範囲内、設定単位16、デバイス番号なし）
            this.m_stItemAttributeTable.Add(5,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, stAttrNetdevYX.dwDevPoint, 10, 16, 0));


            // リフレッシュ W（ネットワーク情報からのポイント数、設定単位16（LB/LWは1）、デバイス番号あり）
            this.m_stItemAttributeTable.Add(8,
                                            new ST_BATCHSETTING_ATTRIBUTE(true, stAttrNetdevYW.dwDevPoint, stAttrNetdevYW.dwRadix, (uint)(bLBLW ? 1 : 16), stAttrNetdevYW.dwDevNumber));
            // リフレッシュ W （ 最大ポイント数範囲内、設定単位16（LB/LWは1）、デバイス番号なし）
            this.m_stItemAttributeTable.Add(9,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, stAttrNetdevYW.dwDevPoint, 10, (uint)(bLBLW ? 1 : 16), 0));

            // 低速 局番（局数まで）
            this.m_stItemAttributeTable.Add(10,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, m_dwTotalStaCount, 10, 1, 0));
            // Low-speed station items 10, 11, 14 and 15 share the 1-to-station-count range. Start
            // items 12 and 16 below take their radix from the normal B and W queries, but their
            // point count and device number from the low-speed queries.
            this.m_stItemAttributeTable.Add(11,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, m_dwTotalStaCount, 10, 1, 0));
            this.m_stItemAttributeTable.Add(14,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, m_dwTotalStaCount, 10, 1, 0));
            this.m_stItemAttributeTable.Add(15,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, m_dwTotalStaCount, 10, 1, 0));

            // 低速 B（ネットワーク情報からのポイント数、設定単位16、デバイス番号あり）
            this.m_stItemAttributeTable.Add(12,
                                            new ST_BATCHSETTING_ATTRIBUTE(true, stAttrNetdevYS.dwDevPoint, stAttrNetdevYX.dwRadix, 16, stAttrNetdevYS.dwDevNumber));
            // 低速 B（最大ポイント数範囲内、設定単位16、デバイス番号なし）
            this.m_stItemAttributeTable.Add(13,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, stAttrNetdevYS.dwDevPoint, 10, 16, 0));


            // 低速 W（ネットワーク情報からのポイント数、設定単位16（LB/LWは1）、デバイス番号あり）
            this.m_stItemAttributeTable.Add(16,
                                            new ST_BATCHSETTING_ATTRIBUTE(true, stAttrNetdevYT.dwDevPoint, stAttrNetdevYW.dwRadix, (uint)(bLBLW ? 1 : 16), stAttrNetdevYT.dwDevNumber));
            // 低速 W（最大ポイント数範囲内、設定単位16（LB/LWは1）、デバイス番号なし）
            this.m_stItemAttributeTable.Add(17,
                                            new ST_BATCHSETTING_ATTRIBUTE(false, stAttrNetdevYT.dwDevPoint, 10, (uint)(bLBLW ? 1 : 16), 0));


            // Link point extension raises the maximum of items 1, 4 and 5 to 65536 and of items 8
            // and 9 to 262144. For item 1 this overrides the display-type choice; low-speed items
            // keep their queried counts.
            if (bLinkPointExtend)
            { 
                // 拡張用
                ST_BATCHSETTING_ATTRIBUTE stTemp = this.m_stItemAttributeTable[1];
                stTemp.Point = 65536;
                // The entry is read out, changed and written back so the new point count lands in
                // the dictionary even if the attribute type is a value type.
                this.m_stItemAttributeTable[1] = stTemp;

                stTemp = this.m_stItemAttributeTable[4];
                stTemp.Point = 65536;
                this.m_stItemAttributeTable[4] = stTemp;

                stTemp = this.m_stItemAttributeTable[5];
                stTemp.Point = 65536;
                this.m_stItemAttributeTable[5] = stTemp;

                stTemp = this.m_stItemAttributeTable[8];
                stTemp.Point = 262144;
                this.m_stItemAttributeTable[8] = stTemp;

                stTemp = this.m_stItemAttributeTable[9];
                stTemp.Point = 262144;
                this.m_stItemAttributeTable[9] = stTemp;

            }

            return true;
        }

        /// <summary>
        /// 入力チェック.
        /// </summary>
        /// <param name="dwErrItem">エラーアイテム.</param>
        /// <param name="dwErrCode">エラーコード.</param>
        /// <param name="szMsgOptList">エラーメッセージ置換文字列.</param>
        /// <returns>TRUE=成功 FALSE=失敗.</returns>
        public bool CheckInputValue(ref uint dwErrItem, ref uint dwErrCode, ref List<string> szMsgOptList)
        {

            // 平均
            if (this.m_iAssignType == 0)
            {
                // 入力がされているか
                if (-1 == this.m_lEditValue[2] && -1 == this.m_lEditValue[3] 
                 && -1 == this.m_lEditValue[4] && -1 == this.m_lEditValue[5]
                 && -1 == this.m_lEditValue[6] && -1 == this.m_lEditValue[7]
                 && -1 == this.m_lEditValue[8] && -1 == this.m_lEditValue[9])
                {
                    // In average mode an all-empty B/W form is reported against item 2, with item
                    // 2's min and max as message values. This method does not look at the
                    // low-speed items 10 to 17.
                    dwErrItem = 2;
                    dwErrCode = 1;
                    szMsgOptList.Add(this.ConvertValueString(2, this.GetMinValue(2)));
                    szMsgOptList.Add(this.ConvertValueString(2, this.GetMaxValue(2)));
                    return false;
                }
                // Each group check returns true when all four of its fields are empty, so filling
                // one whole group is enough. The first failing field ends the chain with its item
                // and code.
                if (!this.CheckAverageInputValueYB(ref dwErrItem, ref dwErrCode, ref szMsgOptList))
                {
                    return false;
                }
                if (!this.CheckAverageInputValueXW(ref dwErrItem, ref dwErrCode, ref szMsgOptList))
                {
                    return false;
                }

            } // 同点
            else
            {
                // 入力がされているか
                if (-1 == this.m_lEditValue[1])
                {
                    // Error code 1 means not entered, 2 means out of range or in the wrong order,
                    // and 3 means not a multiple of the set unit. szMsgOptList receives the
                    // strings that replace the message placeholders.
                    dwErrItem = 1;
                    dwErrCode = 1;
                    szMsgOptList.Add(this.ConvertValueString(1, this.GetMinValue(1)));
                    szMsgOptList.Add(this.ConvertValueString(1, this.GetMaxValue(1)));
                    return false;
                }
                // 設定単位と割付単位の確認
                if (!this.CheckRange(1, ref szMsgOptList))
                {
                    // CheckRange has already added the min and max to szMsgOptList.
                    dwErrItem = 1;
                    dwErrCode = 2;
                    return false;
                }
                // Runs only after CheckRange, so the value lies between 16 and item 1's limit and
                // only the multiple-of-16 rule is left to test.
                if (!this.CheckSetUnit(1, ref szMsgOptList))
                {
                    dwErrItem = 1;
                    dwErrCode = 3;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 入力チェック.
        /// </summary>
        /// <param name="dwErrItem">エラーアイテム.</param>
        /// <param name="dwErrCode">エラーコード.</param>
        /// <param name="szMsgOptList">エラーメッセージ置換文字列.</param>
        /// <returns>TRUE=成功 FALSE=失敗.</returns>
        public bool CheckInputValueEx(ref uint dwErrItem, ref uint dwErrCode, ref List<string> szMsgOptList)
        {

            // 平均
            if (this.m_iAssignType == 0)
            {
                // Same flow as CheckInputValue, except that the empty test and the group checks
                // also cover the low-speed items 10 to 17.
                List<int> editValueList = new List<int>();
                editValueList.Add(this.m_lEditValue[2]);
                editValueList.Add(this.m_lEditValue[3]);
                editValueList.Add(this.m_lEditValue[4]);
                editValueList.Add(this.m_lEditValue[5]);
                editValueList.Add(this.m_lEditValue[6]);
                editValueList.Add(this.m_lEditValue[7]);
                editValueList.Add(this.m_lEditValue[8]);
                editValueList.Add(this.m_lEditValue[9]);
                editValueList.Add(this.m_lEditValue[10]);
                editValueList.Add(this.m_lEditValue[11]);
                editValueList.Add(this.m_lEditValue[12]);
                editValueList.Add(this.m_lEditValue[13]);
                editValueList.Add(this.m_lEditValue[14]);
                editValueList.Add(this.m_lEditValue[15]);
                editValueList.Add(this.m_lEditValue[16]);
                editValueList.Add(this.m_lEditValue[17]);

                // A -2 left by a failed parse counts as entered, so it passes this test and is
                // caught later by CheckRange.
                if (IsEmptyEditValueList(editValueList))
                {
                    // 入力欄はすべて未入力
                    dwErrItem = 2;
                    dwErrCode = 1;
                    szMsgOptList.Add(this.ConvertValueString(2, this.GetMinValue(2)));
                    szMsgOptList.Add(this.ConvertValueString(2, this.GetMaxValue(2)));
                    return false;
                }

                if (!this.CheckAverageInputValueYB(ref dwErrItem, ref dwErrCode, ref szMsgOptList))
                {
                    return false;
                }
                if (!this.CheckAverageInputValueXW(ref dwErrItem, ref dwErrCode, ref szMsgOptList))
                {
                    return false;
                }
                // A low-speed group may be left wholly empty. A partly filled group fails on its
                // first empty field.
                if (!this.CheckAverageInputValueLowSpeedB(ref dwErrItem, ref dwErrCode, ref szMsgOptList))
                {
                    return false;
                }
                if (!this.CheckAverageInputValueLowSpeedW(ref dwErrItem, ref dwErrCode, ref szMsgOptList))
                {
                    return false;
                }

            } // 同点
            else
            {
                // 入力がされているか
                if (-1 == this.m_lEditValue[1])
                {
                    dwErrItem = 1;
                    dwErrCode = 1;
                    szMsgOptList.Add(this.ConvertValueString(1, this.GetMinValue(1)));
                    szMsgOptList.Add(this.ConvertValueString(1, this.GetMaxValue(1)));
                    return false;
                }
                // 設定単位と割付単位の確認
                if (!this.CheckRange(1, ref szMsgOptList))
                {
                    dwErrItem = 1;
                    dwErrCode = 2;
                    return false;
                }
                if (!this.CheckSetUnit(1, ref szMsgOptList))
                {
                    dwErrItem = 1;
                    dwErrCode = 3;
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 16進数フラグ取得.
        /// </summary>
        /// <param name="dwBatchSetType">BATCHSETTING_ITEM_ID</param>
        /// <returns>TRUE=16 FALSE=16以外</returns>
        public bool IsRadix16(uint dwBatchSetType)
        {
            // Looks up the item's radix, so an ID absent from the table, such as 0, throws
            // KeyNotFoundException.
            if (16 != this.m_stItemAttributeTable[dwBatchSetType].Radix)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力値変換.
        /// </summary>
        /// <param name="dwType">ID</param>
        /// <param name="szValue">入力値</param>
        public void SetEditValue(uint dwType, string szValue)
        {

            // Empty or null text resets the slot to -1, the empty marker.
            if (string.IsNullOrEmpty(szValue))
            {
                this.m_lEditValue[dwType] = -1;
                return;
            }
            if (IsRadix16(dwType))
            {
                // Hex items parse with HexNumber, which takes hex digits with surrounding
                // whitespace allowed.
                if (!System.Int32.TryParse(szValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out this.m_lEditValue[dwType]))
                {
                    // TryParse has written 0 on failure, so the slot is overwritten with -2. That
                    // makes the field count as entered, and it then fails CheckRange because every
                    // minimum is at least 0.
                    this.m_lEditValue[dwType] = -2;
                    return;
                }
            }
            else
            {
                // Decimal items use the default integer style and the current culture.
                if (!System.Int32.TryParse(szValue, out this.m_lEditValue[dwType]))
                {
                    this.m_lEditValue[dwType] = -2;
                    return;
                }
            }
        }

        /// <summary>
        /// 入力テキスト作成（計算後）.
        /// </summary>
        /// <param name="validList">有効リスト</param>
        /// <param name="calcDataList">計算後テキスト</param>
        public void GetCalcData(ref BitArray validList, ref List<List<ST_BATCH_CALC_DATA>> calcDataList)
        {

            // 平均
            if (this.m_iAssignType == 0)
            {
                // B/W
                this.GetYBCalcData(ref validList, ref calcDataList);
                // validList needs at least six bits and calcDataList at least six inner lists. B
                // uses lists 0 and 2, W uses 1 and 3, low-speed B uses 4 and low-speed W uses 5;
                // entries are appended to whatever the lists already hold.
                this.GetXWCalcData(ref validList, ref calcDataList);

                // 低速 B/W
                this.GetLowBCalcData(ref validList, ref calcDataList);
                this.GetLowWCalcData(ref validList, ref calcDataList);
            }
            else
            {
                // Same-point mode fills lists 0, 1, 4 and 5 from item 1 alone.
                this.GetSamePointCalcData(ref validList, ref calcDataList);
            }
        }

        ///<summary>
        /// B計算
        /// </summary>
        public void GetYBCalcData(ref BitArray validList, ref List<List<ST_BATCH_CALC_DATA>> calcDataList)
        {
            // Only the start field is tested. After a passing check the four B fields are either
            // all filled or all empty, so -1 here means the group is unused.
            if (-1 == this.m_lEditValue[4])
            { 
                validList.Set(0, false);
                validList.Set(2, false);
                return;
            }

            List<ST_BATCH_CALC_DATA> stCalcDataList = calcDataList[0];
            List<ST_BATCH_CALC_DATA> stCalcDataList2 = calcDataList[2];

            validList.Set(0, true);
            // A second B list is produced only for LB/LW with display type 2.
            validList.Set(2, this.m_bLBLW && (2 == this.m_iDispType));

            if (!validList.Get(2))
            { 
                // The single-list overload passes over the IO master and, under LB/LW, Dst-paired
                // stations.
                this.CreateAverageCalcData( true,
                                            this.m_lEditValue[2],
                                            this.m_lEditValue[3],
                                            this.m_lEditValue[4],
                                            this.m_lEditValue[5],
                                            ref stCalcDataList);
            }
            else
            {
                // The two-list overload spreads the total over two passes of the station range,
                // writing the first pass to list 0 and the second to list 2. It passes over only
                // the IO master.
                this.CreateAverageCalcData(true,
                                            this.m_lEditValue[2],
                                            this.m_lEditValue[3],
                                            this.m_lEditValue[4],
                                            this.m_lEditValue[5],
                                            ref stCalcDataList,
                                            validList.Get(2),
                                            ref stCalcDataList2);
            }

        }

        ///<summary>
        /// W計算
        /// </summary>
        public void GetXWCalcData(ref BitArray validList,ref List<List<ST_BATCH_CALC_DATA>> calcDataList )
        {
            // Mirrors GetYBCalcData for W with fields 6 to 9 and lists 1 and 3. bYB is false, so
            // the step is 1 under LB/LW.
            if (-1 == this.m_lEditValue[8])
            {
                validList.Set(1, false);
                validList.Set(3, false);
                return;
            }

            List<ST_BATCH_CALC_DATA> stCalcDataList = calcDataList[1];
            List<ST_BATCH_CALC_DATA> stCalcDataList2 = calcDataList[3];

            validList.Set(1, true);
            validList.Set(3, this.m_bLBLW && (2 == this.m_iDispType));

            if (!validList.Get(3))
            {
                this.CreateAverageCalcData( false,
                                            this.m_lEditValue[6],
                                            this.m_lEditValue[7],
                                            this.m_lEditValue[8],
                                            this.m_lEditValue[9],
                                            ref stCalcDataList);
            }
            else
            {
                this.CreateAverageCalcData( false,
                                            this.m_lEditValue[6],
                                            this.m_lEditValue[7],
                                            this.m_lEditValue[8],
                                            this.m_lEditValue[9],
                                            ref stCalcDataList,
                                            validList.Get(3),
                                            ref stCalcDataList2);
            }

        }

        ///<summary>
        /// 低速装置間（B）計算
        /// </summary>
        public void GetLowBCalcData(ref BitArray validList,ref List<List<ST_BATCH_CALC_DATA>> calcDataList)
        {
            // Low-speed B has no second list; fields 10 to 13 go to list 4 with a step of 16.
            if (-1 == this.m_lEditValue[12])
            {
                validList.Set(4, false);
                return;
            }

            List<ST_BATCH_CALC_DATA> stCalcDataList = calcDataList[4];

            validList.Set(4, true);

            this.CreateAverageCalcData( true,
                                        this.m_lEditValue[10],
                                        this.m_lEditValue[11],
                                        this.m_lEditValue[12],
                                        this.m_lEditValue[13],
                                        ref stCalcDataList);
        }

        ///<summary>
        /// 低速装置間（W）計算
        /// </summary>
        public void GetLowWCalcData(ref BitArray validList, ref List<List<ST_BATCH_CALC_DATA>> calcDataList)
        {
            // Fields 14 to 17 go to list 5. bYB is false, so the step is 1 under LB/LW.
            if (-1 == this.m_lEditValue[16])
            {
                validList.Set(5, false);
                return;
            }
            List<ST_BATCH_CALC_DATA> stCalcDataList = calcDataList[5];
            validList.Set(5, true);
            this.CreateAverageCalcData( false,
                                        this.m_lEditValue[14],
                                        this.m_lEditValue[15],
                                        this.m_lEditValue[16],
                                        this.m_lEditValue[17],
                                        ref stCalcDataList);
        }

        /// <summary>
        /// 同点計算.
        /// </summary>
        /// <param name="validList">有効リスト.</param>
        /// <param name="calcDataList">計算後テキスト.</param>
        public void GetSamePointCalcData(ref BitArray validList, ref List<List<ST_BATCH_CALC_DATA>> calcDataList)
        {

            // 常に作成する
            validList.Set(0, true);
            // Lists 0 and 1 are always valid. Lists 4 and 5 are still filled below, and only their
            // valid bits follow m_bLowSpeedSetting.
            validList.Set(1, true);
            // 低速装置間は任意作成
            validList.Set(4, m_bLowSpeedSetting);
            validList.Set(5, m_bLowSpeedSetting);

            int iCalcYX = 0;
            // Walks stations 1 to the total while iCalcYX holds the running start offset, counted
            // from 0 for lists 0 and 1. Example: count 32, three stations and IO master 2 give
            // station 1 begin 0, station 2 an entry with only its station number, and station 3
            // begin 32.
            for (int iStaNo = 1; iStaNo <= this.m_dwTotalStaCount; iStaNo++)
            {
                // Under LB/LW, Dst-paired stations get no entry at all. PairingData must then hold
                // at least as many entries as there are stations, or this index throws.
                if (this.m_bLBLW && ((PairingStatus)(this.m_PairingData[iStaNo - 1]) == PairingStatus.Dst))
                {
                    continue;
                }
                ST_BATCH_CALC_DATA stCalcData = new ST_BATCH_CALC_DATA(); ;
                ST_BATCH_CALC_DATA stCalcSetting1 = new ST_BATCH_CALC_DATA();
                ST_BATCH_CALC_DATA stCalcSetting2 = new ST_BATCH_CALC_DATA();
                ST_BATCH_CALC_DATA stCalcSetting3 = new ST_BATCH_CALC_DATA();
                stCalcData.iStationNo = iStaNo;
                stCalcSetting1.iStationNo = iStaNo;
                stCalcSetting2.iStationNo = iStaNo;
                stCalcSetting3.iStationNo = iStaNo;
                // The IO master gets an entry carrying only its station number in each of the four
                // lists, and the offset does not advance for it.
                if (0 != this.m_dwIOMasterStaNo
                 && iStaNo == this.m_dwIOMasterStaNo)
                {
                    calcDataList[0].Add(stCalcData);
                    calcDataList[1].Add(stCalcSetting1);
                    calcDataList[4].Add(stCalcSetting2);
                    calcDataList[5].Add(stCalcSetting3);
                    continue;
                }
                // Assumes item 1 has passed the same-point check, so the value cast here is a
                // positive multiple of 16.
                stCalcData.dwPoint = (uint)this.m_lEditValue[1];
                stCalcData.dwBegin = (uint)iCalcYX;
                stCalcSetting1.dwPoint = (uint)this.m_lEditValue[1];
                stCalcSetting1.dwBegin = (uint)iCalcYX;
                stCalcSetting2.dwPoint = (uint)this.m_lEditValue[1];
                // Low-speed starts add the device number of items 12 and 16, because those items
                // carry one and GetMinValue returns it.
                stCalcSetting2.dwBegin = (uint)iCalcYX + this.GetMinValue(12);
                stCalcSetting3.dwPoint = (uint)this.m_lEditValue[1];
                stCalcSetting3.dwBegin = (uint)iCalcYX + this.GetMinValue(16);
                calcDataList[0].Add(stCalcData);
                calcDataList[1].Add(stCalcSetting1);
                calcDataList[4].Add(stCalcSetting2);
                calcDataList[5].Add(stCalcSetting3);
                iCalcYX += this.m_lEditValue[1];
            }
        }

        /// <summary>
        /// B/Wチェック.
        /// </summary>
        /// <param name="dwErrItem">エラーアイテム.</param>
        /// <param name="dwErrCode">エラーコード.</param>
        /// <param name="szMsgOptList">エラーメッセージ置換文字列.</param>
        /// <returns>TRUE=成功 FALSE=失敗.</returns>
        private bool CheckAverageInputValueYB(ref uint dwErrItem, ref uint dwErrCode, ref List<string> szMsgOptList)
        {
            // A wholly empty B group is accepted here; whether the whole form is empty is decided
            // by the caller.
            if (-1 == this.m_lEditValue[2] && -1 == this.m_lEditValue[3]
             && -1 == this.m_lEditValue[4] && -1 == this.m_lEditValue[5])
            {
                return true;
            }
            // 入力がされているか
            for (uint i = 2; i <= 5; i++)
            {
                // Fields 2 to 5 are checked in order, and each field runs through the empty, range
                // and unit tests before the next one starts.
                if (-1 == this.m_lEditValue[i])
                {
                    dwErrItem = i;
                    dwErrCode = 1;
                    szMsgOptList.Add(this.ConvertValueString(i, this.GetMinValue(i)));
                    szMsgOptList.Add(this.ConvertValueString(i, this.GetMaxValue(i)));
                    return false;
                }
                // 設定単位と割付単位の確認
                if (!this.CheckRange(i, ref szMsgOptList))
                {
                    dwErrItem = i;
                    dwErrCode = 2;
                    return false;
                }
                if (!this.CheckSetUnit(i, ref szMsgOptList))
                {
                    dwErrItem = i;
                    dwErrCode = 3;
                    return false;
                }
            }
            // 局1＜＝局2か
            if (this.m_lEditValue[2] > this.m_lEditValue[3])
            {
                // A start station after the end station is reported on item 3, with the start
                // value and item 3's max as message values.
                dwErrItem = 3;
                dwErrCode = 2;
                szMsgOptList.Add(this.ConvertValueString(2, (uint)this.m_lEditValue[2]));
                szMsgOptList.Add(this.ConvertValueString(3, this.GetMaxValue(3)));
                return false;
            }
            // ポイント数が16で割り切れているか
            if ((this.m_lEditValue[5] % 16) != 0)
            {
                // The suggested value rounds up: 40 gives 40 % 16 = 8, so 40 + (16 - 8) = 48 is
                // offered.
                dwErrItem = 5;
                dwErrCode = 3;
                szMsgOptList.Add(this.m_stItemAttributeTable[5].SetUnit.ToString());
                szMsgOptList.Add(this.ConvertValueString(5, (uint)(this.m_lEditValue[5] + (16 - (this.m_lEditValue[5] % 16)))));
                return false;
            }
            return true;
        }

        /// <summary>
        /// X/Wチェック.
        /// </summary>
        /// <param name="dwErrItem">エラーアイテム.</param>
        /// <param name="dwErrCode">エラーコード.</param>
        /// <param name="szMsgOptList">エラーメッセージ置換文字列.</param>
        /// <returns>TRUE=成功 FALSE=失敗.</returns>
        private bool CheckAverageInputValueXW(ref uint dwErrItem, ref uint dwErrCode, ref List<string> szMsgOptList)
        {
            // Mirrors the B check for fields 6 to 9 and reports station order on item 7.
            if (-1 == this.m_lEditValue[6] && -1 == this.m_lEditValue[7]
             && -1 == this.m_lEditValue[8] && -1 == this.m_lEditValue[9])
            {
                return true;
            }
            // 入力がされているか
            for (uint i = 6; i <= 9; i++)
            {
                if (-1 == this.m_lEditValue[i])
                {
                    dwErrItem = i;
                    dwErrCode = 1;
                    szMsgOptList.Add(this.ConvertValueString(i, this.GetMinValue(i)));
                    szMsgOptList.Add(this.ConvertValueString(i, this.GetMaxValue(i)));
                    return false;
                }
                // 設定単位と割付単位の確認
                if (!this.CheckRange(i, ref szMsgOptList))
                {
                    dwErrItem = i;
                    dwErrCode = 2;
                    return false;
                }
                if (!this.CheckSetUnit(i, ref szMsgOptList))
                {
                    dwErrItem = i;
                    dwErrCode = 3;
                    return false;
                }
            }
            // 局1＜＝局2か
            if (this.m_lEditValue[6] > this.m_lEditValue[7])
            {
                dwErrItem = 7;
                dwErrCode = 2;
                szMsgOptList.Add(this.ConvertValueString(6, (uint)this.m_lEditValue[6]));
                szMsgOptList.Add(this.ConvertValueString(7, this.GetMaxValue(7)));
                return false;
            }
            // ポイント数が設定単位で割り切れているか
            int setUnit = this.m_bLBLW ? 1 : 16;
            // The W unit is 1 under LB/LW and 16 otherwise, matching item 9's table entry.
            if ((this.m_lEditValue[9] % setUnit) != 0)
            {
                dwErrItem = 9;
                dwErrCode = 3;
                szMsgOptList.Add(this.m_stItemAttributeTable[9].SetUnit.ToString());
                szMsgOptList.Add(this.ConvertValueString(9, (uint)(this.m_lEditValue[9] + (setUnit - (this.m_lEditValue[9] % setUnit)))));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 低速装置間（指定B/W）チェック.
        /// </summary>
        /// <param name="dwErrItem">エラーアイテム.</param>
        /// <param name="dwErrCode">エラーコード.</param>
        /// <param name="szMsgOptList">エラーメッセージ置換文字列.</param>
        /// <returns>TRUE=成功 FALSE=失敗.</returns>
        private bool CheckAverageInputValueLowSpeedB(ref uint dwErrItem, ref uint dwErrCode, ref List<string> szMsgOptList)
        {
            // 入力が未入力の場合はチェックしない
            List<int> editValueList = new List<int>();
            // The four low-speed B fields are gathered into a list so IsEmptyEditValueList can
            // test the group at once.
            editValueList.Add(this.m_lEditValue[10]);
            editValueList.Add(this.m_lEditValue[11]);
            editValueList.Add(this.m_lEditValue[12]);
            editValueList.Add(this.m_lEditValue[13]);

            if (IsEmptyEditValueList(editValueList))
            {
                return true;
            }

            // 入力がされているか
            for (uint i = 10; i <= 13; i++)
            {
                // Same order as the B check: empty, range and unit per field, then station order
                // on item 11 and a multiple of 16 on item 13.
                if (-1 == this.m_lEditValue[i])
                {
                    dwErrItem = i;
                    dwErrCode = 1;
                    szMsgOptList.Add(this.ConvertValueString(i, this.GetMinValue(i)));
                    szMsgOptList.Add(this.ConvertValueString(i, this.GetMaxValue(i)));
                    return false;
                }
                // 設定単位と割付単位の確認
                if (!this.CheckRange(i, ref szMsgOptList))
                {
                    dwErrItem = i;
                    dwErrCode = 2;
                    return false;
                }
                if (!this.CheckSetUnit(i, ref szMsgOptList))
                {
                    dwErrItem = i;
                    dwErrCode = 3;
                    return false;
                }
            }
            // 局1＜＝局2か
            if (this.m_lEditValue[10] > this.m_lEditValue[11])
            {
                dwErrItem = 11;
                dwErrCode = 2;
                szMsgOptList.Add(this.ConvertValueString(10, (uint)this.m_lEditValue[10]));
                szMsgOptList.Add(this.ConvertValueString(11, this.GetMaxValue(11)));
                return false;
            }
            // ポイント数が16で割り切れているか
            if ((this.m_lEditValue[13] % 16) != 0)
            {
                dwErrItem = 13;
                dwErrCode = 3;
                szMsgOptList.Add(this.m_stItemAttributeTable[13].SetUnit.ToString());
                szMsgOptList.Add(this.ConvertValueString(13, (uint)(this.m_lEditValue[13] + (16 - (this.m_lEditValue[13] % 16)))));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 低速装置間（指定X/W）チェック.
        /// </summary>
        /// <param name="dwErrItem">エラーアイテム.</param>
        /// <param name="dwErrCode">エラーコード.</param>
        /// <param name="szMsgOptList">エラーメッセージ置換文字列.</param>
        /// <returns>TRUE=成功 FALSE=失敗.</returns>
        private bool CheckAverageInputValueLowSpeedW(ref uint dwErrItem, ref uint dwErrCode, ref List<string> szMsgOptList)
        {
            // 入力が未入力の場合はチェックしない
            List<int> editValueList = new List<int>();
            // The four low-speed W fields are gathered so an untouched group is skipped.
            editValueList.Add(this.m_lEditValue[14]);
            editValueList.Add(this.m_lEditValue[15]);
            editValueList.Add(this.m_lEditValue[16]);
            editValueList.Add(this.m_lEditValue[17]);

            if (IsEmptyEditValueList(editValueList))
            {
                return true;
            }

            // 入力がされているか
            for (uint i = 14; i <= 17; i++)
            {
                // Same per-field order as the low-speed B check, for fields 14 to 17, with station
                // order reported on item 15.
                if (-1 == this.m_lEditValue[i])
                {
                    dwErrItem = i;
                    dwErrCode = 1;
                    szMsgOptList.Add(this.ConvertValueString(i, this.GetMinValue(i)));
                    szMsgOptList.Add(this.ConvertValueString(i, this.GetMaxValue(i)));
                    return false;
                }
                // 設定単位と割付単位の確認
                if (!this.CheckRange(i, ref szMsgOptList))
                {
                    dwErrItem = i;
                    dwErrCode = 2;
                    return false;
                }
                if (!this.CheckSetUnit(i, ref szMsgOptList))
                {
                    dwErrItem = i;
                    dwErrCode = 3;
                    return false;
                }
            }
            // 局1＜＝局2か
            if (this.m_lEditValue[14] > this.m_lEditValue[15])
            {
                dwErrItem = 15;
                dwErrCode = 2;
                szMsgOptList.Add(this.ConvertValueString(14, (uint)this.m_lEditValue[14]));
                szMsgOptList.Add(this.ConvertValueString(15, this.GetMaxValue(15)));
                return false;
            }
            // ポイント数が割り切れているか
            if ((this.m_lEditValue[17] % 1) != 0)
            {
                dwErrItem = 17;
                dwErrCode = 3;
                szMsgOptList.Add(this.m_stItemAttributeTable[17].SetUnit.ToString());
                szMsgOptList.Add(this.ConvertValueString(17, (uint)(this.m_lEditValue[17] + (1 - (this.m_lEditValue[9] % 1)))));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定範囲内入力チェック.
        /// </summary>
        /// <param name="dwItemID">項目ID.</param>
        /// <param name="szMsgOptList">エラーメッセージ置換文字列.</param>
        /// <returns>TRUE=成功 FALSE=失敗.</returns>
        private bool CheckRange(uint dwItemID, ref List<string> szMsgOptList)
        {
            // The value and the uint limits are compared as long, so a negative value such as -2
            // always falls below the minimum. Example: 8 stations give a station range of 1 to 8,
            // so 9 fails and the message gets "1" and "8".
            if (this.m_lEditValue[(int)dwItemID] < (long)this.GetMinValue(dwItemID)
             || (long)this.GetMaxValue(dwItemID) < this.m_lEditValue[(int)dwItemID])
            {
                szMsgOptList.Add(this.ConvertValueString(dwItemID, this.GetMinValue(dwItemID)));
                szMsgOptList.Add(this.ConvertValueString(dwItemID, this.GetMaxValue(dwItemID)));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定単位入力チェック.
        /// </summary>
        /// <param name="dwItemID">項目ID.</param>
        /// <param name="szMsgOptList">エラーメッセージ置換文字列.</param>
        /// <returns>TRUE=成功 FALSE=失敗.</returns>
        private bool CheckSetUnit(uint dwItemID, ref List<string> szMsgOptList)
        {
            // Unit 1 accepts every value, so the station items always pass here.
            if (1 == this.m_stItemAttributeTable[dwItemID].SetUnit)
            {
                return true;
            }
            // 入力値が0の場合はSKIP
            if (this.m_lEditValue[(int)dwItemID] == 0)
            {
                // 0 is a multiple of any unit, so it passes.
                return true;
            }
            // A value below the unit is answered with the unit itself as the suggestion, written
            // in the item's radix.
            if (this.m_lEditValue[(int)dwItemID] < (int)this.m_stItemAttributeTable[dwItemID].SetUnit)
            {
                szMsgOptList.Add(this.m_stItemAttributeTable[dwItemID].SetUnit.ToString());
                szMsgOptList.Add(this.ConvertValueString(dwItemID, this.m_stItemAttributeTable[dwItemID].SetUnit));
                return false;
            }
            if ((this.m_lEditValue[(int)dwItemID] % (int)this.m_stItemAttributeTable[dwItemID].SetUnit) != 0)
            {
                // num rounds the value up to the next multiple of the unit, and the max test below
                // decides whether that or the rounded-down value is offered. Example: device
                // number 8, 64 points and unit 16 give a max of 56, so 50 rounds up to 64, which
                // exceeds 56, and 48 is offered instead.
                uint num = (uint)(this.m_lEditValue[(int)dwItemID] + ((int)this.m_stItemAttributeTable[dwItemID].SetUnit - (this.m_lEditValue[(int)dwItemID] % (int)this.m_stItemAttributeTable[dwItemID].SetUnit)));
                if (this.GetMaxValue(dwItemID) < num)
                {
                    // 切り上げ値が上限を超える場合は切り捨て値を提示
                    szMsgOptList.Add(this.m_stItemAttributeTable[dwItemID].SetUnit.ToString());
                    szMsgOptList.Add(this.ConvertValueString(dwItemID, (uint)(this.m_lEditValue[(int)dwItemID] - (this.m_lEditValue[(int)dwItemID] % (int)this.m_stItemAttributeTable[dwItemID].SetUnit))));
                }
                else
                {
                    // 切り上げ値を提示
                    szMsgOptList.Add(this.m_stItemAttributeTable[dwItemID].SetUnit.ToString());
                    szMsgOptList.Add(this.ConvertValueString(dwItemID, num));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 数値を文字列に変換して返却する.
        /// </summary>
        /// <param name="dwItemID">項目ID.</param>
        /// <param name="dwValue">変換対象の数値.</param>
        /// <returns>変換した文字列</returns>
        private string ConvertValueString(uint dwItemID, uint dwValue)
        {
            // Message text follows the item's radix so it matches what was typed; hex is uppercase
            // with no prefix.
            if (!this.IsRadix16(dwItemID))
            {
                return dwValue.ToString();
            }
            if (dwValue == 0)
            {
                return dwValue.ToString();
            }
            return dwValue.ToString("X");
        }


        /// <summary>
        /// 平均割付計算相当.
        /// </summary>
        /// <param name="bYB">Bかどうか</param>
        /// <param name="iTopStaNo">局1</param>
        /// <param name="iLastStaNo">局2</param>
        /// <param name="iBeginNum">開始値</param>
        /// <param name="iAssignTotalPoint">局範囲内の全体ポイント数</param>
        /// <param name="stCalcDataList">地の均等割付計算テキスト</param>
        private void CreateAverageCalcData( bool bYB, int iTopStaNo, int iLastStaNo, int iBeginNum, int iAssignTotalPoint, ref List<ST_BATCH_CALC_DATA> stCalcDataList)
        {
            // Indexed by station number, so the slots below iTopStaNo stay 0 and are never read.
            int[] arrPoints = Enumerable.Repeat(0, iLastStaNo + 1).ToArray();

            int iStaNo = iTopStaNo;
            // Points handed out per step: 1 for W under LB/LW, else 16. Example: stations 1 to 3
            // with 80 B points and no IO master get 16 each on the first pass, then stations 1 and
            // 2 get another 16, ending at 32, 32 and 16.
            int iPoint = (this.m_bLBLW && !bYB) ? 1 : 16;

            // Each step subtracts a whole iPoint, so the total is expected to be a multiple of it,
            // which the unit checks require.
            while (iAssignTotalPoint > 0)
            {
                // A range made up only of the IO master can take nothing, so the loop stops
                // instead of cycling.
                if (iTopStaNo == m_dwIOMasterStaNo && iLastStaNo == m_dwIOMasterStaNo)
                {
                    break;
                }
                // The IO master and, under LB/LW, Dst-paired stations are passed over without
                // taking points.
                if (0 != m_dwIOMasterStaNo && iStaNo == m_dwIOMasterStaNo)
                {
                    iStaNo++;
                }
                else if (this.m_bLBLW && (PairingStatus)(this.m_PairingData[iStaNo - 1]) == PairingStatus.Dst)
                {
                    // A single-station range holding only a Dst station also stops the loop.
                    if (iTopStaNo == iStaNo && iLastStaNo == iStaNo)
                    {
                        break;
                    }
                    iStaNo++;
                }
                else
                {
                    arrPoints[iStaNo++] += iPoint;
                    iAssignTotalPoint -= iPoint;
                }
                // After the last station the walk wraps back to the first.
                if (iStaNo == (iLastStaNo + 1))
                {
                    iStaNo = iTopStaNo;
                }
            }

            // Starts run on from iBeginNum in station order, and passed-over stations still get an
            // entry with 0 points at the current start. Continuing the example with begin 0x100,
            // stations 1, 2 and 3 start at 0x100, 0x120 and 0x140.
            int iBegin = iBeginNum;
            ST_BATCH_CALC_DATA stCalcData;
            for (int iStaNoEx = iTopStaNo; iStaNoEx <= iLastStaNo; iStaNoEx++)
            {
                stCalcData = new ST_BATCH_CALC_DATA();
                stCalcData.iStationNo = iStaNoEx;
                stCalcData.dwPoint = (uint)arrPoints[iStaNoEx];
                stCalcData.dwBegin = (uint)iBegin;
                stCalcDataList.Add(stCalcData);
                iBegin += arrPoints[iStaNoEx];
            }

        }

        /// <summary>
        /// 平均割付計算相当.
        /// </summary>
        /// <param name="bYB">Bかどうか</param>
        /// <param name="iTopStaNo">局1</param>
        /// <param name="iLastStaNo">局2</param>
        /// <param name="iBeginNum">開始値</param>
        /// <param name="iAssignTotalPoint">局範囲内の全体ポイント数</param>
        /// <param name="stCalcDataList">地の均等割付計算テキスト</param>
        /// <param name="bUpdateCalcData2"></param>
        /// <param name="stCalcDataList2"></param>
        private void CreateAverageCalcData(bool bYB, int iTopStaNo, int iLastStaNo, int iBeginNum, int iAssignTotalPoint, ref List<ST_BATCH_CALC_DATA> stCalcDataList, bool bUpdateCalcData2, ref List<ST_BATCH_CALC_DATA> stCalcDataList2)
        {
            // Slots j cover the station range once, or twice when bUpdateCalcData2 is true, and
            // slot j belongs to station iTopStaNo + j % staNum.
            int staNum = iLastStaNo - iTopStaNo + 1;
            int count = bUpdateCalcData2 ? (staNum * 2) : staNum;

            int[] arrPoints = Enumerable.Repeat(0, count).ToArray();

            // 局ごとにポイント数を加算してく
            int j = 0;
            // Same step rule as the single-list overload: 1 for W under LB/LW, else 16.
            int iPoint = (this.m_bLBLW && !bYB) ? 1 : 16;

            while (iAssignTotalPoint > 0)
            {
                int iStaNo = iTopStaNo + (j % staNum);

                // Stops when the range is only the IO master. Unlike the single-list overload, Dst
                // pairing is not consulted here.
                if (iTopStaNo == m_dwIOMasterStaNo && iLastStaNo == m_dwIOMasterStaNo)
                {
                    break;
                }
                // The IO master's slots are stepped over and take no points.
                if (!IsTargetStationAssign(iStaNo))
                {
                    j++;
                }
                else
                {
                    arrPoints[j++] += iPoint;
                    iAssignTotalPoint -= iPoint;
                }
                // Wraps to slot 0 after the last slot of the second pass.
                if (j == count)
                {
                    j = 0;
                }

            }

            // 取得したポイント数から開始値を計算してく
            int iBegin = iBeginNum;

            // Starts run on across both passes, so the second list continues where the first ends.
            // Example: stations 1 to 2 with 96 B points and two lists take six steps that fill
            // slots 0, 1, 2, 3, 0 and 1 to 32, 32, 16 and 16, so list one starts at B and B+32,
            // and list two at B+64 and B+80.
            j = 0;
            ST_BATCH_CALC_DATA stCalcData;
            while (j < count)
            {
                int iStaNo = iTopStaNo + (j % staNum);
                stCalcData = new ST_BATCH_CALC_DATA();
                stCalcData.iStationNo = iStaNo;
                stCalcData.dwPoint = (uint)arrPoints[j];
                stCalcData.dwBegin = (uint)iBegin;

                // Slots of the first pass go to stCalcDataList and the rest go to stCalcDataList2.
                if (j < staNum)
                {
                    stCalcDataList.Add(stCalcData);
                }
                else
                {
                    stCalcDataList2.Add(stCalcData);
                }

                iBegin = iBegin + arrPoints[j];
                j++;
            }

        }

        /// <summary>
        /// 指定局の設定有無状態を判定する.
        /// </summary>
        /// <param name="iStaNo">対象局番</param>
        /// <returns>対象局の設定有無状態</returns>
        private bool IsTargetStationAssign(int iStaNo)
        {
            // Only a nonzero IO master station is excluded; every other station may take points.
            if (this.m_dwIOMasterStaNo != 0 && iStaNo == this.m_dwIOMasterStaNo)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力範囲取得（下限値）.
        /// </summary>
        /// <param name="dwItemID">アイテムID</param>
        /// <returns>入力範囲（下限値）</returns>
        private uint GetMinValue(uint dwItemID)
        {
            // Counts and stations start at their set unit, while start items start at their device
            // number.
            if (false == this.m_stItemAttributeTable[dwItemID].IsDevNo)
            { 
                return this.m_stItemAttributeTable[dwItemID].SetUnit;
            }
            return this.m_stItemAttributeTable[dwItemID].dwDevNumber;
        }

        /// <summary>
        /// 入力範囲取得（上限値）.
        /// </summary>
        /// <param name="dwItemID">アイテムID</param>
        /// <returns>入力範囲（上限値）</returns>
        private uint GetMaxValue(uint dwItemID)
        {
            if (false == this.m_stItemAttributeTable[dwItemID].IsDevNo)
            {
                // For counts and stations the max is the point count, which is the station count
                // for station items.
                return this.m_stItemAttributeTable[dwItemID].Point;
            }
            // A start item's max leaves room for one unit: number + points - unit. Example: number
            // 0, 8192 points and unit 16 give 8176.
            return this.m_stItemAttributeTable[dwItemID].dwDevNumber + (this.m_stItemAttributeTable[dwItemID].Point - this.m_stItemAttributeTable[dwItemID].SetUnit);
        }
        /// <summary>
        /// リストの各要素が編集値に入力されていないか確認する
        /// </summary>
        /// <param name="editValueList"></param>
        /// <returns>
        /// true: 空編集値
        /// false:入力編集値
        /// </returns>
        private bool IsEmptyEditValueList(List<int> editValueList)
        {
            // 一つでも入力があったらfalseを返す
            foreach (int editValue in editValueList)
            {
                // Any value other than -1, including the parse-failure -2, counts as entered. An
                // empty list returns true.
                if (-1 != editValue)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
