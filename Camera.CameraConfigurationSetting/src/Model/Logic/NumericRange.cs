/*
 * Holds an inclusive integer range whose bounds are fixed at construction, which callers such as
 * NumericRangeCheck test values against.
 */
namespace Camera.CameraConfigurationSetting.Model.Logic
{
    /// <summary>
    /// 数値の範囲を表すクラスです
    /// </summary>
    internal class NumericRange
    {
        public int LowerLimit { get; }
        public int UpperLimit { get; }

        /// <summary>
        /// NumericRangeクラスのコンストラクタ
        /// </summary>
        /// <param name="lowerLimit">下限値</param>
        /// <param name="upperLimit">上限値</param>
        public NumericRange(int lowerLimit, int upperLimit)
        {
            // Swapped arguments are put back in order, so new NumericRange(10, 5) gives LowerLimit
            // 5 and UpperLimit 10, and LowerLimit <= UpperLimit always holds.
            if (upperLimit < lowerLimit)
            {
                UpperLimit = lowerLimit;
                LowerLimit = upperLimit;
            }
            else
            {
                UpperLimit = upperLimit;
                LowerLimit = lowerLimit;
            }
        }
    }
}
