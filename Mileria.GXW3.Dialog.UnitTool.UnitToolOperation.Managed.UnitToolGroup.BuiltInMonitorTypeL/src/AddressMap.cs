//=============================================================================
/// <summary>
/// ビルトインモニタ形式Lのアドレス情報を管理するクラスの実装クラス。
/// </summary>
//=============================================================================
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.BuiltInMonitorTypeL
{
    #region class AddressMap

    /// <summary>
    /// アドレスマップ
    /// </summary>
    public class AddressMap
    {
        #region 定数・フィールド

        /// <summary>
        /// 任意機能有効機能指定状態用テーブルのサイズ
        /// </summary>
        public const int FUNCTION_SELECTION_STATETBL_SIZE = 1;

        /// <summary>
        /// 入力モニタデータ項目データのサイズ
        /// </summary>
        public const int IO_IN_MONITOR_ITEM_DATA_SIZE = 4;

        /// <summary>
        /// 入出力モニタテーブル(入力)用テーブルのサイズ
        /// </summary>
        public const int IO_IN_MONITOR_DATA_SIZE = 16;

        /// <summary>
        /// 入力モニタ内容データ項目データのサイズ
        /// </summary>
        public const int IO_IN_MONITOR_DETAIL_DATA_SIZE = 4;

        /// <summary>
        /// 出力項目データ項目データのサイズ
        /// </summary>
        public const int IO_OUT_MONITOR_ITEM_DATA_SIZE = 2;

        /// <summary>
        /// 出力モニタデータのサイズ
        /// </summary>
        public const int IO_OUT_MONITOR_DATA_SIZE = 8;

        /// <summary>
        /// 出力内容データ項目データのサイズ
        /// </summary>
        public const int IO_OUT_MONITOR_ERROR_DATA_SIZE = 1;

        /// <summary> POS機能使用項目データのサイズ</summary>
        public const int POS_ITEM_DATA_SIZE = 11;

        /// <summary> 高速カウンタ機能使用状態のサイズ</summary>
        public const int HSCOUNTER_FUNCTION_EFFECT_STATE_SIZE = 1;

        /// <summary> 高速カウンタモニタ設定のサイズ</summary>
        public const int HSCOUNTER_ITEM_DATA_SIZE = 174;

        /// <summary> 高速カウンタモニタ設定(SD分)のサイズ</summary>
        public const int HSCOUNTER_SD_ITEM_DATA_SIZE = 5;

        /// <summary>
        /// 任意機能有効指定状態格納テーブルのアドレス
        /// </summary>
        public readonly ADDRESS_TBL FunctionSelectionStateTbl = new ADDRESS_TBL(1606, FUNCTION_SELECTION_STATETBL_SIZE);

        /// <summary> モニタIN項目データ項目用テーブルのアドレス</summary>
        public readonly ADDRESS_TBL IOInMonitorItemAddressTbl = new ADDRESS_TBL(1600, IO_IN_MONITOR_ITEM_DATA_SIZE);

        /// <summary> モニタIN内容データ項目用テーブルのアドレス</summary>
        public readonly ADDRESS_TBL IOInMonitorDetailAddressTbl = new ADDRESS_TBL(1432, IO_IN_MONITOR_DETAIL_DATA_SIZE);

        /// <summary> モニタOUT項目データ項目用テーブルのアドレス</summary>
        public readonly ADDRESS_TBL IOOutMonitorItemAddressTbl = new ADDRESS_TBL(1604, IO_OUT_MONITOR_ITEM_DATA_SIZE);

        /// <summary> モニタOUTエラーデータ用テーブルのアドレス</summary>
        public readonly ADDRESS_TBL IOOutMonitorErrorAddressTbl = new ADDRESS_TBL(1436, IO_OUT_MONITOR_ERROR_DATA_SIZE);

        /// <summary> POS機能使用項目データテーブル </summary>
        public readonly ADDRESS_TBL[] PosItemAddressTbl = new ADDRESS_TBL[]
        {
            new ADDRESS_TBL(1616, POS_ITEM_DATA_SIZE),
            new ADDRESS_TBL(1664, POS_ITEM_DATA_SIZE),
        };

        /// <summary> 高速カウンタ機能使用状態テーブルのアドレス</summary>
        /// <remarks>index 0:CH0指定</remarks>
        /// <remarks>index 1:CH1指定</remarks>
        public readonly ADDRESS_TBL[] HSCounterFunctionEffectStateTbl = new ADDRESS_TBL[]
        {
            new ADDRESS_TBL(642, HSCOUNTER_FUNCTION_EFFECT_STATE_SIZE),
            new ADDRESS_TBL(643, HSCOUNTER_FUNCTION_EFFECT_STATE_SIZE),
        };

        /// <summary> 高速カウンタモニタ設定アドレステーブル</summary>
        /// <remarks>index 0:CH0指定</remarks>
        /// <remarks>index 1:CH1指定</remarks>
        public readonly ADDRESS_TBL[] HSCounterItemAddressTbl = new ADDRESS_TBL[]
        {
            new ADDRESS_TBL(2986, HSCOUNTER_ITEM_DATA_SIZE),
            new ADDRESS_TBL(3486, HSCOUNTER_ITEM_DATA_SIZE),
        };

        /// <summary> 高速カウンタモニタSD設定アドレスマップ</summary>
        /// <remarks>index y:グループ</remarks>
        /// <remarks>index[x][0]:CTRNo</remarks>
        /// <remarks>index[x][1]:詳細データ1(P期間)</remarks>
        /// <remarks>index[x][2]:詳細データ2(STEP数)</remarks>
        /// <remarks>index[x][3]:詳細データ3(H部最大値)</remarks>
        /// <remarks>index[x][4]:詳細データ4(H部最大値到達STEP数)</remarks>
        public readonly string[][] HSCounterAddressMap = new string[][]
        {
            new string[]{"SD1716","SD1712","SD1713","SD1729","SD1730"},
            new string[]{"SD1764","SD1760","SD1761","SD1777","SD1778"}
        };

        /// <summary> POS機能データを操作するときの内部リレー一覧</summary>
        public readonly OPERATION_TBL[] OperationPosTbl = new OPERATION_TBL[]
        {
            new OPERATION_TBL(new ushort[]{644,645},0),
            new OPERATION_TBL(new ushort[]{1424,1425},0)
        };

        /// <summary> 高速カウンタデータを取得、操作するときの内部リレー一覧</summary>
        public readonly OPERATION_TBL[] OperationHSCounterTbl = new OPERATION_TBL[]
        {
            new OPERATION_TBL(new ushort[]{646,647},0),
            new OPERATION_TBL(new ushort[]{1428,1430},0),
            new OPERATION_TBL(new ushort[]{1426,1427},0)
        };

        /// <summary> 高速カウンタ操作用内部リレー種別</summary>
        public enum OperationHSCounterType
        {
            /// <summary> 測定エラーをリセットする</summary>
            ERROR_RESET,

            /// <summary> 現在値をプリセット入力値に変更する</summary>
            PRESET_INPUT,

            /// <summary> 現在値をプリセット値に変更する</summary>
            PRESET
        }

        /// <summary> POS機能、高速カウンタ機能、出力モニタエラー操作用内部リレー種別</summary>
        public enum OperationPosType
        {
            /// <summary> 測定エラーをリセットする</summary>
            ERROR_RESET,

            /// <summary> 基準位置をリセットする</summary>
            ORIGIN_OFF,
        }

        /// <summary>
        /// モニタ入力アドレス一覧
        /// </summary>
        public readonly string[] XMonitorAddressMap = new string[]{
            "X0","X1","X2","X3","X4","X5","X6","X7","X8","X9","XA","XB","XC","XD","XE","XF"
        };

        /// <summary>
        /// モニタ出力アドレス一覧
        /// </summary>
        public readonly string[] YMonitorAddressMap = new string[]{
            "Y0","Y1","Y2","Y3","Y4","Y5","Y6","Y7"
        };

        /// <summary> POS機能パラメータデータ順序取得用テーブル</summary>
        public readonly int[] PosItemDataIdx = new int[]{0,2,4,10,5,6};

        /// <summary> 高速カウンタ機能パラメータデータ順序取得用テーブル</summary>
        public readonly int[] HSCounterItemDataIdx = new int[]{
            4,  0,  92, 90, 100,
            110,112,120,130,132,
            140,150,160,170,172,17,18
        };

        #endregion


        #region 構造体
        /// <summary>
        /// ビルトインモニタ機能アドレステーブル構造体
        /// </summary>
        public struct ADDRESS_TBL
        {
            /// <summary>
            /// アドレス
            /// </summary>
            public ushort address;

            /// <summary>
            /// データ領域サイズ
            /// </summary>
            public int dataSize;

            /// <summary> 内部リレーアドレステーブルのコンストラクタ </summary>
            /// <param name="s">アドレス</param>
            /// <param name="ds">データ領域サイズ</param>
            public ADDRESS_TBL(ushort s, int ds)
            {
                // Stores the start address exactly as passed, with no range or overlap check.
                // Literal arguments such as 1606 are int constants that convert implicitly to
                // ushort, so a constant above 65535 would not compile. In AddressMap, each table
                // covers address through address + dataSize - 1. For example,
                // HSCounterItemAddressTbl[0] starts at 2986 with size 174 and so ends at 3159,
                // well before CH1's table at 3486. PosItemAddressTbl[0] at 1616 with size 11 ends
                // at 1626, before the second entry at 1664.
                address = s;
                // The size is kept as given, so zero or a negative value is accepted unchanged.
                // Because ADDRESS_TBL is a struct with public fields, reading an element from one
                // of AddressMap's arrays into a local gives an independent copy. Assigning through
                // the array index, as in PosItemAddressTbl[0].dataSize, writes to the stored
                // element. The readonly modifier on those array fields fixes only the array
                // reference, not the elements inside it.
                dataSize = ds;
            }
        }

        /// <summary>
        /// 操作に使う内部リレー情報
        /// </summary>
        public struct OPERATION_TBL
        {
            /// <summary>
            /// 指定アドレス(配列の場合,下位8ビットに対応するアドレスから順に指定する)
            /// </summary>
            public ushort[] address;

            /// <summary>
            /// 指定アドレス内のビット位置(0始まり）
            /// </summary>
            public int bitPosition;

            /// <param name="us">指定アドレス(配列の場合,下位8ビットに対応するアドレスから順に指定)</param>
            /// <param name="p">指定アドレス内のビット位置(0始まり）</param>
            public OPERATION_TBL(ushort[] us, int p)
            {
                // The array reference is stored as given, with no copy and no null check. A caller
                // that later changes the passed array therefore also changes what this struct
                // reports. A null array is accepted and only fails when something reads it. In
                // AddressMap, OperationHSCounterTbl has three entries and OperationHSCounterType
                // has three members with underlying values 0, 1 and 2 in the same order.
                // OperationPosTbl likewise has two entries, matching OperationPosType's two
                // members. Each entry passes two addresses, for example {1428, 1430} at position
                // 1, lined up with PRESET_INPUT.
                address = us;
                // The bit position is stored without a range check against the width of the
                // addressed data. Every OPERATION_TBL entry built in AddressMap passes 0 here, so
                // all five tables shown select bit 0 within their addresses.
                bitPosition = p;
            }
        }

        #endregion

    }

    #endregion
}
