namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model
{
    /// <summary>
    /// 入力範囲チェックに必要な範囲値取得インタフェース
    /// </summary>
    public interface INumericRange
    {
        /// <summary>
        /// 入力可能最大値
        /// </summary>
        int UpperLimit
        {
            // Largest value that may be entered; a value above it is out of range.
            get;
            set;
        }

        /// <summary>
        /// 入力可能最小値
        /// </summary>
        int LowerLimit
        {
            // Smallest value that may be entered; a value below it is out of range.
            get;
            set;
        }
    }
}
