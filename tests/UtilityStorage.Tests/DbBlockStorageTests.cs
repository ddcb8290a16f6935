/*
 * Writes one block with id 7 into a new database file in a per-test temp folder, closes the
 * storage, and reads the block back through a second storage on the same file. The storage is
 * always used as Open, CreateTable, Insert, Commit, Close. Two tests send the file through
 * DataBaseConverter to XML and back into a new database before reading. The constructor makes the
 * folder and Dispose deletes it with everything in it.
 */
using System;
using System.IO;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Xunit;
using static Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage;

namespace UtilityStorage.Tests
{
    /// <summary>The SQLite block storage of the translator, over a database in a temp folder.</summary>
    public class DbBlockStorageTests : IDisposable
    {
        /// <summary>
        /// The GUID makes the folder name unique, and xUnit builds a new instance, and so a new
        /// folder, for each test, so tests never share a file.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "g25-" + Guid.NewGuid().ToString("N"));
        readonly TableDef _def = new TableDef("Steps", new TableDef.ItemDef("Name", "TEXT"), new TableDef.ItemDef("Count", "INTEGER"));
        /// <summary>
        /// The Notes table declares its text column VARCHAR instead of TEXT, for the tests of a
        /// column of another type.
        /// </summary>
        readonly TableDef _noteDef = new TableDef("Notes", new TableDef.ItemDef("Note", "VARCHAR"), new TableDef.ItemDef("Count", "INTEGER"));

        public DbBlockStorageTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        string Write(string name)
        {
            // The text holds an apostrophe, so each test also checks that such a value is stored
            // and read back unchanged.
            return Write(name, _def, new Block.TextBlockItem("Name", "it's"));
        }

        string Write(string name, TableDef def, Block.BlockItem first)
        {
            string file = Path.Combine(_dir, name + ".db");
            using (var storage = new EntityProviderDbBlockStorage(new MockTranslatorContext()))
            {
                storage.Open(file);
                storage.CreateTable(def);
                storage.Insert(def, new Block(new IntId(7), first, new Block.IntegerBlockItem("Count", 3)));
                storage.Commit();
                storage.Close();
            }
            return file;
        }

        static Block Read(string file, TableDef def, Id id)
        {
            using (var storage = new EntityProviderDbBlockStorage(new MockTranslatorContext()))
            {
                storage.Open(file);
                try
                {
                    return storage.GetBlock(def, id);
                }
                finally
                {
                    // Close runs in finally, so the storage is closed even when GetBlock throws.
                    storage.Close();
                }
            }
        }

        [Fact]
        public void CommittedBlockIsReadBackAfterReopening()
        {
            string file = Write("a");

            Block block = Read(file, _def, new IntId(7));

            Assert.Equal("it's", block.GetItemValue("Name"));
            Assert.Equal(3, block.GetItemValue("Count"));
            // A block id that was never inserted gives null rather than an error.
            Assert.Null(Read(file, _def, new IntId(8)));
        }

        [Fact]
        public void DatabaseConvertedToXmlAndBackHoldsTheSameBlock()
        {
            string file = Write("src");
            string xml = Path.Combine(_dir, "src.xml");
            string copy = Path.Combine(_dir, "copy.db");

            Assert.True(new DataBaseConverter().DbToXml(file, xml));
            Assert.True(new DataBaseConverter().XmlToDb(xml, copy));

            Assert.Equal("it's", Read(copy, _def, new IntId(7)).GetItemValue("Name"));
        }

        [Fact]
        public void ColumnOfAnotherTypeKeepsTheNextColumnInPlace()
        {
            string file = Write("note", _noteDef, new Block.TextBlockItem("Note", "first"));

            // Even with Note declared VARCHAR, the INTEGER column after it still reads 3.
            Assert.Equal(3, Read(file, _noteDef, new IntId(7)).GetItemValue("Count"));
        }

        [Fact]
        public void ColumnOfAnotherTypeKeepsItsTextThroughXmlAndBack()
        {
            string file = Write("notesrc", _noteDef, new Block.TextBlockItem("Note", "first"));
            string xml = Path.Combine(_dir, "notesrc.xml");
            string copy = Path.Combine(_dir, "notecopy.db");

            Assert.True(new DataBaseConverter().DbToXml(file, xml));
            Assert.True(new DataBaseConverter().XmlToDb(xml, copy));

            // The copy is read with Note declared TEXT, and the text "first" still comes back.
            var textDef = new TableDef("Notes", new TableDef.ItemDef("Note", "TEXT"), new TableDef.ItemDef("Count", "INTEGER"));
            Assert.Equal("first", Read(copy, textDef, new IntId(7)).GetItemValue("Note"));
        }
    }
}
