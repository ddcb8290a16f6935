/*
 * Holds one device's name, its type codes and a saved buffer of 16-bit values, and defines the
 * numeric data-type codes used with such data. The constructor fills wValueList with 1024 zeros.
 * Any index from 0 to 1023 can therefore be read or assigned right after construction, without
 * calling Add. lValueSize is not set there and stays 0 until a caller assigns it. Defined keeps
 * the data-type codes as static UInt16 fields.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// DZDeviceDataクラス
    /// デバイスデータアクセス
    /// </summary>
    public class DZDeviceData
    {
        //デバイス名
        public String bstrDevName;

        //デバイス名種別
        public UInt16 wDevNameType;

        //デバイス種別
        public UInt16 wDeviceType;

        //拡張デバイス種別
        public UInt16 wExDeviceType;

        //退避メモリ値
        public List<UInt16> wValueList;

        //退避メモリのバイト数
        public Int32 lValueSize;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DZDeviceData()
        {
            //1024要素のリストを作成し、初期化する
            wValueList = new List<UInt16>();
            // The do-while body runs before the test, so a start of 1024 gives exactly 1024
            // passes: 1024 down to 1, then the loop stops when the count reaches 0.
            UInt32 lCount = 1024;
            do
            {
                // Each zero fills one slot. The list ends with Count 1024, so callers can set
                // elements by index instead of growing the list.
                wValueList.Add(0);
                lCount--;

            } while (lCount > 0);
        }
    }

    /// <summary>
    /// The codes are static fields, not const, so they can be reassigned at run time and cannot be
    /// used as switch case labels.
    /// </summary>
    public struct Defined
    {
        /// <summary>
        /// The codes are not contiguous: 1 to 16 for concrete types, 50 to 58 for the ANY groups,
        /// 100 to 103, and 200.
        /// </summary>
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_BOOL                      = 1;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_INT                       = 2;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_DINT                      = 3;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_WORD                      = 4;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_DWORD                     = 5;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_REAL                      = 6;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_TIME                      = 7;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_STRING                    = 8;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_STRUCT                    = 9;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_ARRAY                     = 10;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_TIMER                     = 11;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_RETENTIVETIMER            = 12;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_COUNTER                   = 13;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_POINTER                   = 14;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_FB                        = 15;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_LREAL                     = 16;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_ANY                       = 50;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_ANY_NUM                   = 51;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_ANY_BIT                   = 52;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_ANY_INT                   = 53;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_ANY16                     = 54;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_ANY32                     = 55;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_ANYSIMPLE                 = 56;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_ANY_REAL                  = 57;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_ANY64                     = 58;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_IDENT                     = 100;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_BASE                      = 101;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_IDENTARRAY                = 102;
        /// <summary>
        /// UNDEFINED is 0, the default of an unset UInt16, so a code field that was never assigned
        /// reads as undefined.
        /// </summary>
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_UNDEFINED                 = 0;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_NWLABEL                   = 103;
        public static UInt16 DZDEF_DAB_COMP_DATATYPE_VIRTUAL_DEVICE            = 200;
    }
}
