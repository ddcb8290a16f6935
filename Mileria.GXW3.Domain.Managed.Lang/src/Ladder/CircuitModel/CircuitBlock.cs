/*
 * Models a ladder circuit block with an Id and a Pointer. Equality and hashing look only at the
 * Pointer, so two blocks with different Ids but equal Pointers compare equal.
 */
using System;
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    public class CircuitBlock
    {
        public Id Id { get; set; }
        public Pointer Pointer { get; set; }

        /// <summary>
        /// The hash matches Equals: both ignore Id, and a null Pointer hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (Pointer != null)
            {
                return Pointer.GetHashCode();
            }

            return 0;
        }

        public override bool Equals(object obj)
        {
            CircuitBlock cb = obj as CircuitBlock;
            return cb != null &&
                ((Pointer == null && cb.Pointer == null) ||
                 (Pointer != null && cb.Pointer != null && Pointer.Equals(cb.Pointer)));
        }

        public override string ToString()
        {
            return "cb{" + Id + "(" + Pointer + ")}";
        }
    }
}
