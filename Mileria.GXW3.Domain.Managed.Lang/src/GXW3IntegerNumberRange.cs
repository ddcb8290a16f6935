/*
 * Holds, as constants, the bounds of 16- and 32-bit signed and unsigned integers and of single and
 * double precision reals.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 扱うことができる各整数値型の範囲
    /// </summary>
    public struct GXW3IntegerNumberRange 
    {
#pragma warning disable 1591
        public const short PositiveWordMaximumNumber = 32767;
        /// <summary>
        /// Here Maximum means the largest magnitude, so this is the most negative value, equal to
        /// short.MinValue.
        /// </summary>
        public const short NegativeWordMaximumNumber = -32768;
        public const Int32 PositiveDWordMaximumNumber = 2147483647;
        public const Int32 NegativeDWordMaximumNumber = -2147483648;
        public const UInt16 UnsignedWordMaximumNumber = 65535;
        public const UInt32 UnsignedDWordMaximumNumber = 4294967295;
#pragma warning restore 1591
    }

    /// <summary>
    /// 扱うことができる各実数値型の範囲
    /// </summary>
    public struct GXW3RealNumberRange
    {
#pragma warning disable 1591
        /// <summary>
        /// Of the float bounds, the Maximum pair are the largest magnitudes and the Minimum pair
        /// the smallest normalized magnitudes, each given with its sign.
        /// </summary>
        public const float PositiveFloatMaximumNumber = 3.402823E+38f;
        public const float PositiveFloatMinimumNumber = 1.175495E-38f;
        public const float NegativeFloatMaximumNumber = -3.402823E+38f;
        public const float NegativeFloatMinimumNumber = -1.175495E-38f;
        /// <summary>
        /// Written with 15 significant digits, so it lies just below double.MaxValue
        /// (1.7976931348623157E+308).
        /// </summary>
        public const double PositiveDoubleMaximumNumber = 1.79769313486231E+308;
        public const double PositiveDoubleMinimumNumber = 2.22507385850721E-308;
        public const double NegativeDoubleMaximumNumber = -1.79769313486231E+308;
        public const double NegativeDoubleMinimumNumber = -2.22507385850721E-308;
#pragma warning restore 1591
    }
}
