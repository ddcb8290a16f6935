using Recording.Properties;

namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// Project data reading source type
    /// </summary>
    internal enum ProjectDataReadSourceType
    {
        /// <summary>
        /// None
        /// </summary>
        None,
        /// <summary>
        /// CPU
        /// </summary>
        CPU,
        /// <summary>
        /// Unit's SD card
        /// </summary>
        UnitSDCard,
        /// <summary>
        /// do not read
        /// </summary>
        DontRead
    }
}
