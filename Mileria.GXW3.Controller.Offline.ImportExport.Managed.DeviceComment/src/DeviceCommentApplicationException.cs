/*
 * Application exception whose only added behavior is setting the inherited Code, either to
 * ResultCode.ApplicationError or to a caller-chosen integer.
 */
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceComment
{
    public class DeviceCommentApplicationException : Gxw3ApplicationException
    {

        public DeviceCommentApplicationException()
        {
            base.Code = ResultCode.ApplicationError;
        }
        /// <summary>
        /// Stores the given integer unchanged as the inherited Code.
        /// </summary>
        public DeviceCommentApplicationException(int iCode)
        {
            base.Code = iCode;
        }

    }
}
