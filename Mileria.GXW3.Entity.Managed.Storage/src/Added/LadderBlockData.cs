// Written from its callers: the ladder storage's pieces (src/LadderStorage*.cs) keep one of these
// per block in their position-ordered view cache, filled from the block table's blocktype, pos, id
// and rowsize columns and patched in place on insert, update and delete.
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    /// <summary>
    /// One ladder block as the view cache holds it: its type, position, id and row count.
    /// </summary>
    internal class LadderBlockData
    {
        public int m_blockType;
        public double m_pos;
        public Id m_id;
        public int m_rowSize;
    }
}
