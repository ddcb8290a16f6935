namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// グリッド定数
    /// </summary>
    internal static class GridDefine
    {
        #region 列番号

        /// <summary>
        /// 行番号列番号
        /// ※表示項目の最左端が０でない場合はBaseGridの定数を参照して最左端の列番号を定義する。
        /// </summary>
        internal const int COLUMN_ROWNO = 0;

        /// <summary>
        /// タグ名
        /// </summary>
        internal const int COLUMN_TAG_NAME = 1;

        /// <summary>
        /// インスタンス名
        /// </summary>
        internal const int COLUMN_TAGFB = 2;

        /// <summary>
        /// タグタイプ
        /// </summary>
        internal const int COLUMN_TAG_TYPE = 3;

        /// <summary>
        /// タグ定義方法
        /// </summary>
        internal const int COLUMN_TAG_STRUCT = 4;

        /// <summary>
        /// インスタンス
        /// </summary>
        internal const int COLUMN_TAGFB_INSTANCE = 5;

        /// <summary>
        /// タグ定義多値ラベル
        /// </summary>
        internal const int COLUMN_TAG_STRUCT_LABEL = 6;

        /// <summary>
        /// アドレス割付用
        /// </summary>
        internal const int COLUMN_ADDRESS_ALLOCATION = 7;

        /// <summary>
        /// コメント
        /// </summary>
        internal const int COLUMN_COMMENT = 8;

        /// <summary>
        /// 適用先ポットページ名
        /// </summary>
        internal const int COLUMN_TAGFB_APPLYNAME = 9;

        /// <summary>
        /// 参照用適用先ポットページ名
        /// </summary>
        internal const int COLUMN_TAGFB_REFERAPPLYNAME = 10;

        #endregion // 列番号

        #region グリッドの行数列数

        /// <summary>
        /// グリッドの行数 最小数
        /// </summary>
        internal const int GRID_ROW_MIN = 0;

        /// <summary>
        /// グリッドの行数 最大数
        /// </summary>
        internal const int GRID_ROW_MAX = 1000;

        /// <summary>
        /// グリッドの表示行数 最小数
        /// </summary>
        internal const int GRID_VISIBLE_ROW_MIN = 1;

        /// <summary>
        /// グリッドの列数 最小数
        /// </summary>
        internal const int GRID_COLUMN_MIN = 0;

        /// <summary>
        /// グリッドの列数 最大数
        /// </summary>
        internal const int GRID_COLUMN_MAX = 10;

        /// <summary>
        /// グリッドの表示列数 最小数
        /// </summary>
        internal const int GRID_VISIBLE_COLUMN_MIN = 1;

        /// <summary>
        /// グリッドの表示列数 最大数
        /// </summary>
        internal const int GRID_VISIBLE_COLUMN_MAX = 8;

        #endregion // グリッドの行数列数
         #region セルに設定する文字列の長さ
        
        /// <summary>
        /// 　タグ名最大長 最大数
        /// </summary>
        internal const int COLUMN_TAG_NAME_LENGTH = 253;

        /// <summary>
        /// 　 インスタンス名・適用先名最大長 最大数
        /// </summary>
        internal const int COLUMN_TAGFB_LENGTH = 256;

        /// <summary>
        ///  コメント最大長　最大数
        /// </summary>
        internal const int COLUMN_COMMENT_LENGTH = 1024;

        #endregion // セルに設定する文字列の長さ
        #region グリッド表示スタイル

        /// <summary>
        /// デフォルトスタイル
        /// </summary>
        internal const string GRID_STYLE_DEFAULT = "DefaultStyle";

        /// <summary>
        /// リセットスタイル
        /// </summary>
        internal const string GRID_STYLE_RESET = "ResetStyle";

        /// <summary>
        /// チェック結果スタイル
        /// </summary>
        internal const string GRID_STYLE_CHECKRESULT = "CheckResultStyle";

        /// <summary>
        /// 入力不可行のスタイル
        /// </summary>
        internal const string GRID_STYLE_NOINPUTROW = "NoInputRow";

        /// <summary>
        /// フォント切り替えスタイル(デフォルト)
        /// </summary>
        internal const string GRID_STYLE_FONT_DEFAULT = "FontDefaultStyle";

        /// <summary>
        /// フォント切り替えスタイル(選択)
        /// </summary>
        internal const string GRID_STYLE_FONT_SELECT = "FontSelectStyle";

        #endregion // グリッド表示スタイル

        #region グリッドロケーション座標

        /// <summary>
        /// グリッドのx座標（FormView座標）
        /// </summary>
        internal const int GRID_LOCATION_X = 0;

        /// <summary>
        /// グリッドのｙ座標（FormView座標）
        /// </summary>
        internal const int GRID_LOCATION_Y = 30;

        #endregion // グリッドロケーション座標

        #region 起動パラメータのデフォルト値

        /// <summary>
        /// 先頭ポイントのデフォルト値
        /// </summary>
        internal const int HEAD_POINT_DEFAULT_VALUE = 0;

        /// <summary>
        /// 割付最大数のデフォルト値
        /// </summary>
        internal const int MAX_TAGFB_DEFAULT_VALUE = 100;

        #endregion // 起動パラメータのデフォルト値

    }                       // end of internal static class GridDefine
}                               // end of namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
