using EVNORIX3.Common;



namespace EVNORIX3.Common
{
    /// <summary>
    /// Groups controller type checks; each takes the masked family code, not a full model code.
    /// </summary>
    static class CPUInfo
    {
        #region パブリックメソッド

        /// <summary>
        /// FX5UCPUかチェックする
        /// </summary>
        /// <param name="code">CPUコード</param>
        /// <returns>True:FX5UCPU False:FX5UCPU以外</returns>
        public static bool IsFX5CPU(ushort code)
        {
            // Only the high byte is kept, so 0x4A05 becomes 0x4A00 and matches FX5UCPU; any low
            // byte is ignored.
            return IsFX5CPU((CPUType)(ushort)(0xFF00 & code));
        }

        /// <summary>
        /// FX5UCPUかチェックする
        /// </summary>
        /// <param name="code">CPUコード</param>
        /// <returns>True:FX5UCPU False:FX5UCPU以外</returns>
        public static bool IsFX5CPU(CPUType code)
        {
            // An exact match is needed here, so a full code with a nonzero low byte returns false.
            return (CPUType.FX5UCPU == code || CPUType.FX5UJCPU == code || CPUType.FX5SCPU == code);
        }

        /// <summary>
        /// LnHCPUかチェックする
        /// </summary>
        /// <param name="code">CPUタイプ</param>
        /// <returns>True:LnHCPU False:LnHCPU以外</returns>
        public static bool IsLnHCPU(CPUType code)
        {
            return (CPUType.L04HCPU == code || CPUType.L08HCPU == code || CPUType.L16HCPU == code);
        }
        #endregion  パブリックメソッド
    }
}
