/*
 * Describes one device for parameter reference: name, code, radix, lot, input unit, allowed point
 * range, and a read/write mode. It has a copy constructor, a Clear that zeroes everything, and two
 * checks that turn dwRWMode into write and read permission. Mode 0 passes both checks, 1 passes
 * only the write check, 2 passes only the read check, and any other value passes neither.
 */
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// PMCパラメータ参照情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO
    {
        /// <summary>
        /// デバイス名
        /// </summary>
	    public string szDevName;
        /// <summary>
        /// デバイスコード
        /// </summary>
        public uint dwDevCode;
        /// <summary>
        /// 基数
        /// </summary>
        public uint dwRadix;
        /// <summary>
        /// 単位
        /// </summary>
        public uint dwLot;
        /// <summary>
        /// 入力単位
        /// </summary>
        public uint dwInputUnit;
        /// <summary>
        /// 設定可能範囲(MIN)
        /// </summary>
        public uint dwMinPoint;
        /// <summary>
        /// 設定可能範囲(MAX)
        /// </summary>
        public uint dwMaxPoint;
        /// <summary>
        /// 書込・読込の可否
        /// </summary>
        public uint dwRWMode;

        public ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO(ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO src)
        {
            szDevName = src.szDevName;
            dwDevCode = src.dwDevCode;
            dwRadix = src.dwRadix;
            dwLot = src.dwLot;
            dwInputUnit = src.dwInputUnit;
            dwMinPoint = src.dwMinPoint;
            dwMaxPoint = src.dwMaxPoint;
            dwRWMode = src.dwRWMode;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            szDevName = string.Empty;
            dwDevCode = 0;
            dwRadix = 0;
            dwLot = 0;
            dwInputUnit = 0;
            // Min and max both reset to 0; nothing here checks that dwMinPoint is at most
            // dwMaxPoint.
            dwMinPoint = 0;
            dwMaxPoint = 0;
            dwRWMode = 0;
        }

        /// <summary>
        /// 書込可否判断
        /// </summary>
        /// <returns>書込可能ならtrue</returns>
        public bool isForWrite()
        {
            //書込ができるかどうか
            if (dwRWMode == 0 || 1u == dwRWMode)
            {
                // Reached for dwRWMode 0 or 1. With 2, or any other value such as 3, false is
                // returned below.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 読込可否判断
        /// </summary>
        /// <returns>読込可能ならtrue</returns>
        public bool isForRead()
        {
            //読込が出来るかどうかの判断
            if (dwRWMode == 0 || 2u == dwRWMode)
            {
                // Reached for dwRWMode 0 or 2. Since Clear sets dwRWMode to 0, a cleared item
                // reports both reading and writing as allowed.
                return true;
            }
            return false;
        }
    }
}
