namespace Mileria.GXW3.Controller.Library.Managed.UnitFBController
{
    /// <summary>
    /// Integer status codes for results returned as int, such as ReadUnitFBLabelComment, which
    /// documents 0 on success and 1 on failure.
    /// </summary>
    public class ResultCode
    {
        /// <summary>
        /// Successful event handling
        /// </summary>
        public static int Success = 0;
        /// <summary>
        /// Failure event handling
        /// </summary>
        public static int Failed = 1;
    }
}
