/*
 * A ladder location identified by a grid position. IsNote and IsPiStatement add flags, but
 * equality, hash and text use only GridPos, so two locations at the same position compare equal
 * whatever their flags.
 */
using System;
using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel
{
    public class LadderGridLocation: LadderLocation
    {
        public LadderGridLocation(GridPos gridPos)
        {
            GridPos = gridPos;
            // Both flags start false; callers set them after construction.
            this.IsNote = false;
            this.IsPiStatement = false;
        }

        public GridPos GridPos
        {
            get;
            set;
       }

        public bool IsNote
        {
            get;
            set;
        }

        public bool IsPiStatement
        {
            get;
            set;
        }
        public override int GetHashCode()
        {
            return GridPos.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            LadderGridLocation gridLocation = obj as LadderGridLocation;

            // Null or any other type gives false, including other LadderLocation kinds.
            if (gridLocation == null)
            {
                return false;
            }

            return this.GridPos.Equals(gridLocation.GridPos);
        }
        public override string ToString()
        {
            return this.GridPos.ToString();
        }
    }
}
