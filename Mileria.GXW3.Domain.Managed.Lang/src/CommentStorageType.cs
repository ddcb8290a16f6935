namespace Mileria.GXW3.Domain.Managed.Lang
{
	/// <summary>
	/// Types of Comment Storate
	/// </summary>
	public enum CommentStorageType
	{
		/// <summary>繰返型</summary>
		Ittai = 0,
		/// <summary>出力型</summary>
		Shuhen = 1,
		/// <summary>Box－出力型</summary>
		None = 2
	}
}
