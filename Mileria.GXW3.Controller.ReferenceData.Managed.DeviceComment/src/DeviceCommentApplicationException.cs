using Mileria.GXW3.Exception.Managed;
namespace Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment
{
    /// <summary>
    /// ReferenceData.Managedでのみ使用する例外
    /// </summary>
	public	class	DeviceCommentApplicationException : Gxw3ApplicationException
	{
		/// <summary>
		/// Defaults to the general application error code.
		/// </summary>
		public	DeviceCommentApplicationException()
		{
			base.Code	=	ResultCode.ApplicationError;
		}

        /// <summary>
        /// Keeps the caller's code as given, unchecked.
        /// </summary>
        public DeviceCommentApplicationException(int iCode)
        {
            base.Code = iCode;
        }
    }
}
