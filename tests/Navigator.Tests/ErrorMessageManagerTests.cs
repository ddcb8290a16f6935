/*
 * Checks that a manager built on base 0xF000 answers code 0x1001, which has no string of its own,
 * with the general operation error text in English.
 */
using System.Globalization;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using Xunit;

namespace Navigator.Tests
{
    public class ErrorMessageManagerTests
    {
        [Fact]
        public void BaseManagerAnswersACodeWithoutAStringOfItsOwnWithTheOperationText()
        {
            // The culture is set before either side reads a resource, so the expected text and the
            // manager's answer come from the same language.
            MSGResources.Culture = new CultureInfo("en");
            ErrorMessageManager manager = new ErrorMessageManager(0xF000);

            Assert.Equal(MSGResources.IDS_ERR_OPERATION, manager.GetErrorMessageString(0x1001));
        }
    }
}
