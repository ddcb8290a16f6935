/*
 * Holds one device item entry with its path, type, size and device-code record. IsValidDevice
 * rejects a dwType of 0 or 0xFF000000 and accepts every other value.
 */
using Mileria.GXW3.Platform.Managed;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class ST_BASE_DEVICE
    {
        public int iItemPos;
        public string szItemFullPath;
        public uint dwType;
        public uint dwSize;
        public STEDEVICECODE_MANAGE stDevice;

        public bool IsValidDevice()
        {
            bool bRet = true;
            if(0 == dwType || 0xFF000000 == dwType)
            {
                // 不正なデバイスタイプです。
                bRet = false;
            }
            return bRet;
        }
    }
}
