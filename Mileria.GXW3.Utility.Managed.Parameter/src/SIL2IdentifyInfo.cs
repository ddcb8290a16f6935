namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>
    /// SIL2識別情報クラス
    /// </summary>
    public class SIL2IdentifyInfo
    {
        /// <summary>
        /// 標準
        /// </summary>
        public const uint Standard	= 0;
		/// <summary>
        /// SIL2CPU
        /// </summary>
        public const uint SIL2Main		= 1;
		/// <summary>
        /// SIL2CPUスロットサブ
        /// </summary>
        public const uint SIL2Sub		= 2;
		/// <summary>
        /// SIL2CPU折り返し用アナログ入力ユニット
        /// </summary>
        public const uint SIL2Ana		= 3;

        /// <summary>
        /// SIL2CPUかを判断します。
        /// </summary>
        /// <param name="unit"></param>
        /// <returns>bool:判断結果(TRUE:SIL2CPU)</returns>
        public static bool IsSIL2MainUnit(uint unit)
        {
            // Only SIL2Main counts; SIL2Sub and SIL2Ana slots return false.
            return (SIL2IdentifyInfo.SIL2Main == unit) ? (true) : (false);
        }

    }
}
