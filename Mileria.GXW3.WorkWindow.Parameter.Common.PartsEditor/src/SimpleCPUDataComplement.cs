/*
 * Keeps one row of the SimpleCPU communication settings as an array of strings indexed by column,
 * and keeps the row consistent as cells change. SetData stores one edited cell and then fills in
 * defaults, clears stale cells, or recalculates derived device ranges and point counts through the
 * helpers on m_Attribute. CheckValidity stores a value in the same way and returns 0 or an error
 * number. NoneSetting and ExsistSetting judge the whole row as empty or complete. SetData,
 * CheckValidity and the two properties all share the private copy of the row, so each call sees
 * the edits made by earlier calls. Callers read cells back through GetCompliteString once their
 * edits are done.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// SimpleCPU通信設定の補完、整合性クラス
    /// </summary>
    public class SimpleCPUDataComplement
    {
        /// <summary>SimpleCPU通信設定の各種属性</summary>
        private SimpleCPUCommunicationAttribute m_Attribute;

        /// <summary>入力値</summary>
        private string[] m_szEditString;

        /// <summary>IPアドレスの基数</summary>
        private BaseNumber m_IPAddressRadix;

        /// <summary>HOSTのOSで設定されたIPアドレス</summary>
        private uint m_wHostIPAddress;

        /// <summary>暗時割付方法</summary>
        private ushort m_wAssignMethod;

        /// <summary>コンストラクタ</summary>
        /// <param name="Attribute">SimpleCPU通信設定の各種属性</param>
        /// <param name="wAssignMethod">割付方法</param>
        /// <param name="IPAddressRadix">IPアドレス基数</param>
        /// <param name="wHostIPAddress">現在のOSに設定されたHOSTのIPアドレス</param>
        /// <param name="szEditString">入力値</param>
        public SimpleCPUDataComplement(SimpleCPUCommunicationAttribute Attribute, ushort wAssignMethod, BaseNumber IPAddressRadix, uint wHostIPAddress, string[] szEditString)
        {
            // The four settings stay fixed for the object's lifetime. The code compares
            // m_wAssignMethod only with 0 and 1. Where a branch tests for 1 and has an else, any
            // other value takes the same path as 0. Where a branch tests for 0, any other value
            // takes neither path.
            m_Attribute = Attribute;
            m_wAssignMethod = wAssignMethod;
            m_IPAddressRadix = IPAddressRadix;
            // The host address is used only when SetData handles column 1. There it is wrapped in
            // an IPAddress and printed in m_IPAddressRadix to build the host entry for column 4 or
            // 6.
            m_wHostIPAddress = wHostIPAddress;
            // The caller's array is copied, so every later edit changes only this copy; callers
            // read results back through GetCompliteString.
            m_szEditString = new string[szEditString.Length];
            // The copy keeps whatever length the caller passed, and no length is checked.
            // NoneSetting and ExsistSetting read indexes up to 27, so an array shorter than 28
            // makes them throw IndexOutOfRangeException.
            szEditString.CopyTo(m_szEditString, 0);
        }

        /// <summary>
        /// 全項目が未設定かどうか判定
        /// </summary>
        /// <returns>全項目が未設定ならtrue、それ以外ならfalse</returns>
        /// <remarks>行削除のエラーチェックに使っている。</remarks>
        public bool NoneSetting
        {
            // Columns 0, 5, 12 and 20 are not checked, so a row counts as empty even if they hold
            // text.
            get
            {
                //通信先ユニット名、通信設定の種類、サブネットマスクパターン、デバイスコード（入力）、自動デバイス割付（追加）、
                //デバイスコード（出力）、データ変換の種類、未使用1、データ変換時の最終デバイス1、自動デバイス割付、
                //データ変換時の開始デバイス2、未使用2、データ変換時の最終デバイス2、自動デバイス割付、挿入
                if (string.IsNullOrWhiteSpace(m_szEditString[1])
                    && string.IsNullOrWhiteSpace(m_szEditString[2])
                    && string.IsNullOrWhiteSpace(m_szEditString[3])
                    && string.IsNullOrWhiteSpace(m_szEditString[4])

                    && string.IsNullOrWhiteSpace(m_szEditString[6])
                    && string.IsNullOrWhiteSpace(m_szEditString[7])
                    && string.IsNullOrWhiteSpace(m_szEditString[8])
                    && string.IsNullOrWhiteSpace(m_szEditString[9])

                    && string.IsNullOrWhiteSpace(m_szEditString[10])
                    && string.IsNullOrWhiteSpace(m_szEditString[11])
                    && string.IsNullOrWhiteSpace(m_szEditString[13])
                    && string.IsNullOrWhiteSpace(m_szEditString[14])

                    && string.IsNullOrWhiteSpace(m_szEditString[15])
                    && string.IsNullOrWhiteSpace(m_szEditString[16])
                    && string.IsNullOrWhiteSpace(m_szEditString[17])
                    && string.IsNullOrWhiteSpace(m_szEditString[18])

                    && string.IsNullOrWhiteSpace(m_szEditString[19])
                    && string.IsNullOrWhiteSpace(m_szEditString[21])
                    && string.IsNullOrWhiteSpace(m_szEditString[22])
                    && string.IsNullOrWhiteSpace(m_szEditString[23])

                    && string.IsNullOrWhiteSpace(m_szEditString[24])
                    && string.IsNullOrWhiteSpace(m_szEditString[25])
                    && string.IsNullOrWhiteSpace(m_szEditString[26])
                    && string.IsNullOrWhiteSpace(m_szEditString[27])
                    )
                {
                    // True means that every checked column is null, empty or whitespace only. The
                    // && chain stops at the first column that holds text. CheckValidity relies on
                    // this result to accept a blank row before it looks at any device columns.
                    return true;
                }

                // Any checked column with visible text is enough to return false. Unlike
                // IsDeviceSet, this test uses only string.IsNullOrWhiteSpace and never
                // BlockAddress.EmptyParse.
                return false;
            }
        }

        /// <summary>
        /// 全項目入力済みかどうか判定
        /// </summary>
        /// <remarks>出力時のチェックに使っている。</remarks>
        public bool ExsistSetting
        {
            // The checks run in a fixed order and return false at the first missing item. True is
            // reached only after every required column and both device groups have passed.
            get
            {
                //通信先ユニット名
                if (string.IsNullOrWhiteSpace(m_szEditString[1]))
                {
                    return false;
                }

                //通信設定の種類
                if (string.IsNullOrWhiteSpace(m_szEditString[2]))
                {
                    return false;
                }

                // The setting-type value decides which columns are optional. When
                // GetCommSettingTypeValue returns 0, the timeout in column 3 and the retry time in
                // column 26 may stay blank. This matches SetData case 2, which clears both columns
                // for that value.
                uint dwCommSettingType = m_Attribute.GetCommSettingTypeValue(m_szEditString[2]);

                //タイムアウト
                if ((0 != dwCommSettingType) && string.IsNullOrWhiteSpace(m_szEditString[3]))
                {
                    return false;
                }

                //通信対象ユニット（通信先）
                if ((0 == m_Attribute.GetTargetUnitKindValue(m_szEditString[4])) || (0 == m_Attribute.GetTargetUnitKindValue(m_szEditString[6])))
                {
                    // This check tests what GetTargetUnitKindValue makes of columns 4 and 6, not
                    // whether they are blank. Any text that it maps to 0 fails, whether or not the
                    // text is visible.
                    return false;
                }

                //サブネットマスクパターン
                if (string.IsNullOrWhiteSpace(m_szEditString[7]))
                {
                    return false;
                }

                // The two groups are the bit-device block (columns 8 to 15) and the word-device
                // block (columns 16 to 23). The row needs at least one group, and any group it
                // starts must be complete.
                bool IsTransSrcDevSet = IsDeviceSet(m_szEditString[8], m_szEditString[9], m_szEditString[10], m_szEditString[11], m_szEditString[13], m_szEditString[14], m_szEditString[15]);
                // Columns 12 and 20 are skipped in both calls. Each group is therefore seven
                // values, passed in IsDeviceSet's parameter order: point, source code, source top,
                // source last, destination code, destination top, destination last.
                bool IsTransDstDevSet = IsDeviceSet(m_szEditString[16], m_szEditString[17], m_szEditString[18], m_szEditString[19], m_szEditString[21], m_szEditString[22], m_szEditString[23]);

                //デバイスコード（入力）もしくはデバイスコード（出力）未入力はエラー
                if (!IsTransSrcDevSet && !IsTransDstDevSet)
                {
                    // If neither group has any value set, the row has no device transfer at all
                    // and is not complete.
                    return false;
                }

                //デバイスコード（入力）未入力はエラー
                if (IsTransSrcDevSet && !IsDeviceComplete(m_szEditString[8], m_szEditString[9], m_szEditString[10], m_szEditString[11], m_szEditString[13], m_szEditString[14], m_szEditString[15]))
                {
                    // A group that has been started must have all seven fields. For example, a bit
                    // group with columns 8 to 11 filled but column 15 blank counts as set but not
                    // complete, so the row fails here.
                    return false;
                }

                //デバイスコード（出力）未入力はエラー
                if (IsTransDstDevSet && !IsDeviceComplete(m_szEditString[16], m_szEditString[17], m_szEditString[18], m_szEditString[19], m_szEditString[21], m_szEditString[22], m_szEditString[23]))
                {
                    return false;
                }

                //通信回数
                if (string.IsNullOrWhiteSpace(m_szEditString[24]))
                {
                    // Columns 24 and 25 are required for every setting type. Unlike columns 3 and
                    // 26, they do not depend on dwCommSettingType.
                    return false;
                }

                //Try Count
                if (string.IsNullOrWhiteSpace(m_szEditString[25]))
                {
                    return false;
                }
                
                //リトライ時間
                if ((0 != dwCommSettingType) && string.IsNullOrWhiteSpace(m_szEditString[26]))
                {
                    return false;
                }

                // Reaching this point means every required column is filled and each started
                // device group is complete.
                return true;
            }
        }

        /// <summary>
        /// 補正先の値
        /// </summary>
        /// <param name="iCol">補正先列</param>
        /// <returns>補正後の値</returns>
        public string GetCompliteString(int iCol)
        {
            // This has no bounds check; iCol must be within the array passed to the constructor.
            return m_szEditString[iCol];
        }

        /// <summary>
        /// 入力値、行情報の補完
        /// </summary>
        /// <param name="szInputString">入力値</param>
        /// <param name="iColType">入力を行った列</param>
        /// <param name="dwCommTarUnit">通信対象ユニット</param>
        /// <param name="bCommTarUnitChange">通信対象ユニットが変わったか</param>
        public void SetData(string szInputString, int iColType, UInt32 dwCommTarUnit = 0, bool bCommTarUnitChange = true)
        {
            // These empty lists stay in use when column 1 is neither a read nor a write pattern.
            // In that case every address helper below receives an empty list rather than null. The
            // lists are chosen from the row as it was before this edit. The cases that change
            // columns 1, 4 or 6 use none of these lists.
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> src_bitDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> src_wordDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> dst_bitDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> dst_wordDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();

            // The source and destination device lists depend on column 1. For a read pattern the
            // source is the target unit named in column 4 and the destination is the host; for a
            // write pattern the roles swap and the target comes from column 6.
            if (m_Attribute.IsReadPattern(m_szEditString[1]))
            {
                //通信先が読み出しパターンの場合
                uint dwTargetUnit = m_Attribute.GetTargetUnitKindValue(m_szEditString[4]);

                // If no target ID matches, the source lists stay as the empty lists made above, so
                // later address calls get an empty device list rather than null.
                foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET infotergetunit in m_Attribute.WndInfo.stCommTarget)
                {
                    // The first entry in stCommTarget whose dwTargetID equals the kind value from
                    // column 4 supplies the target's bit and word device lists.
                    if (dwTargetUnit == infotergetunit.dwTargetID)
                    {
                        src_bitDevice = infotergetunit.transBitDevice;
                        src_wordDevice = infotergetunit.transWordDevice;
                        break;
                    }
                }

                // In a read pattern the host is the destination, so the output-side columns use
                // the host's transfer device lists.
                dst_bitDevice = m_Attribute.WndInfo.hostTransBitDevice;
                dst_wordDevice = m_Attribute.WndInfo.hostTransWordDevice;
            }
            //通信先が書き込みパターンの場合
            else if (m_Attribute.IsWritePattern(m_szEditString[1]))
            {
                // In a write pattern the host is the source, so the input-side columns use the
                // host lists. The target's lists become the destination.
                src_bitDevice = m_Attribute.WndInfo.hostTransBitDevice;
                src_wordDevice = m_Attribute.WndInfo.hostTransWordDevice;

                // For a write pattern, the target kind is read from column 6, not column 4,
                // because the target sits on the output side.
                uint dwTargetUnit = m_Attribute.GetTargetUnitKindValue(m_szEditString[6]);
                foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET infotergetunit in m_Attribute.WndInfo.stCommTarget)
                {
                    if (dwTargetUnit == infotergetunit.dwTargetID)
                    {
                        dst_bitDevice = infotergetunit.transBitDevice;
                        dst_wordDevice = infotergetunit.transWordDevice;
                        break;
                    }
                }
            }

            // Each case first stores the edited column and then clears or recomputes the columns
            // that depend on it. The order matters because later steps read the new value.
            switch (iColType)
            {
                // Changing column 1 rebuilds almost the whole row. Columns 2, 3, 4, 6, 7 and 24 to
                // 26 get defaults or are cleared, and columns 8 to 11, 13 to 19, 21 to 23 and 27
                // are set to an empty string.
                case 1:
                    {
                        //通信先ユニット名
                        m_szEditString[1] = szInputString;

                        //通信設定の種類
                        if (m_Attribute.IsReadPattern(m_szEditString[1]) || m_Attribute.IsWritePattern(m_szEditString[1]))
                        {
                            // Picking a valid read or write pattern resets the row to defaults:
                            // same-interval communication with a timeout of 100.
                            m_szEditString[2] = (m_Attribute.GetCommSettingTypeString((uint)SimpleCPUCommunicateCommSettingType.FixedIntrvl));
                            // An invalid code in column 1 falls to the else branches below, which
                            // clear the dependent columns just as an empty entry does.
                            m_szEditString[3] = 100.ToString(); //タイムアウト
                        }
                        else if (string.IsNullOrWhiteSpace(m_szEditString[1]))
                        {
                            // A blank column 1 clears the setting type and the timeout, so
                            // ExsistSetting will then stop at its check of column 1.
                            m_szEditString[2] = (string.Empty);
                            m_szEditString[3] = (string.Empty);
                        }
                        //エラーコードの場合
                        else
                        {
                            m_szEditString[2] = (string.Empty);
                            m_szEditString[3] = (string.Empty);
                        }

                        //通信対象ユニット（通信先）
                        if (m_Attribute.IsReadPattern(m_szEditString[1]))
                        {
                            // The placeholder text comes from the string table. The host text is
                            // the FF12_20493 format string, filled with the FF12_20492 label as
                            // its first argument and the formatted host address as its second.
                            string szDefaultText = StringResource.Instance.GetString(GXW3StringID.FF12_20487_SIMPLECPUCOMM_TARGET_MANUAL_ADDRESS);
                            IPAddress Value = new IPAddress(IPAddress.TypeNomal, m_wHostIPAddress);
                            // The host entry is the host's IP address formatted in the chosen
                            // radix, so a change of radix changes this text.
                            string szHostText = string.Format(StringResource.Instance.GetString(GXW3StringID.FF12_20493_SIMPLECPUCOMM_TARGET_IP_ADDRESS_HOST_SRC), StringResource.Instance.GetString(GXW3StringID.FF12_20492_SIMPLECPUCOMM_TARGET_IP_ADDRESS_HOST_MAIN), Value.ToString(m_IPAddressRadix));
                            // For a read, column 4 takes the manual-address placeholder and column
                            // 6 takes the host. A write uses the opposite layout.
                            m_szEditString[4] = szDefaultText;
                            m_szEditString[6] = szHostText;
                        }
                        else if (m_Attribute.IsWritePattern(m_szEditString[1]))
                        {
                            IPAddress Value = new IPAddress(IPAddress.TypeNomal, m_wHostIPAddress);
                            string szHostText = string.Format(StringResource.Instance.GetString(GXW3StringID.FF12_20493_SIMPLECPUCOMM_TARGET_IP_ADDRESS_HOST_SRC), StringResource.Instance.GetString(GXW3StringID.FF12_20492_SIMPLECPUCOMM_TARGET_IP_ADDRESS_HOST_MAIN), Value.ToString(m_IPAddressRadix));
                            string szDefaultText = StringResource.Instance.GetString(GXW3StringID.FF12_20487_SIMPLECPUCOMM_TARGET_MANUAL_ADDRESS);
                            // A write pattern puts the host entry in column 4 and the placeholder
                            // in column 6, the reverse of the read layout above.
                            m_szEditString[4] = szHostText;
                            m_szEditString[6] = szDefaultText;
                        }
                        else if (string.IsNullOrWhiteSpace(m_szEditString[1]))
                        {
                            // A blank column 1 leaves both target columns empty, so no target kind
                            // can be resolved for this row.
                            m_szEditString[4] = (string.Empty);
                            m_szEditString[6] = (string.Empty);
                        }
                        //エラーコードの場合
                        else
                        {
                            // Text that is neither a read nor a write pattern clears the target
                            // columns in the same way as a blank entry does.
                            m_szEditString[4] = (string.Empty);
                            m_szEditString[6] = (string.Empty);
                        }

                        //サブネットマスクパターン
                        if (m_Attribute.IsReadPattern(m_szEditString[1]) || m_Attribute.IsWritePattern(m_szEditString[1]))
                        {
                            // The first item of the subnet-mask combo is the default.
                            m_szEditString[7] = m_Attribute.WndInfo.stPLCNoCombo[0].szItemName;
                        }
                        else if (string.IsNullOrWhiteSpace(m_szEditString[1]))
                        {
                            // Without a pattern in column 1 there is no default for column 7, so
                            // it is cleared.
                            m_szEditString[7] = (string.Empty);
                        }
                        //エラーコードの場合
                        else
                        {
                            m_szEditString[7] = (string.Empty);
                        }

                        //入力系
                        {
                            //未使用1
                            m_szEditString[8] = (string.Empty);

                            //デバイスコード（入力）
                            m_szEditString[9] = (string.Empty);

                            //データ変換時の開始デバイス1
                            m_szEditString[10] = (string.Empty);

                            //自動デバイス割付
                            m_szEditString[11] = (string.Empty);
                        }

                        //出力系
                        {
                            //未使用2
                            m_szEditString[13] = (string.Empty);

                            //デバイスコード（出力）
                            m_szEditString[14] = (string.Empty);

                            //データ変換時の開始デバイス2
                            m_szEditString[15] = (string.Empty);
                        }

                        //入力暗時格納デバイス（ブロック）
                        m_szEditString[16] = (string.Empty);

                        //入力暗時格納先コードデバイス（ブロック）
                        m_szEditString[17] = (string.Empty);

                        //入力暗時格納先先頭デバイス（ブロック）
                        m_szEditString[18] = string.Empty;

                        //自動デバイス割付（ブロック）
                        m_szEditString[19] = string.Empty;

                        //出力暗時格納デバイス（ブロック）
                        m_szEditString[21] = string.Empty;

                        //出力暗時格納先コードデバイス（ブロック）
                        m_szEditString[22] = string.Empty;

                        //自動デバイス割付（ブロック）
                        m_szEditString[23] = string.Empty;

                        //通信回数
                        if (m_Attribute.IsReadPattern(m_szEditString[1]) || m_Attribute.IsWritePattern(m_szEditString[1]))
                        {
                            // These defaults are 1000 for the communication count, 3 for the try
                            // count and 30 for the retry time. An invalid column 1 leaves all
                            // three unchanged, since no else branch follows.
                            m_szEditString[24] = 1000.ToString();
                            m_szEditString[25] = 3.ToString();
                            m_szEditString[26] = 30.ToString();
                        }
                        else if (string.IsNullOrWhiteSpace(m_szEditString[1]))
                        {
                            // Only a blank column 1 clears columns 24 to 26. Text that is not a
                            // valid pattern leaves them as they were.
                            m_szEditString[24] = (string.Empty);
                            m_szEditString[25] = (string.Empty);
                            m_szEditString[26] = (string.Empty);
                        }

                        //挿入
                        m_szEditString[27] = string.Empty;

                        // Column 27 has already been cleared above, so a change of column 1 leaves
                        // nothing in that column.
                        break;
                    }
                case 2:
                    {
                        //通信設定の種類
                        m_szEditString[2] = szInputString;

                        // A value of 0 for the setting type means no timeout and no retry time, so
                        // both columns are cleared. Setting types other than 0 and same-interval
                        // leave them unchanged.
                        if ((0 == m_Attribute.GetCommSettingTypeValue(m_szEditString[2])))
                        {
                            m_szEditString[3] = (string.Empty); //タイムアウト
                            m_szEditString[26] = (string.Empty);
                        }
                        else if ((uint)SimpleCPUCommunicateCommSettingType.FixedIntrvl == m_Attribute.GetCommSettingTypeValue(m_szEditString[2]))
                        {
                            // The same-interval type restores the defaults used by case 1: 100 for
                            // the timeout and 30 for the retry time. These overwrite any values
                            // typed earlier.
                            m_szEditString[3] = 100.ToString(); //タイムアウト
                            m_szEditString[26] = 30.ToString();
                        }

                        break;
                    }
                // The timeout has no dependent columns, so it is stored exactly as given.
                case 3:
                    {
                        //タイムアウト
                        m_szEditString[3] = szInputString;

                        break;
                    }
                // Columns 4 and 6 share this code, and iColType decides which of the two stores
                // the input. The target defaults applied further down come from the dwCommTarUnit
                // parameter, not from the text just stored.
                case 4:
                case 6:
                    {
                        //通信先ユニット
                        if (4 == iColType)
                        {
                            m_szEditString[4] = szInputString;
                        }
                        else
                        {
                            m_szEditString[6] = szInputString;
                        }

                        // When the caller reports that the target unit did not change, only the
                        // edited column is stored and all dependent device columns are kept.
                        if (bCommTarUnitChange)
                        {
                            //サブネットマスクパターン
                            m_szEditString[7] = m_Attribute.WndInfo.stPLCNoCombo[0].szItemName;

                            //入力系
                            {
                                //未使用1
                                m_szEditString[8] = (string.Empty);

                                //デバイスコード（入力）
                                m_szEditString[9] = (string.Empty);

                                //データ変換時の開始デバイス1
                                m_szEditString[10] = (string.Empty);

                                //自動デバイス割付
                                m_szEditString[11] = (string.Empty);
                            }

                            //出力系
                            {
                                //未使用2
                                m_szEditString[13] = (string.Empty);

                                //デバイスコード（出力）
                                m_szEditString[14] = (string.Empty);

                                //データ変換時の開始デバイス2
                                m_szEditString[15] = (string.Empty);
                            }

                            //入力暗時格納デバイス（ブロック）
                            m_szEditString[16] = string.Empty;

                            //入力暗時格納先コードデバイス（ブロック）
                            m_szEditString[17] = string.Empty;

                            //入力暗時格納先先頭デバイス（ブロック）
                            m_szEditString[18] = string.Empty;

                            //自動デバイス割付（ブロック）
                            m_szEditString[19] = string.Empty;

                            //出力暗時格納デバイス（ブロック）
                            m_szEditString[21] = string.Empty;

                            //出力暗時格納先コードデバイス（ブロック）
                            m_szEditString[22] = string.Empty;

                            //自動デバイス割付（ブロック）
                            m_szEditString[23] = string.Empty;

                            // When the unit changed, column 7 and the device columns are reset as
                            // in case 1, but columns 2, 3 and 26 are kept. This loop then looks up
                            // dwCommTarUnit. With its default of 0, it matches only a target whose
                            // dwTargetID is 0.
                            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET info in m_Attribute.WndInfo.stCommTarget)
                            {
                                if (dwCommTarUnit != info.dwTargetID)
                                {
                                    continue;
                                }

                                // Column 24 takes dwDefaultTimeOut only when bMaskTimeOut is set.
                                // Otherwise column 24 keeps its current text.
                                if (info.bMaskTimeOut)
                                {
                                    m_szEditString[24] = info.dwDefaultTimeOut.ToString();
                                }

                                if (info.bMaskRetryTimes)
                                {
                                    // Column 25 takes dwDefaultRetryTimes only when
                                    // bMaskRetryTimes is set.
                                    m_szEditString[25] = info.dwDefaultRetryTimes.ToString();
                                    // This return leaves SetData straight away once the retry
                                    // default is set; nothing follows the switch, so it matters
                                    // only if later code is added after it.
                                    return;
                                }

                                // A matching target with neither mask flag set changes nothing
                                // beyond the clearing above.
                                break;
                            }
                        }

                        break;
                    }
                // The subnet-mask pattern has no dependent columns, so it is stored as given.
                case 7:
                    {
                        //サブネットマスクパターン
                        m_szEditString[7] = szInputString;

                        break;
                    }
                // Column 8 is the point count for the bit group. Both the input last device
                // (column 11) and the output last device (column 15) are recalculated from it, so
                // the source and destination ranges cover the same number of points.
                case 8:
                    {
                        //未使用1
                        m_szEditString[8] = szInputString;

                        // Under assign method 0, clearing the point count also clears both derived
                        // last-device columns.
                        if (string.IsNullOrWhiteSpace(m_szEditString[8]) && m_wAssignMethod == 0)
                        {
                            // Only method 0 clears the last devices when the count is blanked.
                            // Under method 1 the count is derived from columns 10 and 11, so those
                            // columns keep their ends.
                            m_szEditString[11] = (string.Empty);
                            m_szEditString[15] = (string.Empty);
                        }

                        // The point count drives the last device. For example, a start of 100 and
                        // a count of 16 give a last device number from CalcDeviceLastNo, which is
                        // then formatted as an address.
                        if (!string.IsNullOrWhiteSpace(m_szEditString[10]) && !string.IsNullOrWhiteSpace(m_szEditString[8]))
                        {
                            //[自動デバイス割付]を空文字にして、データ変換時の最終デバイスを計算
                            m_szEditString[11] = (string.Empty);
                            // The bit flag is true here because columns 8 to 15 are the bit-device
                            // range.
                            ulong pchNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[9], m_szEditString[10], m_szEditString[8], true, src_bitDevice, m_szEditString[4]);
                            // GetDeviceAddressString turns the numeric last device into address
                            // text for device code column 9 and the source list. The ulong is cast
                            // to uint, which in the default unchecked context keeps only the low
                            // 32 bits.
                            m_szEditString[11] = m_Attribute.GetDeviceAddressString(m_szEditString[9], (uint)pchNoDev, src_bitDevice);
                        }

                        //出力系
                        if (!string.IsNullOrWhiteSpace(m_szEditString[14]) && !string.IsNullOrWhiteSpace(m_szEditString[8]))
                        {
                            //[自動デバイス割付]を空文字にして、データ変換時の最終デバイスを計算
                            m_szEditString[15] = (string.Empty);
                            // The output side uses its own code (column 13), start (column 14),
                            // target (column 6) and destination list, but the same count from
                            // column 8.
                            ulong pchNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[13], m_szEditString[14], m_szEditString[8], true, dst_bitDevice, m_szEditString[6]);
                            m_szEditString[15] = m_Attribute.GetDeviceAddressString(m_szEditString[13], (uint)pchNoDev, dst_bitDevice);
                        }

                        break;
                    }
                // Column 9 is the input bit device code. The start and last addresses in columns
                // 10 and 11 were formatted for the old code, so they are cleared.
                case 9:
                    {
                        //デバイスコード（入力）
                        m_szEditString[9] = szInputString;

                        // Under assign method 1 the point count is derived from the range, so a
                        // new device code makes it stale and it is cleared.
                        if (1 == m_wAssignMethod)
                        {
                            m_szEditString[8] = (string.Empty);
                        }
                        // Columns 10 and 11 are cleared under every assign method. Only the count
                        // and the output end depend on the method.
                        m_szEditString[10] = (string.Empty);
                        m_szEditString[11] = (string.Empty);

                        if (1 == m_wAssignMethod)
                        {
                            // Under method 1 the output last device was derived from the count
                            // that has just been cleared, so it is cleared as well.
                            m_szEditString[15] = (string.Empty);
                        }

                        break;
                    }
                // The start is stored as the text that GetDeviceAddressString returns for the
                // input under device code column 9, not as the raw input. Every later blank test
                // sees that returned text.
                case 10:
                    {
                        //データ変換時の開始デバイス1
                        m_szEditString[10] = m_Attribute.GetDeviceAddressString(m_szEditString[9], szInputString, src_bitDevice);

                        // Under assign method 1 the range is the input and the point count is
                        // derived from the start and end. The output last device is then
                        // recomputed from that count.
                        if (1 == m_wAssignMethod)
                        {
                            //未使用1
                            if (string.IsNullOrWhiteSpace(m_szEditString[10]))
                            {
                                // Under method 1 a blank start leaves no range to count, so the
                                // count and the output end that depends on it are cleared.
                                m_szEditString[8] = (string.Empty);
                                m_szEditString[15] = (string.Empty);
                            }
                            if (!string.IsNullOrWhiteSpace(m_szEditString[10]) && !string.IsNullOrWhiteSpace(m_szEditString[11]))
                            {
                                //[未使用1]を空文字にして、未使用のポイント数を計算
                                m_szEditString[8] = (string.Empty);
                                // Here the point count is computed from the start and last
                                // devices, the reverse of CalcDeviceLastNo.
                                ulong pchDevPoint = m_Attribute.CalcDevicePoint(m_szEditString[9], m_szEditString[10], m_szEditString[11], true, src_bitDevice, m_szEditString[4]);
                                // The count is stored as decimal text through ulong.ToString. This
                                // is the value that case 8 and the output calculation below read
                                // back.
                                m_szEditString[8] = pchDevPoint.ToString();
                            }

                            //出力系
                            //[未使用2]を空文字にして、出力系のデータ変換時の最終デバイスを計算
                            if (string.IsNullOrWhiteSpace(m_szEditString[14]) || string.IsNullOrWhiteSpace(m_szEditString[8]))
                            {
                                // Without an output start or a point count, the output last device
                                // cannot be derived and is left as it is.
                                break;
                            }

                            // The new count is pushed to the output side. Column 15 is
                            // recalculated from the output start in column 14 and the count in
                            // column 8.
                            m_szEditString[15] = (string.Empty);
                            ulong pchtDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[13], m_szEditString[14], m_szEditString[8], true, dst_bitDevice, m_szEditString[6]);
                            m_szEditString[15] = m_Attribute.GetDeviceAddressString(m_szEditString[13], (uint)pchtDsLastNoDev, dst_bitDevice);

                            break;
                        }

                        //データ変換時の開始デバイスが空文字の場合、自動デバイス割付も空文字
                        if (string.IsNullOrWhiteSpace(m_szEditString[10]))
                        {
                            // Under method 0 a blank start removes the derived last device in
                            // column 11 and stops. The count in column 8 is kept.
                            m_szEditString[11] = string.Empty;
                            break;
                        }

                        {
                            //データ変換時の開始デバイス1が空文字ではなく、データ変換時の最終デバイス1のみ空文字の場合
                            //データ変換時の最終デバイス1を計算。
                            if (string.IsNullOrWhiteSpace(m_szEditString[10]) || string.IsNullOrWhiteSpace(m_szEditString[8]))
                            {
                                // The blank-start part of this test cannot be true here, because
                                // the branch above has already handled that case. The break fires
                                // only when the count in column 8 is blank.
                                break;
                            }

                            //[データ変換時の最終デバイス1]を空文字にして、データ変換時の最終デバイスを計算
                            m_szEditString[11] = (string.Empty);
                            // Under method 0 the last device is start plus count. Column 11 is
                            // cleared first and then replaced with the formatted result.
                            ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[9], m_szEditString[10], m_szEditString[8], true, src_bitDevice, m_szEditString[4]);
                            m_szEditString[11] = m_Attribute.GetDeviceAddressString(m_szEditString[9], (uint)pchDsLastNoDev, src_bitDevice);

                            break;
                        }
                    }
                // The last device is normalized in the same way as the start in case 10, using
                // device code column 9 and the source bit list.
                case 11:
                    {
                        //データ変換時の最終デバイス1
                        m_szEditString[11] = m_Attribute.GetDeviceAddressString(m_szEditString[9], szInputString, src_bitDevice);

                        //未使用1
                        if (string.IsNullOrWhiteSpace(m_szEditString[11])
                            && 1 == m_wAssignMethod)
                        {
                            // Under method 1 a blank end also clears the count and the output end.
                            // Under method 0 they are kept.
                            m_szEditString[8] = (string.Empty);
                            m_szEditString[15] = (string.Empty);
                        }

                        // The count is recalculated from the range under any assign method,
                        // whenever both the start and the last device are present. Under method 0
                        // this overwrites a count that was typed in.
                        if (!string.IsNullOrWhiteSpace(m_szEditString[10]) && !string.IsNullOrWhiteSpace(m_szEditString[11]))
                        {
                            //[未使用1]を空文字にして、未使用のポイント数を計算
                            m_szEditString[8] = (string.Empty);
                            ulong pchDevPoint = m_Attribute.CalcDevicePoint(m_szEditString[9], m_szEditString[10], m_szEditString[11], true, src_bitDevice, m_szEditString[4]);
                            m_szEditString[8] = pchDevPoint.ToString();
                        }

                        //出力系
                        //[未使用2]を空文字にして、出力系のデータ変換時の最終デバイスを計算
                        if (string.IsNullOrWhiteSpace(m_szEditString[14]) || string.IsNullOrWhiteSpace(m_szEditString[8]))
                        {
                            // The output end cannot be derived without an output start in column
                            // 14 and a count in column 8, so it is left as it is.
                            break;
                        }

                        m_szEditString[15] = (string.Empty);
                        ulong pchEndNo = m_Attribute.CalcDeviceLastNo(m_szEditString[13], m_szEditString[14], m_szEditString[8], true, dst_bitDevice, m_szEditString[6]);
                        m_szEditString[15] = m_Attribute.GetDeviceAddressString(m_szEditString[13], (uint)pchEndNo, dst_bitDevice);

                        break;
                    }
                // Column 13 is the output bit device code. The output start and last device were
                // formatted for the old code.
                case 13:
                    {
                        //未使用2
                        m_szEditString[13] = szInputString;
                        // A new output device code invalidates the output start and last device.
                        m_szEditString[14] = (string.Empty);
                        m_szEditString[15] = (string.Empty);

                        break;
                    }
                // The output start is normalized with output code column 13 and the destination
                // bit list, which was chosen before the switch.
                case 14:
                    {
                        //データ変換時の開始デバイス2
                        m_szEditString[14] = m_Attribute.GetDeviceAddressString(m_szEditString[13], szInputString, dst_bitDevice);

                        //未使用1が修正される
                        if (string.IsNullOrWhiteSpace(m_szEditString[14]))
                        {
                            // A blank output start clears the output end, because the end is
                            // derived from the start.
                            m_szEditString[15] = (string.Empty);
                        }

                        if (string.IsNullOrWhiteSpace(m_szEditString[14]) || string.IsNullOrWhiteSpace(m_szEditString[8]))
                        {
                            // A count is needed as well as a start. Without one, column 15 stays
                            // as set above.
                            break;
                        }

                        //[データ変換時の最終デバイス2]を空文字にして、データ変換時の最終デバイス2を計算
                        m_szEditString[15] = (string.Empty);
                        // The output end is always start plus the shared count. The output side
                        // has no typed-in end in this group.
                        ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[13], m_szEditString[14], m_szEditString[8], true, dst_bitDevice, m_szEditString[6]);
                        m_szEditString[15] = m_Attribute.GetDeviceAddressString(m_szEditString[13], (uint)pchDsLastNoDev, dst_bitDevice);

                        break;
                    }
                // Column 16 is the point count for the word group. GetInputType is given column 18
                // and the whole row, and the result selects how the input start and end columns
                // are treated.
                case 16:
                    {
                        //入力暗時格納デバイス（ブロック）
                        m_szEditString[16] = szInputString;

                        // An input type of 11 means the range is given in block-address form.
                        // Those columns then use BlockAddressControl.EmptyBlockAddress, not an
                        // empty string, as their empty value, and must be tested with
                        // BlockAddress.EmptyParse.
                        int t_iInputType = m_Attribute.GetInputType(18, m_szEditString);

                        // Input type 11 for column 18 makes the input end column use
                        // BlockAddressControl.EmptyBlockAddress as its reset value and
                        // GetBlockAddressDeviceAddressString as its formatter.
                        if (11 == t_iInputType)
                        {
                            if(string.IsNullOrWhiteSpace(m_szEditString[16]) && m_wAssignMethod == 0)
                            {
                                // Under method 0 a blank count resets the input end to the empty
                                // block value and the output end to a plain empty string.
                                m_szEditString[19] = BlockAddressControl.EmptyBlockAddress;
                                m_szEditString[23] = (string.Empty);
                            }
                            
                            //デバイスブロック
                            if (!BlockAddress.EmptyParse(m_szEditString[18]) && !string.IsNullOrWhiteSpace(m_szEditString[16]))
                            {
                                // Because EmptyParse(column 18) was false, the input start holds a
                                // real address. The end is then rebuilt from the start and the
                                // count, with false as the bit flag, and formatted without a uint
                                // cast.
                                m_szEditString[19] = BlockAddressControl.EmptyBlockAddress;
                                // The bit flag is false because columns 16 to 23 are word devices.
                                ulong pchNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[17], m_szEditString[18], m_szEditString[16], false, src_wordDevice, m_szEditString[4]);
                                m_szEditString[19] = m_Attribute.GetBlockAddressDeviceAddressString(m_szEditString[17], pchNoDev, src_wordDevice);
                            }

                            //出力系
                            //暗時格納デバイスが変更された場合、出力デバイスの暗時格納デバイスも計算する
                            if (string.IsNullOrWhiteSpace(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                            {
                                // The output end is recalculated only when both the output start
                                // in column 22 and the count in column 16 are present.
                                break;
                            }

                            m_szEditString[23] = (string.Empty);
                            ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                            // In this branch the output end is formatted as a plain address
                            // through the uint overload, whatever form the output side uses.
                            m_szEditString[23] = m_Attribute.GetDeviceAddressString(m_szEditString[21], (uint)pchDsLastNoDev, dst_wordDevice);
                        }
                        else
                        {
                            // When the input side is not block form, the output side (column 22)
                            // is checked separately, because each side can have its own form.
                            int t_iInputType_ = m_Attribute.GetInputType(22, m_szEditString);
                            // When the input side is not type 11, the type of column 22 decides
                            // whether the output end uses the block forms.
                            if (11 == t_iInputType_)
                            {
                                if (string.IsNullOrWhiteSpace(m_szEditString[16]) && m_wAssignMethod == 0)
                                {
                                    m_szEditString[19] = (string.Empty);
                                    // Under method 0 a blank count clears the plain input end and
                                    // resets the output end to the empty block value.
                                    m_szEditString[23] = BlockAddressControl.EmptyBlockAddress;
                                }
                                
                                // Here the input start is tested with IsNullOrWhiteSpace, because
                                // the input side is not type 11 in this branch.
                                if (!string.IsNullOrWhiteSpace(m_szEditString[18]) && !string.IsNullOrWhiteSpace(m_szEditString[16]))
                                {
                                    m_szEditString[19] = (string.Empty);
                                    //デバイスブロック終了デバイスから終了デバイス番号を計算
                                    ulong pchNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[17], m_szEditString[18], m_szEditString[16], false, src_wordDevice, m_szEditString[4]);
                                    m_szEditString[19] = m_Attribute.GetDeviceAddressString(m_szEditString[17], (uint)pchNoDev, src_wordDevice);
                                }

                                //出力系
                                //暗時格納デバイスが変更された場合、出力デバイスの暗時格納デバイスも計算する
                                if (BlockAddress.EmptyParse(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                {
                                    // The output start is tested with EmptyParse here, because
                                    // column 22 is type 11 in this branch.
                                    break;
                                }

                                m_szEditString[23] = BlockAddressControl.EmptyBlockAddress;
                                ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                                // The output end keeps the full ulong from CalcDeviceLastNo,
                                // because the block formatter takes it without a cast.
                                m_szEditString[23] = m_Attribute.GetBlockAddressDeviceAddressString(m_szEditString[21], pchDsLastNoDev, dst_wordDevice);

                            }
                            else
                            {
                                //デバイス範囲選択済みの場合、以下の条件の場合はデバイス範囲終了デバイスが計算される。
                                if (string.IsNullOrWhiteSpace(m_szEditString[16]) && m_wAssignMethod == 0)
                                {
                                    // With neither side type 11, method 0 and a blank count, both
                                    // ends are cleared and the case ends.
                                    m_szEditString[19] = (string.Empty);
                                    m_szEditString[23] = (string.Empty);
                                    break;
                                }

                                // A non-blank start and count rebuild the input end with the plain
                                // formatter and the uint cast.
                                if (!string.IsNullOrWhiteSpace(m_szEditString[18]) && !string.IsNullOrWhiteSpace(m_szEditString[16]))
                                {
                                    m_szEditString[19] = (string.Empty);
                                    //デバイスブロック終了デバイスから終了デバイス番号を計算
                                    ulong pchNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[17], m_szEditString[18], m_szEditString[16], false, src_wordDevice, m_szEditString[4]);
                                    m_szEditString[19] = m_Attribute.GetDeviceAddressString(m_szEditString[17], (uint)pchNoDev, src_wordDevice);
                                }

                                //出力系
                                //暗時格納デバイスが変更された場合、出力デバイスの暗時格納デバイスも計算する
                                if (string.IsNullOrWhiteSpace(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                {
                                    // Without an output start or a count, column 23 is left as it
                                    // is.
                                    break;
                                }

                                m_szEditString[23] = (string.Empty);
                                ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                                // The output end uses output code column 21, the destination word
                                // list and target column 6.
                                m_szEditString[23] = m_Attribute.GetDeviceAddressString(m_szEditString[21], (uint)pchDsLastNoDev, dst_wordDevice);
                            }
                        }

                        break;
                    }
                // Column 17 is the input word device code. Under method 1 the count is derived
                // from the range, so a new code makes it stale and it is cleared.
                case 17:
                    {
                        //入力暗時格納先コードデバイス（ブロック）
                        m_szEditString[17] = szInputString;

                        if (1 == m_wAssignMethod)
                        {
                            m_szEditString[16] = (string.Empty);
                        }

                        // The type is read after column 17 is stored, so GetInputType sees the row
                        // with the new code in place.
                        int t_iInputType = m_Attribute.GetInputType(18, m_szEditString);

                        if (11 == t_iInputType)
                        {
                            //デバイスブロック先頭デバイスと終了デバイスが未入力の状態にする
                            m_szEditString[18] = BlockAddressControl.EmptyBlockAddress;
                            // For type 11 both input range columns go back to the empty block
                            // value rather than an empty string.
                            m_szEditString[19] = BlockAddressControl.EmptyBlockAddress;

                            if (1 == m_wAssignMethod)
                            {
                                // Under method 1 the output end was derived from the count that
                                // was just cleared, so it is cleared too.
                                m_szEditString[23] = (string.Empty);
                            }
                        }
                        else
                        {
                            //デバイスブロック先頭デバイスと終了デバイスが未入力の状態にする
                            m_szEditString[18] = (string.Empty);
                            // For types other than 11 the input range is cleared with plain empty
                            // strings.
                            m_szEditString[19] = (string.Empty);

                            if (1 == m_wAssignMethod)
                            {
                                // The output end's reset value follows the type of column 22, so
                                // the output side keeps its own form.
                                int t_iInputType_ = m_Attribute.GetInputType(22, m_szEditString);
                                if (11 == t_iInputType_)
                                {
                                    m_szEditString[23] = BlockAddressControl.EmptyBlockAddress;
                                }
                                else
                                {
                                    m_szEditString[23] = (string.Empty); 
                                }
                            }
                        }
                        break;
                    }
                // The type is read before column 18 is overwritten, so it reflects the row as it
                // stood before this edit.
                case 18:
                    {
                        //入力暗時格納先先頭デバイス（ブロック）
                        int t_iInputType = m_Attribute.GetInputType(iColType, m_szEditString);

                        //先頭デバイスと終了デバイスが間隔指定されていたら
                        if (11 == t_iInputType)
                        {
                            // The input is formatted for block form under input code column 17 and
                            // the source word list.
                            m_szEditString[18] = m_Attribute.GetBlockAddressDeviceAddressString(m_szEditString[17], szInputString, src_wordDevice);

                            if (1 == m_wAssignMethod)
                            {
                                // In block form, an empty start under assign method 1 also clears
                                // the point count and the output end, because both derive from the
                                // range.
                                if (BlockAddress.EmptyParse(m_szEditString[18]))
                                {
                                    m_szEditString[16] = (string.Empty);
                                    m_szEditString[23] = (string.Empty);
                                }

                                // The point count is computed only when both ends of the range are
                                // present.
                                if (!BlockAddress.EmptyParse(m_szEditString[18]) && !BlockAddress.EmptyParse(m_szEditString[19]))
                                {
                                    // The count is rebuilt from both ends. For example, if
                                    // CalcDevicePoint returns 16, column 16 becomes "16".
                                    m_szEditString[16] = (string.Empty);
                                    ulong pchDevPoint = m_Attribute.CalcDevicePoint(m_szEditString[17], m_szEditString[18], m_szEditString[19], false, src_wordDevice, m_szEditString[4]);
                                    m_szEditString[16] = pchDevPoint.ToString();
                                }

                                //[データ変換後の先頭デバイス2]を空文字にして、[データ変換後の先頭デバイス2]を計算
                                //出力が開始デバイスから求めるか、データ換算から求めるか
                                if (string.IsNullOrWhiteSpace(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                {
                                    // The output side needs both its start and a count before its
                                    // end can be recalculated.
                                    break;
                                }

                                m_szEditString[23] = (string.Empty);
                                ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                                // In this method 1 block branch the output end is formatted as a
                                // plain address through the uint overload.
                                m_szEditString[23] = m_Attribute.GetDeviceAddressString(m_szEditString[21], (uint)pchDsLastNoDev, dst_wordDevice);
                            }
                            else
                            {
                                // Under method 0 an empty block start resets the end to the empty
                                // block value and stops. The count is kept.
                                if (BlockAddress.EmptyParse(m_szEditString[18]))
                                {
                                    m_szEditString[19] = BlockAddressControl.EmptyBlockAddress;
                                    break;
                                }

                                // The first test repeats the check above; this break fires only
                                // when the point count is empty.
                                if (BlockAddress.EmptyParse(m_szEditString[18]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                {
                                    break;
                                }

                                // Under method 0 the end is start plus count, formatted in block
                                // form from the full ulong.
                                m_szEditString[19] = BlockAddressControl.EmptyBlockAddress;
                                //デバイスブロック終了デバイスから終了デバイス番号を計算
                                ulong pchNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[17], m_szEditString[18], m_szEditString[16], false, src_wordDevice, m_szEditString[4]);
                                m_szEditString[19] = m_Attribute.GetBlockAddressDeviceAddressString(m_szEditString[17], pchNoDev, src_wordDevice);
                            }
                        }
                        else
                        {
                            // For types other than 11, the start is formatted as a plain address
                            // under column 17 and the source word list.
                            m_szEditString[18] = m_Attribute.GetDeviceAddressString(m_szEditString[17], szInputString, src_wordDevice);

                            if (1 == m_wAssignMethod)
                            {
                                if (string.IsNullOrWhiteSpace(m_szEditString[18]))
                                {
                                    m_szEditString[16] = (string.Empty);
                                    // The output end is read as column 23's form when picking its
                                    // empty value; elsewhere the output form is read from column
                                    // 22.
                                    int t_iInputType_ = m_Attribute.GetInputType(23, m_szEditString);
                                    if (11 == t_iInputType_)
                                    {
                                        m_szEditString[23] = BlockAddressControl.EmptyBlockAddress;
                                    }
                                    else
                                    {
                                        m_szEditString[23] = (string.Empty);
                                    }
                                    
                                }

                                // Both ends being present lets the count be recalculated. Under
                                // method 1 this replaces the count that was cleared above.
                                if (!string.IsNullOrWhiteSpace(m_szEditString[18]) && !string.IsNullOrWhiteSpace(m_szEditString[19]))
                                {
                                    m_szEditString[16] = (string.Empty);
                                    ulong pchDevPoint = m_Attribute.CalcDevicePoint(m_szEditString[17], m_szEditString[18], m_szEditString[19], false, src_wordDevice, m_szEditString[4]);
                                    m_szEditString[16] = pchDevPoint.ToString();
                                }

                                // The output branch is chosen from the type of column 23, and the
                                // output start is then tested in that column's form.
                                int t_iInputTypeOutput = m_Attribute.GetInputType(23, m_szEditString);
                                if (11 == t_iInputTypeOutput)
                                {
                                    //[データ変換後の先頭デバイス2]を空文字にして、[データ変換後の先頭デバイス2]を計算
                                    //出力が開始デバイスから求めるか、データ換算から求めるか
                                    if (BlockAddress.EmptyParse(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                    {
                                        break;
                                    }
                                    // In this branch the output end is rebuilt in block form from
                                    // the output start and the recalculated count.
                                    m_szEditString[23] = BlockAddressControl.EmptyBlockAddress;
                                    ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                                    m_szEditString[23] = m_Attribute.GetBlockAddressDeviceAddressString(m_szEditString[21], pchDsLastNoDev, dst_wordDevice);

                                }
                                else
                                {
                                    //[データ変換後の先頭デバイス2]を空文字にして、[データ変換後の先頭デバイス2]を計算
                                    //出力が開始デバイスから求めるか、データ換算から求めるか
                                    if (string.IsNullOrWhiteSpace(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                    {
                                        break;
                                    }

                                    // In this branch the output end is a plain address through the
                                    // uint overload.
                                    m_szEditString[23] = (string.Empty);
                                    ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                                    m_szEditString[23] = m_Attribute.GetDeviceAddressString(m_szEditString[21], (uint)pchDsLastNoDev, dst_wordDevice);
                                }

                            }
                            else
                            {
                                // Under method 0 a blank start clears the derived end and stops.
                                if (string.IsNullOrWhiteSpace(m_szEditString[18]))
                                {
                                    m_szEditString[19] = (string.Empty);
                                    break;
                                }

                                // The blank-start part of this test repeats the check above, so
                                // only a blank count reaches this break.
                                if (string.IsNullOrWhiteSpace(m_szEditString[18]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                {
                                    break;
                                }

                                m_szEditString[19] = (string.Empty);
                                //デバイスブロック終了デバイスから終了デバイス番号を計算
                                ulong pchNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[17], m_szEditString[18], m_szEditString[16], false, src_wordDevice, m_szEditString[4]);
                                // Under method 0 the end is start plus count, formatted as a plain
                                // address.
                                m_szEditString[19] = m_Attribute.GetDeviceAddressString(m_szEditString[17], (uint)pchNoDev, src_wordDevice);
                            }
                        }
                        break;
                    }
                // Column 19 is the input end for the word group. Under method 1 it drives the
                // count, and through the count it also drives the output end.
                case 19:
                    {
                        //入力暗時格納先終了デバイス（ブロック）
                        {
                            // As in case 18, the type is read before the new end is stored.
                            int t_iInputType = m_Attribute.GetInputType(iColType, m_szEditString);

                            if (11 == t_iInputType)
                            {
                                m_szEditString[19] = m_Attribute.GetBlockAddressDeviceAddressString(m_szEditString[17], szInputString, src_wordDevice);

                                //デバイスが未入力だったら暗時格納デバイスは空文字。
                                if (BlockAddress.EmptyParse(m_szEditString[19]) && 1 == m_wAssignMethod)
                                {
                                    // In block form, an empty end under method 1 clears the count
                                    // and sets the output end to a plain empty string.
                                    m_szEditString[16] = (string.Empty);
                                    m_szEditString[23] = (string.Empty);
                                }

                                // The count is recalculated from both ends under any assign
                                // method, so under method 0 a typed-in count is replaced here too.
                                if (!BlockAddress.EmptyParse(m_szEditString[18]) && !BlockAddress.EmptyParse(m_szEditString[19]))
                                {
                                    m_szEditString[16] = (string.Empty);
                                    ulong pchDevPoint = m_Attribute.CalcDevicePoint(m_szEditString[17], m_szEditString[18], m_szEditString[19], false, src_wordDevice, m_szEditString[4]);
                                    m_szEditString[16] = pchDevPoint.ToString();
                                }

                                //出力系
                                //暗時格納デバイスが変更された場合、出力デバイスの暗時格納デバイスも計算する
                                if (string.IsNullOrWhiteSpace(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                {
                                    break;
                                }

                                m_szEditString[23] = (string.Empty);
                                ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                                // The block branch also formats the output end as a plain address,
                                // not in block form.
                                m_szEditString[23] = m_Attribute.GetDeviceAddressString(m_szEditString[21], (uint)pchDsLastNoDev, dst_wordDevice);

                            }
                            else
                            {
                                // For types other than 11, the end is formatted as a plain address
                                // under input code column 17.
                                m_szEditString[19] = m_Attribute.GetDeviceAddressString(m_szEditString[17], szInputString, src_wordDevice);

                                //デバイスが未入力だったら暗時格納デバイス は空文字。
                                if (string.IsNullOrWhiteSpace(m_szEditString[19]) && 1 == m_wAssignMethod)
                                {
                                    m_szEditString[16] = (string.Empty);
                                    // The empty value for the output end follows the type of
                                    // column 23.
                                    int t_iInputType_ = m_Attribute.GetInputType(23, m_szEditString);
                                    if (11 == t_iInputType_)
                                    {
                                        m_szEditString[23] = BlockAddressControl.EmptyBlockAddress;
                                    }
                                    else
                                    {
                                        m_szEditString[23] = (string.Empty);
                                    }
                                }

                                // As in the block branch, both ends present means the count is
                                // recalculated.
                                if (!string.IsNullOrWhiteSpace(m_szEditString[18]) && !string.IsNullOrWhiteSpace(m_szEditString[19]))
                                {
                                    m_szEditString[16] = (string.Empty);
                                    ulong pchDevPoint = m_Attribute.CalcDevicePoint(m_szEditString[17], m_szEditString[18], m_szEditString[19], false, src_wordDevice, m_szEditString[4]);
                                    m_szEditString[16] = pchDevPoint.ToString();
                                }

                                //暗時格納デバイスが変更された場合、出力デバイスの暗時格納デバイスも計算する
                                int t_iInputTypeOutput = m_Attribute.GetInputType(22, m_szEditString);
                                // This branch decides, from column 22's type, which empty test and
                                // which formatter the output end uses.
                                if (11 == t_iInputTypeOutput)
                                {
                                    //デバイスブロックは間隔指定なので割り算して数を出す
                                    if (BlockAddress.EmptyParse(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                    {
                                        break;
                                    }

                                    //出力系
                                    //データ換算後のデバイスの開始デバイス2から終了デバイスを求める。
                                    //データ換算後の開始デバイスと暗時格納デバイスを相互に依存するために、
                                    //暗時格納デバイスが先に修正された場合は、出力系の終了デバイスも修正するためにここで修正
                                    m_szEditString[23] = BlockAddressControl.EmptyBlockAddress;
                                    // The block branch keeps the full ulong from CalcDeviceLastNo
                                    // and uses the block formatter.
                                    ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                                    m_szEditString[23] = m_Attribute.GetBlockAddressDeviceAddressString(m_szEditString[21], pchDsLastNoDev, dst_wordDevice);
                                }
                                else
                                {
                                    //暗時格納デバイスが変更された場合、出力デバイスの暗時格納デバイスも計算する
                                    if (string.IsNullOrWhiteSpace(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                    {
                                        break;
                                    }

                                    //出力系
                                    //データ換算後のデバイスの開始デバイス2から終了デバイスを求める。
                                    //データ換算後の開始デバイスと暗時格納デバイスを相互に依存するために、
                                    //暗時格納デバイスが先に修正された場合は、出力系の終了デバイスも修正するためにここで修正
                                    m_szEditString[23] = (string.Empty);
                                    // The plain branch formats the output end through the uint
                                    // overload.
                                    ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                                    m_szEditString[23] = m_Attribute.GetDeviceAddressString(m_szEditString[21], (uint)pchDsLastNoDev, dst_wordDevice);
                                }
                            }
                        }

                        break;
                    }
                // Column 21 is the output word device code. A new code makes the output start and
                // end stale.
                case 21:
                    {
                        //出力暗時格納デバイス（ブロック）
                        m_szEditString[21] = szInputString;

                        {
                            // The type is read after column 21 is stored, so the reset values
                            // follow the row with the new code.
                            int t_iInputType = m_Attribute.GetInputType(22, m_szEditString);

                            if (11 == t_iInputType)
                            {
                                // A new output device code resets the start and end to the empty
                                // value of the current form.
                                m_szEditString[22] = BlockAddressControl.EmptyBlockAddress;
                                m_szEditString[23] = BlockAddressControl.EmptyBlockAddress;
                            }
                            else
                            {
                                m_szEditString[22] = (string.Empty);
                                // For types other than 11, both output range columns become plain
                                // empty strings.
                                m_szEditString[23] = (string.Empty);
                            }
                        }

                        break;
                    }
                // Column 22 is the output start for the word group. Its end is always derived from
                // the start and the count in column 16 and is never typed in.
                case 22:
                    {
                        //出力暗時格納先先頭デバイス（ブロック）
                        {
                            // The type is read before column 22 is overwritten.
                            int t_iInputType = m_Attribute.GetInputType(iColType, m_szEditString);

                            //先頭デバイスと終了デバイスが間隔指定されていたら
                            if (11 == t_iInputType)
                            {
                                m_szEditString[22] = m_Attribute.GetBlockAddressDeviceAddressString(m_szEditString[21], szInputString, dst_wordDevice);

                                // An empty block start resets the end to the empty block value.
                                // The test below then stops the case.
                                if (BlockAddress.EmptyParse(m_szEditString[22]))
                                {
                                    m_szEditString[23] = BlockAddressControl.EmptyBlockAddress;
                                }

                                if (BlockAddress.EmptyParse(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                {
                                    break;
                                }
                                // The end is the start plus the point count minus 1. For example,
                                // a start of 200 with 16 points ends at 215.
                                m_szEditString[23] = BlockAddressControl.EmptyBlockAddress;
                                //暗時格納デバイスは計算開始デバイスから要素数を求めている
                                //データ換算後のデバイスがデバイス間隔指定されてたら、終了デバイスは開始デバイスと要素数から計算し、
                                //EginNo+要素数-1（コンパイルの値指定と同じ）

                                ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                                // For example, with the output start at 200 and 16 points,
                                // CalcDeviceLastNo gives 215, which is then formatted in block
                                // form.
                                m_szEditString[23] = m_Attribute.GetBlockAddressDeviceAddressString(m_szEditString[21], pchDsLastNoDev, dst_wordDevice);

                            }
                            else
                            {
                                // For types other than 11, the start is formatted as a plain
                                // address under output code column 21 and the destination word
                                // list.
                                m_szEditString[22] = m_Attribute.GetDeviceAddressString(m_szEditString[21], szInputString, dst_wordDevice);

                                if (string.IsNullOrWhiteSpace(m_szEditString[22]))
                                {
                                    m_szEditString[23] = (string.Empty);
                                }

                                // The end can be derived only when both the start and the count
                                // are present. Otherwise column 23 stays as set above.
                                if (string.IsNullOrWhiteSpace(m_szEditString[22]) || string.IsNullOrWhiteSpace(m_szEditString[16]))
                                {
                                    break;
                                }

                                //暗時格納デバイスは計算開始デバイスから要素数を求めている
                                //データ換算後のデバイスがデバイス間隔指定されてたら、終了デバイスは開始デバイスと要素数から計算し、
                                //EginNo+要素数-1（コンパイルの値指定と同じ）
                                m_szEditString[23] = (string.Empty);
                                // The plain output end is start plus count, formatted through the
                                // uint overload.
                                ulong pchDsLastNoDev = m_Attribute.CalcDeviceLastNo(m_szEditString[21], m_szEditString[22], m_szEditString[16], false, dst_wordDevice, m_szEditString[6]);
                                m_szEditString[23] = m_Attribute.GetDeviceAddressString(m_szEditString[21], (uint)pchDsLastNoDev, dst_wordDevice);
                            }
                        }

                        break;
                    }
                // Columns 24 to 27 have no dependent columns, so each is stored exactly as given.
                case 24:
                    {
                        //通信回数
                        m_szEditString[24] = szInputString;

                        break;
                    }
                case 25:
                    {
                        //Try Count
                        m_szEditString[25] = szInputString;

                        break;
                    }
                case 26:
                    {
                        //リトライ時間
                        m_szEditString[26] = szInputString;

                        break;
                    }
                case 27:
                    {
                        //挿入
                        m_szEditString[27] = szInputString;

                        break;
                    }
                default:
                    {
                        // Other columns, such as 5, 12 and 20, are never handled and leave the row
                        // unchanged.
                        break;
                    }
            }
        }

        /// <summary>
        /// 整合性チェック
        /// 全ての行に対して一度呼び出す
        /// </summary>
        /// <param name="szInputVal">入力値</param>
        /// <param name="iColType">列</param>
        /// <returns>整合性チェックの結果</returns>
        /// <remarks>ユニット設定のエラーチェック定義構造体を使っている。</remarks>
        public uint CheckValidity(string szInputVal, int iColType, ref string szReviseUnit, ref string szReviseValue, int iInputType)
        {
            // The value under check is stored before anything else, so NoneSetting and all later
            // checks see it.
            m_szEditString[iColType] = szInputVal;

            // A row where everything is blank is always valid, so it returns 0 without checking
            // columns.
            if (this.NoneSetting)
            {
                return 0;
            }

            // The device lists are picked as in SetData, but after the value under check has been
            // stored. If iColType is 1, 4 or 6, the new value therefore drives the choice.
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> src_bitDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> src_wordDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> dst_bitDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> dst_wordDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();

            if (m_Attribute.IsReadPattern(m_szEditString[1]))
            {
                //通信先が読み出しパターンの場合
                uint dwTargetUnit = m_Attribute.GetTargetUnitKindValue(m_szEditString[4]);

                foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET infotergetunit in m_Attribute.WndInfo.stCommTarget)
                {
                    if (dwTargetUnit == infotergetunit.dwTargetID)
                    {
                        src_bitDevice = infotergetunit.transBitDevice;
                        src_wordDevice = infotergetunit.transWordDevice;
                        break;
                    }
                }

                dst_bitDevice = m_Attribute.WndInfo.hostTransBitDevice;
                dst_wordDevice = m_Attribute.WndInfo.hostTransWordDevice;
            }
            //通信先が書き込みパターンの場合
            else if (m_Attribute.IsWritePattern(m_szEditString[1]))
            {
                src_bitDevice = m_Attribute.WndInfo.hostTransBitDevice;
                src_wordDevice = m_Attribute.WndInfo.hostTransWordDevice;

                uint dwTargetUnit = m_Attribute.GetTargetUnitKindValue(m_szEditString[6]);
                foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET infotergetunit in m_Attribute.WndInfo.stCommTarget)
                {
                    if (dwTargetUnit == infotergetunit.dwTargetID)
                    {
                        dst_bitDevice = infotergetunit.transBitDevice;
                        dst_wordDevice = infotergetunit.transWordDevice;
                        break;
                    }
                }
            }

            // Columns other than those listed return 0. Any nonzero return is an error number, and
            // the first failing check wins.
            switch (iColType)
            {
                // Case 8 returns directly on every path, so it never reaches the final return 0.
                case 8://未使用1
                    {
                        if (string.IsNullOrWhiteSpace(m_szEditString[iColType]))
                        {
                            // A blank count passes. ExsistSetting, not this check, decides whether
                            // a started group is complete.
                            return 0;
                        }
                        else
                        {
                            // The point count is checked in units of 16 for bit devices, against 1
                            // for word devices in column 16. If the check fails, the revised value
                            // is used for the range check in its place.
                            bool check_point_ok = m_Attribute.CheckInputUnit_DevicePoint(m_szEditString[iColType], 16, ref szReviseUnit, ref szReviseValue);
                            // CheckInputUnit_DevicePoint may fill szReviseUnit and szReviseValue
                            // through ref. The caller receives those values whatever the result.
                            string use_point_value = String.Empty;

                            if (check_point_ok)
                            {
                                use_point_value = m_szEditString[iColType];
                            }
                            else
                            {
                                // When the unit check fails, the range check runs on
                                // szReviseValue. check_point_ok is passed along as well, so
                                // CheckDevicePointRange knows the value was revised.
                                use_point_value = szReviseValue;
                            }

                            if (m_Attribute.IsReadPattern(m_szEditString[1]))
                            {
                                // Any row whose column 1 is not a read pattern takes the write
                                // branch below, including a row with an invalid pattern.
                                return m_Attribute.CheckDevicePointRange(check_point_ok, m_szEditString[4], use_point_value, m_szEditString[9], m_szEditString[10], true, src_bitDevice);
                            }
                            else
                            {
                                return m_Attribute.CheckDevicePointRange(check_point_ok, m_szEditString[6], use_point_value, m_szEditString[13], m_szEditString[14], true, dst_bitDevice);
                            }
                        }
                    }
                // Column 14 is checked against the output code in column 13, the output end in
                // column 15, the count in column 8, target column 6 and the destination bit list.
                // Case 10 passes true where this case passes false.
                case 14://データ変換時の開始デバイス2
                    {
                        if (!string.IsNullOrWhiteSpace(m_szEditString[iColType]))
                        {
                            uint iRet = m_Attribute.CheckInputUnit_DeviceTopNo(m_szEditString[13], m_szEditString[iColType], m_szEditString[15]
                                        , m_szEditString[8], m_szEditString[6], true, false, m_wAssignMethod, ref szReviseUnit, ref szReviseValue, dst_bitDevice, iInputType);

                            if (iRet != 0)
                            {
                                // A nonzero value from CheckInputUnit_DeviceTopNo is returned as
                                // the error. Later checks in this case are skipped.
                                return iRet;
                            }
                        }

                        break;
                    }
                // Column 10 is checked first as a single value. Under method 1 it is then checked
                // against the typed-in end.
                case 10://データ変換時の開始デバイス1
                    {
                        if (!string.IsNullOrWhiteSpace(m_szEditString[iColType]))
                        {
                            uint iRet = m_Attribute.CheckInputUnit_DeviceTopNo(m_szEditString[9], m_szEditString[iColType], m_szEditString[11]
                                        , m_szEditString[8], m_szEditString[4], true, true, m_wAssignMethod, ref szReviseUnit, ref szReviseValue, src_bitDevice, iInputType);
                            if (iRet != 0)
                            {
                                return iRet;
                            }

                            // Under assign method 1 both ends are typed in, so their order and the
                            // size of the destination range must be checked as well. Under method
                            // 0 the end is derived and these checks are skipped.
                            if (1 == m_wAssignMethod)
                            {
                                // Without an end there is no range to compare, so the start passes
                                // on its own.
                                if (string.IsNullOrWhiteSpace(m_szEditString[11]))
                                {
                                    break;
                                }

                                // Both ends are turned into numbers under the same code and list,
                                // so the comparison is numeric, not textual.
                                uint dwStart = m_Attribute.GetDeviceAddressValue(m_szEditString[9], m_szEditString[10], src_bitDevice);

                                uint dwEnd = m_Attribute.GetDeviceAddressValue(m_szEditString[9], m_szEditString[11], src_bitDevice);

                                // A start past the end reports CONV_DEVICE_START_IS_END. Equal
                                // values are allowed, giving a one-point range.
                                if (dwStart > dwEnd)
                                {
                                    return (uint)ErrNo.CONV_DEVICE_START_IS_END;
                                }

                                // The source range's size must fit on the destination side from
                                // its start, or CONV_TRANS_SRC_DEV_END_OVER is returned.
                                if (!m_Attribute.CheckTransDstDevLastRangeWithTransSrcDev(m_szEditString[4]
                                    , m_szEditString[9], m_szEditString[10], m_szEditString[11], src_bitDevice, true
                                    , m_szEditString[6], m_szEditString[13], m_szEditString[14], dst_bitDevice))
                                {
                                    // The range check uses the source range (columns 9 to 11,
                                    // target column 4) and the destination start (columns 13 and
                                    // 14, target column 6).
                                    return (uint)ErrNo.CONV_TRANS_SRC_DEV_END_OVER;
                                }
                            }
                        }
                        break;
                    }
                // Column 11 is checked with CheckInputUnit_DeviceLastNo, which also receives the
                // start in column 10.
                case 11://データ変換時の開始デバイス最終デバイス1
                    {
                        if (!string.IsNullOrWhiteSpace(m_szEditString[iColType]))
                        {
                            uint iRet = m_Attribute.CheckInputUnit_DeviceLastNo(m_szEditString[9], m_szEditString[10], m_szEditString[iColType]
                                        , m_szEditString[4], true, ref szReviseUnit, ref szReviseValue, src_bitDevice, iInputType);
                            if (iRet != 0)
                            {
                                return iRet;
                            }

                            if (1 == m_wAssignMethod)
                            {
                                // Under method 1 a blank start means there is no range to test, so
                                // only the single-value check above applies.
                                if (string.IsNullOrWhiteSpace(m_szEditString[10]))
                                {
                                    break;
                                }

                                uint dwStart = m_Attribute.GetDeviceAddressValue(m_szEditString[9], m_szEditString[10], src_bitDevice);

                                uint dwEnd = m_Attribute.GetDeviceAddressValue(m_szEditString[9], m_szEditString[11], src_bitDevice);

                                // The same order and size rules as case 10 apply, so an error is
                                // reported whichever end of the range was edited last.
                                if (dwStart > dwEnd)
                                {
                                    return (uint)ErrNo.CONV_DEVICE_START_IS_END;
                                }
                                if (!m_Attribute.CheckTransDstDevLastRangeWithTransSrcDev(m_szEditString[4]
                                    , m_szEditString[9], m_szEditString[10], m_szEditString[11], src_bitDevice, true
                                    , m_szEditString[6], m_szEditString[13], m_szEditString[14], dst_bitDevice))
                                {
                                    return (uint)ErrNo.CONV_TRANS_SRC_DEV_END_OVER;
                                }
                            }
                        }

                        break;
                    }

                // Column 16 is checked in units of 1. Unlike case 8, a blank value breaks out and
                // reaches the final return 0.
                case 16://入力暗時格納デバイス（ブロック）
                    {
                        if (!string.IsNullOrWhiteSpace(m_szEditString[iColType]))
                        {
                            bool check_point_ok = m_Attribute.CheckInputUnit_DevicePoint(m_szEditString[iColType], 1, ref szReviseUnit, ref szReviseValue);
                            string use_point_value = String.Empty;

                            if (check_point_ok)
                            {
                                use_point_value = m_szEditString[iColType];
                            }
                            else
                            {
                                use_point_value = szReviseValue;
                            }

                            if (m_Attribute.IsReadPattern(m_szEditString[1]))
                            {
                                // A read pattern checks the count against the input start (columns
                                // 17 and 18) with the source word list. Any other pattern uses
                                // columns 21 and 22 with the destination word list.
                                return m_Attribute.CheckDevicePointRange(check_point_ok, m_szEditString[4], use_point_value, m_szEditString[17], m_szEditString[18], false, src_wordDevice);
                            }
                            else
                            {
                                return m_Attribute.CheckDevicePointRange(check_point_ok, m_szEditString[6], use_point_value, m_szEditString[21], m_szEditString[22], false, dst_wordDevice);
                            }
                        }

                        break;
                    }
                // Block-form columns count as blank when EmptyParse is true, so the empty block
                // value skips the check.
                case 18://入力暗時格納先先頭デバイス（ブロック）
                    {
                        // Block-form columns count as empty when they hold the empty block value,
                        // even though the string itself is not blank.
                        if (!string.IsNullOrWhiteSpace(m_szEditString[iColType]) && !BlockAddress.EmptyParse(m_szEditString[iColType]))
                        {
                            // The start is checked with the end in column 19 and the count in
                            // column 16. Both boolean flags here are false and true, the same as
                            // in case 10's call.
                            uint iRet = m_Attribute.CheckInputUnit_DeviceTopNo(m_szEditString[17], m_szEditString[iColType], m_szEditString[19], m_szEditString[16]
                                        , m_szEditString[4], false, true, m_wAssignMethod, ref szReviseUnit, ref szReviseValue, src_wordDevice, iInputType);
                            if (iRet != 0)
                            {
                                return iRet;
                            }

                            if (1 == m_wAssignMethod)
                            {
                                // Under method 1 this test for a blank end is a whitespace test
                                // only.
                                if (string.IsNullOrWhiteSpace(m_szEditString[19]))
                                {
                                    break;
                                }

                                // CheckDeviceWrongStartEnd receives the caller's iInputType, not a
                                // type read from the row.
                                if (!m_Attribute.CheckDeviceWrongStartEnd(m_szEditString[17], m_szEditString[18], m_szEditString[19], iInputType, src_wordDevice))
                                {
                                    return (uint)ErrNo.CONV_DEVICE_START_IS_END;
                                }

                                if (!m_Attribute.CheckTransDstDevLastRangeWithTransSrcDev(m_szEditString[4]
                                    , m_szEditString[17], m_szEditString[18], m_szEditString[19], src_wordDevice, false
                                    , m_szEditString[6], m_szEditString[21], m_szEditString[22], dst_wordDevice))
                                {
                                    // The word range from columns 17 to 19 must fit from the
                                    // output start given in columns 21 and 22.
                                    return (uint)ErrNo.CONV_TRANS_SRC_DEV_END_OVER;
                                }
                            }
                        }

                        break;
                    }
                // The output start for the word group is checked with output code column 21, end
                // column 23, count column 16, target column 6 and the destination word list.
                case 22://出力暗時格納先先頭デバイス（ブロック）
                    {
                        if (!string.IsNullOrWhiteSpace(m_szEditString[iColType]) && !BlockAddress.EmptyParse(m_szEditString[iColType]))
                        {
                            uint iRet = m_Attribute.CheckInputUnit_DeviceTopNo(m_szEditString[21], m_szEditString[iColType], m_szEditString[23], m_szEditString[16]
                                        , m_szEditString[6], false, false, m_wAssignMethod, ref szReviseUnit, ref szReviseValue, dst_wordDevice, iInputType);
                            if (iRet != 0)
                            {
                                return iRet;
                            }

                            if (1 == m_wAssignMethod)
                            {
                                // The output start check under method 1 tests the input range's
                                // order using columns 17 to 19, not the output columns.
                                if (!m_Attribute.CheckDeviceWrongStartEnd(m_szEditString[17], m_szEditString[18], m_szEditString[19], iInputType, src_wordDevice))
                                {
                                    return (uint)ErrNo.CONV_DEVICE_START_IS_END;
                                }
                            }
                        }

                        break;
                    }
                // Column 19 is checked as a last device. Under method 1 it is then compared with
                // the start in column 18.
                case 19://入力暗時格納先終了デバイス（ブロック）
                    {
                        if (!string.IsNullOrWhiteSpace(m_szEditString[iColType]) && !BlockAddress.EmptyParse(m_szEditString[iColType]))
                        {
                            uint iRet = m_Attribute.CheckInputUnit_DeviceLastNo(m_szEditString[17], m_szEditString[18], m_szEditString[iColType], m_szEditString[4], false
                                                                , ref szReviseUnit, ref szReviseValue, src_wordDevice, iInputType);
                            if (iRet != 0)
                            {
                                return iRet;
                            }

                            if (1 == m_wAssignMethod)
                            {
                                // The blank test on the start here is a whitespace test only.
                                if (string.IsNullOrWhiteSpace(m_szEditString[18]))
                                {
                                    break;
                                }

                                if (!m_Attribute.CheckDeviceWrongStartEnd(m_szEditString[17], m_szEditString[18], m_szEditString[19], iInputType, src_wordDevice))
                                {
                                    return (uint)ErrNo.CONV_DEVICE_START_IS_END;
                                }

                                if (!m_Attribute.CheckTransDstDevLastRangeWithTransSrcDev(m_szEditString[4]
                                    , m_szEditString[17], m_szEditString[18], m_szEditString[19], src_wordDevice, false
                                    , m_szEditString[6], m_szEditString[21], m_szEditString[22], dst_wordDevice))
                                {
                                    // CONV_TRANS_SRC_DEV_END_OVER is returned when the source word
                                    // range does not fit on the destination side.
                                    return (uint)ErrNo.CONV_TRANS_SRC_DEV_END_OVER;
                                }
                            }
                        }

                        break;
                    }
            }

            // Columns without a case, and cases that break without finding an error, all end here
            // with 0.
            return 0;
        }

        /// <summary>
        /// デバイス設定が入っているかどうか
        /// </summary>
        /// <param name="szPoint">ポイント</param>
        /// <param name="szSrcDeviceCode">変換元デバイスコード</param>
        /// <param name="szSrcDeviceTopNo">変換元デバイス範囲 先頭デバイス</param>
        /// <param name="szSrcDeviceLastNo">変換元デバイス範囲 終了デバイス</param>
        /// <param name="szDstDeviceCode">変換対象デバイスコード</param>
        /// <param name="szDstDeviceTopNo">変換対象デバイス範囲 先頭デバイス</param>
        /// <param name="szDstDeviceLastNo">変換対象デバイス範囲 終了デバイス</param>
        /// <returns></returns>
        public bool IsDeviceSet(
            string szPoint,
            string szSrcDeviceCode,
            string szSrcDeviceTopNo,
            string szSrcDeviceLastNo,
            string szDstDeviceCode,
            string szDstDeviceTopNo,
            string szDstDeviceLastNo
        )
        {
            //全て未入力の場合はデバイス設定を行っていない
            if (
                !string.IsNullOrWhiteSpace(szPoint) ||
                !string.IsNullOrWhiteSpace(szSrcDeviceCode) ||
                !string.IsNullOrWhiteSpace(szSrcDeviceTopNo) && !BlockAddress.EmptyParse(szSrcDeviceTopNo) ||
                !string.IsNullOrWhiteSpace(szSrcDeviceLastNo) && !BlockAddress.EmptyParse(szSrcDeviceLastNo) ||
                !string.IsNullOrWhiteSpace(szDstDeviceCode) ||
                !string.IsNullOrWhiteSpace(szDstDeviceTopNo) && !BlockAddress.EmptyParse(szDstDeviceTopNo) ||
                !string.IsNullOrWhiteSpace(szDstDeviceLastNo) && !BlockAddress.EmptyParse(szDstDeviceLastNo)
            )
            {
                // Because && binds tighter than ||, each top or last field counts as set only when
                // it is non-blank and also not the empty block value. For example, if every field
                // is blank except a destination top that holds the empty block value, the result
                // is false.
                return true;
            }
            else
            {
                // Returning false tells ExsistSetting that this group has not been started, so
                // IsDeviceComplete is not called for it.
                return false;
            }
        }

        /// <summary>
        /// デバイス設定が揃っているかどうか
        /// </summary>
        /// <param name="szPoint">ポイント</param>
        /// <param name="szSrcDeviceCode">変換元デバイスコード</param>
        /// <param name="szSrcDeviceTopNo">変換元デバイス範囲 先頭デバイス</param>
        /// <param name="szSrcDeviceLastNo">変換元デバイス範囲 終了デバイス</param>
        /// <param name="szDstDeviceCode">変換対象デバイスコード</param>
        /// <param name="szDstDeviceTopNo">変換対象デバイス範囲 先頭デバイス</param>
        /// <param name="szDstDeviceLastNo">変換対象デバイス範囲 終了デバイス</param>
        /// <returns></returns>
        public bool IsDeviceComplete(
            string szPoint,
            string szSrcDeviceCode,
            string szSrcDeviceTopNo,
            string szSrcDeviceLastNo,
            string szDstDeviceCode,
            string szDstDeviceTopNo,
            string szDstDeviceLastNo
        )
        {
            //全て入力されていなければデバイス設定未入力
            if (
                !string.IsNullOrWhiteSpace(szPoint) &&
                !string.IsNullOrWhiteSpace(szSrcDeviceCode) &&
                !string.IsNullOrWhiteSpace(szSrcDeviceTopNo) && !BlockAddress.EmptyParse(szSrcDeviceTopNo) &&
                !string.IsNullOrWhiteSpace(szSrcDeviceLastNo) && !BlockAddress.EmptyParse(szSrcDeviceLastNo) &&
                !string.IsNullOrWhiteSpace(szDstDeviceCode) &&
                !string.IsNullOrWhiteSpace(szDstDeviceTopNo) && !BlockAddress.EmptyParse(szDstDeviceTopNo) &&
                !string.IsNullOrWhiteSpace(szDstDeviceLastNo) && !BlockAddress.EmptyParse(szDstDeviceLastNo)
            )
            {
                // This is true only when all seven fields are present, with block-form fields
                // holding a real address rather than the empty block value.
                return true;
            }

            // A single blank field, or a top or last field holding the empty block value, gives
            // false. ExsistSetting calls this only for a group that IsDeviceSet reported as
            // started.
            return false;
        }
    }
}
