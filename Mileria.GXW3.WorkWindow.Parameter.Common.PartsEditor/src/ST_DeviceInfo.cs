namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイス情報構造体
    /// </summary>
    public struct ST_DeviceInfo
    {
        /// <summary>デバイス名</summary>
        public string szDeviceName;

        /// <summary>基数</summary>
        public ushort wRadix;

        /// <summary>占有単位長</summary>
        public uint dwUnit;

        /// <summary>最大点数</summary>
        public uint dwMaxPoint;
    };
}
