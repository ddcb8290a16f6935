using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel
{
    /// <summary>
    /// A node's place in the circuit tree: the child index taken at each level from the block
    /// down, e.g. {0, 2, 1}. The empty path is the block itself.
    /// </summary>
    public class LadderTreeLocation : LadderLocation
    {
        public LinkedList<int> Sequence { get; private set; }

        public LadderTreeLocation(params int[] path)
        {
            Sequence = new LinkedList<int>(path);
        }

        /// <summary>
        /// The location of this node's child number index; this location is left as it is.
        /// </summary>
        public LadderTreeLocation AppendAndCreate(int index)
        {
            LadderTreeLocation ret = new LadderTreeLocation(Sequence.ToArray());
            ret.Sequence.AddLast(index);
            return ret;
        }

        public override bool Equals(object obj)
        {
            LadderTreeLocation other = obj as LadderTreeLocation;
            return other != null && Sequence.SequenceEqual(other.Sequence);
        }

        public override int GetHashCode()
        {
            return Sequence.Aggregate(17, (h, i) => h * 31 + i);
        }

        public override string ToString()
        {
            return string.Join(",", Sequence);
        }
    }
}
