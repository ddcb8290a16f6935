/*
 * Checks that CArguments returns each typed list or value exactly as it was stored, and how Get
 * reports an argument that is empty or was never set.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.GridData.Managed.PVD;
using Xunit;

namespace Suite.Tests
{
	public class GridDataArgumentsTests
	{
		[Fact]
		public void ArgumentsReadBackAsTheyWereSet()
		{
			var args = new CArguments();
			args.Set(CArguments.ArgumentId_IntArray.Arg_IntArray_Row1, new List<long> { 1, -2, 300 });
			// ulong.MaxValue shows that the full unsigned range survives the round trip.
			args.Set(CArguments.ArgumentId_Int.Arg_Int_Row1, ulong.MaxValue);
			args.Set(CArguments.ArgumentId_StringArray.Arg_StringArray_Value, new List<string> { "a", "", "c" });
			args.Set(CArguments.ArgumentId_IntArray.Arg_IntArray_Row2, new List<long>());

			var longs = new List<long>();
			Assert.True(args.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Row1, ref longs));
			Assert.Equal(new long[] { 1, -2, 300 }, longs);

			ulong big = 0;
			Assert.True(args.Get(CArguments.ArgumentId_Int.Arg_Int_Row1, ref big));
			Assert.Equal(ulong.MaxValue, big);

			var strings = new List<string> { "stale" };
			// Get replaces the caller's list contents: the stale entry is gone, and the empty
			// string in the middle is kept.
			Assert.True(args.Get(CArguments.ArgumentId_StringArray.Arg_StringArray_Value, ref strings));
			Assert.Equal(new[] { "a", "", "c" }, strings);

			// Get clears the output list even when it returns false for an argument set to an
			// empty list.
			Assert.False(args.Get(CArguments.ArgumentId_IntArray.Arg_IntArray_Row2, ref longs));
			Assert.Empty(longs);
			string text = null;
			// An argument that was never set also returns false, and the string is set to empty
			// rather than left null.
			Assert.False(args.Get(CArguments.ArgumentId_String.Arg_String_Value, ref text));
			Assert.Equal(string.Empty, text);
		}
	}
}
