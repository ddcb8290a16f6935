using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess
{
    /// <summary>
    /// 複数条件構造体(表示文字列と圧縮再利用番号のリスト)
    /// </summary>
    public struct ST_MULTIPLECONDITION_INFO
    {
        /// <summary>
        /// 圧縮再利用複数条件(圧縮再利用番号のリスト)
        /// </summary>
        public List<List<int>> multipleConditionsList; //  BCSCD2600030: ユニットツールの複数条件圧縮プロセスの比較精度を向上する
        /// <summary>
        /// 表示文字列
        /// </summary>
        public string result;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// 表示文字列を初期化する。
        /// </remarks>
        public ST_MULTIPLECONDITION_INFO(List<List<int>> multipleConditionsList, string result)
        {
            // The list is stored by reference, so copies of this struct share it and a change made
            // through one copy shows in all of them. A struct made with default or new() skips
            // this constructor and leaves the list null.
            this.multipleConditionsList = multipleConditionsList;  //  BCSCD2600030: ユニットツールの複数条件圧縮プロセスの比較精度を向上する
            this.result = result;
        }

        #endregion
    }

    #region 範囲の圧縮再利用で利用

    /// <summary>
    /// 範囲構造体
    /// </summary>
    public struct ST_RANGE_INFO_MULTIPLE
    {
        /// <summary>
        /// 範囲複数条件(圧縮再利用番号のリスト)
        /// </summary>
        public List<List<int>> multipleRangesList; //  BCSCD2600030: ユニットツールの複数条件圧縮プロセスの比較精度を向上する
        /// <summary>
        /// 範囲値
        /// </summary>
        public int rangeValue;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// 範囲値を初期化する。
        /// </remarks>
        public ST_RANGE_INFO_MULTIPLE(List<List<int>> multipleRangesList, int rangeValue)
        {
            // Only the reference is kept, so every copy of this struct reads the same inner lists
            // of reuse numbers. A default instance has this field null.
            this.multipleRangesList = multipleRangesList; //  BCSCD2600030: ユニットツールの複数条件圧縮プロセスの比較精度を向上する
            this.rangeValue = rangeValue;
        }

        #endregion
    }

    /// <summary>
    /// 比較フラグ付き範囲構造体
    /// </summary>
    public struct ST_RANGE_INFO_MULTIPLE_CONDITON
    {
        /// <summary>
        /// 範囲値(ビットフィールドのFrom、To定義での範囲を格納できる構造体のリスト)
        /// </summary>
        public List<ST_RANGE_INFO_MULTIPLE> rangeValue;
        /// <summary>
        /// 比較フラグ
        /// </summary>
        public ushort compareFlag;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// 範囲値を初期化する。
        /// </remarks>
        public ST_RANGE_INFO_MULTIPLE_CONDITON(List<ST_RANGE_INFO_MULTIPLE> rangeValue, ushort compareFlag)
        {
            // The list of ranges is shared, not cloned, and its ranges sit as struct copies, so
            // changing an item's fields means writing the item back into the list.
            this.rangeValue = rangeValue;
            // The flag is kept as given; no value is checked or limited here.
            this.compareFlag = compareFlag;
        }

        #endregion
    }

    /// <summary>
    /// 複数条件と比較フラグ付き範囲構造体  //  BCSCD2600030: ユニットツールの複数条件圧縮プロセスの比較精度を向上する
    /// </summary>
    public struct ST_MULTIPLECONDITION_RANGE_INFO
    {
        /// <summary>
        /// 範囲複数条件(圧縮再利用番号のリスト)
        /// </summary>
        public List<List<int>> multipleConditionsList; //  BCSCD2600030: ユニットツールの複数条件圧縮プロセスの比較精度を向上する
        /// <summary>
        /// 比較フラグ付き範囲値のリスト
        /// </summary>
        public List<ST_RANGE_INFO_MULTIPLE_CONDITON> result;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// 範囲値を初期化する。
        /// </remarks>
        public ST_MULTIPLECONDITION_RANGE_INFO(List<List<int>> multipleConditionsList, List<ST_RANGE_INFO_MULTIPLE_CONDITON> result)
        {
            // The outer list and each list in result are kept by reference, not copied; callers
            // that later change them change this value too.
            this.multipleConditionsList = multipleConditionsList;  //  BCSCD2600030: ユニットツールの複数条件圧縮プロセスの比較精度を向上する
            this.result = result;
        }

        #endregion
    }

    #endregion
}
