namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// HConst64S class.
    /// </summary>
    public class HConst64S : Const<long>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        public HConst64S(long value)
            : base(DeviceSymbol.H_4, value)
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected HConst64S(HConst64S target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // Returns a new HConst64S with the same H_4 symbol and value through the copy
            // constructor.
            return new HConst64S(this);
        }
    }
}
