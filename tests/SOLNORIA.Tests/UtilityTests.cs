/*
 * Checks that SOLNORIA's number format and string comparers give the same results whatever the
 * thread culture, and puts the caller's culture back in finally.
 */
using System.Globalization;
using System.Threading;
using Mileria.SOLNORIA.Utility;
using Xunit;

namespace SOLNORIA.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void NumbersAndNamesReadTheSameUnderAnyCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // Under de-DE a comma is the decimal mark, so getting 1234.5 here shows that
                // DefaultInfo takes ',' as the group separator and '.' as the decimal point.
                Assert.Equal(1234.5, double.Parse("1,234.5", NumberStyles.Number, SOLNORIANumberFormat.DefaultInfo));
                Assert.Equal("-3", (-3).ToString(SOLNORIANumberFormat.DefaultInfo));

                Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
                // Turkish upper-cases 'i' to a dotted capital, so a plain culture-aware
                // ignore-case compare would not match "file" and "FILE".
                Assert.True(SOLNORIAStringComparer.CurrentCultureIgnoreCase.Equals("file", "FILE"));
                Assert.Equal(0, string.Compare("file", "FILE", SOLNORIAStringComparson.CurrentCultureIgnoreCase));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }
    }
}
