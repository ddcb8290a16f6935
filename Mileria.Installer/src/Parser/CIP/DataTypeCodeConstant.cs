using System;
using System.Windows.Forms;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// データ型コード定数クラス
    /// </summary>
    public class DataTypeCodeConstant
    {
        /// <summary>
        /// Boolean
        /// </summary>
        public static readonly byte BOOLType = 0xC1;
        /// <summary>
        /// SINT
        /// </summary>
        public static readonly byte SINTType = 0xC2;
        /// <summary>
        /// INT
        /// </summary>
        public static readonly byte INTType = 0xC3;
        /// <summary>
        /// DINT
        /// </summary>
        public static readonly byte DINTType = 0xC4;
        /// <summary>
        /// LINT
        /// </summary>
        public static readonly byte LINTType = 0xC5;
        /// <summary>
        /// USINT
        /// </summary>
        public static readonly byte USINTType = 0xC6;
        /// <summary>
        /// UINT
        /// </summary>
        public static readonly byte UINTType = 0xC7;
        /// <summary>
        /// UDINT
        /// </summary>
        public static readonly byte UDINTType = 0xC8;
        /// <summary>
        /// ULINT
        /// </summary>
        public static readonly byte ULINTType = 0xC9;
        /// <summary>
        /// REAL
        /// </summary>
        public static readonly byte REALType = 0xCA;
        /// <summary>
        /// LREAL
        /// </summary>
        public static readonly byte LREALType = 0xCB;
        /// <summary>
        /// STIME
        /// </summary>
        public static readonly byte STIMEType = 0xCC;
        /// <summary>
        /// DATE
        /// </summary>
        public static readonly byte DATEType = 0xCD;
        /// <summary>
        /// TIME_OF_DAY
        /// </summary>
        public static readonly byte TIME_OF_DAYType = 0xCE;
        /// <summary>
        /// DATE_AND_TIME
        /// </summary>
        public static readonly byte DATE_AND_TIMEType = 0xCF;
        /// <summary>
        /// STRING
        /// </summary>
        public static readonly byte STRINGType = 0xD0;
        /// <summary>
        /// BYTE
        /// </summary>
        public static readonly byte BYTEType = 0xD1;
        /// <summary>
        /// WORD
        /// </summary>
        public static readonly byte WORDType = 0xD2;
        /// <summary>
        /// DWORD
        /// </summary>
        public static readonly byte DWORDType = 0xD3;
        /// <summary>
        /// LWORD
        /// </summary>
        public static readonly byte LWORDType = 0xD4;
        /// <summary>
        /// STRING2
        /// </summary>
        public static readonly byte STRING2Type = 0xD5;
        /// <summary>
        /// FTIME
        /// </summary>
        public static readonly byte FTIMEType = 0xD6;
        /// <summary>
        /// LTIME
        /// </summary>
        public static readonly byte LTIMEType = 0xD7;
        /// <summary>
        /// ITIME
        /// </summary>
        public static readonly byte ITIMEType = 0xD8;
        /// <summary>
        /// STRINGN
        /// </summary>
        public static readonly byte STRINGNType = 0xD9;
        /// <summary>
        /// SHORT_STRING
        /// </summary>
        public static readonly byte SHORT_STRINGType = 0xDA;
        /// <summary>
        /// TIME
        /// </summary>
        public static readonly byte TIMEType = 0xDB;
        /// <summary>
        /// EPATH
        /// </summary>
        public static readonly byte EPATHType = 0xDC;
        /// <summary>
        /// ENGUNIT
        /// </summary>
        public static readonly byte ENGUNITType = 0xDD;
        /// <summary>
        /// STRINGI
        /// </summary>
        public static readonly byte STRINGIType = 0xDE;
    }
    /// <summary>
    /// 旧データ型コード定数クラス
    /// </summary>
    public class DataTypeCodeLegacy
    {
        /// <summary>
        /// ユーザ定義外のデータ型かどうかの判定を行う
        /// </summary>
        /// <param name="ucCode">判定するデータコード</param>
        /// <returns>判定結果 true:ユーザ定義外 false：ユーザ定義</returns>
        public static bool IsLegacyCode(byte ucCode)
        {
            // The check is a plain numeric range over the legacy code table, so it depends on
            // WORDType (0x01) staying the lowest and LWORDType (0x1A) the highest legacy code.
            // Every value from 0x01 to 0x1A counts, including codes not declared here, and 0x00 or
            // anything from 0x1B up returns false. For example 0x0B (legacy REAL) gives true,
            // while 0xCA (current REAL) gives false because it lies far above the legacy range.
            // Adding a legacy code outside 0x01..0x1A, or renumbering the bounds, silently changes
            // which codes this accepts.
            if ((ucCode <= LWORDType) &&
                (ucCode >= WORDType))
            {
                // A true result means the byte belongs to the legacy code table, which the summary
                // calls outside the user-defined types. Callers should read it only as membership
                // in 0x01..0x1A.
                return (true);
            }

            // Any code outside the legacy range falls through to false, including current codes
            // and codes that match neither table, so false does not on its own prove the code is a
            // valid current type.
            return (false);
        }


        /// <summary>
        /// WORD
        /// </summary>
        public static readonly byte WORDType = 0x01;
        /// <summary>
        /// UINT
        /// </summary>
        public static readonly byte UINTType = 0x02;
        /// <summary>
        /// INT
        /// </summary>
        public static readonly byte INTType = 0x03;
        /// <summary>
        /// BOOL
        /// </summary>
        public static readonly byte BOOLType = 0x04;
        /// <summary>
        /// SINT
        /// </summary>
        public static readonly byte SINTType = 0x05;
        /// <summary>
        /// DINT
        /// </summary>
        public static readonly byte DINTType = 0x06;
        /// <summary>
        /// LINT
        /// </summary>
        public static readonly byte LINTType = 0x07;
        /// <summary>
        /// USINT
        /// </summary>
        public static readonly byte USINTType = 0x08;
        /// <summary>
        /// UDINT
        /// </summary>
        public static readonly byte UDINTType = 0x09;
        /// <summary>
        /// ULINT
        /// </summary>
        public static readonly byte ULINTType = 0x0A;
        /// <summary>
        /// REAL
        /// </summary>
        public static readonly byte REALType = 0x0B;
        /// <summary>
        /// LREAL
        /// </summary>
        public static readonly byte LREALType = 0x0C;
        /// <summary>
        /// ITIME
        /// </summary>
        public static readonly byte ITIMEType = 0x0D;
        /// <summary>
        /// TIME
        /// </summary>
        public static readonly byte TIMEType = 0x0E;
        /// <summary>
        /// FTIME
        /// </summary>
        public static readonly byte FTIMEType = 0x0F;
        /// <summary>
        /// LTIME
        /// </summary>
        public static readonly byte LTIMEType = 0x10;
        /// <summary>
        /// DATE
        /// </summary>
        public static readonly byte DATEType = 0x11;
        /// <summary>
        /// TIME_OF_DAY
        /// </summary>
        public static readonly byte TIME_OF_DAYType = 0x12;
        /// <summary>
        /// DATE_AND_TIME
        /// </summary>
        public static readonly byte DATE_AND_TIMEType = 0x13;
        /// <summary>
        /// STRING
        /// </summary>
        public static readonly byte STRINGType = 0x14;
        /// <summary>
        /// STRING2
        /// </summary>
        public static readonly byte STRING2Type = 0x15;
        /// <summary>
        /// STRINGN
        /// </summary>
        public static readonly byte STRINGNType = 0x16;
        /// <summary>
        /// SHORT_STRING
        /// </summary>
        public static readonly byte SHORT_STRINGType = 0x17;
        /// <summary>
        /// BYTE
        /// </summary>
        public static readonly byte BYTEType = 0x18;
        /// <summary>
        /// DWORD
        /// </summary>
        public static readonly byte DWORDType = 0x19;
        /// <summary>
        /// LWORDType
        /// </summary>
        public static readonly byte LWORDType = 0x1A;
    }
    /// <summary>
    /// データ型の値の範囲定数クラス
    /// </summary>
    public class DataTypeRangeConstant
    {
        /// <summary>
        /// USINT範囲最小
        /// </summary>
        public static readonly byte USINT_MIN = 0;                /* USINT範囲最小 */
        /// <summary>
        /// USINT範囲最大
        /// </summary>
        public static readonly byte USINT_MAX = 255;              /* USINT範囲最大 */
        /// <summary>
        /// UINT範囲最小
        /// </summary>
        public static readonly ushort UINT_MIN = 0;                /* UINT範囲最小 */
        /// <summary>
        /// UINT範囲最大
        /// </summary>
        public static readonly ushort UINT_MAX = 65535;            /* UINT範囲最大 */
        /// <summary>
        /// UDINT範囲最小
        /// </summary>
        public static readonly uint UDINT_MIN = 0;                /* UDINT範囲最小 */
        /// <summary>
        /// UDINT範囲最大
        /// </summary>
        public static readonly uint UDINT_MAX = 4294967295;       /* UDINT範囲最大 */
    }
    /// <summary>
    /// 解析定数クラス
    /// </summary>
    public class ParseConstant
    {
        // File情報
        /// <summary>
        /// ファイル情報名 File
        /// </summary>
        public static readonly string File = "File";
        /// <summary>
        /// デバイス情報名 Device
        /// </summary>
        public static readonly string Device = "Device";
        /// <summary>
        /// デバイスクラス情報名 Device Classification
        /// </summary>
        public static readonly string DeviceClassification = "Device Classification";
        /// <summary>
        /// パラメータ情報 Params
        /// </summary>
        public static readonly string Params = "Params";
        /// <summary>
        /// グループ情報 Groups
        /// </summary>
        public static readonly string Groups = "Groups";
        /// <summary>
        /// アセンブリ情報 Assembly
        /// </summary>
        public static readonly string Assembly = "Assembly";
        /// <summary>
        /// コネクション情報 Connection Manager
        /// </summary>
        public static readonly string ConnectionManager = "Connection Manager";
        /// <summary>
        /// 容量情報 Capacity
        /// </summary>
        public static readonly string Capacity = "Capacity";
        /// <summary>
        /// モジュラ情報 Modular
        /// </summary>
        public static readonly string Modular = "Modular";
        /// <summary>
        /// 詳細説明文情報 DescText
        /// </summary>
        public static readonly string DescText = "DescText";
        /// <summary>
        /// EDS生成日付情報 CreateDate
        /// </summary>
        public static readonly string CreateDate = "CreateDate";
        /// <summary>
        /// EDS生成時刻情報 CreateTime
        /// </summary>
        public static readonly string CreateTime = "CreateTime";
        /// <summary>
        /// EDS更新日付情報 ModDate
        /// </summary>
        public static readonly string ModDate = "ModDate";
        /// <summary>
        /// EDS更新時刻情報 ModTime
        /// </summary>
        public static readonly string ModTime = "ModTime";
        /// <summary>
        /// EDSリビジョン情報 Revision
        /// </summary>
        public static readonly string Revision = "Revision";
        /// <summary>
        /// ホームURL情報 HomeURL
        /// </summary>
        public static readonly string HomeURL = "HomeURL";
        /// <summary>
        /// 除外情報 Exclude
        /// </summary>
        public static readonly string Exclude = "Exclude";
        /// <summary>
        /// ベンダコード情報 VendCode
        /// </summary>
        public static readonly string VendCode = "VendCode";
        /// <summary>
        /// ベンダ名情報 VendName
        /// </summary>
        public static readonly string VendName = "VendName";
        /// <summary>
        /// 製品タイプ情報 ProdType
        /// </summary>
        public static readonly string ProdType = "ProdType";
        /// <summary>
        /// 製品タイプ文字列情報 ProdTypeStr
        /// </summary>
        public static readonly string ProdTypeStr = "ProdTypeStr";
        /// <summary>
        /// 製品コード情報 ProdCode
        /// </summary>
        public static readonly string ProdCode = "ProdCode";
        /// <summary>
        /// 主リビジョン情報 MajRev
        /// </summary>
        public static readonly string MajRev = "MajRev";
        /// <summary>
        /// 副リビジョン情報 MinRev
        /// </summary>
        public static readonly string MinRev = "MinRev";
        /// <summary>
        /// 製品名情報 ProdName
        /// </summary>
        public static readonly string ProdName = "ProdName";
        /// <summary>
        /// カタログ情報 Catalog
        /// </summary>
        public static readonly string Catalog = "Catalog";
        /// <summary>
        /// アダプタ接続除外情報 ExcludeFromAdapterRackConnection
        /// </summary>
        public static readonly string ExcludeFromAdapterRackConnection = "ExcludeFromAdapterRackConnection";
        /// <summary>
        /// アイコン情報 Icon
        /// </summary>
        public static readonly string Icon = "Icon";
        /// <summary>
        /// アイコン内容情報 IconContents
        /// </summary>
        public static readonly string IconContents = "IconContents";
        // Class情報
        /// <summary>
        /// クラス情報 Class
        /// </summary>
        public static readonly string Class = "Class";
        // Params情報
        /// <summary>
        /// パラメータ詳細情報 Param
        /// </summary>
        public static readonly string Param = "Param";
        /// <summary>
        /// プロキシパラメータ詳細情報 ProxyParam
        /// </summary>
        public static readonly string ProxyParam = "ProxyParam";
        /// <summary>
        /// プロキシ先パラメータ詳細情報 ProxiedParam
        /// </summary>
        public static readonly string ProxiedParam = "ProxiedParam";
        /// <summary>
        /// 列挙情報 Enum
        /// </summary>
        public static readonly string Enum = "Enum";
        /// <summary>
        /// プロキシ列挙情報 ProxyEnum
        /// </summary>
        public static readonly string ProxyEnum = "ProxyEnum";
        /// <summary>
        /// プロキシ先列挙情報 ProxiedEnum
        /// </summary>
        public static readonly string ProxiedEnum = "ProxiedEnum";
        /// <summary>
        /// 固定詳細情報 Fixed
        /// </summary>
        public static readonly string Fixed = "Fixed";
        /// <summary>
        /// 入れ子パラメータ情報 ConstructedParam
        /// </summary>
        public static readonly string ConstructedParam = "ConstructedParam";
        /// <summary>
        /// プロキシ入れ子パラメータ情報 ProxyConstructedParam
        /// </summary>
        public static readonly string ProxyConstructedParam = "ProxyConstructedParam";
        /// <summary>
        /// プロキシ先入れ子パラメータ情報 ProxiedConstructedParam
        /// </summary>
        public static readonly string ProxiedConstructedParam = "ProxiedConstructedParam";
        /// <summary>
        /// 範囲情報 Ranges
        /// </summary>
        public static readonly string Ranges = "Ranges";
        /// <summary>
        /// プロキシ範囲情報 ProxyRanges
        /// </summary>
        public static readonly string ProxyRanges = "ProxyRanges";
        /// <summary>
        /// プロキシ先範囲情報 ProxiedRanges
        /// </summary>
        public static readonly string ProxiedRanges = "ProxiedRanges";
        // Groups情報
        /// <summary>
        /// グループ詳細情報 Group
        /// </summary>
        public static readonly string Group = "Group";
        // Assembly情報
        /// <summary>
        /// アセンブリ詳細情報 Assem
        /// </summary>
        public static readonly string Assem = "Assem";
        /// <summary>
        /// アセンブリ拡張情報 AssemExa
        /// </summary>
        public static readonly string AssemExa = "AssemExa";
        /// <summary>
        /// プロキシアセンブリ情報 ProxyAssem
        /// </summary>
        public static readonly string ProxyAssem = "ProxyAssem";
        /// <summary>
        /// プロキシ先アセンブリ情報 ProxiedAssem
        /// </summary>
        public static readonly string ProxiedAssem = "ProxiedAssem";
        // Connection Manager情報
        /// <summary>
        /// コネクション詳細情報 Connection
        /// </summary>
        public static readonly string Connection = "Connection";
        /// <summary>
        /// プロキシコネクション情報 ProxyConnect
        /// </summary>
        public static readonly string ProxyConnect = "ProxyConnect";
        /// <summary>
        /// プロキシ先コネクション情報 ProxiedConnect
        /// </summary>
        public static readonly string ProxiedConnect = "ProxiedConnect";
        /// <summary>
        /// 接続性試験コネクション情報 ConnectivityTestConnect1
        /// </summary>
        public static readonly string ConnectivityTestConnect1 = "ConnectivityTestConnect1";
        /// <summary>
        /// TSpec情報 TSpec
        /// </summary>
        public static readonly string TSpec = "TSpec";
        // Capacity情報
        /// <summary>
        /// 最大CIP接続数情報 MaxCIPConnections
        /// </summary>
        public static readonly string MaxCIPConnections = "MaxCIPConnections";
        /// <summary>
        /// 最大同時マルチキャスト数情報 MaxConsumersPerMcast
        /// </summary>
        public static readonly string MaxConsumersPerMcast = "MaxConsumersPerMcast";
        /// <summary>
        /// 内臓スロット数情報 DefineSlotsInRack
        /// </summary>
        public static readonly string DefineSlotsInRack = "DefineSlotsInRack";
        /// <summary>
        /// スロット表示規則情報 SlotDisplayRule
        /// </summary>
        public static readonly string SlotDisplayRule = "SlotDisplayRule";
        /// <summary>
        /// 幅情報 Width
        /// </summary>
        public static readonly string Width = "Width";
        /// <summary>
        /// ラック情報 Rack
        /// </summary>
        public static readonly string Rack = "Rack";
    }
    /// <summary>
    /// 製品タイプ情報
    /// </summary>
    public static class ProdTypeConstant
    {
        /// <summary>
        /// ジェネリック装置製品タイプ
        /// </summary>
        public static readonly ushort GenericDevice = 0;
        /// <summary>
        /// 組み込みコンポーネント製品タイプ
        /// </summary>
        public static readonly ushort EmbeddedComponent = 200;
    }

    /// <summary>
    /// デバッグ用ユーティリティクラス
    /// </summary>
    static class Debug
    {
        /// <summary>
        /// デバッグモード出力
        /// </summary>
        /// <param name="strMessage">メッセージ</param>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void Write(
            string strMessage = "")
        {
        }
    }
}
