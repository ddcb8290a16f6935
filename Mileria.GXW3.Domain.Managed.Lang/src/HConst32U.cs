namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// HConst32U class.
    /// </summary>
    public class HConst32U : Const<uint>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        public HConst32U(uint value)
            : base(DeviceSymbol.H_2, value)
        {
        }

        /// <summary>
        /// GXW3 specific method which describes unsigned maximum number.
        /// </summary>
        public static uint GXW3UnsignedMaximumNumber()
        {
            // HConst32U shares the H_2 symbol with HConst32S, so the symbol alone does not show
            // whether the value is signed or unsigned.
            return uint.MaxValue;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected HConst32U(HConst32U target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // Returns a new HConst32U through the copy constructor.
            return new HConst32U(this);
        }
    }
}
