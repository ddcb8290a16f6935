namespace Mileria.GXW3.WorkWindow.NetworkLabel
{
    /// <summary>
	/// アイテム情報の構造体を定義する
	/// </summary>
	public struct ST_ITEMINFO
	{
        /// <summary>
        /// 列番号
        /// </summary>
		public int          iColNo;

        /// <summary>
        /// フィールドの項目名
        /// </summary>
		public string       ItemName;

        /// <summary>
        /// 可視かどうかの状態
        /// </summary>
		public bool         bVisible;

        /// <summary>
        /// 表示状態のフラグ
        /// </summary>
		public ushort       usShowStatus;
	}
}
