namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    #region enum

    /// <summary>
    /// 入力種別
    /// </summary>
    public enum InputReturnCode
    {
        /// <summary>編集なし</summary>
        NoAction,
        /// <summary>ﾜｰﾄﾞ入力</summary>
		Word,
        /// <summary>ﾋﾞｯﾄ入力</summary>
		Bit,
        /// <summary>編集不可</summary>
		Disabled,
        /// <summary>ラベル入力</summary>
        Label,
        /// <summary>ビットデバイス指定形式設定エラー</summary>
        WrongBitDeviceUnit
    }

    /// <summary>
    /// ビットデバイスの点数
    /// </summary>
    public enum BitDevNum
    {
        /// <summary>点数</summary>
        Num = 16,
    }

    /// <summary>
    /// ｴﾃﾞｨﾀの行種別
    /// </summary>
    public enum DevRowType
    {
        /// <summary>各ツリーの固定行数</summary>
        Fixed = 2,

        /// <summary>ﾃﾞﾊﾞｲｽﾜｰﾄﾞ開始行</summary>
        FirstValue = (int)DevValueRowType.Data,

        /// <summary>
        /// All and None share -1 and cannot be told apart by value.
        /// </summary>
        All = -1,
        None = -1,

        /// <summary>設定表示行（行頭 1ツリー目）</summary>
        RefleshSettingLine1 = Fixed,

        /// <summary>設定表示行（行頭 2ツリー目）</summary>
        RefleshSettingLine2 = 36,

        /// <summary>設定表示行（行頭 3ツリー目）</summary>
        RefleshSettingLine3 = 70,

        /// <summary>設定表示行（行頭 4ツリー目）</summary>
        RefleshSettingLine4 = 104,

        /// <summary>ﾃﾞﾊﾞｲｽﾜｰﾄﾞ合計行：1～4ツリー目</summary>
        RefleshTotalPointLine1 = 3,
        /// <summary>
        /// Each total row lies one row below its tree's setting line.
        /// </summary>
        RefleshTotalPointLine2 = 37,
        RefleshTotalPointLine3 = 71,
        RefleshTotalPointLine4 = 105,
    }

    /// <summary>
    /// ｴﾃﾞｨﾀ ヘッダー行の行種別
    /// </summary>
    public enum DevValueRowType
    {
        /// <summary>行ヘッダー行</summary>
        Top = 0,                                    // 0

        /// <summary>終了行ヘッダー行</summary>
        Btm,                                        // 1

        /// <summary>見出し行</summary>
        Description,                                // 2

        /// <summary>デバイスワード合計行</summary>
        DevicePointSum,                             // 3

        /// <summary>データ行（見出し行、合計行は含まない）</summary>
        Data = 4,                                   // 4
    }

    /// <summary>
    /// リフレッシュのカテゴリID
    /// </summary>
    public enum CategoryID
    {
        /// <summary>END時のリフレッシュ</summary>
        End = 101,

        /// <summary>I45実行時のリフレッシュ</summary>
        I45
    }

    /// <summary>
    /// 行項目の種別
    /// </summary>
    public enum RowItem
    {
        /// <summary>データ行</summary>
        Data = 0,

        /// <summary>行ヘッダー行</summary>
        Header = 300,

        /// <summary>見出し行</summary>
        Description = 400,

        /// <summary>各ツリーのデバイス合計行</summary>
        Total = 500
    }

    /// <summary>
    ///  列種別
    /// </summary>
    public enum MultiRefresh_DevColType
    {
        /// <summary>
        ///  タイトル列
        /// </summary>
        Title = 0,

        /// <summary>
        ///  No列
        /// </summary>
        SettingNo = 1,

        /// <summary>
        ///  デバイス点数
        /// </summary>
        DevWord = 2,

        /// <summary>
        ///  開始デバイス
        /// </summary>
        DevTop = 3,

        /// <summary>
        ///  オフセット列：開始列
        /// </summary>
        MemOffsetBegin = 5,

        // ================================================

        /// <summary>
        ///  固定列：開始列
        /// </summary>
        FixBegin = 0,

        /// <summary>
        ///  固定列：終了列
        /// </summary>
		FixLast = 1,

        /// <summary>
        ///  値列
        /// </summary>
		Value = 2,

        /// <summary>
        ///  終了デバイス
        /// </summary>
        DevLast = 4,

        /// <summary>
        ///  値列：開始列
        /// </summary>
		ValueBegin = 5,

        /// <summary>
        ///  値列：終了列
        /// </summary>
		ValueLast = ValueBegin + 1,

        /// <summary>
        ///  合計行の参照列位置：デバイス
        /// </summary>
        TotalDev = ValueBegin + 1,

        /// <summary>
        ///  合計行の参照列位置：デバイスの点数
        /// </summary>
        TotalLocalDev = ValueBegin - 2,

        /// <summary>
        ///  オフセット列：終了列
        /// </summary>
        MemOffsetLast = 6,

        /// <summary>
        ///  最終列取得用
        /// </summary>
		Max = 7,

        /// <summary>
        ///  デバイス結合列取得用
        /// </summary>
        DevMerge = Max,

        // ================================================

        /// <summary>
        ///  オフセット列結合列取得用
        /// </summary>
        MemOffsetMerge = 8,

        /// <summary>
        /// 合計列
        /// </summary>
        Total = FixBegin,

        /// <summary>
        ///  固定列数
        /// </summary>
        Fixed = 2,

        /// <summary>
        ///  点数取得用
        /// </summary>
        Point = 9,

        /// <summary>
        ///  最大列取得用
        /// </summary>
		ResMax = 10,

        /// <summary>
        ///  ビットデバイスの点数
        /// </summary>
        BitDeviceNum = 16,

        /// <summary>
        /// All and None share -1 and cannot be told apart by value; several other column names
        /// share values with one another as well.
        /// </summary>
        All = -1,
        None = -1,
    }

    /// <summary>
    ///  階層
    /// </summary>
    public enum MultiRefresh_DevExt
    {
        /// <summary>
        ///  最上位
        /// </summary>
		TopLevel = 0,

        /// <summary>
        ///  最上位の次の階層
        /// </summary>
        NextLevel,
    }

    /// <summary>
    /// メモリオフセット
    /// </summary>
    public enum MemoryOffset
    {
        /// <summary>システムエリアサイズ 2048</summary>
        SystemAreaSize = 0x800,

        /// <summary>エンドエリアサイズ 0x80000</summary>
        ComAreaSize_END = 0x80000,
    }

    /// <summary>
    /// デバイス設定項目のコンテキスト
    /// </summary>
    public enum DevContext
    {
        /// <summary>有効</summary>
        Valid = 1,

        /// <summary>
        /// 選択
        /// </summary>
        Select = 2,
    }
    #endregion // enum
}
