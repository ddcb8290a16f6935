namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System;

    using Mileria.GXW3.Standard.Managed.Globalization;

    /// <summary>
    /// EeConst32 class.
    /// </summary>
    public class EeConst32 : Const<float>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        /// <param name="value"></param>
        public EeConst32(float value)
            : base(DeviceSymbol.E_2e, value)
        {
            // "E6" keeps seven significant digits, so a stored value is rounded; for example
            // 1.23456789 becomes 1.234568E+000.
            Value = Convert.ToSingle(value.ToString("E6", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo), Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
        }

        /// <summary>
        /// GXW3 specific method which describes positive maximum number.
        /// </summary>
        public static float PositiveMaximumNumber()
        {
            // This matches the EnConst32 limit, since both share the float range.
            return 3.402823E+38f;
        }

        /// <summary>
        /// GXW3 specific method which describes positive minimum number.
        /// </summary>
        public static float PositiveMinimumNumber()
        {
            // This is the smallest normal positive float, rounded to seven digits.
            return 1.175495E-38f;
        }

        /// <summary>
        /// GXW3 specific method which describes negative maximum number.
        /// </summary>
        public static float NegativeMaximumNumber()
        {
            // The negative maximum is the positive maximum with the sign flipped.
            return -3.402823E+38f;
        }

        /// <summary>
        /// GXW3 specific method which describes negative minimum number.
        /// </summary>
        public static float NegativeMinimumNumber()
        {
            // This is the negative value closest to zero inside the bounds.
            return -1.175495E-38f;
        }

        /// <summary>
        /// The copy constructor copies the value that is already rounded and does not apply "E6"
        /// again.
        /// </summary>
        protected EeConst32(EeConst32 target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Returns a new EeConst32 with the E_2e symbol through the copy constructor.
            return new EeConst32(this);
        }
    }
}
