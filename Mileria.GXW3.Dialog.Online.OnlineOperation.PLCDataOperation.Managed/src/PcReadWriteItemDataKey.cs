/*
 * Serves as a value key for a file name plus node kind: two instances with equal name and kind
 * hash alike and compare equal.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PC 读写数据节点的比较 KEY
    /// </summary>
    public class PcReadWriteItemDataKey
    {
        public readonly string fileName;
        public readonly TreeItemKind kind;

        /// <summary>
        /// PC 读写树节点数据
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="kind">节点类型</param>
        public PcReadWriteItemDataKey(string fileName, TreeItemKind kind)
        {
            this.fileName = fileName;
            this.kind = kind;
        }

        public override int GetHashCode()
        {
            int result = 0;
            // A null name hashes to the kind's integer value alone; otherwise the name hash is
            // XORed with it, so kind 2 flips bit 1 of the name hash.
            if (fileName != null)
                result = fileName.GetHashCode() ^ (int)kind;
            else
                result = (int)kind;
            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = false;
            PcReadWriteItemDataKey key = obj as PcReadWriteItemDataKey;
            // String == compares ordinally and case-sensitively, and a null name matches only
            // another null name.
            if (key != null && key.fileName == this.fileName && key.kind == this.kind)
            {
                result = true;
            }
            return result;
        }
    }
}
