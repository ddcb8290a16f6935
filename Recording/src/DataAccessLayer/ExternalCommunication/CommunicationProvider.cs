/*
 * Creates a new ICommunication on each call: an FTP one with no arguments, or a platform one bound
 * to the given callback.
 */
using Recording.CallbackIF;

namespace Recording.DataAccessLayer.ExternalCommunication
{
    internal static class CommunicationProvider
    {
        public static ICommunication GetFTPCommunication()
        {
            return new FTPCommunication();
        }

        public static ICommunication GetPlatformCommunication(IPlatformCallback callback)
        {
            return new PlatformCommunication(callback);
        }
    }
}
