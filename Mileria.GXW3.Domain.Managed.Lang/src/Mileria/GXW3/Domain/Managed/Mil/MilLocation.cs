using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Domain.Managed.Mil
{
    /// <summary>
    /// MilLocation
    /// </summary>
    public class MilLocation : Lang.Location
    {
        /// <summary>
        /// Number
        /// </summary>
        public int Number { get; set; }
        
        /// <summary>
        /// MilLocation
        /// </summary>
        /// <param name="number">Number</param>
        public MilLocation(int number)
        {
            // Only Number takes part in Equals and GetHashCode. The note and statement flags are
            // ignored there.
            Number = number;
            IsNote = false;
            IsPiStatement = false;
        }

        /// <summary>
        /// IsNote
        /// </summary>
        /// <value>true : yes , false : no</value>
        public bool IsNote { get; set; }

        /// <summary>
        /// IsPiStatement
        /// </summary>
        /// <value>true : yes , false : no</value>
        public bool IsPiStatement { get; set; }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes , false : no</returns>
        public override bool Equals(object obj)
        {
            var milLoc = obj as MilLocation;
            if (null == milLoc)
            {
                return false;
            }

            // Locations with the same number compare equal even if their IsNote or IsPiStatement
            // flags differ.
            return Number.Equals(milLoc.Number);
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            return Number.GetHashCode();
        }
    }

    /// <summary>
    /// MilAbsoluteLocation
    /// </summary>
    public class AbsoluteMilLocation : AbsoluteBlockLocation
    {
        /// <summary>
        /// MilLocation
        /// </summary>
        public MilLocation MilLocation { get; set; }

        /// <summary>
        /// AbsoluteMilLocation
        /// </summary>
        /// <param name="pouLocation">pouLocation</param>
        /// <param name="blockLocation">blockLocation</param>
        /// <param name="milLocation">milLocation</param>
        public AbsoluteMilLocation(PouLocation pouLocation, BlockLocation blockLocation, MilLocation milLocation)
            : base(pouLocation, blockLocation)
        {
            // The position is made of three layers: POU and block come from the base class, and
            // the MIL position within the block is added here.
            this.MilLocation = milLocation;
        }
    }
}
