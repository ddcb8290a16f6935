using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.SimpleDevComm
{
    /// <summary>
    /// simple-Connection dedicated command I / O batch monitoring structure
    /// </summary>
    public struct ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60
    {
        /// <summary>
        /// Response Message data Length.
        /// wDataLength = usDataLength * sizeof( unit16 ).
        /// </summary>
        public ushort wDataLength;
        
        /// <summary>
        /// Set ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60 by byte[].
        /// </summary>
        /// <param name="ucDataList">Byte Array to set.</param>
        /// <returns>Success or not.</returns>
        public bool SetByteDataList( byte[] ucDataList )
        {
            // Check data size
            if ( 2 > ucDataList.Length )
            {
                // A buffer shorter than two bytes leaves wDataLength unchanged.
                return false;
            }
            // Set Response Message data Length
            this.wDataLength = System.BitConverter.ToUInt16( ucDataList, 0 );
            // Only the first two bytes are read; anything after them is ignored.
            return true;
        }
        /// <summary>
        /// Get byte[] from ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60.
        /// </summary>
        /// <returns>byte[] array.</returns>
        public byte[] GetByteDataList()
        {
            // Result
            List< byte > listRet = new List< byte >();
            // Get Response Message data Length
            listRet.AddRange( System.BitConverter.GetBytes( this.wDataLength ) );
            // This produces exactly the two bytes that SetByteDataList reads back.
            return listRet.ToArray();
        }
        /// <summary>
        /// Get the length of the packet.
        /// </summary>
        /// <returns>Length of data</returns>
        public ushort GetDataLength()
        {
            // The stored length is returned as it stands, with no per-item calculation.
            return this.wDataLength;
        }
    }
}
