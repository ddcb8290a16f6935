using System;
using System.Collections.Generic;
namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// Block directory converter
    /// </summary>
    public interface IBlockConverter
    {
        /// <summary>
        /// Block converter
        /// </summary>
        /// <param name="convParam"> Conversion parameters</param>
        /// <returns>Block lines</returns>
        List<List<List<string>>> Convert(ConvertParam convParam);
    }


    /// <summary>
    /// Assist device information
    /// </summary>
    public struct RangeDR
    {
        /// <summary>
        /// Device type
        /// </summary>
        public Byte ucDeviceCode;
        /// <summary>
        /// Digital/words
        /// </summary>
        public Byte ucDevisionK;
        /// <summary>
        /// Device point
        /// </summary>
        public ushort usDevicePoint;
        /// <summary>
        /// Head device number
        /// </summary>
        public ushort usTopDeviceNo;
    }

}
