// Written from its callers: the ladder storage creates the inline ST blocks' table beside its
// block table and deletes a block's inline ST rows by their GUID. The columns are those the block
// storage's import (220's DbBlockStorage) writes into the "IstBlocks" table: id, Version and
// StringBlob.
using Mileria.GXW3.Utility.Managed.Storage.Base;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    /// <summary>
    /// The table of the inline ST blocks of a ladder body.
    /// </summary>
    internal static class IstStorage
    {
        public static BlockStorage.TableDef GetIstTableDef()
        {
            return OrderedBlockStorage.CreateDef(new BlockStorage.TableDef("IstBlocks",
                new BlockStorage.TableDef.ItemDef("Version", "INTEGER"),
                new BlockStorage.TableDef.ItemDef("StringBlob", "BLOB")));
        }
    }
}
