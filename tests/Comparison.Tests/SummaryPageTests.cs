/*
 * Checks two things the comparison summary relies on. SummaryAbstraction chooses a result-text
 * resource id from a status code's category. The creator registered on the service bus under each
 * page key must produce a page that has an icon once it is initialized.
 */
using Mileria.GXW3.Controller.Comparison.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Comparison.Tests
{
    public class SummaryPageTests
    {
        // A summary row's result text follows the category of its code, plain or summarized.
        [Fact]
        public void ResultTextFollowsTheCodesCategory()
        {
            var summary = new SummaryAbstraction();
            // Summalize(1) falls into the source-only category, so it gets the ONLY_SRC text;
            // Different and Equal are passed unsummarized and map to DIFF and COMMON.
            Assert.Equal("IDS_COMMON_COMPARISON_SUMMARY_RESULT_ONLY_SRC", summary.GetResultText(Status.Summalize(1)));
            Assert.Equal("IDS_COMMON_COMPARISON_SUMMARY_RESULT_DIFF", summary.GetResultText(Status.Different));
            Assert.Equal("IDS_COMMON_COMPARISON_SUMMARY_RESULT_COMMON", summary.GetResultText(Status.Equal));
        }

        // The summary asks the bus for the creator of a row's page under the key it builds
        // (ControlCreatorKey); each page comes with its icon.
        [Theory]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.IProgramFileCreator")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.IFunFileCreator")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.Pou.IPouCreatorST")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.SfcSummary.ISfcSummaryCreator")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.Parameter.IParameterControlCreator")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory.IDeviceMemorySummaryControlCreator")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory.IDeviceMemoryControlCreator")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData.IAxisDataControlCreator")]
        [InlineData("Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData.IOperateProfileDataControlCreator")]
        public void CreatorUnderItsKeyCreatesASummaryPageWithItsIcon(string key)
        {
            IControlCreator creator;
            // The keys are full interface names; a creator missing from the bus fails this assert
            // before Create is called.
            Assert.True(new ServiceProvider().ProvideService(out creator, key));
            IBaseControl page = creator.Create();
            // The icon is checked only after Initialize, so a page may set it during
            // initialization rather than in Create.
            page.Initialize();
            Assert.NotNull(page.Icon);
        }
    }
}
