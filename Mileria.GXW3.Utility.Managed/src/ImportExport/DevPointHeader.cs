using System.Runtime.InteropServices;

namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    /// <summary>
    /// DevPointHeaderです
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct DevPointHeader
    {
        /// <summary>ブロックへのオフセット</summary>
        public ushort usOffset;

        /// <summary>各数値データのグルーブ番号</summary>
        public ushort usParamNo;

        /// <summary>ブロック数</summary>
        public ushort usPointBlockNumber;
    }
}
