using System.Linq;

using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    #region CompoundVariable

    /// <summary>
    /// Compound Variable
    /// [BLOCK ENTRY]  ... [FUN foo(x)] .x
    /// [FUN MOD] ... [ .d0 2 INT]  .d0 +2
    /// </summary>
    public class CompoundVariable : Variable
    {
        /// <summary>
        /// CompoundVariable
        /// </summary>
        public CompoundVariable()
        {
        }
    }

    /// <summary>
    /// modifier
    /// </summary>
    public class BlockVariable : CompoundVariable
    {
        /// <summary>
        /// Block
        /// </summary>
        public Variable Block;

        /// <summary>
        /// Entry
        /// </summary>
        public Variable Entry;

        /// <summary>
        /// BlockVariable
        /// </summary>
        /// <param name="block">block</param>
        /// <param name="entry">entry</param>
        public BlockVariable(Variable block, Variable entry)
        {
            // Block and Entry must be non-null. GetHashCode, Equals and ToString dereference them.
            Block = block;
            Entry = entry;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            return Block.GetHashCode() ^ Entry.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes, false : no.</returns>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            // The hash check is a quick reject. It uses subtraction on int, which can wrap but is
            // still zero only for equal hashes.
            if (0 != (GetHashCode() - obj.GetHashCode()))
            {
                return false;
            }

            var other = obj as BlockVariable;
            // XOR hashing is symmetric, so swapped parts pass the hash check but fail here.
            return other != null && Block.Equals(other.Block) && Entry.Equals(other.Entry);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return "[" + this.Block.ToString() + " " + this.Entry.ToString() + "]";
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>object</returns>
        public override object Clone()
        {
            // The clone shares the Block and Entry instances and copies VariableType.
            return new BlockVariable(this.Block, this.Entry) { VariableType = this.VariableType };
        }
    }

    /// <summary>
    /// Modified variable
    /// </summary>
    public class ModifiedVariable : CompoundVariable
    {
        /// <summary>
        /// Modifier
        /// </summary>
        public Variable Modifier;

        /// <summary>
        /// Base
        /// </summary>
        public Variable Base;

        /// <summary>
        /// ModifiedVariable
        /// </summary>
        /// <param name="b">Base</param>
        /// <param name="mod">Modifier</param>
        public ModifiedVariable(Variable b, Variable mod)
        {
            Base = b;
            Modifier = mod;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            return Base.GetHashCode() ^ Modifier.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes, false : no.</returns>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (0 != (GetHashCode() - obj.GetHashCode()))
            {
                return false;
            }

            var other = obj as ModifiedVariable;
            return other != null && Base.Equals(other.Base) && Modifier.Equals(other.Modifier);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return "[" + this.Base.ToString() + " " + this.Modifier.ToString() + "]";
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>object</returns>
        public override object Clone()
        {
            // The clone shares Base and Modifier, and VariableType is not carried over.
            return new ModifiedVariable(this.Base, this.Modifier);
        }
    }

    /// <summary>
    /// instance member.
    /// X.Y
    /// </summary>
    public class InstanceMember : CompoundVariable
    {
        /// <summary>
        /// Block
        /// </summary>
        public Variable Block;

        /// <summary>
        /// Member
        /// </summary>
        public Variable Member;

        /// <summary>
        /// InstanceMember
        /// </summary>
        /// <param name="block">Block</param>
        /// <param name="member">Member</param>
        public InstanceMember(Variable block, Variable member)
        {
            Block = block;
            Member = member;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            return Block.GetHashCode() ^ Member.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes, false : no.</returns>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (0 != (GetHashCode() - obj.GetHashCode()))
            {
                return false;
            }

            var other = obj as InstanceMember;
            // Shown as "Block.Member", e.g. "fb1.x".
            return other != null && other.Block.Equals(Block) && other.Member.Equals(Member);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return this.Block.ToString() + "." + this.Member.ToString();
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>object</returns>
        public override object Clone()
        {
            // The clone shares Block and Member, and VariableType is not carried over.
            return new InstanceMember(this.Block, this.Member);
        }
    }

    /// <summary>
    /// array[i,j]
    /// </summary>
    public class ArrayMember : CompoundVariable
    {
        /// <summary>
        /// Array
        /// </summary>
        public Variable Array;

        /// <summary>
        /// Indices
        /// </summary>
        public Variable[] Indices;

        /// <summary>
        /// ArrayMember
        /// </summary>
        /// <param name="array">array</param>
        /// <param name="indices">indices</param>
        public ArrayMember(Variable array, params Variable[] indices)
        {
            this.Array = array;
            this.Indices = indices;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // Only Array is hashed, so the same array with different indices shares a hash and is
            // told apart by the index comparison.
            return Array.GetHashCode();
        }

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes, false : no.</returns>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (0 != (GetHashCode() - obj.GetHashCode()))
            {
                return false;
            }

            var other = obj as ArrayMember;
            // Indices must match in count, order and value, and Indices must be non-null on both
            // sides.
            return null != other && other.Array.Equals(this.Array) &&
                   other.Indices.SequenceEqual(Indices);
        }
        
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Shown as Array followed by the indices, e.g. "a[i,j]".
            return this.Array.ToString() + "[" + string.Join(",", Indices.ToList()) + "]";
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>object</returns>
        public override object Clone()
        {
            // The clone reuses the same Indices array, so changes to the array's slots are visible
            // through both objects.
            return new ArrayMember(Array, Indices);
        }
    }
    #endregion CompoundVariable
}
