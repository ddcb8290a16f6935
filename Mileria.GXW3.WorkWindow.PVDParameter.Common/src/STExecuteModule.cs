/*
 * Keeps settings for one communication instance, including two head device records, one for the
 * public area and one for the private area, chosen by bit 31 of a device number. SetDeviceFromJson
 * fills the chosen head from a packed 64-bit value. CalcOffset later measures a device number from
 * that head, so the heads must be filled before offsets are taken.
 */
using System;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class ST_JSON_DEVICE
    {
        public ulong Address;
        public byte DevCode;
        
        public bool IsNotSet()
        {
            // A record counts as unset only while both Address and DevCode are zero.
            if (this.Address != 0 || this.DevCode != 0)
            {
                return false;
            }
            return true;
        }

    }

    public class CommInstanceInfo
    {
        public int iPos;
        public bool bIsValid;

        public string Name { get; set; }
        public int No { get; set; }
        public bool Share { get; set; }

        /// <summary>
        /// Share true maps to BufferRefleshMode.On and false to Off.
        /// </summary>
        public BufferRefleshMode RefleshMode
        {
            get
            {
                if (this.Share == true)
                {
                    return BufferRefleshMode.On;
                }
                else
                {
                    return BufferRefleshMode.Off;
                }
            }

        }
        public ST_JSON_DEVICE HeadDevicePublic = new ST_JSON_DEVICE();
        public ST_JSON_DEVICE HeadDevicePrivate = new ST_JSON_DEVICE();

        public void GetHeadDevice(UInt64 TargetDevNo, out ST_JSON_DEVICE device)
        {
            // Bit 31 set selects the public head; otherwise the private head is used.
            if ((0x80000000 & TargetDevNo) != 0) /* used PUBLIC area */
            {
                device = this.HeadDevicePublic;
            }
            else /* used PRIVATE area */
            {
                device = this.HeadDevicePrivate;
            }
        }
        public void GetHeadDevice2(UInt64 TargetDevNo, ST_JSON_DEVICE device)
        {
            if ((0x80000000 & TargetDevNo) != 0) /* used PUBLIC area */
            {
                device = this.HeadDevicePublic;
            }
            else /* used PRIVATE area */
            {
                device = this.HeadDevicePrivate;
            }
        }
        public void GetHeadDevice3(UInt64 TargetDevNo, ref ST_JSON_DEVICE device)
        {
            if ((0x80000000 & TargetDevNo) != 0) /* used PUBLIC area */
            {
                device = this.HeadDevicePublic;
            }
            else /* used PRIVATE area */
            {
                device = this.HeadDevicePrivate;
            }
        }

        public void SetDeviceFromJson(UInt64 JsonAddress)
        {
            ST_JSON_DEVICE device;

            // Only the low 32 bits choose the head, and the head object is updated in place. For
            // example, 0x0000000580000100 gives the public head DevCode 5 and Address 0x80000100.
            this.GetHeadDevice(JsonAddress & 0xFFFFFFFF, out device);
            device.DevCode = (byte)((JsonAddress >> 32) & 0xFF);
            device.Address = (JsonAddress & 0xFFFFFFFF);
            
        }
        public ReturnCode CalcOffset(UInt64 DevNo, ref UInt64 Offset)
        {
                ST_JSON_DEVICE device;
                this.GetHeadDevice(DevNo, out device);
                // Offset is written before the checks, so it is set even when InternalError is
                // returned. DevNo 0x80000010 with a public head at 0x80000000 gives 0x10.
                Offset = (DevNo - device.Address);
                // Succeed requires a head that has been set (non-zero address or code) and a DevNo
                // not below its address.
                if (!device.IsNotSet())
                {
                    if(DevNo >= device.Address)
                    {
                        return ReturnCode.Succeed;
                    }
                }
 
                return ReturnCode.InternalError;
        }
    }
}
