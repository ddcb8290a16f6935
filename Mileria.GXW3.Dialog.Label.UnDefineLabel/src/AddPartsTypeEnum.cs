/*
 * Declares four values numbered 0 to 3 in declaration order, Normal being 0.
 */
namespace Mileria.GXW3.Dialog.Label.UnDefineLabel
{
	public enum AddPartsTypeEnum
	{
		Normal = 0,
		UndefinedUnitFBLabel,
		UndefinedLibrary,
		UndefinedPartsSelection
	}
}
