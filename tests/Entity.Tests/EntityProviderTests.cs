/*
 * Exercises EntityProvider through four facts, each with its own provider disposed by a using
 * block. They cover lookups by name, id and type of an element made under a root, a Deleting slot
 * that decides whether DeleteElement proceeds, a root saved to a .gx3 file and loaded back, and a
 * preload list stepped through call by call.
 */
using System.IO;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;

namespace Entity.Tests
{
    public class EntityProviderTests
    {
        /// <summary>
        /// Type code of every element made here; FindDescendants, FindFirstChild and the Deleting
        /// slot all filter by it.
        /// </summary>
        const uint PouType = 0x7654321;

        [Fact]
        public void ElementCreatedUnderRootIsFoundAgain()
        {
            using (var provider = new EntityProvider())
            {
                provider.CreateRoot("", Path.GetTempPath(), "FindTest");
                var root = provider.FindRoot("FindTest");
                var pou = provider.CreateElement(PouType, "MAIN", root);

                // Assert.Same demands reference identity, so each lookup must return the very
                // wrapper object CreateElement gave.
                Assert.Same(pou, root.FindChild("MAIN"));
                Assert.Same(pou, provider.FindElement(pou.Id));
                Assert.Equal(new[] { pou }, root.FindDescendants(PouType));
                Assert.Equal("FindTest", pou.RootName);
                Assert.Same(root, pou.Parent);
            }
        }

        [Fact]
        public void DeletingSlotReturningFalseKeepsElement()
        {
            using (var provider = new EntityProvider())
            using (var handler = new SignalHandler())
            {
                var root = provider.CreateRoot("", "", "SignalTest");
                IElement pou = provider.CreateElement(PouType, "MAIN", root);
                bool allow = false;
                int calls = 0;
                // The closure reads allow each time the slot runs, so setting it to true later
                // changes the outcome of the next delete.
                pou.Connect(handler.CreateSlot((e, a) => { calls++; return allow; }, Events.Deleting, PouType));

                // DeleteElement nulls its ref argument on success, so a copy is passed and pou
                // stays usable for the id lookups below.
                var kept = pou;
                Assert.False(provider.DeleteElement(ref kept));
                Assert.NotNull(provider.FindElement(pou.Id));

                allow = true;
                Assert.True(provider.DeleteElement(ref kept));
                Assert.Null(kept);
                Assert.Null(provider.FindElement(pou.Id));
                // Both attempts reached the slot, the vetoed one included.
                Assert.Equal(2, calls);
            }
        }

        [Fact]
        public void SavedRootLoadsBackFromTempFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (var provider = new EntityProvider())
                {
                    var root = provider.CreateRoot("", dir, "SaveTest");
                    provider.CreateElement(PouType, "MAIN", root);
                    var file = Path.Combine(dir, "SaveTest.gx3");
                    Assert.True(provider.SaveElement(file, root));
                    // Read before the load, which removes the root it replaces (its wrapper then
                    // reads freed memory).
                    ulong savedId = root.Id;

                    var loaded = provider.CreateRoot(file, dir, "SaveTest");
                    // Loading assigns a new id rather than restoring the one the root was saved
                    // with.
                    Assert.NotEqual(savedId, loaded.Id);
                    Assert.Equal("MAIN", loaded.FindFirstChild(PouType).Name);
                    Assert.False(loaded.RootUnsavedFlag);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PreloadListIsWorkedThroughEntryByEntry()
        {
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(file, new[] { "Mileria:GXW3:Entity:Managed:Framework:Element 1", "Mileria:GXW3:Entity:Managed:Framework:Root 2" });
                using (var provider = new EntityProvider())
                {
                    Assert.True(provider.PreparePreload(file));
                    Assert.True(provider.Preload());
                    // With two entries only the first Preload call returns true; every later call
                    // returns false.
                    Assert.False(provider.Preload());
                    Assert.False(provider.Preload());
                    // A list file that does not exist makes PreparePreload return false.
                    Assert.False(provider.PreparePreload(file + ".missing"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
