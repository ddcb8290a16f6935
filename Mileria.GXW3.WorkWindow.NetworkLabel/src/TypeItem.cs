namespace Mileria.GXW3.WorkWindow.NetworkLabel
{
    /// <summary>
    /// フィールドのセルタイプの定義
    /// </summary>
	public enum TypeItem : int
	{
        /// <summary>
        /// ビューモードの場合、無し
        /// </summary>
		None      = 0,

        /// <summary>
        /// コンボ
        /// </summary>
		Combo     = 1,

        /// <summary>
        /// ボタン
        /// </summary>
		Button    = 2,

        /// <summary>
        /// チェックボックス
        /// </summary>
		CheckBox  = 3,
	}
}
