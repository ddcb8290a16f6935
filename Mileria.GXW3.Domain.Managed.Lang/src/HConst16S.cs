namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// HConst16S class.
    /// </summary>
    public class HConst16S : Const<short>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        /// <param name="value"></param>
        public HConst16S(short value)
            : base(DeviceSymbol.H_1, value)
        {
        }

        /// <summary>
        /// GXW3 specific method which describes positive maximum number.
        /// </summary>
        public static short GXW3PositiveMaximumNumber()
        {
            // The limits match short, so any short passed to the constructor is already in range.
            return 32767;
        }

        /// <summary>
        /// GXW3 specific method which describes negative maximum number.
        /// </summary>
        public static short GXW3NegativeMaximumNumber()
        {
            // The negative limit is one larger in size than the positive one, as in two's
            // complement, so -32768 is valid but 32768 is not.
            return -32768;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected HConst16S(HConst16S target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Returns a new HConst16S with the same H_1 symbol and value through the copy
            // constructor.
            return new HConst16S(this);
        }
    }
}
