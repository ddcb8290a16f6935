namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// SimpleCPUSerial Unit类型
    /// </summary>
    enum SerialUnitType: int
    {
        /// <summary>
        /// RJ71C24
        /// </summary>
        RJ71C24 = 1,
        /// <summary>
        /// RJ71C24-R2
        /// </summary>
        RJ71C24R2 = 2,
        /// <summary>
        /// RJ71C24-R4
        /// </summary>
        RJ71C24R4 = 3
    }
}
