/*
 * Numbers every result the verify program reports. The high hex digit groups the codes: 0x1xxx for
 * common errors, 0x2xxx for reading and verifying data, 0x3xxx for output and printing, and 0x4xxx
 * for merging messages. 0 alone means success.
 */
namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// Error codes shown with the messages (TalderoBaseException.ErrorCode, TalderoMain).
    /// </summary>
    public enum ErrorCodes
    {
        /// <summary>
        /// Zero is kept for success; every failure code is nonzero.
        /// </summary>
        Success = 0,
        CommonArgumentError = 0x1001,
        CommonException = 0x1002,
        CommonJumpError = 0x1003,
        VerifyFileNotFound = 0x2001,
        VerifyFileInvalid = 0x2002,
        VerifyExtentionNotSupported = 0x2003,
        VerifyFileNotHaveSpecifiedData = 0x2004,
        VerifyUnsupportedDataKind = 0x2005,
        VerifyLadderRowCountError = 0x2006,
        VerifyInternalError = 0x2007,
        VerifyEngineViewError = 0x2008,
        OverFileSize = 0x2009,
        OnlySingleRow = 0x200A,
        OutputFailed = 0x3001,
        PrintDataTooLargeError = 0x3002,
        PrintUnexpectedError = 0x3003,
        ErrorMessageMargeFailed = 0x4001,
    }
}
