namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// HConst32S class.
    /// </summary>
    public class HConst32S : Const<int>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        /// <param name="value"></param>
        public HConst32S(int value)
            : base(DeviceSymbol.H_2, value)
        {
        }

        /// <summary>
        /// GXW3 specific method which describes positive maximum number.
        /// </summary>
        public static int GXW3PositiveMaximumNumber()
        {
            // The 32-bit signed hex limits equal int.MaxValue and int.MinValue, so the constructor
            // needs no range check.
            return int.MaxValue;
        }

        /// <summary>
        /// GXW3 specific method which describes negative maximum number.
        /// </summary>
        public static int GXW3NegativeMaximumNumber()
        {
            // int.MinValue is -2147483648, one further from zero than int.MaxValue.
            return int.MinValue;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected HConst32S(HConst32S target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Cloning goes through the copy constructor so the H_2 symbol is kept.
            return new HConst32S(this);
        }
    }
}
