namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System;

    using Mileria.GXW3.Standard.Managed.Globalization;

    /// <summary>
    /// EeConst64 class.
    /// </summary>
    public class EeConst64 : Const<double>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        public EeConst64(double value)
            : base(DeviceSymbol.E_4e, value)
        {
            // "E14" keeps fifteen significant digits, so the stored value is rounded to that
            // precision before it is kept.
            Value = Convert.ToDouble(value.ToString("E14", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo), Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
        }

        /// <summary>
        /// GXW3 specific method which describes positive maximum number.
        /// </summary>
        public static double PositiveMaximumNumber()
        {
            // This is the same limit as EnConst64, since both share the double range.
            return 1.79769313486231E+308;
        }

        /// <summary>
        /// GXW3 specific method which describes positive minimum number.
        /// </summary>
        public static double PositiveMinimumNumber()
        {
            // This is the smallest normal positive double, rounded to fifteen digits.
            return 2.22507385850721E-308;
        }

        /// <summary>
        /// GXW3 specific method which describes negative maximum number.
        /// </summary>
        public static double NegativeMaximumNumber()
        {
            // The negative maximum is the positive maximum with the sign flipped.
            return -1.79769313486231E+308;
        }

        /// <summary>
        /// GXW3 specific method which describes negative minimum number.
        /// </summary>
        public static double NegativeMinimumNumber()
        {
            // This is the negative value closest to zero inside the bounds.
            return -2.22507385850721E-308;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected EeConst64(EeConst64 target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // Returns a new EeConst64 with the E_4e symbol through the copy constructor.
            return new EeConst64(this);
        }
    }
}
