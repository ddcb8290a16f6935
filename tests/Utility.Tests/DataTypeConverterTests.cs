/*
 * Checks the data type converter in both directions. A type name maps to a numeric id and back,
 * and an unknown name or id gives 0 or an empty string. An array declaration becomes a bounded
 * name whose start and end bounds can be listed with or without the entries that could not be
 * read.
 */
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Xunit;

namespace Utility.Tests
{
    public class DataTypeConverterTests
    {
        [Fact]
        public void NameAndIdConvertBothWays()
        {
            using (IDataTypeConverter converter = new DataTypeConverter())
            {
                ulong id = converter.ConvertNameToId("int");
                Assert.Equal(4UL, id);
                // The id 4 turns back into a name, and ConvertNameToDefName gives it in upper
                // case, so "int" ends as "INT".
                Assert.Equal("INT", converter.ConvertNameToDefName(converter.ConvertIdToName(id)));
                Assert.Equal(0UL, converter.ConvertNameToId("NOSUCHTYPE"));
                Assert.Equal(string.Empty, converter.ConvertIdToName(999));
            }
        }

        [Fact]
        public void ArrayBoundsSkipInvalidDimensionsOnlyWhenAsked()
        {
            using (var converter = new DataTypeConverter())
            {
                // The declaration loses its ARRAY and OF wrapping and its spaces, and keeps the
                // unreadable bound "x" as text.
                string name = converter.ConvertIECNameToName("ARRAY [0..9, x..3] OF WORD");
                Assert.Equal("WORD(0..9,x..3)", name);
                // The start "x" reads as -1. The WithoutInvaild lists drop only their own bad
                // entries, so the starts shrink to {0} while the ends stay {9, 3}.
                Assert.Equal(new List<long> { 0, -1 }, converter.ConvertNameToStartNoList(name));
                Assert.Equal(new List<long> { 0 }, converter.ConvertNameToStartNoListWithoutInvaild(name));
                Assert.Equal(new List<long> { 9, 3 }, converter.ConvertNameToEndNoListWithoutInvaild(name));
            }
        }
    }
}
