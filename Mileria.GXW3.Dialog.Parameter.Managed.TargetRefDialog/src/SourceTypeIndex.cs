/*
 * Empty is 0, and each later type counts up by one to LReal at 7.
 */
namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
	/// <summary>
	/// ソースデータタイプのインデックス値
	/// </summary>
	public enum SourceTypeIndex
	{
		Empty = 0,
		Bool,
		Int,
		DInt,
		Word,
		DWord,
		Real,
		LReal
	}
}
