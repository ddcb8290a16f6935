namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// HConst16U class.
    /// </summary>
    public class HConst16U : Const<ushort>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        /// <param name="value"></param>
        public HConst16U(ushort value)
            : base(DeviceSymbol.H_1, value)
        {
        }

        /// <summary>
        /// GXW3 specific method which describes unsigned maximum number.
        /// </summary>
        public static ushort GXW3UnsignedMaximumMumber()
        {
            // HConst16U shares the H_1 symbol with HConst16S, so the symbol alone does not show
            // whether a 16-bit hex constant is signed or unsigned.
            return ushort.MaxValue;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected HConst16U(HConst16U target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Returns a new HConst16U through the copy constructor.
            return new HConst16U(this);
        }
    }
}
