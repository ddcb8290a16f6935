namespace Mileria.GXW3.WorkWindow.NetworkLabel
{
    /// <summary>
    /// セル情報の構造体を定義する
    /// </summary>
	public struct ST_CELL_INFO
	{
        /// <summary>
        /// セルの行番号
        /// </summary>

		public int         iRowNo;

        /// <summary>
        /// セルの列番号
        /// </summary>
		public int         iColNo;

        /// <summary>
        /// エラーフラグ
        /// </summary>
		public bool        bErrFlg;

        /// <summary>
        /// 編集できるのかどうか
        /// </summary>
		public bool        bEditable;

        /// <summary>
        /// デフォルト値かどうか
        /// </summary>
		public bool        bDefaultFlg;

        /// <summary>
        /// 表示する値
        /// </summary>
		public string      szDispValue;

        /// <summary>
        /// 単位名
        /// </summary>
		public string      szUnitName;

        /// <summary>
        /// セルの合併するCELL数量
        /// </summary>
		public int         iMerge;

        /// <summary>
        /// マスキングの状態
        /// </summary>
		public bool        bMask;

        /// <summary>
        /// タイトル
        /// </summary>
        public bool bTitle;
	}
}
