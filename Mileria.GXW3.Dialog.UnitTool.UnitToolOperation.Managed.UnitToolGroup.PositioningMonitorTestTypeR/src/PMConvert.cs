/*
 * Packs monitored device addresses into a communication structure, unpacks received values back to
 * each unit, and turns raw machine values into display text through a conversion table. Each
 * address goes into one of four channels (bit, short, int, long) by data type. Each channel holds
 * a concatenated NUL-terminated address string, a count, a read index and a value array.
 * ConvertAddressToStruct builds one unit's structure, and ConvertDataCoupling merges several units
 * into one combined structure. Once the combined arrays hold values, ConvertDataSplit walks the
 * same per-unit address lists in the same order to hand each value back, so list order is the only
 * link between the two steps. ConvertValue, IsNecessaryConvert and IsValueToString classify and
 * format values by ConvertType ranges, while CreateBitMask and GetValueBitMask build and apply
 * bit-field masks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// 監視状態で指定したアドレスと通信用に構造体に格納したアドレスを相互に変換する
    /// 値変換も行う
    /// </summary>
    class PMConvert
    {
        /// <summary>
        /// Resource string table that ConvertValue uses to look up unit or label text by the id
        /// stored in each conversion entry.
        /// </summary>
        protected StringTable m_stringTable;
        public PMConvert()
        {
            //StringTableを生成
            this.m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
        }

        /// <summary>
        /// アドレスリスト（ユニット種別ごと）を結合して、通信用構造体に格納する
        /// </summary>
        /// <param name="addressDataList">アドレス情報リスト</param>
        /// <param name="comDataList">結合する通信用構造体リスト</param>
        /// <param name="addressData">アドレスクラスの型</param>
        /// <param name="comData">通信用クラスの型</param>
        public void ConvertDataCoupling(List<List<ST_DEVICE_ADDRESS>> addressDataList, List<ST_MONITOR_COM_DATA> comDataList, ref List<ST_DEVICE_ADDRESS> addressData, ref ST_MONITOR_COM_DATA comData)
        {
            // The reset discards whatever comData held and zeroes the counts, which is needed
            // because CountDataType only adds to them.
            SetInitComData(ref comData);
            for (int i = 0; i < addressDataList.Count; i++)
            {
                // Only counts are gathered here, summed over all units: units with 3 and 2 bit
                // addresses give bitData.length 5.
                CountDataType(addressDataList[i], ref comData);
            }

            //データ格納配列を生成
            comData.bitData.dataArr = new ushort[comData.bitData.length];
            comData.shortData.dataArr = new ushort[comData.shortData.length];
            comData.intData.dataArr = new ulong[comData.intData.length];
            comData.longData.dataArr = new ulong[comData.longData.length];

            // Counts come from addressDataList but address strings come from comDataList, so
            // comDataList[i] must describe addressDataList[i] for the array sizes to match the
            // number of address entries. Each unit string already ends every entry with NUL, so
            // plain concatenation gives one combined NUL-separated list.
            for (int i = 0; i < comDataList.Count; i++)
            {
                comData.bitData.addressStr += comDataList[i].bitData.addressStr;
                comData.shortData.addressStr += comDataList[i].shortData.addressStr;
                comData.intData.addressStr += comDataList[i].intData.addressStr;
                comData.longData.addressStr += comDataList[i].longData.addressStr;
            }
        }

        /// <summary>
        /// 通信用構造体をアドレスリスト（ユニット種別ごと）に分割する
        /// </summary>
        /// <param name="addressDataList">アドレスのリスト</param>
        /// <param name="comData">通信用ロングネットワークデータ構造体</param>
        /// <param name="comDataList">分割先の通信用構造体リスト</param>
        public void ConvertDataSplit(List<List<ST_DEVICE_ADDRESS>> addressDataList, ST_MONITOR_COM_DATA comData, ref List<ST_MONITOR_COM_DATA> comDataList)
        {
            // The local indexes restart at zero for each unit, while comData's read indexes (left
            // at zero by ConvertDataCoupling) carry on across units. This consumes the combined
            // arrays in the same order they were built.
            for (int devNo = 0; devNo < addressDataList.Count; devNo++)
            {
                ulong bitIndex = 0;
                ulong shortIndex = 0;
                ulong intIndex = 0;
                ulong longIndex = 0;

                foreach (ST_DEVICE_ADDRESS address in addressDataList[devNo])
                {
                    // The case grouping must match ConvertAddressToStruct and CountDataType, or
                    // values would be read from the wrong channel.
                    switch (address.dataType)
                    {
                        case CLASS_TYPE.BIT:    //ビットデータ
                        case CLASS_TYPE.MCODE:  //Mコードデータ
                            // If either the combined or the unit array has run out, the address is
                            // skipped and neither index advances, so a size mismatch leaves later
                            // slots unfilled instead of throwing.
                            if (comData.bitData.index < comData.bitData.length &&
                                bitIndex < comDataList[devNo].bitData.length)
                            {
                                // The raw word is masked and shifted down to its field. For mask
                                // 0x00F0 and raw 0x1234 the stored value is 0x3. The result is
                                // then narrowed to ushort for the bit channel.
                                comDataList[devNo].bitData.dataArr[bitIndex] =
                                    (ushort)GetValueBitMask(comData.bitData.dataArr[comData.bitData.index], address.bitMask);

                                comData.bitData.index++;
                                bitIndex++;
                            }
                            break;

                        case CLASS_TYPE.SHORT:      //ショートデータ
                        case CLASS_TYPE.STRING:     //文字列
                        case CLASS_TYPE.TIME:       //データ描画時間
                        case CLASS_TYPE.ERRCODE:    //エラーコード
                        case CLASS_TYPE.WARNINGCODE:    //ワーニングコード
                            if (comData.shortData.index < comData.shortData.length &&
                                shortIndex < comDataList[devNo].shortData.length)
                            {
                                comDataList[devNo].shortData.dataArr[shortIndex] =
                                    (ushort)GetValueBitMask(comData.shortData.dataArr[comData.shortData.index], address.bitMask);

                                comData.shortData.index++;
                                shortIndex++;
                            }
                            break;

                        case CLASS_TYPE.INT:    //インテジャーデータ
                            if (comData.intData.index < comData.intData.length &&
                                intIndex < comDataList[devNo].intData.length)
                            {
                                comDataList[devNo].intData.dataArr[intIndex] =
                                    GetValueBitMask(comData.intData.dataArr[comData.intData.index], address.bitMask);

                                comData.intData.index++;
                                intIndex++;
                            }
                            break;

                        // Any type not listed above, including unknown ones, falls to the long
                        // channel, just as in the builders.
                        default:                //ロングデータ
                            if (comData.longData.index < comData.longData.length &&
                                longIndex < comDataList[devNo].longData.length)
                            {
                                comDataList[devNo].longData.dataArr[longIndex] =
                                    GetValueBitMask(comData.longData.dataArr[comData.longData.index], address.bitMask);

                                comData.longData.index++;
                                longIndex++;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 監視動作で指定したアドレスを、通信用構造体に格納する
        /// </summary>
        /// <param name="addressList">アドレスリスト</param>
        /// <param name="comData">通信用構造体に格納</param>
        public void ConvertAddressToStruct(List<ST_DEVICE_ADDRESS> addressList, ref ST_MONITOR_COM_DATA comData)
        {
            // The reset means the structure describes this list alone, with all read indexes at
            // zero.
            SetInitComData(ref comData);
            foreach (ST_DEVICE_ADDRESS str in addressList)
            {
                switch (str.dataType)
                {
                    case CLASS_TYPE.BIT:    //ビットデータ
                    case CLASS_TYPE.MCODE:	//Mコード
                        // Every address is followed by "\0", so addresses A and B give "A\0B\0"
                        // with a length of 2.
                        comData.bitData.addressStr += str.address + "\0";
                        comData.bitData.length++;
                        break;

                    case CLASS_TYPE.SHORT:      //ショートデータ
                    case CLASS_TYPE.STRING:     //文字列
                    case CLASS_TYPE.TIME:       //データ描画時間
                    case CLASS_TYPE.ERRCODE:    //エラーコード
                    case CLASS_TYPE.WARNINGCODE:    //ワーニングコード
                        comData.shortData.addressStr += str.address + "\0";
                        comData.shortData.length++;
                        break;

                    case CLASS_TYPE.INT:    //インテジャーデータ
                        comData.intData.addressStr += str.address + "\0";
                        comData.intData.length++;
                        break;

                    default:
                        comData.longData.addressStr += str.address + "\0";
                        comData.longData.length++;
                        break;
                }
            }

            // Arrays are sized from the final counts and start zero-filled; a channel with no
            // addresses gets an empty array rather than null.
            CreateDataArray(ref comData);
        }

        /// <summary>
        /// 文字列へ値変換が必要かの判定
        /// </summary>
        /// <param name="convType">変換種別</param>
        /// <returns>true：値変換を行う、false：効果変換を行わない</returns>
        public bool IsValueToString(PMMonitorConvertMap.ConvertType convType)
        {
            // The check relies on ConvertType's declared order: types from ValueToString04 up to,
            // but not including, ValueToString26 are string conversions.
            if ((PMMonitorConvertMap.ConvertType.ValueToString04 <= convType) &&
                (PMMonitorConvertMap.ConvertType.ValueToString26 > convType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 値変換が必要かの判定
        /// </summary>
        /// <param name="addressLength">通信アドレス配列長</param>
        /// <param name="convType">変換種別</param>
        /// <returns>true：値変換を行う、false：効果変換を行わない</returns>
        public bool IsNecessaryConvert(int addressLength, PMMonitorConvertMap.ConvertType convType)
        {
            //変換タイプが値変換ならば変換必要
            if ((PMMonitorConvertMap.ConvertType.ValueToString04 <= convType) &&
                (PMMonitorConvertMap.ConvertType.ValueToString26 > convType))
            {
                return true;
            }

            //変換タイプが数値変換ならば変換必要
            if ((PMMonitorConvertMap.ConvertType.ValueToNumber03 <= convType) &&
                (PMMonitorConvertMap.ConvertType.ValueToString04 > convType))
            {
                // Together with the previous check, this covers ValueToNumber03 through just below
                // ValueToString26.
                return true;
            }

            //通信アドレス配列が存在するなら変換必要
            if (0 != addressLength)
            {
                // Even with no conversion type, for example None, a nonzero address array length
                // still counts as needing conversion.
                return true;
            }

            //変換タイプ、通信アドレス配列ともに存在しないのであれば変換不要
            return false;
        }

        /// <summary>
        /// 変換テーブルから値を変換する
        /// </summary>
        /// <param name="type">変換種別</param>
        /// <param name="value">機械値</param>
        /// <param name="convStr">変換した文字列</param>
        /// <returns>true；変換成功 或いは　変換種別がないため変換を行わない、false：変換失敗、変換テーブルはあるがvalueが含まれていない</returns>
        public bool ConvertValue(PMMonitorConvertMap.ConvertType type, int value, ref string convStr)
        {
            //変換テーブルの定義がないならば自データを返却
            if (PMMonitorConvertMap.ConvertType.None == type)
                return true;

            // convStr is both input and output: its current text is parsed as a number. On a parse
            // failure TryParse leaves effectNum at 0, and the code goes on with that.
            double effectNum = 0;
            double.TryParse(convStr, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowThousands | System.Globalization.NumberStyles.AllowExponent, NumberFormat.DefaultInfo, out effectNum);

            //変換テーブルを定義から検索
            foreach (PMMonitorConvertMap.ST_CONV_DEFINE define in PMMonitorConvertMap.ConvertTable)
            {
                // The table is scanned in order; if several defines share a key, each one is tried
                // until an entry matches.
                if (define.key == type)
                {
                    PMMonitorConvertMap.ST_CONVERT[] convList = define.convList;

                    //通信値を値変換する場合
                    if ((PMMonitorConvertMap.ConvertType.ValueToString01 <= type) &&
                        (PMMonitorConvertMap.ConvertType.ValueToString04 > type))
                    {
                        //引数valueであるかの判定
                        foreach (PMMonitorConvertMap.ST_CONVERT conv in convList)
                        {
                            // In the ValueToString01 to just below 04 range, the argument value
                            // picks the entry. The parsed text is then multiplied by 10^scale and
                            // printed with |scale| decimals plus the looked-up text. For example,
                            // text "1234" with scale -2 gives "12.34" and a space before the unit
                            // text.
                            if (value == conv.value)
                            {
                                //指定態様データsの小数点対策
                                effectNum = Math.Pow(10, conv.scale) * effectNum;

                                //小数点以下表示桁数、表示文字列の変換
                                convStr = effectNum.ToString("F" + Math.Abs(conv.scale), NumberFormat.DefaultInfo) + " " + m_stringTable.GetString(conv.str);
                                return true;
                            }
                        }
                    }
                    //通信値を値変換する場合（機械値を文字列に変換する場合）
                    else if ((PMMonitorConvertMap.ConvertType.ValueToString04 <= type) &&
                        (PMMonitorConvertMap.ConvertType.ValueToString26 > type))
                    {
                        //引数valueであるかの判定
                        foreach (PMMonitorConvertMap.ST_CONVERT conv in convList)
                        {
                            // In this range the parsed text, not the argument value, is matched
                            // after truncation to short, so "3.9" matches entry 3.
                            if ((short)effectNum == conv.value)
                            {
                                convStr = m_stringTable.GetString(conv.str);
                                return true;
                            }
                        }
                        //機械語のみ変換テーブルに含まれていない値の時は、入力値をそのまま表示するようにする
                        if (PMMonitorConvertMap.ConvertType.ValueToString13 == type)
                        {
                            // For ValueToString13 an unmatched value returns true and leaves
                            // convStr as it was. Other types in this range fall through and end up
                            // returning false.
                            return true;
                        }
                    }
                    //引数valueであるかの判定(文字列に変換しない値，判定のための機械値である）
                    else
                    {
                        // Any other key type matches on the argument value and yields the number
                        // followed by the entry text, for example 5 gives "5 " plus the text.
                        foreach (PMMonitorConvertMap.ST_CONVERT conv in convList)
                        {
                            if (value == conv.value)
                            {
                                convStr = value.ToString() + " " + m_stringTable.GetString(conv.str);
                                return true;
                            }
                        }
                    }
                }
            }

            //ここに到達したのであれば、変換テーブルが定義されていないか、値が含まれていないことになる
            //つまり、変換を行わずに終了する
            return false;
        }

        /// <summary>
        /// マスク開始ビットとマスク終了ビットを指定してマスク値を生成する
        /// </summary>
        /// <param name="maskStart">マスク開始ビット</param>
        /// <param name="maskEnd">マスク終了ビット</param>
        /// <returns>マスク値</returns>
        public uint CreateBitMask(uint maskStart, uint maskEnd)
        {
            // Only bits 0 to 15 can be set. Start 4 and end 7 give 0x00F0, an end above 15 stops
            // at bit 15, and a start above the end gives 0.
            uint mask = 0;
            for (int i = 0; i < 16; i++)
            {
                if (maskStart <= i && i <= maskEnd)
                {
                    mask |= 1u << i;
                }
            }
            return mask;
        }

        /// <summary>
        /// 受けとった値をマスクして，もとの値を返却する
        /// 例）16バイトmask：0x08f0　→　8バイトmask：0x08f0　　のmaskに値する値
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="bitMask">マスク値</param>
        /// <returns>マスクした値</returns>
        public ulong GetValueBitMask(ulong value, uint bitMask)
        {
            // The value is ANDed with the mask, then shifted right by the position of the mask's
            // lowest set bit. With mask 0x08F0 and value 0x0ABC this gives 0x08B0, then 0x8B. Gaps
            // inside a non-contiguous mask stay as zero bits.
            ulong getValue = value & bitMask;

            for (int level = 0; level < 16; level++)
            {
                // bit becomes 1 exactly when the mask has bit level set, which ends the loop.
                uint bit = bitMask & (1u << level);
                bit >>= level;
                if (1 == bit)
                {
                    break;
                }
                // One shift happens for each clear low bit, so the shift count equals the lowest
                // set bit's index. A mask with no bits in 0 to 15 shifts 16 times.
                getValue >>= 1;

            }
            return getValue;
        }

        /// <summary>
        /// 通信用構造体を初期化
        /// </summary>
        /// <param name="comData"></param>
        private void SetInitComData(ref ST_MONITOR_COM_DATA comData)
        {
            // All four channels are cleared together. The strings and counts must start empty
            // because the builders append with += and ++.
            comData.bitData.addressStr = "";
            comData.shortData.addressStr = "";
            comData.intData.addressStr = "";
            comData.longData.addressStr = "";

            comData.bitData.length = 0;
            comData.shortData.length = 0;
            comData.intData.length = 0;
            comData.longData.length = 0;

            // Zeroed read indexes let a following ConvertDataSplit start from the first element of
            // each combined array.
            comData.bitData.index = 0;
            comData.shortData.index = 0;
            comData.intData.index = 0;
            comData.longData.index = 0;

            // Arrays stay null until CreateDataArray or ConvertDataCoupling allocates them from
            // the finished counts.
            comData.bitData.dataArr = null;
            comData.shortData.dataArr = null;
            comData.intData.dataArr = null;
            comData.longData.dataArr = null;
        }

        /// <summary>
        /// 通信用構造体に格納するデータ配列を生成
        /// </summary>
        /// <param name="comData"></param>
        private void CreateDataArray(ref ST_MONITOR_COM_DATA comData)
        {
            //データ格納配列を生成
            comData.bitData.dataArr = new ushort[comData.bitData.length];
            // This must run after counting is done; calling it earlier would allocate arrays too
            // short for the addresses.
            comData.shortData.dataArr = new ushort[comData.shortData.length];
            comData.intData.dataArr = new ulong[comData.intData.length];
            comData.longData.dataArr = new ulong[comData.longData.length];
        }

        /// <summary>
        /// 通信用クラスにアドレスのタイプ数をカウントしながら，格納する
        /// </summary>
        /// <param name="addressList"></param>
        /// <param name="comData"></param>
        private void CountDataType(List<ST_DEVICE_ADDRESS> addressList, ref ST_MONITOR_COM_DATA comData)
        {
            // Only counts are added here, without building address strings, and they accumulate on
            // top of the existing lengths. The case grouping mirrors ConvertAddressToStruct so the
            // sizes agree with the split.
            foreach (ST_DEVICE_ADDRESS address in addressList)
            {
                switch (address.dataType)
                {
                    case CLASS_TYPE.BIT:    //ビットデータ
                    case CLASS_TYPE.MCODE:	//Mコード
                        comData.bitData.length++;
                        break;

                    case CLASS_TYPE.SHORT:      //ショートデータ
                    case CLASS_TYPE.STRING:     //文字列
                    case CLASS_TYPE.TIME:       //データ描画時間
                    case CLASS_TYPE.ERRCODE:    //エラーコード
                    case CLASS_TYPE.WARNINGCODE:    //ワーニングコード
                        comData.shortData.length++;
                        break;

                    case CLASS_TYPE.INT:    //インテジャーデータ
                        comData.intData.length++;
                        break;

                    default:
                        // Types not listed above are counted in the long channel, matching where
                        // the builder and the split place them.
                        comData.longData.length++;
                        break;
                }

            }
        }
    }
}
