namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	///リソース使用情報設定　値定義
	/// </summary>
	internal static class ResourceSettingValue
	{
	    /// <summary>通常０</summary>
		public const int Normal = 0;
        /// <summary>拡張A1</summary>
        public const int ExpansionOne = 1;
	}
}
