/*
 * Tests the OPC UA address space editor's data model and helpers. Checking, access-right and
 * max-age changes on labels roll up to their list: null or −1 is shown where the labels disagree,
 * and a value set on the list is pushed down to every label. Other tests cover max-age limits,
 * constants with no editable attributes, single-pass decoding of $-escapes in string constants,
 * and the two CRC-32 routines used for .uex files.
 */
using System.Text;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex;
using Xunit;

namespace OpcUa.Tests
{
    public class AddressSpaceEditorTests
    {
        /// <summary>
        /// Both labels are added with identical arguments apart from their names, so any difference
        /// between them comes only from what each test does.
        /// </summary>
        private static IAddressSpaceData LabelList(out IAddressSpaceData first, out IAddressSpaceData second)
        {
            IAddressSpaceData list = new AddressSpaceData { ItemName = "GlobalLabel", ObjectType = AddressSpaceObjectType.GlobalLabelList };
            first = list.AddChildObject("Speed", AddressSpaceObjectType.GlobalLabel, 1, 2, null, null, null);
            second = list.AddChildObject("Count", AddressSpaceObjectType.GlobalLabel, 1, 2, null, null, null);
            return list;
        }

        [Fact]
        public void CheckingLabelsAggregatesStateAccessAndMaxAgeOnTheirList()
        {
            var list = LabelList(out var first, out var second);

            first.SetCheckState(true, true, true);
            Assert.Null(list.IsChecked);                      // one of two checked: mixed

            second.SetCheckState(true, true, true);
            Assert.True(list.IsChecked);

            first.SetAccessRights(false);                     // the editor's one-argument form
            Assert.Null(list.AccessRightsReadWrite);          // read-only and read/write disagree
            first.SetMaxAge(500);
            // −1 is the list's value when its labels' max ages differ: first has 500 and second
            // still has its default.
            Assert.Equal(-1, list.MaxAge);                    // max ages disagree

            list.SetMaxAge(300);                              // a list value goes to every label
            Assert.Equal(300, first.MaxAge);
            Assert.Equal(300, second.MaxAge);

            first.SetCheckState(false, true, true);           // unchecking resets the label's values
            Assert.Null(list.IsChecked);
            // After unchecking, the label is back at the defaults seen elsewhere in these tests:
            // max age 100 and read/write access.
            Assert.Equal(100, first.MaxAge);
            Assert.True(first.AccessRightsReadWrite);
        }

        [Fact]
        public void MaxAgeOutsideItsRangeIsIgnoredAndAConstantHasNoEditableAttributes()
        {
            var list = LabelList(out var label, out _);
            label.SetCheckState(true, true, true);
            // Both 20000 and −5 are rejected, and the label keeps its default of 100.
            label.SetMaxAge(20000);
            Assert.Equal(100, label.MaxAge);
            label.SetMaxAge(-5);
            Assert.Equal(100, label.MaxAge);

            // Even a checked constant has no editable attributes, and its max-age string is empty
            // rather than a number.
            var constant = list.AddChildObject("Limit", AddressSpaceObjectType.GlobalLabelConst, 1, 2, null, null, null);
            constant.SetCheckState(true, true, true);
            Assert.False(constant.CanEditAttributes());
            Assert.Equal(string.Empty, constant.GetMaxAgeString());
        }

        [Fact]
        public void StringConstantEscapesAreDecodedOnce()
        {
            // The method is not public and is fetched by name. $hh is a two-digit hex code, so $41
            // becomes A. "Once" means a $ produced by $$ or $24 is not decoded again with the
            // characters after it: "$$41" yields "$41", not "A".
            var convert = typeof(UexData).Assembly.GetType("Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.AddressSpaceEditorUtility").GetMethod("ConvertEscapeSequences");
            Assert.Equal("$41", convert.Invoke(null, new object[] { "$$41" }));
            Assert.Equal("$N", convert.Invoke(null, new object[] { "$24N" }));
            Assert.Equal("A\n'", convert.Invoke(null, new object[] { "$41$n$'" }));
        }

        [Fact]
        public void UexFileCrcIsTheMirroredZeroSeededCrc32()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            var crc = new UexCrc();
            // Both routines are run on the same nine ASCII bytes and must give different results;
            // a length of 0 makes the .uex variant return 0.
            Assert.Equal(0x2DFD2D88u, crc.CalculateCrc32_LittleEndian(data, data.Length));
            Assert.Equal(0x11B4BFB4u, crc.CalculateUexFileCrc(data, data.Length));
            Assert.Equal(0u, crc.CalculateUexFileCrc(data, 0));
        }
    }
}
