// Written from its callers (WriteStateFunctionBlockCellCommand: the message for an undefined function
// block and its caption): the string IDs the part names as GXW3StringTable.X. No number of theirs
// survives, so they are numbered past the suite's IDs and the part's table serves their names
// (StringTable reads an assembly's GXW3StringID constants), as the other parts' StringID classes do.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor
{
    /// <summary>
    /// 文字列ID定義
    /// </summary>
    internal static class GXW3StringTable
    {
        /// <summary>FBが未定義のため編集できない旨のメッセージ</summary>
        public const GXW3StringID ST_MLXID_LADDER_ERROR_FBNOTDEFINED = (GXW3StringID)1502089001;

        /// <summary>メッセージボックスのキャプション</summary>
        public const GXW3StringID ST_STRID_003 = (GXW3StringID)1502089002;
    }
}
