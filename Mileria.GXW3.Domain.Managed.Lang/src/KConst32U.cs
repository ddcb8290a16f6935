namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// KConst32U class.
    /// </summary>
    public class KConst32U : Const<uint>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        public KConst32U(uint value)
            : base(DeviceSymbol.K_2, value)
        {
        }

        /// <summary>
        /// GXW3 specific method which describes unsigned maximum number.
        /// </summary>
        public static uint GXW3UnsignedMaximumNumber()
        {
            // 32-bit unsigned K constants span the full uint range, 0 to 4294967295, so no value
            // of the field type falls outside it.
            return uint.MaxValue;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected KConst32U(KConst32U target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // Cloning goes through the protected copy constructor so the base class copies the
            // symbol and value.
            return new KConst32U(this);
        }
    }
}
