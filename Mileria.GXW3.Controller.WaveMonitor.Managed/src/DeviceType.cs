using System;

namespace Mileria.GXW3.Controller.WaveMonitor.Managed
{
    #region Custom Enum
    /// <summary>
    /// Device Type
    /// </summary>
    public enum DeviceType : int
    {
        /// <summary>
        /// Bool Type
        /// </summary>
        BoolType = 0,

        /// <summary>
        /// Word Type
        /// </summary>
        WordType = 1,

        /// <summary>
        /// DWord Type
        /// </summary>
        DWordType = 2,

        /// <summary>
        /// Int Type
        /// </summary>
        IntType = 3,

        /// <summary>
        /// DInt Type
        /// </summary>
        DIntType = 4,

        /// <summary>
        /// Float Type
        /// </summary>
        FloatType = 5,

        /// <summary>
        /// Double Type
        /// </summary>
        DoubleType = 6,

        /// <summary>
        /// String Type
        /// </summary>
        StringType = 7,

        /// <summary>
        /// Time Type
        /// </summary>
        TimeType = 8,

        /// <summary>
        /// Empty
        /// </summary>
        Empty = 0xFFFF,
    }
    #endregion Custom Enum
}
