/*
 * Holds part of the unit-diagnostics model: it turns raw device words into signed numbers, decides
 * which detail rows to show from profile bit masks, looks up error entries, reads a registry flag,
 * exports the diagnostics screen to a tab-separated text file, forwards system-monitor error codes
 * to the mainframe, and decodes collected bytes into jump information. The methods read the
 * model's lists (error entries, display errors, unit tree entries, profile analysis and jump
 * entries) and do not change them. CreateCSVFile is the longest path: clock time, local time, unit
 * name, the unit tree (flat or split per port through EditUnitPortCSVFileData), then one row per
 * displayed error.
 */
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    /// <summary>
    /// 単位診断のモデル
    /// </summary>
    public partial class UnitdiagnosticsModel
    {
        #region Defaltラインフィールド

        /// <summary>
        /// デバイスの生値による符号付き整数変換
        /// </summary>
        /// <param name="devRawValue">デバイスの生値</param>
        /// <param name="dtypeString">デバイスのタイプ</param>
        /// <param name="result">符号付きの値</param>
        public void NormalizeRawValueForEnum(ulong devRawValue, string dtypeString, out int result)
        {
            result = 1;
            ulong temp = 0;
            // The type string sets how many low bits are kept and which bit is the sign; an
            // unrecognized string falls to default, which casts the whole 64-bit value to int and
            // so keeps only its low 32 bits in the default unchecked context.
            switch (dtypeString)
            {
                // INT8
                case "INT8":
                    // Keeps the low byte, where bit 7 is the sign. Example: a raw value of 0x1FE
                    // gives temp 0xFE with the sign bit set, so the result is -((0xFE ^ 0xFF) + 1)
                    // = -(0x01 + 1) = -2.
                    temp = devRawValue & 0xFF;
                    if (0 != (temp & 0x80))
                    {
                        // Inverting the kept bits and adding one gives the magnitude of the
                        // two's-complement value; 0x80 gives 0x7F + 1 = 128, so the result is
                        // -128, the smallest INT8.
                        result = 0 - (int)((temp ^ 0xFF) + 1);
                    }
                    else
                    {
                        result = (int)temp;
                    }
                    break;
                // INT16
                case "INT16":
                    // Same rule over 16 bits: 0xFFFF becomes -(0 + 1) = -1, while 0x7FFF has no
                    // sign bit and stays 32767.
                    temp = devRawValue & 0xFFFF;
                    if (0 != (temp & 0x8000))
                    {
                        result = 0 - (int)((temp ^ 0xFFFF) + 1);
                    }
                    else
                    {
                        result = (int)temp;
                    }
                    break;
                // INT32  
                case "INT32":
                    // Same rule over 32 bits. For 0x80000000 the magnitude 0x80000000 casts to
                    // int.MinValue, and negating it wraps in an unchecked context, which still
                    // yields -2147483648.
                    temp = devRawValue & 0xFFFFFFFF;
                    if (0 != (temp & 0x80000000))
                    {
                        result = 0 - (int)((temp ^ 0xFFFFFFFF) + 1);
                    }
                    else
                    {
                        result = (int)temp;
                    }
                    break;
                default:
                    // No sign handling here: the value is truncated, not sign-extended from any
                    // width.
                    result = (int)devRawValue;
                    break;
            }
        }		/// <summary>
        /// 追加詳細情報のリストビューをどうするか決める
        /// </summary>
        /// <param name="infoNo">info番号</param>
        /// <param name="readBuffer">デバイス取得データ</param>
        /// <param name="useFlag">リストビュー表示情報[0, .., 15]</param>
        /// <returns>true:エラーなし　false:エラー</returns>
        public bool GetShowDetailPolicy(int infoNo, List<byte> readBuffer, ref bool[] useFlag)
        {
            //p2 info番号を8ビット値に
            infoNo = infoNo & 0xFF;
            // useFlagList collects one flag per bit of the tested word; it stays empty when the
            // profile has no entry for infoNo.
            List<bool>  useFlagList = new List<bool>();
            List<int> localDataList = new List<int>();

            // Pairs bytes little-endian into 16-bit words: byte i is the low half and byte i+1 the
            // high half. Example: bytes 0x34, 0x12 give 0x1234. An odd trailing byte is dropped
            // because the loop stops at Count - 2.
            for(int i = 0; i <= readBuffer.Count - 2; i += 2)
            {
                int tmp1 = (int)readBuffer[i + 0];
                int tmp2 = (int)(readBuffer[i + 1] << 8) | (int)tmp1;
                int tmp3 = tmp2 & 0xFFFF;
                localDataList.Add(tmp3);
            }
            bool isSomeUseFlag = false;
            if (0 < localDataList.Count)
            {
                // Only the second word, built from bytes 2 and 3 of readBuffer, is tested against
                // the mask.
                int readBufferValue = localDataList[1];
                // infoNo was cut to 8 bits above, so a caller passing 0x105 looks up key 5.
                if (m_stShowDetailInfo.ContainsKey(infoNo))
                {
                    UnitdiagnosticsProfileDataAnalysis.ST_SHOWDETAILINFO tempInfo = m_stShowDetailInfo[infoNo];
                    for( int jj = 0; jj < 16; ++jj)
                    {
                        // A bit counts only when set in both the profile mask and the read word.
                        // Example: mask 0x0005 with word 0x0004 makes only jj = 2 true; word
                        // 0x0002 makes all 16 false.
                        bool tempUse = ((tempInfo.bitMask & readBufferValue & (1 << jj )) != 0) ? true : false;
                        if( tempUse)
                        {
                            isSomeUseFlag = true;
                        }
                        useFlagList.Add( tempUse);
                    }
                }
            }
            localDataList.Clear();
            // The caller gets either 16 flags with at least one true or an empty array; all-false
            // results are collapsed to empty so the caller can test the length alone.
            if( (0 < useFlagList.Count) && (isSomeUseFlag != false) )
            {
                useFlag = useFlagList.ToArray();
            }
            else
            {
                useFlag = new bool[]{};
            }
            // The result is always true; the decision is carried by the contents of useFlag.
            return true;
        }

        /// <summary>
        /// BMPファイルのパスを返します。
        /// </summary>
        /// <param name="szBMPPath">ユニット写真のパス</param>
        /// <returns>trueの場合はエラーなし</returns>
        public bool GetBMPPath(ref string szBMPPath)
        {
            bool bRet = true;

            // The path is handed back as stored in the model, and the method reports success
            // whether or not the path is set.
            szBMPPath = m_szBMPFilePath;

            return bRet;
        }

        /// <summary>
        /// 引数で指定したエラー情報を返します。
        /// </summary>
        /// <param name="iErrorCode">エラーコード</param>
        /// <param name="stErrorInfo">エラー情報</param>
        /// <returns>trueの場合はエラーなし</returns>
        public bool GetErrorInfo(int iErrorCode, ref UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO stErrorInfo)
        {
            bool bRet = true;
            bool bExistFlag = false;
            // Linear search; the first entry with the code wins and replaces the caller's value.
            foreach ( UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO stAllInfo in m_stErrorAllInfoList )
            {
                if ( iErrorCode == stAllInfo.iErrorCode )
                {
                    stErrorInfo = stAllInfo;
                    bExistFlag = true;
                    break;
                }
            }

            // On a miss, the title, detail and cause fields become "-" and the solution becomes
            // the ID_UNITDIAGNOSTICS_TEXT_NOYET text; other fields of the caller's value, such as
            // the code, stay as passed in, and false is returned.
            if (!bExistFlag)
            {
                bRet = false;

                stErrorInfo.szDetail01title = "-";
                stErrorInfo.szDetail02title = "-";
                stErrorInfo.szDetail03title = "-";
                stErrorInfo.szDetail01 = "-";
                stErrorInfo.szDetail02 = "-";
                stErrorInfo.szDetail03 = "-";
                stErrorInfo.szCause = "-";
                stErrorInfo.szSolution = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_TEXT_NOYET);

                return bRet;
            }

            //エラーチェック
            foreach (stDispError stTemp in m_stDispErrorList)
            {
                // Every matching display entry overwrites the titles, so with duplicate codes the
                // last match wins; titles beyond the list's count keep the values copied from the
                // matched error entry.
                if ((iErrorCode == stTemp.iErrorCode) && (null != stTemp.szDetailTitleList))
                {
                    //表示する文字列の選定
                    if (0 < stTemp.szDetailTitleList.Count)
                    {
                        stErrorInfo.szDetail01title = stTemp.szDetailTitleList[0];
                    }
                    if (1 < stTemp.szDetailTitleList.Count)
                    {
                        stErrorInfo.szDetail02title = stTemp.szDetailTitleList[1];
                    }
                    if (2 < stTemp.szDetailTitleList.Count)
                    {
                        stErrorInfo.szDetail03title = stTemp.szDetailTitleList[2];
                    }
                }
            }

            // Reaching here means the code was found, so the result is true even when no display
            // titles were applied.
            return bRet;
        }
        /// <summary>
        /// 引数で指定したエラーの詳細情報を返します。
        /// </summary>
        /// <param name="iErrorCode">エラーコード</param>
        /// <param name="stErrorInfo">エラー情報</param>
        /// <returns>trueの場合はエラーなし</returns>
        public bool GetErrorDetailInfo(int iErrorCode, ref UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO stErrorInfo)
        {
            bool bRet = true;
            bool bExistFlag = false;
            // Same search as GetErrorInfo, but without the "-" defaults or the display-title
            // overlay: on a miss the caller's value is left untouched and false is returned.
            foreach (UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO stAllInfo in m_stErrorAllInfoList)
            {
                if (iErrorCode == stAllInfo.iErrorCode)
                {
                    stErrorInfo = stAllInfo;
                    bExistFlag = true;
                    break;
                }
            }
            if (!bExistFlag)
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// その他機能のサポート有無チューブルを返します。
        /// </summary>
        /// <param name="stSupportFunctionList">その他機能のサポート有無チューブル</param>
        /// <returns>trueの場合は、エラーなし。</returns>
        public bool GetSupportFunction(ref List<UnitdiagnosticsProfileDataAnalysis.ST_OTHER_FUNCTION> stSupportFunctionList)
        {
            bool bRet = true;
            // A new list is built from the model's list, so adding or removing entries on the
            // caller's side does not change m_stSupportFunctionList.
            stSupportFunctionList = new List<UnitdiagnosticsProfileDataAnalysis.ST_OTHER_FUNCTION>(m_stSupportFunctionList);
            return bRet;
        }

        /// <summary>
        /// GUI表示データの更新処理です。処理は行わず、常に成功を返します。
        /// </summary>
        /// <returns>trueの場合はエラーなし</returns>
        public bool UpdatedispData()
        {
            return true;
        }

        /// <summary>
        /// GUI表示データの取得処理です。処理は行わず、常に成功を返します。
        /// </summary>
        /// <returns>trueの場合はエラーなし</returns>
        public bool GetdispData()
        {
            return true;
        }

        /// <summary>
        /// レジストリ(HKEY_CURRENT_USER)の値が0以外であるかを取得する。
        /// </summary>
        /// <param name="lpSubKey">レジストリのサブキー名</param>
        /// <param name="lpValueName">レジストリの値名</param>
        /// <param name="lpData">レジストリの値</param>
        /// <returns>true=OK、false=NG</returns>
        public bool GetRegValue(string lpSubKey, string lpValueName, ref long lpData)
        {
            // A null key or value name returns false before the registry is touched.
            if (null == lpSubKey)
            {
                return false;
            }
            if (null == lpValueName)
            {
                return false;
            }
            // The answer is carried by the return value alone: true when the value exists and is
            // nonzero; lpData is left as the caller passed it.
            bool bReturn = false;
            RegistryKey subKey = null;
            try
            {
                // OpenSubKey with one argument opens the key read-only and returns null when the
                // key does not exist, which yields false.
                subKey = Registry.CurrentUser.OpenSubKey(lpSubKey);
                if (null == subKey)
                {
                    return bReturn;
                }
                // The value is converted to a 64-bit integer. A missing value counts as zero, and
                // both DWORD and QWORD values are accepted. A value that cannot be converted throws,
                // and the exception propagates after the finally block closes the key.
                long valueObj = Convert.ToInt64(subKey.GetValue(lpValueName));
                // Any nonzero value, including a negative one, counts as set.
                if (0 != valueObj)
                {
                    bReturn = true;
                }
            }
            finally
            {
                // The finally block closes the key on every path, including the early return for a
                // missing key and an exception from the conversion.
                if (null != subKey)
                {
                    subKey.Close();
                }
            }
            return bReturn;
        }
        /// <summary>
        /// 画面情報をCSVファイルに保存する。
        /// </summary>
        /// <param name="szPath">保存Pathと保存ファイル名</param>
        /// <returns>true=OK、false=NG</returns>
        public bool CreateCSVFile(string szPath)
        {
            //運転状態の取得
            IHWInfoProvider provider;
            (new ServiceProvider()).ProvideService(out provider);

            // The returned state picks, further down, between the type name and the unit name and
            // between the two detail-column branches; only the value 1 is treated specially.
            int iRunState = provider.GetSupportInfo(1UL, 27600UL);
            //戻り値のチェック
            bool bRet = true;
            //CSVファイルの作成
            StreamWriter sw = null;
            try
            {
                // append = false overwrites any existing file; Encoding.Unicode writes UTF-16
                // little-endian, with its byte-order mark at the start of the file.
                sw = new StreamWriter(szPath, false, Encoding.Unicode);
            }
            catch (System.Exception)
            {
                //メッセージボックスを表示する。
                MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_FAILUREEXPORT), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_ERROR_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // When the file cannot be created the user sees a message box and nothing is
                // written.
                return false;
            }

            string szText = "";

            // PLC time取得////////////////////////////////////////////
            ST_CPU_TIME stCpuTime;
            stCpuTime = new ST_CPU_TIME();

            //power ON　時間の取得
            szText = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_LABEL_POWERON_TIME);

            // The label is written with no separator of its own; the date that follows begins the
            // same row.
            sw.Write(szText);

            // 時刻取得
            bRet = GetClockTime(ref stCpuTime);
            // A failed clock read closes the file with only the label in it and returns false.
            if (!bRet)
            {
                sw.Close();
                return bRet;
            }

            //PLCから取得した時間を西暦日付に変換する
            DateTime plcTime;
            // Each clock field is printed as hex digits, so a field holding 0x12 prints as "12".
            // If parsing fails, plcTime stays DateTime.MinValue and that value is written; the
            // TryParse result is not checked.
            DateTime.TryParse(String.Format("{0:x4}/{1:x2}/{2:x2} {3:x2}:{4:x2}:{5:x2}"
                    , stCpuTime.usYear, stCpuTime.usMonth, stCpuTime.usDay
                    , stCpuTime.usHour, stCpuTime.usMinute, stCpuTime.usSecond), out plcTime);

            //年月日
            string szTextdat = plcTime.ToString("d") + "\t";

            // "d" and "T" use the current culture's short date and long time patterns, so the
            // file's text follows the user's regional settings.
            sw.Write(szTextdat);

            //時間
            string szTextTime = plcTime.ToString("T") + "\t";

            sw.Write(szTextTime);

            // PLC time取得////////////////////////////////////////////


            // ログ収集時間start////////////////////////////////////////////

            DateTime localTime = DateTime.Now;


            //年月日
            szTextdat = localTime.ToString("d") + "\t";
            // The local collection time follows the controller time on the same row,
            // tab-separated.
            sw.Write(szTextdat);

            //時間
            szTextTime = localTime.ToString("T") + "\n";

            // This newline ends the time row; the next write adds the blank line.
            sw.Write(szTextTime);
            sw.Write("\n");//2行改行


            // ログ収集時間end////////////////////////////////////////////

            //デバイス名
            szText = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_LABEL_DEVICENAME);
            // The device-name label and the unit name that follows share one row.
            sw.Write(szText);

            //ユニット名
            szText = "";
            // State 1 writes the type name, any other state the unit name; both end with a tab and
            // a blank line.
            if (1 == iRunState)
            {
                szText = m_szTypeName + "\t\n\n";
            }
            else
            {
                szText = m_szUnitName + "\t\n\n";
            }

            sw.Write(szText);


            //
            if (0 == m_iProfilePortSetNum)
            {
                // Flattens the level-ordered unit tree into two parallel rows: szTempTotalList
                // holds hyphen-joined name paths and szTempTotalDeviceList the matching devices,
                // while szTempTotalIDList keeps the current name at each level.
                List<string> szTempTotalList = new List<string>();
                List<string> szTempTotalDeviceList = new List<string>();
                List<string> szTempTotalIDList = new List<string>();
                int iBeforeLv = 0;
                foreach (UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stTemp in m_stLEDUnitInfoList)
                {
                    // Going deeper replaces the parent's column with the child's, so only leaves
                    // stay. Example: A(level 0), B(1), C(1), D(0) gives "A", then "A-B" replacing
                    // "A", then "A-C", then "D", so the row reads A-B, A-C, D.
                    if (iBeforeLv < stTemp.iLevel)
                    {
                        if (0 < szTempTotalList.Count)
                        {
                            szTempTotalList.RemoveAt(szTempTotalList.Count - 1);
                        }
                        if (0 < szTempTotalDeviceList.Count)
                        {
                            szTempTotalDeviceList.RemoveAt(szTempTotalDeviceList.Count - 1);
                        }
                    }

                    // Grows the name list so the entry's level is a valid index; names left at
                    // deeper levels are kept but are not read while the current level is
                    // shallower.
                    while (szTempTotalIDList.Count <= stTemp.iLevel)
                    {
                        szTempTotalIDList.Add("");
                    }
                    szTempTotalIDList[stTemp.iLevel] = stTemp.szName;

                    //CSVファイルの１行分の文字列を作る。
                    string szSingleData = "";
                    // Builds the path from level 0 up to the entry's level. The hyphen is added
                    // only once the string is non-empty, so empty leading names do not produce
                    // leading hyphens.
                    for (int iLevelSearch = 0; iLevelSearch <= stTemp.iLevel; iLevelSearch++)
                    {
                        //区切り文字が必要であれば、区切り文字を追加する。
                        if (!string.IsNullOrEmpty(szSingleData))
                        {
                            szSingleData += "-";
                        }

                        szSingleData += szTempTotalIDList[iLevelSearch];
                    }
                    szSingleData += "\t";

                    string szSingleDeviceData = stTemp.szDevice + "\t";

                    // Both lists get one item per entry, so name and device columns stay aligned.
                    szTempTotalList.Add(szSingleData);
                    szTempTotalDeviceList.Add(szSingleDeviceData);

                    // The level is remembered so the next entry can tell whether it is a child of
                    // this one.
                    iBeforeLv = stTemp.iLevel;
                }

                // The names row and the device row each end in a tab before their newline,
                // followed by a blank line.
                sw.Write(string.Join("", szTempTotalList.ToArray()));		//１行分のリストを連結したもの
                sw.Write("\n");
                sw.Write(string.Join("", szTempTotalDeviceList.ToArray()));	//１行分のリストを連結したもの
                sw.Write("\n\n");
            }
            else
            {
                // With port settings, the tree is written per port instead; the return value
                // decides whether the error section is written.
                bRet = EditUnitPortCSVFileData(sw);
                if (!bRet)
                {
                    return bRet;
                }
            }

            //"Error/Maintenance Information:\n"
            szText = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_LABEL_EIRONMAINTENANCEINFORMATION);

            // The error section follows the unit tree.
            sw.Write(szText);

            //エラー情報コードを書く
            int nErrorCounts = 0;
            List<stDispError> stTmpErrorList = new List<stDispError>();

            // bRet is not reassigned after this call, so CreateCSVFile returns the result of
            // GetDispErrorInfo even though the rows are still written.
            bRet = GetDispErrorInfo(ref stTmpErrorList);

            // One row per display error in stTmpErrorList.
            for (nErrorCounts = 0; nErrorCounts < stTmpErrorList.Count; nErrorCounts++)
            {
                //文字列の選定
                //エラー情報を取得する。
                string szDetail01 = "-";
                string szDetail02 = "-";
                string szDetail03 = "-";
                // Details default to "-" and are replaced only when the list and the entry exist.
                if (null != stTmpErrorList[nErrorCounts].szDetailStringList)
                {
                    if (null != stTmpErrorList[nErrorCounts].szDetailStringList[0])
                    {
                        szDetail01 = stTmpErrorList[nErrorCounts].szDetailStringList[0];
                        //CSVファイルには1項目1行で書くための改行を消す。
                        szDetail01 = szDetail01.Replace("\n", " ");
                    }
                    if (1 == iRunState)
                    {
                        //PMCが必要時のみ表示
                        if ((1 < stTmpErrorList[nErrorCounts].szDetailStringList.Count)
                           && (null != stTmpErrorList[nErrorCounts].szDetailStringList[1]))
                        {
                            szDetail02 = stTmpErrorList[nErrorCounts].szDetailStringList[1];
                            //CSVファイルには1項目1行で書くための改行を消す。
                            szDetail02 = szDetail02.Replace("\n", " ");
                        }
                    }
                    else
                    {
                        // As in the iRunState == 1 branch, indexes 1 and 2 are read only when
                        // the list is long enough.
                        if ((1 < stTmpErrorList[nErrorCounts].szDetailStringList.Count)
                           && (null != stTmpErrorList[nErrorCounts].szDetailStringList[1]))
                        {
                            szDetail02 = stTmpErrorList[nErrorCounts].szDetailStringList[1];
                            //CSVファイルには1項目1行で書くための改行を消す。
                            szDetail02 = szDetail02.Replace("\n", " ");
                        }
                    }

                    if (1 == iRunState)
                    {
                        //PMCが必要時のみ表示
                        if ((2 < stTmpErrorList[nErrorCounts].szDetailStringList.Count)
                           && (null != stTmpErrorList[nErrorCounts].szDetailStringList[2]))
                        {
                            szDetail03 = stTmpErrorList[nErrorCounts].szDetailStringList[2];
                            //CSVファイルには1項目1行で書くための改行を消す。
                            szDetail03 = szDetail03.Replace("\n", " ");
                        }
                    }
                    else
                    {
                        if ((2 < stTmpErrorList[nErrorCounts].szDetailStringList.Count)
                           && (null != stTmpErrorList[nErrorCounts].szDetailStringList[2]))
                        {
                            szDetail03 = stTmpErrorList[nErrorCounts].szDetailStringList[2];
                            //CSVファイルには1項目1行で書くための改行を消す。
                            szDetail03 = szDetail03.Replace("\n", " ");
                        }
                    }


                }

                //時間の場合、PLC時間か正常かを判定し、それに従って表示処理を変更する
                DateTime errorTime;

                string sz = "";
                // The time is read from m_stDispErrorList at the same index as the row in
                // stTmpErrorList; "-" means no time, so the date and time columns both become "-".
                if (m_stDispErrorList[nErrorCounts].szTime == "-")
                {
                    // The code prints as four uppercase hex digits, for example 0x1A2 as "01A2";
                    // string does not implement IFormattable, so the "s" specifiers have no effect
                    // on the string arguments.
                    sz = String.Format("{0:X4}\t{1:s}\t{2}\t{3:s}\t{4:s}\t{5:s}\t{6:s}\n",
                        stTmpErrorList[nErrorCounts].iErrorCode,
                        stTmpErrorList[nErrorCounts].szOutline,
                        "-",
                        "-",
                        szDetail01, szDetail02, szDetail03);
                }
                else
                {
                    // A time that does not parse leaves errorTime at DateTime.MinValue, and that
                    // value's date and time are written.
                    DateTime.TryParse(m_stDispErrorList[nErrorCounts].szTime, out errorTime);
                    string date = errorTime.ToString("d");
                    string time = errorTime.ToString("T");
                    sz = String.Format("{0:X4}\t{1:s}\t{2}\t{3:s}\t{4:s}\t{5:s}\t{6:s}\n",
                        stTmpErrorList[nErrorCounts].iErrorCode,
                        stTmpErrorList[nErrorCounts].szOutline,
                        date,
                        time,
                        szDetail01, szDetail02, szDetail03);
                }

                // Columns per row: code, outline, date, time and three details, tab-separated.
                sw.Write(sz);
            }
            // Closing flushes the writer and releases the file.
            sw.Close();
            return bRet;
        }

        /// <summary>
        /// Writes the unit tree grouped by port, using the same leaf-path flattening as
        /// CreateCSVFile, with separate lists and previous level for each of ports 0 to 3. Entries
        /// whose port is outside 0 to 3 are skipped. The result is always true.
        /// </summary>
        private bool EditUnitPortCSVFileData(StreamWriter Stream)
        {
            List<string> szTempTotalList = new List<string>();
            List<string> szTempTotalDeviceList = new List<string>();
            List<string> szTempTotalIDList = new List<string>();
            int iBeforeLv = 0;
            string strBuf = string.Empty;
            List<List<string>> portTotalList = new List<List<string>>();
            List<List<string>> portTotalDeviceList = new List<List<string>>();
            List<List<string>> portTotalIDList = new List<List<string>>();
            // One previous level per port, so a deep entry on one port does not remove a column on
            // another.
            int[] beforeLvArray = new int[4];
            for(int iCount = 0; iCount < 4; iCount++)
            {
                portTotalList.Add(new List<string>());
                portTotalDeviceList.Add(new List<string>());
                portTotalIDList.Add(new List<string>());
                beforeLvArray[iCount] = 0;
            }

            foreach(UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stTemp in m_stLEDUnitInfoList)
            {
                // Out-of-range ports are skipped before the per-port lists are indexed.
                if(stTemp.iPortNumber < 0 || stTemp.iPortNumber >= 4)
                {
                    continue;
                }
                // These are references to the per-port lists, so the adds and removes below change
                // those lists directly; the level is a copy, which is why it is stored back at the
                // end of the loop.
                szTempTotalList = portTotalList[stTemp.iPortNumber];
                szTempTotalDeviceList = portTotalDeviceList[stTemp.iPortNumber];
                szTempTotalIDList = portTotalIDList[stTemp.iPortNumber];
                iBeforeLv = beforeLvArray[stTemp.iPortNumber];
                // Same rule as the flat export: going deeper replaces the parent's column with the
                // child's.
                if(iBeforeLv < stTemp.iLevel)
                {
                    if(0 < szTempTotalList.Count)
                    {
                        szTempTotalList.RemoveAt(szTempTotalList.Count - 1);
                    }
                    if(0 < szTempTotalDeviceList.Count)
                    {
                        szTempTotalDeviceList.RemoveAt(szTempTotalDeviceList.Count - 1);
                    }
                }
                // Grows this port's name list so the entry's level is a valid index.
                while(szTempTotalIDList.Count <= stTemp.iLevel)
                {
                    szTempTotalIDList.Add("");
                }
                szTempTotalIDList[stTemp.iLevel] = stTemp.szName;
                //CSVファイルの１行分の文字列を作る。
                string szSingleData = "";
                // Builds the hyphen-joined path for this port's entry, skipping the hyphen while
                // the path is still empty.
                for(int iLevelSearch = 0; iLevelSearch <= stTemp.iLevel; iLevelSearch++)
                {
                    //区切り文字が必要であれば、区切り文字を追加する。
                    if(!string.IsNullOrEmpty(szSingleData))
                    {
                        szSingleData += "-";
                    }
                    szSingleData += szTempTotalIDList[iLevelSearch];
                }
                szSingleData += "\t";
                string szSingleDeviceData = stTemp.szDevice + "\t";
                szTempTotalList.Add(szSingleData);
                szTempTotalDeviceList.Add(szSingleDeviceData);
                iBeforeLv = stTemp.iLevel;
                if(stTemp.iPortNumber < 0 || stTemp.iPortNumber >= 4)
                {
                    continue;
                }

                portTotalList[stTemp.iPortNumber] = szTempTotalList;
                portTotalDeviceList[stTemp.iPortNumber] = szTempTotalDeviceList;
                portTotalIDList[stTemp.iPortNumber] = szTempTotalIDList;
                // Stores the level so the next entry on this port is compared with this one.
                beforeLvArray[stTemp.iPortNumber] = iBeforeLv;
            }

            // Ports with no entries write nothing, not even a header.
            for(int i = 0; i < 4; i++)
            {
                if (0 == portTotalList[i].Count)
                {
                    continue;
                }
                strBuf = string.Empty;
                // Port 0 gets the ID_COM_MSG_PORT_SET text; the others format the
                // ID_UNITDIAGNOSTICS_LABEL_PORT_NUMBER text with the port index.
                if (i == 0)
                {
                    strBuf = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_COM_MSG_PORT_SET);
                }
                else
                {
                    strBuf = string.Format(NumberFormat.DefaultInfo, UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_LABEL_PORT_NUMBER), i);
                }
                //portNo省略
                Stream.Write(strBuf);
                // Each port block is its header, the names row, the device row and a blank line.
                Stream.Write("\n");
                //１行分のリストを連結したもの
                Stream.Write(string.Join("", portTotalList[i].ToArray()));
                Stream.Write("\n");
                //１行分のリストを連結したものデバイス行
                Stream.Write(string.Join("", portTotalDeviceList[i].ToArray()));
                Stream.Write("\n\n"); //改行２行
            }

            return true;
        }

        /// <summary>
        /// Finds the first mainframe element under "User" and hands it the code; when there is
        /// none, the code is dropped silently. The provider is disposed by the using block.
        /// </summary>
        private void SetErrorCodeOpenIF(uint errorCode)
        {
            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                IMainframe mainframe = entityProvider.FindFirstElement( Types.Mainframe, "User" ) as IMainframe;
                if ( null != mainframe )
                {
                    mainframe.SetErrorCodeOpenIF( errorCode );
                }
            }
        }

        /// <summary>
        /// True only when a mainframe element exists and reports the hidden start mode; no
        /// mainframe means false.
        /// </summary>
        private bool IsOpenIFHiddenMode()
        {
            // OpenIF非表示モードであるかを返す
            bool ret = false;
            using( EntityProvider entityProvider = new EntityProvider() )
            {
                IMainframe mainframe = entityProvider.FindFirstElement( Types.Mainframe, "User" ) as IMainframe;
                if( null != mainframe )
                {
                    if( StartupMode.OPENIF_HIDDENMODE == mainframe.GetOpenIF() )
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The monitor's last error is read and forwarded only in hidden mode; otherwise nothing is
        /// sent.
        /// </summary>
        private void SetSystemMonitorErrorCodeToErrorCodeOpenIF( ISystemMonitorController systemMonitorController )
        {
            // OpenIF非表示モードの発報ならErrorCodeをOpenIFに送信する
            if( IsOpenIFHiddenMode() )
            {
                int osAbnormalErrorNumber = systemMonitorController.GetLastError();
                // The cast reinterprets the bits in an unchecked context, so -1 becomes
                // 0xFFFFFFFF.
                SetErrorCodeOpenIF( (UInt32)osAbnormalErrorNumber );
            }
        }

        /// <summary>
        /// ジャンプ情報、ジャンプフラグ格納
        /// </summary>
        /// <param name="iProperty">プロパティ</param>
        /// <param name="bDataList">収集データ</param>
        /// <param name="bJump">ジャンプ可能か？True:ジャンプ可能</param>
        /// <param name="stProfileJumpInfo">ジャンプ情報</param>
        /// <returns>true : エラー無し</returns>
        public bool GetJumpInfo(int iProperty, List<byte> bDataList, ref bool bJump, ref stProfileJumpInfo stProfileJumpInfo)
        {
            // bRet is never changed, so the method always returns true; whether a jump exists is
            // reported through bJump.
            bool bRet = true;
            // bJump is reset first, so a previous caller value cannot leak through when nothing
            // matches.
            bJump = false;
            int iSearchCounter = 0;

            //追加情報からジャンプ情報格納が存在するか判定する
            for (iSearchCounter = 0; iSearchCounter < m_stAnalysisJumpInfo.Count; iSearchCounter++)
            {
                //プロパティが一致し、かつジャンプ表示パターンが設定済みであればジャンプ可
                if ((iProperty == m_stAnalysisJumpInfo[iSearchCounter].iInfo) && (0 < m_stAnalysisJumpInfo[iSearchCounter].iDispPattern))
                {
                    // On a match the loop breaks with iSearchCounter on the matching jump entry,
                    // whose display pattern is read further down.
                    bJump = true;
                    break;
                }
            }

            //ジャンプ不可能ならリターン
            if (false == bJump)
            {
                // Without a jump entry the method returns before the bytes are parsed, leaving
                // stProfileJumpInfo untouched.
                return true;
            }

            int iBufferSearchCounter = 0;
            // iBufferCounter, the collected byte count, bounds the reads below, which index
            // localDataList.
            int iBufferCounter = bDataList.Count();
            List<byte> localDataList = GetLocalDataList(bDataList);

            int iDataReadCounter = 0;
            int iSearchDataCounter = 0;
            int iDataTypeSearch = 0;
            ushort usDevData = 0;
            string szDispOpeComment = "";

            //収集データとプロファイルを先頭から比較する。
            for (iBufferSearchCounter = 0; iBufferSearchCounter < m_stAnalysisInfo.Count; iBufferSearchCounter++)
            {
                if (iProperty == m_stAnalysisInfo[iBufferSearchCounter].iLevel)	//プロパティが一致した場合
                {
                    //最初の4バイトは共通情報なので最初に加算しておく。
                    iDataReadCounter += 2;		//jump先情報の加算

                    // Reading starts at offset 4 after the two 2-byte headers. The offset is not
                    // reset per profile entry, so a second matching entry continues where the
                    // first stopped.
                    iDataReadCounter += 2;		//Level,Type,Evaの加算

                    //Level,Type,Evaバイト条件判断
                    ushort lvTypeEvaVal = (ushort)m_stAnalysisJumpInfo[iSearchCounter].iDispPattern;
                    bool bIsChkByteFirst = false;
                    bool bIsChkStringByteFirst = false;
                    bool bIsStringLocation = false;
                    int iStrOldLevel = 0;
                    int iStrlevel = 0;
                    int iDispDataTypeSearch = 0;
                    int iDataMaxNum = 0;
                    //DispDataの数
                    iDataMaxNum = m_stAnalysisInfo[iBufferSearchCounter].stEachDataList.Count;
                    
                    // dataAccess is shared by the type-size lookups and the struct-size helper for
                    // the whole pass over this profile entry.
                    UnitdiagnosticsProfileDataAnalysis dataAccess = new UnitdiagnosticsProfileDataAnalysis();
                    
                    // iSearchDataCounter only limits the number of iterations; the loop really
                    // stops on the read offset, the item count or a PJMP item.
                    for (iSearchDataCounter = 2; iSearchDataCounter < iBufferCounter; iSearchDataCounter++)		//収集総Byte数まで取る
                    {
                        if( iBufferCounter <= iDataReadCounter)
                        {
                            break;
                        }
                        //前から順番にBit判断を行う。
                        ushort usNumBit = 0;
                        ushort usFlag = (ushort)1;
                        // usFlag is always 1, so usNumBit is the current lowest pattern bit, and
                        // the shift moves the next item's bit into place.
                        usNumBit = ((ushort)(lvTypeEvaVal & usFlag));
                        lvTypeEvaVal = ((ushort)(lvTypeEvaVal >> 1));
                        //Bitが1の場合はジャンプの判定を行う。
                        ulong devData = 0;
                        // Stops when the read offset reaches the data length or the display items
                        // run out.
                        if ((bDataList.Count <= iDataReadCounter) || iDataMaxNum <= iDispDataTypeSearch)
                        {
                            break;
                        }

                        //データタイプの取得を行う
                        int iDataType = 0;
                        bool bIsDTypeSigned = true;
                        int iDataDispSize = 0;

                        // An empty data type starts struct mode, which stays on until the struct's
                        // levels are consumed further down; the helper returns the display size
                        // and the last level through its ref parameters.
                        if ((string.IsNullOrEmpty(m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDispDataTypeSearch].szDataType))
                            || bIsStringLocation)
                        {
                            if (!bIsStringLocation)
                            {
                                bIsStringLocation = true;
                            }
                            //構造体の場合は、構造体の表示サイズを取得する。
                            //構造体ReadBuffer位置の取得
                            StructDataDispSize(iBufferSearchCounter, iDispDataTypeSearch, iStrlevel, ref iDataDispSize, ref iStrOldLevel, ref dataAccess);
                        }
                        else
                        {
                            // For a plainly typed item, the display size in bytes comes from its
                            // type name.
                            dataAccess.ChangeDataTypeToDispNumInfo(
                                m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].szDataType,
                                ref iDataType, ref bIsDTypeSigned, ref iDataDispSize);

                        }


                        ushort usStringLength = 0;
                        string szStringLocalBuffer = "";
                        // In struct mode, or when the byte size is 0, the value is read by display
                        // size; a size other than 1 or 2 reads nothing and leaves devData at 0.
                        if ((0 == m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].iByteSize) || bIsStringLocation)
                        {
                            //構造体かとのチェック                                                                                            
                            //バイトサイズに0が設定されている場合は、ここで各バイトサイズを設定する。
                            if (null != m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDispDataTypeSearch].stDispStringList)
                            {
                                switch (iDataDispSize)
                                {
                                    //８ビット
                                    case 1:
                                        // One-byte reads alternate within a 16-bit word: for bytes
                                        // at offsets 4 and 5, the first item reads offset 5
                                        // (offset becomes 5), the second reads offset 4 (5 - 1)
                                        // and the offset becomes 6.
                                        if (!bIsChkStringByteFirst)
                                        {
                                            devData = localDataList[iDataReadCounter + 1];
                                            iDataReadCounter++;
                                            bIsChkStringByteFirst = true;
                                        }
                                        else
                                        {
                                            devData = localDataList[iDataReadCounter - 1];
                                            iDataReadCounter++;
                                            bIsChkStringByteFirst = false;
                                        }
                                        break;
                                    //１６ビット
                                    case 2:
                                        // Two bytes are combined big-endian: 0x12 then 0x34 give
                                        // 0x1234.
                                        usDevData = localDataList[iDataReadCounter];
                                        iDataReadCounter++;
                                        usDevData = (ushort)(usDevData << 8);
                                        devData = usDevData;
                                        devData += localDataList[iDataReadCounter];
                                        iDataReadCounter++;
                                        break;
                                }
                            }
                        }

                        //Byte count取得
                        if (1== m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].iByteSize)
                        {
                            // Same alternating one-byte read as above, with its own flag, for
                            // items with a byte size of 1.
                            if (!bIsChkByteFirst)
                            {
                                devData = localDataList[iDataReadCounter+1];
                                iDataReadCounter++;
                                bIsChkByteFirst = true;
                            }
                            else
                            {
                                devData = localDataList[iDataReadCounter-1];
                                iDataReadCounter++;
                                bIsChkByteFirst = false;
                            }
                        }
                        else if (2 == m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].iByteSize)
                        {
                            // A 2-byte item is read big-endian, as in the struct case.
                            usDevData = localDataList[iDataReadCounter];
                            iDataReadCounter++;
                            usDevData = (ushort)(usDevData << 8);
                            devData = usDevData;
                            devData += localDataList[iDataReadCounter];
                            iDataReadCounter++;
                        }
                        else if (4 == m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].iByteSize)
                        {
                            // A 4-byte item is two big-endian words with the low word first.
                            // Example: bytes 0x56, 0x78, 0x12, 0x34 give 0x5678 + 0x12000000 +
                            // 0x340000 = 0x12345678.
                            usDevData = localDataList[iDataReadCounter];
                            iDataReadCounter++;
                            usDevData = (ushort)(usDevData << 8);
                            devData = usDevData;
                            usDevData = localDataList[iDataReadCounter];
                            iDataReadCounter++;
                            devData += usDevData;
                            ulong ulDevData = localDataList[iDataReadCounter];
                            iDataReadCounter++;
                            ulDevData = ulDevData << 24;
                            devData += ulDevData;
                            ulDevData = localDataList[iDataReadCounter];
                            iDataReadCounter++;
                            ulDevData = ulDevData << 16;
                            devData += ulDevData;
                        }
                        else if ((-1) == m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].iByteSize)
                        {
                            //ファイル名
                            do
                            {
                                // A size of -1 is a string of big-endian 16-bit characters ending
                                // with a zero character; the do-while appends that terminating
                                // '\0' to the buffer before the loop ends.
                                usDevData = localDataList[iDataReadCounter];
                                iDataReadCounter++;
                                usDevData = (ushort)(usDevData << 8);
                                usStringLength = usDevData;
                                usStringLength += localDataList[iDataReadCounter];
                                iDataReadCounter++;

                                char c = (char)usStringLength;
                                szStringLocalBuffer += c.ToString();
                            }
                            while (0 != usStringLength);
                        }

                        //引数必要項目のみによる表示内容の追加
                        if ((0 == m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].iByteSize)
                            || bIsStringLocation)
                        {
                            // Builds display text for struct or size-0 items: when the entry at
                            // the current level has no display string, its title plus the number;
                            // otherwise the first entry matching both level and value supplies its
                            // title and text.
                            int iSearchCounter2 = 0;
                            int iCounter2 = 0;
                            //0の場合は、該当する番号名称を表示する。
                            if (null != m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDispDataTypeSearch].stDispStringList)
                            {
                                if (null == m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDispDataTypeSearch].stDispStringList[iStrlevel].szDispString)
                                {
                                    szDispOpeComment += m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDispDataTypeSearch].stDispStringList[iStrlevel].szTitle;
                                    szDispOpeComment += devData.ToString();
                                    szDispOpeComment += "\n";
                                }
                                else
                                {
                                    iCounter2 = m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDispDataTypeSearch].stDispStringList.Count;
                                    for (iSearchCounter2 = 0; iSearchCounter2 < iCounter2; iSearchCounter2++)
                                    {
                                        if ((m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDispDataTypeSearch].stDispStringList[iSearchCounter2].iLevel == iStrlevel)
                                            && (m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDispDataTypeSearch].stDispStringList[iSearchCounter2].iData == (int)devData))
                                        {
                                            szDispOpeComment += m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDispDataTypeSearch].stDispStringList[iSearchCounter2].szTitle;
                                            szDispOpeComment += m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDispDataTypeSearch].stDispStringList[iSearchCounter2].szDispString;
                                            szDispOpeComment += "\n";
                                            break;
                                        }
                                    }
                                }
                            }
                            // Struct mode ends once the level passes the last level, and the level
                            // counters are reset for the next struct.
                            iStrlevel++;
                            if (iStrOldLevel < iStrlevel)
                            {
                                bIsStringLocation = false;
                                iStrOldLevel = 0;
                                iStrlevel = 0;
                            }
                        }


                        //ステップNo　取得
                        if (usFlag == usNumBit)
                        {
                            if (m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].szAddString.Contains(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_QUATERNIONDIMENSION)))
                            {
                                // A flag bit in the fourth byte of localDataList decides whether
                                // the number is kept; -1 marks it as not valid.
                                if (0 != (localDataList[3] & 0x04))
                                {
                                    stProfileJumpInfo.iSfcStepNo = (int)devData;
                                }
                                else
                                {
                                    //ファイル名なので正しくない情報として扱う。
                                    stProfileJumpInfo.iSfcStepNo = -1;
                                }
                            }
                            //ステップNo　取得
                            else if (m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].szAddString.Contains(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_DESIREDSTEP)))
                            {
                                // The step number is always stored; the flag bit in the fourth
                                // byte only sets bStepNoFlag.
                                stProfileJumpInfo.iStepNo = (int)devData;
                                //ファイル名なので正しくない情報として扱う。
                                if (0 == (localDataList[3] & 0x10))
                                {
                                    stProfileJumpInfo.bStepNoFlag = false;
                                }
                                else
                                {
                                    stProfileJumpInfo.bStepNoFlag = true;
                                }

                            }
                            //IO　取得
                            else if (m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].szAddString.Contains(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_FIVECOMPLEMENT)))
                            {
                                stProfileJumpInfo.iIO = (int)devData;
                            }
                            //パラメータID　取得
                            else if (m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].szAddString.Contains(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_PARAMETERID)))
                            {
                                stProfileJumpInfo.iParamID = (int)devData;
                            }
                            //FB名　取得
                            else if (m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].szAddString.Contains("FB"))
                            {
                                stProfileJumpInfo.iFBNo = (int)devData;
                            }
                            //ブロック名　取得
                            else if (m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].szAddString.Contains(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_SIXCOMPLEMENT)))
                            {
                                stProfileJumpInfo.iBlockNo = (int)devData;
                            }
                            //SFCﾄﾗﾝｼﾞｼｮﾝNo取得
                            else if (m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].szAddString.Contains(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_UNITDIAGNOSTICS_SEVENCOMPLEMENT)))
                            {
                                // Same pattern as the step above: the value is kept only when its
                                // flag bit in the fourth byte is set, otherwise -1.
                                if (0 != (localDataList[3] & 0x08))
                                {
                                    stProfileJumpInfo.iSfcTransitionNo = (int)devData;
                                }
                                else
                                {
                                    //ファイル名なので正しくない情報として扱う。
                                    stProfileJumpInfo.iSfcTransitionNo = -1;
                                }
                            }

                            //文字列取得
                            if (-1 == m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].iByteSize)
                            {
                                // The file name keeps the terminating '\0' character read by the
                                // string loop.
                                stProfileJumpInfo.szFileName = szStringLocalBuffer;
                            }
                        }
                        //Pj jump取得
                        if (m_stAnalysisInfo[iBufferSearchCounter].stEachDataList[iDataTypeSearch].szAddString.Contains("PJMP:"))
                        {
                            // A PJMP item's value is a count; devData is unsigned, so only zero
                            // ends the parse here.
                            if (0 >= devData)
                            {
                                break;
                            }
                            int pjJumpIndex = 0;
                            int pjJumpLoopMax = (int)devData;
                            // The count is capped at 10 to fit the fixed array. Example: a count
                            // of 12 stores 10 and reads 20 bytes.
                            if (10 <= pjJumpLoopMax)
                            {
                                pjJumpLoopMax = 10;
                            }

                            stProfileJumpInfo.iParamTargetNoCount = pjJumpLoopMax;
                            // The array is created only when missing; an existing array is reused,
                            // so slots past the new count keep their earlier values.
                            if (null == stProfileJumpInfo.iParamTargetNoList)
                            {
                                stProfileJumpInfo.iParamTargetNoList = new int[10];
                            }

                            for (pjJumpIndex = 0; pjJumpIndex < pjJumpLoopMax; pjJumpIndex++)
                            {
                                // Each target number is a big-endian 16-bit value.
                                usDevData = localDataList[iDataReadCounter];
                                iDataReadCounter++;
                                usDevData = (ushort)(usDevData << 8);
                                usDevData += localDataList[iDataReadCounter];
                                iDataReadCounter++;
                                stProfileJumpInfo.iParamTargetNoList[pjJumpIndex] = (int)usDevData;
                            }
                            // A PJMP item ends parsing for this profile entry, whether or not
                            // later items remain.
                            break;
                        }

                        //Byte countを加算する
                        iDataTypeSearch++;
                        //構造体の場合は、SizeMinus分を加算する
                        if (!bIsStringLocation)
                        {
                            // Outside struct mode both indexes advance together.
                            iDispDataTypeSearch = iDataTypeSearch;
                        }
                        else
                        {
                            // In struct mode the item index is put back and the display index does
                            // not move, so the next pass reads the same item's next struct member
                            // at the next level.
                            iDataTypeSearch--;
                        }

                    }

                }
            }
            // Always true; the caller reads bJump and the fields written into stProfileJumpInfo.
            return bRet;
        }
        #endregion
    }
}
