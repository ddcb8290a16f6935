/*
 * Calls the private SetDataTypeMinMax of both the profile analysis and the parameter control by
 * reflection. It checks the filled-in ends for signed and unsigned types of 16 and 64 bits. The
 * first argument picks the minimum (true) or the maximum (false), and the third slot is read back
 * after the call. The profile version yields a string and the control version a UVALUE.
 */
using System.Reflection;
using System.Runtime.Serialization;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameter;
using Xunit;

namespace IntelliParameterTool.Tests
{
    /// <summary>
    /// A range left open in the profile or in a condition is closed with the limits of the item's
    /// data type, which come from its size in bits.
    /// </summary>
    public class DataTypeRangeTests
    {
        private static IntelliParameterItemData Item(string type, uint bits)
        {
            IntelliParameterItemData item = new IntelliParameterItemData();
            item.SetDataType(type);
            item.SetDataSize(bits);
            return item;
        }

        private static object[] Run<T>(object[] args)
        {
            // The instance is made without running any constructor. This works only while the
            // method reads no field that a constructor would set.
            object owner = FormatterServices.GetUninitializedObject(typeof(T));
            typeof(T).GetMethod("SetDataTypeMinMax", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
            return args;
        }

        [Theory]
        [InlineData("INT", 16u, "-32768", "32767")]
        [InlineData("INT", 64u, "-9223372036854775808", "9223372036854775807")]
        [InlineData("UINT", 64u, "0", "18446744073709551615")]
        public void OpenRangeEndsAreTheLimitsOfTheDataType(string type, uint bits, string min, string max)
        {
            Assert.Equal(min, Run<IntelliParameterProfileDataAnalysis>(new object[] { true, Item(type, bits), "" })[2]);
            Assert.Equal(max, Run<IntelliParameterProfileDataAnalysis>(new object[] { false, Item(type, bits), "" })[2]);
            // The control's version fills a UVALUE, so its text is taken with Getstring for the
            // same comparison.
            Assert.Equal(min, ((UVALUE)Run<IntelliParameterControl>(new object[] { true, Item(type, bits), new UVALUE() })[2]).Getstring());
            Assert.Equal(max, ((UVALUE)Run<IntelliParameterControl>(new object[] { false, Item(type, bits), new UVALUE() })[2]).Getstring());
        }
    }
}
