/*
 * Holds one multi-master station row as display strings and converts it to and from the numeric
 * ST_PARAM_MULTIMASTERFUNC_SETTING record. SetEditValue fills the strings from a record. It turns
 * a network number of 0 and point or address values of 0xFFFF into blanks, and derives each end
 * address from the start address and point count. GetEditValue reverses this, mapping blanks back
 * to those values. Between the two, the grid reads and writes single cells through GetString and
 * SetString using column numbers 1 to 7. Network and point cells are normalized to plain decimal
 * on write, while address cells are stored exactly as given.
 */
using Mileria.GXW3.Utility.Managed.Parameter;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>NetFMultiMasterItemInfo</summary>
    public partial class NetFMultiMasterItemInfo
    {
        /// <summary>MultiMaster表示値</summary>
        public class MultiMasterItemDisp
        {
            //NET側の表現なので、文字列で持つのみ。


            /// <summary>網番号</summary>
            public string szNetworkNo;
            /// <summary>RX/RY送信ポイント</summary>
            public string szRXYPoint;
            /// <summary>RX/RY先頭アドレス</summary>
            public string szRXYBegin;
            /// <summary>RX/RY末尾アドレス</summary>
            public string szRXYLast;
            /// <summary>RWw/RWr送信ポイント</summary>
            public string szRWrwPoint;
            /// <summary>RWw/RWr先頭アドレス</summary>
            public string szRWrwBegin;
            /// <summary>RWw/RWr末尾アドレス</summary>
            public string szRWrwLast;

            /// <summary>コンストラクタ</summary>
            public MultiMasterItemDisp()
            {
                // Every field starts as an empty string rather than null, and the IsNullOrEmpty
                // tests throughout treat that as the not-set state.
                Initialize();
            }


            /// <summary>デフォルト値に戻す</summary>
            public void Initialize()
            {            
                // Empty is the blank state for every field; GetEditValue turns it back into 0 for
                // the network number and 0xFFFF for points and addresses.
                szNetworkNo = string.Empty;
                szRXYPoint = string.Empty;
                szRXYBegin = string.Empty;
                szRXYLast = string.Empty;
                szRWrwPoint = string.Empty;
                szRWrwBegin = string.Empty;
                szRWrwLast = string.Empty;
            }

            /// <summary>文字列を取得</summary>
            /// <param name="iCol">列</param>
            /// <param name="szValue">文字列</param>
            /// <returns>正常終了はtrue</returns>
            public bool GetString(int iCol, out string szValue)
            {
                // Preset so the caller gets an empty string, not a stale value, when the column is
                // outside 1 to 7 and false is returned.
                szValue = string.Empty;
                switch (iCol)
                {
                    // 網番号
                    case 1: szValue = szNetworkNo; break;
                    // RX_RY送信ポイント
                    case 2: szValue = szRXYPoint; break;
                    // RX_RY先頭アドレス
                    case 3: szValue = szRXYBegin; break;
                    // RX_RY末尾アドレス
                    case 4: szValue = szRXYLast; break;
                    // RW_Rw送信ポイント
                    case 5: szValue = szRWrwPoint; break;
                    // RW_Rw先頭アドレス
                    case 6: szValue = szRWrwBegin; break;
                    // RW_Rw末尾アドレス
                    case 7: szValue = szRWrwLast; break;
                    // 無効
                    default: return false;
                }
                return true;
            }

            /// <summary>文字列を編集対象に設定</summary>
            /// <param name="iCol">列</param>
            /// <param name="szValue">文字列</param>
            /// <returns>正常終了はtrue</returns>
            public bool SetString(int iCol, string szValue)
            {
                string szSrc = szValue;

                switch (iCol)
                {
                    // 網番号
                    case 1:
                        {
                            // 変更が無いときは、falseを返す
                            Normalize(ref szSrc);
                            // The comparison happens after normalization, so typing 032 over a
                            // stored 32 counts as no change and returns false.
                            // MultiMasterControl.SetValueString uses that false to skip
                            // reallocating addresses.
                            if( szNetworkNo == szSrc) { return false; }

                            szNetworkNo = szSrc;
                        }
                        break;
                    // RX_RY送信ポイント
                    case 2:
                        {
                            // 変更が無いときは、falseを返す
                            Normalize(ref szSrc);
                            if(szRXYPoint == szSrc) { return false; }

                            szRXYPoint = szSrc;
                        }
                        break;
                    //RX_RY先頭アドレス
                    case 3:
                        {
                            // Address columns skip Normalize and the change check. The hexadecimal
                            // text written by MultiMasterControl is stored as is, and true is
                            // returned even when the value did not change.
                            szRXYBegin = szSrc;
                        }
                        break;
                    // RX_RY末尾アドレス
                    case 4:
                        {
                            szRXYLast = szSrc;
                        }
                        break;
                    // RW_Rw送信ポイント
                    case 5:
                        {
                            // 変更が無いときは、falseを返す
                            Normalize(ref szSrc);
                            if(szRWrwPoint == szSrc) { return false; }

                            szRWrwPoint = szSrc;
                        }
                        break;
                    // RW_Rw先頭アドレス
                    case 6:
                        {
                            szRWrwBegin = szSrc;
                        }
                        break;
                    // RW_Rw末尾アドレス
                    case 7:
                        {
                            szRWrwLast = szSrc;
                        }
                        break;
                    // Fail!
                    default: return false;
                }
                //値が設定できた
                return true;
            }


            /// <summary>編集値をエディタ画面の表示形式に変換する</summary>
            /// <param name="stEditValue">編集値情報</param>
            public void SetEditValue(ST_PARAM_MULTIMASTERFUNC_SETTING stEditValue)
            {
                // Reset first so any field whose source value is the not-set value ends up empty,
                // rather than keeping text from an earlier record.
                Initialize();
                // Only the network number uses 0 as its not-set value; point and address fields
                // use 0xFFFF instead.
                if (stEditValue.dwNetworkNo != 0) { szNetworkNo = stEditValue.dwNetworkNo.ToString(); }
                if (0xFFFF != stEditValue.dwRXYSendPoint) { szRXYPoint     = stEditValue.dwRXYSendPoint.ToString(); }
                if (0xFFFF != stEditValue.dwRXYTopAddr) 
                { 
                    // Addresses are shown as four-digit uppercase hexadecimal, which GetEditValue
                    // parses back with HexNumber.
                    szRXYBegin   = stEditValue.dwRXYTopAddr.ToString("X4");
                    // The end address is not part of the record and is computed as start + points
                    // - 1, so start 0x0100 with 32 points gives 0x011F.
                    szRXYLast    = (stEditValue.dwRXYTopAddr + stEditValue.dwRXYSendPoint - 1).ToString("X4");
                }
                if (0xFFFF != stEditValue.dwRWSendPoint) { szRWrwPoint   = stEditValue.dwRWSendPoint.ToString(); }
                if (0xFFFF != stEditValue.dwRWTopAddr) 
                {
                    szRWrwBegin  = stEditValue.dwRWTopAddr.ToString("X4");
                    szRWrwLast   = (stEditValue.dwRWTopAddr + stEditValue.dwRWSendPoint - 1).ToString("X4");
                }           
            }

            /// <summary>編集対象を内部形式に変換する</summary>
            /// <param name="stEditValue">編集値情報</param>
            public void GetEditValue(out ST_PARAM_MULTIMASTERFUNC_SETTING stEditValue)
            {
                // Starts from a new record; each field is then either parsed from its string or
                // set to its not-set value. The end-address strings are never read, since the
                // record holds only the start address and point count.
                stEditValue = new ST_PARAM_MULTIMASTERFUNC_SETTING();

                // 文字列情報がある場合数値に変換する
                //網番号
                if ( !string.IsNullOrEmpty(szNetworkNo))
                {
                    // If parsing fails, TryParse leaves the field 0, the same value a blank
                    // network number gets.
                    uint.TryParse(szNetworkNo, out stEditValue.dwNetworkNo);
                }
                else
                {
                    // 設定しない場合は0をセット
                    stEditValue.dwNetworkNo = 0;
                }

                //RX/RY送信ポイント
                if ( !string.IsNullOrEmpty(szRXYPoint) )
                {
                    // Point counts are decimal. A failed parse yields 0, not the 0xFFFF used for a
                    // blank.
                    uint.TryParse(szRXYPoint, out stEditValue.dwRXYSendPoint);
                }
                else
                {
                    // 設定しない場合は0ｘffffをセット
                    stEditValue.dwRXYSendPoint = 0xFFFF;
                }

                //RX/RYの先頭アドレス
                if ( !string.IsNullOrEmpty(szRXYBegin))
                {
                    // Start addresses are parsed as hexadecimal to match the X4 text written by
                    // SetEditValue and by MultiMasterControl. Invariant culture keeps regional
                    // settings from changing the result.
                    uint.TryParse(szRXYBegin, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out stEditValue.dwRXYTopAddr);
                }
                else
                {
                    // 設定しない場合は0ｘffffをセット
                    stEditValue.dwRXYTopAddr = 0xFFFF;
                }

                //RWw/RWrの送信ポイント
                if ( !string.IsNullOrEmpty(szRWrwPoint) )
                {
                    uint.TryParse(szRWrwPoint, out stEditValue.dwRWSendPoint);
                }
                else
                {
                    // 設定しない場合は0ｘffffをセット
                    stEditValue.dwRWSendPoint = 0xFFFF;
                }

                //RWw/RWr先頭アドレス
                if ( !string.IsNullOrEmpty(szRWrwBegin) )
                {
                    uint.TryParse(szRWrwBegin, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out stEditValue.dwRWTopAddr);
                }
                else
                {
                    // 設定しない場合は0ｘffffをセット
                    stEditValue.dwRWTopAddr = 0xFFFF;
                }
            }
            
            /// <summary>文字列を数値化して正規化する</summary>
            /// <param name="szNormalize">正規化対象文字列</param>
            /// <returns>なし</returns>
            private void Normalize(ref string szNormalize)
            {
                // Empty input is left as is. Anything else is reparsed as a decimal uint and
                // rewritten, so 007 becomes 7, and text that does not parse, such as a negative
                // number, becomes 0.
                if ( !string.IsNullOrEmpty(szNormalize) )
                {
                    uint uiValue = 0;
                    uint.TryParse(szNormalize, out uiValue);
                    szNormalize = uiValue.ToString();
                }
            }
        }
    }
}
