/*
 * Describes where ST source text sits. StLocation holds an offset, line, column and length with
 * value equality, and AbsoluteStLocation adds the POU and block by extending
 * AbsoluteBlockLocation. Equality and hashing combine the ST part with the base class's, so two
 * absolute locations match only when every field agrees.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.St
{
    /// <summary>
    /// A span of ST source text: its offset from the start, its line and column, and its length.
    /// </summary>
    public class StLocation : Location
    {
        public int From { get; set; }
        public int Line { get; set; }
        public int Column { get; set; }
        public int Length { get; set; }

        public StLocation(int from, int line, int column, int length)
        {
            From = from;
            Line = line;
            Column = column;
            Length = length;
        }

        public override bool Equals(object obj)
        {
            StLocation other = obj as StLocation;
            return other != null && From == other.From && Line == other.Line && Column == other.Column && Length == other.Length;
        }

        public override int GetHashCode()
        {
            return From ^ (Line << 8) ^ (Column << 16) ^ (Length << 24);
        }

        public override string ToString()
        {
            return From + "(" + Line + "," + Column + ")+" + Length;
        }
    }

    /// <summary>
    /// An ST location placed inside its POU and block.
    /// </summary>
    public class AbsoluteStLocation : AbsoluteBlockLocation
    {
        public StLocation StLocation { get; set; }

        public AbsoluteStLocation(PouLocation pouLocation, BlockLocation blockLocation, StLocation stLocation)
            : base(pouLocation, blockLocation)
        {
            StLocation = stLocation;
        }

        public override bool Equals(object obj)
        {
            AbsoluteStLocation target = obj as AbsoluteStLocation;
            if (target == null)
                return false;

            // The static Equals treats two null StLocation values as equal.
            if (!Equals(StLocation, target.StLocation))
                return false;

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // A null StLocation hashes to 0, which keeps the hash in step with the null-tolerant
            // Equals.
            return (StLocation == null ? 0 : StLocation.GetHashCode()) ^ base.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString() + ":" + StLocation;
        }
    }
}
