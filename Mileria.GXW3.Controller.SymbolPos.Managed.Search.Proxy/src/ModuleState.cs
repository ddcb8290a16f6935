/*
 * Keeps static progress state shared across the assembly: four Progress values, two step counters
 * and an active flag.
 */
using System.Runtime.CompilerServices;

internal class ModuleState
{
	/// <summary>
	/// The attribute keeps each field's storage at one fixed address for its whole lifetime.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress primaryProgress;

	[FixedAddressValueType]
	internal static int primaryStep;

	[FixedAddressValueType]
	internal static Progress secondaryProgress;

	[FixedAddressValueType]
	internal static int secondaryStep;

	[FixedAddressValueType]
	internal static Progress tertiaryProgress;

	[FixedAddressValueType]
	internal static Progress finalProgress;

	[FixedAddressValueType]
	internal static bool progressActive;
}
