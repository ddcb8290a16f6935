namespace Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceComment
{
    /// <summary>
    /// Result codes of the device comment import/export service, as plain ints like the device
    /// memory service's result codes.
    /// </summary>
    public class ResultCode
    {
        public static int ApplicationError = 2;
    }
}
