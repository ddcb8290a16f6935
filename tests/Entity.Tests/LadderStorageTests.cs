/*
 * Each test builds a throwaway project in a fresh temp folder through an EntityProvider, adds a
 * POU with a ladder body under it, and works on that body's ladder storage. The first test goes
 * through the body: it opens the seeded storage, inserts and updates a block before the seeded
 * circuit, reads the list back, and then undoes and redoes. The second test writes 2000 circuits
 * straight into the storage. It then repeatedly drops the comparison data and has two threads,
 * released together, look up the last row. Both tests delete the folder in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Xunit;

namespace Entity.Tests
{
    public class LadderStorageTests
    {
        // A ladder body as the ladder editor (089) uses it: the body's storage (203) is seeded with
        // its first circuit, a block inserted before it and written through the body reads back
        // first, in position order, and undo and redo take the insert back and bring it again.
        [Fact]
        public void LdBodyBlocksInsertedThroughItsStorageReadBackInOrderWithUndoAndRedo()
        {
            // A random folder name keeps runs apart, and the finally block deletes it even when an
            // assertion throws.
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (var provider = new EntityProvider())
                {
                    var project = provider.CreateRoot("", dir, "LdBodyTest");
                    var pou = provider.CreateElement(Types.FbPou, "FB1", project);
                    var body = (ILdBody)provider.CreateElement(Types.LdBody, "Body", pou);
                    // Runs before Open, and the assertion below checks that it created the
                    // database file that GetLdDBFileName names.
                    body.InitializeLadderStorage();
                    Assert.True(File.Exists(body.GetLdDBFileName()));

                    body.Open();
                    // Single() throws if the freshly seeded storage lists zero blocks or more than
                    // one, so this line also checks the seed count.
                    Id seeded = body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null).Single().Id;
                    // The checkpoint comes before both the insert and the update, and the Undo(1)
                    // below is expected to remove the inserted block in one step.
                    body.CreateCheckpoint();
                    Id added = new GuidId();
                    body.InsertBlock(seeded, added, (int)BlockType.CIRCUIT, true, true, -1, -1, false);
                    body.UpdateBlock(added, "added", 2, 255, true, true);

                    var blocks = body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null);
                    Assert.Equal(new[] { added, seeded }, blocks.Select(b => b.Id));
                    Assert.Equal("added", blocks[0].Data);
                    // Asking for one row from index 0 returns only the inserted block, so the
                    // window starts at the first position.
                    Assert.Equal(new[] { added }, body.GetBlockItemsList(0, 1, SearchDirection.Forward, true, null).Select(b => b.Id));
                    Assert.Equal(3, body.GetTotalRowCount(true, null));

                    body.Undo(1);
                    Assert.Equal(new[] { seeded }, body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null).Select(b => b.Id));
                    body.Redo(1);
                    Assert.Equal(new[] { added, seeded }, body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null).Select(b => b.Id));
                    body.Commit();
                    body.Close();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
        // Two lookups of the comparison view's last row that race on its first use (the table not
        // built yet) both find the last block.
        [Fact]
        public void ComparisonRowLookupsRacingOnFirstUseBothFindTheLastBlock()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (var provider = new EntityProvider())
                {
                    var project = provider.CreateRoot("", dir, "LdCompareTest");
                    var pou = provider.CreateElement(Types.PrgPou, "MAIN", project);
                    var body = (ILdBody)provider.CreateElement(Types.LdBody, "Body", pou);
                    body.InitializeLadderStorage();
                    body.Open();
                    ILadderStorage storage = body.GetLadderStorage();
                    Id last = null;
                    // Positions rise from 2000000.0 to 2000001999.0, so the last block inserted is
                    // expected at the last row.
                    for (int i = 0; i < 2000; i++)
                    {
                        last = new GuidId();
                        storage.InsertBlock(last, BlockType.CIRCUIT, true, false, 2000000.0 + i, false);
                    }
                    int lastRow = body.GetTotalRowCount(true, null) - 1;

                    for (int round = 0; round < 20; round++)
                    {
                        // Dropping the comparison data each round returns the view to its unbuilt
                        // state, so each of the 20 rounds races a first use again.
                        storage.DeleteLadderBlockDataComparison();
                        var found = new object[2];
                        var barrier = new Barrier(2);
                        // Here t is the Range index (0 or 1), which picks the thread's slot in
                        // found; in the ForEach calls below, t is the Thread.
                        var threads = Enumerable.Range(0, 2).Select(t => new Thread(() =>
                        {
                            // Neither thread starts its lookup until both have reached the
                            // barrier, which brings the two calls as close together as possible.
                            barrier.SignalAndWait();
                            // An exception is stored instead of thrown, so it is not lost on the
                            // worker thread; it then shows up as a mismatch in the assertion
                            // below.
                            try { found[t] = storage.GetLadderBlockIdComparison(lastRow); }
                            catch (Exception e) { found[t] = e; }
                        })).ToList();
                        threads.ForEach(t => t.Start());
                        threads.ForEach(t => t.Join());
                        // A null, a different id or an exception in either slot fails that round.
                        Assert.Equal(new object[] { last, last }, found);
                    }
                    body.Close();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
