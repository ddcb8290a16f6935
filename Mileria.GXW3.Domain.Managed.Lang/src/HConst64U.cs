namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// HConst64U class.
    /// </summary>
    public class HConst64U : Const<ulong>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        public HConst64U(ulong value)
            : base(DeviceSymbol.H_4, value)
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected HConst64U(HConst64U target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // Returns a new HConst64U with the H_4 symbol through the copy constructor.
            return new HConst64U(this);
        }
    }
}
