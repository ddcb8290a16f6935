namespace Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceMemory
{
    /// <summary>
    /// Result codes of the device memory import/export service, as plain ints like the other
    /// services' result codes.
    /// </summary>
    public class ResultCode
    {
        public static int Success = 0;

        public static int SystemError = 1;

        public static int ApplicationError = 2;

        public static int NotImplementedError = 3;
    }
}
