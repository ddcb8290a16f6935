using System;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class EndCell : LadderCellBase
    {
        public readonly static String end = "end";
        public EndCellType Type
        {
            get;
            private set;
        }

        /// <summary>
        /// Only the End type gets the "end" key; other end types keep the default Key.
        /// </summary>
        public EndCell(EndCellType type)
        {
            Type = type;
            if (type == EndCellType.End)
            {
                Key = end;
            }
        }

        /// <summary>
        /// Equality is by Type only, so all end cells of the same type are equal.
        /// </summary>
        public override int GetHashCode()
        {
            return Type.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            EndCell other = obj as EndCell;
            return other != null && Type == other.Type;
        }
    }
}
