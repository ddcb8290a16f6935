/*
 * Plain value type holding one link device range: a device name, its first device number, its
 * point count and its last device number.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public struct ST_MOLD_LINKDEV_INFO
    {
        public string  szDeviceName;                                            //!< Unit Device Name
        public UInt32 dwTopDevNo;                                              //!<Top Device No
        public UInt32 dwDevPoint;                                              //!<Device number
        public UInt32 dwLastDevNo;                                             //!<Last Device No
        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="src"></param>
        public ST_MOLD_LINKDEV_INFO(ST_MOLD_LINKDEV_INFO src)
        {
            szDeviceName = src.szDeviceName;
            dwTopDevNo = src.dwTopDevNo;
            dwDevPoint = src.dwDevPoint;
            dwLastDevNo = src.dwLastDevNo;
        }
        /// <summary>
        /// Initializing data
        /// </summary>
        public void Clear()
        {
            // Resets to an empty name and zero numbers, unlike a default-constructed value, whose
            // name is null.
            szDeviceName = string.Empty;    
            dwTopDevNo = 0;                 
            dwDevPoint = 0;              
            dwLastDevNo = 0;             
        }
    }
}
