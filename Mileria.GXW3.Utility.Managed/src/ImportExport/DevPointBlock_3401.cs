using System.Runtime.InteropServices;

namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    /// <summary>
    /// DevPointBlockクラスです
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct DevPointBlock_3401
    {
        /// <summary>メモリ種別</summary>
        public byte ucMid;

        /// <summary>ポイント数</summary>
        public uint ulPoints;
    }
}
