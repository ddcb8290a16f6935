namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	//V85以降対応
	/// <summary>
	/// プログラム登録 参照モードコンボボックス列挙型
	/// </summary>
	internal static class RefModeComBo
	{
	    /// <summary>相対参照先指定</summary>
		public const int DesighDev = 0;

        /// <summary>なし</summary>
		public const int NoRef = 1;
	}
}
