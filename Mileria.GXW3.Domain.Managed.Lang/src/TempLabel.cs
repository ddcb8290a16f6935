namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System.Linq;

    /// <summary>
    /// TempLabel class
    /// </summary>
    public class TempLabel : DefinedLabel
    {
        /// <summary>
        /// Constructor with label id.
        /// </summary>
        /// <param name="id"></param>
        public TempLabel(Id id)
            : base(id)
        {
        }

        /// <summary>
        /// return IntId from id
        /// </summary>
        /// <returns></returns>
        public IntId GetIntId()
        {
            // Returns null when the Id is not an IntId; callers must check for that before using
            // the result.
            return this.Id as IntId;
        }
        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // The clone shares the same Id object and does not copy it.
            return new TempLabel(this.Id);
        }
    }
}
