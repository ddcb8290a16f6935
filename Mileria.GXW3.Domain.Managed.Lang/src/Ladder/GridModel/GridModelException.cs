/*
 * Grid-model exceptions, each tied to one error code from GridModelErrorCode and passed on to
 * CommonException; the abstract base takes the code, and each concrete subclass fixes its own code
 * and takes no arguments.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel
{
    [Serializable]
    public abstract class GridModelException : CommonException
    {
        public GridModelException(UInt32 errorCode)
        : base(errorCode) { }
    }
    public class PointerRequiredException : GridModelException
    {
        public PointerRequiredException() : base(GridModelErrorCode.PointerRequired) { }
    }
    public class CantPutVerticalLineException : GridModelException
    {
        public CantPutVerticalLineException() : base(GridModelErrorCode.CantPutVerticalLineException) { }
    }
    public class CantPutCellException : GridModelException
    {
        public CantPutCellException() : base(GridModelErrorCode.CantPutCellException) { }
    }
    public class PouDefNotFoundException : GridModelException
    {
        /// <summary>
        /// Carries the same error code as CantPutCellException, so the two can be told apart only
        /// by exception type, not by code.
        /// </summary>
        public PouDefNotFoundException() : base(GridModelErrorCode.CantPutCellException) { }
    }
}
