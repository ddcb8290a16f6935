/*
 * Holds a CPU type, unit name, unit kind, connection count and unit name ID, with a Clear that
 * resets all five to zero or an empty string.
 */
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// リモートパスワード情報
    /// </summary>
    public struct ST_REMOTE_PASSWORD_INFO
    {
        public uint dwCpuType;
        public string szUnitName;
        public uint dwUnitKind;
        public uint dwConnectionCount;
        public uint dwUnitNameId;

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            dwCpuType = 0;
            szUnitName = "";
            dwUnitKind = 0;
            dwConnectionCount = 0;
            dwUnitNameId = 0;
        }
    }
}
