/*
 * Treats an 8-byte native pair as two 32-bit halves. MoveFrom copies both halves from source to
 * target and zeroes the source, so only the target holds them afterwards; ReleaseResources hands a
 * nonzero second half to Module1.blp.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Std;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeCppPair
{
	[SpecialName]
	public unsafe static void MoveFrom(NativeCppPair* target, NativeCppPair* source)
	{
		// A null target leaves the source unchanged.
		if (target != null)
		{
			*(int*)target = 0;
			*(int*)((nint)target + 4) = 0;
			*(int*)target = *(int*)source;
			*(int*)((nint)target + 4) = *(int*)((nint)source + 4);
			*(int*)source = 0;
			*(int*)((nint)source + 4) = 0;
		}
	}

	[SpecialName]
	public unsafe static void ReleaseResources(NativeCppPair* pair)
	{
		uint num = (uint)(*(int*)((nint)pair + 4));
		if (num != 0)
		{
			Module1.blp(num);
		}
	}
}
