/*
 * Resolves comparers from the service bus by their full interface key and checks the status codes
 * they return. The SFC summary comparer is asked about a chart present on the left only, the right
 * only or neither side. The POU comparer is called without its data recipe, and the file summary
 * comparer on a project without the common option. Each code is mapped to a summary category
 * through Status.ToCategory, either directly or after Status.Summalize.
 */
using System.IO;
using Mileria.GXW3.Controller.Comparison.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Comparison.Tests
{
    /// <summary>105, 106 and 109 as the summary reaches them: by key through the service bus.</summary>
    public class StatusComparerTests
    {
        /// <summary>
        /// Namespace prefix that Comparer joins to a short key such as "Pou.IPouComparer" to form
        /// the full service key.
        /// </summary>
        const string Ns = "Mileria.GXW3.Controller.Comparison.Managed.Comparers.";
        /// <summary>
        /// Id passed for a side that holds no element; no element created in these tests has it.
        /// </summary>
        const ulong Missing = 0xFFFFFFFFF0UL;

        static IComparer Comparer(string key)
        {
            IComparer comparer;
            // ProvideService reports through its return value whether a comparer is registered
            // under the key, so a missing registration fails here rather than as a null reference
            // later.
            Assert.True(new ServiceProvider().ProvideService(out comparer, Ns + key));
            return comparer;
        }

        [Fact]
        public void SfcSummaryComparerReportsTheSideThatHoldsTheChart()
        {
            IComparer sfc = Comparer("SfcSummary.ISfcSummaryDataComparer");
            using (var provider = new EntityProvider())
            {
                // The element is created under a fresh root in the temp folder, so its Id names a
                // real chart that the comparer can find.
                IElement body = provider.CreateElement(0x7650001, "MAIN", provider.CreateRoot("", Path.GetTempPath(), "SfcSrc"));
                // Argument order decides the side: the real id first gives the left-only code, the
                // real id second gives the right-only code.
                int leftOnly = sfc.CompareSimple(body.Id, Missing, null);
                int rightOnly = sfc.CompareSimple(Missing, body.Id, null);
                int neither = sfc.CompareSimple(Missing, Missing, null);

                // The summary shows these as "source only", "destination only" and "unknown".
                Assert.Equal(Status.Category.Recv, Status.ToCategory(leftOnly));
                Assert.Equal(Status.Category.MorI, Status.ToCategory(rightOnly));
                Assert.Equal(Status.Category.Unknown, Status.ToCategory(neither));
                // A left-only result carries no remark flag.
                Assert.False(Status.HasRemark(leftOnly));
            }
        }

        [Fact]
        public void PouComparerFailsWithoutTheDataRecipe()
        {
            IComparer pou = Comparer("Pou.IPouComparer");
            // Without the data recipe the comparer's code is the plain FAILURE category of the
            // status library, whatever ids are passed.
            int result = pou.CompareSimple(1, 2, null);
            Assert.Equal((int)Mileria.GXW3.Status.Managed.Result.Category.FAILURE, result);
            // Summarized, a failure falls into the Unknown category, the same category as the case
            // where neither side has the chart.
            Assert.Equal(Status.Category.Unknown, Status.ToCategory(Status.Summalize(result)));
        }

        [Fact]
        public void FileSummaryComparerSkipsWhenTheProjectHasNoCommonOption()
        {
            IComparer files = Comparer("ProgramFbFunFile.IProgramFbFunFileSummaryComparer");
            int result = files.CompareSimple(1, 2, null);
            // The comparer returns Status.UnsupportedFunction as its code, and that code
            // summarizes to Skipped.
            Assert.Equal(Status.UnsupportedFunction, result);
            Assert.Equal(Status.Category.Skipped, Status.ToCategory(Status.Summalize(result)));
        }
    }
}
