namespace Mileria.GXW3.Controller.Print.Managed
{
	/// <summary>
	/// 印刷ダイアログの印刷範囲情報
	/// </summary>
	internal struct stPrintRangeInfo
	{
		/// <summary>
		/// from値
		/// </summary>
		public int iFrom;

		/// <summary>
		/// to値
		/// </summary>
		public int iTo;

		/// <summary>
		/// 指定有効/無効フラグ
		/// </summary>
		public bool bEnable;

		/// <summary>
		/// 印刷範囲情報を初期化する。
		/// </summary>
		/// <param name="_iFrom">from値</param>
		/// <param name="_iTo">to値</param>
		/// <param name="_bEnable">有効フラグ</param>
		public stPrintRangeInfo( int _iFrom  , int _iTo , bool _bEnable )
		{
			// A struct constructor must assign every field before returning. No check is made that
			// iFrom is at most iTo.
			iFrom  = _iFrom;
			iTo    = _iTo  ;
			// A default instance leaves bEnable false.
			bEnable= _bEnable;
		}
	}
}
