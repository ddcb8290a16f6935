using System.Runtime.InteropServices;

namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    /// <summary>
    /// DevPointBlockクラスです
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct DevPointBlock
    {
        /// <summary>メモリ種別</summary>
        public byte ucMid;

        /// <summary>ブロック数の種類</summary>
        public byte ucNumKbn;

        /// <summary>ポイント数</summary>
        public ushort usPoints;
    }
}
