namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System;

    using Mileria.GXW3.Standard.Managed.Globalization;

    /// <summary>
    /// EnConst64 class.
    /// </summary>
    public class EnConst64 : Const<double>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        public EnConst64(double value)
            : base(DeviceSymbol.E_4n, value)
        {
            // The "G" round trip through one fixed number format makes the stored double equal
            // what its text form reads back.
            Value = Convert.ToDouble(value.ToString("G", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo), Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
        }

        /// <summary>
        /// GXW3 specific method which describes positive maximum number.
        /// </summary>
        public static double PositiveMaximumNumber()
        {
            // This is the double maximum rounded to fifteen significant digits, so it is slightly
            // below double.MaxValue.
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
            // The negative bounds mirror the positive ones with the sign flipped.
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
        protected EnConst64(EnConst64 target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // Returns a new EnConst64 through the copy constructor, which does not repeat the
            // round trip.
            return new EnConst64(this);
        }
    }
}
