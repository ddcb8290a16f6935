/*
 * Defines an exception type whose only added behaviour is setting the inherited Code from its
 * constructors.
 */
using Mileria.GXW3.Exception.Managed;
namespace Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceMemory
{
    /// <summary>
    /// 例外クラス。
    /// </summary>
    public class DeviceMemoryApplicationException : Gxw3ApplicationException
    {
        #region ==== コンストラクタ ====

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceMemoryApplicationException()
        {
            // Without an argument, Code falls back to ResultCode.ApplicationError.
            base.Code = ResultCode.ApplicationError;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iCode">戻り値</param>
        public DeviceMemoryApplicationException( int iCode )
        {
            // The caller's value is stored unchanged and unchecked.
            base.Code = iCode;
        }
        #endregion
    }
}
