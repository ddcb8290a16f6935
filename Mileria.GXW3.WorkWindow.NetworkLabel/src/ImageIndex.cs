namespace Mileria.GXW3.WorkWindow.NetworkLabel
{
    /// <summary>
	/// イメージの表示形式
	/// </summary>
	public enum ImageIndex : int
	{
		/// <summary>
        /// 詳細形式
        /// </summary>
		DETAIL_MODE_INDEX     = 0,

        /// <summary>
        /// 簡易形式
        /// </summary>
		SIMPLE_MODE_INDEX     = 1,
	}
}
