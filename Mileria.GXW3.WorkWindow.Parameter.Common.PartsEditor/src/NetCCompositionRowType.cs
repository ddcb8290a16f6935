/*
 * Fixed row indices for the network configuration grid and numeric error codes for its fields, all
 * held as compile-time constants with no state or logic. Rows 0 to 3 are title rows, and data
 * starts at row 4, one past MaxTitleRow. Rows 1 and 2 carry different title meanings for the LB/LW
 * column group and the LX/LY column group, so a row index must be read together with its column
 * group. All and None are both -1, so a caller cannot tell them apart by value.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ネットワーク構成設定画面行Type
    /// </summary>
    internal static class NetCCompositionRowType
    {
        /// <summary>すべて</summary>
        public const int All = -1;

        /// <summary>未指定</summary>
        public const int None = -1;

        /// <summary>
        /// タイトル開始行と終了行
        /// </summary>
        public const int MinTitleRow = 0, MaxTitleRow = 3;

        /// <summary>
        ///   データ開始行
        /// </summary>
        public const int SetStartRow = 4;

        /// <summary>
        ///   0行目：LB/LW/LX/LY
        /// </summary>
        public const int LBLWLXLY_TitleStart = 0,
            LBLWLXLY_TitleEnd = 0;

        /// <summary>
        ///   1～2行目：1単位目/2単位目
        /// </summary>
        public const int LBLWTitleStart = 1,
            LBLWTitleEnd = 2;

        /// <summary>
        ///   3行目：未使用のポイント
        /// </summary>
        public const int PointTopLastStart = 3,
            PointTopLastEnd = PointTopLastStart;

        /// <summary>
        ///   1行目：マスター局⇒ローカル局
        /// </summary>
        public const int LXLYMtoLTitleStart = 1,
            LXLYMtoLTitleEnd = 1;

        /// <summary>
        ///   2行目：ローカル局⇒マスター局
        /// </summary>
        public const int LXLYTitleStart = 2,
            LXLYTitleEnd = 2;

        /// <summary>行数の最大値</summary>
        public const int Max = 999;
    }

    /// <summary>
    /// ネットワーク構成のエラー情報
    /// </summary>
    internal static class NetCCompotisionErrCode
    {
        /// <summary>
        /// The codes for the second unit repeat those for the first unit, each 10 higher: LW1Addr 3
        /// becomes LW2Addr 13, and MtoL_LY1Addr 12 becomes MtoL_LY2Addr 22. StationNo and
        /// ShareGroup have no second-unit form. After 22 the values jump to 30–31 and then to
        /// 42–46, so 23–29 and 32–41 are not assigned here.
        /// </summary>
        public const uint StationNo = 1,
            ShareGroup = 2,
            LW1Addr = 3,
            LW1Point = 4,
            LB1Addr = 5,
            LB1Point = 6,
            LtoM_LY1Addr = 7,
            LtoM_LY1Point = 8,
            LtoM_LX1Addr = 9,
            MtoL_LX1Addr = 10,
            MtoL_LX1Point = 11,
            MtoL_LY1Addr = 12,
            LW2Addr = 13,
            LW2Point = 14,
            LB2Addr = 15,
            LB2Point = 16,
            LtoM_LY2Addr = 17,
            LtoM_LY2Point = 18,
            LtoM_LX2Addr = 19,
            MtoL_LX2Addr = 20,
            MtoL_LX2Point = 21,
            MtoL_LY2Addr = 22,
            UnitName = 30,
            Comment = 31,
            ReserveSt = 42,
            Pairing = 43,
            StationType = 44,
            LXLY1IOMaster = 45,
            LXLY2IOMaster = 46;
    }
}
