using System;
using System.IO;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Xunit;

namespace EntityStorage.Tests
{
    /// <summary>An ST program body's storage, saved to its database in a temp folder and loaded back.</summary>
    public class StStorageTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "g25-" + Guid.NewGuid().ToString("N"));

        public StStorageTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ProgramSavedIsLoadedBackByANewStorage()
        {
            string db = Path.Combine(_dir, "main.db");
            using (var blocks = new EntityProviderDbBlockStorage(new MockTranslatorContext()))
            {
                var storage = new StStorage(blocks, db, 1, "main");
                storage.SetProgramSource("X := Y + 1;\n");
                storage.Close();
            }

            using (var blocks = new EntityProviderDbBlockStorage(new MockTranslatorContext()))
            {
                var storage = new StStorage(blocks, db, 1, "main");
                Assert.True(storage.ExistsDatabase());
                Assert.Equal("X := Y + 1;\n", storage.GetProgramSource());
                storage.Close();
            }
        }
    }
}
