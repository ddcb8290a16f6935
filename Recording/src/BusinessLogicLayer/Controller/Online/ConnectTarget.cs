using Recording.BusinessLogicLayer.ModelData.Online.SDMemoryCardData;
using Recording.CallbackIF;
using Recording.DataAccessLayer.ExternalCommunication;

namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// Connection side
    /// </summary>
    public enum ConnectTarget
    {
        /// <summary>
        /// CPU
        /// </summary>
        CPU = 0,
        /// <summary>
        /// Recorder Unit
        /// </summary>
        RecorderUnit = 1,
    }
}
