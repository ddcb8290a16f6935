/*
 * Holds the SL dialog's result codes as Int64, so the error values above Int32.MaxValue stay
 * positive.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// SLDialogResultCode
    /// </summary>
	public static class SLDialogResultCode
	{
        public const Int64 RV_SL_SUCCESS = 0x01040000;
        public const Int64 RV_SL_SUCCESS_CANCEL = 0x01040001;
        public const Int64 RV_SL_SUCCESS_INCOMPLETE = 0x01040002;
        public const Int64 RV_SL_ERR = 0xF1040000;
        public const Int64 RV_SL_FAILUER = 0xF1040010;
	}
}
