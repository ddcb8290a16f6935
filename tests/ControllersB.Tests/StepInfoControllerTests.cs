/*
 * Checks how the step info controller maps a POU's step numbers to blocks, MIL ids and source
 * positions. It also checks its transaction rules. Steps are recorded into the static
 * StepInfoEngine, source positions are added through the controller from the bus, and lookups join
 * the two by block and MIL id. A proxy with no controller behind it answers nothing.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Converter.Native.StepInfo;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace ControllersB.Tests
{
    public class StepInfoControllerTests
    {
        /// <summary>
        /// Two fixed block ids, so a recorded step run and its source position can be matched.
        /// </summary>
        private static readonly GuidId BlockA = new GuidId("{11111111-2222-3333-4444-555555555555}");
        private static readonly GuidId BlockB = new GuidId("{66666666-7777-8888-9999-000000000000}");

        [Fact]
        public void StepNumberMapsBackToItsElementAndSourcePosition()
        {
            IStepInfoController steps;
            Assert.True(new ServiceProvider().ProvideService(out steps));
            // Each test uses its own POU id, so their records in the shared engine do not mix.
            const ulong pou = 501ul;
            // Block A has 3 steps and block B has 5, so A takes steps 0 to 2 and B takes steps 3
            // to 7.
            StepInfoEngine.Record(pou, new StepRecord { BodyId = 1, BlockId = BlockA.Guid, MilId = 1, StepSize = 3, Pos = 1.0 });
            StepInfoEngine.Record(pou, new StepRecord { BodyId = 1, BlockId = BlockB.Guid, MilId = 1, StepSize = 5, Pos = 2.0 });
            steps.AddSourcePosList(pou, new List<SourcePosInfo>
            {
                new SourcePosInfo { BlockId = BlockA, MilId = 1, SoucePos = "R0C0" },
                new SourcePosInfo { BlockId = BlockB, MilId = 1, SoucePos = "R1C2" },
            });

            int size = 0;
            steps.GetPouStepSize(pou, ref size);
            Assert.Equal(8, size);

            string pos = null;
            // Step 4 falls inside block B's range 3 to 7, so it maps to B's source position
            // "R1C2".
            steps.GetSourcePosFromStep(pou, 4, ref pos);
            Assert.Equal("R1C2", pos);

            GuidId block = null;
            int mil = 0;
            ulong body = 0;
            // Step 2 is still in block A and the call returns 0. Step 8 is past the last step
            // (total 8), so the call returns a nonzero code.
            Assert.Equal(0u, steps.GetBlockAndMilFromStep(pou, 2, ref block, ref mil, ref body));
            Assert.Equal(BlockA, block);
            Assert.NotEqual(0u, steps.GetBlockAndMilFromStep(pou, 8, ref block, ref mil, ref body));

            int start = -1;
            // Block B starts after block A's 3 steps.
            steps.GetStartBlockStepSize(pou, 1, BlockB, ref start);
            Assert.Equal(3, start);
        }

        [Fact]
        public void RollBackToASavePointUndoesLaterChangesAndAFreshProxyAnswersNothing()
        {
            IStepInfoController steps;
            Assert.True(new ServiceProvider().ProvideService(out steps));
            const ulong pou = 502ul;
            // This position is added outside any transaction, so the rollback below does not touch
            // it.
            steps.AddSourcePos(pou, BlockA, 7, "first");
            Assert.True(steps.BeginTransaction(pou));
            // A second BeginTransaction on a POU already in a transaction is refused.
            Assert.False(steps.BeginTransaction(pou));
            Assert.True(steps.SetSavePoint(pou, 1));
            steps.AddSourcePos(pou, BlockA, 7, "second");
            // Rolling back to save point 1 undoes the "second" write made after it.
            Assert.True(steps.RollBack(pou, 1));
            string pos = null;
            steps.GetSourcePos(pou, BlockA, 7, ref pos);
            Assert.Equal("first", pos);
            Assert.True(steps.Commit(pou));
            Assert.False(steps.InTransaction(pou));
            // After Commit there is no transaction left, so RollBack fails.
            Assert.False(steps.RollBack(pou));

            var detached = new StepInfoControllerProxy();
            Assert.True(detached.IsEmpty());
            string none = "unchanged";
            detached.GetSourcePos(pou, BlockA, 7, ref none);
            Assert.Equal("unchanged", none);
            // With no controller behind it, the proxy leaves the ref argument unchanged and
            // refuses transactions.
            Assert.False(detached.BeginTransaction(pou));
        }
    }
}
