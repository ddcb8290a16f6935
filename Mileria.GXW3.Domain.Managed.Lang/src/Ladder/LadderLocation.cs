namespace Mileria.GXW3.Domain.Managed.Lang.Ladder
{
    /// <summary>
    /// A position inside a ladder block (on the grid or in the circuit tree).
    /// </summary>
    public abstract class LadderLocation : Location
    {
    }

    /// <summary>
    /// A ladder location placed inside its POU and block, so the same position in different blocks
    /// stays distinct.
    /// </summary>
    public class AbsoluteLadderLocation : AbsoluteBlockLocation
    {
        public LadderLocation LadderLocation { get; set; }

        public AbsoluteLadderLocation(PouLocation pouLocation, BlockLocation blockLocation, LadderLocation ladderLocation)
            : base(pouLocation, blockLocation)
        {
            LadderLocation = ladderLocation;
        }

        /// <summary>
        /// Equal when the ladder location and the POU and block position are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            AbsoluteLadderLocation target = obj as AbsoluteLadderLocation;
            if (target == null)
                return false;

            if (!Equals(LadderLocation, target.LadderLocation))
                return false;

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return (LadderLocation == null ? 0 : LadderLocation.GetHashCode()) ^ base.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString() + ":" + LadderLocation;
        }
    }
}
