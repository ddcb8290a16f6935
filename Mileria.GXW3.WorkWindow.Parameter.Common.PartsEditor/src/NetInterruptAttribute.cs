/*
 * Wraps the network interrupt window settings and answers the lookups the interrupt grid needs.
 * These are combo lists per column, conversions between device, detect and interrupt names and
 * their codes, address text in the device's radix, and range checks. Every answer comes from lists
 * in the held struct, searched by first match, so the struct must be set through WndInfo before
 * any lookup. Device kinds are told apart only by the wLot value of the matching device entry.
 */
using System;
using System.Globalization;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetInterruptAttribute
    {
        /// <summary>
        /// Source of every lookup; WndInfo replaces it as a whole.
        /// </summary>
        private ST_PARAM_WNDINFO_NETINTERRUPT m_stWndInfo;
        private uint m_dwItemSettingType;

        public NetInterruptAttribute()
        {
            m_dwItemSettingType = 0;
        }

        public ST_PARAM_WNDINFO_NETINTERRUPT WndInfo
        {
            get { return m_stWndInfo; }
            set { m_stWndInfo = value; }
        }

        public uint SettingType
        {
            get { return m_dwItemSettingType; }
            set { m_dwItemSettingType = value; }
        }

        public uint NodeID
        {
            get { return m_stWndInfo.dwNodeID; }
        }

        public uint MaxRegistCnt
        {
            get { return m_stWndInfo.dwRegistMaxCount; }
        }

        public uint WordDevPoint
        {
            get { return m_stWndInfo.dwWordDevPoint; }
        }

        public uint CommentMaxLen
        {
            get { return m_stWndInfo.dwCommentMaxLen; }
        }

        /// <summary>
        /// The description list is indexed by grid column, so iCol must fall inside that list.
        /// </summary>
        public string GetDescription( int iCol )
        {
            return m_stWndInfo.szDescription[iCol];
        }

        // 入力タイプ設定
        public ushort GetInputType( int iCol )
        {
            ushort usInputType = 2;

            // Maps the column to a type code. Columns 1, 3 and 4 give 1; 2 and 5 give 2; 6 and 7
            // give 3; any other column gives 0.
            switch ( iCol )
            {
                case 1:
                case 3:
                case 4:
                    usInputType = 1;
                    break;
                case 2:
                case 5:
                    usInputType = 2;
                    break;
                case 6:
                case 7:
                    usInputType = 3;
                    break;
                default:
                    usInputType = 0;
                    break;
            }
            return usInputType;
        }

        public string GetComboSelection( string szDevCode, int iCol )
        {
            // Every list starts with a single-space entry, so each combo offers a blank choice
            // first. Items are appended with a trailing "|"; for example, device items A and B
            // give " |A|B|".
            string szSelection = " |";
            switch ( iCol )
            {
                case NetInterruptColType.DevCode:
                    foreach ( ST_PARAM_WNDINFO_COMBO stInfo in m_stWndInfo.stDeviceCombo )
                    {
                        szSelection = szSelection + stInfo.szItemName + "|";
                    }
                    break;
                case NetInterruptColType.Detect:
                    // A device with wLot 0 gets only the first detect method, and wLot 1 or 16
                    // gets all of them. A device with wLot 255, or a blank code, gets an empty
                    // string; a device with any other wLot keeps just the blank entry.
                    if ( IsChannel( szDevCode ) )
                    {
                        szSelection = szSelection + m_stWndInfo.stDetectMethod[0].szItemName + "|";
                    }
                    else if ( IsBitDevice( szDevCode ) || IsWordDevice( szDevCode ) )
                    {
                        foreach ( ST_PARAM_WNDINFO_COMBO stInfo in m_stWndInfo.stDetectMethod )
                        {
                            szSelection = szSelection + stInfo.szItemName + "|";
                        }
                    }
                    else if ( IsScanFinished( szDevCode ) || IsDevComboEmpty( szDevCode ) )
                    {
                        szSelection = "";
                    }
                    break;
                case NetInterruptColType.Interrupt:
                    // The conditions come from the bit, word or channel list when the device's
                    // wLot is 1, 16 or 0. Columns other than the three handled here return an
                    // empty string.
                    if ( IsBitDevice( szDevCode ) )
                    {
                        foreach ( ST_PARAM_WNDINFO_COMBO stInfo in m_stWndInfo.stCondBit )
                        {
                            szSelection = szSelection + stInfo.szItemName + "|";
                        }
                    }
                    else if ( IsWordDevice( szDevCode ) )
                    {
                        foreach ( ST_PARAM_WNDINFO_COMBO stInfo in m_stWndInfo.stCondWord )
                        {
                            szSelection = szSelection + stInfo.szItemName + "|";
                        }
                    }
                    else if ( IsChannel( szDevCode ) )
                    {
                        foreach ( ST_PARAM_WNDINFO_COMBO stInfo in m_stWndInfo.stCondChanel )
                        {
                            szSelection = szSelection + stInfo.szItemName + "|";
                        }
                    }
                    else if ( IsScanFinished( szDevCode ) || IsDevComboEmpty( szDevCode ) )
                    {
                        szSelection = "";
                    }
                    break;
                default:
                    szSelection = "";
                    break;
            }
            return szSelection;
        }

        public string ConvertSettingValue( ushort wRadix, string szSettingValue )
        {
            // Radix 0 reads the text as hex and writes decimal; any other radix reads decimal and
            // writes uppercase hex. Text that fails to parse becomes "0". Example: "1A" with radix
            // 0 gives "26", and "26" with another radix gives "1A".
            uint dwValue = 0;
            string szConvertedValue = "";
            if ( wRadix == 0 )
            {
                UInt32.TryParse( szSettingValue, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out dwValue );
                szConvertedValue = dwValue.ToString();
            }
            else
            {
                UInt32.TryParse( szSettingValue, out dwValue );
                szConvertedValue = dwValue.ToString( "X" );
            }
            return szConvertedValue;

        }

        public ushort GetRadix( string szDevCode, int iCol )
        {

            // The radix comes from the first device entry whose name matches.
            return m_stWndInfo.stDevInfo.Find( info => szDevCode == info.szDevName ).wRadix;
        }

        public uint GetSettingValuePoint()
        {
            return m_stWndInfo.dwWordDevPoint;
        }

        public bool IsDevComboEmpty( string szDev )
        {
            // A single space counts as empty, matching the blank first entry that
            // GetComboSelection adds to every list.
            return ( string.IsNullOrEmpty( szDev ) ) || ( " " == szDev );
        }

        public bool IsBitDevice( string szDevCode )
        {
            ST_PARAM_WNDINFO_DEVINFO stDevInfo = m_stWndInfo.stDevInfo.Find( info => szDevCode == info.szDevName );
            // The device kind is decided by wLot alone: 1 here, 16 for IsWordDevice, 0 for
            // IsChannel and 255 for IsScanFinished.
            return ( 1 == stDevInfo.wLot );
        }

        public bool IsWordDevice( string szDevCode )
        {
            ST_PARAM_WNDINFO_DEVINFO stDevInfo = m_stWndInfo.stDevInfo.Find( info => szDevCode == info.szDevName );
            return ( 16 == stDevInfo.wLot );
        }

        public bool IsChannel( string szDevCode )
        {

            // Unlike the Find-based tests, a name with no matching entry returns false here
            // directly instead of reading a wLot.
            foreach ( ST_PARAM_WNDINFO_DEVINFO stDeviceInfo in m_stWndInfo.stDevInfo )
            {
                if ( szDevCode == stDeviceInfo.szDevName )
                {
                    return ( stDeviceInfo.wLot == 0 );
                }
            }
            return false;
        }

        public bool IsScanFinished( string szDevCode )
        {
            ST_PARAM_WNDINFO_DEVINFO stDevInfo = m_stWndInfo.stDevInfo.Find( info => szDevCode == info.szDevName );
            return ( 255 == stDevInfo.wLot );
        }

        public string GetDevCodeString( uint dwDevCode, uint dwNumberOffset )
        {
            // Both the code and the number offset must match, so entries that share a code are
            // told apart by their offset.
            return m_stWndInfo.stDevInfo.Find( info => dwDevCode == info.dwDevCode && dwNumberOffset == info.dwDevNumOffset ).szDevName;
        }

        public uint GetDevCodeValue( string szDevCode )
        {
            return m_stWndInfo.stDevInfo.Find( info => szDevCode == info.szDevName ).dwDevCode;
        }

        public string GetDetectString( uint dwDetect )
        {
            return m_stWndInfo.stDetectMethod.Find( info => dwDetect == info.dwItemID ).szItemName;
        }

        public uint GetDetectValue( string szDetect )
        {
            return m_stWndInfo.stDetectMethod.Find( info => szDetect == info.szItemName ).dwItemID;
        }

        public string GetInterruptString( uint dwInterrupt )
        {
            // The bit, word and channel lists are searched in that order and the first hit wins,
            // so an ID found in more than one list resolves to the earlier list's name. No hit
            // gives an empty string.
            int iIndex = m_stWndInfo.stCondBit.FindIndex( info => dwInterrupt == info.dwItemID );
            if ( -1 != iIndex )
            {
                return m_stWndInfo.stCondBit[iIndex].szItemName;
            }
            iIndex = m_stWndInfo.stCondWord.FindIndex( info => dwInterrupt == info.dwItemID );
            if ( -1 != iIndex )
            {
                return m_stWndInfo.stCondWord[iIndex].szItemName;
            }

            iIndex = m_stWndInfo.stCondChanel.FindIndex( info => dwInterrupt == info.dwItemID );
            if ( -1 != iIndex )
            {
                return m_stWndInfo.stCondChanel[iIndex].szItemName;
            }
            return "";
        }

        public uint GetInterruptValue( string szInterrupt )
        {
            // Uses the same search order as GetInterruptString; a name found in no list gives 0.
            int iIndex = m_stWndInfo.stCondBit.FindIndex( info => szInterrupt == info.szItemName );
            if ( -1 != iIndex )
            {
                return m_stWndInfo.stCondBit[iIndex].dwItemID;
            }
            iIndex = m_stWndInfo.stCondWord.FindIndex( info => szInterrupt == info.szItemName );
            if ( -1 != iIndex )
            {
                return m_stWndInfo.stCondWord[iIndex].dwItemID;
            }
            iIndex = m_stWndInfo.stCondChanel.FindIndex( info => szInterrupt == info.szItemName );
            if ( -1 != iIndex )
            {
                return m_stWndInfo.stCondChanel[iIndex].dwItemID;
            }
            return 0;
        }

        public string GetDevAddrString( uint dwDevCode, uint dwDevNo )
        {
            // Matches on device code only and takes the first entry. Radix 10 writes plain
            // decimal, any other radix five-digit uppercase hex; for example, 255 gives "255" or
            // "000FF".
            ST_PARAM_WNDINFO_DEVINFO stInfo = m_stWndInfo.stDevInfo.Find( info => dwDevCode == info.dwDevCode );
            string szAddr = "";
            if ( 10 == stInfo.wRadix )
            {
                szAddr = "" + dwDevNo;
            }
            else
            {
                szAddr = dwDevNo.ToString( "X5" );
            }
            return szAddr;
        }

        public string GetDevAddrString( string szDevCode, string szDevNo )
        {
            // Null or empty input is returned unchanged. Otherwise the number is parsed in the
            // device's radix and rewritten, so "ff" on a hex device comes back as "000FF".
            if ( string.IsNullOrEmpty( szDevNo ) )
            {
                return szDevNo;
            }

            ST_PARAM_WNDINFO_DEVINFO stInfo = m_stWndInfo.stDevInfo.Find( info => szDevCode == info.szDevName );
            uint dwConvDevNo = GetDevAddrValue( szDevCode, szDevNo );
            return GetDevAddrString( stInfo.dwDevCode, dwConvDevNo );
        }

        public uint GetDevAddrValue( string szDevCode, string szDevNo )
        {
            ST_PARAM_WNDINFO_DEVINFO stInfo = m_stWndInfo.stDevInfo.Find( info => szDevCode == info.szDevName );
            uint dwDevNo = 0;
            // Parses decimal for radix 10 and hex for anything else; a failed parse leaves 0.
            if ( 10 == stInfo.wRadix )
            {
                UInt32.TryParse( szDevNo, out dwDevNo );
            }
            else
            {
                UInt32.TryParse( szDevNo, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out dwDevNo );
            }
            return dwDevNo;
        }

        public string GetSettingValueString( uint dwValue )
        {
            return dwValue.ToString();
        }

        public uint GetSettingValueValue( ushort wWordInputType, string szValue )
        {
            uint dwValue = 0;
            // Input type 0 parses decimal and any other type parses hex; text that cannot be
            // parsed yields 0.
            if ( wWordInputType == 0 )
            {
                UInt32.TryParse( szValue, out dwValue );
            }
            else
            {
                UInt32.TryParse( szValue, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out dwValue );
            }
            return dwValue;
        }

        public uint GetNumberOffset( string szDevName)
        {
            return m_stWndInfo.stDevInfo.Find( info => szDevName == info.szDevName ).dwDevNumOffset;
        }

        public bool CheckDeviceRange( string szDevCode, string szDevNo, bool bLinkPointExtend = false, ushort usModeSettingVersion = 0 )
        {
            uint dwDevNo = GetDevAddrValue( szDevCode, szDevNo );
            // The entry must match the name, the extension flag (as 0 or 1) and the mode-setting
            // version.
            ST_PARAM_WNDINFO_DEVINFO stInfo = m_stWndInfo.stDevInfo.Find( info => szDevCode == info.szDevName && Convert.ToUInt16( bLinkPointExtend ) == info.usLinkPointExtend && usModeSettingVersion == info.usModeSettingVersion );

            //指定した拡張リンク点数指定機能のフラグで条件を探したが見つからなかった場合、通常のデバイスの情報を取得する(lX/lYのみ該当)
            if ( string.IsNullOrEmpty( stInfo.szDevName ) )
            {
                // The non-extended entry is tried only when the extended one was requested.
                if ( bLinkPointExtend )
                {
                    stInfo = m_stWndInfo.stDevInfo.Find( info => szDevCode == info.szDevName && Convert.ToUInt16( false ) == info.usLinkPointExtend && usModeSettingVersion == info.usModeSettingVersion );
                }
            }

            // The number must be below the device's point count. For a decimal device with
            // dwDevPoint 100, "99" passes and "100" fails.
            if ( stInfo.dwDevPoint <= dwDevNo )
            {
                return false;
            }

            // 設定範囲なし
            // 条件：デバイス点数が0　探索方式が点数のもの（lN）
            if ( ( dwDevNo == 0 ) && ( stInfo.wLot == 0 ) )
            {
                return false;
            }

            return true;
        }
    }
}
