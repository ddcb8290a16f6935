/*
 * Numeric source-kind codes starting at 2, so Label is 3 and Address is 7.
 */
namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
	public enum SourceKindNumeric
	{
		Link = 2,
		Label,
		Can,
		Dev,
		Const,
		Address
	}
}
