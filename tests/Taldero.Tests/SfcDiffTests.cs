/*
 * Compares two SFC exports and checks the aligned networks on each side. Describe writes a network
 * as its diff type followed by its steps and transitions, each with its own diff type, so one
 * string shows everything the diff marked.
 */
using System.Linq;
using Mileria.Taldero;
using Mileria.Taldero.Utility;
using Mileria.Taldero.VerifyData;
using Mileria.Taldero.VerifyData.PcsXml.IF;
using Mileria.Taldero.VerifyData.Sfc;
using Xunit;

namespace Taldero.Tests
{
    public class SfcDiffTests
    {
        private static string Describe(NetworkIF network)
        {
            // Transitions are named by the device their condition refers to. For example,
            // 1:S0=0,S1=0:X1=0,X0=1 is a changed network whose only changed part is the transition
            // on X0.
            return network.DiffType + ":" + string.Join(",", network.Steps.Select(s => s.Name + "=" + s.DiffType))
                + ":" + string.Join(",", network.Transitions.Select(t => t.Condition.Reference.Name + "=" + t.DiffType));
        }

        [Fact]
        public void SfcDiffMarksTheChangedTransitionAndItsNetwork()
        {
            var info = new VerifyImageViewForm.VerifyInfo
            {
                SrcFilePath = LadderDiffTests.CopyExample("sfc_src.xml"),
                DstFilePath = LadderDiffTests.CopyExample("sfc_dst.xml"),
                DataType = DataType.Sfc,
            };
            var manager = (SfcDiffManager)VerifyImageViewForm.CreateDiffManager(info.DataType);
            Assert.Equal(ReturnCodes.Success, manager.DoDiff(ref info));

            // DiffType 0: no change, 1: changed. Only the transition whose condition changed (X0 to X10) differs.
            Assert.Equal(new[] { "1:S0=0,S1=0:X1=0,X0=1" }, manager.SourcePou.Bodies.First().Sfc.AlignedNetworks.Select(Describe).ToArray());
            // The destination network has the same shape, with X10 in place of X0 marked as
            // changed.
            Assert.Equal(new[] { "1:S0=0,S1=0:X1=0,X10=1" }, manager.DestinationPou.Bodies.First().Sfc.AlignedNetworks.Select(Describe).ToArray());
        }
    }
}
