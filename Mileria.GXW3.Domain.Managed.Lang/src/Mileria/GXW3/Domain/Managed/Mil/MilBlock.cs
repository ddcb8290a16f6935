using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Domain.Managed.Mil
{
    /// <summary>
    /// MilBlock
    /// </summary>
    public class MilBlock
    {
        /// <summary>
        /// Mil
        /// </summary>
        public MilSequence Mil { get; set; }

        /// <summary>
        /// BlockId
        /// </summary>
        public Id BlockId { get; set; }

        /// <summary>
        /// Pos
        /// </summary>
        public double Pos { get; set; }

        /// <summary>
        /// MilBlock
        /// </summary>
        /// <param name="mil">mil</param>
        public MilBlock(MilSequence mil)
        {
            // BlockId and Pos are left at their defaults until set separately.
            this.Mil = mil;
        }

        /// <summary>
        /// GetID
        /// </summary>
        /// <returns>Id</returns>
        public Id GetId()
        {
            return BlockId;
        }

        /// <summary>
        /// SetId
        /// </summary>
        /// <param name="id">id</param>
        public void SetId(Id id)
        {
            BlockId = id;
        }
    }
}
