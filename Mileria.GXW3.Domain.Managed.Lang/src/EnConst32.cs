namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System;

    using Mileria.GXW3.Standard.Managed.Globalization;

    /// <summary>
    /// EnConst32 class.
    /// </summary>
    public class EnConst32 : Const<float>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        public EnConst32(float value)
            : base(DeviceSymbol.E_2n, value)
        {
            // The value is stored after a round trip through "G" text in one fixed number format,
            // so it equals what the text form reads back and does not depend on the machine's
            // culture.
            Value = Convert.ToSingle(value.ToString("G", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo), Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
        }

        /// <summary>
        /// GXW3 specific method which describes positive maximum number.
        /// </summary>
        public static float PositiveMaximumNumber()
        {
            // These are the float limits rounded to seven significant digits, so they are slightly
            // inside float.MaxValue and float.Epsilon-style extremes.
            return 3.402823E+38f;
        }

        /// <summary>
        /// GXW3 specific method which describes positive minimum number.
        /// </summary>
        public static float PositiveMinimumNumber()
        {
            // This is the smallest normal positive float, rounded; denormal values below it are
            // outside these bounds.
            return 1.175495E-38f;
        }

        /// <summary>
        /// GXW3 specific method which describes negative maximum number.
        /// </summary>
        public static float NegativeMaximumNumber()
        {
            // The negative bounds mirror the positive ones with the sign flipped.
            return -3.402823E+38f;
        }

        /// <summary>
        /// GXW3 specific method which describes negative minimum number.
        /// </summary>
        public static float NegativeMinimumNumber()
        {
            // This is the negative value closest to zero that the bounds allow; zero itself falls
            // between the two minimums.
            return -1.175495E-38f;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected EnConst32(EnConst32 target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // Returns a new EnConst32 through the copy constructor, which does not repeat the text
            // round trip.
            return new EnConst32(this);
        }
    }
}
